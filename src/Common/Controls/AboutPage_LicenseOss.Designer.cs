namespace Common.Controls
{
  partial class AboutPage_LicenseOss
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
            this.tableLayoutPanel_License = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBox_Oss = new Common.Controls.RichTextBoxEx();
            this.button_PrintOss = new System.Windows.Forms.Button();
            this.tableLayoutPanel_License.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_License
            // 
            this.tableLayoutPanel_License.ColumnCount = 1;
            this.tableLayoutPanel_License.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_License.Controls.Add(this.richTextBox_Oss, 0, 0);
            this.tableLayoutPanel_License.Controls.Add(this.button_PrintOss, 0, 1);
            this.tableLayoutPanel_License.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_License.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_License.Name = "tableLayoutPanel_License";
            this.tableLayoutPanel_License.RowCount = 2;
            this.tableLayoutPanel_License.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_License.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_License.Size = new System.Drawing.Size(690, 373);
            this.tableLayoutPanel_License.TabIndex = 2;
            // 
            // richTextBox_Oss
            // 
            this.richTextBox_Oss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Oss.Location = new System.Drawing.Point(3, 3);
            this.richTextBox_Oss.Name = "richTextBox_Oss";
            this.richTextBox_Oss.ReadOnly = true;
            this.richTextBox_Oss.Size = new System.Drawing.Size(684, 338);
            this.richTextBox_Oss.TabIndex = 0;
            this.richTextBox_Oss.Text = "";
            // 
            // button_PrintOss
            // 
            this.button_PrintOss.Location = new System.Drawing.Point(3, 347);
            this.button_PrintOss.Name = "button_PrintOss";
            this.button_PrintOss.Size = new System.Drawing.Size(75, 23);
            this.button_PrintOss.TabIndex = 1;
            this.button_PrintOss.Text = "IDS_Print";
            this.button_PrintOss.UseVisualStyleBackColor = true;
            this.button_PrintOss.Click += new System.EventHandler(this.button_PrintOss_Click);
            // 
            // AboutPage_LicenseOss
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel_License);
            this.Name = "AboutPage_LicenseOss";
            this.Size = new System.Drawing.Size(690, 373);
            this.Load += new System.EventHandler(this.AboutPage_LicenseOss_Load);
            this.tableLayoutPanel_License.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_License;
    private Common.Controls.RichTextBoxEx richTextBox_Oss;
    private System.Windows.Forms.Button button_PrintOss;
  }
}
