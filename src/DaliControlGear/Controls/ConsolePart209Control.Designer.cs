using System.Windows.Forms;
using Common;
using Common.Controls;
using System;
using System.Drawing;

namespace DaliControlGear.Controls
{
    public partial class ConsolePart209Control : UserControl
    {
        /// <summary>
        /// Higher mired means lower colour temperature, so MaxMired buttons read "Min T".
        /// </summary>
        private void InitializeComponent()
        {
            tab = new System.Windows.Forms.TabControl();
            tab_Mired = new System.Windows.Forms.TabPage();
            groupBox7 = new System.Windows.Forms.GroupBox();
            colorTempControl_TemporaryMired = new Common.Controls.ColorTempControl();
            btn_QueryReportMired = new System.Windows.Forms.Button();
            btn_QueryTemporaryMired = new System.Windows.Forms.Button();
            label42 = new System.Windows.Forms.Label();
            btn_Aktivate_Mired = new System.Windows.Forms.Button();
            label45 = new System.Windows.Forms.Label();
            btn_StoreTemporaryMired = new System.Windows.Forms.Button();
            label46 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            groupBox11 = new System.Windows.Forms.GroupBox();
            btn_StorePhysMaxMired = new System.Windows.Forms.Button();
            btn_StorePhysMinMired = new System.Windows.Forms.Button();
            colorTempControl_MaxMired = new Common.Controls.ColorTempControl();
            btn_QueryPhysMaxMired = new System.Windows.Forms.Button();
            colorTempControl_PhysMaxMired = new Common.Controls.ColorTempControl();
            btn_QueryPhysMinMired = new System.Windows.Forms.Button();
            colorTempControl_MinMired = new Common.Controls.ColorTempControl();
            label51 = new System.Windows.Forms.Label();
            colorTempControl_PhysMinMired = new Common.Controls.ColorTempControl();
            label28 = new System.Windows.Forms.Label();
            btn_QueryMaxMired = new System.Windows.Forms.Button();
            btn_StoreMaxMired = new System.Windows.Forms.Button();
            label26 = new System.Windows.Forms.Label();
            btn_QueryMinMired = new System.Windows.Forms.Button();
            btn_StoreMinMired = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            groupBox9 = new System.Windows.Forms.GroupBox();
            btn_TStepUp = new System.Windows.Forms.Button();
            btn_TStepDown = new System.Windows.Forms.Button();
            colorTempControl_Mired = new Common.Controls.ColorTempControl();
            label4 = new System.Windows.Forms.Label();
            btn_QueryMired = new System.Windows.Forms.Button();
            btn_StoreMired = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            tabPage_MiredConfig = new System.Windows.Forms.TabPage();
            groupBox13 = new System.Windows.Forms.GroupBox();
            byteControl_MiredStep = new Common.Controls.ByteControl();
            btn_QueryMiredStep = new System.Windows.Forms.Button();
            btn_StoreMiredStep = new System.Windows.Forms.Button();
            label17 = new System.Windows.Forms.Label();
            label88 = new System.Windows.Forms.Label();
            tab_xy = new System.Windows.Forms.TabPage();
            groupBox10 = new System.Windows.Forms.GroupBox();
            colorXYControl_TemporaryY = new Common.Controls.ColorXYControl();
            btn_QueryReportY = new System.Windows.Forms.Button();
            label73 = new System.Windows.Forms.Label();
            label74 = new System.Windows.Forms.Label();
            colorXYControl_TemporaryX = new Common.Controls.ColorXYControl();
            btn_QueryTemporaryX = new System.Windows.Forms.Button();
            btn_QueryReportX = new System.Windows.Forms.Button();
            label59 = new System.Windows.Forms.Label();
            label71 = new System.Windows.Forms.Label();
            label72 = new System.Windows.Forms.Label();
            btn_QueryTemporaryY = new System.Windows.Forms.Button();
            btn_StoreTemporaryY = new System.Windows.Forms.Button();
            label57 = new System.Windows.Forms.Label();
            btn_StoreTemporaryX = new System.Windows.Forms.Button();
            label62 = new System.Windows.Forms.Label();
            label70 = new System.Windows.Forms.Label();
            label75 = new System.Windows.Forms.Label();
            label61 = new System.Windows.Forms.Label();
            groupBox8 = new System.Windows.Forms.GroupBox();
            btn_StoreXY = new System.Windows.Forms.Button();
            btn_QueryXY = new System.Windows.Forms.Button();
            colorXYControl_X = new Common.Controls.ColorXYControl();
            colorXYControl_Y = new Common.Controls.ColorXYControl();
            label67 = new System.Windows.Forms.Label();
            label66 = new System.Windows.Forms.Label();
            label65 = new System.Windows.Forms.Label();
            btn_Y_Up = new System.Windows.Forms.Button();
            btn_Y_Down = new System.Windows.Forms.Button();
            label55 = new System.Windows.Forms.Label();
            btn_X_Up = new System.Windows.Forms.Button();
            btn_X_Down = new System.Windows.Forms.Button();
            label52 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            label54 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            label68 = new System.Windows.Forms.Label();
            label69 = new System.Windows.Forms.Label();
            tab_Primary = new System.Windows.Forms.TabPage();
            btn_Activate_Primary = new System.Windows.Forms.Button();
            label56 = new System.Windows.Forms.Label();
            btn_StorePrimaryTemporary5 = new System.Windows.Forms.Button();
            label15 = new System.Windows.Forms.Label();
            btn_StorePrimaryTemporary3 = new System.Windows.Forms.Button();
            label14 = new System.Windows.Forms.Label();
            btn_StorePrimaryTemporary4 = new System.Windows.Forms.Button();
            label13 = new System.Windows.Forms.Label();
            btn_StorePrimaryTemporary2 = new System.Windows.Forms.Button();
            label12 = new System.Windows.Forms.Label();
            btn_StorePrimaryTemporary1 = new System.Windows.Forms.Button();
            label11 = new System.Windows.Forms.Label();
            btn_QueryPrimaryActual5 = new System.Windows.Forms.Button();
            btn_QueryPrimaryReport5 = new System.Windows.Forms.Button();
            btn_QueryPrimaryTemporary5 = new System.Windows.Forms.Button();
            btn_QueryPrimaryActual4 = new System.Windows.Forms.Button();
            btn_QueryPrimaryReport4 = new System.Windows.Forms.Button();
            btn_QueryPrimaryTemporary4 = new System.Windows.Forms.Button();
            btn_QueryPrimaryActual3 = new System.Windows.Forms.Button();
            btn_QueryPrimaryReport3 = new System.Windows.Forms.Button();
            btn_QueryPrimaryTemporary3 = new System.Windows.Forms.Button();
            btn_QueryPrimaryActual2 = new System.Windows.Forms.Button();
            btn_QueryPrimaryReport2 = new System.Windows.Forms.Button();
            btn_QueryPrimaryTemporary2 = new System.Windows.Forms.Button();
            btn_QueryPrimaryActual1 = new System.Windows.Forms.Button();
            btn_QueryPrimaryReport1 = new System.Windows.Forms.Button();
            btn_QueryPrimaryTemporary1 = new System.Windows.Forms.Button();
            btn_QueryPrimaryActual0 = new System.Windows.Forms.Button();
            btn_QueryPrimaryReport0 = new System.Windows.Forms.Button();
            btn_QueryPrimaryTemporary0 = new System.Windows.Forms.Button();
            btn_StorePrimaryTemporary0 = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            colorPrimariesControl = new Common.Controls.ColorPrimariesControl();
            tab_RGB = new System.Windows.Forms.TabPage();
            label27 = new System.Windows.Forms.Label();
            btn_Aktivate_Rgbwaf = new System.Windows.Forms.Button();
            label76 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            btn_StoreRgbwafTemporaryAll = new System.Windows.Forms.Button();
            label25 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            btn_StoreRgbwafTemporaryWaf = new System.Windows.Forms.Button();
            label31 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            btn_StoreRgbwafTemporaryRgb = new System.Windows.Forms.Button();
            label33 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActualAll = new System.Windows.Forms.Button();
            btn_QueryRgbwafReportAll = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporaryAll = new System.Windows.Forms.Button();
            label18 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActual5 = new System.Windows.Forms.Button();
            btn_QueryRgbwafReport5 = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporary5 = new System.Windows.Forms.Button();
            label19 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActual4 = new System.Windows.Forms.Button();
            btn_QueryRgbwafReport4 = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporary4 = new System.Windows.Forms.Button();
            label20 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActual3 = new System.Windows.Forms.Button();
            btn_QueryRgbwafReport3 = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporary3 = new System.Windows.Forms.Button();
            label21 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActual2 = new System.Windows.Forms.Button();
            btn_QueryRgbwafReport2 = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporary2 = new System.Windows.Forms.Button();
            label22 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActual1 = new System.Windows.Forms.Button();
            btn_QueryRgbwafReport1 = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporary1 = new System.Windows.Forms.Button();
            label23 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActual0 = new System.Windows.Forms.Button();
            btn_QueryRgbwafReport0 = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporary0 = new System.Windows.Forms.Button();
            label24 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            colorRgbwafControl = new Common.Controls.ColorRgbwafControl();
            tabPage_RgbConfig = new System.Windows.Forms.TabPage();
            groupBox16 = new System.Windows.Forms.GroupBox();
            byteControl_EnabledChannels = new Common.Controls.ByteControl();
            btn_QueryEnabledChannels = new System.Windows.Forms.Button();
            btn_SetEnabledChannels = new System.Windows.Forms.Button();
            label96 = new System.Windows.Forms.Label();
            label97 = new System.Windows.Forms.Label();
            tab_Status = new System.Windows.Forms.TabPage();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btn_CopyReportToTemorary = new System.Windows.Forms.Button();
            btn_QueryColorType_Temporary = new System.Windows.Forms.Button();
            label39 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            labelControl_ColorTypeText = new Common.Controls.LabelControl();
            btn_QueryColorType_Report = new System.Windows.Forms.Button();
            label60 = new System.Windows.Forms.Label();
            labelControl1 = new Common.Controls.LabelControl();
            label38 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            byteControl_ColorType = new Common.Controls.ByteControl();
            label64 = new System.Windows.Forms.Label();
            label80 = new System.Windows.Forms.Label();
            groupBox5 = new System.Windows.Forms.GroupBox();
            check_Status7 = new Common.Controls.CheckBoxField();
            check_Status6 = new Common.Controls.CheckBoxField();
            check_Status5 = new Common.Controls.CheckBoxField();
            check_Status4 = new Common.Controls.CheckBoxField();
            check_Status3 = new Common.Controls.CheckBoxField();
            check_Status2 = new Common.Controls.CheckBoxField();
            check_Status1 = new Common.Controls.CheckBoxField();
            check_Status0 = new Common.Controls.CheckBoxField();
            btn_QueryColourStatus = new System.Windows.Forms.Button();
            tab_Feature = new System.Windows.Forms.TabPage();
            groupBox3 = new System.Windows.Forms.GroupBox();
            check_ColourTypeFeature7 = new Common.Controls.CheckBoxField();
            check_ColourTypeFeature6 = new Common.Controls.CheckBoxField();
            check_ColourTypeFeature5 = new Common.Controls.CheckBoxField();
            check_ColourTypeFeature4 = new Common.Controls.CheckBoxField();
            check_ColourTypeFeature3 = new Common.Controls.CheckBoxField();
            check_ColourTypeFeature2 = new Common.Controls.CheckBoxField();
            check_ColourTypeFeature1 = new Common.Controls.CheckBoxField();
            check_ColourTypeFeature0 = new Common.Controls.CheckBoxField();
            btn_QueryColorTypeFeatures = new System.Windows.Forms.Button();
            groupBox6 = new System.Windows.Forms.GroupBox();
            btn_StartAutocalibration = new System.Windows.Forms.Button();
            btn_AutomaticActivationOff = new System.Windows.Forms.Button();
            btn_AutomaticActivationOn = new System.Windows.Forms.Button();
            check_GearFeature7 = new Common.Controls.CheckBoxField();
            check_GearFeature6 = new Common.Controls.CheckBoxField();
            check_GearFeature5 = new Common.Controls.CheckBoxField();
            check_GearFeature4 = new Common.Controls.CheckBoxField();
            check_GearFeature3 = new Common.Controls.CheckBoxField();
            check_GearFeature2 = new Common.Controls.CheckBoxField();
            check_GearFeature1 = new Common.Controls.CheckBoxField();
            check_GearFeature0 = new Common.Controls.CheckBoxField();
            btn_QueryGearFeatures = new System.Windows.Forms.Button();
            tab_PrimaryConfig = new System.Windows.Forms.TabPage();
            groupBox2 = new System.Windows.Forms.GroupBox();
            colorXYControl_Primary_X = new Common.Controls.ColorXYControl();
            colorXYControl_Primary_Y = new Common.Controls.ColorXYControl();
            btn_QueryPrimaryConfig = new System.Windows.Forms.Button();
            labelControl5 = new Common.Controls.LabelControl();
            label84 = new System.Windows.Forms.Label();
            combo_Index = new System.Windows.Forms.ComboBox();
            label83 = new System.Windows.Forms.Label();
            uShortControl_PirmaryTY = new Common.Controls.UShortControl();
            label82 = new System.Windows.Forms.Label();
            label86 = new System.Windows.Forms.Label();
            label79 = new System.Windows.Forms.Label();
            label85 = new System.Windows.Forms.Label();
            labelControl4 = new Common.Controls.LabelControl();
            label77 = new System.Windows.Forms.Label();
            labelControl3 = new Common.Controls.LabelControl();
            labelControl2 = new Common.Controls.LabelControl();
            btn_StorePrimaryConfig = new System.Windows.Forms.Button();
            label78 = new System.Windows.Forms.Label();
            tab_Misk = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label44 = new System.Windows.Forms.Label();
            btn_QueryVersion = new System.Windows.Forms.Button();
            byteControl_Version = new Common.Controls.ByteControl();
            label43 = new System.Windows.Forms.Label();
            check_16Bit = new Common.Controls.CheckBoxField();
            tabPage_RgbMapping = new System.Windows.Forms.TabPage();
            groupBox12 = new System.Windows.Forms.GroupBox();
            radioButton_RgbwafControl_Wert11 = new Common.Controls.RadioButton();
            radioButton_RgbwafControl_Wert10 = new Common.Controls.RadioButton();
            radioButton_RgbwafControl_Wert01 = new Common.Controls.RadioButton();
            radioButton_RgbwafControl_Wert00 = new Common.Controls.RadioButton();
            btn_StoreTemporaryRgbwafControl = new System.Windows.Forms.Button();
            btn_QueryReportRgbwafControl = new System.Windows.Forms.Button();
            btn_QueryActualRgbwafControl = new System.Windows.Forms.Button();
            btn_QueryTemporaryRgbwafControl = new System.Windows.Forms.Button();
            label81 = new System.Windows.Forms.Label();
            checkBoxField_RgbwafControl5 = new Common.Controls.CheckBoxField();
            checkBoxField_RgbwafControl4 = new Common.Controls.CheckBoxField();
            checkBoxField_RgbwafControl3 = new Common.Controls.CheckBoxField();
            checkBoxField_RgbwafControl2 = new Common.Controls.CheckBoxField();
            checkBoxField_RgbwafControl1 = new Common.Controls.CheckBoxField();
            checkBoxField_RgbwafControl0 = new Common.Controls.CheckBoxField();
            label87 = new System.Windows.Forms.Label();
            tabPage_ColorValues = new System.Windows.Forms.TabPage();
            groupBox14 = new System.Windows.Forms.GroupBox();
            byteControl_ColorValue_16bit = new Common.Controls.ColorTempControl();
            label93 = new System.Windows.Forms.Label();
            btn_QueryColorValue_16bit = new System.Windows.Forms.Button();
            label92 = new System.Windows.Forms.Label();
            byteControl_ColorValue_Dtr = new Common.Controls.ByteControl();
            radioButton_ColorValue_Value = new System.Windows.Forms.RadioButton();
            radioButton_ColorValue_List = new System.Windows.Forms.RadioButton();
            byteControl_ColorValue_8bit = new Common.Controls.ByteControl();
            btn_QueryColorValue_8bit = new System.Windows.Forms.Button();
            label16 = new System.Windows.Forms.Label();
            label89 = new System.Windows.Forms.Label();
            comboBox_ColorValue_Dtr = new System.Windows.Forms.ComboBox();
            label91 = new System.Windows.Forms.Label();
            label90 = new System.Windows.Forms.Label();
            btn_StoreRgbwafTemporaryColourControl = new System.Windows.Forms.Button();
            label98 = new System.Windows.Forms.Label();
            btn_QueryRgbwafActualColourControl = new System.Windows.Forms.Button();
            btn_QueryRgbwafReportColourControl = new System.Windows.Forms.Button();
            btn_QueryRgbwafTemporaryColourControl = new System.Windows.Forms.Button();
            label99 = new System.Windows.Forms.Label();
            colorRgbwafColourControl = new Common.Controls.ByteControl();
            label100 = new System.Windows.Forms.Label();
            btn_SetEnabledChannels_0x07 = new System.Windows.Forms.Button();
            btn_SetEnabledChannels_0x0F = new System.Windows.Forms.Button();
            label94 = new System.Windows.Forms.Label();
            label95 = new System.Windows.Forms.Label();
            label101 = new System.Windows.Forms.Label();
            label102 = new System.Windows.Forms.Label();
            groupBox15 = new System.Windows.Forms.GroupBox();
            byteControl_PowerRatio = new Common.Controls.ByteControl();
            btn_QueryPowerRatio = new System.Windows.Forms.Button();
            label105 = new System.Windows.Forms.Label();
            label106 = new System.Windows.Forms.Label();
            groupBox17 = new System.Windows.Forms.GroupBox();
            byteControl_DeratingFactor = new Common.Controls.ByteControl();
            btn_QueryDeratingFactor = new System.Windows.Forms.Button();
            label103 = new System.Windows.Forms.Label();
            label104 = new System.Windows.Forms.Label();
            tab.SuspendLayout();
            tab_Mired.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox9.SuspendLayout();
            tabPage_MiredConfig.SuspendLayout();
            groupBox13.SuspendLayout();
            tab_xy.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox8.SuspendLayout();
            tab_Primary.SuspendLayout();
            tab_RGB.SuspendLayout();
            tabPage_RgbConfig.SuspendLayout();
            groupBox16.SuspendLayout();
            tab_Status.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox5.SuspendLayout();
            tab_Feature.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox6.SuspendLayout();
            tab_PrimaryConfig.SuspendLayout();
            groupBox2.SuspendLayout();
            tab_Misk.SuspendLayout();
            groupBox4.SuspendLayout();
            tabPage_RgbMapping.SuspendLayout();
            groupBox12.SuspendLayout();
            tabPage_ColorValues.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox17.SuspendLayout();
            SuspendLayout();
            // 
            // tab
            // 
            tab.Controls.Add(tab_Mired);
            tab.Controls.Add(tabPage_MiredConfig);
            tab.Controls.Add(tab_xy);
            tab.Controls.Add(tab_Primary);
            tab.Controls.Add(tab_RGB);
            tab.Controls.Add(tabPage_RgbConfig);
            tab.Controls.Add(tab_Status);
            tab.Controls.Add(tab_Feature);
            tab.Controls.Add(tab_PrimaryConfig);
            tab.Controls.Add(tab_Misk);
            tab.Controls.Add(tabPage_RgbMapping);
            tab.Controls.Add(tabPage_ColorValues);
            tab.Location = new System.Drawing.Point(0, 0);
            tab.Multiline = true;
            tab.Name = "tab";
            tab.SelectedIndex = 0;
            tab.Size = new System.Drawing.Size(424, 478);
            tab.TabIndex = 186;
            // 
            // tab_Mired
            // 
            tab_Mired.Controls.Add(groupBox7);
            tab_Mired.Controls.Add(groupBox11);
            tab_Mired.Controls.Add(groupBox9);
            tab_Mired.Location = new System.Drawing.Point(4, 40);
            tab_Mired.Name = "tab_Mired";
            tab_Mired.Padding = new System.Windows.Forms.Padding(3);
            tab_Mired.Size = new System.Drawing.Size(416, 434);
            tab_Mired.TabIndex = 3;
            tab_Mired.Text = "TC";
            tab_Mired.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(colorTempControl_TemporaryMired);
            groupBox7.Controls.Add(btn_QueryReportMired);
            groupBox7.Controls.Add(btn_QueryTemporaryMired);
            groupBox7.Controls.Add(label42);
            groupBox7.Controls.Add(btn_Aktivate_Mired);
            groupBox7.Controls.Add(label45);
            groupBox7.Controls.Add(btn_StoreTemporaryMired);
            groupBox7.Controls.Add(label46);
            groupBox7.Controls.Add(label41);
            groupBox7.Location = new System.Drawing.Point(3, 320);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(336, 96);
            groupBox7.TabIndex = 215;
            groupBox7.TabStop = false;
            groupBox7.Text = "Temporay Color Temperature";
            // 
            // colorTempControl_TemporaryMired
            // 
            colorTempControl_TemporaryMired.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorTempControl_TemporaryMired.ColorTemperatur = 2500;
            colorTempControl_TemporaryMired.DefaultMired = 400;
            colorTempControl_TemporaryMired.Dtr = 144;
            colorTempControl_TemporaryMired.Dtr1 = 1;
            colorTempControl_TemporaryMired.Dtr2 = 0;
            colorTempControl_TemporaryMired.High = 1;
            colorTempControl_TemporaryMired.InputMask = true;
            colorTempControl_TemporaryMired.InputMaskEnable = true;
            colorTempControl_TemporaryMired.InputMode = Common.Controls.TypColorTempControlInputMode.ColorTemperature;
            colorTempControl_TemporaryMired.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorTempControl_TemporaryMired.Location = new System.Drawing.Point(121, 36);
            colorTempControl_TemporaryMired.Low = 144;
            colorTempControl_TemporaryMired.MaximumSize = new System.Drawing.Size(150, 200);
            colorTempControl_TemporaryMired.MaxMired = 65534;
            colorTempControl_TemporaryMired.MinimumSize = new System.Drawing.Size(20, 20);
            colorTempControl_TemporaryMired.MinMired = 1;
            colorTempControl_TemporaryMired.Mired = 400;
            colorTempControl_TemporaryMired.Name = "colorTempControl_TemporaryMired";
            colorTempControl_TemporaryMired.ReadOnly = false;
            colorTempControl_TemporaryMired.Size = new System.Drawing.Size(84, 20);
            colorTempControl_TemporaryMired.TabIndex = 173;
            colorTempControl_TemporaryMired.TextBackColor = System.Drawing.Color.White;
            // 
            // btn_QueryReportMired
            // 
            btn_QueryReportMired.Location = new System.Drawing.Point(18, 64);
            btn_QueryReportMired.Name = "btn_QueryReportMired";
            btn_QueryReportMired.Size = new System.Drawing.Size(92, 21);
            btn_QueryReportMired.TabIndex = 176;
            btn_QueryReportMired.Text = "T? (report)";
            btn_QueryReportMired.Click += btn_QueryReportMired_Click;
            // 
            // btn_QueryTemporaryMired
            // 
            btn_QueryTemporaryMired.Location = new System.Drawing.Point(18, 36);
            btn_QueryTemporaryMired.Name = "btn_QueryTemporaryMired";
            btn_QueryTemporaryMired.Size = new System.Drawing.Size(92, 21);
            btn_QueryTemporaryMired.TabIndex = 166;
            btn_QueryTemporaryMired.Text = "T? (tempo.)";
            btn_QueryTemporaryMired.Click += btn_QueryTemporaryMired_Click;
            // 
            // label42
            // 
            label42.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label42.Location = new System.Drawing.Point(103, 40);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(20, 41);
            label42.TabIndex = 178;
            // 
            // btn_Aktivate_Mired
            // 
            btn_Aktivate_Mired.Location = new System.Drawing.Point(217, 65);
            btn_Aktivate_Mired.Name = "btn_Aktivate_Mired";
            btn_Aktivate_Mired.Size = new System.Drawing.Size(91, 21);
            btn_Aktivate_Mired.TabIndex = 174;
            btn_Aktivate_Mired.Text = "Aktivate";
            btn_Aktivate_Mired.Click += btn_Aktivate_Mired_Click;
            // 
            // label45
            // 
            label45.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label45.Location = new System.Drawing.Point(211, 69);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(104, 12);
            label45.TabIndex = 175;
            // 
            // btn_StoreTemporaryMired
            // 
            btn_StoreTemporaryMired.Location = new System.Drawing.Point(217, 35);
            btn_StoreTemporaryMired.Name = "btn_StoreTemporaryMired";
            btn_StoreTemporaryMired.Size = new System.Drawing.Size(91, 21);
            btn_StoreTemporaryMired.TabIndex = 169;
            btn_StoreTemporaryMired.Text = "--> T (tempo.)";
            btn_StoreTemporaryMired.Click += btn_StoreTemporaryMired_Click;
            // 
            // label46
            // 
            label46.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label46.Location = new System.Drawing.Point(14, 40);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(300, 12);
            label46.TabIndex = 172;
            // 
            // label41
            // 
            label41.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label41.Location = new System.Drawing.Point(14, 69);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(108, 12);
            label41.TabIndex = 177;
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(btn_StorePhysMaxMired);
            groupBox11.Controls.Add(btn_StorePhysMinMired);
            groupBox11.Controls.Add(colorTempControl_MaxMired);
            groupBox11.Controls.Add(btn_QueryPhysMaxMired);
            groupBox11.Controls.Add(colorTempControl_PhysMaxMired);
            groupBox11.Controls.Add(btn_QueryPhysMinMired);
            groupBox11.Controls.Add(colorTempControl_MinMired);
            groupBox11.Controls.Add(label51);
            groupBox11.Controls.Add(colorTempControl_PhysMinMired);
            groupBox11.Controls.Add(label28);
            groupBox11.Controls.Add(btn_QueryMaxMired);
            groupBox11.Controls.Add(btn_StoreMaxMired);
            groupBox11.Controls.Add(label26);
            groupBox11.Controls.Add(btn_QueryMinMired);
            groupBox11.Controls.Add(btn_StoreMinMired);
            groupBox11.Controls.Add(label5);
            groupBox11.Controls.Add(label29);
            groupBox11.Controls.Add(label48);
            groupBox11.Controls.Add(label49);
            groupBox11.Controls.Add(label50);
            groupBox11.Location = new System.Drawing.Point(4, 124);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(336, 190);
            groupBox11.TabIndex = 214;
            groupBox11.TabStop = false;
            groupBox11.Text = "Limits";
            // 
            // btn_StorePhysMaxMired
            // 
            btn_StorePhysMaxMired.Location = new System.Drawing.Point(216, 144);
            btn_StorePhysMaxMired.Name = "btn_StorePhysMaxMired";
            btn_StorePhysMaxMired.Size = new System.Drawing.Size(91, 21);
            btn_StorePhysMaxMired.TabIndex = 223;
            btn_StorePhysMaxMired.Text = "--> Phys Min T";
            btn_StorePhysMaxMired.Click += btn_StorePhysMaxMired_Click;
            // 
            // btn_StorePhysMinMired
            // 
            btn_StorePhysMinMired.Location = new System.Drawing.Point(216, 19);
            btn_StorePhysMinMired.Name = "btn_StorePhysMinMired";
            btn_StorePhysMinMired.Size = new System.Drawing.Size(91, 21);
            btn_StorePhysMinMired.TabIndex = 222;
            btn_StorePhysMinMired.Text = "--> Phys Max T";
            btn_StorePhysMinMired.Click += btn_StorePhysMinMired_Click;
            // 
            // colorTempControl_MaxMired
            // 
            colorTempControl_MaxMired.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorTempControl_MaxMired.ColorTemperatur = 2500;
            colorTempControl_MaxMired.DefaultMired = 400;
            colorTempControl_MaxMired.Dtr = 144;
            colorTempControl_MaxMired.Dtr1 = 1;
            colorTempControl_MaxMired.Dtr2 = 0;
            colorTempControl_MaxMired.High = 1;
            colorTempControl_MaxMired.InputMask = true;
            colorTempControl_MaxMired.InputMaskEnable = true;
            colorTempControl_MaxMired.InputMode = Common.Controls.TypColorTempControlInputMode.ColorTemperature;
            colorTempControl_MaxMired.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorTempControl_MaxMired.Location = new System.Drawing.Point(120, 108);
            colorTempControl_MaxMired.Low = 144;
            colorTempControl_MaxMired.MaximumSize = new System.Drawing.Size(150, 200);
            colorTempControl_MaxMired.MaxMired = 65534;
            colorTempControl_MaxMired.MinimumSize = new System.Drawing.Size(20, 20);
            colorTempControl_MaxMired.MinMired = 1;
            colorTempControl_MaxMired.Mired = 400;
            colorTempControl_MaxMired.Name = "colorTempControl_MaxMired";
            colorTempControl_MaxMired.ReadOnly = false;
            colorTempControl_MaxMired.Size = new System.Drawing.Size(84, 20);
            colorTempControl_MaxMired.TabIndex = 218;
            colorTempControl_MaxMired.TextBackColor = System.Drawing.Color.White;
            // 
            // btn_QueryPhysMaxMired
            // 
            btn_QueryPhysMaxMired.Location = new System.Drawing.Point(18, 143);
            btn_QueryPhysMaxMired.Name = "btn_QueryPhysMaxMired";
            btn_QueryPhysMaxMired.Size = new System.Drawing.Size(92, 21);
            btn_QueryPhysMaxMired.TabIndex = 203;
            btn_QueryPhysMaxMired.Text = "Phys Min T?";
            btn_QueryPhysMaxMired.Click += btn_QueryPhysMaxMired_Click;
            // 
            // colorTempControl_PhysMaxMired
            // 
            colorTempControl_PhysMaxMired.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorTempControl_PhysMaxMired.ColorTemperatur = 2500;
            colorTempControl_PhysMaxMired.DefaultMired = 400;
            colorTempControl_PhysMaxMired.Dtr = 144;
            colorTempControl_PhysMaxMired.Dtr1 = 1;
            colorTempControl_PhysMaxMired.Dtr2 = 0;
            colorTempControl_PhysMaxMired.High = 1;
            colorTempControl_PhysMaxMired.InputMask = true;
            colorTempControl_PhysMaxMired.InputMaskEnable = true;
            colorTempControl_PhysMaxMired.InputMode = Common.Controls.TypColorTempControlInputMode.ColorTemperature;
            colorTempControl_PhysMaxMired.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorTempControl_PhysMaxMired.Location = new System.Drawing.Point(120, 144);
            colorTempControl_PhysMaxMired.Low = 144;
            colorTempControl_PhysMaxMired.MaximumSize = new System.Drawing.Size(150, 200);
            colorTempControl_PhysMaxMired.MaxMired = 65534;
            colorTempControl_PhysMaxMired.MinimumSize = new System.Drawing.Size(20, 20);
            colorTempControl_PhysMaxMired.MinMired = 1;
            colorTempControl_PhysMaxMired.Mired = 400;
            colorTempControl_PhysMaxMired.Name = "colorTempControl_PhysMaxMired";
            colorTempControl_PhysMaxMired.ReadOnly = false;
            colorTempControl_PhysMaxMired.Size = new System.Drawing.Size(84, 20);
            colorTempControl_PhysMaxMired.TabIndex = 217;
            colorTempControl_PhysMaxMired.TextBackColor = System.Drawing.Color.White;
            // 
            // btn_QueryPhysMinMired
            // 
            btn_QueryPhysMinMired.Location = new System.Drawing.Point(18, 19);
            btn_QueryPhysMinMired.Name = "btn_QueryPhysMinMired";
            btn_QueryPhysMinMired.Size = new System.Drawing.Size(92, 21);
            btn_QueryPhysMinMired.TabIndex = 202;
            btn_QueryPhysMinMired.Text = "Phys Max T?";
            btn_QueryPhysMinMired.Click += btn_QueryPhysMinMired_Click;
            // 
            // colorTempControl_MinMired
            // 
            colorTempControl_MinMired.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorTempControl_MinMired.ColorTemperatur = 2500;
            colorTempControl_MinMired.DefaultMired = 400;
            colorTempControl_MinMired.Dtr = 144;
            colorTempControl_MinMired.Dtr1 = 1;
            colorTempControl_MinMired.Dtr2 = 0;
            colorTempControl_MinMired.High = 1;
            colorTempControl_MinMired.InputMask = true;
            colorTempControl_MinMired.InputMaskEnable = true;
            colorTempControl_MinMired.InputMode = Common.Controls.TypColorTempControlInputMode.ColorTemperature;
            colorTempControl_MinMired.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorTempControl_MinMired.Location = new System.Drawing.Point(120, 58);
            colorTempControl_MinMired.Low = 144;
            colorTempControl_MinMired.MaximumSize = new System.Drawing.Size(150, 200);
            colorTempControl_MinMired.MaxMired = 65534;
            colorTempControl_MinMired.MinimumSize = new System.Drawing.Size(20, 20);
            colorTempControl_MinMired.MinMired = 1;
            colorTempControl_MinMired.Mired = 400;
            colorTempControl_MinMired.Name = "colorTempControl_MinMired";
            colorTempControl_MinMired.ReadOnly = false;
            colorTempControl_MinMired.Size = new System.Drawing.Size(84, 20);
            colorTempControl_MinMired.TabIndex = 216;
            colorTempControl_MinMired.TextBackColor = System.Drawing.Color.White;
            // 
            // label51
            // 
            label51.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label51.Location = new System.Drawing.Point(202, 148);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(112, 12);
            label51.TabIndex = 221;
            // 
            // colorTempControl_PhysMinMired
            // 
            colorTempControl_PhysMinMired.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorTempControl_PhysMinMired.ColorTemperatur = 2500;
            colorTempControl_PhysMinMired.DefaultMired = 400;
            colorTempControl_PhysMinMired.Dtr = 144;
            colorTempControl_PhysMinMired.Dtr1 = 1;
            colorTempControl_PhysMinMired.Dtr2 = 0;
            colorTempControl_PhysMinMired.High = 1;
            colorTempControl_PhysMinMired.InputMask = true;
            colorTempControl_PhysMinMired.InputMaskEnable = true;
            colorTempControl_PhysMinMired.InputMode = Common.Controls.TypColorTempControlInputMode.ColorTemperature;
            colorTempControl_PhysMinMired.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorTempControl_PhysMinMired.Location = new System.Drawing.Point(120, 19);
            colorTempControl_PhysMinMired.Low = 144;
            colorTempControl_PhysMinMired.MaximumSize = new System.Drawing.Size(150, 200);
            colorTempControl_PhysMinMired.MaxMired = 65534;
            colorTempControl_PhysMinMired.MinimumSize = new System.Drawing.Size(20, 20);
            colorTempControl_PhysMinMired.MinMired = 1;
            colorTempControl_PhysMinMired.Mired = 400;
            colorTempControl_PhysMinMired.Name = "colorTempControl_PhysMinMired";
            colorTempControl_PhysMinMired.ReadOnly = false;
            colorTempControl_PhysMinMired.Size = new System.Drawing.Size(84, 20);
            colorTempControl_PhysMinMired.TabIndex = 212;
            colorTempControl_PhysMinMired.TextBackColor = System.Drawing.Color.White;
            // 
            // label28
            // 
            label28.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label28.Location = new System.Drawing.Point(14, 148);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(108, 12);
            label28.TabIndex = 208;
            // 
            // btn_QueryMaxMired
            // 
            btn_QueryMaxMired.Location = new System.Drawing.Point(18, 108);
            btn_QueryMaxMired.Name = "btn_QueryMaxMired";
            btn_QueryMaxMired.Size = new System.Drawing.Size(92, 21);
            btn_QueryMaxMired.TabIndex = 198;
            btn_QueryMaxMired.Text = "Min T?";
            btn_QueryMaxMired.Click += btn_QueryMaxMired_Click;
            // 
            // btn_StoreMaxMired
            // 
            btn_StoreMaxMired.Location = new System.Drawing.Point(216, 108);
            btn_StoreMaxMired.Name = "btn_StoreMaxMired";
            btn_StoreMaxMired.Size = new System.Drawing.Size(91, 21);
            btn_StoreMaxMired.TabIndex = 199;
            btn_StoreMaxMired.Text = "--> Min T";
            btn_StoreMaxMired.Click += btn_StoreMaxMired_Click;
            // 
            // label26
            // 
            label26.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label26.Location = new System.Drawing.Point(14, 112);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(108, 12);
            label26.TabIndex = 200;
            // 
            // btn_QueryMinMired
            // 
            btn_QueryMinMired.Location = new System.Drawing.Point(18, 57);
            btn_QueryMinMired.Name = "btn_QueryMinMired";
            btn_QueryMinMired.Size = new System.Drawing.Size(92, 21);
            btn_QueryMinMired.TabIndex = 194;
            btn_QueryMinMired.Text = "Max T?";
            btn_QueryMinMired.Click += btn_QueryMinMired_Click;
            // 
            // btn_StoreMinMired
            // 
            btn_StoreMinMired.Location = new System.Drawing.Point(216, 58);
            btn_StoreMinMired.Name = "btn_StoreMinMired";
            btn_StoreMinMired.Size = new System.Drawing.Size(91, 21);
            btn_StoreMinMired.TabIndex = 195;
            btn_StoreMinMired.Text = "--> Max T";
            btn_StoreMinMired.Click += btn_StoreMinMired_Click;
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label5.Location = new System.Drawing.Point(14, 61);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(108, 12);
            label5.TabIndex = 196;
            // 
            // label29
            // 
            label29.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label29.Location = new System.Drawing.Point(14, 23);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(108, 12);
            label29.TabIndex = 209;
            // 
            // label48
            // 
            label48.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label48.Location = new System.Drawing.Point(202, 62);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(112, 12);
            label48.TabIndex = 179;
            // 
            // label49
            // 
            label49.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label49.Location = new System.Drawing.Point(202, 112);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(112, 12);
            label49.TabIndex = 219;
            // 
            // label50
            // 
            label50.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label50.Location = new System.Drawing.Point(202, 23);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(112, 12);
            label50.TabIndex = 220;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(btn_TStepUp);
            groupBox9.Controls.Add(btn_TStepDown);
            groupBox9.Controls.Add(colorTempControl_Mired);
            groupBox9.Controls.Add(label4);
            groupBox9.Controls.Add(btn_QueryMired);
            groupBox9.Controls.Add(btn_StoreMired);
            groupBox9.Controls.Add(label2);
            groupBox9.Controls.Add(label47);
            groupBox9.Location = new System.Drawing.Point(4, 8);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(336, 108);
            groupBox9.TabIndex = 212;
            groupBox9.TabStop = false;
            groupBox9.Text = "Current Color Temperature";
            // 
            // btn_TStepUp
            // 
            btn_TStepUp.Location = new System.Drawing.Point(18, 76);
            btn_TStepUp.Name = "btn_TStepUp";
            btn_TStepUp.Size = new System.Drawing.Size(92, 21);
            btn_TStepUp.TabIndex = 175;
            btn_TStepUp.Text = "T up";
            btn_TStepUp.Click += btn_TStepUp_Click;
            // 
            // btn_TStepDown
            // 
            btn_TStepDown.Location = new System.Drawing.Point(124, 76);
            btn_TStepDown.Name = "btn_TStepDown";
            btn_TStepDown.Size = new System.Drawing.Size(80, 21);
            btn_TStepDown.TabIndex = 176;
            btn_TStepDown.Text = "T down";
            btn_TStepDown.Click += btn_TStepDown_Click;
            // 
            // colorTempControl_Mired
            // 
            colorTempControl_Mired.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorTempControl_Mired.ColorTemperatur = 2500;
            colorTempControl_Mired.DefaultMired = 400;
            colorTempControl_Mired.Dtr = 144;
            colorTempControl_Mired.Dtr1 = 1;
            colorTempControl_Mired.Dtr2 = 0;
            colorTempControl_Mired.High = 1;
            colorTempControl_Mired.InputMask = true;
            colorTempControl_Mired.InputMaskEnable = true;
            colorTempControl_Mired.InputMode = Common.Controls.TypColorTempControlInputMode.ColorTemperature;
            colorTempControl_Mired.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorTempControl_Mired.Location = new System.Drawing.Point(120, 36);
            colorTempControl_Mired.Low = 144;
            colorTempControl_Mired.MaximumSize = new System.Drawing.Size(150, 200);
            colorTempControl_Mired.MaxMired = 65534;
            colorTempControl_Mired.MinimumSize = new System.Drawing.Size(20, 20);
            colorTempControl_Mired.MinMired = 1;
            colorTempControl_Mired.Mired = 400;
            colorTempControl_Mired.Name = "colorTempControl_Mired";
            colorTempControl_Mired.ReadOnly = false;
            colorTempControl_Mired.Size = new System.Drawing.Size(84, 20);
            colorTempControl_Mired.TabIndex = 173;
            colorTempControl_Mired.TextBackColor = System.Drawing.Color.White;
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label4.Location = new System.Drawing.Point(14, 80);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(194, 12);
            label4.TabIndex = 177;
            // 
            // btn_QueryMired
            // 
            btn_QueryMired.Location = new System.Drawing.Point(18, 35);
            btn_QueryMired.Name = "btn_QueryMired";
            btn_QueryMired.Size = new System.Drawing.Size(92, 21);
            btn_QueryMired.TabIndex = 166;
            btn_QueryMired.Text = "T?";
            btn_QueryMired.Click += btn_QueryMired_Click;
            // 
            // btn_StoreMired
            // 
            btn_StoreMired.Location = new System.Drawing.Point(216, 36);
            btn_StoreMired.Name = "btn_StoreMired";
            btn_StoreMired.Size = new System.Drawing.Size(91, 21);
            btn_StoreMired.TabIndex = 169;
            btn_StoreMired.Text = "--> T";
            btn_StoreMired.Click += btn_StoreMired_Click;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label2.Location = new System.Drawing.Point(14, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(111, 12);
            label2.TabIndex = 172;
            // 
            // label47
            // 
            label47.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label47.Location = new System.Drawing.Point(202, 40);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(112, 12);
            label47.TabIndex = 178;
            // 
            // tabPage_MiredConfig
            // 
            tabPage_MiredConfig.Controls.Add(groupBox13);
            tabPage_MiredConfig.Location = new System.Drawing.Point(4, 40);
            tabPage_MiredConfig.Name = "tabPage_MiredConfig";
            tabPage_MiredConfig.Padding = new System.Windows.Forms.Padding(3);
            tabPage_MiredConfig.Size = new System.Drawing.Size(416, 434);
            tabPage_MiredConfig.TabIndex = 11;
            tabPage_MiredConfig.Text = "TC-Config";
            tabPage_MiredConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(byteControl_MiredStep);
            groupBox13.Controls.Add(btn_QueryMiredStep);
            groupBox13.Controls.Add(btn_StoreMiredStep);
            groupBox13.Controls.Add(label17);
            groupBox13.Controls.Add(label88);
            groupBox13.Location = new System.Drawing.Point(4, 8);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new System.Drawing.Size(336, 78);
            groupBox13.TabIndex = 213;
            groupBox13.TabStop = false;
            groupBox13.Text = "Color Temperature Step Increment";
            // 
            // byteControl_MiredStep
            // 
            byteControl_MiredStep.BackColor = System.Drawing.Color.Transparent;
            byteControl_MiredStep.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_MiredStep.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_MiredStep.DefaultWert = 0;
            byteControl_MiredStep.IgnoreInvalidValues = false;
            byteControl_MiredStep.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_MiredStep.InputMask = true;
            byteControl_MiredStep.InputMaskEnable = true;
            byteControl_MiredStep.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_MiredStep.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_MiredStep.Location = new System.Drawing.Point(135, 35);
            byteControl_MiredStep.MaxWert = 255;
            byteControl_MiredStep.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_MiredStep.MinWert = 0;
            byteControl_MiredStep.Name = "byteControl_MiredStep";
            byteControl_MiredStep.ReadOnly = false;
            byteControl_MiredStep.ShowDisableForMask = false;
            byteControl_MiredStep.ShowInvalid = false;
            byteControl_MiredStep.Size = new System.Drawing.Size(56, 20);
            byteControl_MiredStep.StartWithOne = false;
            byteControl_MiredStep.TabIndex = 179;
            byteControl_MiredStep.TextBackColor = System.Drawing.Color.White;
            byteControl_MiredStep.Valid = false;
            byteControl_MiredStep.ValidEnable = false;
            byteControl_MiredStep.Wert = 0;
            // 
            // btn_QueryMiredStep
            // 
            btn_QueryMiredStep.Location = new System.Drawing.Point(18, 35);
            btn_QueryMiredStep.Name = "btn_QueryMiredStep";
            btn_QueryMiredStep.Size = new System.Drawing.Size(92, 21);
            btn_QueryMiredStep.TabIndex = 166;
            btn_QueryMiredStep.Text = "Step?";
            btn_QueryMiredStep.Click += btn_QueryMiredStep_Click;
            // 
            // btn_StoreMiredStep
            // 
            btn_StoreMiredStep.Location = new System.Drawing.Point(216, 36);
            btn_StoreMiredStep.Name = "btn_StoreMiredStep";
            btn_StoreMiredStep.Size = new System.Drawing.Size(91, 21);
            btn_StoreMiredStep.TabIndex = 169;
            btn_StoreMiredStep.Text = "--> Step";
            btn_StoreMiredStep.Click += btn_StoreMiredStep_Click;
            // 
            // label17
            // 
            label17.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label17.Location = new System.Drawing.Point(11, 40);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(127, 12);
            label17.TabIndex = 172;
            // 
            // label88
            // 
            label88.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label88.Location = new System.Drawing.Point(189, 40);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(125, 12);
            label88.TabIndex = 178;
            // 
            // tab_xy
            // 
            tab_xy.Controls.Add(groupBox10);
            tab_xy.Controls.Add(groupBox8);
            tab_xy.Location = new System.Drawing.Point(4, 40);
            tab_xy.Name = "tab_xy";
            tab_xy.Padding = new System.Windows.Forms.Padding(3);
            tab_xy.Size = new System.Drawing.Size(416, 434);
            tab_xy.TabIndex = 8;
            tab_xy.Text = "xy";
            tab_xy.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(colorXYControl_TemporaryY);
            groupBox10.Controls.Add(btn_QueryReportY);
            groupBox10.Controls.Add(label73);
            groupBox10.Controls.Add(label74);
            groupBox10.Controls.Add(colorXYControl_TemporaryX);
            groupBox10.Controls.Add(btn_QueryTemporaryX);
            groupBox10.Controls.Add(btn_QueryReportX);
            groupBox10.Controls.Add(label59);
            groupBox10.Controls.Add(label71);
            groupBox10.Controls.Add(label72);
            groupBox10.Controls.Add(btn_QueryTemporaryY);
            groupBox10.Controls.Add(btn_StoreTemporaryY);
            groupBox10.Controls.Add(label57);
            groupBox10.Controls.Add(btn_StoreTemporaryX);
            groupBox10.Controls.Add(label62);
            groupBox10.Controls.Add(label70);
            groupBox10.Controls.Add(label75);
            groupBox10.Controls.Add(label61);
            groupBox10.Location = new System.Drawing.Point(6, 174);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(404, 177);
            groupBox10.TabIndex = 214;
            groupBox10.TabStop = false;
            groupBox10.Text = "Temporary/Report Farbort";
            // 
            // colorXYControl_TemporaryY
            // 
            colorXYControl_TemporaryY.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorXYControl_TemporaryY.ColorXY = 0.5D;
            colorXYControl_TemporaryY.DefaultWert = 32768;
            colorXYControl_TemporaryY.Dtr = 0;
            colorXYControl_TemporaryY.Dtr1 = 128;
            colorXYControl_TemporaryY.High = 128;
            colorXYControl_TemporaryY.InputMask = true;
            colorXYControl_TemporaryY.InputMaskEnable = true;
            colorXYControl_TemporaryY.InputMode = Common.Controls.TypColorXYControlInputMode.ColorXY;
            colorXYControl_TemporaryY.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorXYControl_TemporaryY.Location = new System.Drawing.Point(121, 115);
            colorXYControl_TemporaryY.Low = 0;
            colorXYControl_TemporaryY.MaximumSize = new System.Drawing.Size(150, 200);
            colorXYControl_TemporaryY.MaxWert = 65534;
            colorXYControl_TemporaryY.MinimumSize = new System.Drawing.Size(20, 20);
            colorXYControl_TemporaryY.MinWert = 0;
            colorXYControl_TemporaryY.Name = "colorXYControl_TemporaryY";
            colorXYControl_TemporaryY.ReadOnly = false;
            colorXYControl_TemporaryY.Size = new System.Drawing.Size(85, 21);
            colorXYControl_TemporaryY.TabIndex = 235;
            colorXYControl_TemporaryY.TextBackColor = System.Drawing.Color.White;
            colorXYControl_TemporaryY.Wert = 32768;
            // 
            // btn_QueryReportY
            // 
            btn_QueryReportY.Location = new System.Drawing.Point(15, 133);
            btn_QueryReportY.Name = "btn_QueryReportY";
            btn_QueryReportY.Size = new System.Drawing.Size(92, 21);
            btn_QueryReportY.TabIndex = 245;
            btn_QueryReportY.Text = "x? (report)";
            btn_QueryReportY.Click += btn_QueryReportY_Click;
            // 
            // label73
            // 
            label73.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label73.Location = new System.Drawing.Point(12, 138);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(104, 12);
            label73.TabIndex = 244;
            // 
            // label74
            // 
            label74.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label74.Location = new System.Drawing.Point(102, 120);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(34, 12);
            label74.TabIndex = 241;
            // 
            // colorXYControl_TemporaryX
            // 
            colorXYControl_TemporaryX.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorXYControl_TemporaryX.ColorXY = 0.5D;
            colorXYControl_TemporaryX.DefaultWert = 32768;
            colorXYControl_TemporaryX.Dtr = 0;
            colorXYControl_TemporaryX.Dtr1 = 128;
            colorXYControl_TemporaryX.High = 128;
            colorXYControl_TemporaryX.InputMask = true;
            colorXYControl_TemporaryX.InputMaskEnable = true;
            colorXYControl_TemporaryX.InputMode = Common.Controls.TypColorXYControlInputMode.ColorXY;
            colorXYControl_TemporaryX.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorXYControl_TemporaryX.Location = new System.Drawing.Point(121, 47);
            colorXYControl_TemporaryX.Low = 0;
            colorXYControl_TemporaryX.MaximumSize = new System.Drawing.Size(150, 200);
            colorXYControl_TemporaryX.MaxWert = 65534;
            colorXYControl_TemporaryX.MinimumSize = new System.Drawing.Size(20, 20);
            colorXYControl_TemporaryX.MinWert = 0;
            colorXYControl_TemporaryX.Name = "colorXYControl_TemporaryX";
            colorXYControl_TemporaryX.ReadOnly = false;
            colorXYControl_TemporaryX.Size = new System.Drawing.Size(85, 21);
            colorXYControl_TemporaryX.TabIndex = 230;
            colorXYControl_TemporaryX.TextBackColor = System.Drawing.Color.White;
            colorXYControl_TemporaryX.Wert = 32768;
            // 
            // btn_QueryTemporaryX
            // 
            btn_QueryTemporaryX.Location = new System.Drawing.Point(14, 30);
            btn_QueryTemporaryX.Name = "btn_QueryTemporaryX";
            btn_QueryTemporaryX.Size = new System.Drawing.Size(92, 21);
            btn_QueryTemporaryX.TabIndex = 223;
            btn_QueryTemporaryX.Text = "x? (tempo.)";
            btn_QueryTemporaryX.Click += btn_QueryTemporaryX_Click;
            // 
            // btn_QueryReportX
            // 
            btn_QueryReportX.Location = new System.Drawing.Point(14, 64);
            btn_QueryReportX.Name = "btn_QueryReportX";
            btn_QueryReportX.Size = new System.Drawing.Size(92, 21);
            btn_QueryReportX.TabIndex = 240;
            btn_QueryReportX.Text = "x? (report)";
            btn_QueryReportX.Click += btn_QueryReportX_Click;
            // 
            // label59
            // 
            label59.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label59.Location = new System.Drawing.Point(101, 34);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(14, 35);
            label59.TabIndex = 238;
            // 
            // label71
            // 
            label71.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label71.Location = new System.Drawing.Point(11, 69);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(104, 12);
            label71.TabIndex = 239;
            // 
            // label72
            // 
            label72.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label72.Location = new System.Drawing.Point(101, 51);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(34, 12);
            label72.TabIndex = 236;
            // 
            // btn_QueryTemporaryY
            // 
            btn_QueryTemporaryY.Location = new System.Drawing.Point(15, 99);
            btn_QueryTemporaryY.Name = "btn_QueryTemporaryY";
            btn_QueryTemporaryY.Size = new System.Drawing.Size(92, 21);
            btn_QueryTemporaryY.TabIndex = 231;
            btn_QueryTemporaryY.Text = "y? (tempo.)";
            btn_QueryTemporaryY.Click += btn_QueryTemporaryY_Click;
            // 
            // btn_StoreTemporaryY
            // 
            btn_StoreTemporaryY.Location = new System.Drawing.Point(218, 115);
            btn_StoreTemporaryY.Name = "btn_StoreTemporaryY";
            btn_StoreTemporaryY.Size = new System.Drawing.Size(91, 21);
            btn_StoreTemporaryY.TabIndex = 232;
            btn_StoreTemporaryY.Text = "--> y (tempo.)";
            btn_StoreTemporaryY.Click += btn_StoreTemporaryY_Click;
            // 
            // label57
            // 
            label57.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label57.Location = new System.Drawing.Point(204, 119);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(112, 12);
            label57.TabIndex = 234;
            // 
            // btn_StoreTemporaryX
            // 
            btn_StoreTemporaryX.Location = new System.Drawing.Point(218, 47);
            btn_StoreTemporaryX.Name = "btn_StoreTemporaryX";
            btn_StoreTemporaryX.Size = new System.Drawing.Size(91, 21);
            btn_StoreTemporaryX.TabIndex = 224;
            btn_StoreTemporaryX.Text = "--> x (tempo.)";
            btn_StoreTemporaryX.Click += btn_StoreTemporaryX_Click;
            // 
            // label62
            // 
            label62.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label62.Location = new System.Drawing.Point(204, 51);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(112, 12);
            label62.TabIndex = 229;
            // 
            // label70
            // 
            label70.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label70.Location = new System.Drawing.Point(12, 34);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(103, 12);
            label70.TabIndex = 237;
            // 
            // label75
            // 
            label75.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label75.Location = new System.Drawing.Point(13, 103);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(103, 12);
            label75.TabIndex = 242;
            // 
            // label61
            // 
            label61.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label61.Location = new System.Drawing.Point(102, 103);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(14, 35);
            label61.TabIndex = 243;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(btn_StoreXY);
            groupBox8.Controls.Add(btn_QueryXY);
            groupBox8.Controls.Add(colorXYControl_X);
            groupBox8.Controls.Add(colorXYControl_Y);
            groupBox8.Controls.Add(label67);
            groupBox8.Controls.Add(label66);
            groupBox8.Controls.Add(label65);
            groupBox8.Controls.Add(btn_Y_Up);
            groupBox8.Controls.Add(btn_Y_Down);
            groupBox8.Controls.Add(label55);
            groupBox8.Controls.Add(btn_X_Up);
            groupBox8.Controls.Add(btn_X_Down);
            groupBox8.Controls.Add(label52);
            groupBox8.Controls.Add(label53);
            groupBox8.Controls.Add(label54);
            groupBox8.Controls.Add(label58);
            groupBox8.Controls.Add(label68);
            groupBox8.Controls.Add(label69);
            groupBox8.Location = new System.Drawing.Point(4, 8);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(406, 160);
            groupBox8.TabIndex = 213;
            groupBox8.TabStop = false;
            groupBox8.Text = "Aktueller Farbort";
            // 
            // btn_StoreXY
            // 
            btn_StoreXY.Location = new System.Drawing.Point(216, 50);
            btn_StoreXY.Name = "btn_StoreXY";
            btn_StoreXY.Size = new System.Drawing.Size(91, 21);
            btn_StoreXY.TabIndex = 169;
            btn_StoreXY.Text = "--> xy";
            btn_StoreXY.Click += btn_StoreXY_Click;
            // 
            // btn_QueryXY
            // 
            btn_QueryXY.Location = new System.Drawing.Point(17, 50);
            btn_QueryXY.Name = "btn_QueryXY";
            btn_QueryXY.Size = new System.Drawing.Size(92, 21);
            btn_QueryXY.TabIndex = 166;
            btn_QueryXY.Text = "xy?";
            btn_QueryXY.Click += btn_QueryXY_Click;
            // 
            // colorXYControl_X
            // 
            colorXYControl_X.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorXYControl_X.ColorXY = 0.5D;
            colorXYControl_X.DefaultWert = 32768;
            colorXYControl_X.Dtr = 0;
            colorXYControl_X.Dtr1 = 128;
            colorXYControl_X.High = 128;
            colorXYControl_X.InputMask = true;
            colorXYControl_X.InputMaskEnable = true;
            colorXYControl_X.InputMode = Common.Controls.TypColorXYControlInputMode.ColorXY;
            colorXYControl_X.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorXYControl_X.Location = new System.Drawing.Point(119, 36);
            colorXYControl_X.Low = 0;
            colorXYControl_X.MaximumSize = new System.Drawing.Size(150, 200);
            colorXYControl_X.MaxWert = 65534;
            colorXYControl_X.MinimumSize = new System.Drawing.Size(20, 20);
            colorXYControl_X.MinWert = 0;
            colorXYControl_X.Name = "colorXYControl_X";
            colorXYControl_X.ReadOnly = false;
            colorXYControl_X.Size = new System.Drawing.Size(85, 21);
            colorXYControl_X.TabIndex = 214;
            colorXYControl_X.TextBackColor = System.Drawing.Color.White;
            colorXYControl_X.Wert = 32768;
            // 
            // colorXYControl_Y
            // 
            colorXYControl_Y.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorXYControl_Y.ColorXY = 0.5D;
            colorXYControl_Y.DefaultWert = 32768;
            colorXYControl_Y.Dtr = 0;
            colorXYControl_Y.Dtr1 = 128;
            colorXYControl_Y.High = 128;
            colorXYControl_Y.InputMask = true;
            colorXYControl_Y.InputMaskEnable = true;
            colorXYControl_Y.InputMode = Common.Controls.TypColorXYControlInputMode.ColorXY;
            colorXYControl_Y.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorXYControl_Y.Location = new System.Drawing.Point(119, 63);
            colorXYControl_Y.Low = 0;
            colorXYControl_Y.MaximumSize = new System.Drawing.Size(150, 200);
            colorXYControl_Y.MaxWert = 65534;
            colorXYControl_Y.MinimumSize = new System.Drawing.Size(20, 20);
            colorXYControl_Y.MinWert = 0;
            colorXYControl_Y.Name = "colorXYControl_Y";
            colorXYControl_Y.ReadOnly = false;
            colorXYControl_Y.Size = new System.Drawing.Size(85, 21);
            colorXYControl_Y.TabIndex = 222;
            colorXYControl_Y.TextBackColor = System.Drawing.Color.White;
            colorXYControl_Y.Wert = 32768;
            // 
            // label67
            // 
            label67.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label67.Location = new System.Drawing.Point(202, 40);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(22, 12);
            label67.TabIndex = 225;
            // 
            // label66
            // 
            label66.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label66.Location = new System.Drawing.Point(202, 66);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(22, 12);
            label66.TabIndex = 224;
            // 
            // label65
            // 
            label65.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label65.Location = new System.Drawing.Point(100, 66);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(22, 12);
            label65.TabIndex = 223;
            // 
            // btn_Y_Up
            // 
            btn_Y_Up.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            btn_Y_Up.Location = new System.Drawing.Point(17, 127);
            btn_Y_Up.Name = "btn_Y_Up";
            btn_Y_Up.Size = new System.Drawing.Size(92, 21);
            btn_Y_Up.TabIndex = 218;
            btn_Y_Up.Text = "y++";
            btn_Y_Up.Click += btn_Y_Up_Click;
            // 
            // btn_Y_Down
            // 
            btn_Y_Down.Location = new System.Drawing.Point(123, 127);
            btn_Y_Down.Name = "btn_Y_Down";
            btn_Y_Down.Size = new System.Drawing.Size(80, 21);
            btn_Y_Down.TabIndex = 219;
            btn_Y_Down.Text = "y--";
            btn_Y_Down.Click += btn_Y_Down_Click;
            // 
            // label55
            // 
            label55.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label55.Location = new System.Drawing.Point(13, 131);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(194, 12);
            label55.TabIndex = 220;
            // 
            // btn_X_Up
            // 
            btn_X_Up.Location = new System.Drawing.Point(17, 100);
            btn_X_Up.Name = "btn_X_Up";
            btn_X_Up.Size = new System.Drawing.Size(92, 21);
            btn_X_Up.TabIndex = 175;
            btn_X_Up.Text = "x++";
            btn_X_Up.Click += btn_X_Up_Click;
            // 
            // btn_X_Down
            // 
            btn_X_Down.Location = new System.Drawing.Point(122, 100);
            btn_X_Down.Name = "btn_X_Down";
            btn_X_Down.Size = new System.Drawing.Size(80, 21);
            btn_X_Down.TabIndex = 176;
            btn_X_Down.Text = "X--";
            btn_X_Down.Click += btn_X_Down_Click;
            // 
            // label52
            // 
            label52.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label52.Location = new System.Drawing.Point(13, 104);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(194, 12);
            label52.TabIndex = 177;
            // 
            // label53
            // 
            label53.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label53.Location = new System.Drawing.Point(13, 54);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(16, 12);
            label53.TabIndex = 172;
            // 
            // label54
            // 
            label54.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label54.Location = new System.Drawing.Point(230, 54);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(84, 12);
            label54.TabIndex = 178;
            // 
            // label58
            // 
            label58.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label58.Location = new System.Drawing.Point(100, 40);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(22, 12);
            label58.TabIndex = 217;
            // 
            // label68
            // 
            label68.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label68.Location = new System.Drawing.Point(100, 45);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(10, 32);
            label68.TabIndex = 226;
            // 
            // label69
            // 
            label69.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label69.Location = new System.Drawing.Point(213, 42);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(11, 35);
            label69.TabIndex = 227;
            // 
            // tab_Primary
            // 
            tab_Primary.Controls.Add(btn_Activate_Primary);
            tab_Primary.Controls.Add(label56);
            tab_Primary.Controls.Add(btn_StorePrimaryTemporary5);
            tab_Primary.Controls.Add(label15);
            tab_Primary.Controls.Add(btn_StorePrimaryTemporary3);
            tab_Primary.Controls.Add(label14);
            tab_Primary.Controls.Add(btn_StorePrimaryTemporary4);
            tab_Primary.Controls.Add(label13);
            tab_Primary.Controls.Add(btn_StorePrimaryTemporary2);
            tab_Primary.Controls.Add(label12);
            tab_Primary.Controls.Add(btn_StorePrimaryTemporary1);
            tab_Primary.Controls.Add(label11);
            tab_Primary.Controls.Add(btn_QueryPrimaryActual5);
            tab_Primary.Controls.Add(btn_QueryPrimaryReport5);
            tab_Primary.Controls.Add(btn_QueryPrimaryTemporary5);
            tab_Primary.Controls.Add(btn_QueryPrimaryActual4);
            tab_Primary.Controls.Add(btn_QueryPrimaryReport4);
            tab_Primary.Controls.Add(btn_QueryPrimaryTemporary4);
            tab_Primary.Controls.Add(btn_QueryPrimaryActual3);
            tab_Primary.Controls.Add(btn_QueryPrimaryReport3);
            tab_Primary.Controls.Add(btn_QueryPrimaryTemporary3);
            tab_Primary.Controls.Add(btn_QueryPrimaryActual2);
            tab_Primary.Controls.Add(btn_QueryPrimaryReport2);
            tab_Primary.Controls.Add(btn_QueryPrimaryTemporary2);
            tab_Primary.Controls.Add(btn_QueryPrimaryActual1);
            tab_Primary.Controls.Add(btn_QueryPrimaryReport1);
            tab_Primary.Controls.Add(btn_QueryPrimaryTemporary1);
            tab_Primary.Controls.Add(btn_QueryPrimaryActual0);
            tab_Primary.Controls.Add(btn_QueryPrimaryReport0);
            tab_Primary.Controls.Add(btn_QueryPrimaryTemporary0);
            tab_Primary.Controls.Add(btn_StorePrimaryTemporary0);
            tab_Primary.Controls.Add(label3);
            tab_Primary.Controls.Add(label1);
            tab_Primary.Controls.Add(label6);
            tab_Primary.Controls.Add(label7);
            tab_Primary.Controls.Add(label8);
            tab_Primary.Controls.Add(label9);
            tab_Primary.Controls.Add(label10);
            tab_Primary.Controls.Add(colorPrimariesControl);
            tab_Primary.Location = new System.Drawing.Point(4, 40);
            tab_Primary.Name = "tab_Primary";
            tab_Primary.Padding = new System.Windows.Forms.Padding(3);
            tab_Primary.Size = new System.Drawing.Size(416, 434);
            tab_Primary.TabIndex = 1;
            tab_Primary.Text = "Primary";
            tab_Primary.UseVisualStyleBackColor = true;
            // 
            // btn_Activate_Primary
            // 
            btn_Activate_Primary.Location = new System.Drawing.Point(305, 303);
            btn_Activate_Primary.Name = "btn_Activate_Primary";
            btn_Activate_Primary.Size = new System.Drawing.Size(91, 21);
            btn_Activate_Primary.TabIndex = 217;
            btn_Activate_Primary.Text = "Aktivate";
            btn_Activate_Primary.Click += btn_Aktivate_Mired_Click;
            // 
            // label56
            // 
            label56.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label56.Location = new System.Drawing.Point(299, 307);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(104, 12);
            label56.TabIndex = 218;
            // 
            // btn_StorePrimaryTemporary5
            // 
            btn_StorePrimaryTemporary5.Location = new System.Drawing.Point(337, 246);
            btn_StorePrimaryTemporary5.Name = "btn_StorePrimaryTemporary5";
            btn_StorePrimaryTemporary5.Size = new System.Drawing.Size(59, 21);
            btn_StorePrimaryTemporary5.TabIndex = 209;
            btn_StorePrimaryTemporary5.Tag = "5";
            btn_StorePrimaryTemporary5.Text = "-->";
            btn_StorePrimaryTemporary5.Click += btn_StorePrimaryTemporary0_Click;
            // 
            // label15
            // 
            label15.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label15.Location = new System.Drawing.Point(285, 250);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(115, 12);
            label15.TabIndex = 210;
            // 
            // btn_StorePrimaryTemporary3
            // 
            btn_StorePrimaryTemporary3.Location = new System.Drawing.Point(337, 162);
            btn_StorePrimaryTemporary3.Name = "btn_StorePrimaryTemporary3";
            btn_StorePrimaryTemporary3.Size = new System.Drawing.Size(59, 21);
            btn_StorePrimaryTemporary3.TabIndex = 207;
            btn_StorePrimaryTemporary3.Tag = "3";
            btn_StorePrimaryTemporary3.Text = "-->";
            btn_StorePrimaryTemporary3.Click += btn_StorePrimaryTemporary0_Click;
            // 
            // label14
            // 
            label14.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label14.Location = new System.Drawing.Point(285, 166);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(115, 12);
            label14.TabIndex = 208;
            // 
            // btn_StorePrimaryTemporary4
            // 
            btn_StorePrimaryTemporary4.Location = new System.Drawing.Point(337, 204);
            btn_StorePrimaryTemporary4.Name = "btn_StorePrimaryTemporary4";
            btn_StorePrimaryTemporary4.Size = new System.Drawing.Size(59, 21);
            btn_StorePrimaryTemporary4.TabIndex = 205;
            btn_StorePrimaryTemporary4.Tag = "4";
            btn_StorePrimaryTemporary4.Text = "-->";
            btn_StorePrimaryTemporary4.Click += btn_StorePrimaryTemporary0_Click;
            // 
            // label13
            // 
            label13.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label13.Location = new System.Drawing.Point(285, 208);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(115, 12);
            label13.TabIndex = 206;
            // 
            // btn_StorePrimaryTemporary2
            // 
            btn_StorePrimaryTemporary2.Location = new System.Drawing.Point(336, 119);
            btn_StorePrimaryTemporary2.Name = "btn_StorePrimaryTemporary2";
            btn_StorePrimaryTemporary2.Size = new System.Drawing.Size(59, 21);
            btn_StorePrimaryTemporary2.TabIndex = 203;
            btn_StorePrimaryTemporary2.Tag = "2";
            btn_StorePrimaryTemporary2.Text = "-->";
            btn_StorePrimaryTemporary2.Click += btn_StorePrimaryTemporary0_Click;
            // 
            // label12
            // 
            label12.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label12.Location = new System.Drawing.Point(285, 123);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(115, 12);
            label12.TabIndex = 204;
            // 
            // btn_StorePrimaryTemporary1
            // 
            btn_StorePrimaryTemporary1.Location = new System.Drawing.Point(336, 78);
            btn_StorePrimaryTemporary1.Name = "btn_StorePrimaryTemporary1";
            btn_StorePrimaryTemporary1.Size = new System.Drawing.Size(59, 21);
            btn_StorePrimaryTemporary1.TabIndex = 201;
            btn_StorePrimaryTemporary1.Tag = "1";
            btn_StorePrimaryTemporary1.Text = "-->";
            btn_StorePrimaryTemporary1.Click += btn_StorePrimaryTemporary0_Click;
            // 
            // label11
            // 
            label11.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label11.Location = new System.Drawing.Point(285, 82);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(115, 12);
            label11.TabIndex = 202;
            // 
            // btn_QueryPrimaryActual5
            // 
            btn_QueryPrimaryActual5.Location = new System.Drawing.Point(148, 246);
            btn_QueryPrimaryActual5.Name = "btn_QueryPrimaryActual5";
            btn_QueryPrimaryActual5.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryActual5.TabIndex = 200;
            btn_QueryPrimaryActual5.Tag = "5";
            btn_QueryPrimaryActual5.Text = "Actual?";
            btn_QueryPrimaryActual5.Click += btn_QueryPrimaryActual_Click;
            // 
            // btn_QueryPrimaryReport5
            // 
            btn_QueryPrimaryReport5.Location = new System.Drawing.Point(83, 246);
            btn_QueryPrimaryReport5.Name = "btn_QueryPrimaryReport5";
            btn_QueryPrimaryReport5.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryReport5.TabIndex = 198;
            btn_QueryPrimaryReport5.Tag = "5";
            btn_QueryPrimaryReport5.Text = "Report?";
            btn_QueryPrimaryReport5.Click += btn_QueryPrimaryReport_Click;
            // 
            // btn_QueryPrimaryTemporary5
            // 
            btn_QueryPrimaryTemporary5.Location = new System.Drawing.Point(18, 246);
            btn_QueryPrimaryTemporary5.Name = "btn_QueryPrimaryTemporary5";
            btn_QueryPrimaryTemporary5.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryTemporary5.TabIndex = 197;
            btn_QueryPrimaryTemporary5.Tag = "5";
            btn_QueryPrimaryTemporary5.Text = "Tempo?";
            btn_QueryPrimaryTemporary5.Click += btn_QueryPrimaryTemporary_Click;
            // 
            // btn_QueryPrimaryActual4
            // 
            btn_QueryPrimaryActual4.Location = new System.Drawing.Point(148, 204);
            btn_QueryPrimaryActual4.Name = "btn_QueryPrimaryActual4";
            btn_QueryPrimaryActual4.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryActual4.TabIndex = 196;
            btn_QueryPrimaryActual4.Tag = "4";
            btn_QueryPrimaryActual4.Text = "Actual?";
            btn_QueryPrimaryActual4.Click += btn_QueryPrimaryActual_Click;
            // 
            // btn_QueryPrimaryReport4
            // 
            btn_QueryPrimaryReport4.Location = new System.Drawing.Point(83, 204);
            btn_QueryPrimaryReport4.Name = "btn_QueryPrimaryReport4";
            btn_QueryPrimaryReport4.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryReport4.TabIndex = 194;
            btn_QueryPrimaryReport4.Tag = "4";
            btn_QueryPrimaryReport4.Text = "Report?";
            btn_QueryPrimaryReport4.Click += btn_QueryPrimaryReport_Click;
            // 
            // btn_QueryPrimaryTemporary4
            // 
            btn_QueryPrimaryTemporary4.Location = new System.Drawing.Point(18, 204);
            btn_QueryPrimaryTemporary4.Name = "btn_QueryPrimaryTemporary4";
            btn_QueryPrimaryTemporary4.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryTemporary4.TabIndex = 193;
            btn_QueryPrimaryTemporary4.Tag = "4";
            btn_QueryPrimaryTemporary4.Text = "Tempo?";
            btn_QueryPrimaryTemporary4.Click += btn_QueryPrimaryTemporary_Click;
            // 
            // btn_QueryPrimaryActual3
            // 
            btn_QueryPrimaryActual3.Location = new System.Drawing.Point(148, 162);
            btn_QueryPrimaryActual3.Name = "btn_QueryPrimaryActual3";
            btn_QueryPrimaryActual3.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryActual3.TabIndex = 192;
            btn_QueryPrimaryActual3.Tag = "3";
            btn_QueryPrimaryActual3.Text = "Actual?";
            btn_QueryPrimaryActual3.Click += btn_QueryPrimaryActual_Click;
            // 
            // btn_QueryPrimaryReport3
            // 
            btn_QueryPrimaryReport3.Location = new System.Drawing.Point(83, 162);
            btn_QueryPrimaryReport3.Name = "btn_QueryPrimaryReport3";
            btn_QueryPrimaryReport3.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryReport3.TabIndex = 190;
            btn_QueryPrimaryReport3.Tag = "3";
            btn_QueryPrimaryReport3.Text = "Report?";
            btn_QueryPrimaryReport3.Click += btn_QueryPrimaryReport_Click;
            // 
            // btn_QueryPrimaryTemporary3
            // 
            btn_QueryPrimaryTemporary3.Location = new System.Drawing.Point(18, 162);
            btn_QueryPrimaryTemporary3.Name = "btn_QueryPrimaryTemporary3";
            btn_QueryPrimaryTemporary3.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryTemporary3.TabIndex = 189;
            btn_QueryPrimaryTemporary3.Tag = "3";
            btn_QueryPrimaryTemporary3.Text = "Tempo?";
            btn_QueryPrimaryTemporary3.Click += btn_QueryPrimaryTemporary_Click;
            // 
            // btn_QueryPrimaryActual2
            // 
            btn_QueryPrimaryActual2.Location = new System.Drawing.Point(148, 119);
            btn_QueryPrimaryActual2.Name = "btn_QueryPrimaryActual2";
            btn_QueryPrimaryActual2.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryActual2.TabIndex = 188;
            btn_QueryPrimaryActual2.Tag = "2";
            btn_QueryPrimaryActual2.Text = "Actual?";
            btn_QueryPrimaryActual2.Click += btn_QueryPrimaryActual_Click;
            // 
            // btn_QueryPrimaryReport2
            // 
            btn_QueryPrimaryReport2.Location = new System.Drawing.Point(83, 119);
            btn_QueryPrimaryReport2.Name = "btn_QueryPrimaryReport2";
            btn_QueryPrimaryReport2.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryReport2.TabIndex = 186;
            btn_QueryPrimaryReport2.Tag = "2";
            btn_QueryPrimaryReport2.Text = "Report?";
            btn_QueryPrimaryReport2.Click += btn_QueryPrimaryReport_Click;
            // 
            // btn_QueryPrimaryTemporary2
            // 
            btn_QueryPrimaryTemporary2.Location = new System.Drawing.Point(18, 119);
            btn_QueryPrimaryTemporary2.Name = "btn_QueryPrimaryTemporary2";
            btn_QueryPrimaryTemporary2.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryTemporary2.TabIndex = 185;
            btn_QueryPrimaryTemporary2.Tag = "2";
            btn_QueryPrimaryTemporary2.Text = "Tempo?";
            btn_QueryPrimaryTemporary2.Click += btn_QueryPrimaryTemporary_Click;
            // 
            // btn_QueryPrimaryActual1
            // 
            btn_QueryPrimaryActual1.Location = new System.Drawing.Point(148, 78);
            btn_QueryPrimaryActual1.Name = "btn_QueryPrimaryActual1";
            btn_QueryPrimaryActual1.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryActual1.TabIndex = 184;
            btn_QueryPrimaryActual1.Tag = "1";
            btn_QueryPrimaryActual1.Text = "Actual?";
            btn_QueryPrimaryActual1.Click += btn_QueryPrimaryActual_Click;
            // 
            // btn_QueryPrimaryReport1
            // 
            btn_QueryPrimaryReport1.Location = new System.Drawing.Point(83, 78);
            btn_QueryPrimaryReport1.Name = "btn_QueryPrimaryReport1";
            btn_QueryPrimaryReport1.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryReport1.TabIndex = 182;
            btn_QueryPrimaryReport1.Tag = "1";
            btn_QueryPrimaryReport1.Text = "Report?";
            btn_QueryPrimaryReport1.Click += btn_QueryPrimaryReport_Click;
            // 
            // btn_QueryPrimaryTemporary1
            // 
            btn_QueryPrimaryTemporary1.Location = new System.Drawing.Point(18, 78);
            btn_QueryPrimaryTemporary1.Name = "btn_QueryPrimaryTemporary1";
            btn_QueryPrimaryTemporary1.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryTemporary1.TabIndex = 181;
            btn_QueryPrimaryTemporary1.Tag = "1";
            btn_QueryPrimaryTemporary1.Text = "Tempo?";
            btn_QueryPrimaryTemporary1.Click += btn_QueryPrimaryTemporary_Click;
            // 
            // btn_QueryPrimaryActual0
            // 
            btn_QueryPrimaryActual0.Location = new System.Drawing.Point(148, 36);
            btn_QueryPrimaryActual0.Name = "btn_QueryPrimaryActual0";
            btn_QueryPrimaryActual0.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryActual0.TabIndex = 180;
            btn_QueryPrimaryActual0.Tag = "0";
            btn_QueryPrimaryActual0.Text = "Actual?";
            btn_QueryPrimaryActual0.Click += btn_QueryPrimaryActual_Click;
            // 
            // btn_QueryPrimaryReport0
            // 
            btn_QueryPrimaryReport0.Location = new System.Drawing.Point(83, 36);
            btn_QueryPrimaryReport0.Name = "btn_QueryPrimaryReport0";
            btn_QueryPrimaryReport0.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryReport0.TabIndex = 172;
            btn_QueryPrimaryReport0.Tag = "0";
            btn_QueryPrimaryReport0.Text = "Report?";
            btn_QueryPrimaryReport0.Click += btn_QueryPrimaryReport_Click;
            // 
            // btn_QueryPrimaryTemporary0
            // 
            btn_QueryPrimaryTemporary0.Location = new System.Drawing.Point(18, 36);
            btn_QueryPrimaryTemporary0.Name = "btn_QueryPrimaryTemporary0";
            btn_QueryPrimaryTemporary0.Size = new System.Drawing.Size(59, 21);
            btn_QueryPrimaryTemporary0.TabIndex = 170;
            btn_QueryPrimaryTemporary0.Tag = "0";
            btn_QueryPrimaryTemporary0.Text = "Tempo?";
            btn_QueryPrimaryTemporary0.Click += btn_QueryPrimaryTemporary_Click;
            // 
            // btn_StorePrimaryTemporary0
            // 
            btn_StorePrimaryTemporary0.Location = new System.Drawing.Point(336, 36);
            btn_StorePrimaryTemporary0.Name = "btn_StorePrimaryTemporary0";
            btn_StorePrimaryTemporary0.Size = new System.Drawing.Size(59, 21);
            btn_StorePrimaryTemporary0.TabIndex = 171;
            btn_StorePrimaryTemporary0.Tag = "0";
            btn_StorePrimaryTemporary0.Text = "-->";
            btn_StorePrimaryTemporary0.Click += btn_StorePrimaryTemporary0_Click;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label3.Location = new System.Drawing.Point(285, 40);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(115, 12);
            label3.TabIndex = 179;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label1.Location = new System.Drawing.Point(15, 40);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(215, 12);
            label1.TabIndex = 178;
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label6.Location = new System.Drawing.Point(15, 82);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(215, 12);
            label6.TabIndex = 183;
            // 
            // label7
            // 
            label7.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label7.Location = new System.Drawing.Point(15, 123);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(215, 12);
            label7.TabIndex = 187;
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label8.Location = new System.Drawing.Point(15, 166);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(215, 12);
            label8.TabIndex = 191;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label9.Location = new System.Drawing.Point(15, 208);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(215, 12);
            label9.TabIndex = 195;
            // 
            // label10
            // 
            label10.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label10.Location = new System.Drawing.Point(15, 250);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(215, 12);
            label10.TabIndex = 199;
            // 
            // colorPrimariesControl
            // 
            colorPrimariesControl.Location = new System.Drawing.Point(229, 20);
            colorPrimariesControl.Name = "colorPrimariesControl";
            colorPrimariesControl.Size = new System.Drawing.Size(70, 262);
            colorPrimariesControl.TabIndex = 0;
            // 
            // tab_RGB
            // 
            tab_RGB.Controls.Add(label100);
            tab_RGB.Controls.Add(colorRgbwafColourControl);
            tab_RGB.Controls.Add(btn_StoreRgbwafTemporaryColourControl);
            tab_RGB.Controls.Add(label98);
            tab_RGB.Controls.Add(btn_QueryRgbwafActualColourControl);
            tab_RGB.Controls.Add(btn_QueryRgbwafReportColourControl);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporaryColourControl);
            tab_RGB.Controls.Add(label99);
            tab_RGB.Controls.Add(label27);
            tab_RGB.Controls.Add(btn_Aktivate_Rgbwaf);
            tab_RGB.Controls.Add(label76);
            tab_RGB.Controls.Add(label37);
            tab_RGB.Controls.Add(btn_StoreRgbwafTemporaryAll);
            tab_RGB.Controls.Add(label25);
            tab_RGB.Controls.Add(label30);
            tab_RGB.Controls.Add(btn_StoreRgbwafTemporaryWaf);
            tab_RGB.Controls.Add(label31);
            tab_RGB.Controls.Add(label32);
            tab_RGB.Controls.Add(btn_StoreRgbwafTemporaryRgb);
            tab_RGB.Controls.Add(label33);
            tab_RGB.Controls.Add(label34);
            tab_RGB.Controls.Add(btn_QueryRgbwafActualAll);
            tab_RGB.Controls.Add(btn_QueryRgbwafReportAll);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporaryAll);
            tab_RGB.Controls.Add(label18);
            tab_RGB.Controls.Add(btn_QueryRgbwafActual5);
            tab_RGB.Controls.Add(btn_QueryRgbwafReport5);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporary5);
            tab_RGB.Controls.Add(label19);
            tab_RGB.Controls.Add(btn_QueryRgbwafActual4);
            tab_RGB.Controls.Add(btn_QueryRgbwafReport4);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporary4);
            tab_RGB.Controls.Add(label20);
            tab_RGB.Controls.Add(btn_QueryRgbwafActual3);
            tab_RGB.Controls.Add(btn_QueryRgbwafReport3);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporary3);
            tab_RGB.Controls.Add(label21);
            tab_RGB.Controls.Add(btn_QueryRgbwafActual2);
            tab_RGB.Controls.Add(btn_QueryRgbwafReport2);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporary2);
            tab_RGB.Controls.Add(label22);
            tab_RGB.Controls.Add(btn_QueryRgbwafActual1);
            tab_RGB.Controls.Add(btn_QueryRgbwafReport1);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporary1);
            tab_RGB.Controls.Add(label23);
            tab_RGB.Controls.Add(btn_QueryRgbwafActual0);
            tab_RGB.Controls.Add(btn_QueryRgbwafReport0);
            tab_RGB.Controls.Add(btn_QueryRgbwafTemporary0);
            tab_RGB.Controls.Add(label24);
            tab_RGB.Controls.Add(label36);
            tab_RGB.Controls.Add(label35);
            tab_RGB.Controls.Add(colorRgbwafControl);
            tab_RGB.Location = new System.Drawing.Point(4, 40);
            tab_RGB.Name = "tab_RGB";
            tab_RGB.Padding = new System.Windows.Forms.Padding(3);
            tab_RGB.Size = new System.Drawing.Size(416, 434);
            tab_RGB.TabIndex = 7;
            tab_RGB.Text = "RGB";
            tab_RGB.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            label27.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label27.Location = new System.Drawing.Point(281, 256);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(69, 12);
            label27.TabIndex = 254;
            // 
            // btn_Aktivate_Rgbwaf
            // 
            btn_Aktivate_Rgbwaf.Location = new System.Drawing.Point(281, 378);
            btn_Aktivate_Rgbwaf.Name = "btn_Aktivate_Rgbwaf";
            btn_Aktivate_Rgbwaf.Size = new System.Drawing.Size(91, 21);
            btn_Aktivate_Rgbwaf.TabIndex = 260;
            btn_Aktivate_Rgbwaf.Text = "Aktivate";
            btn_Aktivate_Rgbwaf.Click += btn_Aktivate_Mired_Click;
            // 
            // label76
            // 
            label76.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label76.Location = new System.Drawing.Point(275, 382);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(104, 12);
            label76.TabIndex = 261;
            // 
            // label37
            // 
            label37.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label37.Location = new System.Drawing.Point(377, 83);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(13, 311);
            label37.TabIndex = 259;
            // 
            // btn_StoreRgbwafTemporaryAll
            // 
            btn_StoreRgbwafTemporaryAll.Location = new System.Drawing.Point(313, 334);
            btn_StoreRgbwafTemporaryAll.Name = "btn_StoreRgbwafTemporaryAll";
            btn_StoreRgbwafTemporaryAll.Size = new System.Drawing.Size(59, 21);
            btn_StoreRgbwafTemporaryAll.TabIndex = 255;
            btn_StoreRgbwafTemporaryAll.Tag = "5";
            btn_StoreRgbwafTemporaryAll.Text = "-->";
            btn_StoreRgbwafTemporaryAll.Click += btn_StoreRgbwafTemporaryAll_Click;
            // 
            // label25
            // 
            label25.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label25.Location = new System.Drawing.Point(208, 338);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(169, 12);
            label25.TabIndex = 256;
            // 
            // label30
            // 
            label30.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label30.Location = new System.Drawing.Point(281, 167);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(69, 12);
            label30.TabIndex = 252;
            // 
            // btn_StoreRgbwafTemporaryWaf
            // 
            btn_StoreRgbwafTemporaryWaf.Location = new System.Drawing.Point(313, 208);
            btn_StoreRgbwafTemporaryWaf.Name = "btn_StoreRgbwafTemporaryWaf";
            btn_StoreRgbwafTemporaryWaf.Size = new System.Drawing.Size(59, 21);
            btn_StoreRgbwafTemporaryWaf.TabIndex = 249;
            btn_StoreRgbwafTemporaryWaf.Tag = "4";
            btn_StoreRgbwafTemporaryWaf.Text = "-->";
            btn_StoreRgbwafTemporaryWaf.Click += btn_StoreRgbwafTemporaryWaf_Click;
            // 
            // label31
            // 
            label31.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label31.Location = new System.Drawing.Point(281, 212);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(96, 12);
            label31.TabIndex = 250;
            // 
            // label32
            // 
            label32.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label32.Location = new System.Drawing.Point(281, 124);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(69, 12);
            label32.TabIndex = 248;
            // 
            // btn_StoreRgbwafTemporaryRgb
            // 
            btn_StoreRgbwafTemporaryRgb.Location = new System.Drawing.Point(312, 79);
            btn_StoreRgbwafTemporaryRgb.Name = "btn_StoreRgbwafTemporaryRgb";
            btn_StoreRgbwafTemporaryRgb.Size = new System.Drawing.Size(59, 21);
            btn_StoreRgbwafTemporaryRgb.TabIndex = 245;
            btn_StoreRgbwafTemporaryRgb.Tag = "1";
            btn_StoreRgbwafTemporaryRgb.Text = "-->";
            btn_StoreRgbwafTemporaryRgb.Click += btn_StoreRgbwafTemporaryRgb_Click;
            // 
            // label33
            // 
            label33.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label33.Location = new System.Drawing.Point(281, 83);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(109, 12);
            label33.TabIndex = 246;
            // 
            // label34
            // 
            label34.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label34.Location = new System.Drawing.Point(281, 41);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(69, 12);
            label34.TabIndex = 244;
            // 
            // btn_QueryRgbwafActualAll
            // 
            btn_QueryRgbwafActualAll.Location = new System.Drawing.Point(150, 334);
            btn_QueryRgbwafActualAll.Name = "btn_QueryRgbwafActualAll";
            btn_QueryRgbwafActualAll.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActualAll.TabIndex = 242;
            btn_QueryRgbwafActualAll.Tag = "5";
            btn_QueryRgbwafActualAll.Text = "Actual?";
            btn_QueryRgbwafActualAll.Click += btn_QueryRgbwafActualAll_Click;
            // 
            // btn_QueryRgbwafReportAll
            // 
            btn_QueryRgbwafReportAll.Location = new System.Drawing.Point(85, 334);
            btn_QueryRgbwafReportAll.Name = "btn_QueryRgbwafReportAll";
            btn_QueryRgbwafReportAll.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReportAll.TabIndex = 240;
            btn_QueryRgbwafReportAll.Tag = "5";
            btn_QueryRgbwafReportAll.Text = "Report?";
            btn_QueryRgbwafReportAll.Click += btn_QueryRgbwafReportAll_Click;
            // 
            // btn_QueryRgbwafTemporaryAll
            // 
            btn_QueryRgbwafTemporaryAll.Location = new System.Drawing.Point(20, 334);
            btn_QueryRgbwafTemporaryAll.Name = "btn_QueryRgbwafTemporaryAll";
            btn_QueryRgbwafTemporaryAll.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporaryAll.TabIndex = 239;
            btn_QueryRgbwafTemporaryAll.Tag = "5";
            btn_QueryRgbwafTemporaryAll.Text = "Tempo?";
            btn_QueryRgbwafTemporaryAll.Click += btn_QueryRgbwafTemporaryAll_Click;
            // 
            // label18
            // 
            label18.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label18.Location = new System.Drawing.Point(17, 338);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(196, 12);
            label18.TabIndex = 241;
            // 
            // btn_QueryRgbwafActual5
            // 
            btn_QueryRgbwafActual5.Location = new System.Drawing.Point(150, 252);
            btn_QueryRgbwafActual5.Name = "btn_QueryRgbwafActual5";
            btn_QueryRgbwafActual5.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActual5.TabIndex = 238;
            btn_QueryRgbwafActual5.Tag = "5";
            btn_QueryRgbwafActual5.Text = "Actual?";
            btn_QueryRgbwafActual5.Click += btn_QueryRgbwafActual_Click;
            // 
            // btn_QueryRgbwafReport5
            // 
            btn_QueryRgbwafReport5.Location = new System.Drawing.Point(85, 252);
            btn_QueryRgbwafReport5.Name = "btn_QueryRgbwafReport5";
            btn_QueryRgbwafReport5.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReport5.TabIndex = 236;
            btn_QueryRgbwafReport5.Tag = "5";
            btn_QueryRgbwafReport5.Text = "Report?";
            btn_QueryRgbwafReport5.Click += btn_QueryRgbwafReport_Click;
            // 
            // btn_QueryRgbwafTemporary5
            // 
            btn_QueryRgbwafTemporary5.Location = new System.Drawing.Point(20, 252);
            btn_QueryRgbwafTemporary5.Name = "btn_QueryRgbwafTemporary5";
            btn_QueryRgbwafTemporary5.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporary5.TabIndex = 235;
            btn_QueryRgbwafTemporary5.Tag = "5";
            btn_QueryRgbwafTemporary5.Text = "Tempo?";
            btn_QueryRgbwafTemporary5.Click += btn_QueryRgbwafTemporary_Click;
            // 
            // label19
            // 
            label19.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label19.Location = new System.Drawing.Point(17, 256);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(208, 12);
            label19.TabIndex = 237;
            // 
            // btn_QueryRgbwafActual4
            // 
            btn_QueryRgbwafActual4.Location = new System.Drawing.Point(150, 208);
            btn_QueryRgbwafActual4.Name = "btn_QueryRgbwafActual4";
            btn_QueryRgbwafActual4.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActual4.TabIndex = 234;
            btn_QueryRgbwafActual4.Tag = "4";
            btn_QueryRgbwafActual4.Text = "Actual?";
            btn_QueryRgbwafActual4.Click += btn_QueryRgbwafActual_Click;
            // 
            // btn_QueryRgbwafReport4
            // 
            btn_QueryRgbwafReport4.Location = new System.Drawing.Point(85, 208);
            btn_QueryRgbwafReport4.Name = "btn_QueryRgbwafReport4";
            btn_QueryRgbwafReport4.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReport4.TabIndex = 232;
            btn_QueryRgbwafReport4.Tag = "4";
            btn_QueryRgbwafReport4.Text = "Report?";
            btn_QueryRgbwafReport4.Click += btn_QueryRgbwafReport_Click;
            // 
            // btn_QueryRgbwafTemporary4
            // 
            btn_QueryRgbwafTemporary4.Location = new System.Drawing.Point(20, 208);
            btn_QueryRgbwafTemporary4.Name = "btn_QueryRgbwafTemporary4";
            btn_QueryRgbwafTemporary4.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporary4.TabIndex = 231;
            btn_QueryRgbwafTemporary4.Tag = "4";
            btn_QueryRgbwafTemporary4.Text = "Tempo?";
            btn_QueryRgbwafTemporary4.Click += btn_QueryRgbwafTemporary_Click;
            // 
            // label20
            // 
            label20.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label20.Location = new System.Drawing.Point(17, 212);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(208, 12);
            label20.TabIndex = 233;
            // 
            // btn_QueryRgbwafActual3
            // 
            btn_QueryRgbwafActual3.Location = new System.Drawing.Point(150, 163);
            btn_QueryRgbwafActual3.Name = "btn_QueryRgbwafActual3";
            btn_QueryRgbwafActual3.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActual3.TabIndex = 230;
            btn_QueryRgbwafActual3.Tag = "3";
            btn_QueryRgbwafActual3.Text = "Actual?";
            btn_QueryRgbwafActual3.Click += btn_QueryRgbwafActual_Click;
            // 
            // btn_QueryRgbwafReport3
            // 
            btn_QueryRgbwafReport3.Location = new System.Drawing.Point(85, 163);
            btn_QueryRgbwafReport3.Name = "btn_QueryRgbwafReport3";
            btn_QueryRgbwafReport3.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReport3.TabIndex = 228;
            btn_QueryRgbwafReport3.Tag = "3";
            btn_QueryRgbwafReport3.Text = "Report?";
            btn_QueryRgbwafReport3.Click += btn_QueryRgbwafReport_Click;
            // 
            // btn_QueryRgbwafTemporary3
            // 
            btn_QueryRgbwafTemporary3.Location = new System.Drawing.Point(20, 163);
            btn_QueryRgbwafTemporary3.Name = "btn_QueryRgbwafTemporary3";
            btn_QueryRgbwafTemporary3.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporary3.TabIndex = 227;
            btn_QueryRgbwafTemporary3.Tag = "3";
            btn_QueryRgbwafTemporary3.Text = "Tempo?";
            btn_QueryRgbwafTemporary3.Click += btn_QueryRgbwafTemporary_Click;
            // 
            // label21
            // 
            label21.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label21.Location = new System.Drawing.Point(17, 167);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(208, 12);
            label21.TabIndex = 229;
            // 
            // btn_QueryRgbwafActual2
            // 
            btn_QueryRgbwafActual2.Location = new System.Drawing.Point(150, 120);
            btn_QueryRgbwafActual2.Name = "btn_QueryRgbwafActual2";
            btn_QueryRgbwafActual2.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActual2.TabIndex = 226;
            btn_QueryRgbwafActual2.Tag = "2";
            btn_QueryRgbwafActual2.Text = "Actual?";
            btn_QueryRgbwafActual2.Click += btn_QueryRgbwafActual_Click;
            // 
            // btn_QueryRgbwafReport2
            // 
            btn_QueryRgbwafReport2.Location = new System.Drawing.Point(85, 120);
            btn_QueryRgbwafReport2.Name = "btn_QueryRgbwafReport2";
            btn_QueryRgbwafReport2.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReport2.TabIndex = 224;
            btn_QueryRgbwafReport2.Tag = "2";
            btn_QueryRgbwafReport2.Text = "Report?";
            btn_QueryRgbwafReport2.Click += btn_QueryRgbwafReport_Click;
            // 
            // btn_QueryRgbwafTemporary2
            // 
            btn_QueryRgbwafTemporary2.Location = new System.Drawing.Point(20, 120);
            btn_QueryRgbwafTemporary2.Name = "btn_QueryRgbwafTemporary2";
            btn_QueryRgbwafTemporary2.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporary2.TabIndex = 223;
            btn_QueryRgbwafTemporary2.Tag = "2";
            btn_QueryRgbwafTemporary2.Text = "Tempo?";
            btn_QueryRgbwafTemporary2.Click += btn_QueryRgbwafTemporary_Click;
            // 
            // label22
            // 
            label22.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label22.Location = new System.Drawing.Point(17, 124);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(208, 12);
            label22.TabIndex = 225;
            // 
            // btn_QueryRgbwafActual1
            // 
            btn_QueryRgbwafActual1.Location = new System.Drawing.Point(150, 79);
            btn_QueryRgbwafActual1.Name = "btn_QueryRgbwafActual1";
            btn_QueryRgbwafActual1.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActual1.TabIndex = 222;
            btn_QueryRgbwafActual1.Tag = "1";
            btn_QueryRgbwafActual1.Text = "Actual?";
            btn_QueryRgbwafActual1.Click += btn_QueryRgbwafActual_Click;
            // 
            // btn_QueryRgbwafReport1
            // 
            btn_QueryRgbwafReport1.Location = new System.Drawing.Point(85, 79);
            btn_QueryRgbwafReport1.Name = "btn_QueryRgbwafReport1";
            btn_QueryRgbwafReport1.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReport1.TabIndex = 220;
            btn_QueryRgbwafReport1.Tag = "1";
            btn_QueryRgbwafReport1.Text = "Report?";
            btn_QueryRgbwafReport1.Click += btn_QueryRgbwafReport_Click;
            // 
            // btn_QueryRgbwafTemporary1
            // 
            btn_QueryRgbwafTemporary1.Location = new System.Drawing.Point(20, 79);
            btn_QueryRgbwafTemporary1.Name = "btn_QueryRgbwafTemporary1";
            btn_QueryRgbwafTemporary1.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporary1.TabIndex = 219;
            btn_QueryRgbwafTemporary1.Tag = "1";
            btn_QueryRgbwafTemporary1.Text = "Tempo?";
            btn_QueryRgbwafTemporary1.Click += btn_QueryRgbwafTemporary_Click;
            // 
            // label23
            // 
            label23.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label23.Location = new System.Drawing.Point(17, 83);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(208, 12);
            label23.TabIndex = 221;
            // 
            // btn_QueryRgbwafActual0
            // 
            btn_QueryRgbwafActual0.Location = new System.Drawing.Point(150, 37);
            btn_QueryRgbwafActual0.Name = "btn_QueryRgbwafActual0";
            btn_QueryRgbwafActual0.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActual0.TabIndex = 218;
            btn_QueryRgbwafActual0.Tag = "0";
            btn_QueryRgbwafActual0.Text = "Actual?";
            btn_QueryRgbwafActual0.Click += btn_QueryRgbwafActual_Click;
            // 
            // btn_QueryRgbwafReport0
            // 
            btn_QueryRgbwafReport0.Location = new System.Drawing.Point(85, 37);
            btn_QueryRgbwafReport0.Name = "btn_QueryRgbwafReport0";
            btn_QueryRgbwafReport0.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReport0.TabIndex = 216;
            btn_QueryRgbwafReport0.Tag = "0";
            btn_QueryRgbwafReport0.Text = "Report?";
            btn_QueryRgbwafReport0.Click += btn_QueryRgbwafReport_Click;
            // 
            // btn_QueryRgbwafTemporary0
            // 
            btn_QueryRgbwafTemporary0.Location = new System.Drawing.Point(20, 37);
            btn_QueryRgbwafTemporary0.Name = "btn_QueryRgbwafTemporary0";
            btn_QueryRgbwafTemporary0.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporary0.TabIndex = 215;
            btn_QueryRgbwafTemporary0.Tag = "0";
            btn_QueryRgbwafTemporary0.Text = "Tempo?";
            btn_QueryRgbwafTemporary0.Click += btn_QueryRgbwafTemporary_Click;
            // 
            // label24
            // 
            label24.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label24.Location = new System.Drawing.Point(17, 41);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(208, 12);
            label24.TabIndex = 217;
            // 
            // label36
            // 
            label36.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label36.Location = new System.Drawing.Point(337, 41);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(13, 95);
            label36.TabIndex = 258;
            // 
            // label35
            // 
            label35.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label35.Location = new System.Drawing.Point(337, 167);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(13, 101);
            label35.TabIndex = 257;
            // 
            // colorRgbwafControl
            // 
            colorRgbwafControl.Location = new System.Drawing.Point(224, 23);
            colorRgbwafControl.Name = "colorRgbwafControl";
            colorRgbwafControl.Size = new System.Drawing.Size(82, 258);
            colorRgbwafControl.TabIndex = 0;
            // 
            // tabPage_RgbConfig
            // 
            tabPage_RgbConfig.Controls.Add(groupBox17);
            tabPage_RgbConfig.Controls.Add(groupBox15);
            tabPage_RgbConfig.Controls.Add(groupBox16);
            tabPage_RgbConfig.Location = new System.Drawing.Point(4, 40);
            tabPage_RgbConfig.Name = "tabPage_RgbConfig";
            tabPage_RgbConfig.Padding = new System.Windows.Forms.Padding(3);
            tabPage_RgbConfig.Size = new System.Drawing.Size(416, 434);
            tabPage_RgbConfig.TabIndex = 13;
            tabPage_RgbConfig.Text = "RGB-Config";
            tabPage_RgbConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(label102);
            groupBox16.Controls.Add(label101);
            groupBox16.Controls.Add(btn_SetEnabledChannels_0x0F);
            groupBox16.Controls.Add(btn_SetEnabledChannels_0x07);
            groupBox16.Controls.Add(byteControl_EnabledChannels);
            groupBox16.Controls.Add(btn_QueryEnabledChannels);
            groupBox16.Controls.Add(btn_SetEnabledChannels);
            groupBox16.Controls.Add(label96);
            groupBox16.Controls.Add(label97);
            groupBox16.Controls.Add(label94);
            groupBox16.Controls.Add(label95);
            groupBox16.Location = new System.Drawing.Point(6, 8);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new System.Drawing.Size(336, 153);
            groupBox16.TabIndex = 215;
            groupBox16.TabStop = false;
            groupBox16.Text = "Enabled channels";
            // 
            // byteControl_EnabledChannels
            // 
            byteControl_EnabledChannels.BackColor = System.Drawing.Color.Transparent;
            byteControl_EnabledChannels.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_EnabledChannels.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_EnabledChannels.DefaultWert = 0;
            byteControl_EnabledChannels.IgnoreInvalidValues = false;
            byteControl_EnabledChannels.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_EnabledChannels.InputMask = true;
            byteControl_EnabledChannels.InputMaskEnable = true;
            byteControl_EnabledChannels.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_EnabledChannels.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_EnabledChannels.Location = new System.Drawing.Point(135, 35);
            byteControl_EnabledChannels.MaxWert = 255;
            byteControl_EnabledChannels.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_EnabledChannels.MinWert = 0;
            byteControl_EnabledChannels.Name = "byteControl_EnabledChannels";
            byteControl_EnabledChannels.ReadOnly = false;
            byteControl_EnabledChannels.ShowDisableForMask = false;
            byteControl_EnabledChannels.ShowInvalid = false;
            byteControl_EnabledChannels.Size = new System.Drawing.Size(56, 20);
            byteControl_EnabledChannels.StartWithOne = false;
            byteControl_EnabledChannels.TabIndex = 179;
            byteControl_EnabledChannels.TextBackColor = System.Drawing.Color.White;
            byteControl_EnabledChannels.Valid = false;
            byteControl_EnabledChannels.ValidEnable = false;
            byteControl_EnabledChannels.Wert = 0;
            // 
            // btn_QueryEnabledChannels
            // 
            btn_QueryEnabledChannels.Location = new System.Drawing.Point(18, 35);
            btn_QueryEnabledChannels.Name = "btn_QueryEnabledChannels";
            btn_QueryEnabledChannels.Size = new System.Drawing.Size(92, 21);
            btn_QueryEnabledChannels.TabIndex = 166;
            btn_QueryEnabledChannels.Text = "Channels?";
            btn_QueryEnabledChannels.Click += btn_QueryEnabledChannels_Click;
            // 
            // btn_SetEnabledChannels
            // 
            btn_SetEnabledChannels.Location = new System.Drawing.Point(216, 36);
            btn_SetEnabledChannels.Name = "btn_SetEnabledChannels";
            btn_SetEnabledChannels.Size = new System.Drawing.Size(91, 21);
            btn_SetEnabledChannels.TabIndex = 169;
            btn_SetEnabledChannels.Text = "--> Channels";
            btn_SetEnabledChannels.Click += btn_SetEnabledChannels_Click;
            // 
            // label96
            // 
            label96.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label96.Location = new System.Drawing.Point(11, 40);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(127, 12);
            label96.TabIndex = 172;
            // 
            // label97
            // 
            label97.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label97.Location = new System.Drawing.Point(189, 40);
            label97.Name = "label97";
            label97.Size = new System.Drawing.Size(125, 12);
            label97.TabIndex = 178;
            // 
            // tab_Status
            // 
            tab_Status.Controls.Add(groupBox1);
            tab_Status.Controls.Add(groupBox5);
            tab_Status.Location = new System.Drawing.Point(4, 40);
            tab_Status.Name = "tab_Status";
            tab_Status.Padding = new System.Windows.Forms.Padding(3);
            tab_Status.Size = new System.Drawing.Size(416, 434);
            tab_Status.TabIndex = 5;
            tab_Status.Text = "Status";
            tab_Status.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btn_CopyReportToTemorary);
            groupBox1.Controls.Add(btn_QueryColorType_Temporary);
            groupBox1.Controls.Add(label39);
            groupBox1.Controls.Add(label63);
            groupBox1.Controls.Add(labelControl_ColorTypeText);
            groupBox1.Controls.Add(btn_QueryColorType_Report);
            groupBox1.Controls.Add(label60);
            groupBox1.Controls.Add(labelControl1);
            groupBox1.Controls.Add(label38);
            groupBox1.Controls.Add(label40);
            groupBox1.Controls.Add(byteControl_ColorType);
            groupBox1.Controls.Add(label64);
            groupBox1.Controls.Add(label80);
            groupBox1.Location = new System.Drawing.Point(3, 241);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(406, 142);
            groupBox1.TabIndex = 157;
            groupBox1.TabStop = false;
            groupBox1.Text = "Temporary/Report Colour Type";
            // 
            // btn_CopyReportToTemorary
            // 
            btn_CopyReportToTemorary.Location = new System.Drawing.Point(18, 108);
            btn_CopyReportToTemorary.Name = "btn_CopyReportToTemorary";
            btn_CopyReportToTemorary.Size = new System.Drawing.Size(98, 21);
            btn_CopyReportToTemorary.TabIndex = 213;
            btn_CopyReportToTemorary.Text = "Report -> Tempo";
            btn_CopyReportToTemorary.Click += btn_CopyReportToTemorary_Click;
            // 
            // btn_QueryColorType_Temporary
            // 
            btn_QueryColorType_Temporary.Location = new System.Drawing.Point(18, 40);
            btn_QueryColorType_Temporary.Name = "btn_QueryColorType_Temporary";
            btn_QueryColorType_Temporary.Size = new System.Drawing.Size(98, 21);
            btn_QueryColorType_Temporary.TabIndex = 126;
            btn_QueryColorType_Temporary.Text = "Temporary?";
            btn_QueryColorType_Temporary.Click += btn_QueryColorType_Temporary_Click;
            // 
            // label39
            // 
            label39.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label39.Location = new System.Drawing.Point(126, 44);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(16, 35);
            label39.TabIndex = 211;
            // 
            // label63
            // 
            label63.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label63.Location = new System.Drawing.Point(375, 61);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(10, 12);
            label63.TabIndex = 206;
            // 
            // labelControl_ColorTypeText
            // 
            labelControl_ColorTypeText.BackColor = System.Drawing.Color.White;
            labelControl_ColorTypeText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelControl_ColorTypeText.Location = new System.Drawing.Point(252, 56);
            labelControl_ColorTypeText.Name = "labelControl_ColorTypeText";
            labelControl_ColorTypeText.SaveBackColor = System.Drawing.Color.White;
            labelControl_ColorTypeText.SaveEnabled = true;
            labelControl_ColorTypeText.Size = new System.Drawing.Size(124, 23);
            labelControl_ColorTypeText.TabIndex = 146;
            labelControl_ColorTypeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_QueryColorType_Report
            // 
            btn_QueryColorType_Report.Location = new System.Drawing.Point(18, 74);
            btn_QueryColorType_Report.Name = "btn_QueryColorType_Report";
            btn_QueryColorType_Report.Size = new System.Drawing.Size(98, 21);
            btn_QueryColorType_Report.TabIndex = 209;
            btn_QueryColorType_Report.Text = "Report?";
            btn_QueryColorType_Report.Click += btn_QueryColorType_Report_Click;
            // 
            // label60
            // 
            label60.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label60.Location = new System.Drawing.Point(238, 61);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(16, 12);
            label60.TabIndex = 205;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl1.BackColor = System.Drawing.Color.Transparent;
            labelControl1.Location = new System.Drawing.Point(153, 40);
            labelControl1.Name = "labelControl1";
            labelControl1.SaveBackColor = System.Drawing.Color.Transparent;
            labelControl1.SaveEnabled = true;
            labelControl1.Size = new System.Drawing.Size(223, 13);
            labelControl1.TabIndex = 208;
            labelControl1.Text = "Colour Type:";
            labelControl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            label38.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label38.Location = new System.Drawing.Point(15, 44);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(127, 12);
            label38.TabIndex = 210;
            // 
            // label40
            // 
            label40.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label40.Location = new System.Drawing.Point(15, 79);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(127, 12);
            label40.TabIndex = 212;
            // 
            // byteControl_ColorType
            // 
            byteControl_ColorType.BackColor = System.Drawing.Color.Transparent;
            byteControl_ColorType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_ColorType.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ColorType.DefaultWert = 0;
            byteControl_ColorType.IgnoreInvalidValues = false;
            byteControl_ColorType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_ColorType.InputMask = true;
            byteControl_ColorType.InputMaskEnable = true;
            byteControl_ColorType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ColorType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ColorType.Location = new System.Drawing.Point(156, 56);
            byteControl_ColorType.MaxWert = 255;
            byteControl_ColorType.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ColorType.MinWert = 0;
            byteControl_ColorType.Name = "byteControl_ColorType";
            byteControl_ColorType.ReadOnly = true;
            byteControl_ColorType.ShowDisableForMask = false;
            byteControl_ColorType.ShowInvalid = false;
            byteControl_ColorType.Size = new System.Drawing.Size(82, 20);
            byteControl_ColorType.StartWithOne = false;
            byteControl_ColorType.TabIndex = 137;
            byteControl_ColorType.TextBackColor = System.Drawing.Color.White;
            byteControl_ColorType.Valid = false;
            byteControl_ColorType.ValidEnable = false;
            byteControl_ColorType.Wert = 0;
            // 
            // label64
            // 
            label64.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label64.Location = new System.Drawing.Point(126, 61);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(36, 12);
            label64.TabIndex = 207;
            // 
            // label80
            // 
            label80.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label80.Location = new System.Drawing.Point(14, 112);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(109, 12);
            label80.TabIndex = 214;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(check_Status7);
            groupBox5.Controls.Add(check_Status6);
            groupBox5.Controls.Add(check_Status5);
            groupBox5.Controls.Add(check_Status4);
            groupBox5.Controls.Add(check_Status3);
            groupBox5.Controls.Add(check_Status2);
            groupBox5.Controls.Add(check_Status1);
            groupBox5.Controls.Add(check_Status0);
            groupBox5.Controls.Add(btn_QueryColourStatus);
            groupBox5.Location = new System.Drawing.Point(4, 8);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(406, 212);
            groupBox5.TabIndex = 156;
            groupBox5.TabStop = false;
            // 
            // check_Status7
            // 
            check_Status7.BackColor = System.Drawing.Color.Transparent;
            check_Status7.CheckedSave = false;
            check_Status7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status7.EnabledSave = true;
            check_Status7.Location = new System.Drawing.Point(8, 188);
            check_Status7.Name = "check_Status7";
            check_Status7.Size = new System.Drawing.Size(160, 20);
            check_Status7.TabIndex = 136;
            check_Status7.Text = "Colour type RGBWAF active";
            check_Status7.UseVisualStyleBackColor = false;
            // 
            // check_Status6
            // 
            check_Status6.BackColor = System.Drawing.Color.Transparent;
            check_Status6.CheckedSave = false;
            check_Status6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status6.EnabledSave = true;
            check_Status6.Location = new System.Drawing.Point(8, 168);
            check_Status6.Name = "check_Status6";
            check_Status6.Size = new System.Drawing.Size(220, 20);
            check_Status6.TabIndex = 135;
            check_Status6.Text = "Colour type primary/primaries N active";
            check_Status6.UseVisualStyleBackColor = false;
            // 
            // check_Status5
            // 
            check_Status5.BackColor = System.Drawing.Color.Transparent;
            check_Status5.CheckedSave = false;
            check_Status5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status5.EnabledSave = true;
            check_Status5.Location = new System.Drawing.Point(8, 148);
            check_Status5.Name = "check_Status5";
            check_Status5.Size = new System.Drawing.Size(132, 20);
            check_Status5.TabIndex = 134;
            check_Status5.Text = "Colour type mired active";
            check_Status5.UseVisualStyleBackColor = false;
            // 
            // check_Status4
            // 
            check_Status4.BackColor = System.Drawing.Color.Transparent;
            check_Status4.CheckedSave = false;
            check_Status4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status4.EnabledSave = true;
            check_Status4.Location = new System.Drawing.Point(8, 128);
            check_Status4.Name = "check_Status4";
            check_Status4.Size = new System.Drawing.Size(132, 20);
            check_Status4.TabIndex = 133;
            check_Status4.Text = "Colour type xy active";
            check_Status4.UseVisualStyleBackColor = false;
            // 
            // check_Status3
            // 
            check_Status3.BackColor = System.Drawing.Color.Transparent;
            check_Status3.CheckedSave = false;
            check_Status3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status3.EnabledSave = true;
            check_Status3.Location = new System.Drawing.Point(8, 104);
            check_Status3.Name = "check_Status3";
            check_Status3.Size = new System.Drawing.Size(180, 20);
            check_Status3.TabIndex = 132;
            check_Status3.Text = "Auto calibration successful";
            check_Status3.UseVisualStyleBackColor = false;
            // 
            // check_Status2
            // 
            check_Status2.BackColor = System.Drawing.Color.Transparent;
            check_Status2.CheckedSave = false;
            check_Status2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status2.EnabledSave = true;
            check_Status2.Location = new System.Drawing.Point(8, 84);
            check_Status2.Name = "check_Status2";
            check_Status2.Size = new System.Drawing.Size(184, 20);
            check_Status2.TabIndex = 131;
            check_Status2.Text = "Auto calibration running";
            check_Status2.UseVisualStyleBackColor = false;
            // 
            // check_Status1
            // 
            check_Status1.BackColor = System.Drawing.Color.Transparent;
            check_Status1.CheckedSave = false;
            check_Status1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status1.EnabledSave = true;
            check_Status1.Location = new System.Drawing.Point(8, 64);
            check_Status1.Name = "check_Status1";
            check_Status1.Size = new System.Drawing.Size(124, 20);
            check_Status1.TabIndex = 130;
            check_Status1.Text = "Tc out of range";
            check_Status1.UseVisualStyleBackColor = false;
            // 
            // check_Status0
            // 
            check_Status0.BackColor = System.Drawing.Color.Transparent;
            check_Status0.CheckedSave = false;
            check_Status0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status0.EnabledSave = true;
            check_Status0.Location = new System.Drawing.Point(8, 44);
            check_Status0.Name = "check_Status0";
            check_Status0.Size = new System.Drawing.Size(144, 20);
            check_Status0.TabIndex = 129;
            check_Status0.Text = "colour point out of range";
            check_Status0.UseVisualStyleBackColor = false;
            // 
            // btn_QueryColourStatus
            // 
            btn_QueryColourStatus.Location = new System.Drawing.Point(8, 16);
            btn_QueryColourStatus.Name = "btn_QueryColourStatus";
            btn_QueryColourStatus.Size = new System.Drawing.Size(120, 21);
            btn_QueryColourStatus.TabIndex = 126;
            btn_QueryColourStatus.Text = "Query Colour Status";
            btn_QueryColourStatus.Click += btn_QueryColourStatus_Click;
            // 
            // tab_Feature
            // 
            tab_Feature.Controls.Add(groupBox3);
            tab_Feature.Controls.Add(groupBox6);
            tab_Feature.Location = new System.Drawing.Point(4, 40);
            tab_Feature.Name = "tab_Feature";
            tab_Feature.Padding = new System.Windows.Forms.Padding(3);
            tab_Feature.Size = new System.Drawing.Size(416, 434);
            tab_Feature.TabIndex = 4;
            tab_Feature.Text = "Feature";
            tab_Feature.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(check_ColourTypeFeature7);
            groupBox3.Controls.Add(check_ColourTypeFeature6);
            groupBox3.Controls.Add(check_ColourTypeFeature5);
            groupBox3.Controls.Add(check_ColourTypeFeature4);
            groupBox3.Controls.Add(check_ColourTypeFeature3);
            groupBox3.Controls.Add(check_ColourTypeFeature2);
            groupBox3.Controls.Add(check_ColourTypeFeature1);
            groupBox3.Controls.Add(check_ColourTypeFeature0);
            groupBox3.Controls.Add(btn_QueryColorTypeFeatures);
            groupBox3.Location = new System.Drawing.Point(4, 228);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(406, 212);
            groupBox3.TabIndex = 158;
            groupBox3.TabStop = false;
            // 
            // check_ColourTypeFeature7
            // 
            check_ColourTypeFeature7.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature7.CheckedSave = false;
            check_ColourTypeFeature7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature7.EnabledSave = true;
            check_ColourTypeFeature7.Location = new System.Drawing.Point(8, 188);
            check_ColourTypeFeature7.Name = "check_ColourTypeFeature7";
            check_ColourTypeFeature7.Size = new System.Drawing.Size(208, 20);
            check_ColourTypeFeature7.TabIndex = 144;
            check_ColourTypeFeature7.Text = "Number of RGBWAF cannals bit 2";
            check_ColourTypeFeature7.UseVisualStyleBackColor = false;
            // 
            // check_ColourTypeFeature6
            // 
            check_ColourTypeFeature6.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature6.CheckedSave = false;
            check_ColourTypeFeature6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature6.EnabledSave = true;
            check_ColourTypeFeature6.Location = new System.Drawing.Point(8, 168);
            check_ColourTypeFeature6.Name = "check_ColourTypeFeature6";
            check_ColourTypeFeature6.Size = new System.Drawing.Size(204, 20);
            check_ColourTypeFeature6.TabIndex = 143;
            check_ColourTypeFeature6.Text = "Number of RGBWAF cannals bit 1";
            check_ColourTypeFeature6.UseVisualStyleBackColor = false;
            // 
            // check_ColourTypeFeature5
            // 
            check_ColourTypeFeature5.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature5.CheckedSave = false;
            check_ColourTypeFeature5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature5.EnabledSave = true;
            check_ColourTypeFeature5.Location = new System.Drawing.Point(8, 148);
            check_ColourTypeFeature5.Name = "check_ColourTypeFeature5";
            check_ColourTypeFeature5.Size = new System.Drawing.Size(216, 20);
            check_ColourTypeFeature5.TabIndex = 142;
            check_ColourTypeFeature5.Text = "Number of RGBWAF cannals bit 0";
            check_ColourTypeFeature5.UseVisualStyleBackColor = false;
            // 
            // check_ColourTypeFeature4
            // 
            check_ColourTypeFeature4.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature4.CheckedSave = false;
            check_ColourTypeFeature4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature4.EnabledSave = true;
            check_ColourTypeFeature4.Location = new System.Drawing.Point(8, 128);
            check_ColourTypeFeature4.Name = "check_ColourTypeFeature4";
            check_ColourTypeFeature4.Size = new System.Drawing.Size(172, 20);
            check_ColourTypeFeature4.TabIndex = 141;
            check_ColourTypeFeature4.Text = "Number of primaries bit 2";
            check_ColourTypeFeature4.UseVisualStyleBackColor = false;
            // 
            // check_ColourTypeFeature3
            // 
            check_ColourTypeFeature3.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature3.CheckedSave = false;
            check_ColourTypeFeature3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature3.EnabledSave = true;
            check_ColourTypeFeature3.Location = new System.Drawing.Point(8, 104);
            check_ColourTypeFeature3.Name = "check_ColourTypeFeature3";
            check_ColourTypeFeature3.Size = new System.Drawing.Size(160, 20);
            check_ColourTypeFeature3.TabIndex = 140;
            check_ColourTypeFeature3.Text = "Number of primaries bit 1";
            check_ColourTypeFeature3.UseVisualStyleBackColor = false;
            // 
            // check_ColourTypeFeature2
            // 
            check_ColourTypeFeature2.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature2.CheckedSave = false;
            check_ColourTypeFeature2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature2.EnabledSave = true;
            check_ColourTypeFeature2.Location = new System.Drawing.Point(8, 84);
            check_ColourTypeFeature2.Name = "check_ColourTypeFeature2";
            check_ColourTypeFeature2.Size = new System.Drawing.Size(176, 20);
            check_ColourTypeFeature2.TabIndex = 139;
            check_ColourTypeFeature2.Text = "Number of primaries bit 0";
            check_ColourTypeFeature2.UseVisualStyleBackColor = false;
            // 
            // check_ColourTypeFeature1
            // 
            check_ColourTypeFeature1.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature1.CheckedSave = false;
            check_ColourTypeFeature1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature1.EnabledSave = true;
            check_ColourTypeFeature1.Location = new System.Drawing.Point(8, 64);
            check_ColourTypeFeature1.Name = "check_ColourTypeFeature1";
            check_ColourTypeFeature1.Size = new System.Drawing.Size(128, 20);
            check_ColourTypeFeature1.TabIndex = 138;
            check_ColourTypeFeature1.Text = "Colour temperature capable";
            check_ColourTypeFeature1.UseVisualStyleBackColor = false;
            // 
            // check_ColourTypeFeature0
            // 
            check_ColourTypeFeature0.BackColor = System.Drawing.Color.Transparent;
            check_ColourTypeFeature0.CheckedSave = false;
            check_ColourTypeFeature0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ColourTypeFeature0.EnabledSave = true;
            check_ColourTypeFeature0.Location = new System.Drawing.Point(8, 44);
            check_ColourTypeFeature0.Name = "check_ColourTypeFeature0";
            check_ColourTypeFeature0.Size = new System.Drawing.Size(84, 20);
            check_ColourTypeFeature0.TabIndex = 137;
            check_ColourTypeFeature0.Text = "xy capable";
            check_ColourTypeFeature0.UseVisualStyleBackColor = false;
            // 
            // btn_QueryColorTypeFeatures
            // 
            btn_QueryColorTypeFeatures.Location = new System.Drawing.Point(8, 16);
            btn_QueryColorTypeFeatures.Name = "btn_QueryColorTypeFeatures";
            btn_QueryColorTypeFeatures.Size = new System.Drawing.Size(156, 21);
            btn_QueryColorTypeFeatures.TabIndex = 125;
            btn_QueryColorTypeFeatures.Text = "Query Colour Type Features";
            btn_QueryColorTypeFeatures.Click += btn_QueryColorTypeFeatures_Click;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(btn_StartAutocalibration);
            groupBox6.Controls.Add(btn_AutomaticActivationOff);
            groupBox6.Controls.Add(btn_AutomaticActivationOn);
            groupBox6.Controls.Add(check_GearFeature7);
            groupBox6.Controls.Add(check_GearFeature6);
            groupBox6.Controls.Add(check_GearFeature5);
            groupBox6.Controls.Add(check_GearFeature4);
            groupBox6.Controls.Add(check_GearFeature3);
            groupBox6.Controls.Add(check_GearFeature2);
            groupBox6.Controls.Add(check_GearFeature1);
            groupBox6.Controls.Add(check_GearFeature0);
            groupBox6.Controls.Add(btn_QueryGearFeatures);
            groupBox6.Location = new System.Drawing.Point(4, 8);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(406, 212);
            groupBox6.TabIndex = 157;
            groupBox6.TabStop = false;
            // 
            // btn_StartAutocalibration
            // 
            btn_StartAutocalibration.Location = new System.Drawing.Point(239, 167);
            btn_StartAutocalibration.Name = "btn_StartAutocalibration";
            btn_StartAutocalibration.Size = new System.Drawing.Size(149, 21);
            btn_StartAutocalibration.TabIndex = 147;
            btn_StartAutocalibration.Text = "Start Autocalibration";
            btn_StartAutocalibration.Click += btn_StartAutocalibration_Click;
            // 
            // btn_AutomaticActivationOff
            // 
            btn_AutomaticActivationOff.Location = new System.Drawing.Point(239, 71);
            btn_AutomaticActivationOff.Name = "btn_AutomaticActivationOff";
            btn_AutomaticActivationOff.Size = new System.Drawing.Size(149, 21);
            btn_AutomaticActivationOff.TabIndex = 146;
            btn_AutomaticActivationOff.Text = "Automatic Activation Off";
            btn_AutomaticActivationOff.Click += btn_AutomaticActivationOff_Click;
            // 
            // btn_AutomaticActivationOn
            // 
            btn_AutomaticActivationOn.Location = new System.Drawing.Point(239, 44);
            btn_AutomaticActivationOn.Name = "btn_AutomaticActivationOn";
            btn_AutomaticActivationOn.Size = new System.Drawing.Size(149, 21);
            btn_AutomaticActivationOn.TabIndex = 145;
            btn_AutomaticActivationOn.Text = "Automatic Activation On";
            btn_AutomaticActivationOn.Click += btn_AutomaticActivationOn_Click;
            // 
            // check_GearFeature7
            // 
            check_GearFeature7.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature7.CheckedSave = false;
            check_GearFeature7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature7.EnabledSave = true;
            check_GearFeature7.Location = new System.Drawing.Point(8, 188);
            check_GearFeature7.Name = "check_GearFeature7";
            check_GearFeature7.Size = new System.Drawing.Size(208, 20);
            check_GearFeature7.TabIndex = 144;
            check_GearFeature7.Text = "Auto calibration recovery supported";
            check_GearFeature7.UseVisualStyleBackColor = false;
            // 
            // check_GearFeature6
            // 
            check_GearFeature6.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature6.CheckedSave = false;
            check_GearFeature6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature6.EnabledSave = true;
            check_GearFeature6.Location = new System.Drawing.Point(8, 168);
            check_GearFeature6.Name = "check_GearFeature6";
            check_GearFeature6.Size = new System.Drawing.Size(172, 20);
            check_GearFeature6.TabIndex = 143;
            check_GearFeature6.Text = "Auto calibration supported";
            check_GearFeature6.UseVisualStyleBackColor = false;
            // 
            // check_GearFeature5
            // 
            check_GearFeature5.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature5.CheckedSave = false;
            check_GearFeature5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature5.EnabledSave = true;
            check_GearFeature5.Location = new System.Drawing.Point(8, 148);
            check_GearFeature5.Name = "check_GearFeature5";
            check_GearFeature5.Size = new System.Drawing.Size(164, 20);
            check_GearFeature5.TabIndex = 142;
            check_GearFeature5.Text = "Reserved";
            check_GearFeature5.UseVisualStyleBackColor = false;
            // 
            // check_GearFeature4
            // 
            check_GearFeature4.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature4.CheckedSave = false;
            check_GearFeature4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature4.EnabledSave = true;
            check_GearFeature4.Location = new System.Drawing.Point(8, 128);
            check_GearFeature4.Name = "check_GearFeature4";
            check_GearFeature4.Size = new System.Drawing.Size(104, 20);
            check_GearFeature4.TabIndex = 141;
            check_GearFeature4.Text = "Reserved";
            check_GearFeature4.UseVisualStyleBackColor = false;
            // 
            // check_GearFeature3
            // 
            check_GearFeature3.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature3.CheckedSave = false;
            check_GearFeature3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature3.EnabledSave = true;
            check_GearFeature3.Location = new System.Drawing.Point(8, 104);
            check_GearFeature3.Name = "check_GearFeature3";
            check_GearFeature3.Size = new System.Drawing.Size(104, 20);
            check_GearFeature3.TabIndex = 140;
            check_GearFeature3.Text = "Reserved";
            check_GearFeature3.UseVisualStyleBackColor = false;
            // 
            // check_GearFeature2
            // 
            check_GearFeature2.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature2.CheckedSave = false;
            check_GearFeature2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature2.EnabledSave = true;
            check_GearFeature2.Location = new System.Drawing.Point(8, 84);
            check_GearFeature2.Name = "check_GearFeature2";
            check_GearFeature2.Size = new System.Drawing.Size(116, 20);
            check_GearFeature2.TabIndex = 139;
            check_GearFeature2.Text = "Reserved";
            check_GearFeature2.UseVisualStyleBackColor = false;
            // 
            // check_GearFeature1
            // 
            check_GearFeature1.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature1.CheckedSave = false;
            check_GearFeature1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature1.EnabledSave = true;
            check_GearFeature1.Location = new System.Drawing.Point(8, 64);
            check_GearFeature1.Name = "check_GearFeature1";
            check_GearFeature1.Size = new System.Drawing.Size(192, 20);
            check_GearFeature1.TabIndex = 138;
            check_GearFeature1.Text = "Reserved";
            check_GearFeature1.UseVisualStyleBackColor = false;
            // 
            // check_GearFeature0
            // 
            check_GearFeature0.BackColor = System.Drawing.Color.Transparent;
            check_GearFeature0.CheckedSave = false;
            check_GearFeature0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_GearFeature0.EnabledSave = true;
            check_GearFeature0.Location = new System.Drawing.Point(8, 44);
            check_GearFeature0.Name = "check_GearFeature0";
            check_GearFeature0.Size = new System.Drawing.Size(188, 20);
            check_GearFeature0.TabIndex = 137;
            check_GearFeature0.Text = "Automatic Activation";
            check_GearFeature0.UseVisualStyleBackColor = false;
            // 
            // btn_QueryGearFeatures
            // 
            btn_QueryGearFeatures.Location = new System.Drawing.Point(8, 16);
            btn_QueryGearFeatures.Name = "btn_QueryGearFeatures";
            btn_QueryGearFeatures.Size = new System.Drawing.Size(156, 21);
            btn_QueryGearFeatures.TabIndex = 125;
            btn_QueryGearFeatures.Text = "Query Gear Features / Status";
            btn_QueryGearFeatures.Click += btn_QueryGearFeatures_Click;
            // 
            // tab_PrimaryConfig
            // 
            tab_PrimaryConfig.Controls.Add(groupBox2);
            tab_PrimaryConfig.Location = new System.Drawing.Point(4, 40);
            tab_PrimaryConfig.Name = "tab_PrimaryConfig";
            tab_PrimaryConfig.Padding = new System.Windows.Forms.Padding(3);
            tab_PrimaryConfig.Size = new System.Drawing.Size(416, 434);
            tab_PrimaryConfig.TabIndex = 9;
            tab_PrimaryConfig.Text = "Config";
            tab_PrimaryConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(colorXYControl_Primary_X);
            groupBox2.Controls.Add(colorXYControl_Primary_Y);
            groupBox2.Controls.Add(btn_QueryPrimaryConfig);
            groupBox2.Controls.Add(labelControl5);
            groupBox2.Controls.Add(label84);
            groupBox2.Controls.Add(combo_Index);
            groupBox2.Controls.Add(label83);
            groupBox2.Controls.Add(uShortControl_PirmaryTY);
            groupBox2.Controls.Add(label82);
            groupBox2.Controls.Add(label86);
            groupBox2.Controls.Add(label79);
            groupBox2.Controls.Add(label85);
            groupBox2.Controls.Add(labelControl4);
            groupBox2.Controls.Add(label77);
            groupBox2.Controls.Add(labelControl3);
            groupBox2.Controls.Add(labelControl2);
            groupBox2.Controls.Add(btn_StorePrimaryConfig);
            groupBox2.Controls.Add(label78);
            groupBox2.Location = new System.Drawing.Point(6, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(404, 159);
            groupBox2.TabIndex = 248;
            groupBox2.TabStop = false;
            groupBox2.Text = "Primary N Configuration Data";
            // 
            // colorXYControl_Primary_X
            // 
            colorXYControl_Primary_X.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorXYControl_Primary_X.ColorXY = 0.5D;
            colorXYControl_Primary_X.DefaultWert = 32768;
            colorXYControl_Primary_X.Dtr = 0;
            colorXYControl_Primary_X.Dtr1 = 128;
            colorXYControl_Primary_X.High = 128;
            colorXYControl_Primary_X.InputMask = true;
            colorXYControl_Primary_X.InputMaskEnable = true;
            colorXYControl_Primary_X.InputMode = Common.Controls.TypColorXYControlInputMode.ColorXY;
            colorXYControl_Primary_X.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorXYControl_Primary_X.Location = new System.Drawing.Point(185, 36);
            colorXYControl_Primary_X.Low = 0;
            colorXYControl_Primary_X.MaximumSize = new System.Drawing.Size(150, 200);
            colorXYControl_Primary_X.MaxWert = 65534;
            colorXYControl_Primary_X.MinimumSize = new System.Drawing.Size(20, 20);
            colorXYControl_Primary_X.MinWert = 0;
            colorXYControl_Primary_X.Name = "colorXYControl_Primary_X";
            colorXYControl_Primary_X.ReadOnly = false;
            colorXYControl_Primary_X.Size = new System.Drawing.Size(85, 21);
            colorXYControl_Primary_X.TabIndex = 232;
            colorXYControl_Primary_X.TextBackColor = System.Drawing.Color.White;
            colorXYControl_Primary_X.Wert = 32768;
            // 
            // colorXYControl_Primary_Y
            // 
            colorXYControl_Primary_Y.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorXYControl_Primary_Y.ColorXY = 0.5D;
            colorXYControl_Primary_Y.DefaultWert = 32768;
            colorXYControl_Primary_Y.Dtr = 0;
            colorXYControl_Primary_Y.Dtr1 = 128;
            colorXYControl_Primary_Y.High = 128;
            colorXYControl_Primary_Y.InputMask = true;
            colorXYControl_Primary_Y.InputMaskEnable = true;
            colorXYControl_Primary_Y.InputMode = Common.Controls.TypColorXYControlInputMode.ColorXY;
            colorXYControl_Primary_Y.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorXYControl_Primary_Y.Location = new System.Drawing.Point(185, 76);
            colorXYControl_Primary_Y.Low = 0;
            colorXYControl_Primary_Y.MaximumSize = new System.Drawing.Size(150, 200);
            colorXYControl_Primary_Y.MaxWert = 65534;
            colorXYControl_Primary_Y.MinimumSize = new System.Drawing.Size(20, 20);
            colorXYControl_Primary_Y.MinWert = 0;
            colorXYControl_Primary_Y.Name = "colorXYControl_Primary_Y";
            colorXYControl_Primary_Y.ReadOnly = false;
            colorXYControl_Primary_Y.Size = new System.Drawing.Size(85, 21);
            colorXYControl_Primary_Y.TabIndex = 234;
            colorXYControl_Primary_Y.TextBackColor = System.Drawing.Color.White;
            colorXYControl_Primary_Y.Wert = 32768;
            // 
            // btn_QueryPrimaryConfig
            // 
            btn_QueryPrimaryConfig.Location = new System.Drawing.Point(67, 76);
            btn_QueryPrimaryConfig.Name = "btn_QueryPrimaryConfig";
            btn_QueryPrimaryConfig.Size = new System.Drawing.Size(92, 21);
            btn_QueryPrimaryConfig.TabIndex = 228;
            btn_QueryPrimaryConfig.Text = "?";
            btn_QueryPrimaryConfig.Click += btn_QueryPrimaryConfig_Click;
            // 
            // labelControl5
            // 
            labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl5.BackColor = System.Drawing.Color.Transparent;
            labelControl5.Location = new System.Drawing.Point(16, 60);
            labelControl5.Name = "labelControl5";
            labelControl5.SaveBackColor = System.Drawing.Color.Transparent;
            labelControl5.SaveEnabled = true;
            labelControl5.Size = new System.Drawing.Size(44, 13);
            labelControl5.TabIndex = 247;
            labelControl5.Text = "N:";
            labelControl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label84
            // 
            label84.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label84.Location = new System.Drawing.Point(278, 41);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(11, 91);
            label84.TabIndex = 239;
            // 
            // combo_Index
            // 
            combo_Index.Location = new System.Drawing.Point(16, 76);
            combo_Index.Name = "combo_Index";
            combo_Index.Size = new System.Drawing.Size(44, 21);
            combo_Index.TabIndex = 246;
            // 
            // label83
            // 
            label83.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label83.Location = new System.Drawing.Point(165, 41);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(10, 82);
            label83.TabIndex = 238;
            // 
            // uShortControl_PirmaryTY
            // 
            uShortControl_PirmaryTY.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uShortControl_PirmaryTY.DefaultWert = 0;
            uShortControl_PirmaryTY.Dtr1 = 0;
            uShortControl_PirmaryTY.Dtr2 = 0;
            uShortControl_PirmaryTY.High = 0;
            uShortControl_PirmaryTY.InputMask = true;
            uShortControl_PirmaryTY.InputMaskEnable = true;
            uShortControl_PirmaryTY.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            uShortControl_PirmaryTY.Location = new System.Drawing.Point(185, 116);
            uShortControl_PirmaryTY.Low = 0;
            uShortControl_PirmaryTY.MaximumSize = new System.Drawing.Size(150, 20);
            uShortControl_PirmaryTY.MaxWert = 65535;
            uShortControl_PirmaryTY.MinimumSize = new System.Drawing.Size(20, 20);
            uShortControl_PirmaryTY.MinWert = 0;
            uShortControl_PirmaryTY.Name = "uShortControl_PirmaryTY";
            uShortControl_PirmaryTY.ReadOnly = false;
            uShortControl_PirmaryTY.Size = new System.Drawing.Size(85, 20);
            uShortControl_PirmaryTY.TabIndex = 243;
            uShortControl_PirmaryTY.TextBackColor = System.Drawing.Color.White;
            uShortControl_PirmaryTY.Valid = false;
            uShortControl_PirmaryTY.ValidEnable = false;
            uShortControl_PirmaryTY.Wert = 0;
            // 
            // label82
            // 
            label82.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label82.Location = new System.Drawing.Point(167, 41);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(22, 12);
            label82.TabIndex = 233;
            // 
            // label86
            // 
            label86.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label86.Location = new System.Drawing.Point(267, 120);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(22, 12);
            label86.TabIndex = 245;
            // 
            // label79
            // 
            label79.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label79.Location = new System.Drawing.Point(8, 80);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(182, 12);
            label79.TabIndex = 235;
            // 
            // label85
            // 
            label85.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label85.Location = new System.Drawing.Point(165, 120);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(22, 12);
            label85.TabIndex = 244;
            // 
            // labelControl4
            // 
            labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl4.BackColor = System.Drawing.Color.Transparent;
            labelControl4.Location = new System.Drawing.Point(185, 100);
            labelControl4.Name = "labelControl4";
            labelControl4.SaveBackColor = System.Drawing.Color.Transparent;
            labelControl4.SaveEnabled = true;
            labelControl4.Size = new System.Drawing.Size(85, 13);
            labelControl4.TabIndex = 242;
            labelControl4.Text = "TY:";
            labelControl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label77
            // 
            label77.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label77.Location = new System.Drawing.Point(267, 41);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(22, 12);
            label77.TabIndex = 237;
            // 
            // labelControl3
            // 
            labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl3.BackColor = System.Drawing.Color.Transparent;
            labelControl3.Location = new System.Drawing.Point(185, 60);
            labelControl3.Name = "labelControl3";
            labelControl3.SaveBackColor = System.Drawing.Color.Transparent;
            labelControl3.SaveEnabled = true;
            labelControl3.Size = new System.Drawing.Size(85, 13);
            labelControl3.TabIndex = 241;
            labelControl3.Text = "y:";
            labelControl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelControl2
            // 
            labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl2.BackColor = System.Drawing.Color.Transparent;
            labelControl2.Location = new System.Drawing.Point(185, 20);
            labelControl2.Name = "labelControl2";
            labelControl2.SaveBackColor = System.Drawing.Color.Transparent;
            labelControl2.SaveEnabled = true;
            labelControl2.Size = new System.Drawing.Size(85, 13);
            labelControl2.TabIndex = 240;
            labelControl2.Text = "x:";
            labelControl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_StorePrimaryConfig
            // 
            btn_StorePrimaryConfig.Location = new System.Drawing.Point(295, 76);
            btn_StorePrimaryConfig.Name = "btn_StorePrimaryConfig";
            btn_StorePrimaryConfig.Size = new System.Drawing.Size(91, 21);
            btn_StorePrimaryConfig.TabIndex = 229;
            btn_StorePrimaryConfig.Text = "-->";
            btn_StorePrimaryConfig.Click += btn_StorePrimaryConfig_Click;
            // 
            // label78
            // 
            label78.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label78.Location = new System.Drawing.Point(267, 80);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(124, 12);
            label78.TabIndex = 236;
            // 
            // tab_Misk
            // 
            tab_Misk.Controls.Add(groupBox4);
            tab_Misk.Controls.Add(check_16Bit);
            tab_Misk.Location = new System.Drawing.Point(4, 40);
            tab_Misk.Name = "tab_Misk";
            tab_Misk.Padding = new System.Windows.Forms.Padding(3);
            tab_Misk.Size = new System.Drawing.Size(416, 434);
            tab_Misk.TabIndex = 0;
            tab_Misk.Text = "Misc";
            tab_Misk.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(label44);
            groupBox4.Controls.Add(btn_QueryVersion);
            groupBox4.Controls.Add(byteControl_Version);
            groupBox4.Controls.Add(label43);
            groupBox4.Location = new System.Drawing.Point(13, 22);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(280, 80);
            groupBox4.TabIndex = 213;
            groupBox4.TabStop = false;
            groupBox4.Text = "Extendet Version Number";
            // 
            // label44
            // 
            label44.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label44.Location = new System.Drawing.Point(203, 32);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(10, 12);
            label44.TabIndex = 133;
            // 
            // btn_QueryVersion
            // 
            btn_QueryVersion.Location = new System.Drawing.Point(12, 28);
            btn_QueryVersion.Name = "btn_QueryVersion";
            btn_QueryVersion.Size = new System.Drawing.Size(100, 21);
            btn_QueryVersion.TabIndex = 130;
            btn_QueryVersion.Text = "Version?";
            btn_QueryVersion.Click += btn_QueryVersion_Click;
            // 
            // byteControl_Version
            // 
            byteControl_Version.BackColor = System.Drawing.Color.Transparent;
            byteControl_Version.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Version.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Version.DefaultWert = 0;
            byteControl_Version.IgnoreInvalidValues = false;
            byteControl_Version.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Version.InputMask = false;
            byteControl_Version.InputMaskEnable = true;
            byteControl_Version.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Version.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Version.Location = new System.Drawing.Point(128, 28);
            byteControl_Version.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Version.MaxWert = 255;
            byteControl_Version.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Version.MinWert = 0;
            byteControl_Version.Name = "byteControl_Version";
            byteControl_Version.ReadOnly = true;
            byteControl_Version.ShowDisableForMask = false;
            byteControl_Version.ShowInvalid = false;
            byteControl_Version.Size = new System.Drawing.Size(76, 20);
            byteControl_Version.StartWithOne = false;
            byteControl_Version.TabIndex = 131;
            byteControl_Version.TextBackColor = System.Drawing.Color.White;
            byteControl_Version.Valid = false;
            byteControl_Version.ValidEnable = false;
            byteControl_Version.Wert = 0;
            // 
            // label43
            // 
            label43.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label43.Location = new System.Drawing.Point(8, 32);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(122, 12);
            label43.TabIndex = 132;
            // 
            // check_16Bit
            // 
            check_16Bit.AutoSize = true;
            check_16Bit.CheckedSave = false;
            check_16Bit.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_16Bit.EnabledSave = true;
            check_16Bit.Location = new System.Drawing.Point(240, 348);
            check_16Bit.Name = "check_16Bit";
            check_16Bit.Size = new System.Drawing.Size(53, 17);
            check_16Bit.TabIndex = 212;
            check_16Bit.Text = "16 Bit";
            check_16Bit.UseVisualStyleBackColor = true;
            check_16Bit.Visible = false;
            // 
            // tabPage_RgbMapping
            // 
            tabPage_RgbMapping.Controls.Add(groupBox12);
            tabPage_RgbMapping.Location = new System.Drawing.Point(4, 40);
            tabPage_RgbMapping.Name = "tabPage_RgbMapping";
            tabPage_RgbMapping.Padding = new System.Windows.Forms.Padding(3);
            tabPage_RgbMapping.Size = new System.Drawing.Size(416, 434);
            tabPage_RgbMapping.TabIndex = 10;
            tabPage_RgbMapping.Text = "RGB-Mapping";
            tabPage_RgbMapping.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(radioButton_RgbwafControl_Wert11);
            groupBox12.Controls.Add(radioButton_RgbwafControl_Wert10);
            groupBox12.Controls.Add(radioButton_RgbwafControl_Wert01);
            groupBox12.Controls.Add(radioButton_RgbwafControl_Wert00);
            groupBox12.Controls.Add(btn_StoreTemporaryRgbwafControl);
            groupBox12.Controls.Add(btn_QueryReportRgbwafControl);
            groupBox12.Controls.Add(btn_QueryActualRgbwafControl);
            groupBox12.Controls.Add(btn_QueryTemporaryRgbwafControl);
            groupBox12.Controls.Add(label81);
            groupBox12.Controls.Add(checkBoxField_RgbwafControl5);
            groupBox12.Controls.Add(checkBoxField_RgbwafControl4);
            groupBox12.Controls.Add(checkBoxField_RgbwafControl3);
            groupBox12.Controls.Add(checkBoxField_RgbwafControl2);
            groupBox12.Controls.Add(checkBoxField_RgbwafControl1);
            groupBox12.Controls.Add(checkBoxField_RgbwafControl0);
            groupBox12.Controls.Add(label87);
            groupBox12.Location = new System.Drawing.Point(6, 3);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(404, 188);
            groupBox12.TabIndex = 0;
            groupBox12.TabStop = false;
            groupBox12.Text = "RGBWAF Control";
            // 
            // radioButton_RgbwafControl_Wert11
            // 
            radioButton_RgbwafControl_Wert11.AutoSize = true;
            radioButton_RgbwafControl_Wert11.CheckedSave = false;
            radioButton_RgbwafControl_Wert11.EnabledSave = true;
            radioButton_RgbwafControl_Wert11.Location = new System.Drawing.Point(228, 80);
            radioButton_RgbwafControl_Wert11.Name = "radioButton_RgbwafControl_Wert11";
            radioButton_RgbwafControl_Wert11.Size = new System.Drawing.Size(66, 17);
            radioButton_RgbwafControl_Wert11.TabIndex = 224;
            radioButton_RgbwafControl_Wert11.TabStop = true;
            radioButton_RgbwafControl_Wert11.Text = "reserved";
            radioButton_RgbwafControl_Wert11.UseVisualStyleBackColor = true;
            // 
            // radioButton_RgbwafControl_Wert10
            // 
            radioButton_RgbwafControl_Wert10.AutoSize = true;
            radioButton_RgbwafControl_Wert10.CheckedSave = false;
            radioButton_RgbwafControl_Wert10.EnabledSave = true;
            radioButton_RgbwafControl_Wert10.Location = new System.Drawing.Point(228, 60);
            radioButton_RgbwafControl_Wert10.Name = "radioButton_RgbwafControl_Wert10";
            radioButton_RgbwafControl_Wert10.Size = new System.Drawing.Size(112, 17);
            radioButton_RgbwafControl_Wert10.TabIndex = 223;
            radioButton_RgbwafControl_Wert10.TabStop = true;
            radioButton_RgbwafControl_Wert10.Text = "Normalised control";
            radioButton_RgbwafControl_Wert10.UseVisualStyleBackColor = true;
            // 
            // radioButton_RgbwafControl_Wert01
            // 
            radioButton_RgbwafControl_Wert01.AutoSize = true;
            radioButton_RgbwafControl_Wert01.CheckedSave = false;
            radioButton_RgbwafControl_Wert01.EnabledSave = true;
            radioButton_RgbwafControl_Wert01.Location = new System.Drawing.Point(228, 40);
            radioButton_RgbwafControl_Wert01.Name = "radioButton_RgbwafControl_Wert01";
            radioButton_RgbwafControl_Wert01.Size = new System.Drawing.Size(90, 17);
            radioButton_RgbwafControl_Wert01.TabIndex = 222;
            radioButton_RgbwafControl_Wert01.TabStop = true;
            radioButton_RgbwafControl_Wert01.Text = "Colour control";
            radioButton_RgbwafControl_Wert01.UseVisualStyleBackColor = true;
            // 
            // radioButton_RgbwafControl_Wert00
            // 
            radioButton_RgbwafControl_Wert00.AutoSize = true;
            radioButton_RgbwafControl_Wert00.CheckedSave = false;
            radioButton_RgbwafControl_Wert00.EnabledSave = true;
            radioButton_RgbwafControl_Wert00.Location = new System.Drawing.Point(228, 20);
            radioButton_RgbwafControl_Wert00.Name = "radioButton_RgbwafControl_Wert00";
            radioButton_RgbwafControl_Wert00.Size = new System.Drawing.Size(99, 17);
            radioButton_RgbwafControl_Wert00.TabIndex = 221;
            radioButton_RgbwafControl_Wert00.TabStop = true;
            radioButton_RgbwafControl_Wert00.Text = "Channel control";
            radioButton_RgbwafControl_Wert00.UseVisualStyleBackColor = true;
            // 
            // btn_StoreTemporaryRgbwafControl
            // 
            btn_StoreTemporaryRgbwafControl.Location = new System.Drawing.Point(262, 129);
            btn_StoreTemporaryRgbwafControl.Name = "btn_StoreTemporaryRgbwafControl";
            btn_StoreTemporaryRgbwafControl.Size = new System.Drawing.Size(98, 21);
            btn_StoreTemporaryRgbwafControl.TabIndex = 219;
            btn_StoreTemporaryRgbwafControl.Text = "->Tempo";
            btn_StoreTemporaryRgbwafControl.Click += btn_StoreTemporaryRgbwafControl_Click;
            // 
            // btn_QueryReportRgbwafControl
            // 
            btn_QueryReportRgbwafControl.Location = new System.Drawing.Point(149, 156);
            btn_QueryReportRgbwafControl.Name = "btn_QueryReportRgbwafControl";
            btn_QueryReportRgbwafControl.Size = new System.Drawing.Size(98, 21);
            btn_QueryReportRgbwafControl.TabIndex = 218;
            btn_QueryReportRgbwafControl.Text = "Report?";
            btn_QueryReportRgbwafControl.Click += btn_QueryReportRgbwafControl_Click;
            // 
            // btn_QueryActualRgbwafControl
            // 
            btn_QueryActualRgbwafControl.Location = new System.Drawing.Point(262, 156);
            btn_QueryActualRgbwafControl.Name = "btn_QueryActualRgbwafControl";
            btn_QueryActualRgbwafControl.Size = new System.Drawing.Size(98, 21);
            btn_QueryActualRgbwafControl.TabIndex = 217;
            btn_QueryActualRgbwafControl.Text = "Actual?";
            btn_QueryActualRgbwafControl.Click += btn_QueryActualRgbwafControl_Click;
            // 
            // btn_QueryTemporaryRgbwafControl
            // 
            btn_QueryTemporaryRgbwafControl.Location = new System.Drawing.Point(34, 156);
            btn_QueryTemporaryRgbwafControl.Name = "btn_QueryTemporaryRgbwafControl";
            btn_QueryTemporaryRgbwafControl.Size = new System.Drawing.Size(98, 21);
            btn_QueryTemporaryRgbwafControl.TabIndex = 215;
            btn_QueryTemporaryRgbwafControl.Text = "Tempo?";
            btn_QueryTemporaryRgbwafControl.Click += btn_QueryTemporaryRgbwafControl_Click;
            // 
            // label81
            // 
            label81.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label81.Location = new System.Drawing.Point(30, 160);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(335, 12);
            label81.TabIndex = 216;
            // 
            // checkBoxField_RgbwafControl5
            // 
            checkBoxField_RgbwafControl5.BackColor = System.Drawing.Color.Transparent;
            checkBoxField_RgbwafControl5.CheckedSave = false;
            checkBoxField_RgbwafControl5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            checkBoxField_RgbwafControl5.EnabledSave = true;
            checkBoxField_RgbwafControl5.Location = new System.Drawing.Point(97, 119);
            checkBoxField_RgbwafControl5.Name = "checkBoxField_RgbwafControl5";
            checkBoxField_RgbwafControl5.Size = new System.Drawing.Size(112, 20);
            checkBoxField_RgbwafControl5.TabIndex = 143;
            checkBoxField_RgbwafControl5.Text = "Freecolour Linked";
            checkBoxField_RgbwafControl5.UseVisualStyleBackColor = false;
            // 
            // checkBoxField_RgbwafControl4
            // 
            checkBoxField_RgbwafControl4.BackColor = System.Drawing.Color.Transparent;
            checkBoxField_RgbwafControl4.CheckedSave = false;
            checkBoxField_RgbwafControl4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            checkBoxField_RgbwafControl4.EnabledSave = true;
            checkBoxField_RgbwafControl4.Location = new System.Drawing.Point(97, 99);
            checkBoxField_RgbwafControl4.Name = "checkBoxField_RgbwafControl4";
            checkBoxField_RgbwafControl4.Size = new System.Drawing.Size(99, 20);
            checkBoxField_RgbwafControl4.TabIndex = 142;
            checkBoxField_RgbwafControl4.Text = "Amber Linked";
            checkBoxField_RgbwafControl4.UseVisualStyleBackColor = false;
            // 
            // checkBoxField_RgbwafControl3
            // 
            checkBoxField_RgbwafControl3.BackColor = System.Drawing.Color.Transparent;
            checkBoxField_RgbwafControl3.CheckedSave = false;
            checkBoxField_RgbwafControl3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            checkBoxField_RgbwafControl3.EnabledSave = true;
            checkBoxField_RgbwafControl3.Location = new System.Drawing.Point(97, 79);
            checkBoxField_RgbwafControl3.Name = "checkBoxField_RgbwafControl3";
            checkBoxField_RgbwafControl3.Size = new System.Drawing.Size(99, 20);
            checkBoxField_RgbwafControl3.TabIndex = 141;
            checkBoxField_RgbwafControl3.Text = "White Linked";
            checkBoxField_RgbwafControl3.UseVisualStyleBackColor = false;
            // 
            // checkBoxField_RgbwafControl2
            // 
            checkBoxField_RgbwafControl2.BackColor = System.Drawing.Color.Transparent;
            checkBoxField_RgbwafControl2.CheckedSave = false;
            checkBoxField_RgbwafControl2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            checkBoxField_RgbwafControl2.EnabledSave = true;
            checkBoxField_RgbwafControl2.Location = new System.Drawing.Point(97, 59);
            checkBoxField_RgbwafControl2.Name = "checkBoxField_RgbwafControl2";
            checkBoxField_RgbwafControl2.Size = new System.Drawing.Size(99, 20);
            checkBoxField_RgbwafControl2.TabIndex = 140;
            checkBoxField_RgbwafControl2.Text = "Blue Linked";
            checkBoxField_RgbwafControl2.UseVisualStyleBackColor = false;
            // 
            // checkBoxField_RgbwafControl1
            // 
            checkBoxField_RgbwafControl1.BackColor = System.Drawing.Color.Transparent;
            checkBoxField_RgbwafControl1.CheckedSave = false;
            checkBoxField_RgbwafControl1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            checkBoxField_RgbwafControl1.EnabledSave = true;
            checkBoxField_RgbwafControl1.Location = new System.Drawing.Point(97, 39);
            checkBoxField_RgbwafControl1.Name = "checkBoxField_RgbwafControl1";
            checkBoxField_RgbwafControl1.Size = new System.Drawing.Size(99, 20);
            checkBoxField_RgbwafControl1.TabIndex = 139;
            checkBoxField_RgbwafControl1.Text = "Green Linked";
            checkBoxField_RgbwafControl1.UseVisualStyleBackColor = false;
            // 
            // checkBoxField_RgbwafControl0
            // 
            checkBoxField_RgbwafControl0.BackColor = System.Drawing.Color.Transparent;
            checkBoxField_RgbwafControl0.CheckedSave = false;
            checkBoxField_RgbwafControl0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            checkBoxField_RgbwafControl0.EnabledSave = true;
            checkBoxField_RgbwafControl0.Location = new System.Drawing.Point(97, 19);
            checkBoxField_RgbwafControl0.Name = "checkBoxField_RgbwafControl0";
            checkBoxField_RgbwafControl0.Size = new System.Drawing.Size(99, 20);
            checkBoxField_RgbwafControl0.TabIndex = 138;
            checkBoxField_RgbwafControl0.Text = "Red Linked";
            checkBoxField_RgbwafControl0.UseVisualStyleBackColor = false;
            // 
            // label87
            // 
            label87.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label87.Location = new System.Drawing.Point(259, 133);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(106, 12);
            label87.TabIndex = 220;
            // 
            // tabPage_ColorValues
            // 
            tabPage_ColorValues.Controls.Add(groupBox14);
            tabPage_ColorValues.Location = new System.Drawing.Point(4, 40);
            tabPage_ColorValues.Name = "tabPage_ColorValues";
            tabPage_ColorValues.Padding = new System.Windows.Forms.Padding(3);
            tabPage_ColorValues.Size = new System.Drawing.Size(416, 434);
            tabPage_ColorValues.TabIndex = 12;
            tabPage_ColorValues.Text = "Color Values";
            tabPage_ColorValues.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(byteControl_ColorValue_16bit);
            groupBox14.Controls.Add(label93);
            groupBox14.Controls.Add(btn_QueryColorValue_16bit);
            groupBox14.Controls.Add(label92);
            groupBox14.Controls.Add(byteControl_ColorValue_Dtr);
            groupBox14.Controls.Add(radioButton_ColorValue_Value);
            groupBox14.Controls.Add(radioButton_ColorValue_List);
            groupBox14.Controls.Add(byteControl_ColorValue_8bit);
            groupBox14.Controls.Add(btn_QueryColorValue_8bit);
            groupBox14.Controls.Add(label16);
            groupBox14.Controls.Add(label89);
            groupBox14.Controls.Add(comboBox_ColorValue_Dtr);
            groupBox14.Controls.Add(label91);
            groupBox14.Controls.Add(label90);
            groupBox14.Location = new System.Drawing.Point(4, 8);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new System.Drawing.Size(336, 187);
            groupBox14.TabIndex = 214;
            groupBox14.TabStop = false;
            groupBox14.Text = "Query Color Value";
            // 
            // byteControl_ColorValue_16bit
            // 
            byteControl_ColorValue_16bit.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ColorValue_16bit.ColorTemperatur = 2500;
            byteControl_ColorValue_16bit.DefaultMired = 400;
            byteControl_ColorValue_16bit.Dtr = 144;
            byteControl_ColorValue_16bit.Dtr1 = 1;
            byteControl_ColorValue_16bit.Dtr2 = 0;
            byteControl_ColorValue_16bit.High = 1;
            byteControl_ColorValue_16bit.InputMask = true;
            byteControl_ColorValue_16bit.InputMaskEnable = true;
            byteControl_ColorValue_16bit.InputMode = Common.Controls.TypColorTempControlInputMode.Hex;
            byteControl_ColorValue_16bit.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ColorValue_16bit.Location = new System.Drawing.Point(135, 140);
            byteControl_ColorValue_16bit.Low = 144;
            byteControl_ColorValue_16bit.MaximumSize = new System.Drawing.Size(150, 200);
            byteControl_ColorValue_16bit.MaxMired = 65534;
            byteControl_ColorValue_16bit.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ColorValue_16bit.MinMired = 1;
            byteControl_ColorValue_16bit.Mired = 400;
            byteControl_ColorValue_16bit.Name = "byteControl_ColorValue_16bit";
            byteControl_ColorValue_16bit.ReadOnly = false;
            byteControl_ColorValue_16bit.Size = new System.Drawing.Size(84, 20);
            byteControl_ColorValue_16bit.TabIndex = 181;
            byteControl_ColorValue_16bit.TextBackColor = System.Drawing.Color.White;
            // 
            // label93
            // 
            label93.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label93.Location = new System.Drawing.Point(212, 145);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(20, 10);
            label93.TabIndex = 189;
            // 
            // btn_QueryColorValue_16bit
            // 
            btn_QueryColorValue_16bit.Location = new System.Drawing.Point(17, 140);
            btn_QueryColorValue_16bit.Name = "btn_QueryColorValue_16bit";
            btn_QueryColorValue_16bit.Size = new System.Drawing.Size(92, 21);
            btn_QueryColorValue_16bit.TabIndex = 187;
            btn_QueryColorValue_16bit.Text = "16 bit?";
            btn_QueryColorValue_16bit.Click += btn_QueryColorValue_16bit_Click;
            // 
            // label92
            // 
            label92.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label92.Location = new System.Drawing.Point(13, 145);
            label92.Name = "label92";
            label92.Size = new System.Drawing.Size(127, 12);
            label92.TabIndex = 188;
            // 
            // byteControl_ColorValue_Dtr
            // 
            byteControl_ColorValue_Dtr.BackColor = System.Drawing.Color.Transparent;
            byteControl_ColorValue_Dtr.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_ColorValue_Dtr.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ColorValue_Dtr.DefaultWert = 0;
            byteControl_ColorValue_Dtr.IgnoreInvalidValues = false;
            byteControl_ColorValue_Dtr.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_ColorValue_Dtr.InputMask = true;
            byteControl_ColorValue_Dtr.InputMaskEnable = true;
            byteControl_ColorValue_Dtr.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ColorValue_Dtr.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ColorValue_Dtr.Location = new System.Drawing.Point(18, 70);
            byteControl_ColorValue_Dtr.MaxWert = 255;
            byteControl_ColorValue_Dtr.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ColorValue_Dtr.MinWert = 0;
            byteControl_ColorValue_Dtr.Name = "byteControl_ColorValue_Dtr";
            byteControl_ColorValue_Dtr.ReadOnly = false;
            byteControl_ColorValue_Dtr.ShowDisableForMask = false;
            byteControl_ColorValue_Dtr.ShowInvalid = false;
            byteControl_ColorValue_Dtr.Size = new System.Drawing.Size(56, 20);
            byteControl_ColorValue_Dtr.StartWithOne = false;
            byteControl_ColorValue_Dtr.TabIndex = 185;
            byteControl_ColorValue_Dtr.TextBackColor = System.Drawing.Color.White;
            byteControl_ColorValue_Dtr.Valid = false;
            byteControl_ColorValue_Dtr.ValidEnable = false;
            byteControl_ColorValue_Dtr.Visible = false;
            byteControl_ColorValue_Dtr.Wert = 0;
            // 
            // radioButton_ColorValue_Value
            // 
            radioButton_ColorValue_Value.AutoSize = true;
            radioButton_ColorValue_Value.Location = new System.Drawing.Point(104, 37);
            radioButton_ColorValue_Value.Name = "radioButton_ColorValue_Value";
            radioButton_ColorValue_Value.Size = new System.Drawing.Size(67, 17);
            radioButton_ColorValue_Value.TabIndex = 183;
            radioButton_ColorValue_Value.Text = "By Value";
            radioButton_ColorValue_Value.UseVisualStyleBackColor = true;
            radioButton_ColorValue_Value.Click += radioButton_ColorValue_CheckedChanged;
            // 
            // radioButton_ColorValue_List
            // 
            radioButton_ColorValue_List.AutoSize = true;
            radioButton_ColorValue_List.Checked = true;
            radioButton_ColorValue_List.Location = new System.Drawing.Point(18, 37);
            radioButton_ColorValue_List.Name = "radioButton_ColorValue_List";
            radioButton_ColorValue_List.Size = new System.Drawing.Size(56, 17);
            radioButton_ColorValue_List.TabIndex = 182;
            radioButton_ColorValue_List.TabStop = true;
            radioButton_ColorValue_List.Text = "By List";
            radioButton_ColorValue_List.UseVisualStyleBackColor = true;
            radioButton_ColorValue_List.Click += radioButton_ColorValue_CheckedChanged;
            // 
            // byteControl_ColorValue_8bit
            // 
            byteControl_ColorValue_8bit.BackColor = System.Drawing.Color.Transparent;
            byteControl_ColorValue_8bit.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_ColorValue_8bit.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ColorValue_8bit.DefaultWert = 0;
            byteControl_ColorValue_8bit.IgnoreInvalidValues = false;
            byteControl_ColorValue_8bit.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_ColorValue_8bit.InputMask = true;
            byteControl_ColorValue_8bit.InputMaskEnable = true;
            byteControl_ColorValue_8bit.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ColorValue_8bit.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ColorValue_8bit.Location = new System.Drawing.Point(135, 108);
            byteControl_ColorValue_8bit.MaxWert = 255;
            byteControl_ColorValue_8bit.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ColorValue_8bit.MinWert = 0;
            byteControl_ColorValue_8bit.Name = "byteControl_ColorValue_8bit";
            byteControl_ColorValue_8bit.ReadOnly = false;
            byteControl_ColorValue_8bit.ShowDisableForMask = false;
            byteControl_ColorValue_8bit.ShowInvalid = false;
            byteControl_ColorValue_8bit.Size = new System.Drawing.Size(56, 20);
            byteControl_ColorValue_8bit.StartWithOne = false;
            byteControl_ColorValue_8bit.TabIndex = 179;
            byteControl_ColorValue_8bit.TextBackColor = System.Drawing.Color.White;
            byteControl_ColorValue_8bit.Valid = false;
            byteControl_ColorValue_8bit.ValidEnable = false;
            byteControl_ColorValue_8bit.Wert = 0;
            // 
            // btn_QueryColorValue_8bit
            // 
            btn_QueryColorValue_8bit.Location = new System.Drawing.Point(18, 108);
            btn_QueryColorValue_8bit.Name = "btn_QueryColorValue_8bit";
            btn_QueryColorValue_8bit.Size = new System.Drawing.Size(92, 21);
            btn_QueryColorValue_8bit.TabIndex = 166;
            btn_QueryColorValue_8bit.Text = "8 bit?";
            btn_QueryColorValue_8bit.Click += btn_QueryColorValue_8bit_Click;
            // 
            // label16
            // 
            label16.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label16.Location = new System.Drawing.Point(14, 113);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(127, 12);
            label16.TabIndex = 172;
            // 
            // label89
            // 
            label89.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label89.Location = new System.Drawing.Point(189, 113);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(43, 12);
            label89.TabIndex = 178;
            // 
            // comboBox_ColorValue_Dtr
            // 
            comboBox_ColorValue_Dtr.FormattingEnabled = true;
            comboBox_ColorValue_Dtr.Location = new System.Drawing.Point(18, 69);
            comboBox_ColorValue_Dtr.Name = "comboBox_ColorValue_Dtr";
            comboBox_ColorValue_Dtr.Size = new System.Drawing.Size(282, 21);
            comboBox_ColorValue_Dtr.TabIndex = 180;
            // 
            // label91
            // 
            label91.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label91.Location = new System.Drawing.Point(39, 73);
            label91.Name = "label91";
            label91.Size = new System.Drawing.Size(20, 82);
            label91.TabIndex = 186;
            // 
            // label90
            // 
            label90.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label90.Location = new System.Drawing.Point(15, 73);
            label90.Name = "label90";
            label90.Size = new System.Drawing.Size(291, 12);
            label90.TabIndex = 184;
            // 
            // btn_StoreRgbwafTemporaryColourControl
            // 
            btn_StoreRgbwafTemporaryColourControl.Location = new System.Drawing.Point(313, 293);
            btn_StoreRgbwafTemporaryColourControl.Name = "btn_StoreRgbwafTemporaryColourControl";
            btn_StoreRgbwafTemporaryColourControl.Size = new System.Drawing.Size(59, 21);
            btn_StoreRgbwafTemporaryColourControl.TabIndex = 266;
            btn_StoreRgbwafTemporaryColourControl.Tag = "5";
            btn_StoreRgbwafTemporaryColourControl.Text = "-->";
            btn_StoreRgbwafTemporaryColourControl.Click += btn_StoreRgbwafTemporaryColourControl_Click;
            // 
            // label98
            // 
            label98.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label98.Location = new System.Drawing.Point(208, 297);
            label98.Name = "label98";
            label98.Size = new System.Drawing.Size(169, 12);
            label98.TabIndex = 267;
            // 
            // btn_QueryRgbwafActualColourControl
            // 
            btn_QueryRgbwafActualColourControl.Location = new System.Drawing.Point(150, 293);
            btn_QueryRgbwafActualColourControl.Name = "btn_QueryRgbwafActualColourControl";
            btn_QueryRgbwafActualColourControl.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafActualColourControl.TabIndex = 265;
            btn_QueryRgbwafActualColourControl.Tag = "5";
            btn_QueryRgbwafActualColourControl.Text = "Actual?";
            btn_QueryRgbwafActualColourControl.Click += btn_QueryRgbwafActualColourControl_Click;
            // 
            // btn_QueryRgbwafReportColourControl
            // 
            btn_QueryRgbwafReportColourControl.Location = new System.Drawing.Point(85, 293);
            btn_QueryRgbwafReportColourControl.Name = "btn_QueryRgbwafReportColourControl";
            btn_QueryRgbwafReportColourControl.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafReportColourControl.TabIndex = 263;
            btn_QueryRgbwafReportColourControl.Tag = "5";
            btn_QueryRgbwafReportColourControl.Text = "Report?";
            btn_QueryRgbwafReportColourControl.Click += btn_QueryRgbwafReportColourControl_Click;
            // 
            // btn_QueryRgbwafTemporaryColourControl
            // 
            btn_QueryRgbwafTemporaryColourControl.Location = new System.Drawing.Point(20, 293);
            btn_QueryRgbwafTemporaryColourControl.Name = "btn_QueryRgbwafTemporaryColourControl";
            btn_QueryRgbwafTemporaryColourControl.Size = new System.Drawing.Size(59, 21);
            btn_QueryRgbwafTemporaryColourControl.TabIndex = 262;
            btn_QueryRgbwafTemporaryColourControl.Tag = "5";
            btn_QueryRgbwafTemporaryColourControl.Text = "Tempo?";
            btn_QueryRgbwafTemporaryColourControl.Click += btn_QueryRgbwafTemporaryColourControl_Click;
            // 
            // label99
            // 
            label99.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label99.Location = new System.Drawing.Point(17, 297);
            label99.Name = "label99";
            label99.Size = new System.Drawing.Size(196, 12);
            label99.TabIndex = 264;
            // 
            // colorRgbwafColourControl
            // 
            colorRgbwafColourControl.BackColor = System.Drawing.Color.Transparent;
            colorRgbwafColourControl.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            colorRgbwafColourControl.ClearTextBackColor = System.Drawing.Color.DarkGray;
            colorRgbwafColourControl.DefaultWert = 0;
            colorRgbwafColourControl.IgnoreInvalidValues = false;
            colorRgbwafColourControl.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            colorRgbwafColourControl.InputMask = true;
            colorRgbwafColourControl.InputMaskEnable = true;
            colorRgbwafColourControl.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            colorRgbwafColourControl.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            colorRgbwafColourControl.Location = new System.Drawing.Point(224, 293);
            colorRgbwafColourControl.MaxWert = 255;
            colorRgbwafColourControl.MinimumSize = new System.Drawing.Size(20, 20);
            colorRgbwafColourControl.MinWert = 0;
            colorRgbwafColourControl.Name = "colorRgbwafColourControl";
            colorRgbwafColourControl.ReadOnly = false;
            colorRgbwafColourControl.ShowDisableForMask = false;
            colorRgbwafColourControl.ShowInvalid = false;
            colorRgbwafColourControl.Size = new System.Drawing.Size(56, 20);
            colorRgbwafColourControl.StartWithOne = false;
            colorRgbwafColourControl.TabIndex = 268;
            colorRgbwafColourControl.TextBackColor = System.Drawing.Color.White;
            colorRgbwafColourControl.Valid = false;
            colorRgbwafColourControl.ValidEnable = false;
            colorRgbwafColourControl.Wert = 0;
            // 
            // label100
            // 
            label100.AutoSize = true;
            label100.Location = new System.Drawing.Point(221, 277);
            label100.Name = "label100";
            label100.Size = new System.Drawing.Size(73, 13);
            label100.TabIndex = 269;
            label100.Text = "Colour Control";
            // 
            // btn_SetEnabledChannels_0x07
            // 
            btn_SetEnabledChannels_0x07.Location = new System.Drawing.Point(216, 77);
            btn_SetEnabledChannels_0x07.Name = "btn_SetEnabledChannels_0x07";
            btn_SetEnabledChannels_0x07.Size = new System.Drawing.Size(91, 21);
            btn_SetEnabledChannels_0x07.TabIndex = 180;
            btn_SetEnabledChannels_0x07.Text = "--> Channels";
            btn_SetEnabledChannels_0x07.Click += btn_SetEnabledChannels_0x07_Click;
            // 
            // btn_SetEnabledChannels_0x0F
            // 
            btn_SetEnabledChannels_0x0F.Location = new System.Drawing.Point(216, 118);
            btn_SetEnabledChannels_0x0F.Name = "btn_SetEnabledChannels_0x0F";
            btn_SetEnabledChannels_0x0F.Size = new System.Drawing.Size(91, 21);
            btn_SetEnabledChannels_0x0F.TabIndex = 181;
            btn_SetEnabledChannels_0x0F.Text = "--> Channels";
            btn_SetEnabledChannels_0x0F.Click += btn_SetEnabledChannels_0x0F_Click;
            // 
            // label94
            // 
            label94.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label94.Location = new System.Drawing.Point(189, 81);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(125, 12);
            label94.TabIndex = 182;
            // 
            // label95
            // 
            label95.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label95.Location = new System.Drawing.Point(189, 122);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(125, 12);
            label95.TabIndex = 183;
            // 
            // label101
            // 
            label101.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label101.Location = new System.Drawing.Point(135, 77);
            label101.Name = "label101";
            label101.Size = new System.Drawing.Size(56, 20);
            label101.TabIndex = 184;
            label101.Text = "0x07";
            label101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label102
            // 
            label102.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label102.Location = new System.Drawing.Point(135, 118);
            label102.Name = "label102";
            label102.Size = new System.Drawing.Size(56, 20);
            label102.TabIndex = 185;
            label102.Text = "0x0F";
            label102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(byteControl_PowerRatio);
            groupBox15.Controls.Add(btn_QueryPowerRatio);
            groupBox15.Controls.Add(label105);
            groupBox15.Controls.Add(label106);
            groupBox15.Location = new System.Drawing.Point(6, 167);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new System.Drawing.Size(336, 78);
            groupBox15.TabIndex = 216;
            groupBox15.TabStop = false;
            groupBox15.Text = "Power Ratio";
            // 
            // byteControl_PowerRatio
            // 
            byteControl_PowerRatio.BackColor = System.Drawing.Color.Transparent;
            byteControl_PowerRatio.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_PowerRatio.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_PowerRatio.DefaultWert = 0;
            byteControl_PowerRatio.IgnoreInvalidValues = false;
            byteControl_PowerRatio.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_PowerRatio.InputMask = true;
            byteControl_PowerRatio.InputMaskEnable = true;
            byteControl_PowerRatio.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_PowerRatio.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_PowerRatio.Location = new System.Drawing.Point(135, 35);
            byteControl_PowerRatio.MaxWert = 255;
            byteControl_PowerRatio.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_PowerRatio.MinWert = 0;
            byteControl_PowerRatio.Name = "byteControl_PowerRatio";
            byteControl_PowerRatio.ReadOnly = false;
            byteControl_PowerRatio.ShowDisableForMask = false;
            byteControl_PowerRatio.ShowInvalid = false;
            byteControl_PowerRatio.Size = new System.Drawing.Size(56, 20);
            byteControl_PowerRatio.StartWithOne = false;
            byteControl_PowerRatio.TabIndex = 179;
            byteControl_PowerRatio.TextBackColor = System.Drawing.Color.White;
            byteControl_PowerRatio.Valid = false;
            byteControl_PowerRatio.ValidEnable = false;
            byteControl_PowerRatio.Wert = 0;
            // 
            // btn_QueryPowerRatio
            // 
            btn_QueryPowerRatio.Location = new System.Drawing.Point(18, 35);
            btn_QueryPowerRatio.Name = "btn_QueryPowerRatio";
            btn_QueryPowerRatio.Size = new System.Drawing.Size(92, 21);
            btn_QueryPowerRatio.TabIndex = 166;
            btn_QueryPowerRatio.Text = "Pwer Ratio?";
            btn_QueryPowerRatio.Click += btn_QueryPowerRatio_Click;
            // 
            // label105
            // 
            label105.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label105.Location = new System.Drawing.Point(11, 40);
            label105.Name = "label105";
            label105.Size = new System.Drawing.Size(127, 12);
            label105.TabIndex = 172;
            // 
            // label106
            // 
            label106.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label106.Location = new System.Drawing.Point(189, 40);
            label106.Name = "label106";
            label106.Size = new System.Drawing.Size(10, 12);
            label106.TabIndex = 178;
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(byteControl_DeratingFactor);
            groupBox17.Controls.Add(btn_QueryDeratingFactor);
            groupBox17.Controls.Add(label103);
            groupBox17.Controls.Add(label104);
            groupBox17.Location = new System.Drawing.Point(6, 251);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new System.Drawing.Size(336, 78);
            groupBox17.TabIndex = 217;
            groupBox17.TabStop = false;
            groupBox17.Text = "Derating Factor";
            // 
            // byteControl_DeratingFactor
            // 
            byteControl_DeratingFactor.BackColor = System.Drawing.Color.Transparent;
            byteControl_DeratingFactor.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_DeratingFactor.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_DeratingFactor.DefaultWert = 0;
            byteControl_DeratingFactor.IgnoreInvalidValues = false;
            byteControl_DeratingFactor.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_DeratingFactor.InputMask = true;
            byteControl_DeratingFactor.InputMaskEnable = true;
            byteControl_DeratingFactor.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_DeratingFactor.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_DeratingFactor.Location = new System.Drawing.Point(135, 35);
            byteControl_DeratingFactor.MaxWert = 255;
            byteControl_DeratingFactor.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_DeratingFactor.MinWert = 0;
            byteControl_DeratingFactor.Name = "byteControl_DeratingFactor";
            byteControl_DeratingFactor.ReadOnly = false;
            byteControl_DeratingFactor.ShowDisableForMask = false;
            byteControl_DeratingFactor.ShowInvalid = false;
            byteControl_DeratingFactor.Size = new System.Drawing.Size(56, 20);
            byteControl_DeratingFactor.StartWithOne = false;
            byteControl_DeratingFactor.TabIndex = 179;
            byteControl_DeratingFactor.TextBackColor = System.Drawing.Color.White;
            byteControl_DeratingFactor.Valid = false;
            byteControl_DeratingFactor.ValidEnable = false;
            byteControl_DeratingFactor.Wert = 0;
            // 
            // btn_QueryDeratingFactor
            // 
            btn_QueryDeratingFactor.Location = new System.Drawing.Point(18, 35);
            btn_QueryDeratingFactor.Name = "btn_QueryDeratingFactor";
            btn_QueryDeratingFactor.Size = new System.Drawing.Size(92, 21);
            btn_QueryDeratingFactor.TabIndex = 166;
            btn_QueryDeratingFactor.Text = "Factor?";
            btn_QueryDeratingFactor.Click += btn_QueryDeratingFactor_Click;
            // 
            // label103
            // 
            label103.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label103.Location = new System.Drawing.Point(11, 40);
            label103.Name = "label103";
            label103.Size = new System.Drawing.Size(127, 12);
            label103.TabIndex = 172;
            // 
            // label104
            // 
            label104.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label104.Location = new System.Drawing.Point(189, 40);
            label104.Name = "label104";
            label104.Size = new System.Drawing.Size(10, 12);
            label104.TabIndex = 178;
            // 
            // ConsolePart209Control
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(tab);
            Name = "ConsolePart209Control";
            Size = new System.Drawing.Size(434, 478);
            tab.ResumeLayout(false);
            tab_Mired.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            tabPage_MiredConfig.ResumeLayout(false);
            groupBox13.ResumeLayout(false);
            tab_xy.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            tab_Primary.ResumeLayout(false);
            tab_RGB.ResumeLayout(false);
            tab_RGB.PerformLayout();
            tabPage_RgbConfig.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            tab_Status.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            tab_Feature.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            tab_PrimaryConfig.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            tab_Misk.ResumeLayout(false);
            tab_Misk.PerformLayout();
            groupBox4.ResumeLayout(false);
            tabPage_RgbMapping.ResumeLayout(false);
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            tabPage_ColorValues.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox17.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
