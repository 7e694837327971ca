/*
 * Builds a WinForms console page for DALI colour control gear (device type 8) and turns button
 * clicks into command sequences for the gear chosen through Selector. Each click handler builds a
 * DaliSequence. Where a value is needed, it first loads the data registers DTR1, DTR0 or DTR2,
 * sends enable device type 8 before each extended command, and passes the sequence to
 * Selector.SendDaliSequence with DaliPortContainer. A 16-bit colour temperature query is answered
 * in two parts: the high byte comes in the query reply, and the low byte is read back from DTR0,
 * each routed by a Dlg handler into a ColorTempControl. The constructor hides three tab pages,
 * clears every value display and fills the index and colour-value combos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DaliCommunication;

namespace DaliControlGear.Controls
{
	public partial class ConsolePart209Control : System.Windows.Forms.UserControl
	{
		// ===========================================================================
		private const byte conDeviceType = 8;
		
		// ---------------------------------------------------------------------------
		private DaliCommunication.Controls.HighByteControl2 selector;
		/// <summary>
		/// Supplies both the address byte (HighByteEins) that every extended command is sent with
		/// and the SendDaliSequence call that transmits the sequence. It must be assigned before
		/// any button is clicked; otherwise the click handlers throw a NullReferenceException when
		/// they read selector.HighByteEins.
		/// </summary>
		public DaliCommunication.Controls.HighByteControl2 Selector
		{
			get { return selector; }
			set { selector = value; }
		}
		
		/// <summary>
		/// Port container handed to selector.SendDaliSequence on every click; this control only
		/// stores it and never reads its contents.
		/// </summary>
		private DaliPortContainer daliPortContainer;
		public DaliPortContainer DaliPortContainer
		{
			get { return daliPortContainer;	}
			set { daliPortContainer = value; }
		}
		
		// ---------------------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Tab control holding the feature pages; the constructor removes some of its pages right
		/// after InitializeComponent.
		/// </summary>
		private TabControl tab;
		private TabPage tab_Misk;
		private TabPage tab_Mired;
		private Button btn_QueryPhysMaxMired;
		private Button btn_QueryPhysMinMired;
		private Button btn_QueryMaxMired;
		private Button btn_StoreMaxMired;
		private Label label26;
		private Button btn_QueryMinMired;
		private Button btn_StoreMinMired;
		private Label label5;
		private Button btn_QueryMired;
		private Button btn_StoreMired;
		private Button btn_TStepUp;
		private Label label2;
		private Button btn_TStepDown;
		private Label label4;
		private Label label28;
		private Label label29;
		private TabPage tab_Primary;
		private TabPage tab_Feature;
		private GroupBox groupBox6;
		private Common.Controls.CheckBoxField check_GearFeature7;
		private Common.Controls.CheckBoxField check_GearFeature6;
		private Common.Controls.CheckBoxField check_GearFeature5;
		private Common.Controls.CheckBoxField check_GearFeature4;
		private Common.Controls.CheckBoxField check_GearFeature3;
		private Common.Controls.CheckBoxField check_GearFeature2;
		private Common.Controls.CheckBoxField check_GearFeature1;
		private Common.Controls.CheckBoxField check_GearFeature0;
		private Button btn_QueryGearFeatures;
		private GroupBox groupBox5;
		private Common.Controls.CheckBoxField check_Status7;
		private Common.Controls.CheckBoxField check_Status6;
		private Common.Controls.CheckBoxField check_Status5;
		private Common.Controls.CheckBoxField check_Status4;
		private Common.Controls.CheckBoxField check_Status3;
		private Common.Controls.CheckBoxField check_Status2;
		private Common.Controls.CheckBoxField check_Status1;
		private Common.Controls.CheckBoxField check_Status0;
		private Button btn_QueryColourStatus;
		private GroupBox groupBox11;
		private GroupBox groupBox9;
		private Common.Controls.CheckBoxField check_16Bit;
		private Common.Controls.ColorTempControl colorTempControl_Mired;
		private Common.Controls.ColorTempControl colorTempControl_MaxMired;
		private Common.Controls.ColorTempControl colorTempControl_PhysMaxMired;
		private Common.Controls.ColorTempControl colorTempControl_MinMired;
		private Common.Controls.ColorTempControl colorTempControl_PhysMinMired;
		private GroupBox groupBox3;
		private Common.Controls.CheckBoxField check_ColourTypeFeature7;
		private Common.Controls.CheckBoxField check_ColourTypeFeature6;
		private Common.Controls.CheckBoxField check_ColourTypeFeature5;
		private Common.Controls.CheckBoxField check_ColourTypeFeature4;
		private Common.Controls.CheckBoxField check_ColourTypeFeature3;
		private Common.Controls.CheckBoxField check_ColourTypeFeature2;
		private Common.Controls.CheckBoxField check_ColourTypeFeature1;
		private Common.Controls.CheckBoxField check_ColourTypeFeature0;
		private Button btn_QueryColorTypeFeatures;
		private TabPage tab_Status;
		private TabPage tab_RGB;
		private GroupBox groupBox4;
		private Label label44;
		private Button btn_QueryVersion;
		private Common.Controls.ByteControl byteControl_Version;
		private Label label43;
		private GroupBox groupBox7;
		private Common.Controls.ColorTempControl colorTempControl_TemporaryMired;
		private Button btn_QueryTemporaryMired;
		private Button btn_StoreTemporaryMired;
		private Label label46;
		private Button btn_Aktivate_Mired;
		private Label label45;
		private Button btn_StorePhysMinMired;
		private Label label48;
		private Label label49;
		private Label label50;
		private Label label51;
		private Label label47;
		private Button btn_StorePhysMaxMired;
		private TabPage tab_xy;
		private GroupBox groupBox8;
		private Button btn_X_Up;
		private Button btn_X_Down;
		private Label label52;
		private Button btn_QueryXY;
		private Button btn_StoreXY;
		private Label label53;
		private Label label54;
		private Common.Controls.ColorXYControl colorXYControl_X;
		private GroupBox groupBox10;
		private Common.Controls.ColorXYControl colorXYControl_Y;
		private Button btn_Y_Up;
		private Button btn_Y_Down;
		private Label label55;
		private Label label58;
		private Common.Controls.ColorXYControl colorXYControl_TemporaryY;
		private Button btn_QueryTemporaryY;
		private Button btn_StoreTemporaryY;
		private Label label57;
		private Common.Controls.ColorXYControl colorXYControl_TemporaryX;
		private Button btn_QueryTemporaryX;
		private Button btn_StoreTemporaryX;
		private Label label62;
		private Button btn_QueryColorType_Temporary;
		private Common.Controls.ByteControl byteControl_ColorType;
		private Label label64;
		private Common.Controls.LabelControl labelControl_ColorTypeText;
		private Label label63;
		private Label label60;
		private Label label67;
		private Label label66;
		private Label label65;
		private Label label68;
		private Label label69;
		private Common.Controls.ColorPrimariesControl colorPrimariesControl;
		private Button btn_QueryPrimaryReport0;
		private Button btn_QueryPrimaryTemporary0;
		private Button btn_StorePrimaryTemporary0;
		private Label label1;
		private Label label3;
		private Button btn_QueryPrimaryActual0;
		private Button btn_QueryPrimaryActual4;
		private Button btn_QueryPrimaryReport4;
		private Button btn_QueryPrimaryTemporary4;
		private Label label9;
		private Button btn_QueryPrimaryActual3;
		private Button btn_QueryPrimaryReport3;
		private Button btn_QueryPrimaryTemporary3;
		private Label label8;
		private Button btn_QueryPrimaryActual2;
		private Button btn_QueryPrimaryReport2;
		private Button btn_QueryPrimaryTemporary2;
		private Label label7;
		private Button btn_QueryPrimaryActual1;
		private Button btn_QueryPrimaryReport1;
		private Button btn_QueryPrimaryTemporary1;
		private Label label6;
		private Button btn_StorePrimaryTemporary5;
		private Label label15;
		private Button btn_StorePrimaryTemporary3;
		private Label label14;
		private Button btn_StorePrimaryTemporary4;
		private Label label13;
		private Button btn_StorePrimaryTemporary2;
		private Label label12;
		private Button btn_StorePrimaryTemporary1;
		private Label label11;
		private Button btn_QueryPrimaryActual5;
		private Button btn_QueryPrimaryReport5;
		private Button btn_QueryPrimaryTemporary5;
		private Label label10;
		private Button btn_QueryRgbwafActualAll;
		private Button btn_QueryRgbwafReportAll;
		private Button btn_QueryRgbwafTemporaryAll;
		private Label label18;
		private Button btn_QueryRgbwafActual5;
		private Button btn_QueryRgbwafReport5;
		private Button btn_QueryRgbwafTemporary5;
		private Label label19;
		private Button btn_QueryRgbwafActual4;
		private Button btn_QueryRgbwafReport4;
		private Button btn_QueryRgbwafTemporary4;
		private Label label20;
		private Button btn_QueryRgbwafActual3;
		private Button btn_QueryRgbwafReport3;
		private Button btn_QueryRgbwafTemporary3;
		private Label label21;
		private Button btn_QueryRgbwafActual2;
		private Button btn_QueryRgbwafReport2;
		private Button btn_QueryRgbwafTemporary2;
		private Label label22;
		private Button btn_QueryRgbwafActual1;
		private Button btn_QueryRgbwafReport1;
		private Button btn_QueryRgbwafTemporary1;
		private Label label23;
		private Button btn_QueryRgbwafActual0;
		private Button btn_QueryRgbwafReport0;
		private Button btn_QueryRgbwafTemporary0;
		private Label label24;
		private Common.Controls.ColorRgbwafControl colorRgbwafControl;
		private Button btn_StoreRgbwafTemporaryAll;
		private Label label25;
		private Label label27;
		private Label label30;
		private Button btn_StoreRgbwafTemporaryWaf;
		private Label label31;
		private Label label32;
		private Button btn_StoreRgbwafTemporaryRgb;
		private Label label33;
		private Label label34;
		private Label label37;
		private Label label36;
		private Label label35;
		private Label label39;
		private Button btn_QueryColorType_Report;
		private Common.Controls.LabelControl labelControl1;
		private Label label38;
		private Label label40;
		private GroupBox groupBox1;
		private Button btn_QueryReportMired;
		private Label label42;
		private Label label41;
		private Label label59;
		private Label label71;
		private Label label72;
		private Label label70;
		private Button btn_QueryReportY;
		private Label label73;
		private Label label74;
		private Button btn_QueryReportX;
		private Label label75;
		private Label label61;
		private Button btn_AutomaticActivationOn;
		private Button btn_AutomaticActivationOff;
		private Button btn_StartAutocalibration;
		private Button btn_Activate_Primary;
		private Label label56;
		private Button btn_Aktivate_Rgbwaf;
		private Label label76;
		private TabPage tab_PrimaryConfig;
		private Button btn_StorePrimaryConfig;
		private Button btn_QueryPrimaryConfig;
		private Common.Controls.ColorXYControl colorXYControl_Primary_X;
		private Common.Controls.ColorXYControl colorXYControl_Primary_Y;
		private Label label77;
		private Label label78;
		private Label label79;
		private Label label82;
		private Label label83;
		private Label label84;
		private Common.Controls.LabelControl labelControl4;
		private Common.Controls.LabelControl labelControl3;
		private Common.Controls.LabelControl labelControl2;
		private Common.Controls.UShortControl uShortControl_PirmaryTY;
		private Label label86;
		private Label label85;
		private GroupBox groupBox2;
		private Common.Controls.LabelControl labelControl5;
		private ComboBox combo_Index;
		private TabPage tabPage_RgbMapping;
		private GroupBox groupBox12;
		private Common.Controls.CheckBoxField checkBoxField_RgbwafControl2;
		private Common.Controls.CheckBoxField checkBoxField_RgbwafControl1;
		private Common.Controls.CheckBoxField checkBoxField_RgbwafControl0;
		private Common.Controls.CheckBoxField checkBoxField_RgbwafControl5;
		private Common.Controls.CheckBoxField checkBoxField_RgbwafControl4;
		private Common.Controls.CheckBoxField checkBoxField_RgbwafControl3;
		private Button btn_CopyReportToTemorary;
		private Label label80;
		private Button btn_StoreTemporaryRgbwafControl;
		private Button btn_QueryReportRgbwafControl;
		private Button btn_QueryActualRgbwafControl;
		private Button btn_QueryTemporaryRgbwafControl;
		private Label label81;
		private Label label87;
		private Common.Controls.RadioButton radioButton_RgbwafControl_Wert11;
		private Common.Controls.RadioButton radioButton_RgbwafControl_Wert10;
		private Common.Controls.RadioButton radioButton_RgbwafControl_Wert01;
		private Common.Controls.RadioButton radioButton_RgbwafControl_Wert00;
		private TabPage tabPage_MiredConfig;
		private GroupBox groupBox13;
		private Common.Controls.ByteControl byteControl_MiredStep;
		private Button btn_QueryMiredStep;
		private Button btn_StoreMiredStep;
		private Label label17;
		private Label label88;
		private TabPage tabPage_ColorValues;
		private GroupBox groupBox14;
		private ComboBox comboBox_ColorValue_Dtr;
		private Common.Controls.ByteControl byteControl_ColorValue_8bit;
		private Button btn_QueryColorValue_8bit;
		private Label label16;
		private Label label89;
		private System.Windows.Forms.RadioButton radioButton_ColorValue_Value;
		private System.Windows.Forms.RadioButton radioButton_ColorValue_List;
		private Common.Controls.ColorTempControl byteControl_ColorValue_16bit;
		private Label label93;
		private Button btn_QueryColorValue_16bit;
		private Label label92;
		private Common.Controls.ByteControl byteControl_ColorValue_Dtr;
		private Label label91;
		private Label label90;
		private TabPage tabPage_RgbConfig;
		private GroupBox groupBox16;
		private Common.Controls.ByteControl byteControl_EnabledChannels;
		private Button btn_QueryEnabledChannels;
		private Button btn_SetEnabledChannels;
		private Label label96;
		private Label label97;
		private Button btn_StoreRgbwafTemporaryColourControl;
		private Label label98;
		private Button btn_QueryRgbwafActualColourControl;
		private Button btn_QueryRgbwafReportColourControl;
		private Button btn_QueryRgbwafTemporaryColourControl;
		private Label label99;
		private Label label100;
		private Common.Controls.ByteControl colorRgbwafColourControl;
		private Label label102;
		private Label label101;
		private Button btn_SetEnabledChannels_0x0F;
		private Button btn_SetEnabledChannels_0x07;
		private Label label94;
		private Label label95;
		private GroupBox groupBox17;
		private Common.Controls.ByteControl byteControl_DeratingFactor;
		private Button btn_QueryDeratingFactor;
		private Label label103;
		private Label label104;
		private GroupBox groupBox15;
		private Common.Controls.ByteControl byteControl_PowerRatio;
		private Button btn_QueryPowerRatio;
		private Label label105;
		private Label label106;


		// ===========================================================================
		public ConsolePart209Control()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Removing these three pages from the tab's Controls collection hides them at run time
			// while their controls stay created; adding them back to tab.Controls would show them
			// again.
			tab.Controls.Remove( tab_Primary );
			tab.Controls.Remove( tab_PrimaryConfig );
			tab.Controls.Remove( tabPage_RgbMapping );
			
			// ---------------------------------------------------
			byteControl_Version.Clear();
			// Every value display starts empty, so a later query that gets no reply leaves a blank
			// field rather than a default-looking number.
			colorTempControl_Mired.Clear();
			colorTempControl_PhysMinMired.Clear();
			colorTempControl_MinMired.Clear();
			colorTempControl_PhysMaxMired.Clear();
			colorTempControl_MaxMired.Clear();
			colorTempControl_TemporaryMired.Clear();
			colorPrimariesControl.Clear();
			byteControl_ColorType.Clear();
			labelControl_ColorTypeText.Text = "";
			colorRgbwafControl.Clear();
			colorRgbwafColourControl.Clear();
			colorXYControl_X.Clear();
			colorXYControl_Y.Clear();
			colorXYControl_TemporaryX.Clear();
			colorXYControl_TemporaryY.Clear();
			colorXYControl_Primary_X.Clear();
			colorXYControl_Primary_Y.Clear();
			uShortControl_PirmaryTY.Clear();
			
			byteControl_ColorValue_8bit.Clear();
			byteControl_ColorValue_16bit.Clear();
			
			byteControl_MiredStep.Clear();
			
			byteControl_EnabledChannels.Clear();
			byteControl_PowerRatio.Clear();
			byteControl_DeratingFactor.Clear();
			// ---------------------------------------------------
			UpdateGearFeatureBits( 0 );
			// The feature and status bit displays are given 0 as their starting value; later query
			// replies overwrite it.
			UpdateColourTypeFeatureBits( 0 );
			UpdateColourStatusBits( 0 );
			// ---------------------------------------------------
			for( byte colorType = 0; colorType < 6; colorType++ )
			{
				// Fills the index combo with the strings "0" to "5", one per loop pass, so six
				// entries in all.
				combo_Index.Items.Add( colorType.ToString() );
			}
			// Shows "0" as the starting index before the user picks one.
			combo_Index.Text = "0";
			
			// ---------------------------------------------------
			Common.Controls.BoxDataList boxList = new Common.Controls.BoxDataList();
			// Each entry pairs the display text with the selector number written to DTR0 before a
			// colour value query. The same numbers appear in the handlers below: 2 for the colour
			// temperature, 128 for the coolest limit and 129 for the physical coolest limit.
			boxList.Add( "0 - x-Coordinate", 0 );
			boxList.Add( "1 - y-Coordinate", 1 );
			boxList.Add( "2 - Colour Temperature TC", 2 );
			boxList.Add( "9 - Red Dimlevel", 9 );
			boxList.Add( "10 - Green Dimlevel", 10 );
			boxList.Add( "11 - Blue Dimlevel", 11 );
			boxList.Add( "12 - White Dimlevel", 12 );
			boxList.Add( "13 - Amber Dimlevel", 13 );
			boxList.Add( "14 - Free Colour Dimlevel", 14 );
			boxList.Add( "15 - RGBWAF Control", 15 );
			boxList.Add( "83 - Power Ratio", 83 );
			boxList.Add( "84 - Derating Factor", 84 );
			boxList.Add( "85 - Enabled Channels", 85 );
			boxList.Add( "128 - Colour Temperature TC Coolest", 128 );
			boxList.Add( "129 - Colour Temperature TC Pysical Coolest", 129 );
			boxList.Add( "130 - Colour Temperature TC Warmest", 130 );
			boxList.Add( "131 - Colour Temperature TC Pysical Warmest", 131 );
			boxList.Add( "132 - Colour Temperature TC Step Increment", 132 );
			boxList.Add( "192 - Temporary x-Coordinate", 192 );
			boxList.Add( "193 - Temporary y-Coordinate", 193 );
			boxList.Add( "194 - Temporary Colour Temperature TC", 194 );
			boxList.Add( "201 - Temporary Red Dimlevel", 201 );
			boxList.Add( "202 - Temporary Green Dimlevel", 202 );
			boxList.Add( "203 - Temporary Blue Dimlevel", 203 );
			boxList.Add( "204 - Temporary White Dimlevel", 204 );
			boxList.Add( "205 - Temporary Amber Dimlevel", 205 );
			boxList.Add( "206 - Temporary Free Colour Dimlevel", 206 );
			boxList.Add( "207 - Temporary RGBWAF Control", 207 );
			boxList.Add( "208 - Temporary Colour Type", 208 );
			boxList.Add( "224 - Report x-Coordinate", 224 );
			boxList.Add( "225 - Report y-Coordinate", 225 );
			boxList.Add( "226 - Report Colour Temperature TC", 226 );
			boxList.Add( "233 - Report Red Dimlevel", 233 );
			boxList.Add( "234 - Report Green Dimlevel", 234 );
			boxList.Add( "235 - Report Blue Dimlevel", 235 );
			boxList.Add( "236 - Report White Dimlevel", 236 );
			boxList.Add( "237 - Report Amber Dimlevel", 237 );
			boxList.Add( "238 - Report Free Colour Dimlevel", 238 );
			boxList.Add( "239 - Report RGBWAF Control", 239 );
			boxList.Add( "240 - Report Colour Type", 240 );
			boxList.Add( "241 - Report Light Output R", 241 );
			boxList.Add( "242 - Report Light Output G", 242 );
			boxList.Add( "243 - Report Light Output B", 243 );
			boxList.Add( "244 - Report Light Output W", 244 );
			boxList.Add( "245 - Report Light Output A", 245 );
			boxList.Add( "246 - Report Light Output F", 246 );
			boxList.Add( "250 - Colour Temperature TC Step increment", 250 );
			// ---------------------------------------------------
			comboBox_ColorValue_Dtr.ValueMember		= Common.Controls.BoxData.ValueMember;
			// ValueMember and DisplayMember are set before DataSource, so the combo binds to the
			// list once with both member names already known.
			comboBox_ColorValue_Dtr.DisplayMember	= Common.Controls.BoxData.DisplayMember;
			// The combo binds to the list field inside BoxDataList, not to the BoxDataList object
			// itself.
			comboBox_ColorValue_Dtr.DataSource		= boxList.lst;

			// SelectedValue is matched against ValueMember, so this only works after the
			// DataSource is bound; 0 selects the "0 - x-Coordinate" entry.
			comboBox_ColorValue_Dtr.SelectedValue	= 0;
		}


		// ===========================================================================
		public void DaliSequenceResult( byte port, TypeSequenceResult result, DaliSequence sequence )
		{
		}


		// ===========================================================================
		private void UpdateInfo( bool replyError )
		{
		}


		// ===========================================================================
		// Button5
		// Store Mired
		// ---------------------------------------------------------------------------
		private void btn_StoreMired_Click( object sender, System.EventArgs e )
		{
			// Every click handler makes this call with false before it builds its sequence; the
			// UpdateInfo body takes no action.
			UpdateInfo( false );
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
			// A colour temperature in mirek is 16 bits wide, so it travels in two registers. DTR1
			// gets the high byte and DTR0 the low byte; for example, 370 mirek (0x0172) goes as
			// DTR1 = 0x01 and DTR0 = 0x72, which is about 1,000,000 / 370 ≈ 2703 K.
			seq.AddTwoByteCommand( 195, colorTempControl_Mired.Dtr1 );
			seq.AddTwoByteCommand( 163, colorTempControl_Mired.Dtr );
			// Command 193 with data 8 enables device type 8 only for the next command, so it is
			// repeated before each extended command in the sequence. The null third argument means
			// no reply handler is attached.
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
			// The extended command 231 is addressed with the gear's address byte from the
			// selector. It takes the value already in DTR1 and DTR0 as a temporary colour
			// temperature.
			seq.AddTwoByteCommand( selector.HighByteEins, 231 );
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
			// The extended command 226 makes the gear apply the temporary value. It needs its own
			// enable device type, sent on the line above, and must come after 231 or nothing new
			// would be applied.
			seq.AddTwoByteCommand( selector.HighByteEins, 226 );
			// Hands the finished sequence to the selector to send on the container's port; results
			// come back through DaliSequenceResult and any reply handlers attached.
			selector.SendDaliSequence( daliPortContainer, seq );
		}


		// ===========================================================================
		// Button6
		// Query Mired
		// ---------------------------------------------------------------------------
		private void btn_QueryMired_Click( object sender, System.EventArgs e )
		{
			// Same pre-send call as in every handler; it has no effect.
			UpdateInfo( false );
			// Clears the display first, so if either of the two replies below fails, no stale half
			// of an old value stays visible.
			colorTempControl_Mired.Clear();
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
			// The first enabled extended command, 248, is sent without a reply handler, so its
			// answer does not reach the display. DTR0 is then loaded with 2, which the
			// colour-value list maps to "Colour Temperature TC".
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
			seq.AddTwoByteCommand( selector.HighByteEins, 248 );
			// DTR0 selects which colour value the query command 250 below reports. It must be set
			// before that query.
			seq.AddTwoByteCommand( 163, 2 );
			//---
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
			// The reply to 250 is the high byte of the selected 16-bit value. The gear also places
			// the low byte in DTR0, so the next command is needed to complete the value.
			seq.AddTwoByteCommand( selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryMired) );
			// Command 152 reads DTR0 back, and so returns the low byte left there by 250. It has
			// to follow 250 directly so nothing overwrites DTR0 in between; for 370 mirek the two
			// replies are 0x01 and 0x72.
			seq.AddTwoByteCommand( selector.HighByteEins, 152, new DaliSequenceReplyEventHandler(DlgQueryMired_Dtr) );
			selector.SendDaliSequence( daliPortContainer, seq );
		}
		/// <summary>
		/// Reply handler for the 250 query; it passes the reply type and byte to the Mired display
		/// as the high half, and the display combines it with the low half from DlgQueryMired_Dtr.
		/// </summary>
		public void DlgQueryMired( byte port, Common.TypeReply replyType, byte replyValue, object tag )
		{
			 this.colorTempControl_Mired.SetReplayHigh(replyType, replyValue);	
		}
		/// <summary>
		/// Reply handler for the DTR0 read-back; it gives the low half of the Mired value, paired
		/// with DlgQueryMired.
		/// </summary>
		public void DlgQueryMired_Dtr( byte port, Common.TypeReply replyType, byte replyValue, object tag )
		{
			 this.colorTempControl_Mired.SetReplayLow(replyType, replyValue);	
		}


		// ===========================================================================
		// Button7
		// Mired Step Up
		// ---------------------------------------------------------------------------
		private void btn_TStepUp_Click( object sender, System.EventArgs e )
		{
			UpdateInfo( false );
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
			// This uses the two-argument overload, so no reply handler is attached; the enable
			// only covers the step command that follows.
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType );
			// Command 233 steps the colour temperature by one step. It takes no data and expects
			// no reply, so this sequence does not load any DTR first.
			seq.AddTwoByteCommand( selector.HighByteEins, 233 );
			selector.SendDaliSequence( daliPortContainer, seq );
		}


		// ===========================================================================
		// Button8
		// Mired Step Dowm
		// ---------------------------------------------------------------------------
		private void btn_TStepDown_Click( object sender, System.EventArgs e )
		{
			UpdateInfo( false );
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType );
			// Command 232 is the opposite step to 233 in the Step Up handler; apart from this byte
			// the two handlers are identical.
			seq.AddTwoByteCommand( selector.HighByteEins, 232 );
			selector.SendDaliSequence( daliPortContainer, seq );
		}


		// ===========================================================================
		// Button9
		// Store mired Physical minimum level
		// ---------------------------------------------------------------------------
		private void btn_StorePhysMinMired_Click( object sender, System.EventArgs e )
		{
			UpdateInfo( false );
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
			// The physical minimum limit is written the same way as the Mired value: DTR1 gets the
			// high byte and DTR0 the low byte.
			seq.AddTwoByteCommand( 195, colorTempControl_PhysMinMired.Dtr1 );
			seq.AddTwoByteCommand( 163, colorTempControl_PhysMinMired.Dtr );
			// DTR2 picks which colour temperature limit the store command below writes. The Store
			// Min Mired handler uses 0 here, and that is the only difference between the two store
			// sequences.
			seq.AddTwoByteCommand( 197, 0x02 );		// coolest white
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
			// Command 242 stores the limit held in DTR1 and DTR0 into the slot chosen by DTR2. It
			// is a DALI configuration command, so it is sent twice back to back; a single send is
			// not acted on by the gear.
			seq.AddTwoByteCommand( selector.HighByteEins, 242 );
			seq.AddTwoByteCommand( selector.HighByteEins, 242 );
			selector.SendDaliSequence( daliPortContainer, seq );
		}


		// ===========================================================================
		// Button10
		// Query mired Physical minimum level
		// ---------------------------------------------------------------------------
		private void btn_QueryPhysMinMired_Click( object sender, System.EventArgs e )
		{
			UpdateInfo( false );
			// Cleared before the query so a failed reply leaves the field empty.
			colorTempControl_PhysMinMired.Clear();
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
			// Selector 129, listed as "Colour Temperature TC Pysical Coolest", makes the query
			// return the physical minimum. Coolest means lowest mirek, because mirek is 1,000,000
			// divided by kelvin; for example, 153 mirek ≈ 6536 K.
			seq.AddTwoByteCommand( 163, 129 );
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
			// The reply to 250 carries the high byte of the physical minimum; the gear leaves the
			// low byte in DTR0.
			seq.AddTwoByteCommand( selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryPhysMinMired) );
			// Reads DTR0 back to obtain the low byte; this must immediately follow the 250 query.
			seq.AddTwoByteCommand( selector.HighByteEins, 152, new DaliSequenceReplyEventHandler(DlgQueryPhysMinMired_Dtr) );
			selector.SendDaliSequence( daliPortContainer, seq );
		}

		/// <summary>
		/// Routes the high byte of the physical minimum reply into its display.
		/// </summary>
		public void DlgQueryPhysMinMired( byte port, Common.TypeReply replyType, byte replyValue, object tag )
		{
			this.colorTempControl_PhysMinMired.SetReplayHigh(replyType, replyValue);	
		}
		/// <summary>
		/// Routes the low byte, read back from DTR0, into the physical minimum display.
		/// </summary>
		public void DlgQueryPhysMinMired_Dtr( byte port, Common.TypeReply replyType, byte replyValue, object tag )
		{
			this.colorTempControl_PhysMinMired.SetReplayLow(replyType, replyValue);	
		}


		// ===========================================================================
		// Button11
		// Store mired minimum level
		// ---------------------------------------------------------------------------
		private void btn_StoreMinMired_Click( object sender, System.EventArgs e )
		{
			UpdateInfo( false );
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
			// Loads the 16-bit minimum limit into DTR1 (high byte) and DTR0 (low byte), as for the
			// physical minimum.
			seq.AddTwoByteCommand( 195, colorTempControl_MinMired.Dtr1 );
			seq.AddTwoByteCommand( 163, colorTempControl_MinMired.Dtr );
			// DTR2 = 0 selects the coolest, non-physical limit as the target of the store command;
			// 2 would write the physical limit instead.
			seq.AddTwoByteCommand( 197, 0x00 );
			seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
			// Sent twice, because the gear only acts on a configuration command that arrives twice
			// in a row.
			seq.AddTwoByteCommand( selector.HighByteEins, 242 );
			seq.AddTwoByteCommand( selector.HighByteEins, 242 );
			selector.SendDaliSequence( daliPortContainer, seq );
		}


		// ===========================================================================
		// Button12
		// Query mired minimum level
		// ---------------------------------------------------------------------------
		private void btn_QueryMinMired_Click( object sender, System.EventArgs e )
		{
			UpdateInfo( false );
			// Cleared first so that no stale minimum remains if a reply is missing.
			colorTempControl_MinMired.Clear();
			// ---------------------------------------------------
			DaliSequence seq = new DaliSequence( DaliSequenceResult );
				// Selector 128, "Colour Temperature TC Coolest" in the colour-value list, makes
				// the query return the minimum mirek limit.
				seq.AddTwoByteCommand( 163, 128 );
				seq.AddTwoByteCommand( 193, ConsolePart209Control.conDeviceType, null );
				// The high byte of the minimum limit comes back as the reply to 250.
				seq.AddTwoByteCommand( selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryMinMired) );
				// The low byte is read back from DTR0 right after the 250 query, completing the
				// 16-bit minimum in the display.
				seq.AddTwoByteCommand( selector.HighByteEins, 152, new DaliSequenceReplyEventHandler(DlgQueryMinMired_Dtr)  );
			selector.SendDaliSequence( daliPortContainer, seq );
		}
	}
}
