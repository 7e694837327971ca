namespace DaliApplication.Forms
{
    partial class ValuableDataForm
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
            this.listView_Data = new System.Windows.Forms.ListView();
            this.columnHeader_Gear = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Value = new System.Windows.Forms.ColumnHeader();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_Data
            // 
            this.listView_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Data.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_Gear, this.columnHeader_Name, this.columnHeader_Value });
            this.listView_Data.FullRowSelect = true;
            this.listView_Data.HideSelection = false;
            this.listView_Data.Location = new System.Drawing.Point(12, 12);
            this.listView_Data.MultiSelect = false;
            this.listView_Data.Name = "listView_Data";
            this.listView_Data.Size = new System.Drawing.Size(610, 380);
            this.listView_Data.TabIndex = 0;
            this.listView_Data.UseCompatibleStateImageBehavior = false;
            this.listView_Data.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_Gear
            // 
            this.columnHeader_Gear.Text = "Title";
            this.columnHeader_Gear.Width = 200;
            // 
            // columnHeader_Name
            // 
            this.columnHeader_Name.Text = "Name";
            this.columnHeader_Name.Width = 240;
            // 
            // columnHeader_Value
            // 
            this.columnHeader_Value.Text = "Value";
            this.columnHeader_Value.Width = 140;
            // 
            // button_Read
            // 
            this.button_Read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Read.Location = new System.Drawing.Point(12, 404);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(180, 32);
            this.button_Read.TabIndex = 1;
            this.button_Read.Text = "Read";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(442, 404);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(180, 32);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // ValuableDataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(634, 448);
            this.Controls.Add(this.listView_Data);
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.button_Close);
            this.MinimizeBox = false;
            this.Name = "ValuableDataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Valuable Data";
            this.Load += new System.EventHandler(this.ValuableDataForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView_Data;
        private System.Windows.Forms.ColumnHeader columnHeader_Gear;
        private System.Windows.Forms.ColumnHeader columnHeader_Name;
        private System.Windows.Forms.ColumnHeader columnHeader_Value;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_Close;
    }
}
