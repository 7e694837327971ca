namespace DaliApplication.Forms
{
    partial class SequenzerEditorForm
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
            this.listView_Steps = new System.Windows.Forms.ListView();
            this.label_Delay = new System.Windows.Forms.Label();
            this.numericUpDown_Delay = new System.Windows.Forms.NumericUpDown();
            this.button_Set = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_Steps
            // 
            this.listView_Steps.Location = new System.Drawing.Point(16, 16);
            this.listView_Steps.Name = "listView_Steps";
            this.listView_Steps.Size = new System.Drawing.Size(488, 300);
            this.listView_Steps.TabIndex = 0;
            this.listView_Steps.View = System.Windows.Forms.View.Details;
            this.listView_Steps.FullRowSelect = true;
            this.listView_Steps.MultiSelect = false;
            this.listView_Steps.HideSelection = false;
            // 
            // label_Delay
            // 
            this.label_Delay.Location = new System.Drawing.Point(16, 332);
            this.label_Delay.Name = "label_Delay";
            this.label_Delay.Size = new System.Drawing.Size(150, 24);
            this.label_Delay.TabIndex = 1;
            this.label_Delay.Text = "Delay [s]";
            // 
            // numericUpDown_Delay
            // 
            this.numericUpDown_Delay.Location = new System.Drawing.Point(170, 330);
            this.numericUpDown_Delay.Name = "numericUpDown_Delay";
            this.numericUpDown_Delay.Size = new System.Drawing.Size(100, 22);
            this.numericUpDown_Delay.TabIndex = 2;
            this.numericUpDown_Delay.DecimalPlaces = 1;
            this.numericUpDown_Delay.Increment = 0.1M;
            this.numericUpDown_Delay.Maximum = 65535M;
            // 
            // button_Set
            // 
            this.button_Set.Location = new System.Drawing.Point(290, 328);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new System.Drawing.Size(100, 28);
            this.button_Set.TabIndex = 3;
            this.button_Set.Text = "Set";
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(354, 372);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(150, 32);
            this.button_Close.TabIndex = 4;
            this.button_Close.Text = "Close";
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // SequenzerEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.Controls.Add(this.listView_Steps);
            this.Controls.Add(this.label_Delay);
            this.Controls.Add(this.numericUpDown_Delay);
            this.Controls.Add(this.button_Set);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SequenzerEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequencer";
            this.button_Set.Click += new System.EventHandler(this.button_Set_Click);
            this.listView_Steps.SelectedIndexChanged += new System.EventHandler(this.listView_Steps_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.SequenzerEditorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_Steps;
        private System.Windows.Forms.Label label_Delay;
        private System.Windows.Forms.NumericUpDown numericUpDown_Delay;
        private System.Windows.Forms.Button button_Set;
        private System.Windows.Forms.Button button_Close;
    }
}
