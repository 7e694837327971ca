namespace DaliApplication.Panels
{
    partial class Panel_AppTemplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppTemplate));
            this.baseTreeControl = new Common.Controls.BaseTreeControl();
            this.baseTreeControl1 = new Common.Controls.BaseTreeControl();
            this.labelControl_Comment = new Common.Controls.LabelControl();
            this.toolBar = new DaliApplication.Controls.AppTreeToolbarControl();
            this.SuspendLayout();
            this.baseTreeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseTreeControl.BackColor = System.Drawing.Color.Transparent;
            this.baseTreeControl.Location = new System.Drawing.Point(0, 25);
            this.baseTreeControl.Name = "baseTreeControl";
            this.baseTreeControl.SelectElement = null;
            this.baseTreeControl.Size = new System.Drawing.Size(516, 301);
            this.baseTreeControl.TabIndex = 0;
            this.baseTreeControl.OnSelectionChange += new Common.Controls.TreeSelectionChangeEventHandler(this.baseTreeControl_OnSelectionChange);
            this.baseTreeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseTreeControl1.BackColor = System.Drawing.Color.Transparent;
            this.baseTreeControl1.Location = new System.Drawing.Point(0, 0);
            this.baseTreeControl1.Name = "baseTreeControl1";
            this.baseTreeControl1.SelectElement = null;
            this.baseTreeControl1.Size = new System.Drawing.Size(516, 325);
            this.baseTreeControl1.TabIndex = 0;
            this.labelControl_Comment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Comment.BackColor = System.Drawing.Color.White;
            this.labelControl_Comment.Location = new System.Drawing.Point(0, 328);
            this.labelControl_Comment.Name = "labelControl_Comment";
            this.labelControl_Comment.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_Comment.SaveEnabled = true;
            this.labelControl_Comment.Size = new System.Drawing.Size(516, 61);
            this.labelControl_Comment.TabIndex = 1;
            this.toolBar.BackColor = System.Drawing.Color.Transparent;
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(515, 25);
            this.toolBar.TabIndex = 3;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(515, 389);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.labelControl_Comment);
            this.Controls.Add(this.baseTreeControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_AppTemplate";
            this.TabText = "Tree new v2";
            this.Text = "Template";
            this.Load += new System.EventHandler(this.Panel_AppTemplate_Load);
            this.ResumeLayout(false);
        }

        private Common.Controls.BaseTreeControl baseTreeControl;
        private Common.Controls.BaseTreeControl baseTreeControl1;
        private Common.Controls.LabelControl labelControl_Comment;
        private DaliApplication.Controls.AppTreeToolbarControl toolBar;
    }
}
