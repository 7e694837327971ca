/*
 * Shows the value of a Progress object in a ProgressBarEx, with an optional cancel button.
 * Assigning Progress connects a MessageListenerHelper to the object, and change messages then
 * refresh the value or style. Value and style changes go through ProgressValue, which hides the
 * control at 100 or switches it to a marquee when default activity is enabled. Each UI update has
 * a public Set* or Updata* entry that calls its Dlg* worker through Invoke when it is called off
 * the UI thread. While the control is visible, the timer keeps polling the value as well.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Common.Controls
{

	public partial class ProgressControl : UserControl
	{
		MessageListenerHelper messageListenerHelper;

		/// <summary>
		/// Set by StartShowDefaultActivity and cleared by StopShowDefaultActivity; when true, a
		/// finished value shows a marquee instead of hiding the control.
		/// </summary>
		bool flagDefaultActivityEnable;
		/// <summary>
		/// True only while the marquee is shown because of default activity, so that a later value
		/// below 100 knows to restore the continuous style.
		/// </summary>
		bool flagDefaultActivityRunning;

        public delegate void TriggerTimeOutEventHandler();
		/// <summary>
		/// Called after each value or visibility change message; it stays null until
		/// SetTimeOutTrigger is called.
		/// </summary>
		TriggerTimeOutEventHandler dlgTriggerTimeOut;


		Progress progress;
		private delegate void TypeDlgVisible(bool flag);
		private delegate void TypeDlgUpdateValue(Int32 v);
        private delegate void TypeDlgUpdateStyle(Byte b);
        private delegate void TypeDlgUpdataValue();

        private bool hideCancelButton;

        [Browsable(false)]
        private bool autoUpdate;
        

		public ProgressControl()
		{
			
			//
			// Erforderlich für die Designerunterstützung
			//
			InitializeComponent();

            this.btn_Cancel.BackgroundImage = Resource.GetBitmap("Button_Close_Cross", "LibrarySyrovio");
            this.btn_Cancel.Text = "";
            this.btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel.FlatAppearance.BorderColor = SystemColors.Control;

			messageListenerHelper = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeEventHandler), "Progress", false);
			
		}

		public Progress Progress
		{
			get { return progress; }
			set 
			{
				// The old listener is disconnected first so that only one Progress feeds this
				// control; any exception in the setter is swallowed.
				try
				{
					if (progress != null)
					{
						messageListenerHelper.Disconnect();
						progress = null;
					}

					if (value != null)
					{
						progress = value;
						messageListenerHelper.SingleConnect(progress);
						ProgressValue = progress.progressValue.Wert;
						SetSaveStyle(progress.progressStyle.Wert);
					}
					else
					{
						// A null Progress hides the control, which also stops the timer.
						SetVisible(false);
					}
				}
				// Fehlermeldung verhindern 
				catch {}
			}
		}


		[Browsable(true)]
		[Category("Appearance")]
		[Description("The color used for the background rectangle of this control.")]
		public Color ProgressBackColor
		{
			get { return progressBar.BackgroundColor; }
			set
			{
				if(value != progressBar.BackgroundColor)
				{
					progressBar.BackgroundColor = value;
				}
			}
		}

		public Color BorderColor
		{
			get { return progressBar.BorderColor; }
			set
			{
				if (progressBar.BorderColor != value)
				{
					progressBar.BorderColor = value;
				}
			}
		}

		[Browsable(true)]
		[Category("Appearance")]
		[Description("The end color of the gradient used for the value rectangle of this control.")]
		public Color ValueColor
		{
			get { return progressBar.ValueColor; }
			set
			{
				progressBar.ValueColor = value;
			}
		}

        public bool HideCancelButton
        {
            get { return this.hideCancelButton; }
            set { this.hideCancelButton = value; }
        }

        public bool AutoUpdate
        {
            get { return this.autoUpdate; }
            set { this.autoUpdate = value; }
        }

		/// <summary>
		/// Values of 100 or more are clamped to 100. Example: 100 with default activity enabled and
		/// no marquee yet sets the running flag, switches to marquee and shows the control; without
		/// default activity it hides the control.
		/// </summary>
		private Byte ProgressValue
		{
			set
			{

					if(value >= 100)
					{
						value = 100;
					}
					SetSaveValue(value);

					if(value == 100)
					{
						if (!flagDefaultActivityEnable)
						{
							flagDefaultActivityRunning = false;
							SetSaveStyle(0);
							SetVisible(false);
						}
						else if(!flagDefaultActivityRunning)
						{
							flagDefaultActivityRunning = true;
							SetSaveStyle(1);
							SetVisible(true);
						}
					}
					else
					{
						if(!Visible)
						{
							SetVisible(true);
						}
						
						// Leaves the marquee that default activity started, because real progress
						// has arrived.
						if(flagDefaultActivityRunning)
						{
							flagDefaultActivityRunning = false;
							SetSaveStyle(0);
						}
					}
			}
		}

	public void SetVisible(Boolean flag)
	{
		if(InvokeRequired)
		{
			TypeDlgVisible dlg = new TypeDlgVisible(DlgVisible);
			Invoke(dlg, new object[] {flag});
		}
		else
		{
			DlgVisible(flag);
		}
	}

	private void DlgVisible(Boolean flag)
	{
		// The cancel button is shown only when the Progress offers a cancel function and
		// HideCancelButton is false.
		if (progress != null && progress.ExistCancelFuntion)
		{
            if (!hideCancelButton)
            {
                btn_Cancel.Visible = true;
            }
            else
            {
                btn_Cancel.Visible = false;
            }
		}
		else
		{
			btn_Cancel.Visible = false;
		}
		Visible = flag;

		// The timer runs exactly while the control is visible, so polling stops once it is hidden.
		if(timer.Enabled != flag)
		{
			timer.Enabled = flag;
		}
	}

		public void SetSaveValue(Int32 v)
		{
			if(InvokeRequired)
			{
				TypeDlgUpdateValue dlg = new TypeDlgUpdateValue(DlgUpdateValue);
				progressBar.Invoke(dlg, new object[] {v});
			}
			else
			{
				if(progressBar.Value != v)
				{
					progressBar.Value = v;
				}
			}
		}

		private void DlgUpdateValue(Int32 v)
		{
			if(progressBar.Value != v)
			{
				progressBar.Value = v;
			}
		}

		public void SetSaveStyle(Byte b)
		{
			if(InvokeRequired)
			{
				TypeDlgUpdateStyle dlg = new TypeDlgUpdateStyle(DlgUpdateStyle);
				progressBar.Invoke(dlg, new object[] {b});
			}
			else
			{
				DlgUpdateStyle(b);
			}
		}

		/// <summary>
		/// Zero selects the continuous style, and any other value selects the marquee.
		/// </summary>
		private void DlgUpdateStyle(Byte b)
		{
			if(b == 0)
			{
				if(progressBar.Style != ProgressBarStyle.Continuous)
				{
					progressBar.Style = ProgressBarStyle.Continuous;
				}
			}
			else
			{
				if(progressBar.Style != ProgressBarStyle.Marquee)
				{
					progressBar.Style = ProgressBarStyle.Marquee;
				}
			}
		}

		public void StartShowDefaultActivity()
		{
			flagDefaultActivityEnable = true;
			// Refreshes at once so that a value already at 100 changes its display without waiting
			// for a message.
			UpdataValue();
		}

		public void StopShowDefaultActivity()
		{
			flagDefaultActivityEnable = false;
			UpdataValue();
		}


		public void DoChangeEventHandler(ChangeMessage message)
		{
			if(progress == null)
			{
				return;
			}

			// Messages for any element other than the current Progress are ignored.
			if((message.type == TypeMessage.ChangeValue) &&
				(message.element == progress))
			{
				switch(message.name)
				{
					case "progressVisible":
					case "progressValue":
						UpdataValue();
						if(dlgTriggerTimeOut != null)
						{
							dlgTriggerTimeOut();
						}
						break;
					case "progressStyle":
						SetSaveStyle(progress.progressStyle.Wert);
						break;
				}
			}
		}


		private void UpdataValue()
		{
			if(InvokeRequired)
			{
				TypeDlgUpdataValue dlg = new TypeDlgUpdataValue(DlgUpdataValue);
				Invoke(dlg);
			}
			else
			{
				DlgUpdataValue();
			}
		}

		private void DlgUpdataValue()
		{
		    try
		    {
                if (progress != null)
                {
                    ProgressValue = progress.progressValue.Wert;
                    if (progressBar.Style != ProgressBarStyle.Marquee)
                    {
                        // Percentage of the bar's range. Example: with Minimum 0, Maximum 100 and
                        // value 30, this gives 30.0 and the text "30%".
                        Double pozentage = ((Double)(progress.progressValue.Wert - progressBar.Minimum) / (progressBar.Maximum - progressBar.Minimum)) * 100.0;
                        progressBar.Text = pozentage.ToString("F0") + "%";
                    }
                    else
                    {
                        progressBar.Text = String.Empty;
                    }
                }
                else
                {
                    // With no Progress, 100 is treated as finished: the control hides, or shows
                    // the marquee if default activity is enabled.
                    ProgressValue = 100;
                    progressBar.Text = String.Empty;
                }
		    }
		    catch {}
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
		    if (progress != null)
		    {
		        UpdataValue();
		    }
		    else
		    {
                // The timer turns itself off once the Progress has been cleared.
                timer.Enabled = false;
            }
		}


		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			if (progress != null)
			{
				progress.CancelAction();
			}
		}

		/// <summary>
		/// Replaces any previous trigger; passing null turns the callback off.
		/// </summary>
		public void SetTimeOutTrigger(TriggerTimeOutEventHandler parDlgTriggerTimeOut)
		{
			dlgTriggerTimeOut = parDlgTriggerTimeOut;
		}


	}
}
