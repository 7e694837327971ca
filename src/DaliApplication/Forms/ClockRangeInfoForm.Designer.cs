namespace DaliApplication.Forms
{
    partial class ClockRangeInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Close = new System.Windows.Forms.Button();
            this.labelControl_Info = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(104, 287);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(201, 39);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.BackColor = System.Drawing.Color.White;
            this.labelControl_Info.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.labelControl_Info.Location = new System.Drawing.Point(16, 15);
            this.labelControl_Info.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_Info.SaveEnabled = true;
            this.labelControl_Info.Size = new System.Drawing.Size(352, 255);
            this.labelControl_Info.TabIndex = 2;
            // 
            // ClockRangeInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(384, 341);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.labelControl_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClockRangeInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Switch Points";
            this.Load += new System.EventHandler(this.ClockRangeInfoForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Close;
        private Common.Controls.LabelControl labelControl_Info;
    }
}
