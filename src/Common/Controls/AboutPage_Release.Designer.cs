namespace Common.Controls
{
  partial class AboutPage_Release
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
            this.tableLayoutPanel_Release = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBox_Release = new Common.Controls.RichTextBoxEx();
            this.button_PrintRelease = new System.Windows.Forms.Button();
            this.tableLayoutPanel_Release.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Release
            // 
            this.tableLayoutPanel_Release.ColumnCount = 1;
            this.tableLayoutPanel_Release.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Release.Controls.Add(this.richTextBox_Release, 0, 0);
            this.tableLayoutPanel_Release.Controls.Add(this.button_PrintRelease, 0, 1);
            this.tableLayoutPanel_Release.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Release.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Release.Name = "tableLayoutPanel_Release";
            this.tableLayoutPanel_Release.RowCount = 2;
            this.tableLayoutPanel_Release.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Release.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Release.Size = new System.Drawing.Size(690, 373);
            this.tableLayoutPanel_Release.TabIndex = 2;
            // 
            // richTextBox_Release
            // 
            this.richTextBox_Release.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Release.Location = new System.Drawing.Point(3, 3);
            this.richTextBox_Release.Name = "richTextBox_Release";
            this.richTextBox_Release.ReadOnly = true;
            this.richTextBox_Release.Size = new System.Drawing.Size(684, 338);
            this.richTextBox_Release.TabIndex = 0;
            this.richTextBox_Release.Text = "";
            // 
            // button_PrintRelease
            // 
            this.button_PrintRelease.Location = new System.Drawing.Point(3, 347);
            this.button_PrintRelease.Name = "button_PrintRelease";
            this.button_PrintRelease.Size = new System.Drawing.Size(75, 23);
            this.button_PrintRelease.TabIndex = 1;
            this.button_PrintRelease.Text = "IDS_Print";
            this.button_PrintRelease.UseVisualStyleBackColor = true;
            this.button_PrintRelease.Click += new System.EventHandler(this.button_PrintRelease_Click);
            // 
            // AboutPage_Release
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel_Release);
            this.Name = "AboutPage_Release";
            this.Size = new System.Drawing.Size(690, 373);
            this.Load += new System.EventHandler(this.AboutPage_Release_Load);
            this.tableLayoutPanel_Release.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Release;
    private Common.Controls.RichTextBoxEx richTextBox_Release;
    private System.Windows.Forms.Button button_PrintRelease;
  }
}
