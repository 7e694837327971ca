namespace DaliApplication.Forms
{
    partial class GroupTitleForm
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
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.labelControl_Title = new Common.Controls.LabelControl();
            this.textBoxControl_Title = new Common.Controls.TextBoxControl();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_OK.Location = new System.Drawing.Point(16, 128);
            this.button_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(201, 39);
            this.button_OK.TabIndex = 34;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(297, 128);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(201, 39);
            this.button_Cancel.TabIndex = 35;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // labelControl_Title
            // 
            this.labelControl_Title.AutoSize = true;
            this.labelControl_Title.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Title.Location = new System.Drawing.Point(24, 34);
            this.labelControl_Title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Title.Name = "labelControl_Title";
            this.labelControl_Title.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Title.SaveEnabled = true;
            this.labelControl_Title.Size = new System.Drawing.Size(39, 17);
            this.labelControl_Title.TabIndex = 36;
            this.labelControl_Title.Text = "Title:";
            // 
            // textBoxControl_Title
            // 
            this.textBoxControl_Title.EnabledSave = true;
            this.textBoxControl_Title.Location = new System.Drawing.Point(28, 54);
            this.textBoxControl_Title.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxControl_Title.Name = "textBoxControl_Title";
            this.textBoxControl_Title.Size = new System.Drawing.Size(243, 22);
            this.textBoxControl_Title.TabIndex = 37;
            this.textBoxControl_Title.VisibleSave = true;
            // 
            // GroupTitleForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(515, 185);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxControl_Title);
            this.Controls.Add(this.labelControl_Title);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupTitleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group Title";
            this.Load += new System.EventHandler(this.GroupTitleForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private Common.Controls.LabelControl labelControl_Title;
        private Common.Controls.TextBoxControl textBoxControl_Title;
    }
}
