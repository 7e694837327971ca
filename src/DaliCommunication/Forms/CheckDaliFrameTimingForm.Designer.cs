using Common.Controls;

namespace  DaliCommunication.Forms
{
    partial class CheckDaliFrameTimingForm
    {
        int y_top = 100;
        int y_height = 150;
        int y_border = 10;
        int x_border = 10;
        int x_borderForm = 18;
        int fontSize = 10;
        int y_borderText = 3;
        int x_idle = 15;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckDaliFrameTimingForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_StartStop = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.timer_TimeOut = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.button_Close = new System.Windows.Forms.Button();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.comboBox_Address = new System.Windows.Forms.ComboBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_Load = new System.Windows.Forms.Button();
            this.groupBox_Address = new System.Windows.Forms.GroupBox();
            this.radioButton_SingleAddress = new System.Windows.Forms.RadioButton();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.groupBox_TestValue = new System.Windows.Forms.GroupBox();
            this.radioButton_TestValueSet = new System.Windows.Forms.RadioButton();
            this.radioButton_TestValueAuto = new System.Windows.Forms.RadioButton();
            this.checkBox_StopController = new System.Windows.Forms.CheckBox();
            this.byteControl_TestValue = new Common.Controls.ByteControl();
            this.byteControl_TestCount = new Common.Controls.ByteControl();
            this.labelControl_Progress = new Common.Controls.LabelControl();
            this.baseListControl = new Common.Controls.BaseListControl();
            this.groupBox_Address.SuspendLayout();
            this.groupBox_TestValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_StartStop
            // 
            this.button_StartStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_StartStop.Location = new System.Drawing.Point(638, 13);
            this.button_StartStop.Margin = new System.Windows.Forms.Padding(4);
            this.button_StartStop.Name = "button_StartStop";
            this.button_StartStop.Size = new System.Drawing.Size(104, 36);
            this.button_StartStop.TabIndex = 3;
            this.button_StartStop.Text = "Start";
            this.button_StartStop.UseVisualStyleBackColor = true;
            this.button_StartStop.Click += new System.EventHandler(this.button_StartStop_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 26);
            this.label2.TabIndex = 8;
            this.label2.Text = "Test count:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer_TimeOut
            // 
            this.timer_TimeOut.Interval = 2000;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(37, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 26);
            this.label3.TabIndex = 14;
            this.label3.Text = "Port:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Close.Location = new System.Drawing.Point(294, 564);
            this.button_Close.Margin = new System.Windows.Forms.Padding(4);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(152, 39);
            this.button_Close.TabIndex = 15;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.FormattingEnabled = true;
            this.comboBox_Port.Location = new System.Drawing.Point(91, 14);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(77, 21);
            this.comboBox_Port.TabIndex = 17;
            // 
            // comboBox_Address
            // 
            this.comboBox_Address.Enabled = false;
            this.comboBox_Address.FormattingEnabled = true;
            this.comboBox_Address.Location = new System.Drawing.Point(176, 13);
            this.comboBox_Address.Name = "comboBox_Address";
            this.comboBox_Address.Size = new System.Drawing.Size(77, 21);
            this.comboBox_Address.TabIndex = 18;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(12, 523);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 22;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(91, 523);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(75, 23);
            this.btn_Clear.TabIndex = 23;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.Location = new System.Drawing.Point(172, 523);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(75, 23);
            this.btn_Load.TabIndex = 24;
            this.btn_Load.Text = "Load";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // groupBox_Address
            // 
            this.groupBox_Address.Controls.Add(this.radioButton_SingleAddress);
            this.groupBox_Address.Controls.Add(this.radioButton_All);
            this.groupBox_Address.Controls.Add(this.comboBox_Address);
            this.groupBox_Address.Location = new System.Drawing.Point(188, 0);
            this.groupBox_Address.Name = "groupBox_Address";
            this.groupBox_Address.Size = new System.Drawing.Size(268, 41);
            this.groupBox_Address.TabIndex = 27;
            this.groupBox_Address.TabStop = false;
            // 
            // radioButton_SingleAddress
            // 
            this.radioButton_SingleAddress.AutoSize = true;
            this.radioButton_SingleAddress.Location = new System.Drawing.Point(74, 14);
            this.radioButton_SingleAddress.Name = "radioButton_SingleAddress";
            this.radioButton_SingleAddress.Size = new System.Drawing.Size(96, 17);
            this.radioButton_SingleAddress.TabIndex = 1;
            this.radioButton_SingleAddress.Text = "Singlle address";
            this.radioButton_SingleAddress.UseVisualStyleBackColor = true;
            this.radioButton_SingleAddress.Click += new System.EventHandler(this.radioButton_ShortAddress_Click);
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Checked = true;
            this.radioButton_All.Location = new System.Drawing.Point(23, 14);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(36, 17);
            this.radioButton_All.TabIndex = 0;
            this.radioButton_All.TabStop = true;
            this.radioButton_All.Text = "All";
            this.radioButton_All.UseVisualStyleBackColor = true;
            this.radioButton_All.Click += new System.EventHandler(this.radioButton_ShortAddress_Click);
            // 
            // groupBox_TestValue
            // 
            this.groupBox_TestValue.Controls.Add(this.radioButton_TestValueSet);
            this.groupBox_TestValue.Controls.Add(this.radioButton_TestValueAuto);
            this.groupBox_TestValue.Controls.Add(this.byteControl_TestValue);
            this.groupBox_TestValue.Location = new System.Drawing.Point(188, 42);
            this.groupBox_TestValue.Name = "groupBox_TestValue";
            this.groupBox_TestValue.Size = new System.Drawing.Size(268, 41);
            this.groupBox_TestValue.TabIndex = 31;
            this.groupBox_TestValue.TabStop = false;
            // 
            // radioButton_TestValueSet
            // 
            this.radioButton_TestValueSet.AutoSize = true;
            this.radioButton_TestValueSet.Location = new System.Drawing.Point(74, 14);
            this.radioButton_TestValueSet.Name = "radioButton_TestValueSet";
            this.radioButton_TestValueSet.Size = new System.Drawing.Size(90, 17);
            this.radioButton_TestValueSet.TabIndex = 1;
            this.radioButton_TestValueSet.Text = "Set test value";
            this.radioButton_TestValueSet.UseVisualStyleBackColor = true;
            this.radioButton_TestValueSet.Click += new System.EventHandler(this.radioButton_TestValue_Click);
            // 
            // radioButton_TestValueAuto
            // 
            this.radioButton_TestValueAuto.AutoSize = true;
            this.radioButton_TestValueAuto.Checked = true;
            this.radioButton_TestValueAuto.Location = new System.Drawing.Point(23, 14);
            this.radioButton_TestValueAuto.Name = "radioButton_TestValueAuto";
            this.radioButton_TestValueAuto.Size = new System.Drawing.Size(47, 17);
            this.radioButton_TestValueAuto.TabIndex = 0;
            this.radioButton_TestValueAuto.TabStop = true;
            this.radioButton_TestValueAuto.Text = "Auto";
            this.radioButton_TestValueAuto.UseVisualStyleBackColor = true;
            this.radioButton_TestValueAuto.Click += new System.EventHandler(this.radioButton_TestValue_Click);
            // 
            // checkBox_StopController
            // 
            this.checkBox_StopController.AutoSize = true;
            this.checkBox_StopController.Location = new System.Drawing.Point(474, 15);
            this.checkBox_StopController.Name = "checkBox_StopController";
            this.checkBox_StopController.Size = new System.Drawing.Size(94, 17);
            this.checkBox_StopController.TabIndex = 32;
            this.checkBox_StopController.Text = "Stop controller";
            this.checkBox_StopController.UseVisualStyleBackColor = true;
            this.checkBox_StopController.Visible = false;
            // 
            // byteControl_TestValue
            // 
            this.byteControl_TestValue.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestValue.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestValue.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestValue.DefaultWert = ((byte)(0));
            this.byteControl_TestValue.Enabled = false;
            this.byteControl_TestValue.IgnoreInvalidValues = false;
            this.byteControl_TestValue.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
            this.byteControl_TestValue.InputMask = false;
            this.byteControl_TestValue.InputMaskEnable = false;
            this.byteControl_TestValue.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TestValue.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestValue.Location = new System.Drawing.Point(176, 11);
            this.byteControl_TestValue.MaxWert = ((byte)(255));
            this.byteControl_TestValue.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestValue.MinWert = ((byte)(0));
            this.byteControl_TestValue.Name = "byteControl_TestValue";
            this.byteControl_TestValue.ReadOnly = false;
            this.byteControl_TestValue.ShowDisableForMask = false;
            this.byteControl_TestValue.ShowInvalid = false;
            this.byteControl_TestValue.Size = new System.Drawing.Size(77, 20);
            this.byteControl_TestValue.StartWithOne = false;
            this.byteControl_TestValue.TabIndex = 29;
            this.byteControl_TestValue.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestValue.Valid = false;
            this.byteControl_TestValue.ValidEnable = false;
            this.byteControl_TestValue.Wert = ((byte)(0));
            // 
            // byteControl_TestCount
            // 
            this.byteControl_TestCount.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestCount.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestCount.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestCount.DefaultWert = ((byte)(3));
            this.byteControl_TestCount.IgnoreInvalidValues = false;
            this.byteControl_TestCount.InputFilter = Common.Controls.TypByteFormatInputFilter.Decimal;
            this.byteControl_TestCount.InputMask = true;
            this.byteControl_TestCount.InputMaskEnable = true;
            this.byteControl_TestCount.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TestCount.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestCount.Location = new System.Drawing.Point(91, 53);
            this.byteControl_TestCount.MaxWert = ((byte)(100));
            this.byteControl_TestCount.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestCount.MinWert = ((byte)(1));
            this.byteControl_TestCount.Name = "byteControl_TestCount";
            this.byteControl_TestCount.ReadOnly = false;
            this.byteControl_TestCount.ShowDisableForMask = false;
            this.byteControl_TestCount.ShowInvalid = false;
            this.byteControl_TestCount.Size = new System.Drawing.Size(82, 20);
            this.byteControl_TestCount.StartWithOne = false;
            this.byteControl_TestCount.TabIndex = 28;
            this.byteControl_TestCount.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestCount.Valid = false;
            this.byteControl_TestCount.ValidEnable = false;
            this.byteControl_TestCount.Wert = ((byte)(1));
            // 
            // labelControl_Progress
            // 
            this.labelControl_Progress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelControl_Progress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_Progress.Location = new System.Drawing.Point(638, 55);
            this.labelControl_Progress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Progress.Name = "labelControl_Progress";
            this.labelControl_Progress.SaveBackColor = System.Drawing.Color.WhiteSmoke;
            this.labelControl_Progress.SaveEnabled = true;
            this.labelControl_Progress.Size = new System.Drawing.Size(104, 21);
            this.labelControl_Progress.TabIndex = 10;
            this.labelControl_Progress.Text = "0/0";
            this.labelControl_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // baseListControl
            // 
            this.baseListControl.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl.BlockGoAutoToTheFirstLine = false;
            this.baseListControl.CheckBoxes = false;
            dataItemDiscriptorList1.AllReadOnly = false;
            this.baseListControl.DataItemList = dataItemDiscriptorList1;
            this.baseListControl.DiagnosticName = "BaseListControl";
            this.baseListControl.DragEnabled = false;
            this.baseListControl.Element = null;
            this.baseListControl.FirstItemVisible = false;
            this.baseListControl.FixTextColor = false;
            this.baseListControl.IndexVisible = false;
            this.baseListControl.Location = new System.Drawing.Point(1, 282);
            this.baseListControl.MenuVisible = true;
            this.baseListControl.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00.1500000");
            this.baseListControl.MultiSelect = false;
            this.baseListControl.Name = "baseListControl";
            this.baseListControl.SelectElement = null;
            this.baseListControl.Size = new System.Drawing.Size(753, 235);
            this.baseListControl.TabIndex = 21;
            this.baseListControl.TextColor = System.Drawing.Color.Black;
            this.baseListControl.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_OnSelectionChange);
            // 
            // CheckDaliFrameTimingForm
            // 
            this.AcceptButton = this.button_StartStop;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(755, 616);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_StopController);
            this.Controls.Add(this.groupBox_TestValue);
            this.Controls.Add(this.byteControl_TestCount);
            this.Controls.Add(this.groupBox_Address);
            this.Controls.Add(this.labelControl_Progress);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.baseListControl);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_StartStop);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckDaliFrameTimingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check DALI communication";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckDaliFrameTimingForm_FormClosed);
            this.Load += new System.EventHandler(this.CheckDaliFrameTimingForm_Load);
            this.groupBox_Address.ResumeLayout(false);
            this.groupBox_Address.PerformLayout();
            this.groupBox_TestValue.ResumeLayout(false);
            this.groupBox_TestValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private BaseListControl  baseListControl;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button button_StartStop;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer timer_TimeOut;
		private LabelControl labelControl_Progress;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button_Close;
		private System.Windows.Forms.ComboBox comboBox_Port;
		private System.Windows.Forms.ComboBox comboBox_Address;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_Load;
        private System.Windows.Forms.GroupBox groupBox_Address;
        private System.Windows.Forms.RadioButton radioButton_SingleAddress;
        private System.Windows.Forms.RadioButton radioButton_All;
        private ByteControl byteControl_TestCount;
        private ByteControl byteControl_TestValue;
        private System.Windows.Forms.GroupBox groupBox_TestValue;
        private System.Windows.Forms.RadioButton radioButton_TestValueSet;
        private System.Windows.Forms.RadioButton radioButton_TestValueAuto;
        private System.Windows.Forms.CheckBox checkBox_StopController;
    }
}
