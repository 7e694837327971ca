namespace DaliApplication.Controls
{
    partial class DeviceCheck_Manager_Control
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_GoOn = new System.Windows.Forms.Button();
            this.labelControl_PlayState = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_GoOn
            // 
            this.btn_GoOn.Enabled = false;
            this.btn_GoOn.Location = new System.Drawing.Point(3, 8);
            this.btn_GoOn.Name = "btn_GoOn";
            this.btn_GoOn.Size = new System.Drawing.Size(76, 32);
            this.btn_GoOn.TabIndex = 1;
            this.btn_GoOn.Text = "Go On";
            this.btn_GoOn.UseVisualStyleBackColor = true;
            this.btn_GoOn.Click += new System.EventHandler(this.btn_GoOn_Click);
            // 
            // labelControl_PlayState
            // 
            this.labelControl_PlayState.BackColor = System.Drawing.Color.DarkGray;
            this.labelControl_PlayState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_PlayState.Location = new System.Drawing.Point(95, 8);
            this.labelControl_PlayState.Name = "labelControl_PlayState";
            this.labelControl_PlayState.SaveBackColor = System.Drawing.Color.DarkGray;
            this.labelControl_PlayState.SaveEnabled = true;
            this.labelControl_PlayState.Size = new System.Drawing.Size(60, 32);
            this.labelControl_PlayState.TabIndex = 2;
            this.labelControl_PlayState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceCheck_Manager_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl_PlayState);
            this.Controls.Add(this.btn_GoOn);
            this.Name = "DeviceCheck_Manager_Control";
            this.Size = new System.Drawing.Size(164, 48);
            this.Load += new System.EventHandler(this.DeviceCheck_Manager_Control_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_GoOn;
        private Common.Controls.LabelControl labelControl_PlayState;
    }
}
