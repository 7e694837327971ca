namespace DaliApplication.Panels
{
    partial class Panel_AppStatistic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppStatistic));
            this.baseListControl = new Common.Controls.BaseListControl();
            this.SuspendLayout();
            this.baseListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl.BlockGoAutoToTheFirstLine = false;
            this.baseListControl.DataItemList = dataItemDiscriptorList1;
            this.baseListControl.DiagnosticName = "BaseListControl";
            this.baseListControl.DragEnabled = false;
            this.baseListControl.Element = null;
            this.baseListControl.IndexVisible = false;
            this.baseListControl.Location = new System.Drawing.Point(0, 0);
            this.baseListControl.MenuVisible = true;
            this.baseListControl.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00.1500000");
            this.baseListControl.MultiSelect = false;
            this.baseListControl.Name = "baseListControl";
            this.baseListControl.SelectElement = null;
            this.baseListControl.Size = new System.Drawing.Size(624, 380);
            this.baseListControl.TabIndex = 0;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(622, 379);
            this.Controls.Add(this.baseListControl);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_AppStatistic";
            this.TabText = "Properties";
            this.Text = "Device Check";
            this.Load += new System.EventHandler(this.PanelProperty_Load);
            this.ResumeLayout(false);
        }

        private Common.Controls.BaseListControl baseListControl;
    }
}
