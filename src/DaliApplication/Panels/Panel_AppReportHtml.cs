/*
 * A dockable tool window that hosts a report control and feeds it, through two delegates, report
 * sections built from the application chosen by the latest broadcast message. Broadcasts of type
 * "selectAppApplication" or "actualAppApplication" set that application. They also point a single
 * reusable listener at its options, so the scene-configuration view tracks the
 * "visibleMultiController" setting. Both report callbacks return null while no application is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using NewLib.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace DaliApplication.Panels
{
	public class Panel_AppReportHtml : ToolWindow
	{
		private string selectFilterString;
		private AppApplication actualApplication;
		private MessageListenerHelper messageListener;

		public Panel_AppReportHtml()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			// The handler receives every broadcast; senders that are not a BroadcastMessage are
			// ignored there.
			BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;

			// The control calls these back when it needs content; each call builds a fresh
			// ReportSection and leaves fileName null.
			this.reportHTMLControl.DelegateReportGenerate = new ReportHTMLControl.ReportGenerateDelegate(this.DlgReportGenerate);
			this.reportHTMLControl.DelegateDaliSceneConfigGenerate = new ReportHTMLControl.ReportGenerateDelegate(this.DlgDaliSceneConfigGenerate);
		}

		private void Panel_AppReportHtml_Load(object sender, EventArgs e)
		{
			try
			{
				// If resource lookup or control initialization throws, the exception is swallowed
				// and the designer defaults, such as the "Report - No Selection" tab text, stay in
				// place.
				this.TabText = Common.Resource.GetString("IDS_LP_ReportHtml");
				this.Text = Common.Resource.GetString("IDS_LP_ReportHtml");
				reportHTMLControl.Init();
			}
			catch
			{
			}
		}

		public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
		{
            BroadcastMessage message = sender as BroadcastMessage;
			if (message != null)
			{
                message.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
			}
		}

        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            switch (message.Type)
            {
                case "selectAppApplication":
                case "actualAppApplication":
                    {
                        // A Data1 that is null or not an AppApplication yields null here and takes
                        // the branch that hides the scene configuration.
                        this.actualApplication = message.Data1 as AppApplication;
                        // start automatic changes
                        if (null == messageListener) messageListener = new MessageListenerHelper(this, DlgChangeMessage);

                        // Disconnecting when no application is set keeps DlgChangeMessage from
                        // running, since it dereferences actualApplication without a null check.
                        if (null == this.actualApplication)
                        {
                            this.reportHTMLControl.DaliSceneConfigVisible = false;
                            messageListener.Disconnect();
                        }
                        else
                        {
                            this.reportHTMLControl.DaliSceneConfigVisible = this.actualApplication.applicationOptions.visibleMultiController.Wert;
                            // listening for change commands in the DeviceLib
                            messageListener.SingleConnect(actualApplication.applicationOptions);
                        }
                    }
                    break;
            }
        }

        public void DlgChangeMessage(ChangeMessage message)
        {
            // Only value changes to the option named "visibleMultiController" are handled; any
            // other change message is ignored.
            if ((message.type == TypeMessage.ChangeValue) && (message.name == "visibleMultiController"))
            {
                this.reportHTMLControl.DaliSceneConfigVisible = this.actualApplication.applicationOptions.visibleMultiController.Wert;
            }
        }

		public ReportSection DlgReportGenerate(out string fileName)
		{
			fileName = null;
			if (this.actualApplication != null)
			{
				ReportSection	reportSection = new ReportSection(false, true);

				// The timestamp is formatted with the current culture's default DateTime format.
				reportSection.Title = "Report: " + DateTime.Now.ToString();
				this.actualApplication.FillReport(reportSection, this.selectFilterString);
				return reportSection;
			}
			return null;
		}

        public ReportSection DlgDaliSceneConfigGenerate(out string fileName)
        {
            fileName = null;
            if (this.actualApplication != null)
            {
                ReportSection reportSection = new ReportSection(false, true);

                reportSection.Title = "DALI group and scene configuration: " + DateTime.Now.ToString();
                this.actualApplication.FillReport_DaliSceneConfig(reportSection);

                return reportSection;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private System.ComponentModel.IContainer components;
        private ReportHTMLControl reportHTMLControl;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppReportHtml));
            this.reportHTMLControl = new NewLib.Controls.ReportHTMLControl();
            this.SuspendLayout();
            // 
            // reportHTMLControl
            // 
            this.reportHTMLControl.BackColor = System.Drawing.Color.Transparent;
            this.reportHTMLControl.DirectoryReport = "";
            this.reportHTMLControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportHTMLControl.FileReport = "ReportInfo.html";
            this.reportHTMLControl.Location = new System.Drawing.Point(0, 0);
            this.reportHTMLControl.Name = "reportHTMLControl";
            this.reportHTMLControl.Size = new System.Drawing.Size(906, 518);
            this.reportHTMLControl.TabIndex = 31;
            // 
            // Panel_AppReportHtml
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 518);
            this.Controls.Add(this.reportHTMLControl);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_AppReportHtml";
            this.TabText = "Report - No Selection";
            this.Text = "Vorlage";
            this.Load += new System.EventHandler(this.Panel_AppReportHtml_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
