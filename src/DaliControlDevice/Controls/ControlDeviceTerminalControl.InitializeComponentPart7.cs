using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;

namespace DaliControlDevice.Controls
{
    public partial class ControlDeviceTerminalControl : UserControl
    {
        ///////////////////////////////////////////////////////
        #region Stapel

        private void InitializeComponentPart7()
        {
            this.selector.PortSize = 1;
            this.selector.Priority = DaliCommunication.TypePriority.Command;
            this.selector.PropertyEnabled = true;
            this.selector.Size = new System.Drawing.Size(446, 94);
            this.selector.TabIndex = 66;
            // 
            // instanceByteControl
            // 
            this.instanceByteControl.InstanceByte = 0;
            this.instanceByteControl.Location = new System.Drawing.Point(452, 1);
            this.instanceByteControl.Name = "instanceByteControl";
            this.instanceByteControl.Size = new System.Drawing.Size(299, 94);
            this.instanceByteControl.TabIndex = 69;
            // 
            // byteControl1
            // 
            this.byteControl1.BackColor = System.Drawing.Color.Transparent;
            this.byteControl1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl1.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl1.DefaultWert = 0;
            this.byteControl1.IgnoreInvalidValues = false;
            this.byteControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl1.InputMask = false;
            this.byteControl1.InputMaskEnable = false;
            this.byteControl1.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl1.Location = new System.Drawing.Point(233, 130);
            this.byteControl1.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl1.MaxWert = ((byte)(255));
            this.byteControl1.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl1.MinWert = ((byte)(0));
            this.byteControl1.Name = "byteControl1";
            this.byteControl1.ReadOnly = false;
            this.byteControl1.ShowDisableForMask = false;
            this.byteControl1.ShowInvalid = false;
            this.byteControl1.Size = new System.Drawing.Size(76, 20);
            this.byteControl1.StartWithOne = false;
            this.byteControl1.TabIndex = 310;
            this.byteControl1.TextBackColor = System.Drawing.Color.White;
            this.byteControl1.Valid = false;
            this.byteControl1.ValidEnable = false;
            this.byteControl1.Wert = ((byte)(0));
            // 
            // byteControl2
            // 
            this.byteControl2.BackColor = System.Drawing.Color.Transparent;
            this.byteControl2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl2.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl2.DefaultWert = 0;
            this.byteControl2.IgnoreInvalidValues = false;
            this.byteControl2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl2.InputMask = false;
            this.byteControl2.InputMaskEnable = false;
            this.byteControl2.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl2.Location = new System.Drawing.Point(233, 104);
            this.byteControl2.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl2.MaxWert = ((byte)(255));
            this.byteControl2.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl2.MinWert = ((byte)(0));
            this.byteControl2.Name = "byteControl2";
            this.byteControl2.ReadOnly = false;
            this.byteControl2.ShowDisableForMask = false;
            this.byteControl2.ShowInvalid = false;
            this.byteControl2.Size = new System.Drawing.Size(76, 20);
            this.byteControl2.StartWithOne = false;
            this.byteControl2.TabIndex = 309;
            this.byteControl2.TextBackColor = System.Drawing.Color.White;
            this.byteControl2.Valid = false;
            this.byteControl2.ValidEnable = false;
            this.byteControl2.Wert = ((byte)(0));
            // 
            // byteControl3
            // 
            this.byteControl3.BackColor = System.Drawing.Color.Transparent;
            this.byteControl3.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl3.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl3.DefaultWert = 0;
            this.byteControl3.IgnoreInvalidValues = false;
            this.byteControl3.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl3.InputMask = false;
            this.byteControl3.InputMaskEnable = false;
            this.byteControl3.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl3.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl3.Location = new System.Drawing.Point(130, 131);
            this.byteControl3.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl3.MaxWert = ((byte)(255));
            this.byteControl3.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl3.MinWert = ((byte)(0));
            this.byteControl3.Name = "byteControl3";
            this.byteControl3.ReadOnly = false;
            this.byteControl3.ShowDisableForMask = false;
            this.byteControl3.ShowInvalid = false;
            this.byteControl3.Size = new System.Drawing.Size(76, 20);
            this.byteControl3.StartWithOne = false;
            this.byteControl3.TabIndex = 308;
            this.byteControl3.TextBackColor = System.Drawing.Color.White;
            this.byteControl3.Valid = false;
            this.byteControl3.ValidEnable = false;
            this.byteControl3.Wert = ((byte)(0));
            // 
            // byteControl4
            // 
            this.byteControl4.BackColor = System.Drawing.Color.Transparent;
            this.byteControl4.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl4.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl4.DefaultWert = 0;
            this.byteControl4.IgnoreInvalidValues = false;
            this.byteControl4.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl4.InputMask = false;
            this.byteControl4.InputMaskEnable = false;
            this.byteControl4.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl4.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl4.Location = new System.Drawing.Point(130, 104);
            this.byteControl4.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl4.MaxWert = ((byte)(255));
            this.byteControl4.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl4.MinWert = ((byte)(0));
            this.byteControl4.Name = "byteControl4";
            this.byteControl4.ReadOnly = false;
            this.byteControl4.ShowDisableForMask = false;
            this.byteControl4.ShowInvalid = false;
            this.byteControl4.Size = new System.Drawing.Size(76, 20);
            this.byteControl4.StartWithOne = false;
            this.byteControl4.TabIndex = 304;
            this.byteControl4.TextBackColor = System.Drawing.Color.White;
            this.byteControl4.Valid = false;
            this.byteControl4.ValidEnable = false;
            this.byteControl4.Wert = ((byte)(0));
            // 
            // byteControl5
            // 
            this.byteControl5.BackColor = System.Drawing.Color.Transparent;
            this.byteControl5.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl5.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl5.DefaultWert = 0;
            this.byteControl5.IgnoreInvalidValues = false;
            this.byteControl5.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl5.InputMask = false;
            this.byteControl5.InputMaskEnable = false;
            this.byteControl5.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl5.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl5.Location = new System.Drawing.Point(233, 59);
            this.byteControl5.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl5.MaxWert = ((byte)(255));
            this.byteControl5.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl5.MinWert = ((byte)(0));
            this.byteControl5.Name = "byteControl5";
            this.byteControl5.ReadOnly = false;
            this.byteControl5.ShowDisableForMask = false;
            this.byteControl5.ShowInvalid = false;
            this.byteControl5.Size = new System.Drawing.Size(76, 20);
            this.byteControl5.StartWithOne = false;
            this.byteControl5.TabIndex = 297;
            this.byteControl5.TextBackColor = System.Drawing.Color.White;
            this.byteControl5.Valid = false;
            this.byteControl5.ValidEnable = false;
            this.byteControl5.Wert = ((byte)(0));
            // 
            // byteControl6
            // 
            this.byteControl6.BackColor = System.Drawing.Color.Transparent;
            this.byteControl6.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl6.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl6.DefaultWert = 0;
            this.byteControl6.IgnoreInvalidValues = false;
            this.byteControl6.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl6.InputMask = false;
            this.byteControl6.InputMaskEnable = false;
            this.byteControl6.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl6.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl6.Location = new System.Drawing.Point(233, 33);
            this.byteControl6.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl6.MaxWert = ((byte)(255));
            this.byteControl6.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl6.MinWert = ((byte)(0));
            this.byteControl6.Name = "byteControl6";
            this.byteControl6.ReadOnly = false;
            this.byteControl6.ShowDisableForMask = false;
            this.byteControl6.ShowInvalid = false;
            this.byteControl6.Size = new System.Drawing.Size(76, 20);
            this.byteControl6.StartWithOne = false;
            this.byteControl6.TabIndex = 296;
            this.byteControl6.TextBackColor = System.Drawing.Color.White;
            this.byteControl6.Valid = false;
            this.byteControl6.ValidEnable = false;
            this.byteControl6.Wert = ((byte)(0));
            // 
            // byteControl7
            // 
            this.byteControl7.BackColor = System.Drawing.Color.Transparent;
            this.byteControl7.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl7.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl7.DefaultWert = 0;
            this.byteControl7.IgnoreInvalidValues = false;
            this.byteControl7.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl7.InputMask = false;
            this.byteControl7.InputMaskEnable = false;
            this.byteControl7.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl7.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl7.Location = new System.Drawing.Point(130, 60);
            this.byteControl7.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl7.MaxWert = ((byte)(255));
            this.byteControl7.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl7.MinWert = ((byte)(0));
            this.byteControl7.Name = "byteControl7";
            this.byteControl7.ReadOnly = false;
            this.byteControl7.ShowDisableForMask = false;
            this.byteControl7.ShowInvalid = false;
            this.byteControl7.Size = new System.Drawing.Size(76, 20);
            this.byteControl7.StartWithOne = false;
            this.byteControl7.TabIndex = 287;
            this.byteControl7.TextBackColor = System.Drawing.Color.White;
            this.byteControl7.Valid = false;
            this.byteControl7.ValidEnable = false;
            this.byteControl7.Wert = ((byte)(0));
            // 
            // byteControl8
            // 
            this.byteControl8.BackColor = System.Drawing.Color.Transparent;
            this.byteControl8.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl8.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl8.DefaultWert = 0;
            this.byteControl8.IgnoreInvalidValues = false;
            this.byteControl8.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl8.InputMask = false;
            this.byteControl8.InputMaskEnable = false;
            this.byteControl8.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl8.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl8.Location = new System.Drawing.Point(130, 33);
            this.byteControl8.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl8.MaxWert = ((byte)(255));
            this.byteControl8.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl8.MinWert = ((byte)(0));
            this.byteControl8.Name = "byteControl8";
            this.byteControl8.ReadOnly = false;
            this.byteControl8.ShowDisableForMask = false;
            this.byteControl8.ShowInvalid = false;
            this.byteControl8.Size = new System.Drawing.Size(76, 20);
            this.byteControl8.StartWithOne = false;
            this.byteControl8.TabIndex = 283;
            this.byteControl8.TextBackColor = System.Drawing.Color.White;
            this.byteControl8.Valid = false;
            this.byteControl8.ValidEnable = false;
            this.byteControl8.Wert = ((byte)(0));
            // 
            // checkBox_TestComD0_Send
            // 
            this.checkBox_TestComD0_Send.AutoSize = true;
            this.checkBox_TestComD0_Send.Checked = true;
            this.checkBox_TestComD0_Send.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TestComD0_Send.Location = new System.Drawing.Point(213, 36);
            this.checkBox_TestComD0_Send.Name = "checkBox_TestComD0_Send";
            this.checkBox_TestComD0_Send.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TestComD0_Send.TabIndex = 361;
            this.checkBox_TestComD0_Send.UseVisualStyleBackColor = true;
            // 
            // checkBox_TestComD1_Send
            // 
            this.checkBox_TestComD1_Send.AutoSize = true;
            this.checkBox_TestComD1_Send.Checked = true;
            this.checkBox_TestComD1_Send.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TestComD1_Send.Location = new System.Drawing.Point(213, 70);
            this.checkBox_TestComD1_Send.Name = "checkBox_TestComD1_Send";
            this.checkBox_TestComD1_Send.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TestComD1_Send.TabIndex = 362;
            this.checkBox_TestComD1_Send.UseVisualStyleBackColor = true;
            // 
            // checkBox_TestComD2_Send
            // 
            this.checkBox_TestComD2_Send.AutoSize = true;
            this.checkBox_TestComD2_Send.Checked = true;
            this.checkBox_TestComD2_Send.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TestComD2_Send.Location = new System.Drawing.Point(213, 105);
            this.checkBox_TestComD2_Send.Name = "checkBox_TestComD2_Send";
            this.checkBox_TestComD2_Send.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TestComD2_Send.TabIndex = 363;
            this.checkBox_TestComD2_Send.UseVisualStyleBackColor = true;
            // 
            // ControlDeviceTerminalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.selector);
            this.Controls.Add(this.instanceByteControl);
            this.Name = "ControlDeviceTerminalControl";
            this.Size = new System.Drawing.Size(988, 582);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Device1.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.tabPage_Device2.ResumeLayout(false);
            this.tabPage_MiskAC.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.tabPage_Data.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabPage_Configuration.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.tabPage_Status.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPage_Dtr.ResumeLayout(false);
            this.groupBox_MemoryBank_LowLevel.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabPage_Addressing.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabPage_MemoryBank0.ResumeLayout(false);
            this.tabPage_MemoryBank0.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage_MemoryBank1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage_MemoryBank2.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.tabPage_Testing.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.tabPage_SendTwice.ResumeLayout(false);
            this.tabPage_TestCom.ResumeLayout(false);
            this.tabPage_TestCom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage_Part301.ResumeLayout(false);
            this.tabPage_Part302.ResumeLayout(false);
            this.tabPage_Part303.ResumeLayout(false);
            this.tabPage_Part304.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
