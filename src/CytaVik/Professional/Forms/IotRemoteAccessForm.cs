/*
 * Shows and changes the remote-access master user of a device through a REST adapter, talking to a
 * single master-user endpoint. On load, a one-shot timer starts a GET whose result fills the name
 * and e-mail labels. Activating (PUT with an e-mail) or deactivating (DELETE) starts polling with
 * the same GET, one second apart, until the device reports a settled state or a retry limit is
 * reached. Results can arrive on a worker thread, so they are passed to the UI thread before any
 * control is touched. The shared fields hold the last parsed state and the polling progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CloudEmma;
using Common;

namespace CytaVik.Professional.Forms
	{
	public class IotRemoteAccessForm : System.Windows.Forms.Form
		{
		/// <summary>
		/// Set by SetData; while it is null, no request is sent and the timer callback returns
		/// without doing anything.
		/// </summary>
		private CloudEmma.RestDeviceAdapter restDeviceAdapter = null;

		/// <summary>
		/// One-shot timer created with an infinite period; DlgDelayTimer disposes it and clears it
		/// on each firing.
		/// </summary>
		private System.Threading.Timer delayTimer = null;

		/// <summary>
		/// True only while polling after a set or remove. It decides whether a fetched state ends
		/// the poll or schedules another GET.
		/// </summary>
		private bool flagScanUntilStable = false;

		/// <summary>
		/// Reset to 0 by a successful set or remove and raised by each scheduled poll. With the
		/// limit of 10 this allows at most ten GETs per change: the tenth runs at 10, and 10 &lt;
		/// 10 fails.
		/// </summary>
		private int scanStateCounter = 0;
		private const int conMaxScanStateCounter = 10;

		/// <summary>
		/// Delay in ms before the first state fetch after Load.
		/// </summary>
		private const int conTimeoutForm = 200;
		/// <summary>
		/// Delay in ms between polls while waiting for a change to settle.
		/// </summary>
		private const int conTimeoutForm_2 = 1000;
		private const string conRemoteAccessPort = "27020";

		private string name = string.Empty;
		private string eMail = string.Empty;
		private string state = string.Empty;
		private string nextEMail = string.Empty;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btn_Cancel;
		private Common.Controls.ProgressControl progressControl;
		private Common.Controls.LabelControl labelControl_Name;
		private System.Windows.Forms.Label label_UserName;
		private System.Windows.Forms.Label label_CurrentEMail;
		private Common.Controls.LabelControl labelControl_EMail;
		private System.Windows.Forms.TextBox textBox_EMail;
		private System.Windows.Forms.GroupBox groupBox_CurrentState;
		private System.Windows.Forms.GroupBox groupBox_Change;
		private System.Windows.Forms.Button btn_Set;
		private System.Windows.Forms.Label label_NewEMail;
		private System.Windows.Forms.Button btn_Remove;

		#region Characters, delegates, subclasses, structs, enums
		private delegate void TypeDlgStateResult(CloudEmma.RestDeviceResult parRestDeviceResult);
		private delegate void TypeDlgSetResult();
		#endregion
		#region Construction
		public IotRemoteAccessForm() : base()
			{
			InitializeComponent();
			}
		#endregion

		#region Form
		private void IotRemoteAccessForm_Load(object sender, EventArgs e)
			{
			Text = Resource.GetString("IDS_L_RemoteAccess");
			btn_Cancel.Text = Resource.GetString("IDS_B_Close");

			groupBox_CurrentState.Text = Resource.GetString("IDS_StateCurrent");
			groupBox_Change.Text = Resource.GetString("IDS_L_Change");
			btn_Remove.Text = Resource.GetString("IDS_L_RemoteAccessOff");
			btn_Set.Text = Resource.GetString("IDS_L_RemoteAccessOn");
			label_UserName.Text = Resource.GetString("IDS_UserName");
			label_CurrentEMail.Text = Resource.GetString("IDS_L_Email");
			label_NewEMail.Text = Resource.GetString("IDS_L_Email");

			progressControl.StartShowDefaultActivity();
			delayTimer = new System.Threading.Timer(DlgDelayTimer, null, conTimeoutForm, Timeout.Infinite);
			}
		#endregion
		#region Public interface
		/// <summary>
		/// Must be called before the 200 ms timer started in Load fires, or the initial fetch sends
		/// nothing.
		/// </summary>
		public void SetData(CloudEmma.RestDeviceAdapter parRestDeviceAdapter)
			{
			restDeviceAdapter = parRestDeviceAdapter;
			}
		#endregion
		#region Privat methodes
		/// <summary>
		/// Each call creates a new one-shot timer that fires DlgDelayTimer once after 1000 ms.
		/// </summary>
		private void StartDelayScanNewState()
			{
			scanStateCounter++;
			flagScanUntilStable = true;
			progressControl.StartShowDefaultActivity();
			delayTimer = new System.Threading.Timer(DlgDelayTimer, null, conTimeoutForm_2, Timeout.Infinite);
			}

		/// <summary>
		/// Runs on a timer thread, not the UI thread. On Wait it does nothing, and the result is
		/// left to the DlgGetStateResult callback passed to the GET; Ok handles the state at once.
		/// </summary>
		public void DlgDelayTimer(Object state)
			{
			if (delayTimer != null)
				{
				delayTimer.Dispose();
				delayTimer = null;
				}

			if (restDeviceAdapter != null)
				{
				CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/remote-access/master-user", "gzip", DlgGetStateResult);

				switch (restDeviceResult.result)
					{
					case CloudEmma.RestDeviceResult.TypeResult.Wait:
						break;

					case CloudEmma.RestDeviceResult.TypeResult.Ok:
						DlgGetStateResult(restDeviceResult);
						// While polling, DlgDlgGetStateResult owns the progress display, so it is
						// stopped here only for a plain fetch.
						if (flagScanUntilStable == false)
							{
							StopProgressOnUiThread();
							}
						break;

					case CloudEmma.RestDeviceResult.TypeResult.Error:
						if (flagScanUntilStable == false)
							{
							StopProgressOnUiThread();
							}
						MessageBox.Show("Connection to the device not possible");
						break;
					}
				}
			}

		/// <summary>
		/// Marshals the stop to the UI thread when needed; any exception from the call is
		/// discarded.
		/// </summary>
		private void StopProgressOnUiThread()
			{
			try
				{
				if (InvokeRequired == true)
					{
					Invoke(new MethodInvoker(progressControl.StopShowDefaultActivity));
					}
				else
					{
					progressControl.StopShowDefaultActivity();
					}
				}
			catch (Exception)
				{
				}
			}

		/// <summary>
		/// Entry point for GET results from any thread; forwards them to DlgDlgGetStateResult on
		/// the UI thread.
		/// </summary>
		private void DlgGetStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
			{
			try
				{
				if (InvokeRequired == true)
					{
					TypeDlgStateResult dlgSetResult = new TypeDlgStateResult(DlgDlgGetStateResult);
					Invoke(dlgSetResult, parRestDeviceResult);
					}
				else
					{
					DlgDlgGetStateResult(parRestDeviceResult);
					}
				}
			catch (Exception)
				{
				}
			}

		/// <summary>
		/// Stores the four state fields from the JSON body and, while polling, decides whether to
		/// finish, retry or report failure. flagRet records whether the progress display has
		/// already been dealt with. If it is still false, the method ends polling and stops
		/// progress: this happens on a non-Ok result, a missing body, or a plain fetch.
		/// </summary>
		private void DlgDlgGetStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
			{
			bool flagRet = false;

			if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok && parRestDeviceResult.bodyAsJsonItem != null)
				{
				name = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("name");
				eMail = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("eMail");
				state = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("state");
				nextEMail = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("nextEMail");

				if (flagScanUntilStable == true)
					{
					if (string.IsNullOrEmpty(nextEMail) == true)
						{
						// Settled means no pending nextEMail and a state of "nothing" or "active";
						// any other combination keeps polling.
						if (state == "nothing" || state == "active")
							{
							// Finish
							textBox_EMail.Text = string.Empty;
							flagScanUntilStable = false;
							progressControl.StopShowDefaultActivity();
							flagRet = true;
							}
						else 
							{
							// Continue with counter
							if (scanStateCounter < conMaxScanStateCounter)
								{
								StartDelayScanNewState();
								flagRet = true;
								}
							}
						}
					else 
						{
						// Continue with counter
						if (scanStateCounter < conMaxScanStateCounter)
							{
							StartDelayScanNewState();
							flagRet = true;
							}
						}

					// Reached only when the retry limit stopped the poll: scanStateCounter is 10.
					if (flagRet == false)
						{
						// Counter ends, set error
						progressControl.StopShowDefaultActivity();
						MessageBox.Show("The remote access state can not be changed", "Error", MessageBoxButtons.OK);
						flagRet = true;
						}
					}

				// The labels and buttons are refreshed after every parsed response, including
				// intermediate polls.
				SetResult();
				}

			if (flagRet == false)
				{
				flagScanUntilStable = false;
				progressControl.StopShowDefaultActivity();
				}
			}

		private void SetResult()
			{
			try
				{
				if (InvokeRequired == true)
					{
					TypeDlgSetResult dlgSetResult = new TypeDlgSetResult(DlgSetResult);
					Invoke(dlgSetResult);
					}
				else
					{
					DlgSetResult();
					}
				}
			catch (Exception)
				{
				}
			}

		/// <summary>
		/// Offers only one action at a time. With no current e-mail, only activation and the text
		/// box are enabled; otherwise only deactivation is.
		/// </summary>
		private void DlgSetResult()
			{
			labelControl_Name.Text = name;
			labelControl_EMail.Text = eMail;
			if (string.IsNullOrEmpty(eMail) == true)
				{
				btn_Remove.Enabled = false;
				btn_Set.Enabled = true;
				textBox_EMail.Enabled = true;
				}
			else 
				{
				btn_Remove.Enabled = true;
				btn_Set.Enabled = false;
				textBox_EMail.Enabled = false;
				}
			}

		#endregion
		#region Callbacks

		private void btn_Remove_Click(object sender, EventArgs e)
			{
			if (restDeviceAdapter != null)
				{
				// Unlike the GET and PUT, this call passes the port constant and a trailing null.
				CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestDelete("/api/bmsapi/remote-access/master-user", conRemoteAccessPort, DlgRemoveResult, null);

				switch (restDeviceResult.result)
					{
					case CloudEmma.RestDeviceResult.TypeResult.Wait:
						break;

					case CloudEmma.RestDeviceResult.TypeResult.Ok:
						DlgRemoveResult(restDeviceResult);
						break;

					case CloudEmma.RestDeviceResult.TypeResult.Error:
						MessageBox.Show("Connection to the device not possible");
						break;
					}
				}
			}

		/// <summary>
		/// A successful delete restarts the retry count and polls until the state settles.
		/// </summary>
		private void DlgRemoveResult(CloudEmma.RestDeviceResult parRestDeviceResult)
			{
			if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
				{
				scanStateCounter = 0;
				StartDelayScanNewState();
				}
			}

		private void btn_Set_Click(object sender, EventArgs e)
			{
			string eMail = textBox_EMail.Text;

			// An empty text box sends no request.
			if (string.IsNullOrEmpty(eMail) == true)
				{
				return;
				}

			string path = "/api/bmsapi/remote-access/master-user";

			Common.JsonItem bodyAsJsonItem = new Common.JsonItem();
			// The PUT body carries only the new e-mail, under the property name "eMail".
			bodyAsJsonItem.BuildAddProperty("eMail", eMail);

			if (restDeviceAdapter != null)
				{
				CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut(path, bodyAsJsonItem, "gzip", DlgSetResult);

				switch (restDeviceResult.result)
					{
					case CloudEmma.RestDeviceResult.TypeResult.Wait:
						break;

					case CloudEmma.RestDeviceResult.TypeResult.Ok:
						DlgSetResult(restDeviceResult);
						break;

					case CloudEmma.RestDeviceResult.TypeResult.Error:
						MessageBox.Show("Connection to the device not possible");
						break;
					}
				}
			}

		/// <summary>
		/// PUT callback, separate from the parameterless DlgSetResult. On success it restarts the
		/// retry count and begins polling, as a remove does.
		/// </summary>
		private void DlgSetResult(CloudEmma.RestDeviceResult parRestDeviceResult)
			{
			if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
				{
				scanStateCounter = 0;
				StartDelayScanNewState();
				}
			}

		private void btn_Cancel_Click(object sender, EventArgs e)
			{
			Close();
			}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
			{
			// Only the designer container is disposed here; the timer is disposed only when it
			// fires.
			if (disposing && (components != null))
				{
				components.Dispose();
				}

			base.Dispose(disposing);
			}

		#region Windows Form-Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_CurrentEMail = new System.Windows.Forms.Label();
            this.textBox_EMail = new System.Windows.Forms.TextBox();
            this.groupBox_CurrentState = new System.Windows.Forms.GroupBox();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.groupBox_Change = new System.Windows.Forms.GroupBox();
            this.btn_Set = new System.Windows.Forms.Button();
            this.label_NewEMail = new System.Windows.Forms.Label();
            this.labelControl_Name = new Common.Controls.LabelControl();
            this.labelControl_EMail = new Common.Controls.LabelControl();
            this.progressControl = new Common.Controls.ProgressControl();
            this.groupBox_CurrentState.SuspendLayout();
            this.groupBox_Change.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(229, 283);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label_UserName
            // 
            this.label_UserName.Location = new System.Drawing.Point(6, 37);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(94, 23);
            this.label_UserName.TabIndex = 42;
            this.label_UserName.Text = "Name:";
            this.label_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_CurrentEMail
            // 
            this.label_CurrentEMail.Location = new System.Drawing.Point(33, 82);
            this.label_CurrentEMail.Name = "label_CurrentEMail";
            this.label_CurrentEMail.Size = new System.Drawing.Size(67, 23);
            this.label_CurrentEMail.TabIndex = 44;
            this.label_CurrentEMail.Text = "e-mail:";
            this.label_CurrentEMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_EMail
            // 
            this.textBox_EMail.Enabled = false;
            this.textBox_EMail.Location = new System.Drawing.Point(106, 32);
            this.textBox_EMail.Name = "textBox_EMail";
            this.textBox_EMail.Size = new System.Drawing.Size(213, 22);
            this.textBox_EMail.TabIndex = 45;
            // 
            // groupBox_CurrentState
            // 
            this.groupBox_CurrentState.Controls.Add(this.btn_Remove);
            this.groupBox_CurrentState.Controls.Add(this.labelControl_Name);
            this.groupBox_CurrentState.Controls.Add(this.label_UserName);
            this.groupBox_CurrentState.Controls.Add(this.label_CurrentEMail);
            this.groupBox_CurrentState.Controls.Add(this.labelControl_EMail);
            this.groupBox_CurrentState.Location = new System.Drawing.Point(12, 44);
            this.groupBox_CurrentState.Name = "groupBox_CurrentState";
            this.groupBox_CurrentState.Size = new System.Drawing.Size(534, 137);
            this.groupBox_CurrentState.TabIndex = 46;
            this.groupBox_CurrentState.TabStop = false;
            this.groupBox_CurrentState.Text = "Current Settings";
            // 
            // btn_Remove
            // 
            this.btn_Remove.Enabled = false;
            this.btn_Remove.Location = new System.Drawing.Point(337, 79);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(176, 29);
            this.btn_Remove.TabIndex = 49;
            this.btn_Remove.Text = "Deactivate service";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // groupBox_Change
            // 
            this.groupBox_Change.Controls.Add(this.btn_Set);
            this.groupBox_Change.Controls.Add(this.textBox_EMail);
            this.groupBox_Change.Controls.Add(this.label_NewEMail);
            this.groupBox_Change.Location = new System.Drawing.Point(12, 187);
            this.groupBox_Change.Name = "groupBox_Change";
            this.groupBox_Change.Size = new System.Drawing.Size(534, 79);
            this.groupBox_Change.TabIndex = 47;
            this.groupBox_Change.TabStop = false;
            this.groupBox_Change.Text = "Change";
            // 
            // btn_Set
            // 
            this.btn_Set.Enabled = false;
            this.btn_Set.Location = new System.Drawing.Point(337, 29);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(176, 29);
            this.btn_Set.TabIndex = 48;
            this.btn_Set.Text = "Activate service";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // label_NewEMail
            // 
            this.label_NewEMail.Location = new System.Drawing.Point(33, 32);
            this.label_NewEMail.Name = "label_NewEMail";
            this.label_NewEMail.Size = new System.Drawing.Size(67, 23);
            this.label_NewEMail.TabIndex = 44;
            this.label_NewEMail.Text = "e-mail:";
            this.label_NewEMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelControl_Name
            // 
            this.labelControl_Name.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_Name.Location = new System.Drawing.Point(106, 34);
            this.labelControl_Name.Name = "labelControl_Name";
            this.labelControl_Name.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Name.SaveEnabled = true;
            this.labelControl_Name.Size = new System.Drawing.Size(213, 29);
            this.labelControl_Name.TabIndex = 41;
            this.labelControl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelControl_EMail
            // 
            this.labelControl_EMail.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_EMail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_EMail.Location = new System.Drawing.Point(106, 79);
            this.labelControl_EMail.Name = "labelControl_EMail";
            this.labelControl_EMail.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_EMail.SaveEnabled = true;
            this.labelControl_EMail.Size = new System.Drawing.Size(213, 29);
            this.labelControl_EMail.TabIndex = 43;
            this.labelControl_EMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(12, 12);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(533, 20);
            this.progressControl.TabIndex = 40;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // IotRemoteAccessForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(557, 338);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox_Change);
            this.Controls.Add(this.groupBox_CurrentState);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IotRemoteAccessForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remote-Access";
            this.Load += new System.EventHandler(this.IotRemoteAccessForm_Load);
            this.groupBox_CurrentState.ResumeLayout(false);
            this.groupBox_Change.ResumeLayout(false);
            this.groupBox_Change.PerformLayout();
            this.ResumeLayout(false);

			}
		#endregion
		}
	}
