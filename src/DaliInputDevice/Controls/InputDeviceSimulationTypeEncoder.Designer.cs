namespace DaliInputDevice.Controls
{
    partial class InputDeviceSimulationTypeEncoder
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_PlugPlay = new System.Windows.Forms.CheckBox();
            this.btn_DoublePress = new System.Windows.Forms.Button();
            this.btn_ShortPress = new System.Windows.Forms.Button();
            this.btn_UpLongPress = new System.Windows.Forms.Button();
            this.btn_UpShortPress = new System.Windows.Forms.Button();
            this.btn_LongPress = new System.Windows.Forms.Button();
            this.btn_DownShortPress = new System.Windows.Forms.Button();
            this.btn_DownLongPress = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBox_PlugPlay);
            this.groupBox1.Controls.Add(this.btn_DoublePress);
            this.groupBox1.Controls.Add(this.btn_ShortPress);
            this.groupBox1.Controls.Add(this.btn_UpLongPress);
            this.groupBox1.Controls.Add(this.btn_UpShortPress);
            this.groupBox1.Controls.Add(this.btn_LongPress);
            this.groupBox1.Controls.Add(this.btn_DownShortPress);
            this.groupBox1.Controls.Add(this.btn_DownLongPress);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 260);
            this.groupBox1.TabIndex = 288;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Encoder";
            // 
            // checkBox_PlugPlay
            // 
            this.checkBox_PlugPlay.AutoSize = true;
            this.checkBox_PlugPlay.Location = new System.Drawing.Point(32, 16);
            this.checkBox_PlugPlay.Name = "checkBox_PlugPlay";
            this.checkBox_PlugPlay.Size = new System.Drawing.Size(79, 17);
            this.checkBox_PlugPlay.TabIndex = 1;
            this.checkBox_PlugPlay.Text = "Plug && Play";
            this.checkBox_PlugPlay.UseVisualStyleBackColor = true;
            // 
            // btn_DoublePress
            // 
            this.btn_DoublePress.Location = new System.Drawing.Point(16, 184);
            this.btn_DoublePress.Name = "btn_DoublePress";
            this.btn_DoublePress.Size = new System.Drawing.Size(104, 20);
            this.btn_DoublePress.TabIndex = 295;
            this.btn_DoublePress.Text = "Double Press";
            this.btn_DoublePress.UseVisualStyleBackColor = true;
            this.btn_DoublePress.Click += new System.EventHandler(this.btn_DoublePress_Click);
            // 
            // btn_ShortPress
            // 
            this.btn_ShortPress.Location = new System.Drawing.Point(16, 40);
            this.btn_ShortPress.Name = "btn_ShortPress";
            this.btn_ShortPress.Size = new System.Drawing.Size(104, 20);
            this.btn_ShortPress.TabIndex = 289;
            this.btn_ShortPress.Text = "Short Press";
            this.btn_ShortPress.UseVisualStyleBackColor = true;
            this.btn_ShortPress.Click += new System.EventHandler(this.btn_ShortPress_Click);
            // 
            // btn_UpLongPress
            // 
            this.btn_UpLongPress.Location = new System.Drawing.Point(16, 136);
            this.btn_UpLongPress.Name = "btn_UpLongPress";
            this.btn_UpLongPress.Size = new System.Drawing.Size(104, 20);
            this.btn_UpLongPress.TabIndex = 294;
            this.btn_UpLongPress.Text = "Right Long Press";
            this.btn_UpLongPress.UseVisualStyleBackColor = true;
            this.btn_UpLongPress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_UpLongPress_MouseDown);
            this.btn_UpLongPress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_UpLongPress_MouseUp);
            // 
            // btn_UpShortPress
            // 
            this.btn_UpShortPress.Location = new System.Drawing.Point(16, 64);
            this.btn_UpShortPress.Name = "btn_UpShortPress";
            this.btn_UpShortPress.Size = new System.Drawing.Size(104, 20);
            this.btn_UpShortPress.TabIndex = 290;
            this.btn_UpShortPress.Text = "Right Short Press";
            this.btn_UpShortPress.UseVisualStyleBackColor = true;
            this.btn_UpShortPress.Click += new System.EventHandler(this.btn_UpShortPress_Click);
            // 
            // btn_LongPress
            // 
            this.btn_LongPress.Location = new System.Drawing.Point(16, 112);
            this.btn_LongPress.Name = "btn_LongPress";
            this.btn_LongPress.Size = new System.Drawing.Size(104, 20);
            this.btn_LongPress.TabIndex = 293;
            this.btn_LongPress.Text = "Long Press";
            this.btn_LongPress.UseVisualStyleBackColor = true;
            this.btn_LongPress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_LongPress_MouseDown);
            this.btn_LongPress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_LongPress_MouseUp);
            // 
            // btn_DownShortPress
            // 
            this.btn_DownShortPress.Location = new System.Drawing.Point(16, 88);
            this.btn_DownShortPress.Name = "btn_DownShortPress";
            this.btn_DownShortPress.Size = new System.Drawing.Size(104, 20);
            this.btn_DownShortPress.TabIndex = 291;
            this.btn_DownShortPress.Text = "Left Short Press";
            this.btn_DownShortPress.UseVisualStyleBackColor = true;
            this.btn_DownShortPress.Click += new System.EventHandler(this.btn_DownShortPress_Click);
            // 
            // btn_DownLongPress
            // 
            this.btn_DownLongPress.Location = new System.Drawing.Point(16, 160);
            this.btn_DownLongPress.Name = "btn_DownLongPress";
            this.btn_DownLongPress.Size = new System.Drawing.Size(104, 20);
            this.btn_DownLongPress.TabIndex = 292;
            this.btn_DownLongPress.Text = "Left Long Press";
            this.btn_DownLongPress.UseVisualStyleBackColor = true;
            this.btn_DownLongPress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_DownLongPress_MouseDown);
            this.btn_DownLongPress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_DownLongPress_MouseUp);
            // 
            // InputDeviceSimulationTypeEncoder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "InputDeviceSimulationTypeEncoder";
            this.Size = new System.Drawing.Size(140, 264);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_ShortPress;
        private System.Windows.Forms.Button btn_UpShortPress;
        private System.Windows.Forms.Button btn_DownShortPress;
        private System.Windows.Forms.Button btn_DownLongPress;
        private System.Windows.Forms.Button btn_UpLongPress;
        private System.Windows.Forms.Button btn_LongPress;
        private System.Windows.Forms.Button btn_DoublePress;
        private System.Windows.Forms.CheckBox checkBox_PlugPlay;
    }
}
