namespace DaliApplication.Forms
{
    partial class BlackDateListForm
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
            this.listBox_Dates = new System.Windows.Forms.ListBox();
            this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_Dates
            // 
            this.listBox_Dates.Location = new System.Drawing.Point(16, 16);
            this.listBox_Dates.Name = "listBox_Dates";
            this.listBox_Dates.Size = new System.Drawing.Size(200, 250);
            this.listBox_Dates.TabIndex = 0;
            // 
            // dateTimePicker_Date
            // 
            this.dateTimePicker_Date.Location = new System.Drawing.Point(228, 16);
            this.dateTimePicker_Date.Name = "dateTimePicker_Date";
            this.dateTimePicker_Date.Size = new System.Drawing.Size(116, 22);
            this.dateTimePicker_Date.TabIndex = 1;
            this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Date.CustomFormat = "dd.MM.";
            this.dateTimePicker_Date.ShowUpDown = true;
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(228, 50);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(116, 30);
            this.button_Add.TabIndex = 2;
            this.button_Add.Text = "Add";
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(228, 88);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(116, 30);
            this.button_Delete.TabIndex = 3;
            this.button_Delete.Text = "Delete";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 282);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(150, 32);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(194, 282);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(150, 32);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // BlackDateListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 330);
            this.Controls.Add(this.listBox_Dates);
            this.Controls.Add(this.dateTimePicker_Date);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlackDateListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exception days";
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            this.Load += new System.EventHandler(this.BlackDateListForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBox_Dates;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Date;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
