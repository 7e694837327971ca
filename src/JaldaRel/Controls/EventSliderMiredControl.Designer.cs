namespace JaldaRel.Controls
{
    partial class EventSliderMiredControl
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
            this.trackBar_Slider = new System.Windows.Forms.TrackBar();
            this.label_Feedback = new System.Windows.Forms.Label();
            this.label_Text = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar_Slider
            // 
            this.trackBar_Slider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trackBar_Slider.LargeChange = 10;
            this.trackBar_Slider.Location = new System.Drawing.Point(36, 28);
            this.trackBar_Slider.Maximum = 255;
            this.trackBar_Slider.Name = "trackBar_Slider";
            this.trackBar_Slider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_Slider.Size = new System.Drawing.Size(45, 174);
            this.trackBar_Slider.TabIndex = 0;
            this.trackBar_Slider.TickFrequency = 25;
            this.trackBar_Slider.Scroll += new System.EventHandler(this.trackBar_Slider_Scroll);
            // 
            // label_Feedback
            // 
            this.label_Feedback.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Feedback.Location = new System.Drawing.Point(15, 207);
            this.label_Feedback.Name = "label_Feedback";
            this.label_Feedback.Size = new System.Drawing.Size(70, 20);
            this.label_Feedback.TabIndex = 2;
            this.label_Feedback.Text = "0 K";
            this.label_Feedback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Text
            // 
            this.label_Text.Location = new System.Drawing.Point(0, 0);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(100, 21);
            this.label_Text.TabIndex = 4;
            this.label_Text.Text = "Label";
            this.label_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EventSliderMiredControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Text);
            this.Controls.Add(this.label_Feedback);
            this.Controls.Add(this.trackBar_Slider);
            this.Name = "EventSliderMiredControl";
            this.Size = new System.Drawing.Size(100, 227);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar trackBar_Slider;
        private System.Windows.Forms.Label label_Feedback;
        private System.Windows.Forms.Label label_Text;

    }
}
