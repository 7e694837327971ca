using Common;

namespace Common.Controls
{
  partial class AboutPage_ProfessionalPassword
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
      this.button_ControllerPasswordResetByFile = new System.Windows.Forms.Button();
      this.button_ControllerPasswordResetConfirm = new System.Windows.Forms.Button();
      this.label_PasswordState = new System.Windows.Forms.Label();
      this.button_ControllerPasswordResetDirect = new System.Windows.Forms.Button();
      this.button_ControllerPasswordResetRequest = new System.Windows.Forms.Button();
      this.label_CurrentPassword = new System.Windows.Forms.Label();
      this.label_PasswordCurrentTitle = new System.Windows.Forms.Label();
      this.label_PasswordStateTitle = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // button_ControllerPasswordResetByFile
      // 
      this.button_ControllerPasswordResetByFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
      | System.Windows.Forms.AnchorStyles.Right)));
      this.button_ControllerPasswordResetByFile.Location = new System.Drawing.Point(17, 152);
      this.button_ControllerPasswordResetByFile.Name = "button_ControllerPasswordResetByFile";
      this.button_ControllerPasswordResetByFile.Size = new System.Drawing.Size(659, 23);
      this.button_ControllerPasswordResetByFile.TabIndex = 31;
      this.button_ControllerPasswordResetByFile.Text = "Reset the controller password (file)";
      this.button_ControllerPasswordResetByFile.UseVisualStyleBackColor = true;
      this.button_ControllerPasswordResetByFile.Click += new System.EventHandler(this.button_ControllerPasswordResetByFile_Click);
      // 
      // button_ControllerPasswordResetConfirm
      // 
      this.button_ControllerPasswordResetConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
      | System.Windows.Forms.AnchorStyles.Right)));
      this.button_ControllerPasswordResetConfirm.Location = new System.Drawing.Point(17, 181);
      this.button_ControllerPasswordResetConfirm.Name = "button_ControllerPasswordResetConfirm";
      this.button_ControllerPasswordResetConfirm.Size = new System.Drawing.Size(659, 23);
      this.button_ControllerPasswordResetConfirm.TabIndex = 30;
      this.button_ControllerPasswordResetConfirm.Text = "Confirm controller password reset";
      this.button_ControllerPasswordResetConfirm.UseVisualStyleBackColor = true;
      this.button_ControllerPasswordResetConfirm.Click += new System.EventHandler(this.button_ControllerPasswordResetConfirm_Click);
      // 
      // label_PasswordState
      // 
      this.label_PasswordState.AutoSize = true;
      this.label_PasswordState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_PasswordState.ForeColor = System.Drawing.Color.Black;
      this.label_PasswordState.Location = new System.Drawing.Point(217, 23);
      this.label_PasswordState.Name = "label_PasswordState";
      this.label_PasswordState.Size = new System.Drawing.Size(17, 13);
      this.label_PasswordState.TabIndex = 29;
      this.label_PasswordState.Text = "xx";
      // 
      // button_ControllerPasswordResetDirect
      // 
      this.button_ControllerPasswordResetDirect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
      | System.Windows.Forms.AnchorStyles.Right)));
      this.button_ControllerPasswordResetDirect.Location = new System.Drawing.Point(17, 94);
      this.button_ControllerPasswordResetDirect.Name = "button_ControllerPasswordResetDirect";
      this.button_ControllerPasswordResetDirect.Size = new System.Drawing.Size(659, 23);
      this.button_ControllerPasswordResetDirect.TabIndex = 28;
      this.button_ControllerPasswordResetDirect.Text = "Reset the controller password (Direct)";
      this.button_ControllerPasswordResetDirect.UseVisualStyleBackColor = true;
      this.button_ControllerPasswordResetDirect.Click += new System.EventHandler(this.button_ControllerPasswordReset_Click);
      // 
      // button_ControllerPasswordResetRequest
      // 
      this.button_ControllerPasswordResetRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
      | System.Windows.Forms.AnchorStyles.Right)));
      this.button_ControllerPasswordResetRequest.Location = new System.Drawing.Point(17, 123);
      this.button_ControllerPasswordResetRequest.Name = "button_ControllerPasswordResetRequest";
      this.button_ControllerPasswordResetRequest.Size = new System.Drawing.Size(659, 23);
      this.button_ControllerPasswordResetRequest.TabIndex = 27;
      this.button_ControllerPasswordResetRequest.Text = "Request controller password reset";
      this.button_ControllerPasswordResetRequest.UseVisualStyleBackColor = true;
      this.button_ControllerPasswordResetRequest.Click += new System.EventHandler(this.button_ControllerPasswordResetRequest_Click);
      // 
      // label_CurrentPassword
      // 
      this.label_CurrentPassword.AutoSize = true;
      this.label_CurrentPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_CurrentPassword.ForeColor = System.Drawing.Color.Black;
      this.label_CurrentPassword.Location = new System.Drawing.Point(217, 58);
      this.label_CurrentPassword.Name = "label_CurrentPassword";
      this.label_CurrentPassword.Size = new System.Drawing.Size(17, 13);
      this.label_CurrentPassword.TabIndex = 26;
      this.label_CurrentPassword.Text = "xx";
      // 
      // label_PasswordCurrentTitle
      // 
      this.label_PasswordCurrentTitle.AutoSize = true;
      this.label_PasswordCurrentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_PasswordCurrentTitle.ForeColor = System.Drawing.Color.Black;
      this.label_PasswordCurrentTitle.Location = new System.Drawing.Point(14, 58);
      this.label_PasswordCurrentTitle.Name = "label_PasswordCurrentTitle";
      this.label_PasswordCurrentTitle.Size = new System.Drawing.Size(105, 13);
      this.label_PasswordCurrentTitle.TabIndex = 25;
      this.label_PasswordCurrentTitle.Text = "Current password";
      // 
      // label_PasswordStateTitle
      // 
      this.label_PasswordStateTitle.AutoSize = true;
      this.label_PasswordStateTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_PasswordStateTitle.ForeColor = System.Drawing.Color.Black;
      this.label_PasswordStateTitle.Location = new System.Drawing.Point(14, 23);
      this.label_PasswordStateTitle.Name = "label_PasswordStateTitle";
      this.label_PasswordStateTitle.Size = new System.Drawing.Size(80, 13);
      this.label_PasswordStateTitle.TabIndex = 24;
      this.label_PasswordStateTitle.Text = "Current state";
      // 
      // AboutPage_ProfessionalPassword
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.button_ControllerPasswordResetByFile);
      this.Controls.Add(this.button_ControllerPasswordResetConfirm);
      this.Controls.Add(this.label_PasswordState);
      this.Controls.Add(this.button_ControllerPasswordResetDirect);
      this.Controls.Add(this.button_ControllerPasswordResetRequest);
      this.Controls.Add(this.label_CurrentPassword);
      this.Controls.Add(this.label_PasswordCurrentTitle);
      this.Controls.Add(this.label_PasswordStateTitle);
      this.Name = "AboutPage_ProfessionalPassword";
      this.Size = new System.Drawing.Size(690, 373);
      this.Load += new System.EventHandler(this.AboutPage_ProfessionalPassword_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button button_ControllerPasswordResetByFile;
    private System.Windows.Forms.Button button_ControllerPasswordResetConfirm;
    private System.Windows.Forms.Label label_PasswordState;
    private System.Windows.Forms.Button button_ControllerPasswordResetDirect;
    private System.Windows.Forms.Button button_ControllerPasswordResetRequest;
    private System.Windows.Forms.Label label_CurrentPassword;
    private System.Windows.Forms.Label label_PasswordCurrentTitle;
    private System.Windows.Forms.Label label_PasswordStateTitle;

  }
}
