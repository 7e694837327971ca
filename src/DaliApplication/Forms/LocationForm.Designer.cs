namespace DaliApplication.Forms
{
    partial class LocationForm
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
            this.label_Longitude = new System.Windows.Forms.Label();
            this.label_TimeZone = new System.Windows.Forms.Label();
            this.numericUpDown_Latitude = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Longitude = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TimeZone = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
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
            this.label_Latitude.TabIndex = 0;
            this.label_Latitude.Text = "Latitude (North)";
            // 
            // numericUpDown_Latitude
            // 
            this.numericUpDown_Latitude.DecimalPlaces = 2;
            this.numericUpDown_Latitude.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_Latitude.Location = new System.Drawing.Point(220, 20);
            this.numericUpDown_Latitude.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.numericUpDown_Latitude.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
            this.numericUpDown_Latitude.Name = "numericUpDown_Latitude";
            this.numericUpDown_Latitude.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_Latitude.TabIndex = 1;
            // 
            // label_Longitude
            // 
            this.label_Longitude.AutoSize = true;
            this.label_Longitude.Location = new System.Drawing.Point(20, 58);
            this.label_Longitude.Name = "label_Longitude";
            this.label_Longitude.TabIndex = 2;
            this.label_Longitude.Text = "Longitude (East)";
            // 
            // numericUpDown_Longitude
            // 
            this.numericUpDown_Longitude.DecimalPlaces = 2;
            this.numericUpDown_Longitude.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_Longitude.Location = new System.Drawing.Point(220, 54);
            this.numericUpDown_Longitude.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_Longitude.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_Longitude.Name = "numericUpDown_Longitude";
            this.numericUpDown_Longitude.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_Longitude.TabIndex = 3;
            // 
            // label_TimeZone
            // 
            this.label_TimeZone.AutoSize = true;
            this.label_TimeZone.Location = new System.Drawing.Point(20, 92);
            this.label_TimeZone.Name = "label_TimeZone";
            this.label_TimeZone.TabIndex = 4;
            this.label_TimeZone.Text = "Time Zone";
            // 
            // numericUpDown_TimeZone
            // 
            this.numericUpDown_TimeZone.Location = new System.Drawing.Point(220, 88);
            this.numericUpDown_TimeZone.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.numericUpDown_TimeZone.Minimum = new decimal(new int[] { 12, 0, 0, -2147483648 });
            this.numericUpDown_TimeZone.Name = "numericUpDown_TimeZone";
            this.numericUpDown_TimeZone.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_TimeZone.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(20, 132);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(150, 32);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(190, 132);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(150, 32);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // LocationForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(362, 180);
            this.Controls.Add(this.label_Latitude);
            this.Controls.Add(this.numericUpDown_Latitude);
            this.Controls.Add(this.label_Longitude);
            this.Controls.Add(this.numericUpDown_Longitude);
            this.Controls.Add(this.label_TimeZone);
            this.Controls.Add(this.numericUpDown_TimeZone);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Location";
            this.Load += new System.EventHandler(this.LocationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Latitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Longitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeZone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Latitude;
        private System.Windows.Forms.Label label_Longitude;
        private System.Windows.Forms.Label label_TimeZone;
        private System.Windows.Forms.NumericUpDown numericUpDown_Latitude;
        private System.Windows.Forms.NumericUpDown numericUpDown_Longitude;
        private System.Windows.Forms.NumericUpDown numericUpDown_TimeZone;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
