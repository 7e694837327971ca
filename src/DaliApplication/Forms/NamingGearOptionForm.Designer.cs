using System;
using Common.Controls;

namespace DaliApplication.Forms
{
    partial class NamingGearOptionForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

                #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_BackgroundLight = new System.Windows.Forms.GroupBox();
            this.radioButton_Off = new System.Windows.Forms.RadioButton();
            this.radioButton_MinLevel = new System.Windows.Forms.RadioButton();
            this.radioButton_On = new System.Windows.Forms.RadioButton();
            this.checkBox_ShowNotEditDevies = new System.Windows.Forms.CheckBox();
            this.checkBox_BlinkBackground = new System.Windows.Forms.CheckBox();
            this.groupBox_BackgroundLight.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_OK.Location = new System.Drawing.Point(16, 251);
            this.button_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(136, 42);
            this.button_OK.TabIndex = 33;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(249, 251);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(136, 42);
            this.button_Cancel.TabIndex = 34;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox_BackgroundLight
            // 
            this.groupBox_BackgroundLight.Controls.Add(this.radioButton_Off);
            this.groupBox_BackgroundLight.Controls.Add(this.radioButton_MinLevel);
            this.groupBox_BackgroundLight.Controls.Add(this.radioButton_On);
            this.groupBox_BackgroundLight.Location = new System.Drawing.Point(28, 15);
            this.groupBox_BackgroundLight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_BackgroundLight.Name = "groupBox_BackgroundLight";
            this.groupBox_BackgroundLight.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_BackgroundLight.Size = new System.Drawing.Size(260, 133);
            this.groupBox_BackgroundLight.TabIndex = 35;
            this.groupBox_BackgroundLight.TabStop = false;
            this.groupBox_BackgroundLight.Text = "Not Selected ECG";
            // 
            // radioButton_Off
            // 
            this.radioButton_Off.AutoSize = true;
            this.radioButton_Off.Location = new System.Drawing.Point(21, 92);
            this.radioButton_Off.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_Off.Name = "radioButton_Off";
            this.radioButton_Off.Size = new System.Drawing.Size(48, 21);
            this.radioButton_Off.TabIndex = 2;
            this.radioButton_Off.TabStop = true;
            this.radioButton_Off.Text = "Off";
            this.radioButton_Off.UseVisualStyleBackColor = true;
            this.radioButton_Off.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_MinLevel
            // 
            this.radioButton_MinLevel.AutoSize = true;
            this.radioButton_MinLevel.Location = new System.Drawing.Point(21, 64);
            this.radioButton_MinLevel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_MinLevel.Name = "radioButton_MinLevel";
            this.radioButton_MinLevel.Size = new System.Drawing.Size(117, 21);
            this.radioButton_MinLevel.TabIndex = 1;
            this.radioButton_MinLevel.TabStop = true;
            this.radioButton_MinLevel.Text = "Minimum level";
            this.radioButton_MinLevel.UseVisualStyleBackColor = true;
            this.radioButton_MinLevel.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_On
            // 
            this.radioButton_On.AutoSize = true;
            this.radioButton_On.Location = new System.Drawing.Point(21, 36);
            this.radioButton_On.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_On.Name = "radioButton_On";
            this.radioButton_On.Size = new System.Drawing.Size(48, 21);
            this.radioButton_On.TabIndex = 0;
            this.radioButton_On.TabStop = true;
            this.radioButton_On.Text = "On";
            this.radioButton_On.UseVisualStyleBackColor = true;
            this.radioButton_On.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // checkBox_ShowNotEditDevies
            // 
            this.checkBox_ShowNotEditDevies.AutoSize = true;
            this.checkBox_ShowNotEditDevies.Location = new System.Drawing.Point(49, 167);
            this.checkBox_ShowNotEditDevies.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_ShowNotEditDevies.Name = "checkBox_ShowNotEditDevies";
            this.checkBox_ShowNotEditDevies.Size = new System.Drawing.Size(178, 21);
            this.checkBox_ShowNotEditDevies.TabIndex = 36;
            this.checkBox_ShowNotEditDevies.Text = "Switch off mapped ECG";
            this.checkBox_ShowNotEditDevies.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlinkBackground
            // 
            this.checkBox_BlinkBackground.AutoSize = true;
            this.checkBox_BlinkBackground.Location = new System.Drawing.Point(49, 196);
            this.checkBox_BlinkBackground.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_BlinkBackground.Name = "checkBox_BlinkBackground";
            this.checkBox_BlinkBackground.Size = new System.Drawing.Size(270, 21);
            this.checkBox_BlinkBackground.TabIndex = 37;
            this.checkBox_BlinkBackground.Text = "Reduce disturbing for simple selection";
            this.checkBox_BlinkBackground.UseVisualStyleBackColor = true;
            // 
            // NamingGearOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(413, 310);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_BlinkBackground);
            this.Controls.Add(this.checkBox_ShowNotEditDevies);
            this.Controls.Add(this.groupBox_BackgroundLight);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "NamingGearOptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Option";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NamingGearOptionForm_FormClosed);
            this.Load += new System.EventHandler(this.NamingGearOptionForm_Load);
            this.groupBox_BackgroundLight.ResumeLayout(false);
            this.groupBox_BackgroundLight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.GroupBox groupBox_BackgroundLight;
        private System.Windows.Forms.RadioButton radioButton_Off;
        private System.Windows.Forms.RadioButton radioButton_MinLevel;
        private System.Windows.Forms.RadioButton radioButton_On;
        private System.Windows.Forms.CheckBox checkBox_ShowNotEditDevies;
        private System.Windows.Forms.CheckBox checkBox_BlinkBackground;
    }
}
