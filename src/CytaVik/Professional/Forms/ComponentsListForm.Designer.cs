namespace CytaVik.Professional.Forms
{
    partial class ComponentsListForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox_ComponentsList = new System.Windows.Forms.TextBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_ComponentsList
            // 
            this.textBox_ComponentsList.Location = new System.Drawing.Point(12, 12);
            this.textBox_ComponentsList.Name = "textBox_ComponentsList";
            this.textBox_ComponentsList.Size = new System.Drawing.Size(560, 380);
            this.textBox_ComponentsList.Text = "";
            this.textBox_ComponentsList.Multiline = true;
            this.textBox_ComponentsList.ReadOnly = true;
            this.textBox_ComponentsList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_ComponentsList.WordWrap = false;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(497, 400);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.Text = "Close";
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton = this.btn_Close;

            // 
            // ComponentsListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 435);
            this.Controls.Add(this.textBox_ComponentsList);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComponentsListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ComponentsListForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox_ComponentsList;
        private System.Windows.Forms.Button btn_Close;
    }
}
