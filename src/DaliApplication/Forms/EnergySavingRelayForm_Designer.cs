/*
 * Lays out the relay scan dialog: two explanatory labels, checkboxes K1 to K4 wired to their
 * CheckedChanged handlers, a hidden image label beside each box that marks a relay with no gear, a
 * log output control, and Start (initially disabled) and Close buttons. Load is hooked to
 * EnergySavingRelayForm_Load.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace DaliApplication.Forms
{
    partial class EnergySavingRelayForm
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
            // Disposes the designer component container only when called with disposing set to
            // true, not from a finalizer.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EnergySavingRelayForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.checkBoxField_K4 = new Common.Controls.CheckBoxField();
            this.checkBoxField_K3 = new Common.Controls.CheckBoxField();
            this.checkBoxField_K2 = new Common.Controls.CheckBoxField();
            this.checkBoxField_K1 = new Common.Controls.CheckBoxField();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.label_NoDevice_K1 = new System.Windows.Forms.Label();
            this.label_NoDevice_K2 = new System.Windows.Forms.Label();
            this.label_NoDevice_K3 = new System.Windows.Forms.Label();
            this.label_NoDevice_K4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Detektion der Ballast an den Energy-Spar-Relais";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 39);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(625, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Durch ausschalten der Relais wird gesucht, welche Ballast an welchen Relais angeschlossen sind.";
            // 
            // btn_Start
            // 
            this.btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Start.Enabled = false;
            this.btn_Start.Location = new System.Drawing.Point(27, 438);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(139, 54);
            this.btn_Start.TabIndex = 3;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(469, 438);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(139, 54);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // checkBoxField_K4
            // 
            this.checkBoxField_K4.AutoSize = true;
            this.checkBoxField_K4.CheckedSave = false;
            this.checkBoxField_K4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxField_K4.EnabledSave = true;
            this.checkBoxField_K4.Location = new System.Drawing.Point(48, 151);
            this.checkBoxField_K4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxField_K4.Name = "checkBoxField_K4";
            this.checkBoxField_K4.Size = new System.Drawing.Size(47, 21);
            this.checkBoxField_K4.TabIndex = 13;
            this.checkBoxField_K4.Text = "K4";
            this.checkBoxField_K4.UseVisualStyleBackColor = true;
            this.checkBoxField_K4.CheckedChanged += new System.EventHandler(this.checkBoxField_K4_CheckedChanged);
            // 
            // checkBoxField_K3
            // 
            this.checkBoxField_K3.AutoSize = true;
            this.checkBoxField_K3.CheckedSave = false;
            this.checkBoxField_K3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxField_K3.EnabledSave = true;
            this.checkBoxField_K3.Location = new System.Drawing.Point(48, 123);
            this.checkBoxField_K3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxField_K3.Name = "checkBoxField_K3";
            this.checkBoxField_K3.Size = new System.Drawing.Size(47, 21);
            this.checkBoxField_K3.TabIndex = 12;
            this.checkBoxField_K3.Text = "K3";
            this.checkBoxField_K3.UseVisualStyleBackColor = true;
            this.checkBoxField_K3.CheckedChanged += new System.EventHandler(this.checkBoxField_K3_CheckedChanged);
            // 
            // checkBoxField_K2
            // 
            this.checkBoxField_K2.AutoSize = true;
            this.checkBoxField_K2.CheckedSave = false;
            this.checkBoxField_K2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxField_K2.EnabledSave = true;
            this.checkBoxField_K2.Location = new System.Drawing.Point(48, 95);
            this.checkBoxField_K2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxField_K2.Name = "checkBoxField_K2";
            this.checkBoxField_K2.Size = new System.Drawing.Size(47, 21);
            this.checkBoxField_K2.TabIndex = 11;
            this.checkBoxField_K2.Text = "K2";
            this.checkBoxField_K2.UseVisualStyleBackColor = true;
            this.checkBoxField_K2.CheckedChanged += new System.EventHandler(this.checkBoxField_K2_CheckedChanged);
            // 
            // checkBoxField_K1
            // 
            this.checkBoxField_K1.AutoSize = true;
            this.checkBoxField_K1.CheckedSave = false;
            this.checkBoxField_K1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxField_K1.EnabledSave = true;
            this.checkBoxField_K1.Location = new System.Drawing.Point(48, 66);
            this.checkBoxField_K1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxField_K1.Name = "checkBoxField_K1";
            this.checkBoxField_K1.Size = new System.Drawing.Size(47, 21);
            this.checkBoxField_K1.TabIndex = 10;
            this.checkBoxField_K1.Text = "K1";
            this.checkBoxField_K1.UseVisualStyleBackColor = true;
            this.checkBoxField_K1.CheckedChanged += new System.EventHandler(this.checkBoxField_K1_CheckedChanged);
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(0, 186);
            this.textOutControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(645, 238);
            this.textOutControl.TabIndex = 0;
            // 
            // label_NoDevice_K1
            // 
            this.label_NoDevice_K1.Image = ((System.Drawing.Image)(resources.GetObject("label_NoDevice_K1.Image")));
            this.label_NoDevice_K1.Location = new System.Drawing.Point(11, 68);
            this.label_NoDevice_K1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_NoDevice_K1.Name = "label_NoDevice_K1";
            this.label_NoDevice_K1.Size = new System.Drawing.Size(29, 16);
            this.label_NoDevice_K1.TabIndex = 14;
            this.label_NoDevice_K1.Visible = false;
            // 
            // label_NoDevice_K2
            // 
            this.label_NoDevice_K2.Image = ((System.Drawing.Image)(resources.GetObject("label_NoDevice_K2.Image")));
            this.label_NoDevice_K2.Location = new System.Drawing.Point(11, 95);
            this.label_NoDevice_K2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_NoDevice_K2.Name = "label_NoDevice_K2";
            this.label_NoDevice_K2.Size = new System.Drawing.Size(29, 16);
            this.label_NoDevice_K2.TabIndex = 18;
            this.label_NoDevice_K2.Visible = false;
            // 
            // label_NoDevice_K3
            // 
            this.label_NoDevice_K3.Image = ((System.Drawing.Image)(resources.GetObject("label_NoDevice_K3.Image")));
            this.label_NoDevice_K3.Location = new System.Drawing.Point(11, 123);
            this.label_NoDevice_K3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_NoDevice_K3.Name = "label_NoDevice_K3";
            this.label_NoDevice_K3.Size = new System.Drawing.Size(29, 16);
            this.label_NoDevice_K3.TabIndex = 19;
            this.label_NoDevice_K3.Visible = false;
            // 
            // label_NoDevice_K4
            // 
            this.label_NoDevice_K4.Image = ((System.Drawing.Image)(resources.GetObject("label_NoDevice_K4.Image")));
            this.label_NoDevice_K4.Location = new System.Drawing.Point(11, 151);
            this.label_NoDevice_K4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_NoDevice_K4.Name = "label_NoDevice_K4";
            this.label_NoDevice_K4.Size = new System.Drawing.Size(29, 16);
            this.label_NoDevice_K4.TabIndex = 20;
            this.label_NoDevice_K4.Visible = false;
            // 
            // EnergySavingRelayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(641, 514);
            this.ControlBox = false;
            this.Controls.Add(this.label_NoDevice_K4);
            this.Controls.Add(this.label_NoDevice_K3);
            this.Controls.Add(this.label_NoDevice_K2);
            this.Controls.Add(this.label_NoDevice_K1);
            this.Controls.Add(this.checkBoxField_K4);
            this.Controls.Add(this.checkBoxField_K3);
            this.Controls.Add(this.checkBoxField_K2);
            this.Controls.Add(this.checkBoxField_K1);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textOutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "EnergySavingRelayForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Ballast on Energy Saving Relais";
            this.Load += new System.EventHandler(this.EnergySavingRelayForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Common.Controls.TextOutControl textOutControl;
        private Label label1;
        private Label label2;
        private Button btn_Start;
        private Button btn_Ok;
        private Common.Controls.CheckBoxField checkBoxField_K1;
        private Common.Controls.CheckBoxField checkBoxField_K2;
        private Common.Controls.CheckBoxField checkBoxField_K3;
        private Common.Controls.CheckBoxField checkBoxField_K4;
        private Label label_NoDevice_K1;
        private Label label_NoDevice_K2;
        private Label label_NoDevice_K3;
        private Label label_NoDevice_K4;
    }
}
