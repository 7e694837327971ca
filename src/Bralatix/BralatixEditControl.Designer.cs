namespace Bralatix
{
    partial class BralatixEditControl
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
            this.lineNumber = new System.Windows.Forms.TextBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.syntaxEdit = new Bralatix.Edit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lineNumber
            // 
            this.lineNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lineNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lineNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.lineNumber.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lineNumber.ForeColor = System.Drawing.Color.Gray;
            this.lineNumber.Location = new System.Drawing.Point(0, 0);
            this.lineNumber.Multiline = true;
            this.lineNumber.Name = "lineNumber";
            this.lineNumber.ReadOnly = true;
            this.lineNumber.Size = new System.Drawing.Size(37, 267);
            this.lineNumber.TabIndex = 1;
            this.lineNumber.Text = "1";
            this.lineNumber.WordWrap = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.lineNumber);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.syntaxEdit);
            this.splitContainer.Size = new System.Drawing.Size(403, 267);
            this.splitContainer.SplitterDistance = 41;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.Text = "splitContainer";
            // 
            // syntaxEdit
            // 
            this.syntaxEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.syntaxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syntaxEdit.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.syntaxEdit.Location = new System.Drawing.Point(0, 0);
            this.syntaxEdit.Name = "syntaxEdit";
            this.syntaxEdit.Size = new System.Drawing.Size(361, 267);
            this.syntaxEdit.TabIndex = 0;
            this.syntaxEdit.Text = "";
            this.syntaxEdit.WordWrap = false;
            this.syntaxEdit.VScroll += new System.EventHandler(this.syntaxEdit_VScroll);
            this.syntaxEdit.Resize += new System.EventHandler(this.syntaxEdit_Resize);
            this.syntaxEdit.FontChanged += new System.EventHandler(this.syntaxEdit_FontChanged);
            this.syntaxEdit.Enter += new System.EventHandler(this.syntaxEdit_Enter);
            this.syntaxEdit.TextChanged += new System.EventHandler(this.syntaxEdit_TextChanged);
            // 
            // BralatixEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer);
            this.Name = "BralatixEditControl";
            this.Size = new System.Drawing.Size(403, 267);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public Bralatix.Edit syntaxEdit;
        private System.Windows.Forms.TextBox lineNumber;
        private System.Windows.Forms.SplitContainer splitContainer;
    }
}
