namespace DaliApplication.Panels
{
    partial class Panel_AppTree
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppTree));
            this.toolBar_Double = new DaliApplication.Controls.AppTreeToolbarControl();
            this.appTreeControl = new DaliApplication.Controls.AppTreeControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.toolBar_Double.BackColor = System.Drawing.Color.Transparent;
            this.toolBar_Double.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBar_Double.Location = new System.Drawing.Point(0, 0);
            this.toolBar_Double.Name = "toolBar_Double";
            this.toolBar_Double.Size = new System.Drawing.Size(515, 25);
            this.toolBar_Double.TabIndex = 0;
            this.appTreeControl.AutoScroll = true;
            this.appTreeControl.BackColor = System.Drawing.Color.Transparent;
            this.appTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appTreeControl.Location = new System.Drawing.Point(0, 25);
            this.appTreeControl.Name = "appTreeControl";
            this.appTreeControl.Size = new System.Drawing.Size(515, 364);
            this.appTreeControl.Suspend = false;
            this.appTreeControl.TabIndex = 2;
            this.appTreeControl.OnTreeSelectionChange += new Common.UserSelectionChangeEventHandler(this.appTreeControl_OnTreeSelectionChange);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(515, 389);
            this.Controls.Add(this.appTreeControl);
            this.Controls.Add(this.toolBar_Double);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_AppTree";
            this.TabText = "Tree new v2";
            this.Text = "Tree new v2";
            this.Load += new System.EventHandler(this.Panel_AppTree_Load);
            this.ResumeLayout(false);
        }

        private DaliApplication.Controls.AppTreeToolbarControl toolBar_Double;
        private DaliApplication.Controls.AppTreeControl appTreeControl;
        private System.Windows.Forms.Timer timer;
    }
}
