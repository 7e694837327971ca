namespace DaliCommunication.Forms
{
    partial class CheckRtcSunriseCalculationForm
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
            this.label_Latitude = new System.Windows.Forms.Label();
            this.numericUpDown_Latitude = new System.Windows.Forms.NumericUpDown();
            this.label_Longitude = new System.Windows.Forms.Label();
            this.numericUpDown_Longitude = new System.Windows.Forms.NumericUpDown();
            this.label_TimeZone = new System.Windows.Forms.Label();
            this.numericUpDown_TimeZone = new System.Windows.Forms.NumericUpDown();
            this.label_Date = new System.Windows.Forms.Label();
            this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
            this.listView_Result = new System.Windows.Forms.ListView();
            this.columnHeader_Event = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Computer = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Controller = new System.Windows.Forms.ColumnHeader();
            this.button_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Latitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Longitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeZone)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Latitude
            // 
            this.label_Latitude.AutoSize = true;
            this.label_Latitude.Location = new System.Drawing.Point(20, 24);
            this.label_Latitude.Name = "label_Latitude";
            this.label_Latitude.Text = "Latitude (North)";
            // 
            // numericUpDown_Latitude
            // 
            this.numericUpDown_Latitude.DecimalPlaces = 2;
            this.numericUpDown_Latitude.Location = new System.Drawing.Point(220, 20);
            this.numericUpDown_Latitude.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.numericUpDown_Latitude.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
            this.numericUpDown_Latitude.Name = "numericUpDown_Latitude";
            this.numericUpDown_Latitude.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_Latitude.Value = new decimal(new int[] { 5252, 0, 0, 131072 });
            this.numericUpDown_Latitude.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label_Longitude
            // 
            this.label_Longitude.AutoSize = true;
            this.label_Longitude.Location = new System.Drawing.Point(20, 58);
            this.label_Longitude.Name = "label_Longitude";
            this.label_Longitude.Text = "Longitude (East)";
            // 
            // numericUpDown_Longitude
            // 
            this.numericUpDown_Longitude.DecimalPlaces = 2;
            this.numericUpDown_Longitude.Location = new System.Drawing.Point(220, 54);
            this.numericUpDown_Longitude.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_Longitude.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_Longitude.Name = "numericUpDown_Longitude";
            this.numericUpDown_Longitude.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_Longitude.Value = new decimal(new int[] { 1341, 0, 0, 131072 });
            this.numericUpDown_Longitude.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label_TimeZone
            // 
            this.label_TimeZone.AutoSize = true;
            this.label_TimeZone.Location = new System.Drawing.Point(20, 92);
            this.label_TimeZone.Name = "label_TimeZone";
            this.label_TimeZone.Text = "Time Zone";
            // 
            // numericUpDown_TimeZone
            // 
            this.numericUpDown_TimeZone.DecimalPlaces = 0;
            this.numericUpDown_TimeZone.Location = new System.Drawing.Point(220, 88);
            this.numericUpDown_TimeZone.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.numericUpDown_TimeZone.Minimum = new decimal(new int[] { 12, 0, 0, -2147483648 });
            this.numericUpDown_TimeZone.Name = "numericUpDown_TimeZone";
            this.numericUpDown_TimeZone.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_TimeZone.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_TimeZone.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label_Date
            // 
            this.label_Date.AutoSize = true;
            this.label_Date.Location = new System.Drawing.Point(20, 126);
            this.label_Date.Name = "label_Date";
            this.label_Date.Text = "Date";
            // 
            // dateTimePicker_Date
            // 
            this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_Date.Location = new System.Drawing.Point(220, 122);
            this.dateTimePicker_Date.Name = "dateTimePicker_Date";
            this.dateTimePicker_Date.Size = new System.Drawing.Size(120, 22);
            this.dateTimePicker_Date.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // listView_Result
            // 
            this.listView_Result.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_Event, this.columnHeader_Computer, this.columnHeader_Controller });
            this.listView_Result.FullRowSelect = true;
            this.listView_Result.Location = new System.Drawing.Point(20, 160);
            this.listView_Result.Name = "listView_Result";
            this.listView_Result.Size = new System.Drawing.Size(320, 80);
            this.listView_Result.UseCompatibleStateImageBehavior = false;
            this.listView_Result.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_Event
            // 
            this.columnHeader_Event.Width = 100;
            // 
            // columnHeader_Computer
            // 
            this.columnHeader_Computer.Text = "Computer";
            this.columnHeader_Computer.Width = 100;
            // 
            // columnHeader_Controller
            // 
            this.columnHeader_Controller.Text = "Controller";
            this.columnHeader_Controller.Width = 100;
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(190, 254);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(150, 32);
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // CheckRtcSunriseCalculationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(362, 300);
            this.Controls.Add(this.label_Latitude);
            this.Controls.Add(this.numericUpDown_Latitude);
            this.Controls.Add(this.label_Longitude);
            this.Controls.Add(this.numericUpDown_Longitude);
            this.Controls.Add(this.label_TimeZone);
            this.Controls.Add(this.numericUpDown_TimeZone);
            this.Controls.Add(this.label_Date);
            this.Controls.Add(this.dateTimePicker_Date);
            this.Controls.Add(this.listView_Result);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckRtcSunriseCalculationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RTC";
            this.Load += new System.EventHandler(this.CheckRtcSunriseCalculationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Latitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Longitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeZone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Latitude;
        private System.Windows.Forms.NumericUpDown numericUpDown_Latitude;
        private System.Windows.Forms.Label label_Longitude;
        private System.Windows.Forms.NumericUpDown numericUpDown_Longitude;
        private System.Windows.Forms.Label label_TimeZone;
        private System.Windows.Forms.NumericUpDown numericUpDown_TimeZone;
        private System.Windows.Forms.Label label_Date;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Date;
        private System.Windows.Forms.ListView listView_Result;
        private System.Windows.Forms.ColumnHeader columnHeader_Event;
        private System.Windows.Forms.ColumnHeader columnHeader_Computer;
        private System.Windows.Forms.ColumnHeader columnHeader_Controller;
        private System.Windows.Forms.Button button_Close;
    }
}
