namespace JaldaRel.Controls
{
    partial class EventButtonControl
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
            this.btn_Button = new System.Windows.Forms.Button();
            this.label_Feedback = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Button
            // 
            this.btn_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Button.Location = new System.Drawing.Point(15, 38);
            this.btn_Button.Name = "btn_Button";
            this.btn_Button.Size = new System.Drawing.Size(70, 26);
            this.btn_Button.TabIndex = 0;
            this.btn_Button.Text = "button";
            this.btn_Button.UseVisualStyleBackColor = true;
            this.btn_Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Button_MouseDown);
            this.btn_Button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Button_MouseUp);
            // 
            // label_Feedback
            // 
            this.label_Feedback.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Feedback.Location = new System.Drawing.Point(15, 67);
            this.label_Feedback.Name = "label_Feedback";
            this.label_Feedback.Size = new System.Drawing.Size(70, 10);
            this.label_Feedback.TabIndex = 1;
            // 
            // EventButtonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Feedback);
            this.Controls.Add(this.btn_Button);
            this.Name = "EventButtonControl";
            this.Size = new System.Drawing.Size(100, 82);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Button;
        private System.Windows.Forms.Label label_Feedback;
    }
}
