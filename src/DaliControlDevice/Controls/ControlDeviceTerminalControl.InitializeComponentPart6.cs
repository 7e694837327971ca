/*
 * Continues the designer setup of the test tabs, setting input limits and wiring buttons to click
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication.Adapter;
using System.Xml.Schema;


namespace DaliControlDevice.Controls
{
    public partial class ControlDeviceTerminalControl : UserControl
    {
        /// <summary>
        /// The priority field accepts 1 to 5 and starts at 2, while the repeat field accepts 0 to
        /// 3.
        /// </summary>
        private void InitializeComponentPart6()
        {
            label_CommunicationTest_Trials.Location = new System.Drawing.Point(272, 119);
            label_CommunicationTest_Trials.Name = "label_CommunicationTest_Trials";
            label_CommunicationTest_Trials.Size = new System.Drawing.Size(144, 12);
            label_CommunicationTest_Trials.TabIndex = 264;
            this.label169.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label169.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                             System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label169.Location = new System.Drawing.Point(222, 32);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(60, 20);
            this.label169.TabIndex = 262;
            this.label169.Text = " Answer:";
            this.label169.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_CommunicationTest_Result
            // 
            this.byteControl_CommunicationTest_Result.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_CommunicationTest_Result.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_CommunicationTest_Result.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_CommunicationTest_Result.DefaultWert = ((byte)(0));
            this.byteControl_CommunicationTest_Result.IgnoreInvalidValues = false;
            this.byteControl_CommunicationTest_Result.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_CommunicationTest_Result.InputMask = true;
            this.byteControl_CommunicationTest_Result.InputMaskEnable = true;
            this.byteControl_CommunicationTest_Result.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_CommunicationTest_Result.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_CommunicationTest_Result.Location = new System.Drawing.Point(288, 32);
            this.byteControl_CommunicationTest_Result.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_CommunicationTest_Result.MaxWert = ((byte)(255));
            this.byteControl_CommunicationTest_Result.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_CommunicationTest_Result.MinWert = ((byte)(0));
            this.byteControl_CommunicationTest_Result.Name = "byteControl_CommunicationTest_Result";
            this.byteControl_CommunicationTest_Result.ReadOnly = false;
            this.byteControl_CommunicationTest_Result.ShowDisableForMask = false;
            this.byteControl_CommunicationTest_Result.ShowInvalid = false;
            this.byteControl_CommunicationTest_Result.Size = new System.Drawing.Size(76, 20);
            this.byteControl_CommunicationTest_Result.StartWithOne = false;
            this.byteControl_CommunicationTest_Result.TabIndex = 261;
            this.byteControl_CommunicationTest_Result.TextBackColor = System.Drawing.Color.White;
            this.byteControl_CommunicationTest_Result.Valid = false;
            this.byteControl_CommunicationTest_Result.ValidEnable = false;
            this.byteControl_CommunicationTest_Result.Wert = ((byte)(0));
            // 
            // label170
            // 
            this.label170.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label170.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                             System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label170.Location = new System.Drawing.Point(15, 71);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(60, 20);
            this.label170.TabIndex = 260;
            this.label170.Text = " Interval:";
            this.label170.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_CommunicationTest_Interval
            // 
            this.comboBox_CommunicationTest_Interval.FormattingEnabled = true;
            this.comboBox_CommunicationTest_Interval.Location = new System.Drawing.Point(81, 70);
            this.comboBox_CommunicationTest_Interval.Name = "comboBox_CommunicationTest_Interval";
            this.comboBox_CommunicationTest_Interval.Size = new System.Drawing.Size(94, 21);
            this.comboBox_CommunicationTest_Interval.TabIndex = 257;
            this.comboBox_CommunicationTest_Interval.SelectedIndexChanged += new System.EventHandler(this.comboBox_CommunicationTest_Interval_SelectedIndexChanged);
            // 
            // btn_CommunicationTest_Stop
            // 
            this.btn_CommunicationTest_Stop.Enabled = false;
            this.btn_CommunicationTest_Stop.Location = new System.Drawing.Point(104, 115);
            this.btn_CommunicationTest_Stop.Name = "btn_CommunicationTest_Stop";
            this.btn_CommunicationTest_Stop.Size = new System.Drawing.Size(80, 23);
            this.btn_CommunicationTest_Stop.TabIndex = 256;
            this.btn_CommunicationTest_Stop.Text = "Stop";
            this.btn_CommunicationTest_Stop.UseVisualStyleBackColor = true;
            this.btn_CommunicationTest_Stop.Click += new System.EventHandler(this.btn_CommunicationTest_Stop_Click);
            // 
            // btn_CommunicationTest_Start
            // 
            this.btn_CommunicationTest_Start.Location = new System.Drawing.Point(18, 115);
            this.btn_CommunicationTest_Start.Name = "btn_CommunicationTest_Start";
            this.btn_CommunicationTest_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_CommunicationTest_Start.TabIndex = 255;
            this.btn_CommunicationTest_Start.Text = "Start";
            this.btn_CommunicationTest_Start.UseVisualStyleBackColor = true;
            this.btn_CommunicationTest_Start.Click += new System.EventHandler(this.btn_CommunicationTest_Start_Click);
            // 
            // label167
            // 
            this.label167.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label167.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                             System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label167.Location = new System.Drawing.Point(14, 32);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(60, 20);
            this.label167.TabIndex = 254;
            this.label167.Text = " Command:";
            this.label167.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intControl_CommandTest_Command
            // 
            this.intControl_CommandTest_Command.DefaultWert = ((int)(0));
            this.intControl_CommandTest_Command.Dtr1 = ((byte)(0));
            this.intControl_CommandTest_Command.Dtr2 = ((byte)(0));
            this.intControl_CommandTest_Command.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
            this.intControl_CommandTest_Command.InputMask = true;
            this.intControl_CommandTest_Command.InputMaskEnable = true;
            this.intControl_CommandTest_Command.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.intControl_CommandTest_Command.Location = new System.Drawing.Point(80, 32);
            this.intControl_CommandTest_Command.MaximumSize = new System.Drawing.Size(150, 20);
            this.intControl_CommandTest_Command.MaxWert = ((int)(16777215));
            this.intControl_CommandTest_Command.MinimumSize = new System.Drawing.Size(20, 20);
            this.intControl_CommandTest_Command.MinWert = ((int)(0));
            this.intControl_CommandTest_Command.Name = "intControl_CommandTest_Command";
            this.intControl_CommandTest_Command.ReadOnly = false;
            this.intControl_CommandTest_Command.Size = new System.Drawing.Size(94, 20);
            this.intControl_CommandTest_Command.TabIndex = 0;
            this.intControl_CommandTest_Command.TextBackColor = System.Drawing.Color.White;
            this.intControl_CommandTest_Command.Wert = ((int)(0));
            // 
            // label168
            // 
            this.label168.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label168.Location = new System.Drawing.Point(64, 36);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(307, 12);
            this.label168.TabIndex = 253;
            // 
            // label171
            // 
            this.label171.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label171.Location = new System.Drawing.Point(65, 75);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(119, 12);
            this.label171.TabIndex = 259;
            // 
            // label172
            // 
            this.label172.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label172.Location = new System.Drawing.Point(12, 120);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(181, 12);
            this.label172.TabIndex = 263;
            // 
            // label190
            // 
            this.label190.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label190.Location = new System.Drawing.Point(12, 166);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(109, 12);
            this.label190.TabIndex = 277;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.timerRepeatControl);
            this.groupBox16.Controls.Add(this.label133);
            this.groupBox16.Controls.Add(this.byteControl_TestEventChannel);
            this.groupBox16.Controls.Add(this.btn_SetTestEvent);
            this.groupBox16.Controls.Add(this.byteControl_TestEvent);
            this.groupBox16.Controls.Add(this.label134);
            this.groupBox16.Location = new System.Drawing.Point(8, 12);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(492, 160);
            this.groupBox16.TabIndex = 251;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Test Event";
            // 
            // timerRepeatControl
            // 
            this.timerRepeatControl.Location = new System.Drawing.Point(12, 76);
            this.timerRepeatControl.Name = "timerRepeatControl";
            this.timerRepeatControl.Size = new System.Drawing.Size(336, 73);
            this.timerRepeatControl.TabIndex = 255;
            this.timerRepeatControl.OnAction += new DaliCommunication.Controls.ActionEventHandle(timerRepeatControl_OnAction);
            // 
            // label133
            // 
            this.label133.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label133.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                                         System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label133.Location = new System.Drawing.Point(12, 28);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(60, 20);
            this.label133.TabIndex = 252;
            this.label133.Text = "  Channel:";
            this.label133.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // byteControl_TestEventChannel
            // 
            this.byteControl_TestEventChannel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestEventChannel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestEventChannel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestEventChannel.DefaultWert = ((byte)(0));
            this.byteControl_TestEventChannel.IgnoreInvalidValues = false;
            this.byteControl_TestEventChannel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_TestEventChannel.InputMask = true;
            this.byteControl_TestEventChannel.InputMaskEnable = true;
            this.byteControl_TestEventChannel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TestEventChannel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestEventChannel.Location = new System.Drawing.Point(80, 28);
            this.byteControl_TestEventChannel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestEventChannel.MaxWert = ((byte)(255));
            this.byteControl_TestEventChannel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestEventChannel.MinWert = ((byte)(0));
            this.byteControl_TestEventChannel.Name = "byteControl_TestEventChannel";
            this.byteControl_TestEventChannel.ReadOnly = false;
            this.byteControl_TestEventChannel.ShowDisableForMask = false;
            this.byteControl_TestEventChannel.ShowInvalid = false;
            this.byteControl_TestEventChannel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestEventChannel.StartWithOne = false;
            this.byteControl_TestEventChannel.TabIndex = 254;
            this.byteControl_TestEventChannel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestEventChannel.Valid = false;
            this.byteControl_TestEventChannel.ValidEnable = false;
            this.byteControl_TestEventChannel.Wert = ((byte)(0));
            // 
            // btn_SetTestEvent
            // 
            this.btn_SetTestEvent.Location = new System.Drawing.Point(376, 28);
            this.btn_SetTestEvent.Name = "btn_SetTestEvent";
            this.btn_SetTestEvent.Size = new System.Drawing.Size(96, 21);
            this.btn_SetTestEvent.TabIndex = 248;
            this.btn_SetTestEvent.Text = "-> Test Event";
            this.btn_SetTestEvent.Click += new System.EventHandler(this.btn_SetTestEvent_Click);
            // 
            // byteControl_TestEvent
            // 
            this.byteControl_TestEvent.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestEvent.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestEvent.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestEvent.DefaultWert = ((byte)(0));
            this.byteControl_TestEvent.IgnoreInvalidValues = false;
            this.byteControl_TestEvent.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TestEvent.InputMask = true;
            this.byteControl_TestEvent.InputMaskEnable = true;
            this.byteControl_TestEvent.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TestEvent.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestEvent.Location = new System.Drawing.Point(288, 28);
            this.byteControl_TestEvent.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestEvent.MaxWert = ((byte)(255));
            this.byteControl_TestEvent.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestEvent.MinWert = ((byte)(0));
            this.byteControl_TestEvent.Name = "byteControl_TestEvent";
            this.byteControl_TestEvent.ReadOnly = false;
            this.byteControl_TestEvent.ShowDisableForMask = false;
            this.byteControl_TestEvent.ShowInvalid = false;
            this.byteControl_TestEvent.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestEvent.StartWithOne = false;
            this.byteControl_TestEvent.TabIndex = 249;
            this.byteControl_TestEvent.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestEvent.Valid = false;
            this.byteControl_TestEvent.ValidEnable = false;
            this.byteControl_TestEvent.Wert = ((byte)(0));
            // 
            // label134
            // 
            this.label134.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label134.Location = new System.Drawing.Point(64, 32);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(412, 12);
            this.label134.TabIndex = 245;
            // 
            // tabPage_SendTwice
            // 
            this.tabPage_SendTwice.Controls.Add(this.btn_TestWriteMemoryDelay);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceOtherDevice);
            this.tabPage_SendTwice.Controls.Add(this.label186);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceSingleWrong);
            this.tabPage_SendTwice.Controls.Add(this.label185);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceDelay);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceSingle);
            this.tabPage_SendTwice.Controls.Add(this.label183);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceWrongComTwice);
            this.tabPage_SendTwice.Controls.Add(this.label166);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceWrongCom);
            this.tabPage_SendTwice.Controls.Add(this.label165);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceOtherComTwice);
            this.tabPage_SendTwice.Controls.Add(this.label164);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceOtherComDelay);
            this.tabPage_SendTwice.Controls.Add(this.label163);
            this.tabPage_SendTwice.Controls.Add(this.button_TwiceOtherCom);
            this.tabPage_SendTwice.Controls.Add(this.label162);
            this.tabPage_SendTwice.Controls.Add(this.btn_SilenceModeStop_Twice);
            this.tabPage_SendTwice.Controls.Add(this.label159);
            this.tabPage_SendTwice.Controls.Add(this.btn_StatusQueryQuiescentMode_Twice);
            this.tabPage_SendTwice.Controls.Add(this.label160);
            this.tabPage_SendTwice.Controls.Add(this.label161);
            this.tabPage_SendTwice.Controls.Add(this.label184);
            this.tabPage_SendTwice.Controls.Add(this.label194);
            this.tabPage_SendTwice.Controls.Add(this.byteControl_TwiceDelayWriteMemory);
            this.tabPage_SendTwice.Controls.Add(this.byteControl_TwiceDelay);
            this.tabPage_SendTwice.Controls.Add(this.jaNein_StatusQueryQuiescentMode_Twice);
            this.tabPage_SendTwice.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SendTwice.Name = "tabPage_SendTwice";
            this.tabPage_SendTwice.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SendTwice.Size = new System.Drawing.Size(507, 453);
            this.tabPage_SendTwice.TabIndex = 13;
            this.tabPage_SendTwice.Text = "Send Twice";
            this.tabPage_SendTwice.UseVisualStyleBackColor = true;
            // 
            // btn_TestWriteMemoryDelay
            // 
            this.btn_TestWriteMemoryDelay.Location = new System.Drawing.Point(16, 413);
            this.btn_TestWriteMemoryDelay.Name = "btn_TestWriteMemoryDelay";
            this.btn_TestWriteMemoryDelay.Size = new System.Drawing.Size(135, 21);
            this.btn_TestWriteMemoryDelay.TabIndex = 295;
            this.btn_TestWriteMemoryDelay.Text = "Write Memory";
            this.btn_TestWriteMemoryDelay.Click += new System.EventHandler(this.btn_TestWriteMemoryDelay_Click);
            // 
            // button_TwiceOtherDevice
            // 
            this.button_TwiceOtherDevice.Location = new System.Drawing.Point(179, 181);
            this.button_TwiceOtherDevice.Name = "button_TwiceOtherDevice";
            this.button_TwiceOtherDevice.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceOtherDevice.TabIndex = 293;
            this.button_TwiceOtherDevice.Text = "Other Device";
            this.button_TwiceOtherDevice.Click += new System.EventHandler(this.button_TwiceOtherDevice_Click);
            // 
            // label186
            // 
            this.label186.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label186.Location = new System.Drawing.Point(176, 185);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(143, 12);
            this.label186.TabIndex = 294;
            // 
            // button_TwiceSingleWrong
            // 
            this.button_TwiceSingleWrong.Location = new System.Drawing.Point(16, 297);
            this.button_TwiceSingleWrong.Name = "button_TwiceSingleWrong";
            this.button_TwiceSingleWrong.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceSingleWrong.TabIndex = 291;
            this.button_TwiceSingleWrong.Text = "Single Wrong";
            this.button_TwiceSingleWrong.Click += new System.EventHandler(this.button_TwiceSingleWrong_Click);
            // 
            // label185
            // 
            this.label185.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label185.Location = new System.Drawing.Point(13, 301);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(143, 12);
            this.label185.TabIndex = 292;
            // 
            // button_TwiceDelay
            // 
            this.button_TwiceDelay.Location = new System.Drawing.Point(15, 143);
            this.button_TwiceDelay.Name = "button_TwiceDelay";
            this.button_TwiceDelay.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceDelay.TabIndex = 288;
            this.button_TwiceDelay.Text = "Twice Delay";
            this.button_TwiceDelay.Click += new System.EventHandler(this.button_TwiceDelay_Click);
            // 
            // button_TwiceSingle
            // 
            this.button_TwiceSingle.Location = new System.Drawing.Point(16, 110);
            this.button_TwiceSingle.Name = "button_TwiceSingle";
            this.button_TwiceSingle.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceSingle.TabIndex = 286;
            this.button_TwiceSingle.Text = "Single";
            this.button_TwiceSingle.Click += new System.EventHandler(this.button_TwiceSingle_Click);
            // 
            // label183
            // 
            this.label183.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label183.Location = new System.Drawing.Point(13, 114);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(143, 12);
            this.label183.TabIndex = 287;
            // 
            // button_TwiceWrongComTwice
            // 
            this.button_TwiceWrongComTwice.Location = new System.Drawing.Point(15, 375);
            this.button_TwiceWrongComTwice.Name = "button_TwiceWrongComTwice";
            this.button_TwiceWrongComTwice.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceWrongComTwice.TabIndex = 284;
            this.button_TwiceWrongComTwice.Text = "Wrong Com + Twice";
            this.button_TwiceWrongComTwice.Click += new System.EventHandler(this.button_TwiceWrongComTwice_Click);
            // 
            // label166
            // 
            this.label166.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label166.Location = new System.Drawing.Point(12, 379);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(143, 12);
            this.label166.TabIndex = 285;
            // 
            // button_TwiceWrongCom
            // 
            this.button_TwiceWrongCom.Location = new System.Drawing.Point(15, 335);
            this.button_TwiceWrongCom.Name = "button_TwiceWrongCom";
            this.button_TwiceWrongCom.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceWrongCom.TabIndex = 282;
            this.button_TwiceWrongCom.Text = "Wrong Com";
            this.button_TwiceWrongCom.Click += new System.EventHandler(this.button_TwiceWrongCom_Click);
            // 
            // label165
            // 
            this.label165.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label165.Location = new System.Drawing.Point(12, 339);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(143, 12);
            this.label165.TabIndex = 283;
            // 
            // button_TwiceOtherComTwice
            // 
            this.button_TwiceOtherComTwice.Location = new System.Drawing.Point(16, 256);
            this.button_TwiceOtherComTwice.Name = "button_TwiceOtherComTwice";
            this.button_TwiceOtherComTwice.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceOtherComTwice.TabIndex = 280;
            this.button_TwiceOtherComTwice.Text = "Other Com + Twice";
            this.button_TwiceOtherComTwice.Click += new System.EventHandler(this.button_TwiceOtherComTwice_Click);
            // 
            // label164
            // 
            this.label164.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label164.Location = new System.Drawing.Point(12, 260);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(143, 12);
            this.label164.TabIndex = 281;
            // 
            // button_TwiceOtherComDelay
            // 
            this.button_TwiceOtherComDelay.Location = new System.Drawing.Point(16, 219);
            this.button_TwiceOtherComDelay.Name = "button_TwiceOtherComDelay";
            this.button_TwiceOtherComDelay.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceOtherComDelay.TabIndex = 278;
            this.button_TwiceOtherComDelay.Text = "Other Com + Delay";
            this.button_TwiceOtherComDelay.Click += new System.EventHandler(this.button_TwiceOtherComDelay_Click);
            // 
            // label163
            // 
            this.label163.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label163.Location = new System.Drawing.Point(12, 223);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(143, 12);
            this.label163.TabIndex = 279;
            // 
            // button_TwiceOtherCom
            // 
            this.button_TwiceOtherCom.Location = new System.Drawing.Point(15, 181);
            this.button_TwiceOtherCom.Name = "button_TwiceOtherCom";
            this.button_TwiceOtherCom.Size = new System.Drawing.Size(135, 21);
            this.button_TwiceOtherCom.TabIndex = 276;
            this.button_TwiceOtherCom.Text = "Other Com";
            this.button_TwiceOtherCom.Click += new System.EventHandler(this.button_TwiceOtherCom_Click);
            // 
            // label162
            // 
            this.label162.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label162.Location = new System.Drawing.Point(12, 185);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(143, 12);
            this.label162.TabIndex = 277;
            // 
            // btn_SilenceModeStop_Twice
            // 
            this.btn_SilenceModeStop_Twice.Location = new System.Drawing.Point(16, 60);
            this.btn_SilenceModeStop_Twice.Name = "btn_SilenceModeStop_Twice";
            this.btn_SilenceModeStop_Twice.Size = new System.Drawing.Size(96, 21);
            this.btn_SilenceModeStop_Twice.TabIndex = 274;
            this.btn_SilenceModeStop_Twice.Text = "Stop";
            this.btn_SilenceModeStop_Twice.Click += new System.EventHandler(this.btn_SilenceModeStop_Twice_Click);
            // 
            // label159
            // 
            this.label159.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label159.Location = new System.Drawing.Point(188, 28);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(4, 12);
            this.label159.TabIndex = 273;
            // 
            // btn_StatusQueryQuiescentMode_Twice
            // 
            this.btn_StatusQueryQuiescentMode_Twice.Location = new System.Drawing.Point(16, 24);
            this.btn_StatusQueryQuiescentMode_Twice.Name = "btn_StatusQueryQuiescentMode_Twice";
            this.btn_StatusQueryQuiescentMode_Twice.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryQuiescentMode_Twice.TabIndex = 271;
            this.btn_StatusQueryQuiescentMode_Twice.Text = "Quiescent Mode?";
            this.btn_StatusQueryQuiescentMode_Twice.Click += new System.EventHandler(this.btn_StatusQueryQuiescentMode_Twice_Click);
            // 
            // label160
            // 
            this.label160.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label160.Location = new System.Drawing.Point(12, 28);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(128, 12);
            this.label160.TabIndex = 270;
            // 
            // label161
            // 
            this.label161.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label161.Location = new System.Drawing.Point(13, 64);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(103, 12);
            this.label161.TabIndex = 275;
            // 
            // label184
            // 
            this.label184.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label184.Location = new System.Drawing.Point(12, 147);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(252, 12);
            this.label184.TabIndex = 289;
            // 
            // label194
            // 
            this.label194.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label194.Location = new System.Drawing.Point(13, 417);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(252, 12);
            this.label194.TabIndex = 296;
            // 
            // byteControl_TwiceDelayWriteMemory
            // 
            this.byteControl_TwiceDelayWriteMemory.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TwiceDelayWriteMemory.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TwiceDelayWriteMemory.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TwiceDelayWriteMemory.DefaultWert = ((byte)(80));
            this.byteControl_TwiceDelayWriteMemory.IgnoreInvalidValues = false;
            this.byteControl_TwiceDelayWriteMemory.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TwiceDelayWriteMemory.InputMask = true;
            this.byteControl_TwiceDelayWriteMemory.InputMaskEnable = true;
            this.byteControl_TwiceDelayWriteMemory.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TwiceDelayWriteMemory.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TwiceDelayWriteMemory.Location = new System.Drawing.Point(180, 413);
            this.byteControl_TwiceDelayWriteMemory.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TwiceDelayWriteMemory.MaxWert = ((byte)(255));
            this.byteControl_TwiceDelayWriteMemory.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TwiceDelayWriteMemory.MinWert = ((byte)(0));
            this.byteControl_TwiceDelayWriteMemory.Name = "byteControl_TwiceDelayWriteMemory";
            this.byteControl_TwiceDelayWriteMemory.ReadOnly = false;
            this.byteControl_TwiceDelayWriteMemory.ShowDisableForMask = false;
            this.byteControl_TwiceDelayWriteMemory.ShowInvalid = false;
            this.byteControl_TwiceDelayWriteMemory.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TwiceDelayWriteMemory.StartWithOne = false;
            this.byteControl_TwiceDelayWriteMemory.TabIndex = 297;
            this.byteControl_TwiceDelayWriteMemory.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TwiceDelayWriteMemory.Valid = false;
            this.byteControl_TwiceDelayWriteMemory.ValidEnable = false;
            this.byteControl_TwiceDelayWriteMemory.Wert = ((byte)(0));
            // 
            // byteControl_TwiceDelay
            // 
            this.byteControl_TwiceDelay.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TwiceDelay.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TwiceDelay.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TwiceDelay.DefaultWert = ((byte)(80));
            this.byteControl_TwiceDelay.IgnoreInvalidValues = false;
            this.byteControl_TwiceDelay.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TwiceDelay.InputMask = true;
            this.byteControl_TwiceDelay.InputMaskEnable = true;
            this.byteControl_TwiceDelay.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TwiceDelay.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TwiceDelay.Location = new System.Drawing.Point(179, 143);
            this.byteControl_TwiceDelay.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TwiceDelay.MaxWert = ((byte)(255));
            this.byteControl_TwiceDelay.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TwiceDelay.MinWert = ((byte)(0));
            this.byteControl_TwiceDelay.Name = "byteControl_TwiceDelay";
            this.byteControl_TwiceDelay.ReadOnly = false;
            this.byteControl_TwiceDelay.ShowDisableForMask = false;
            this.byteControl_TwiceDelay.ShowInvalid = false;
            this.byteControl_TwiceDelay.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TwiceDelay.StartWithOne = false;
            this.byteControl_TwiceDelay.TabIndex = 290;
            this.byteControl_TwiceDelay.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TwiceDelay.Valid = false;
            this.byteControl_TwiceDelay.ValidEnable = false;
            this.byteControl_TwiceDelay.Wert = ((byte)(0));
            // 
            // jaNein_StatusQueryQuiescentMode_Twice
            // 
            this.jaNein_StatusQueryQuiescentMode_Twice.Location = new System.Drawing.Point(140, 24);
            this.jaNein_StatusQueryQuiescentMode_Twice.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQueryQuiescentMode_Twice.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQueryQuiescentMode_Twice.Name = "jaNein_StatusQueryQuiescentMode_Twice";
            this.jaNein_StatusQueryQuiescentMode_Twice.Size = new System.Drawing.Size(48, 21);
            this.jaNein_StatusQueryQuiescentMode_Twice.TabIndex = 272;
            this.jaNein_StatusQueryQuiescentMode_Twice.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQueryQuiescentMode_Twice.Valid = false;
            this.jaNein_StatusQueryQuiescentMode_Twice.ValidEnable = false;
            this.jaNein_StatusQueryQuiescentMode_Twice.Wert = false;
            // 
            // tabPage_TestCom
            // 
            this.tabPage_TestCom.Controls.Add(this.checkBox_TestComD2_Send);
            this.tabPage_TestCom.Controls.Add(this.checkBox_TestComD1_Send);
            this.tabPage_TestCom.Controls.Add(this.checkBox_TestComD0_Send);
            this.tabPage_TestCom.Controls.Add(this.byteControl_TestCom_Repeat);
            this.tabPage_TestCom.Controls.Add(this.byteControl_TestCom_Priority);
            this.tabPage_TestCom.Controls.Add(this.byteControl_TestComD2);
            this.tabPage_TestCom.Controls.Add(this.byteControl_TestComD0);
            this.tabPage_TestCom.Controls.Add(this.byteControl_TestComD1);
            this.tabPage_TestCom.Controls.Add(this.btn_TestComSend);
            this.tabPage_TestCom.Controls.Add(this.label216);
            this.tabPage_TestCom.Controls.Add(this.label217);
            this.tabPage_TestCom.Controls.Add(this.label218);
            this.tabPage_TestCom.Controls.Add(this.label213);
            this.tabPage_TestCom.Controls.Add(this.label214);
            this.tabPage_TestCom.Controls.Add(this.label215);
            this.tabPage_TestCom.Controls.Add(this.label210);
            this.tabPage_TestCom.Controls.Add(this.label211);
            this.tabPage_TestCom.Controls.Add(this.label212);
            this.tabPage_TestCom.Controls.Add(this.label209);
            this.tabPage_TestCom.Controls.Add(this.label208);
            this.tabPage_TestCom.Controls.Add(this.label207);
            this.tabPage_TestCom.Controls.Add(this.label206);
            this.tabPage_TestCom.Controls.Add(this.label205);
            this.tabPage_TestCom.Controls.Add(this.checkBox_TestCom_16Bit);
            this.tabPage_TestCom.Controls.Add(this.label203);
            this.tabPage_TestCom.Controls.Add(this.label204);
            this.tabPage_TestCom.Controls.Add(this.label201);
            this.tabPage_TestCom.Controls.Add(this.label202);
            this.tabPage_TestCom.Controls.Add(this.checkBox_TestCom_Transaction);
            this.tabPage_TestCom.Controls.Add(this.label198);
            this.tabPage_TestCom.Controls.Add(this.label199);
            this.tabPage_TestCom.Controls.Add(this.label200);
            this.tabPage_TestCom.Controls.Add(this.label197);
            this.tabPage_TestCom.Controls.Add(this.label195);
            this.tabPage_TestCom.Controls.Add(this.label196);
            this.tabPage_TestCom.Location = new System.Drawing.Point(4, 22);
            this.tabPage_TestCom.Name = "tabPage_TestCom";
            this.tabPage_TestCom.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_TestCom.Size = new System.Drawing.Size(507, 453);
            this.tabPage_TestCom.TabIndex = 14;
            this.tabPage_TestCom.Text = "Test Com";
            this.tabPage_TestCom.UseVisualStyleBackColor = true;
            // 
            // byteControl_TestCom_Repeat
            // 
            this.byteControl_TestCom_Repeat.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestCom_Repeat.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestCom_Repeat.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestCom_Repeat.DefaultWert = ((byte)(0));
            this.byteControl_TestCom_Repeat.IgnoreInvalidValues = false;
            this.byteControl_TestCom_Repeat.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TestCom_Repeat.InputMask = false;
            this.byteControl_TestCom_Repeat.InputMaskEnable = false;
            this.byteControl_TestCom_Repeat.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_TestCom_Repeat.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestCom_Repeat.Location = new System.Drawing.Point(119, 173);
            this.byteControl_TestCom_Repeat.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestCom_Repeat.MaxWert = ((byte)(3));
            this.byteControl_TestCom_Repeat.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestCom_Repeat.MinWert = ((byte)(0));
            this.byteControl_TestCom_Repeat.Name = "byteControl_TestCom_Repeat";
            this.byteControl_TestCom_Repeat.ReadOnly = false;
            this.byteControl_TestCom_Repeat.ShowDisableForMask = false;
            this.byteControl_TestCom_Repeat.ShowInvalid = false;
            this.byteControl_TestCom_Repeat.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestCom_Repeat.StartWithOne = false;
            this.byteControl_TestCom_Repeat.TabIndex = 335;
            this.byteControl_TestCom_Repeat.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestCom_Repeat.Valid = false;
            this.byteControl_TestCom_Repeat.ValidEnable = false;
            this.byteControl_TestCom_Repeat.Wert = ((byte)(0));
            // 
            // byteControl_TestCom_Priority
            // 
            this.byteControl_TestCom_Priority.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestCom_Priority.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestCom_Priority.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestCom_Priority.DefaultWert = ((byte)(0));
            this.byteControl_TestCom_Priority.IgnoreInvalidValues = false;
            this.byteControl_TestCom_Priority.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TestCom_Priority.InputMask = false;
            this.byteControl_TestCom_Priority.InputMaskEnable = false;
            this.byteControl_TestCom_Priority.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_TestCom_Priority.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestCom_Priority.Location = new System.Drawing.Point(119, 137);
            this.byteControl_TestCom_Priority.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestCom_Priority.MaxWert = ((byte)(5));
            this.byteControl_TestCom_Priority.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestCom_Priority.MinWert = ((byte)(1));
            this.byteControl_TestCom_Priority.Name = "byteControl_TestCom_Priority";
            this.byteControl_TestCom_Priority.ReadOnly = false;
            this.byteControl_TestCom_Priority.ShowDisableForMask = false;
            this.byteControl_TestCom_Priority.ShowInvalid = false;
            this.byteControl_TestCom_Priority.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestCom_Priority.StartWithOne = false;
            this.byteControl_TestCom_Priority.TabIndex = 331;
            this.byteControl_TestCom_Priority.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestCom_Priority.Valid = false;
            this.byteControl_TestCom_Priority.ValidEnable = false;
            this.byteControl_TestCom_Priority.Wert = ((byte)(2));
            // 
            // byteControl_TestComD2
            // 
            this.byteControl_TestComD2.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestComD2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestComD2.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestComD2.DefaultWert = ((byte)(0));
            this.byteControl_TestComD2.IgnoreInvalidValues = false;
            this.byteControl_TestComD2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TestComD2.InputMask = false;
            this.byteControl_TestComD2.InputMaskEnable = false;
            this.byteControl_TestComD2.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_TestComD2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestComD2.Location = new System.Drawing.Point(119, 101);
            this.byteControl_TestComD2.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestComD2.MaxWert = ((byte)(255));
            this.byteControl_TestComD2.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestComD2.MinWert = ((byte)(0));
            this.byteControl_TestComD2.Name = "byteControl_TestComD2";
            this.byteControl_TestComD2.ReadOnly = false;
            this.byteControl_TestComD2.ShowDisableForMask = false;
            this.byteControl_TestComD2.ShowInvalid = false;
            this.byteControl_TestComD2.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestComD2.StartWithOne = false;
            this.byteControl_TestComD2.TabIndex = 350;
            this.byteControl_TestComD2.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestComD2.Valid = false;
            this.byteControl_TestComD2.ValidEnable = false;
            this.byteControl_TestComD2.Wert = ((byte)(0));
            // 
            // byteControl_TestComD0
            // 
            this.byteControl_TestComD0.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestComD0.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestComD0.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestComD0.DefaultWert = ((byte)(0));
            this.byteControl_TestComD0.IgnoreInvalidValues = false;
            this.byteControl_TestComD0.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TestComD0.InputMask = false;
            this.byteControl_TestComD0.InputMaskEnable = false;
            this.byteControl_TestComD0.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_TestComD0.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestComD0.Location = new System.Drawing.Point(119, 33);
            this.byteControl_TestComD0.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestComD0.MaxWert = ((byte)(255));
            this.byteControl_TestComD0.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestComD0.MinWert = ((byte)(0));
            this.byteControl_TestComD0.Name = "byteControl_TestComD0";
            this.byteControl_TestComD0.ReadOnly = false;
            this.byteControl_TestComD0.ShowDisableForMask = false;
            this.byteControl_TestComD0.ShowInvalid = false;
            this.byteControl_TestComD0.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestComD0.StartWithOne = false;
            this.byteControl_TestComD0.TabIndex = 358;
            this.byteControl_TestComD0.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestComD0.Valid = false;
            this.byteControl_TestComD0.ValidEnable = false;
            this.byteControl_TestComD0.Wert = ((byte)(0));
            // 
            // byteControl_TestComD1
            // 
            this.byteControl_TestComD1.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestComD1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestComD1.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestComD1.DefaultWert = ((byte)(0));
            this.byteControl_TestComD1.IgnoreInvalidValues = false;
            this.byteControl_TestComD1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TestComD1.InputMask = false;
            this.byteControl_TestComD1.InputMaskEnable = false;
            this.byteControl_TestComD1.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_TestComD1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestComD1.Location = new System.Drawing.Point(119, 67);
            this.byteControl_TestComD1.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestComD1.MaxWert = ((byte)(255));
            this.byteControl_TestComD1.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestComD1.MinWert = ((byte)(0));
            this.byteControl_TestComD1.Name = "byteControl_TestComD1";
            this.byteControl_TestComD1.ReadOnly = false;
            this.byteControl_TestComD1.ShowDisableForMask = false;
            this.byteControl_TestComD1.ShowInvalid = false;
            this.byteControl_TestComD1.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestComD1.StartWithOne = false;
            this.byteControl_TestComD1.TabIndex = 354;
            this.byteControl_TestComD1.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestComD1.Valid = false;
            this.byteControl_TestComD1.ValidEnable = false;
            this.byteControl_TestComD1.Wert = ((byte)(0));
            // 
            // btn_TestComSend
            // 
            this.btn_TestComSend.Location = new System.Drawing.Point(275, 117);
            this.btn_TestComSend.Name = "btn_TestComSend";
            this.btn_TestComSend.Size = new System.Drawing.Size(96, 21);
            this.btn_TestComSend.TabIndex = 329;
            this.btn_TestComSend.Text = "Send";
            this.btn_TestComSend.Click += new System.EventHandler(this.btn_TestComSend_Click);
            // 
            // label216
            // 
            this.label216.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label216.Location = new System.Drawing.Point(20, 33);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(84, 20);
            this.label216.TabIndex = 360;
            this.label216.Text = "Address byte";
            this.label216.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label217
            // 
            this.label217.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label217.Location = new System.Drawing.Point(33, 37);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(87, 12);
            this.label217.TabIndex = 357;
            // 
            // label218
            // 
            this.label218.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label218.Location = new System.Drawing.Point(192, 37);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(65, 12);
            this.label218.TabIndex = 359;
            // 
            // label213
            // 
            this.label213.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label213.Location = new System.Drawing.Point(20, 67);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(84, 20);
            this.label213.TabIndex = 356;
            this.label213.Text = "Instance byte";
            this.label213.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label214
            // 
            this.label214.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label214.Location = new System.Drawing.Point(33, 71);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(87, 12);
            this.label214.TabIndex = 353;
            // 
            // label215
            // 
            this.label215.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label215.Location = new System.Drawing.Point(192, 71);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(65, 12);
            this.label215.TabIndex = 355;
            // 
            // label210
            // 
            this.label210.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label210.Location = new System.Drawing.Point(20, 101);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(84, 20);
            this.label210.TabIndex = 352;
            this.label210.Text = "Opcode byte";
            this.label210.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label211
            // 
            this.label211.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label211.Location = new System.Drawing.Point(33, 105);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(87, 12);
            this.label211.TabIndex = 349;
            // 
            // label212
            // 
            this.label212.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label212.Location = new System.Drawing.Point(192, 105);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(65, 12);
            this.label212.TabIndex = 351;
            // 
            // label209
            // 
            this.label209.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label209.Location = new System.Drawing.Point(366, 121);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(17, 12);
            this.label209.TabIndex = 348;
            // 
            // label208
            // 
            this.label208.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label208.Location = new System.Drawing.Point(247, 121);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(34, 12);
            this.label208.TabIndex = 347;
            // 
            // label207
            // 
            this.label207.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label207.Location = new System.Drawing.Point(247, 37);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(10, 232);
            this.label207.TabIndex = 346;
            // 
            // label206
            // 
            this.label206.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label206.Location = new System.Drawing.Point(134, 257);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(123, 12);
            this.label206.TabIndex = 345;
            // 
            // label205
            // 
            this.label205.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label205.Location = new System.Drawing.Point(131, 218);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(126, 12);
            this.label205.TabIndex = 344;
            // 
            // checkBox_TestCom_16Bit
            // 
            this.checkBox_TestCom_16Bit.AutoSize = true;
            this.checkBox_TestCom_16Bit.Location = new System.Drawing.Point(119, 257);
            this.checkBox_TestCom_16Bit.Name = "checkBox_TestCom_16Bit";
            this.checkBox_TestCom_16Bit.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TestCom_16Bit.TabIndex = 343;
            this.checkBox_TestCom_16Bit.UseVisualStyleBackColor = true;
            // 
            // label203
            // 
            this.label203.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label203.Location = new System.Drawing.Point(20, 253);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(84, 20);
            this.label203.TabIndex = 342;
            this.label203.Text = "16 bit";
            this.label203.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label204
            // 
            this.label204.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label204.Location = new System.Drawing.Point(33, 257);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(87, 12);
            this.label204.TabIndex = 341;
            // 
            // label201
            // 
            this.label201.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label201.Location = new System.Drawing.Point(20, 214);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(84, 20);
            this.label201.TabIndex = 340;
            this.label201.Text = "Transaction";
            this.label201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label202
            // 
            this.label202.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label202.Location = new System.Drawing.Point(33, 218);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(87, 12);
            this.label202.TabIndex = 339;
            // 
            // checkBox_TestCom_Transaction
            // 
            this.checkBox_TestCom_Transaction.AutoSize = true;
            this.checkBox_TestCom_Transaction.Location = new System.Drawing.Point(119, 218);
            this.checkBox_TestCom_Transaction.Name = "checkBox_TestCom_Transaction";
            this.checkBox_TestCom_Transaction.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TestCom_Transaction.TabIndex = 338;
            this.checkBox_TestCom_Transaction.UseVisualStyleBackColor = true;
            // 
            // label198
            // 
            this.label198.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label198.Location = new System.Drawing.Point(20, 173);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(84, 20);
            this.label198.TabIndex = 337;
            this.label198.Text = "Repeat";
            this.label198.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label199
            // 
            this.label199.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label199.Location = new System.Drawing.Point(33, 177);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(87, 12);
            this.label199.TabIndex = 334;
            // 
            // label200
            // 
            this.label200.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label200.Location = new System.Drawing.Point(192, 177);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(65, 12);
            this.label200.TabIndex = 336;
            // 
            // label197
            // 
            this.label197.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label197.Location = new System.Drawing.Point(20, 137);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(84, 20);
            this.label197.TabIndex = 333;
            this.label197.Text = "Priority";
            this.label197.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label195
            // 
            this.label195.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label195.Location = new System.Drawing.Point(33, 141);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(87, 12);
            this.label195.TabIndex = 330;
            // 
            // label196
            // 
            this.label196.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label196.Location = new System.Drawing.Point(192, 141);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(65, 12);
            this.label196.TabIndex = 332;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tabControl);
            this.panel1.Location = new System.Drawing.Point(0, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 484);
            this.panel1.TabIndex = 68;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage_Part301);
            this.tabControl2.Controls.Add(this.tabPage_Part302);
            this.tabControl2.Controls.Add(this.tabPage_Part303);
            this.tabControl2.Controls.Add(this.tabPage_Part304);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(525, 99);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(377, 480);
            this.tabControl2.TabIndex = 71;
            // 
            // tabPage_Part301
            // 
            this.tabPage_Part301.Controls.Add(this.iecPart301Control);
            this.tabPage_Part301.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Part301.Name = "tabPage_Part301";
            this.tabPage_Part301.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Part301.Size = new System.Drawing.Size(369, 454);
            this.tabPage_Part301.TabIndex = 2;
            this.tabPage_Part301.Text = "Part 301";
            this.tabPage_Part301.UseVisualStyleBackColor = true;
            // 
            // iecPart301Control
            // 
            this.iecPart301Control.DaliPortContainer = null;
            this.iecPart301Control.InstanceByteControl = null;
            this.iecPart301Control.Location = new System.Drawing.Point(6, 6);
            this.iecPart301Control.Name = "iecPart301Control";
            this.iecPart301Control.Selector = null;
            this.iecPart301Control.Size = new System.Drawing.Size(354, 445);
            this.iecPart301Control.TabIndex = 0;
            // 
            // tabPage_Part302
            // 
            this.tabPage_Part302.Controls.Add(this.iecPart302Control);
            this.tabPage_Part302.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Part302.Name = "tabPage_Part302";
            this.tabPage_Part302.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Part302.Size = new System.Drawing.Size(369, 454);
            this.tabPage_Part302.TabIndex = 3;
            this.tabPage_Part302.Text = "Part 302";
            this.tabPage_Part302.UseVisualStyleBackColor = true;
            // 
            // iecPart302Control
            // 
            this.iecPart302Control.DaliPortContainer = null;
            this.iecPart302Control.InstanceByteControl = null;
            this.iecPart302Control.Location = new System.Drawing.Point(6, 6);
            this.iecPart302Control.Name = "iecPart302Control";
            this.iecPart302Control.Selector = null;
            this.iecPart302Control.Size = new System.Drawing.Size(354, 286);
            this.iecPart302Control.TabIndex = 0;
            // 
            // tabPage_Part303
            // 
            this.tabPage_Part303.Controls.Add(this.iecPart303Control);
            this.tabPage_Part303.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Part303.Name = "tabPage_Part303";
            this.tabPage_Part303.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Part303.Size = new System.Drawing.Size(369, 454);
            this.tabPage_Part303.TabIndex = 0;
            this.tabPage_Part303.Text = "Part 303";
            this.tabPage_Part303.UseVisualStyleBackColor = true;
            // 
            // iecPart303Control
            // 
            this.iecPart303Control.DaliPortContainer = null;
            this.iecPart303Control.HighByte = 0;
            this.iecPart303Control.HighByteEins = 1;
            this.iecPart303Control.InstanceByteControl = null;
            this.iecPart303Control.Location = new System.Drawing.Point(6, 6);
            this.iecPart303Control.Name = "iecPart303Control";
            this.iecPart303Control.Selector = null;
            this.iecPart303Control.Size = new System.Drawing.Size(354, 356);
            this.iecPart303Control.TabIndex = 70;
            // 
            // tabPage_Part304
            // 
            this.tabPage_Part304.Controls.Add(this.iecPart304Control);
            this.tabPage_Part304.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Part304.Name = "tabPage_Part304";
            this.tabPage_Part304.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Part304.Size = new System.Drawing.Size(369, 454);
            this.tabPage_Part304.TabIndex = 1;
            this.tabPage_Part304.Text = "Part 304";
            this.tabPage_Part304.UseVisualStyleBackColor = true;
            // 
            // iecPart304Control
            // 
            this.iecPart304Control.DaliPortContainer = null;
            this.iecPart304Control.InstanceByteControl = null;
            this.iecPart304Control.Location = new System.Drawing.Point(6, 6);
            this.iecPart304Control.Name = "iecPart304Control";
            this.iecPart304Control.Selector = null;
            this.iecPart304Control.Size = new System.Drawing.Size(357, 314);
            this.iecPart304Control.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.iecPart332Control);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(369, 454);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Part 332";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // iecPart332Control
            // 
            this.iecPart332Control.DaliPortContainer = null;
            this.iecPart332Control.InstanceByteControl = null;
            this.iecPart332Control.Location = new System.Drawing.Point(6, 6);
            this.iecPart332Control.Name = "iecPart332Control";
            this.iecPart332Control.Selector = null;
            this.iecPart332Control.Size = new System.Drawing.Size(354, 430);
            this.iecPart332Control.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.iecPart332bControl);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(369, 454);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "Part 332-2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // iecPart332bControl
            // 
            this.iecPart332bControl.DaliPortContainer = null;
            this.iecPart332bControl.InstanceByteControl = null;
            this.iecPart332bControl.Location = new System.Drawing.Point(6, 6);
            this.iecPart332bControl.Name = "iecPart332bControl";
            this.iecPart332bControl.Selector = null;
            this.iecPart332bControl.Size = new System.Drawing.Size(354, 430);
            this.iecPart332bControl.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(22, 213);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(116, 21);
            this.button2.TabIndex = 316;
            this.button2.Text = "Group 0-7 - singe";
            // 
            // label138
            // 
            this.label138.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label138.Location = new System.Drawing.Point(219, 111);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(10, 36);
            this.label138.TabIndex = 315;
            // 
            // label139
            // 
            this.label139.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label139.Location = new System.Drawing.Point(219, 40);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(10, 36);
            this.label139.TabIndex = 314;
            // 
            // label140
            // 
            this.label140.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label140.Location = new System.Drawing.Point(322, 111);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(14, 36);
            this.label140.TabIndex = 313;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(342, 104);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(96, 21);
            this.button3.TabIndex = 306;
            this.button3.Text = "-> Add";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(22, 131);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(96, 21);
            this.button4.TabIndex = 305;
            this.button4.Text = "Group 24-31";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(342, 131);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(96, 21);
            this.button5.TabIndex = 302;
            this.button5.Text = "-> Remove";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(22, 104);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(96, 21);
            this.button6.TabIndex = 301;
            this.button6.Text = "Group 16-23";
            // 
            // label147
            // 
            this.label147.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label147.Location = new System.Drawing.Point(322, 40);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(14, 36);
            this.label147.TabIndex = 300;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(342, 33);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(96, 21);
            this.button7.TabIndex = 285;
            this.button7.Text = "-> Add";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(22, 60);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(96, 21);
            this.button8.TabIndex = 284;
            this.button8.Text = "Group 8-15";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(342, 60);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(96, 21);
            this.button9.TabIndex = 281;
            this.button9.Text = "-> Remove";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(22, 33);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(96, 21);
            this.button10.TabIndex = 280;
            this.button10.Text = "Group 0-7";
            // 
            // label148
            // 
            this.label148.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label148.Location = new System.Drawing.Point(17, 37);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(196, 12);
            this.label148.TabIndex = 282;
            // 
            // label149
            // 
            this.label149.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label149.Location = new System.Drawing.Point(17, 64);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(196, 12);
            this.label149.TabIndex = 286;
            // 
            // label150
            // 
            this.label150.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label150.Location = new System.Drawing.Point(17, 108);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(196, 12);
            this.label150.TabIndex = 303;
            // 
            // label151
            // 
            this.label151.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label151.Location = new System.Drawing.Point(17, 135);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(196, 12);
            this.label151.TabIndex = 307;
            // 
            // label152
            // 
            this.label152.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label152.Location = new System.Drawing.Point(219, 37);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(228, 12);
            this.label152.TabIndex = 298;
            // 
            // label153
            // 
            this.label153.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label153.Location = new System.Drawing.Point(219, 64);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(228, 12);
            this.label153.TabIndex = 299;
            // 
            // label154
            // 
            this.label154.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label154.Location = new System.Drawing.Point(219, 108);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(228, 12);
            this.label154.TabIndex = 311;
            // 
            // label155
            // 
            this.label155.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label155.Location = new System.Drawing.Point(219, 135);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(228, 12);
            this.label155.TabIndex = 312;
            // 
            // selector
            // 
            this.selector.BroadcastUnadressedEnable = true;
            this.selector.Group32Enabled = true;
            this.selector.GroupEnabled = true;
            this.selector.HighByte = 254;
            this.selector.HighByteEins = 255;
            this.selector.IecInputDeviceMode = false;
            this.selector.Location = new System.Drawing.Point(0, 1);
            this.selector.Name = "selector";
            this.selector.PlugPlayTypeEnable = false;
            this.selector.PortEnabled = true;
            this.selector.PortMask = ((uint)(1u));
        }
    }
}
