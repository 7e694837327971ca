/*
 * Shows a small progress dialog while a configuration change runs, then closes when that run
 * reports back. Load creates a Progress object, binds it to the progress control and arms a
 * one-shot 200 ms timer. The timer callback runs on a thread-pool thread and starts either the
 * agent-ports run or the change manager's GoOn run, depending on which SetData overload was used.
 * Every result callback and every failed start ends in CloseForm, which moves the close onto the
 * UI thread. SetData must be called before the form loads, because the timer callback reads the
 * fields it sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace DaliCommunication.Forms
{
	/// <summary>
	/// Summary description for ChangeManagerProgressForm.
	/// </summary>
	public class ChangeManagerProgressForm : System.Windows.Forms.Form
	{
    /// <summary>
    /// Optional; when null, the timer callback drives the change through configurationChangeManger
    /// alone.
    /// </summary>
    private ChangeManagerAgentPorts changeManagerAgentPorts;
    private ConfigurationChangeManger configurationChangeManger;
    /// <summary>
    /// Created in Load and given both to the progress control and to whichever run is started, so
    /// the run's updates reach the bar.
    /// </summary>
    private Common.Progress progress;
    private Common.ErrorContainer errorContainer = new Common.ErrorContainer();
    /// <summary>
    /// Kept in a field so the one-shot timer stays referenced until it fires.
    /// </summary>
    private System.Threading.Timer delayTimer;

		private System.ComponentModel.IContainer components;
		private Common.Controls.ProgressControl progressControl;

    /// <summary>
    /// Parameterless delegate that lets CloseForm run DlgCloseForm through Invoke.
    /// </summary>
    private delegate void TypeDlgCloseForm();

    public ChangeManagerProgressForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
    
    //**********************************************************************************

    private void ChangeManagerProgressForm_Load(object sender, System.EventArgs e)
    {
      this.Text = Common.Resource.GetString("IDS_L_TransmitCommands");
      progress = new Common.Progress();
      progressControl.Progress = progress;
      // A due time of 200 ms and a period of -1 (Timeout.Infinite) make DlgDelayTimer fire exactly
      // once, after Load has returned.
      delayTimer = new System.Threading.Timer(new TimerCallback(DlgDelayTimer), null, 200, -1);
    }
		//******************************************************************************************

    public void DlgDelayTimer(object state)
    {
      if (changeManagerAgentPorts != null)
      {
        changeManagerAgentPorts.InitChangeAction(configurationChangeManger, progress, 0, DlgChangeManagerAgentResult);
        // Assigned after InitChangeAction and before StartChangeAction, so the run reports into
        // this form's container.
        changeManagerAgentPorts.PropErrorContainer= errorContainer;
        // On a false return the form closes at once instead of waiting for
        // DlgChangeManagerAgentResult.
        if (!changeManagerAgentPorts.StartChangeAction())
          CloseForm();
      }
      else
      {
        // The same rule applies here: a false return from GoOn closes the form now, and otherwise
        // DlgReverResult closes it later.
        if (!configurationChangeManger.GoOn(progress, 0, DlgReverResult, null))
          CloseForm();
      }
    }

    private void DlgChangeManagerAgentResult(bool parCancel, Common.ErrorContainer parErrorContainer)
    {
      // Errors are shown in a result dialog owned by this form before it closes; with a count of
      // zero the form simply closes.
      if (parErrorContainer.Count > 0)
        parErrorContainer.OpenResultDialog(this, true);
      CloseForm();
    }

    /// <summary>
    /// Both the flag and the tag are ignored, so every outcome just closes the form.
    /// </summary>
    private void DlgReverResult(bool parOk, object parTag)
    {
      CloseForm();
    }

    private void SelectDaliUnitDelayForm_FormClosed(object sender, FormClosedEventArgs e)
    {
    }
    //******************************************************************************************

    public void SetData(ConfigurationChangeManger parConfigurationChangeManger, ChangeManagerAgentPorts parChangeManagerAgentPorts)
    {
      configurationChangeManger = parConfigurationChangeManger;
      // Supplying agent ports selects the agent path in DlgDelayTimer.
      changeManagerAgentPorts = parChangeManagerAgentPorts;
    }

    public void SetData(ConfigurationChangeManger parConfigurationChangeManger)
    {
      // Leaves changeManagerAgentPorts unchanged (null on a new form), so DlgDelayTimer takes the
      // GoOn path.
      configurationChangeManger = parConfigurationChangeManger;
    }
    //******************************************************************************************

    private void CloseForm()
    {
      // Any exception from Invoke or Close is swallowed, for example when the form's handle no
      // longer exists.
      try
      {
        // DlgDelayTimer calls this from the timer's thread-pool thread, so the close is moved to
        // the UI thread.
        if (this.InvokeRequired)
        {
          TypeDlgCloseForm dlgCloseForm = new TypeDlgCloseForm(DlgCloseForm);
          this.Invoke(dlgCloseForm);
        }
        else
          DlgCloseForm();
      }
      catch { }
    }

    private void DlgCloseForm()
    {
      progressControl.StopShowDefaultActivity();
      Close();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
    }
    //******************************************************************************************

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.progressControl = new Common.Controls.ProgressControl();
      this.SuspendLayout();
      // 
      // progressControl
      // 
      this.progressControl.AutoUpdate = false;
      this.progressControl.BackColor = System.Drawing.Color.Transparent;
      this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
      this.progressControl.HideCancelButton = true;
      this.progressControl.Location = new System.Drawing.Point(16, 14);
      this.progressControl.Margin = new System.Windows.Forms.Padding(4);
      this.progressControl.Name = "progressControl";
      this.progressControl.Progress = null;
      this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
      this.progressControl.Size = new System.Drawing.Size(389, 23);
      this.progressControl.TabIndex = 0;
      this.progressControl.ValueColor = System.Drawing.Color.Lime;
      // 
      // ChangeManagerProgressForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(421, 61);
      this.ControlBox = false;
      this.Controls.Add(this.progressControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "ChangeManagerProgressForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Change devices";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectDaliUnitDelayForm_FormClosed);
      this.Load += new System.EventHandler(this.ChangeManagerProgressForm_Load);
      this.ResumeLayout(false);

    }
    #endregion
    //******************************************************************************************
  }
}
