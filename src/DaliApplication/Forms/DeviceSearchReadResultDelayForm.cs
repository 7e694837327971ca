/*
 * Shows a marquee progress dialog while a DeviceManager reads device search results. SetData must
 * supply the manager and the caller's result callback before the form loads. On load, DlgOpenFile
 * is registered with ChangeMessageCenter, and the read starts from that callback. When the manager
 * reports back, the result goes to the caller's callback and the dialog closes, switching to the
 * UI thread when needed.
 */
using DaliCommunication;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DaliApplication.Forms {
	public class DeviceSearchReadResultDelayForm : Form {
		private delegate void TypeDlgDialogClose();

		private DeviceManager deviceManager;

		private DeviceManager.DeviceManagerResultHandler dlgDeviceSearchResult;

		private IContainer components;

		private Common.Controls.ProgressBarEx progressBar;

		public DeviceSearchReadResultDelayForm() {
			InitializeComponent();
		}

		private void DeviceSearchReadResultDelayForm_Load(object sender, EventArgs e) {
			Text = Common.Resource.GetString("IDS_M_ProjectOpen");
			Text = "Read data";
			progressBar.Style = ProgressBarStyle.Marquee;
			// The read is not started in Load itself; it is handed to ChangeMessageCenter, which
			// calls DlgOpenFile with three null tags.
			Common.ChangeMessageCenter.AddRecallHandler(50, new Common.RecallItem.RecallEventHandler(DlgOpenFile), null, null, null);
		}

		private void DeviceSearchReadResultDelayForm_FormClosed(object sender, FormClosedEventArgs e) {
		}

		public void SetData(DeviceManager parDeviceManager, DeviceManager.DeviceManagerResultHandler parDlgDeviceSearchResult) {
			deviceManager = parDeviceManager;
			dlgDeviceSearchResult = parDlgDeviceSearchResult;
		}

		private void DlgOpenFile(object tag1, object tag2, object tag3) {
			ReadSearchFile();
		}

		private void ReadSearchFile() {
			if (deviceManager != null) {
				deviceManager.StartDeviceSearchReadResult(true, DlgDeviceManagerResultHandler);
			} else {
				if (dlgDeviceSearchResult != null) {
					dlgDeviceSearchResult(false, false, 0);
				}
				DialogClose();
			}
		}

		/// <summary>
		/// This completion callback is passed to StartDeviceSearchReadResult and may run off the UI
		/// thread, which is why DialogClose checks InvokeRequired.
		/// </summary>
		private void DlgDeviceManagerResultHandler(bool parOk, bool parFlagExistErrorData, byte parErrorId) {
			if (dlgDeviceSearchResult != null) {
				dlgDeviceSearchResult(parOk, parFlagExistErrorData, parErrorId);
			}
			DialogClose();
		}

		private void DialogClose() {
			// Close must run on the thread that owns the form, and Invoke waits there until it has
			// finished.
			if (InvokeRequired) {
				TypeDlgDialogClose method = DlgProgressDelayDialogClose;
				Invoke(method);
			} else {
				DlgProgressDelayDialogClose();
			}
		}

		private void DlgProgressDelayDialogClose() {
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.progressBar = new Common.Controls.ProgressBarEx();
			base.SuspendLayout();
			this.progressBar.BackgroundColor = Color.Transparent;
			this.progressBar.Blocks = 10;
			this.progressBar.BorderColor = SystemColors.ActiveBorder;
			this.progressBar.Location = new Point(28, 27);
			this.progressBar.Margin = new Padding(4);
			this.progressBar.MarqueeAnimationSpeed = 2000;
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(352, 20);
			this.progressBar.Style = ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 1;
			this.progressBar.Value = 30;
			this.progressBar.ValueColor = Color.Lime;
			base.AutoScaleDimensions = new SizeF(120f, 120f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(421, 86);
			base.ControlBox = false;
			base.Controls.Add(this.progressBar);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Margin = new Padding(4);
			base.Name = "OpenProjectDelayForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "Open";
			base.FormClosed += new FormClosedEventHandler(DeviceSearchReadResultDelayForm_FormClosed);
			base.Load += new EventHandler(DeviceSearchReadResultDelayForm_Load);
			base.ResumeLayout(false);
		}
	}
}
