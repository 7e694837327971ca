using Common;
using Common.Controls;
using RadioButton = System.Windows.Forms.RadioButton;
using System;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    partial class LightSensorTestForm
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
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            this.btn_Close = new System.Windows.Forms.Button();
            this.radioButton_Monitor = new System.Windows.Forms.RadioButton();
            this.radioButton_Query = new System.Windows.Forms.RadioButton();
            this.baseListControl_Input = new Common.Controls.BaseListControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_OnlyUsed = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Close.Location = new System.Drawing.Point(276, 460);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(221, 39);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // radioButton_Monitor
            // 
            this.radioButton_Monitor.AutoSize = true;
            this.radioButton_Monitor.Checked = true;
            this.radioButton_Monitor.Location = new System.Drawing.Point(21, 17);
            this.radioButton_Monitor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_Monitor.Name = "radioButton_Monitor";
            this.radioButton_Monitor.Size = new System.Drawing.Size(76, 21);
            this.radioButton_Monitor.TabIndex = 34;
            this.radioButton_Monitor.TabStop = true;
            this.radioButton_Monitor.Text = "Monitor";
            this.radioButton_Monitor.UseVisualStyleBackColor = true;
            this.radioButton_Monitor.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Query
            // 
            this.radioButton_Query.AutoSize = true;
            this.radioButton_Query.Location = new System.Drawing.Point(127, 17);
            this.radioButton_Query.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_Query.Name = "radioButton_Query";
            this.radioButton_Query.Size = new System.Drawing.Size(110, 21);
            this.radioButton_Query.TabIndex = 35;
            this.radioButton_Query.Text = "Active Query";
            this.radioButton_Query.UseVisualStyleBackColor = true;
            this.radioButton_Query.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // baseListControl_Input
            // 
            this.baseListControl_Input.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.baseListControl_Input.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Input.BlockGoAutoToTheFirstLine = true;
            this.baseListControl_Input.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Input.DiagnosticName = "LightSensorTest";
            this.baseListControl_Input.DragEnabled = false;
            this.baseListControl_Input.Element = null;
            this.baseListControl_Input.FirstItemVisible = false;
            this.baseListControl_Input.FixTextColor = false;
            this.baseListControl_Input.IndexVisible = false;
            this.baseListControl_Input.ListContextMenuStrip = null;
            this.baseListControl_Input.Location = new System.Drawing.Point(3, 57);
            this.baseListControl_Input.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.baseListControl_Input.MenuVisible = false;
            this.baseListControl_Input.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Input.MultiSelect = false;
            this.baseListControl_Input.Name = "baseListControl_Input";
            this.baseListControl_Input.SelectElement = null;
            this.baseListControl_Input.Size = new System.Drawing.Size(761, 364);
            this.baseListControl_Input.TabIndex = 11;
            this.baseListControl_Input.TextColor = System.Drawing.Color.Black;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_Query);
            this.groupBox1.Controls.Add(this.radioButton_Monitor);
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(267, 46);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            // 
            // checkBox_OnlyUsed
            // 
            this.checkBox_OnlyUsed.AutoSize = true;
            this.checkBox_OnlyUsed.Location = new System.Drawing.Point(321, 21);
            this.checkBox_OnlyUsed.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_OnlyUsed.Name = "checkBox_OnlyUsed";
            this.checkBox_OnlyUsed.Size = new System.Drawing.Size(188, 21);
            this.checkBox_OnlyUsed.TabIndex = 37;
            this.checkBox_OnlyUsed.Text = "Show Only Used Devices";
            this.checkBox_OnlyUsed.UseVisualStyleBackColor = true;
            this.checkBox_OnlyUsed.CheckedChanged += new System.EventHandler(this.checkBox_OnlyUsed_CheckedChanged);
            // 
            // LightSensorTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(767, 514);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_OnlyUsed);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.baseListControl_Input);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LightSensorTestForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Light Sensor Test";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LightSensorTestForm_FormClosed);
            this.Load += new System.EventHandler(this.LightSensorTestForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Close;
        private Common.Controls.BaseListControl baseListControl_Input;
        private RadioButton radioButton_Monitor;
        private RadioButton radioButton_Query;
        private GroupBox groupBox1;
        private CheckBox checkBox_OnlyUsed;
    }
}
