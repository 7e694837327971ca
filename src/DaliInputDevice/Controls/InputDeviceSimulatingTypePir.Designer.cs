namespace DaliInputDevice.Controls
{
    partial class InputDeviceSimulatingTypePir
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
            this.checkBox_PlugPlay = new System.Windows.Forms.CheckBox();
            this.btn_Movement = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_PlugPlay
            // 
            this.checkBox_PlugPlay.AutoSize = true;
            this.checkBox_PlugPlay.Location = new System.Drawing.Point(30, 25);
            this.checkBox_PlugPlay.Name = "checkBox_PlugPlay";
            this.checkBox_PlugPlay.Size = new System.Drawing.Size(79, 17);
            this.checkBox_PlugPlay.TabIndex = 0;
            this.checkBox_PlugPlay.Text = "Plug && Play";
            this.checkBox_PlugPlay.UseVisualStyleBackColor = true;
            // 
            // btn_Movement
            // 
            this.btn_Movement.Location = new System.Drawing.Point(30, 61);
            this.btn_Movement.Name = "btn_Movement";
            this.btn_Movement.Size = new System.Drawing.Size(75, 23);
            this.btn_Movement.TabIndex = 1;
            this.btn_Movement.Text = "Movement";
            this.btn_Movement.UseVisualStyleBackColor = true;
            this.btn_Movement.Click += new System.EventHandler(this.btn_Movement_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btn_Movement);
            this.groupBox1.Controls.Add(this.checkBox_PlugPlay);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 260);
            this.groupBox1.TabIndex = 288;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PIR";
            // 
            // InputDeviceSimulatingTypePir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "InputDeviceSimulatingTypePir";
            this.Size = new System.Drawing.Size(140, 264);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_PlugPlay;
        private System.Windows.Forms.Button btn_Movement;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
