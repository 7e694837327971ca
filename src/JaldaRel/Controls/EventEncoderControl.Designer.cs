namespace JaldaRel.Controls
{
    partial class EventEncoderControl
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
            this.btn_Up = new System.Windows.Forms.Button();
            this.label_Feedback = new System.Windows.Forms.Label();
            this.btn_Down = new System.Windows.Forms.Button();
            this.label_Text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Up
            // 
            this.btn_Up.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Up.Location = new System.Drawing.Point(18, 38);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(50, 26);
            this.btn_Up.TabIndex = 0;
            this.btn_Up.Text = "+";
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Up_MouseDown);
            this.btn_Up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Up_MouseUp);
            // 
            // label_Feedback
            // 
            this.label_Feedback.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Feedback.Location = new System.Drawing.Point(15, 67);
            this.label_Feedback.Name = "label_Feedback";
            this.label_Feedback.Size = new System.Drawing.Size(114, 10);
            this.label_Feedback.TabIndex = 1;
            // 
            // btn_Down
            // 
            this.btn_Down.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Down.Location = new System.Drawing.Point(79, 38);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(50, 26);
            this.btn_Down.TabIndex = 2;
            this.btn_Down.Text = "-";
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Down_MouseDown);
            this.btn_Down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Down_MouseUp);
            // 
            // label_Text
            // 
            this.label_Text.Location = new System.Drawing.Point(18, 7);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(111, 21);
            this.label_Text.TabIndex = 3;
            this.label_Text.Text = "Label";
            this.label_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EventEncoderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Text);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.label_Feedback);
            this.Controls.Add(this.btn_Up);
            this.Name = "EventEncoderControl";
            this.Size = new System.Drawing.Size(144, 82);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Label label_Feedback;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Label label_Text;
    }
}
