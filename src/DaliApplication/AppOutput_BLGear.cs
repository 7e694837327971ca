/*
 * Represents one DALI control gear (ballast) in the lighting configuration. It holds the user's
 * settings as Valid* data items, chooses which of them the property grid shows, and turns them
 * into configuration entries and queued change items for the device. InitClass builds a static
 * descriptor list once. Each instance's Init then adds per-instance level descriptors and binds
 * every field to its descriptor, so Init must run before any property or generator is used. Most
 * answers come from the connected DeviceTitel and its real ControlGear when one exists; when none
 * does, they fall back to the virtual settings supportDT8 and preselectPort. Check sets
 * linearDimmingCurve, which GenerateConfigurateDevice reads to pick the dimming curve, so Check is
 * expected to run first.
 */
namespace DaliApplication {
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Text;
	using System.Drawing;
	using System.Windows.Forms;
	using Common;
	using Common.Controls;
	using DaliCommunication;
	using DaliControlGear;
	using CloudEmma;
	using ViewBoxes;
	using DaliApplication.Forms;

	/// <summary>
	/// Scenes live in this element's own container as AppScene children. Groups, mix groups and
	/// light lists that refer to the gear are reached through the user list (UserCount,
	/// UserGetElement, UserGetElementByXmlName).
	/// </summary>
	public class AppOutput_BLGear : AppOutput_BL {

		/// <summary>
		/// These are the values of colorMode and also the byte keys of its picker. When a
		/// configuration is generated they map to deviceTypeUseId 1, 2 and 3.
		/// </summary>
		public const byte conColorMode_Tw = 0;
		public const byte conColorMode_Rgb = 1;
		public const byte conColorMode_Rgbw = 2;

		/// <summary>
		/// Bit flags for the colour capability of a gear; the combined members are OR-ed values,
		/// for example TW_RGB is TW|RGB = 0x03. GearDT8Property returns only Nothing, TW, RGB or
		/// RGBW, and callers test for TW with a mask so that combined values would also match.
		/// </summary>
		public enum TypeGearDT8Property : byte {
			Nothing	= 0,
			TW		= 0x01,
			RGB		= 0x02,
			RGBW	= 0x04,
			TW_RGB	= 0x03,
			TW_RGBW	= 0x05,
		}

		#region DataItemDiscriptionContainer

		/// <summary>
		/// Holds the descriptors shared by all instances. InitClass builds it on the first call,
		/// and its null test makes later calls do nothing.
		/// </summary>
		protected static DataItemDiscriptorList dataItemListClass;
		/// <summary>
		/// Per-instance list built in Init from the shared one. It also carries the four level
		/// descriptors whose editor ranges UpdateToMinMax rewrites for this gear.
		/// </summary>
		protected DataItemDiscriptorList dataItemList;

		#endregion

		#region DefaultFilterNames

		/// <summary>
		/// Returned by ConnectXmlNameFilter; Init creates an empty filter when none is set.
		/// </summary>
		public XmlNameFilter connectXmlNameFilter;

		#endregion

		#region Properties

		/// <summary>
		/// Picked as K1..K4 with keys 1..4. A value of 0 or an invalid value means no relay:
		/// FillDataItemDiscriptorList and GenerateConfigurateDevice only use it when it is greater
		/// than 0, and RelayIndex reports 0 when it is invalid.
		/// </summary>
		public ValidByte	relayIndex;
		/// <summary>
		/// Values 0..3 select port A..D as a broadcast target and 255 means none. Any valid value
		/// below 4 makes IsBroadcastGear true, which changes the grid entries, the status icon and
		/// how CollectControlGear treats the gear.
		/// </summary>
		public ValidByte	broadcastPort;
		/// <summary>
		/// Holds one of default, noChange or goToLevel. Only goToLevel reads levelSysFailure;
		/// default follows the application's default parameters when GenerateConfigurateDevice
		/// runs.
		/// </summary>
		public ValidString	sysFailureBehaviour;
		public ValidDouble	levelSysFailure;
		/// <summary>
		/// Holds default, goToLastLevel or goToLevel. Only goToLevel makes the grid offer
		/// levelPowerOn and colour power-on values, and only then are those values converted for
		/// the device.
		/// </summary>
		public ValidString	powerOnBehaviour;
		public ValidDouble	levelPowerOn;
		/// <summary>
		/// Kelvin value, 2000..10000 in the editor before FillDataItemDiscriptorList narrows it. It
		/// is converted to mired when written to the device.
		/// </summary>
		public ValidDouble	colourTemperaturePowerOn;
		/// <summary>
		/// Packed colour: white in bits 24..31, red in 16..23, green in 8..15 and blue in 0..7. The
		/// default 0x00ff0000 is full red with no white.
		/// </summary>
		public ValidUInt32	rgbPowerOn;
		public ValidElement	scenePowerOn;
		public ValidDouble	levelMax;
		public ValidDouble	levelMin;
		/// <summary>
		/// maxMired and minMired hold Kelvin values named after the mired end they stand for, since
		/// mired is the reciprocal of Kelvin. The default 3000 K of maxMired is the warm,
		/// larger-mired end and 5000 K of minMired is the cold, smaller-mired end.
		/// </summary>
		public ValidDouble	maxMired;
		public ValidDouble	minMired;
		public ValidDouble	levelSwitch;
		public ValidBool	supportedDT1;
		/// <summary>
		/// Holds dT8_Normal, dT8_TW, dT8_RGB or dT8_RGBW. SupportedScenes and GearDT8Property read
		/// it only while no real ControlGear is connected.
		/// </summary>
		public ValidString	supportedDT8;
		/// <summary>
		/// Port chosen for gear that has no real device yet: 0..3 for A..D, 255 for virtual. Any
		/// other value than 255 makes IsPreselectPort true, which lets Port, ShortAddress and
		/// GenerateConfigurateDevice work without a ControlGear.
		/// </summary>
		public ValidByte	preselectPort;
		public ValidByte	preselectShortAddress;
		/// <summary>
		/// An invalid colorMode counts as TW in the capability checks of SupportedScenes,
		/// GearDT8Property and FillDataItemDiscriptorList. SetDataItem rejects edits when the real
		/// gear's colour type feature does not allow a choice.
		/// </summary>
		public ValidByte	colorMode;  //0=TW;1=RGB;2=RGBW
		/// <summary>
		/// Set on clones made from a template project into a non-template project. It wraps the
		/// title in braces, hides the activated switch and makes the whole property list read-only.
		/// </summary>
		public ValidBool	dummyDevice;
		/// <summary>
		/// Set by ImportValuableOemData. While true, FillDataItemDiscriptorList shows the six local
		/// OEM entries.
		/// </summary>
		public ValidBool	localDataExist;
		public ValidString	localOemGtin;
		public ValidDouble	localPmdNominalInputPower;
		public ValidDouble	localPmdColourRenderingIndex;
		public ValidDouble	localPmdColourTemperature;
		public ValidString	localPmdLuminaireIdentification;
		public ValidDouble	localPmdPmdExpectedLivetime;

		/// <summary>
		/// Shown only when the unit supports GearOperationMode and the real gear reports version 8
		/// or higher.
		/// </summary>
		public ValidByte	operationMode;

		/// <summary>
		/// Values 1..4 stand for type A..D. A valid non-zero value removes the failure, power-on
		/// and min/max entries from the grid. When the real gear also has device type 1, it
		/// suppresses the normal level entries in the generated configuration.
		/// </summary>
		public ValidByte	emergencyType;
		public ValidDouble	levelEmergency;
		/// <summary>
		/// Copied unchanged into p202_ProlongTime of the emergency configuration.
		/// </summary>
		public ValidByte	prolongTime;

		public ValidByte	groupId;

		/// <summary>
		/// Recomputed by every Check call. It is false unless a mix this gear belongs to uses a
		/// linear curve and the real gear has device type 6. GenerateConfigurateDevice reads it to
		/// choose between the logarithmic and the linear percent-to-DALI conversion.
		/// </summary>
		public bool linearDimmingCurve;
		#endregion


		#region Constructor

		/// <summary>
		/// All setup, including building the shared descriptor list on first use, happens in Init.
		/// </summary>
		public AppOutput_BLGear() {
			Init();
		}

		/// <summary>
		/// Builds the shared descriptor list on the first call only. Each descriptor pairs a data
		/// name with a label resource key, a category and a flag. Names that are not bound to a
		/// field (toString, titelFull, xGtin and others) are turned into text by
		/// GetDataItemStringObject. The editors define picker keys and numeric ranges.
		/// </summary>
		public static void InitClass() {
			if(dataItemListClass==null) {
				DataItemDiscriptor discriptor = null;
				DataItemEditor_ListToByte editorListToByte = null;
				DataItemEditor_ListToString editorToString = null;
				DataItemEditor_Number editorNumber = null;

				dataItemListClass = new DataItemDiscriptorList();

				dataItemListClass.AddItem(new DataItemDiscriptor("guid", "IDS_P_ValidGuid", "IDS_C_Default", false));
				dataItemListClass.AddItem(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false));
				dataItemListClass.AddItem(new DataItemDiscriptor("toString", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("titelFull", 150));
				dataItemListClass.AddItem(new DataItemDiscriptor("slaveLight", 75));
				dataItemListClass.AddItem(new DataItemDiscriptor("generateSlaveLight", 75));
				dataItemListClass.AddItem(new DataItemDiscriptor("generateActionUserMap", 75));

				//Gruppe Default
				discriptor = new DataItemDiscriptor("titleTemplate", "IDS_P_TitleBase", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_String();
				dataItemListClass.list.Add( discriptor );
				discriptor = new DataItemDiscriptor("luminaireTitle", "IDS_P_LuminaireTitle", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_String();
				dataItemListClass.list.Add( discriptor );

				// Keys 1..4 match the relay numbering. Key 0 is not offered, so a stored 0 only
				// comes from the default and means no relay.
				discriptor = new DataItemDiscriptor("relayIndex", "IDS_P_RelayIndex", "IDS_C_Default", false);
				editorListToByte = new DataItemEditor_ListToByte();
				editorListToByte.AddItem(1,"K1");
				editorListToByte.AddItem(2,"K2");
				editorListToByte.AddItem(3,"K3");
				editorListToByte.AddItem(4,"K4");
				discriptor.DataItemEditor = editorListToByte;
				dataItemListClass.AddItem(discriptor);

				// Key 255 offers the no-broadcast choice. Keys 2 and 3 (C and D) are enabled or
				// disabled per application port count in FillDataItemDiscriptorList.
				discriptor = new DataItemDiscriptor("broadcastPort", "IDS_P_BroadcastPort", "IDS_C_Default", true);
				editorListToByte = new DataItemEditor_ListToByte();
				editorListToByte.AddItem(0,"A");
				editorListToByte.AddItem(1,"B");
				editorListToByte.AddItem(2,"C");
				editorListToByte.AddItem(3,"D");
				editorListToByte.AddItem(255,"-");
				discriptor.DataItemEditor = editorListToByte;
				dataItemListClass.AddItem(discriptor);

				discriptor = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_String();
				dataItemListClass.list.Add( discriptor );

				discriptor = new DataItemDiscriptor("sysFailureBehaviour", "IDS_P_SysFailureBehaviour", "IDS_C_Default", false);
				editorToString = new DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = editorToString;
				editorToString.AddItem("default", "IDS_V_Default");
				editorToString.AddItem("noChange", "IDS_V_NoChange");
				editorToString.AddItem("goToLevel", "IDS_V_GoToLevel");
				dataItemListClass.AddItem(discriptor);

				discriptor = new DataItemDiscriptor("powerOnBehaviour", "IDS_P_PowerOnBehaviour", "IDS_C_Default", false);
				editorToString = new DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = editorToString;
				editorToString.AddItem("default", "IDS_V_Default");
				editorToString.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
				editorToString.AddItem("goToLevel", "IDS_V_GoToLevel");
				dataItemListClass.AddItem(discriptor);
				// The 2000..10000 K range is only a starting point. Before showing this entry,
				// FillDataItemDiscriptorList narrows it to the gear's own maxMired..minMired
				// Kelvin settings.
				discriptor = new DataItemDiscriptor("colourTemperaturePowerOn", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
				discriptor.DataItemEditor = new DataItemEditor_Number(2000.0,10000.0,DataItemEditor_Number.TypeResolution.Decimals_0,"K");
				dataItemListClass.list.Add( discriptor );
				discriptor = new DataItemDiscriptor("rgbPowerOn", "IDS_P_Rgb", "IDS_C_Default", 75);
				discriptor.DataItemEditor = new DataItemEditor_RGB(true);
				dataItemListClass.list.Add( discriptor );

				// Entries in the virtual device category are offered by FillDataItemDiscriptorList
				// only for gear without a real ControlGear.
				discriptor = new DataItemDiscriptor("supportDeviceType7", "IDS_P_SupportDeviceType7", "IDS_C_VirtualDevice", false);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("supportDT1", "IDS_P_SupportDT1", "IDS_C_VirtualDevice", false);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("supportDT8", "IDS_P_SupportDT8", "IDS_C_VirtualDevice", false);
				editorToString = new DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = editorToString;
				editorToString.AddItem("dT8_Normal", "IDS_No");
				editorToString.AddItem("dT8_TW", "TW");
				editorToString.AddItem("dT8_RGB", "RGB");
				editorToString.AddItem("dT8_RGBW", "RGBW");
				dataItemListClass.AddItem(discriptor);

				//Real Device
				dataItemListClass.AddItem(new DataItemDiscriptor("xGtin", "IDS_P_Gtin", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("xGtinInfo", "IDS_P_GtinText", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("xSerialNumber", "IDS_P_SerialNumber", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("xSerialNumberWithInfo", "IDS_P_SerialNumber", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("firmwareVersion", "IDS_FWVersion", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("version", "IDS_DaliVersion", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("deviceType", "IDS_DeviceType", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("levelPhysMin", "IDS_PhysicalMinLevel", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("randomAddress", "IDS_RandomAddress", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("port", "IDS_Port", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("shortAddress", "IDS_Shortaddress", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("deviceCount", "IDS_Device_Count", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("deviceIndex", "IDS_DeviceIndex", "IDS_C_RealDevice", true));
				// GetDataItemStringObject shows the device's physical mired limits in Kelvin
				// through MiredToColourTemperatureString, which is why the unit is K.
				discriptor = new DataItemDiscriptor("p209_PhysMaxMired", "IDS_P_PhysMaxMired", "IDS_C_RealDeviceColour", true);
				discriptor.DataItemEditor = new DataItemEditor_Number(10.0,10000.0,DataItemEditor_Number.TypeResolution.Decimals_0,"K");
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("p209_PhysMinMired", "IDS_P_PhysMinMired", "IDS_C_RealDeviceColour", true);
				discriptor.DataItemEditor = new DataItemEditor_Number(10.0,10000.0,DataItemEditor_Number.TypeResolution.Decimals_0,"K");
				dataItemListClass.AddItem(discriptor);


				//Realdevice-reduce
				dataItemListClass.AddItem(new DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("gtinInfo", "IDS_P_GtinText", "IDS_C_RealDevice", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", "IDS_C_RealDevice", true));

				//Usage
				dataItemListClass.AddItem(new DataItemDiscriptor("useInGroup", "IDS_P_UseInGroup", "IDS_Usage", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("useInMixLight", "IDS_P_UseInMixLight", "IDS_Usage", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UseInRegion", "IDS_Usage", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("levelMonitor", "IDS_P_LevelMonitor", "IDS_Usage", true));
				dataItemListClass.list.Add( new DataItemDiscriptor("titleChanged", 70));

				// FillDataItemDiscriptorList replaces the 10..10000 K range of maxMired and
				// minMired with limits derived from the device whenever the gear reports both
				// physical mired limits.
				discriptor = new DataItemDiscriptor("maxMired", "IDS_P_MaxMired", "IDS_C_RealDeviceColour", false);
				editorNumber = new DataItemEditor_Number(10.0,10000.0,DataItemEditor_Number.TypeResolution.Decimals_0,"K");
				discriptor.DataItemEditor = editorNumber;
				dataItemListClass.AddItem(discriptor);
				
				discriptor = new DataItemDiscriptor("minMired", "IDS_P_MinMired", "IDS_C_RealDeviceColour", false);
				editorNumber = new DataItemEditor_Number(10.0,10000.0,DataItemEditor_Number.TypeResolution.Decimals_0,"K");
				discriptor.DataItemEditor = editorNumber;
				dataItemListClass.AddItem(discriptor);

				// Key 255 is listed first, so Virtual heads the picker; 255 is also the value Init
				// sets.
				discriptor = new DataItemDiscriptor("preselectPort", "IDS_P_PreselectPort", "IDS_C_VirtualDevice", false);
				editorListToByte = new DataItemEditor_ListToByte();
				editorListToByte.AddItem(255,"Virtual");
				editorListToByte.AddItem(0,"A");
				editorListToByte.AddItem(1,"B");
				editorListToByte.AddItem(2,"C");
				editorListToByte.AddItem(3,"D");
				discriptor.DataItemEditor = editorListToByte;
				dataItemListClass.AddItem(discriptor);

				dataItemListClass.AddItem(new DataItemDiscriptor("preselectShortAddress", "IDS_P_PreselectShortAddress", "IDS_C_VirtualDevice", true));

				// ReadOnly and the enabled keys of this descriptor are changed per gear in
				// FillDataItemDiscriptorList, depending on the colour type feature.
				discriptor = new DataItemDiscriptor("colorMode", "IDS_P_ColorMode", "IDS_C_RealDeviceColour", false);
				editorListToByte = new DataItemEditor_ListToByte();
				editorListToByte.AddItem(conColorMode_Tw,"Tunable White");
				editorListToByte.AddItem(conColorMode_Rgb,"RGB");
				editorListToByte.AddItem(conColorMode_Rgbw,"RGBW");
				discriptor.DataItemEditor = editorListToByte;
				dataItemListClass.AddItem(discriptor);

				dataItemListClass.list.Add( new DataItemDiscriptor("dummyDevice", 20));

				// The daliData text comes from the connected device title. The local* entries hold
				// OEM data that ImportValuableOemData takes from a memory bank.
				discriptor = new DataItemDiscriptor("daliData", "IDS_P_DaliData", "IDS_C_CloudData", false);
				dataItemListClass.AddItem(discriptor);
				dataItemListClass.list.Add( new DataItemDiscriptor("localDataExist", 20));
				discriptor = new DataItemDiscriptor("localOemGtin", "IDS_P_OemGtin", "IDS_C_CloudData", false);
				discriptor.DataItemEditor = new DataItemEditor_String(DataItemEditor_String.TypeInputMode.Gtin);
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("localPmdNominalInputPower", "IDS_P_PmdNominalInputPower", "IDS_C_CloudData", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(
					0.0,
					0xffff,
					0.0,1,
					DataItemEditor_Number.TypeResolution.Decimals_0,"W");
				dataItemListClass.AddItem(discriptor);
				discriptor= new DataItemDiscriptor("localPmdColourRenderingIndex", "IDS_P_PmdColorRenderingIndex", "IDS_C_CloudData", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(
					0.0, 0xfe,
					0.0,1,
					DataItemEditor_Number.TypeResolution.Decimals_0,"");
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("localPmdColourTemperature", "IDS_P_PmdColorTemperature", "IDS_C_CloudData", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(
					0.0,0xffff,
					0.0,1,
					DataItemEditor_Number.TypeResolution.Decimals_0,"K");
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("localPmdLuminaireIdentification", "IDS_P_PmdLuminaireIdentification", "IDS_C_CloudData", false);
				discriptor.DataItemEditor = new DataItemEditor_String(DataItemEditor_String.TypeInputMode.LuminaireIdentification);
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("localPmdPmdExpectedLivetime", "IDS_P_PmdExpectedLivetime", "IDS_C_CloudData", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0.0,
					0xfe * 1000.0,		//DALI2-Value*1000
					0.0,1,
					DataItemEditor_Number.TypeResolution.Decimals_0,"h");
				dataItemListClass.AddItem(discriptor);

				discriptor = new DataItemDiscriptor("operationMode", "IDS_P_OperationMode", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0,100,DataItemEditor_Number.TypeResolution.Decimals_0);
				dataItemListClass.AddItem(discriptor);

				// Not bound to a field. GetDataItemStringObject derives yes, yesOnly or no from
				// emergencyType.
				discriptor = new DataItemDiscriptor("emergencyLightIntern", "IDS_Type", "IDS_C_RealDeviceEmergency", false);
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("emergencyType", "IDS_Type", "IDS_C_RealDeviceEmergency", false);
				editorListToByte = new DataItemEditor_ListToByte();
				// The labels are built from the resource string when InitClass runs, so they carry
				// the language active at that moment.
				editorListToByte.AddItem(1,Resource.GetString("IDS_Type")+" A");
				editorListToByte.AddItem(2,Resource.GetString("IDS_Type")+" B");
				editorListToByte.AddItem(3,Resource.GetString("IDS_Type")+" C");
				editorListToByte.AddItem(4,Resource.GetString("IDS_Type")+" D");
				discriptor.DataItemEditor = editorListToByte;
				dataItemListClass.AddItem(discriptor);
				dataItemListClass.AddItem(new DataItemDiscriptor("p202_RatedDuration", "IDS_P_RatedDuration", "IDS_C_RealDeviceEmergency", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("p202_EmergencyMinLevel", "IDS_P_LevelEmergencyMin", "IDS_C_RealDeviceEmergency", true));
				dataItemListClass.AddItem(new DataItemDiscriptor("p202_EmergencyMaxLevel", "IDS_P_LevelEmergencyMax", "IDS_C_RealDeviceEmergency", true));
				discriptor = new DataItemDiscriptor("levelEmergency", "IDS_P_LevelEmergency", "IDS_C_RealDeviceEmergency", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0.0,100.0,DataItemEditor_Number.TypeResolution.Level,"%");
				dataItemListClass.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("prolongTime", "IDS_P_ProlongTime", "IDS_C_RealDeviceEmergency", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0.0,
					0xff * 0.5,			// [DALI2-Value]*0.5
					0.0, 0.5,
					DataItemEditor_Number.TypeResolution.Decimals_0,"min");
				dataItemListClass.AddItem(discriptor);

				// groupId is bound in Init but is not part of the onlyDefault selection in
				// FillDataItemDiscriptorList. It only appears when the full list is requested.
				discriptor = new DataItemDiscriptor("groupId", "GroupId", "IDS_C_Default", false);
				dataItemListClass.AddItem(discriptor);


			}
		}

		/// <summary>
		/// Builds the descriptor lists only when they are null. It then creates each Valid* field
		/// bound to the descriptor of the same name, registers it in dataItems and sets defaults
		/// where the gear needs a non-empty start value.
		/// </summary>
		public void Init() {
			DataItemDiscriptor discriptor = null;

			if(dataItemListClass==null) {
				InitClass();
			}

			if(dataItemList==null) {
				dataItemList = new DataItemDiscriptorList(dataItemListClass);

				//Default-Group
				discriptor = new DataItemDiscriptor("levelSysFailure", "IDS_P_LevelSysFailure", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0.0,100.0,DataItemEditor_Number.TypeResolution.LevelZero,"%");
				dataItemList.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("levelPowerOn", "IDS_P_LevelPowerOn", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0.0,100.0,DataItemEditor_Number.TypeResolution.LevelZero,"%");
				dataItemList.AddItem(discriptor);
				discriptor = new DataItemDiscriptor("levelMax", "IDS_P_LevelMax", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0.1,100.0,DataItemEditor_Number.TypeResolution.Level,"%");
				dataItemList.list.Add( discriptor );
				discriptor = new DataItemDiscriptor("levelMin", "IDS_P_LevelMin", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Number(0.1,100.0,DataItemEditor_Number.TypeResolution.Level,"%");
				dataItemList.list.Add( discriptor );
			}

			// Other code finds gear by this XML name through GetElementByXmlName and
			// UserGetElementByXmlName lookups.
			xmlName = "AppOutput_BLGear";
			name = "Gear";
			propertyGridColorStyleId = 1;

			// Descriptor names used here must match the names given in InitClass or in the
			// per-instance list above.
			guid = new ValidString(dataItemList.GetDataItemByName("guid"),this);
			dataItems.Add(guid);
			titleChanged = new ValidBool(dataItemList.GetDataItemByName("titleChanged"),this);
			dataItems.Add(titleChanged);
			titleTemplate = new ValidString(dataItemList.GetDataItemByName("titleTemplate"),this);
			dataItems.Add(titleTemplate);
			comment = new ValidString(dataItemList.GetDataItemByName("comment"),this);
			dataItems.Add(comment);
			luminaireTitle = new ValidString(dataItemList.GetDataItemByName("luminaireTitle"),this);
			dataItems.Add(luminaireTitle);

			activated = new ValidBool(dataItemList.GetDataItemByName("activated"),this);
			// New gear starts activated. Check, CollectControlGear and the status icon treat
			// deactivated gear differently.
			activated.ValidWert = true;
			dataItems.Add(activated);
			slaveLight = new ValidBool(dataItemList.GetDataItemByName("slaveLight"),this);
			dataItems.Add(slaveLight);
			relayIndex = new ValidByte(dataItemList.GetDataItemByName("relayIndex"),this);
			dataItems.Add(relayIndex);
			broadcastPort = new ValidByte(dataItemList.GetDataItemByName("broadcastPort"),this);
			dataItems.Add(broadcastPort);

			sysFailureBehaviour = new ValidString(dataItemList.GetDataItemByName("sysFailureBehaviour"),this);
			// Both behaviours default to default, which GenerateConfigurateDevice resolves through
			// the application's default parameters or leaves at 0xff.
			sysFailureBehaviour.ValidText = "default";
			dataItems.Add(sysFailureBehaviour);
			levelSysFailure = new ValidDouble(dataItemList.GetDataItemByName("levelSysFailure"),this);
			levelSysFailure.ValidWert = 100.0;
			dataItems.Add(levelSysFailure);

			powerOnBehaviour = new ValidString(dataItemList.GetDataItemByName("powerOnBehaviour"),this);
			powerOnBehaviour.ValidText = "default";
			dataItems.Add(powerOnBehaviour);
			levelPowerOn = new ValidDouble(dataItemList.GetDataItemByName("levelPowerOn"),this);
			levelPowerOn.ValidWert = 100.0;
			dataItems.Add(levelPowerOn);
			colourTemperaturePowerOn = new ValidDouble(dataItemList.GetDataItemByName("colourTemperaturePowerOn"), this);
			colourTemperaturePowerOn.ValidWert = 3000.0;
			dataItems.Add(colourTemperaturePowerOn);
			rgbPowerOn = new ValidUInt32(dataItemList.GetDataItemByName("rgbPowerOn"), this);
			rgbPowerOn.ValidWert = 0x00ff0000;
			dataItems.Add(rgbPowerOn);

			supportedDT1 = new ValidBool(dataItemList.GetDataItemByName("supportDT1"),this);
			supportedDT1.ValidWert = false;
			dataItems.Add(supportedDT1);
			supportedDT8 = new ValidString(dataItemList.GetDataItemByName("supportDT8"),this);
			supportedDT8.ValidText = "dT8_Normal";
			dataItems.Add(supportedDT8);

			levelMax = new ValidDouble(dataItemList.GetDataItemByName("levelMax"),this);
			levelMax.ValidWert = 100.0;
			dataItems.Add(levelMax);
			levelMin = new ValidDouble(dataItemList.GetDataItemByName("levelMin"),this);
			// A 1 % lower limit. UpdateToMinMax raises it to the device's physical minimum in
			// percent when that is higher.
			levelMin.ValidWert = 1.0;
			dataItems.Add(levelMin);
			maxMired = new ValidDouble(dataItemList.GetDataItemByName("maxMired"),this);
			maxMired.ValidWert = 3000.0;
			dataItems.Add(maxMired);
			minMired = new ValidDouble(dataItemList.GetDataItemByName("minMired"),this);
			minMired.ValidWert = 5000.0;
			dataItems.Add(minMired);


			preselectPort = new ValidByte(dataItemList.GetDataItemByName("preselectPort"),this);
			// 255 means no preselection, so a new gear counts as virtual until a port is picked or
			// a device is connected.
			preselectPort.ValidWert = 255;
			dataItems.Add(preselectPort);
			preselectShortAddress = new ValidByte(dataItemList.GetDataItemByName("preselectShortAddress"),this);
			dataItems.Add(preselectShortAddress);

			colorMode = new ValidByte(dataItemList.GetDataItemByName("colorMode"),this);
			colorMode.ValidWert = conColorMode_Tw;
			dataItems.Add(colorMode);
			dummyDevice = new ValidBool(dataItemList.GetDataItemByName("dummyDevice"),this);
			dummyDevice.ValidWert = false;
			dataItems.Add(dummyDevice);

			localDataExist = new ValidBool(dataItemList.GetDataItemByName("localDataExist"),this);
			localDataExist.ValidWert = false;
			dataItems.Add(localDataExist);
			localOemGtin = new ValidString(dataItemList.GetDataItemByName("localOemGtin"), this);
			dataItems.Add(localOemGtin);
			localPmdNominalInputPower = new ValidDouble(dataItemList.GetDataItemByName("localPmdNominalInputPower"), this);
			dataItems.Add(localPmdNominalInputPower);
			localPmdColourRenderingIndex = new ValidDouble(dataItemList.GetDataItemByName("localPmdColourRenderingIndex"), this);
			dataItems.Add(localPmdColourRenderingIndex);
			localPmdColourTemperature = new ValidDouble(dataItemList.GetDataItemByName("localPmdColourTemperature"), this);
			dataItems.Add(localPmdColourTemperature);
			localPmdLuminaireIdentification = new ValidString(dataItemList.GetDataItemByName("localPmdLuminaireIdentification"), this);
			dataItems.Add(localPmdLuminaireIdentification);
			localPmdPmdExpectedLivetime = new ValidDouble(dataItemList.GetDataItemByName("localPmdPmdExpectedLivetime"), this);
			dataItems.Add(localPmdPmdExpectedLivetime);

			operationMode = new ValidByte(dataItemList.GetDataItemByName("operationMode"),this);
			dataItems.Add(operationMode);

			emergencyType = new ValidByte(dataItemList.GetDataItemByName("emergencyType"),this);
			dataItems.Add(emergencyType);
			levelEmergency = new ValidDouble(dataItemList.GetDataItemByName("levelEmergency"),this);
			levelEmergency.ValidWert = 100.0;
			dataItems.Add(levelEmergency);
			prolongTime = new ValidByte(dataItemList.GetDataItemByName("prolongTime"),this);
			prolongTime.ValidWert = 0;
			dataItems.Add(prolongTime);

			groupId = new ValidByte(dataItemList.GetDataItemByName("groupId"),this);
			dataItems.Add(groupId);

			// Created only once, so an existing filter survives repeated Init calls.
			if(connectXmlNameFilter==null) {
				connectXmlNameFilter = new XmlNameFilter();
			}
		}

		#endregion

		#region Memberfunction

		#region Properties

		[Browsable(false)]
		public override bool IsUsed {
			get {
				// The gear counts as used when the base finds a use or when it belongs to an RGB,
				// RGBW or mired mix group.
				if(base.IsUsed) {
					return true;
				}
				if(IsUsedInMixLight) {
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Any user that is an AppOutput counts as a group use. The UserCount test only skips the
		/// loop when there are no users.
		/// </summary>
		public bool IsUsedInGroups {
			get {
				if(UserCount>0) {
					foreach (UserItem item in user) {
						if(item.user is AppOutput) {
							return true;
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True only when some AppOutput_BLGroup that refers to this gear is itself used. Merely
		/// being listed in an unused group does not count.
		/// </summary>
		public bool IsUsedInAction {
			get {
				for(int i=0;i<UserCount;i++) {
					AppOutput_BLGroup group = UserGetElement(i) as AppOutput_BLGroup;
					if(group!=null) {
						if(group.IsUsed) {
							return true;
						}
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// With a real gear, the answer comes from the colour type feature of its device-type-8
		/// element combined with colorMode; without one, it comes from supportDT8. Level is part of
		/// every result. Example: feature 0x62 gives channel bits 5..7 = 3 with bit 0x02 set. With
		/// colorMode invalid or TW the result is Level|ColourTemperature; with colorMode RGB it is
		/// Level|RGB.
		/// </summary>
		[Browsable(false)]
		public override TypeSupportedScenes SupportedScenes {
			get {

				DaliControlGear.ControlGear gear = RealControlGear;

				if (gear != null) {
					if (gear.ExistDeviceType(8)) {   // => Color Control
						TypeSupportedScenes ret = TypeSupportedScenes.Level;

						ControlGear209 color = gear.GetDeviceTypeElement(8) as ControlGear209;
						if (color != null && color.p209_ColourTypeFeature.Valid) {
							if ((color.p209_ColourTypeFeature.Wert & 0x02) != 0) {
								if(!this.colorMode.Valid || this.colorMode.Wert==conColorMode_Tw) {
									ret |= TypeSupportedScenes.ColourTemperature;
								}
							}

							// Bits 5..7 hold a channel count. A count of 3 adds RGB in RGB mode; a
							// count above 3 adds RGB or RGBW, whichever colorMode selects.
							byte MTC_Type = (byte)((color.p209_ColourTypeFeature.Wert & 0xE0) >> 5);
							if(MTC_Type==0x03) {
								if(this.colorMode.Valid && this.colorMode.Wert==conColorMode_Rgb) {
										ret |= TypeSupportedScenes.RGB;
								}
							} else if(MTC_Type>0x03) {
								if(this.colorMode.Valid && this.colorMode.Wert==conColorMode_Rgb) {
										ret |= TypeSupportedScenes.RGB;
								}
								if(this.colorMode.Valid && this.colorMode.Wert==conColorMode_Rgbw) {
										ret |= TypeSupportedScenes.RGBW;
								}
							}
						}

						return ret;
					}
				} else {
					switch(this.supportedDT8.Text) {
						case "dT8_TW":
							return (TypeSupportedScenes.Level | TypeSupportedScenes.ColourTemperature);
						case "dT8_RGB":
							return TypeSupportedScenes.Level | TypeSupportedScenes.RGB;
						case "dT8_RGBW":
							return TypeSupportedScenes.Level | TypeSupportedScenes.RGBW;
					}
				}
				// Reached for real gear without device type 8 and for virtual gear whose
				// supportDT8 is dT8_Normal or any other text.
				return (TypeSupportedScenes.Level);
			}
		}

		public bool IsBroadcastGear {
			get {
				if(this.broadcastPort.Valid && this.broadcastPort.Wert<4) {
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// With a real gear, the port comes from the device title, but only when that title reports
		/// itself usable. Without a real gear, it comes from preselectPort. 255 means no port is
		/// known.
		/// </summary>
		[Browsable(false)]
		public byte Port {
			get {
				if (RealControlGear!=null) {
					DeviceTitel deviceTitel = ConnectDeviceTitel;
					if (deviceTitel != null && deviceTitel.CheckUsable()) {
						return deviceTitel.port.Wert;
					}
				} else {
					if(this.preselectPort.Valid && this.preselectPort.Wert!=255) {
						return this.preselectPort.Wert;
					}
				}
				return 255;
			}
		}

		[Browsable(false)]
		public string PortString {
			get {
				return AppUtil.PortToBralatixConst(this.Port);
			}
		}

		/// <summary>
		/// Uses the same sources as Port. A preselected port without a valid preselected short
		/// address still gives 255, which makes GenerateConfigurateDevice skip the gear.
		/// </summary>
		[Browsable(false)]
		public byte ShortAddress {
			get {
				if(RealControlGear!=null) {
					DeviceTitel deviceTitel = ConnectDeviceTitel;
					if (deviceTitel != null && deviceTitel.CheckUsable()) {
						return deviceTitel.shortAddress.Wert;
					}
				} else {
					if(this.preselectPort.Valid && this.preselectPort.Wert!=255 && this.preselectShortAddress.Valid) {
						return this.preselectShortAddress.Wert;
					}
				}
				return 255;
			}
		}

		/// <summary>
		/// Returns a new empty ValidString when no device title is connected, so ToString and
		/// GetTextInfo read Text from an object instead of null.
		/// </summary>
		[Browsable(false)]
		public override ValidString Titel {
			get {
				DeviceTitel deviceTitel = ConnectDeviceTitel;
				if (deviceTitel != null) {
					return deviceTitel.titel;
				}
				return new ValidString();
			}
		}

		/// <summary>
		/// Template projects show the template name in braces, for example {Office}, or {___} when
		/// none is valid. Dummy devices show their real title in braces; all other gear returns the
		/// plain title.
		/// </summary>
		public override ValidString TitelFull {
			get {
				if(IsTemplateProject) {
					ValidString titelFull = new ValidString();
					if (this.titleTemplate!=null && this.titleTemplate.Valid) {
						titelFull.ValidText = "{" + this.titleTemplate.Text + "}";
					}
					else {
						titelFull.ValidText = "{___}";
					}
					return titelFull;
				}
				else if (this.dummyDevice.Wert) {
					ValidString titelFull = new ValidString();
					titelFull.ValidText = "{" + this.Titel.Text + "}";
					return titelFull;
				}
					return this.Titel;
			}
		}

		/// <summary>
		/// Returns 0 for an invalid relayIndex, the same value that means no relay.
		/// </summary>
		[Browsable(false)]
		public byte RelayIndex {
			get {
				if(relayIndex.Valid) {
					return relayIndex.Wert;
				}
				return 0;
			}
		}

		[Browsable(false)]
		public override TypeDeviceTitelClass ConnectDeviceTitelClass {
			get {
				return (TypeDeviceTitelClass.ControlGear);
			}
		}

		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter {
			get {
				return (this.connectXmlNameFilter);
			}
		}

		/// <summary>
		/// The ControlGear is found among the device title's users by XML name. The result is null
		/// when there is no title or no such user, and every call repeats the lookup.
		/// </summary>
		[Browsable(false)]
		public DaliControlGear.ControlGear RealControlGear {
			get {
				DeviceTitel deviceTitel = ConnectDeviceTitel;

				if (deviceTitel != null) {
					return deviceTitel.UserGetElementByXmlName("ControlGear") as DaliControlGear.ControlGear;
				}
				return (null);
			}
		}

		/// <summary>
		/// In a mix light, the minimum is the device's physical minimum converted from DALI to
		/// percent. This matches GenerateConfigurateDevice, which writes levelPhysMin as the
		/// minimum for mix members. Without a real gear, or outside a mix, it is levelMin.
		/// </summary>
		public override ValidDouble LevelMin {
			get {
				if(this.IsUsedInMixLight) {
					DaliControlGear.ControlGear gear = this.RealControlGear;
					if(gear!=null) {
						return new ValidDouble(DaliUtil.DimmkurveDaliToPercent(gear.levelPhysMin.Wert));
					}
					return (this.levelMin);
				}
				return (this.levelMin);
			}
		}

		/// <summary>
		/// For TW gear this returns the warm-end Kelvin setting (maxMired), otherwise -1.0.
		/// ParGroupCouldTemperature below returns the cold end (minMired) under the same test.
		/// </summary>
		public override double ParGroupWarmTemperature {
			get {
				if((this.GearDT8Property & TypeGearDT8Property.TW) == TypeGearDT8Property.TW) {
					return (this.maxMired.Wert);
				}
				return (-1.0);
			}
		}

		public override double ParGroupCouldTemperature {
			get {
				if((this.GearDT8Property & TypeGearDT8Property.TW) == TypeGearDT8Property.TW) {
					return (this.minMired.Wert);
				}
				return (-1.0);
			}
		}

		/// <summary>
		/// Checks the three mix group kinds by XML name. Any one of them referring to the gear
		/// makes it a mix member.
		/// </summary>
		public override bool IsUsedInMixLight {
			get {
				if(UserGetElementByXmlName("AppOutput_BLGroupRgbMix")!=null) {
					return (true);
				}
				if(UserGetElementByXmlName("AppOutput_BLGroupRgbwMix")!=null) {
					return (true);
				}
				if(UserGetElementByXmlName("AppOutput_BLGroupMiredMix")!=null) {
					return (true);
				}
				return (false);
			}
		}

		/// <summary>
		/// RGB mix groups are checked before mired mix groups, and the first one found supplies the
		/// connected mix light.
		/// </summary>
		public override AppOutput GetConnectedMixLight {
			get {
				AppOutput_BLGroupRgbMix grpRgb = this.UserGetElementByXmlName("AppOutput_BLGroupRgbMix") as AppOutput_BLGroupRgbMix;
				if(grpRgb!=null) {
					return (grpRgb.GetConnectedMixLight);
				}
				AppOutput_BLGroupMiredMix grpTw = this.UserGetElementByXmlName("AppOutput_BLGroupMiredMix") as AppOutput_BLGroupMiredMix;
				if(grpTw!=null) {
					return (grpTw.GetConnectedMixLight);
				}
				return (null);
			}
		}

		/// <summary>
		/// Any valid preselectPort other than 255 counts, even while a real device is connected.
		/// </summary>
		public bool IsPreselectPort {
			get {
				if (preselectPort.Valid && preselectPort.Wert!=255) {
					return (true);
				}
				return (false);
			}
		}

		/// <summary>
		/// With a real gear this reports whether device type 1 exists; otherwise it returns the
		/// virtual supportDT1 setting.
		/// </summary>
		public bool GearDT1Property {
			get {
				DaliControlGear.ControlGear gear = RealControlGear;
				if(gear!=null) {
					if(gear.ExistDeviceType(1)) {
						return (true);
					}
					return (false);
				}
				return (this.supportedDT1.Wert);
			}
		}

		/// <summary>
		/// Uses the same decoding as SupportedScenes, but reduced to one value. Later checks
		/// overwrite earlier ones, so a channel-based RGB or RGBW wins over TW. Above three
		/// channels only RGBW is reported. Example: feature 0x82 gives four channels with bit 0x02
		/// clear. colorMode RGBW yields RGBW, while TW or RGB yield Nothing.
		/// </summary>
		public TypeGearDT8Property GearDT8Property {
			get {
				TypeGearDT8Property ret = TypeGearDT8Property.Nothing;
				DaliControlGear.ControlGear gear = RealControlGear;
				if(gear!=null) {
					if(gear.ExistDeviceType(8)) {
						ControlGear209 color = gear.GetDeviceTypeElement(8) as ControlGear209;
						if(color!=null && color.p209_ColourTypeFeature.Valid) {
							if((color.p209_ColourTypeFeature.Wert & 0x02)!=0) {
								//wenn nicht automatisch nach RGB+W - dann TW als Ergebnis
								if(!this.colorMode.Valid || this.colorMode.Wert==conColorMode_Tw) {
									ret=TypeGearDT8Property.TW;
								}
							}
							byte MTC_Type = (byte)((color.p209_ColourTypeFeature.Wert & 0xE0) >> 5);
							if(MTC_Type==0x03) {
								if(this.colorMode.Valid && this.colorMode.Wert==conColorMode_Rgb) {
									ret = TypeGearDT8Property.RGB;
								}
							} else if(MTC_Type>0x03) {
								if(this.colorMode.Valid && this.colorMode.Wert==conColorMode_Rgbw) {
									ret = TypeGearDT8Property.RGBW;
								}
							}
						}
					}
				} else {
					switch(this.supportedDT8.Text) {
						case "dT8_TW":
							ret=TypeGearDT8Property.TW;
							break;
						case "dT8_RGB":
							ret=TypeGearDT8Property.RGB;
							break;
						case "dT8_RGBW":
							ret=TypeGearDT8Property.RGBW;
							break;
						default:
							break;
					}
				}
				return (ret);
			}
		}

		/// <summary>
		/// Returns the first light control list that refers to this gear, or null.
		/// </summary>
		public AppLightControlList LightControlList {
			get {
				return (this.UserGetElementByXmlName("AppLightControlList") as AppLightControlList);
			}
		}



		#endregion Properties

		public override string TitelBase {
			get {
				return Resource.GetString("IDS_Ballast");
			}
		}

		/// <summary>
		/// Looks first in this gear's own list, which was built from the shared list, and falls
		/// back to the base class for other names.
		/// </summary>
		public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName) {
			DataItemDiscriptor discriptor = dataItemList.GetDataItemByName(parName);
			if(discriptor!=null) {
				return discriptor;
			}
			return base.GetDataItemDiscriptorByName(parName);
		}

		/// <summary>
		/// When a UDP light-level sender or a KNX light monitor is added or changed, it first gets
		/// a masterGear change message. The message then continues to the base handler unchanged.
		/// </summary>
		public override void SendMessage(ChangeMessage message) {
			if ((message.element != null) && ((message.element.XmlName == "AppOutput_UdpSenderLightLevel") || (message.element.XmlName == "AppOutput_KnxLightMonitor")) &&
				((message.type == TypeMessage.Changed) || (message.type == TypeMessage.Add))) {
					message.element.SendChangeMessage("masterGear");
			}
			base.SendMessage(message);
		}

		/// <summary>
		/// The selection runs only when deep is between 1 and deepMax. With onlyDefault, it adds
		/// the context-dependent set shown in the grid; otherwise it adds every descriptor of this
		/// gear. Dummy devices then get a fully read-only list even when deep is out of range, and
		/// the base adds its own entries in every case.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault,int deep,int deepMax) {
			if(deep<=deepMax && deep>0) {
				if(onlyDefault) {
					DataItemDiscriptor discriptor = null;
					AppApplication application = this.Application;

					//Check if emergency
					bool emergencyDevice = false;
					// Only emergencyType decides here whether the gear counts as an emergency
					// device. In GenerateConfigurateDevice the real gear must also report device
					// type 1.
					if(this.emergencyType.Valid && this.emergencyType.Wert!=0) {
						emergencyDevice = true;
					}

					// The broadcast port entry is shown only for broadcast gear. Its C and D keys
					// follow the application's DALI port count.
					if(this.broadcastPort.Valid && this.broadcastPort.Wert<4) {
						discriptor = dataItemList.GetDataItemByName("broadcastPort");

						DataItemEditor_ListToByte editorListToByte = discriptor.DataItemEditor as DataItemEditor_ListToByte;
						if((application!=null) && (editorListToByte!=null)) {
							// Example: with DaliUnitPortSize 2, keys 2 and 3 (C and D) are
							// disabled; with 3, only D is disabled; with 4, both are enabled.
							if(application.DaliUnitPortSize>=3) {
								editorListToByte.ChangeEnable(2,true);
							}
							else {
								editorListToByte.ChangeEnable(2,false);
							}
							if(application.DaliUnitPortSize>=4) {
								editorListToByte.ChangeEnable(3,true);
							}
							else {
								editorListToByte.ChangeEnable(3,false);
							}
						}
						list.AddItem(discriptor);
					}
					// A template-only application shows the template name instead of the title,
					// and the activated switch is not offered there.
					if(application!=null && application.onlyTemplate.Wert) {
						list.AddItem( dataItemList.GetDataItemByName("titleTemplate") );
					}
					else {
						list.AddItem(dataItemList.GetDataItemByName("titel"));
						// The activated switch is hidden for dummy devices and for broadcast gear.
						if(!this.dummyDevice.Wert) {
							if(!this.broadcastPort.Valid || this.broadcastPort.Wert>=4) {
								list.AddItem(dataItemList.GetDataItemByName("activated"));
							}
						}
					}
					list.AddItem(dataItemList.GetDataItemByName("comment"));

					// Gear in a mix light and emergency devices get no failure, power-on or
					// min/max entries. Mix members still reach the operation mode check below.
					if (!IsUsedInMixLight) {
						if(!emergencyDevice) {
							list.AddItem(dataItemList.GetDataItemByName("sysFailureBehaviour"));
							if(this.sysFailureBehaviour.Text=="goToLevel") {
								list.AddItem(dataItemList.GetDataItemByName("levelSysFailure"));
							}

							list.AddItem(dataItemList.GetDataItemByName("powerOnBehaviour"));
							if(this.powerOnBehaviour.Text=="goToLevel") {
								list.AddItem(dataItemList.GetDataItemByName("levelPowerOn"));

								// Preselected gear is offered no colour power-on value, only the
								// power-on level.
								if(!this.IsPreselectPort) {
									TypeSupportedScenes supportedScenes = this.SupportedScenes;
									// Before the entry is shown, the colour temperature editor's
									// range is set to this gear's warm..cold Kelvin settings, for
									// example 3000..5000 K with the defaults.
									if((supportedScenes & TypeSupportedScenes.ColourTemperature)==TypeSupportedScenes.ColourTemperature && this.colorMode.Wert==conColorMode_Tw) {
										discriptor = dataItemList.GetDataItemByName("colourTemperaturePowerOn");
										if(discriptor!=null) {
											DataItemEditor_Number editor = discriptor.DataItemEditor as DataItemEditor_Number;
											if(editor != null) {
												editor.MinValue = this.maxMired.Wert;
												editor.MaxValue = this.minMired.Wert;
											}
										}
										list.AddItem(discriptor);
									}
									else if((supportedScenes & TypeSupportedScenes.RGB)==TypeSupportedScenes.RGB && this.colorMode.Wert==conColorMode_Rgb) {
										discriptor = dataItemList.GetDataItemByName("rgbPowerOn");
										if(discriptor != null) {
											DataItemEditor_RGB editor = discriptor.DataItemEditor as DataItemEditor_RGB;
											if(editor != null) {
												editor.RgbwMode = false;
											}
											list.AddItem(discriptor);
										}
									}
									else if((supportedScenes & TypeSupportedScenes.RGBW)==TypeSupportedScenes.RGBW && this.colorMode.Wert==conColorMode_Rgbw) {
										discriptor = dataItemList.GetDataItemByName("rgbPowerOn");
										if (discriptor != null) {
											DataItemEditor_RGB editor = discriptor.DataItemEditor as DataItemEditor_RGB;
											if (editor != null) {
												editor.RgbwMode = true;
											}
											list.AddItem(discriptor);
										}
									}
								}
							}
							list.AddItem(dataItemList.GetDataItemByName("levelMin"));
							list.AddItem(dataItemList.GetDataItemByName("levelMax"));
						}
						// Operation mode needs both unit support and a real gear reporting version
						// 8 or higher.
						if(application!=null && application.daliUnit!=null && application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.GearOperationMode)) {
							DaliControlGear.ControlGear controlGear = RealControlGear;
							if(controlGear!=null && controlGear.version.Valid && controlGear.version.Wert>=8) {
								list.AddItem(dataItemList.GetDataItemByName("operationMode"));
							}
						}
					}
					// The guid is visible only to users with the EvalGuid access right.
					if(GlobalAccessValue.CheckAccess(AccessRight.EvalGuid)) {
						list.AddItem(dataItemList.GetDataItemByName("guid"));							
					}
					if(this.RealControlGear!=null) {
						list.AddItem(dataItemList.GetDataItemByName("xGtin"));
						list.AddItem(dataItemList.GetDataItemByName("xGtinInfo"));
						list.AddItem(dataItemList.GetDataItemByName("xSerialNumberWithInfo"));
						list.AddItem(dataItemList.GetDataItemByName("firmwareVersion"));
						list.AddItem(dataItemList.GetDataItemByName("version"));
						list.AddItem(dataItemList.GetDataItemByName("deviceType"));
						list.AddItem(dataItemList.GetDataItemByName("levelPhysMin"));
						list.AddItem(dataItemList.GetDataItemByName("randomAddress"));
						list.AddItem(dataItemList.GetDataItemByName("port"));
						list.AddItem(dataItemList.GetDataItemByName("shortAddress"));

						// Device count and index need service access and a real gear version of 8
						// or higher.
						if(GlobalAccessValue.CheckAccess(AccessRight.Service) && this.RealControlGear.version.Wert>=8) {
							list.AddItem(dataItemList.GetDataItemByName("deviceCount"));
							list.AddItem(dataItemList.GetDataItemByName("deviceIndex"));
						}

						if(this.RealControlGear.ExistDeviceType(8)) {
							//minMired und maxMired aus 209er - falls vorhanden
							ControlGear209 gear209 = this.RealControlGear.GetDeviceTypeElement(8) as ControlGear209;
							if(gear209!=null && gear209.p209_ColourTypeFeature.Valid) {
								//Colormode
								byte MTC_Type = (byte)((gear209.p209_ColourTypeFeature.Wert & 0xE0) >> 5);
								// The colorMode entry appears when the gear has channel bits or
								// bit 0x02. It is editable only for the combinations SetDataItem
								// also accepts. Example: 0x22 (one channel, bit 0x02 set) is
								// editable with TW enabled and RGBW disabled. 0x80 (four channels,
								// bit 0x02 clear) is editable with TW disabled and RGBW enabled.
								// 0x02 alone is shown read-only.
								if(MTC_Type>0x00 || (gear209.p209_ColourTypeFeature.Wert & 0x02)!=0) {
									discriptor = dataItemList.GetDataItemByName("colorMode");
									if((MTC_Type>0x00 && (gear209.p209_ColourTypeFeature.Wert & 0x02)!=0) || MTC_Type>0x03) {
										discriptor.ReadOnly = false;
										DataItemEditor_ListToByte listToByte = discriptor.DataItemEditor as DataItemEditor_ListToByte;
										if(listToByte!=null) {
											if((gear209.p209_ColourTypeFeature.Wert & 0x02)!=0) {
												listToByte.ChangeEnable(conColorMode_Tw,true);
											}
											else {
												listToByte.ChangeEnable(conColorMode_Tw,false);
											}
											if(MTC_Type>=0x04) {
												listToByte.ChangeEnable(conColorMode_Rgbw,true);
											}
											else {
												listToByte.ChangeEnable(conColorMode_Rgbw,false);
											}
										}
									}
									else {
										discriptor.ReadOnly = true;
									}
									list.AddItem(discriptor);
								}
							}
							// The physical Kelvin limits are only of interest in TW mode, which
							// includes an invalid colorMode.
							if(!this.colorMode.Valid || this.colorMode.Wert==conColorMode_Tw) {
								list.AddItem(dataItemList.GetDataItemByName("p209_PhysMinMired"));
								list.AddItem(dataItemList.GetDataItemByName("p209_PhysMaxMired"));
							}

							//Bereits hier schon mal physMax- oder PhysMin-Compliance erzwingen!!
							if(!this.colorMode.Valid || this.colorMode.Wert==conColorMode_Tw) {
								// minMired (the cold end) may range from the warm setting up to
								// the Kelvin value of the physical minimum mired. maxMired (the
								// warm end) may range from the Kelvin value of the physical
								// maximum mired up to the cold setting. This keeps the two
								// settings from crossing and holds them inside what the gear
								// reports.
								if(gear209!=null && gear209.p209_PhysMinMired.Valid && gear209.p209_PhysMaxMired.Valid) {
									discriptor = dataItemList.GetDataItemByName("minMired");

									DataItemEditor_Number editorNumber = discriptor.DataItemEditor as DataItemEditor_Number;
									if(editorNumber!=null) {
										editorNumber.MinValue = this.maxMired.Wert;
										editorNumber.MaxValue = DaliUtil.MiredToColourTemperature(gear209.p209_PhysMinMired.Wert);
									}
									list.AddItem(discriptor);

									discriptor = dataItemList.GetDataItemByName("maxMired");
									editorNumber = discriptor.DataItemEditor as DataItemEditor_Number;
									if(editorNumber!=null) {
										editorNumber.MinValue = DaliUtil.MiredToColourTemperature(gear209.p209_PhysMaxMired.Wert);
										editorNumber.MaxValue = this.minMired.Wert;
									}
									list.AddItem(discriptor);
								}
							}
						}

						//emergencydevice
						if(application!=null && application.daliUnit!=null && application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EmergencyLight) && this.RealControlGear.ExistDeviceType(1)) {
							DaliControlGear.ControlGear202 gear202 = this.RealControlGear.GetDeviceTypeElement(1) as DaliControlGear.ControlGear202;

							list.AddItem(dataItemList.GetDataItemByName("emergencyType"));
							list.AddItem(dataItemList.GetDataItemByName("p202_RatedDuration"));
							if(gear202!=null && gear202.AdjustableEmergencyLevel) {
								list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyMinLevel"));
								list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyMaxLevel"));
								list.AddItem(dataItemList.GetDataItemByName("levelEmergency"));
							}
							list.AddItem(dataItemList.GetDataItemByName("prolongTime"));
						}
						// The relay entry appears only for gear that already has a relay assigned.
						// This grid never offers a first assignment.
						if(this.relayIndex.Valid && this.relayIndex.Wert>0) {
							list.AddItem(dataItemList.GetDataItemByName("relayIndex"));
						}
					} else {
						// No real gear: a device title with a valid short address gets the reduced
						// device data, and unaddressed gear gets the virtual-device settings.
						DeviceTitel deviceTitel = this.ConnectDeviceTitel;
						if(deviceTitel!=null && deviceTitel.shortAddress.Valid) {
							list.AddItem(dataItemList.GetDataItemByName("gtin"));
							list.AddItem(dataItemList.GetDataItemByName("gtinInfo"));
							list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
							list.AddItem(dataItemList.GetDataItemByName("randomAddress"));
							list.AddItem(dataItemList.GetDataItemByName("port"));
							list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
						} else {
							// Virtual-device settings are offered only to non-broadcast gear that
							// is not in a mired or RGB mix group.
							if(!broadcastPort.Valid || this.broadcastPort.Wert==255) {
								if(!this.IsPartOfMixLight()) {
									if(!this.IsPreselectPort) {
										discriptor = dataItemList.GetDataItemByName("supportDT8");
										list.AddItem(discriptor);									
									}
									// The preselected port is offered only when maintenance and
									// offline addressing are both visible and the gear is plain
									// dT8_Normal. The short address follows only once a port other
									// than Virtual is chosen.
									if(application!=null && application.applicationOptions.visibleMaintenance.Wert &&
										application.applicationOptions.visibleOfflineAddressing.Wert &&
										this.supportedDT8.Text == "dT8_Normal") {

										discriptor = dataItemList.GetDataItemByName("preselectPort");
										DataItemEditor_ListToByte editorListToByte = discriptor.DataItemEditor as DataItemEditor_ListToByte;
										if((application!=null) && (editorListToByte!=null)) {
											if(application.DaliUnitPortSize>=3) {
												editorListToByte.ChangeEnable(2,true);
											}
											else {
												editorListToByte.ChangeEnable(2,false);
											}
											if(application.DaliUnitPortSize>=4) {
												editorListToByte.ChangeEnable(3,true);
											}
											else {
												editorListToByte.ChangeEnable(3,false);
											}
										}
										list.AddItem(discriptor);
										if(this.preselectPort.Valid && this.preselectPort.Wert!=255) {
											list.AddItem(dataItemList.GetDataItemByName("preselectShortAddress"));
										}
									}

									//für dT8_TW
									if(!IsPreselectPort && this.supportedDT8.Text == "dT8_TW") {
										list.AddItem(dataItemList.GetDataItemByName("minMired"));
										list.AddItem(dataItemList.GetDataItemByName("maxMired"));
									}
								}
							}
						}
					}

					// Exactly one usage entry is shown: mix light for mix members, group use
					// otherwise; both use the same UsingInGroups text.
					if(!this.IsUsedInMixLight) {
						list.AddItem(dataItemList.GetDataItemByName("useInGroup"));
					}
					else {
						list.AddItem(dataItemList.GetDataItemByName("useInMixLight"));
					}
					list.AddItem(dataItemList.GetDataItemByName("useInRegion"));

					// The level monitor entry appears only when a UDP light-level sender or KNX
					// light monitor element is found.
					if(UsedInLevelMonitoring()) {
						list.AddItem(dataItemList.GetDataItemByName("levelMonitor"));
					}

					//Valuable Information
					if(application!=null && application.applicationOptions.visibleValuableData.Wert) {
						list.AddItem(dataItemList.GetDataItemByName("daliData"));
					}

					//Local Oem-Data
					if(localDataExist.Wert) {
						list.AddItem( dataItemList.GetDataItemByName("localOemGtin") );
						list.AddItem( dataItemList.GetDataItemByName("localPmdNominalInputPower") );
						list.AddItem( dataItemList.GetDataItemByName("localPmdColourRenderingIndex") );
						list.AddItem( dataItemList.GetDataItemByName("localPmdColourTemperature") );
						list.AddItem( dataItemList.GetDataItemByName("localPmdLuminaireIdentification") );
						list.AddItem( dataItemList.GetDataItemByName("localPmdPmdExpectedLivetime") );
					}
				} else {
					list.AddList(dataItemList);
				}
			}
			// Applied after both branches, so a dummy device's list is read-only even when deep
			// falls outside 1..deepMax.
			if(this.dummyDevice.Wert) {
				list.AllReadOnly = true;
			}
			base.FillDataItemDiscriptorList(list, onlyDefault,deep,deepMax);
		}

		/// <summary>
		/// Builds display text for descriptors that are not plain data items or that need live
		/// device data, and hands unknown names to the base. Null means there is nothing to show.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor) {
			DaliControlGear.ControlGear gear = null;
			ControlGear209 gear209 = null;
			DaliControlGear.ControlGear202 gear202 = null;

			string name = discriptor.Name;
			switch(name) {
				case "titel":
				case "titelFull":
					if(this.Titel!=null) {
						return this.Titel.ToStringObject();
					}
					return null;
				// The texts follow the virtual supportDT8 setting; dT8_Normal or any other text
				// gives null.
				case "supportDeviceType":
					switch (this.supportedDT8.Text) {
						case "dT8_TW":
							return (new StringObject("8 - Tunable White"));
						case "dT8_RGB":
							return (new StringObject("8 - RGB"));
						case "dT8_RGBW":
							return (new StringObject("8 - RGBW"));
						default:
							return null;
					}
				// Joins the titles of linked UDP light-level senders and then KNX light monitors
				// with a comma and space, for example "A, B". It returns null when neither kind is
				// found.
				case "levelMonitor": {	//getrimmt auf eine Anzeige
						int listCount = 0;
						StringBuilder retValue = null;
						while(true) {
							AppOutput_UdpSenderLightLevel udpSender = this.GetElementByXmlName("AppOutput_UdpSenderLightLevel",listCount) as AppOutput_UdpSenderLightLevel;
							if(udpSender==null) {
								break;
							}
							if(retValue==null) {
								retValue = new StringBuilder();
							} else {
								retValue.Append(", ");
							}
							retValue.Append(udpSender.Titel);
							listCount++;
						}
						//für KNX
						while(true) {
							AppOutput_KnxLightMonitor knxMonitor = this.GetElementByXmlName("AppOutput_KnxLightMonitor",listCount) as AppOutput_KnxLightMonitor;
							if(knxMonitor==null) {
								break;
							}
							if(retValue==null) {
								retValue = new StringBuilder();
							} else {
								retValue.Append(", ");
							}
							retValue.Append(knxMonitor.Titel);
							listCount++;
						}

						if(retValue!=null) {
							return (new StringObject(retValue.ToString()));
						}
					}
					return null;
				// Group and mix-light usage share one text, built by UsingInGroups.
				case "useInGroup":
				case "useInMixLight":
					return (new StringObject(UsingInGroups()));
				case "useInRegion": {
						StringContainer container = this.GetConnectedRegions();
						if(container!=null) {
							return (new StringObject(container.ToString()));
						}
					}
					return null;
				case "daliData": {
						DeviceTitel deviceTitel = this.ConnectDeviceTitel;
						if(deviceTitel!=null) {
							return deviceTitel.GetDataItemStringObject(discriptor);
						}
					}
					return null;
				// Converts the device's physical minimum from its DALI value to percent and
				// appends " %".
				case "levelPhysMin":
					gear = this.RealControlGear;
					if(gear!=null && gear.levelPhysMin.Valid) {
						return (new StringObject(DaliUtil.DimmkurveDaliToPercent(gear.levelPhysMin.Wert).ToString() + " %"));
					}
					return null;
				case "xSerialNumberWithInfo": {
						DeviceTitel deviceTitel = this.ConnectDeviceTitel;
						if(deviceTitel!=null) {
							return deviceTitel.GetDataItemStringObject(discriptor);
						}
					}
					return null;
				// Live device values come from the connected ControlGear when there is one, and
				// otherwise from the device title.
				case "gtin":
				case "xGtin":
				case "xGtinInfo":
				case "xSerialNumber":
				case "firmwareVersion":
				case "version":
				case "deviceType":
				case "randomAddress":
				case "port":
				case "shortAddress":
				case "deviceCount":
				case "deviceIndex": {
						gear = this.RealControlGear;
						if(gear!=null) {
							return gear.GetDataItemStringObject(discriptor);
						}
						DeviceTitel deviceTitel = this.ConnectDeviceTitel;
						if(deviceTitel!=null) {
							return deviceTitel.GetDataItemStringObject(discriptor);
						}
					}
					return null;
				case "p209_PhysMinMired":
					gear = this.RealControlGear;
					if(gear!=null) {
						gear209 = gear.GetDeviceTypeElement(8) as ControlGear209;
						if(gear209!=null && gear209.p209_PhysMinMired.Valid) {
							return (new StringObject(DaliUtil.MiredToColourTemperatureString(gear209.p209_PhysMinMired.Wert)));
						}
					}
					return null;
				case "p209_PhysMaxMired":
					gear = this.RealControlGear;
					if(gear!=null) {
						gear209 = gear.GetDeviceTypeElement(8) as ControlGear209;
						if(gear209!=null && gear209.p209_PhysMaxMired.Valid) {
							return (new StringObject(DaliUtil.MiredToColourTemperatureString(gear209.p209_PhysMaxMired.Wert)));
						}
					}
					return null;
				case "p202_RatedDuration":
					gear = this.RealControlGear;
					if(gear!=null) {
						gear202 = gear.GetDeviceTypeElement(1) as DaliControlGear.ControlGear202;
						if(gear202!=null && gear202.p202_RatedDuration.Valid) {
							// The raw value counts two-minute steps. Example: 45 gives 90 minutes,
							// so hours = 1, minutes = 30 and the text is "1:30:00".
							int hours = (gear202.p202_RatedDuration.Wert * 2) / 60;
							int minutes = (gear202.p202_RatedDuration.Wert * 2) - (60 * hours);
							return (new StringObject(hours.ToString()+":"+minutes.ToString("00")+":00"));
						}
					}
					return null;
				case "p202_EmergencyMinLevel":
					gear = this.RealControlGear;
					if(gear!=null) {
						gear202 = gear.GetDeviceTypeElement(1) as DaliControlGear.ControlGear202;
						if(gear202!=null && gear202.p202_EmergencyMinLevel.Valid) {
							// A raw 0xff is shown as MASK instead of being converted to percent.
							if(gear202.p202_EmergencyMinLevel.Wert<0xff) {
								return (new StringObject(DaliUtil.DimmkurveDaliToPercent(gear202.p202_EmergencyMinLevel.Wert).ToString() + " %"));
							} else {
								return (new StringObject("MASK"));
							}
						}
					}
					return null;
				case "p202_EmergencyMaxLevel":
					gear = this.RealControlGear;
					if(gear!=null) {
						gear202 = gear.GetDeviceTypeElement(1) as DaliControlGear.ControlGear202;
						if(gear202!=null && gear202.p202_EmergencyMinLevel.Valid) {
							if(gear202.p202_EmergencyMinLevel.Wert<0xff) {
								return (new StringObject(DaliUtil.DimmkurveDaliToPercent(gear202.p202_EmergencyMaxLevel.Wert).ToString() + " %"));
							} else {
								return (new StringObject("MASK"));
							}
						}
					}
					return null;
				case "emergencyLightIntern":
					// Types 1 and 2 give yes, any other valid value gives yesOnly, and an invalid
					// type gives no.
					if(this.emergencyType.Valid) {
						if(this.emergencyType.Wert==1 || this.emergencyType.Wert==2) {
							return (new StringObject("yes"));
						} else {
							return (new StringObject("yesOnly"));
						}
					} else {
						return (new StringObject("no"));
					}
				case "preselectShortAddress":
					if(this.preselectShortAddress.Valid) {
						// With the startWithOne option, short addresses are shown one higher: a
						// stored 0 reads "1".
						if(Options.GetOptionBool("startWithOne")) {
							return (new StringObject((this.preselectShortAddress.Wert + 1).ToString()));
						} else {
							return (new StringObject(this.preselectShortAddress.Wert.ToString()));
						}
					}
					return (null);
				case "rgbPowerOn":
					return base.GetDataItemStringObject(discriptor);

				default:
					return base.GetDataItemStringObject(discriptor);
			}
		}

		public override string ToString() {
			return Titel.Text;
		}

		public override string GetTextInfo(string formatText) {
			switch(formatText) {
				case "PropertyControl":
					return Name;
				case "PropertyExpander":
					return(Resource.GetString("IDS_N_OutputDevice") + ": "+Titel.Text);
				// Icon precedence: broadcast gear is blue. Deactivated gear is black when used,
				// light grey when it is an unused mix member and dark grey otherwise. Used
				// external gear is red when it is virtual without a preselected port or when Check
				// fails. Unused gear is green, purple (virtual without a port) or red (Check
				// fails). Remaining used gear is orange in a mix and yellow otherwise. Check(null)
				// here also recomputes linearDimmingCurve.
				case "StateImageName":
					if(this.broadcastPort.Valid && this.broadcastPort.Wert<4) {
						return("Ledblue16");
					}
					if(this.activated!=null && this.activated.Wert==false) {
						if(IsUsedInMixLight) {
							if (IsUsed) {
								return ("LedBlack16");
							}
							return ("Ledlightgray16");
						}
						else {
							if (IsUsed) {
								return ("LedBlack16");
							}
						}
						return("Leddarkgray16");
					}
					if (IsUsed) {
						if(this.IsExternDevice) {
							if (this.IsVirtual) {
								if (IsUsedInMixLight) {
									if (preselectPort.Wert == 255) {
										return ("Ledred16");
									}
								} else {
									if (preselectPort.Wert == 255) {
										return ("Ledred16");
									}
								}
							} else {
								if (!this.Check(null)) {
									return ("Ledred16");
								}
							}
						}
					}
					else {
						if(IsVirtual) {
							if(preselectPort.Wert!=255) {
								return("Ledgreen16");
							}
							return("Ledpurple16");
						}
						if(!this.Check(null)) {
							return("Ledred16");
						}
						return("Ledgreen16");
					}

					if(IsUsedInMixLight) {
						return("Ledorange16");
					}
					return("Ledyellow16");
			}
			return (base.GetTextInfo(formatText));
		}

		public override bool SetDataItem(string name,DataItemDiscriptor discriptor,ref string valueString,ref string parError,bool parFlagIndirectCall) {
			//das Color-Mode kann nur gewählt werden, wenn im 209er-Device die Möglichkeit steckt
			if(name=="colorMode") {
				// Colour mode can only be chosen when the colour type feature has both a non-zero
				// channel count (bits 5..7) and bit 0x02 set, or more than three channels.
				// Otherwise the edit is rejected before the base class sees it.
				DaliControlGear.ControlGear realGear = this.RealControlGear;
				ControlGear209 gear209 = realGear!=null ? realGear.GetDeviceTypeElement(8) as ControlGear209 : null;
				if(gear209!=null && gear209.p209_ColourTypeFeature.Valid) {
					byte MTC_Type = (byte)((gear209.p209_ColourTypeFeature.Wert & 0xE0) >> 5);
					if(!((MTC_Type>0x00 && (gear209.p209_ColourTypeFeature.Wert & 0x02)!=0) || MTC_Type>0x03)) {
						return false;
					}
				}
			}

			// Edits of levelMin or levelMax re-clamp every dependent level and editor range
			// through UpdateToMinMax. Failure-level edits made directly by the user show a
			// warning; indirect calls stay silent.
			bool ret = base.SetDataItem(name,discriptor,ref valueString,ref parError);
			switch (name) {
				case "levelMin":
				case "levelMax":
					this.UpdateToMinMax();
					break;
				case "sysFailureBehaviour":
				case "levelSysFailure":
					if(parFlagIndirectCall==false) {
						string info		= Resource.GetString("IDS_Warning_SystemFailureLevelGlobalChanged");
						string caption	= Resource.GetString("IDS_Warning");
						MessageBoxOnTop.Show(info, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
			}
			return ret;
		}

		/// <summary>
		/// The IoT Data button is offered only when the application was opened from a device.
		/// </summary>
		public override ButtonParameterContainer GetButtonParameterContainer() {
			ButtonParameterContainer ret = new ButtonParameterContainer();
			AppApplication appA = this.Application;
			if(appA!=null && appA.flagOpenFromDevice) {
				string text = "IoT Data";
				Image img = Resource.GetBitmap("Button_Report","LibrarySyrovio");
				ret.Add(text,img,new EventHandler(DlgButtonIotData));
			}
			return (ret);
		}

		/// <summary>
		/// Opens the IoT dialog for this gear's guid. The RestDeviceAdapter is looked up under the
		/// DALI unit and passed on even when the lookup finds nothing.
		/// </summary>
		public void DlgButtonIotData(object sender, System.EventArgs e) {
			AppApplication appA = this.Application;
			if(appA!=null && appA.daliUnit!=null) {
				RestDeviceAdapter restDevice = appA.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
				DeviceIotPropertiesForm dlg = new DeviceIotPropertiesForm();
				dlg.SetData(restDevice,this.guid.Text);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Only when parRealChanged is false are the listed fields captured into valueRange. The
		/// base is called in every case.
		/// </summary>
		public override void CaptureValueRange(string name, ref ValueRange valueRange,bool parRealChanged) {
			if(parRealChanged==false) {
				switch (name) {
					case "activated":
						valueRange.CaptureValidBool(this.activated);
						break;
					case "sysFailureBehaviour":
						valueRange.CaptureValidString(this.sysFailureBehaviour);
						break;
					case "levelSysFailure":
						valueRange.CaptureValidDouble(this.levelSysFailure);
						break;
					case "powerOnBehaviour":
						valueRange.CaptureValidString(this.powerOnBehaviour);
						break;
					case "levelPowerOn":
						valueRange.CaptureValidDouble(this.levelPowerOn);
						break;
					case "colorMode":
						valueRange.CaptureValidByte(this.colorMode);
						break;
					case "preselectPort":
						valueRange.CaptureValidByte(this.preselectPort);
						break;
					default:
						break;
				}
			}
			base.CaptureValueRange(name,ref valueRange, parRealChanged);
		}


		/// <summary>
		/// Device titles, UDP light-level senders and KNX light monitors get a positive change
		/// filter; every other element gets none.
		/// </summary>
		public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement) {
			if(parElement is DeviceTitel) {
				return (TypeMessageFilter.OnlyChangeMessageFilterPositiv);
			} else if (parElement != null) {
				if ((parElement.XmlName == "AppOutput_UdpSenderLightLevel") || (parElement.XmlName == "AppOutput_KnxLightMonitor")) {
					return (TypeMessageFilter.OnlyChangeMessageFilterPositiv);
				}
			}
			return (TypeMessageFilter.Nothing);
		}

		/// <summary>
		/// The same three element kinds are limited to the toString, titel and makeUpdate change
		/// names. Other elements get null, meaning no list.
		/// </summary>
		public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement) {
			bool typeMatch = false;
			if(parElement is DaliCommunication.DeviceTitel) {
				 typeMatch = true;
			}
			else if (parElement != null) {
				if ((parElement.XmlName == "AppOutput_UdpSenderLightLevel") || (parElement.XmlName == "AppOutput_KnxLightMonitor")) {
					typeMatch = true;
				}
			}
			if(typeMatch) {
				return (new StringContainer { "toString", "titel", "makeUpdate" });
			}
			return (null);
		}


		/// <summary>
		/// Checks mired and RGB mix groups. The virtual-device branch of FillDataItemDiscriptorList
		/// uses it to hide those settings.
		/// </summary>
		public bool IsPartOfMixLight() {
			if(UserGetElementByXmlName("AppOutput_BLGroupMiredMix")!=null) {
				return true;
			}
			if(UserGetElementByXmlName("AppOutput_BLGroupRgbMix")!=null) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Walks every AppOutput_BLGroup user by index until the lookup returns null, and stops at
		/// the first one flagged as an offset group.
		/// </summary>
		public bool IsPartOfOffsetGroup() {
			int listsearch = 0;
			while(true) {
				AppOutput_BLGroup blGrp = this.UserGetElementByXmlName("AppOutput_BLGroup", listsearch) as AppOutput_BLGroup;
				if(blGrp==null) {
					break;
				}
				if(blGrp.offsetGroup.Wert) {
					return (true);
				}
				listsearch++;
			}
			return (false);
		}

		/// <summary>
		/// Only the first AppOutput_BLGroup user is read. The value and dynamic outputs are written
		/// only for an offset group that passes CheckCanBeOffsetGroup; otherwise parOffsetGroup
		/// becomes false and the other outputs keep the caller's values.
		/// </summary>
		public void GetOffsetProperties(ref bool parOffsetGroup,ref double parOffsetValue,ref bool parOffsetDynamic) {
			AppOutput_BLGroup blGrp = this.UserGetElementByXmlName("AppOutput_BLGroup") as AppOutput_BLGroup;
			if(blGrp==null) {
				parOffsetGroup = false;
				return;
			}
			bool flagSingleGear = false;
			if(blGrp.offsetGroup.Wert && blGrp.CheckCanBeOffsetGroup(false,ref flagSingleGear)) {
				parOffsetGroup = blGrp.offsetGroup.Wert;
				if(parOffsetGroup) {
					parOffsetValue = blGrp.offsetValue.Wert;
					parOffsetDynamic = blGrp.offsetDynamic.Wert;
				}
			} else {
				parOffsetGroup = false;
			}
		}

		public bool UsedInLevelMonitoring() {
			if(GetElementByXmlName("AppOutput_UdpSenderLightLevel") != null) {
				return true;
			}
			//for KNX
			if(GetElementByXmlName("AppOutput_KnxLightMonitor") != null) {
				return true;
			}
			return false;
		}

		public List<Element> GetInGroupList() {
			List<Element> list = new List<Element>();
			for(int ii=0; ii<this.UserCount;ii++) {
				AppOutput_BLGroup output = UserGetElement(ii) as AppOutput_BLGroup;
				if(output!=null) {
					list.Add(output);
				}
			}
			return (list);
		}

		/// <summary>
		/// callIndex is raised before the guard, so at most ten nested levels are walked. The title
		/// match ignores case, so "Desk" matches "DESK". Otherwise the first child ballast that
		/// accepts the scene ends the search.
		/// </summary>
		public override bool AddScene(string sceneTitel, string gearTitel, double lightLevel, int callIndex) {
			callIndex++;
			if(callIndex>10) {
				return (false);   // break nested calls;
			}

			if(Titel!=null && Titel.Valid && string.Compare(Titel.Text,gearTitel,true)==0) {
				return (true);
			}

			for(int ii=0;ii<this.Count;ii++) {
				AppOutput_BL ballast = this.GetElement(ii) as AppOutput_BL;
				if(ballast!=null) {
					if(ballast.AddScene(sceneTitel,gearTitel,lightLevel,callIndex)) {
						return (true);
					}
				}
			}
			return (false);
		}

		/// <summary>
		/// Folds one gear into a value collected across several gear. Maximal_MinMired keeps the
		/// largest physical minimum mired and Minimal_MaxMired the smallest physical maximum.
		/// Example: gear with minimum 153 and then 200 leave value 200. valueSet marks that a first
		/// value was taken, and gear without a valid limit leaves both unchanged.
		/// </summary>
		public bool GetGearProperty(AppBallastList.TypeGearProperty parProperty,ref ushort value,ref bool valueSet) {
			ControlGear209 color = null;

			DaliControlGear.ControlGear gear = this.RealControlGear;
			if(gear!=null) {
				switch (parProperty) {
					case AppBallastList.TypeGearProperty.Maximal_MinMired:
						color = gear.GetDeviceTypeElement(8) as ControlGear209;
						if(color!=null && color.p209_PhysMinMired.Valid) {
							if(valueSet==false) {
								value = color.p209_PhysMinMired.wert;
								valueSet = true;
							} else {
								if(value<color.p209_PhysMinMired.wert) {
									value = color.p209_PhysMinMired.wert;
								}
							}
						}
						break;
					case AppBallastList.TypeGearProperty.Minimal_MaxMired:
						color = gear.GetDeviceTypeElement(8) as ControlGear209;
						if(color!=null && color.p209_PhysMaxMired.Valid) {
							if(valueSet==false) {
								value = color.p209_PhysMaxMired.wert;
								valueSet = true;
							} else {
								if(value>color.p209_PhysMaxMired.wert) {
									value = color.p209_PhysMaxMired.wert;
								}
							}
						}
						break;
				}
			}
			return (valueSet);
		}

		/// <summary>
		/// A gear already in the ballast list is not added twice; the base call runs in every case
		/// when the list is not null.
		/// </summary>
		public override void AddGearToBallastList(AppBallastList parBallastList) {
			if(parBallastList!=null) {
				if(!parBallastList.Contains(this)) {
					parBallastList.Add(this, TypeMessageFilter.Nothing);
				}
				base.AddGearToBallastList(parBallastList);
			}
		}


		public override bool Check(ErrorContainer parError) {
			bool ret = true;
			// Reset first, so a gear no longer in a linear mix falls back to the logarithmic
			// curve.
			this.linearDimmingCurve = false;

			if(this.activated.Wert) {
				DaliControlGear.ControlGear controlGear = this.RealControlGear;
				if (controlGear != null) {
					if (controlGear.levelPhysMin.Valid == false) {
						if (parError != null) {
							parError.AddError("DALI read error with physical min level.", this);
						}
						ret = false;
					}
				}
				else {
					// Gear with no real device, no broadcast port and no preselected port cannot
					// be addressed and fails the check.
					if (!this.broadcastPort.Valid || this.broadcastPort.Wert == 255) {
						if (!preselectPort.Valid || preselectPort.Wert == 255) {
							if (parError != null) {
								parError.AddError("Virtual device " + Titel.Text, this);
							}
							ret = false;
						}
					}
				}

				//Prüfung, dass wenn ein Gear für linear dimming Curve zugeordnet ist,
				//dass wenn in einer Gruppe als Zuordnung ein Mix eingebunden ist, die linear Dimming Curve geschaltet ist.
				for (int jj = 0; jj < this.UserCount; jj++) {
					// flagMatch is set when this user is a mired, RGB or RGBW mix group whose mix
					// uses a linear curve.
					bool flagMatch = false;
					AppOutput_BLGroupMiredMix blgmmix = this.UserGetElement(jj) as AppOutput_BLGroupMiredMix;
					if (blgmmix != null) {
						AppOutput_MiredMix mix = blgmmix.MiredMix;
						if (mix != null && mix.linearDimmingCurve.Wert) {
							flagMatch = true;
						}
					}
					AppOutput_BLGroupRgbMix blgrmix = this.UserGetElement(jj) as AppOutput_BLGroupRgbMix;
					if (blgrmix != null) {
						AppOutput_RgbMix mix = blgrmix.RgbMix;
						if (mix != null && mix.linearDimmingCurve.Wert) {
							flagMatch = true;
						}
					}
					AppOutput_BLGroupRgbwMix blgrwmix = this.UserGetElement(jj) as AppOutput_BLGroupRgbwMix;
					if (blgrwmix != null) {
						AppOutput_RgbwMix mix = blgrwmix.RgbwMix;
						if (mix != null && mix.linearDimmingCurve.Wert) {
							flagMatch = true;
						}
					}
					if (flagMatch) {
						//Die Wert-Umrechnung der Helligkeit muß für Gear und Group einheitlich sein!
						DaliControlGear.ControlGear gear = this.RealControlGear;
						// Gear without a real device is not checked here and keeps the logarithmic
						// curve. Real gear needs device type 6 to accept the linear curve.
						if (gear != null) {
							if (!gear.ExistDeviceType(6)) {
								if (parError != null) {
									string errorText = "Linear dimming curve not supported";
									parError.AddError(errorText, errorText, this, this.GetConnectedRegionsString(true), Titel.Text);
								}
								ret = false;
							}
							else {
								this.linearDimmingCurve = true;
							}
						}
					}
				}
			}
			return (ret);
		}

		/// <summary>
		/// Marks every scene as unused and unchangeable and clears its number. The scene loop of
		/// GenerateConfigurateDevice then skips them until they are marked used and numbered again.
		/// </summary>
		public override void GenerateSceneClear() {
			if(container!=null) {
				foreach(Element elem in container) {
					AppScene scene = elem as AppScene;
					if(scene!=null) {
						scene.used.ValidWert = false;
						scene.changeable.ValidWert = false;
						scene.sceneNumber.Clear();
					}
				}
			}
		}

		/// <summary>
		/// Writes this gear's configuration into bralatixData and queues the matching change items. A
		/// preselected gear gets configuration entries only, never change items.
		/// </summary>
		public override bool GenerateConfigurateDevice(Bralatix.BralatixData bralatixData,ErrorContainer error) {
			double helligkeit;
			byte sendWert;
			bool flagColorData = false;
			ControlGearConfig209 gearconfig209 = null;
			ControlGearConfig207 gearconfig207 = null;
			string changeVariable;
			bool emergencyDevice = false;

			bool flagColorPowerOn = false;
			// Colour power-on values start at 255, and colorTemperature at 0xffff. They are
			// replaced only when a matching colour mode and valid data exist.
			byte colorPowerOnR = 255;
			byte colorPowerOnG = 255;
			byte colorPowerOnB = 255;
			byte colorPowerOnW = 255;
			ushort colorTemperature = 0xffff;
			ChangeItem changeItem = null;

			DaliControlGear.ControlGear controlGear = this.RealControlGear;

			// Without a short address nothing can be configured, and this counts as success.
			if (this.ShortAddress == 255) {
				return (true);
			}
			// Configuration is written for usable real gear or for preselected gear. Any other
			// gear falls through and returns true without output.
			if ((this.CheckUsable() && controlGear != null) || IsPreselectPort) {
				ControlGearConfig102 gearconfig102 = bralatixData.controlGearConfigContainer.GetMakeGear(this.Port,this.ShortAddress);
				if(gearconfig102==null) {
					error.AddError("Ein Konfigurationseintrag konnte nicht erzeugt werden",this);
					return false;
				}

				//Emergency-Device?
				if(controlGear!=null) {
					if(controlGear.ExistDeviceType(1)) {
						if(this.emergencyType.Valid && this.emergencyType.Wert!=0) {
							emergencyDevice = true;
						}
					}
				}

				gearconfig102.titel.ValidText = this.Titel.Text;
				gearconfig102.deviceGuid.ValidText = guid.Text;
				StringObject stringBuffer = this.GetDataItemStringObject("gtin");
				if(stringBuffer!=null && stringBuffer.IsValid) {
					gearconfig102.gtin.ValidText = stringBuffer.Text;
				}
				if(this.relayIndex.Valid && this.relayIndex.Wert>0) {
					gearconfig102.relayIndex.ValidWert = this.relayIndex.Wert;
				}

				// IsPreselectPort is tested first, so controlGear, which may be null for
				// preselected gear, is dereferenced only for real gear.
				if(!this.IsPreselectPort && controlGear.ExistDeviceType(8) && controlGear.GetDeviceTypeElement(8) as ControlGear209 !=null) {
					flagColorData = true;
				}
				// Example: levelMax 150 is capped to 100 before conversion. A value of 0 or an
				// invalid value writes nothing.
				if(levelMax.Valid && levelMax.Wert>0) {
					helligkeit = levelMax.Wert;
					if(helligkeit>100.0) {
						helligkeit = 100.0;
					}
					if(!linearDimmingCurve) {
						sendWert = DaliUtil.InverseDimmkurvePercentToDali(helligkeit);
					}
					else {
						sendWert = DaliUtil.InverseDimmkurvePercentToLinearDali(helligkeit);
					}
					// Emergency devices get no levelMax entry. Preselected gear gets the
					// configuration entry but no change item.
					if(!emergencyDevice) {
						gearconfig102.levelMax.ValidWert = sendWert;
						if(!this.IsPreselectPort) {
							changeItem = new ChangeItem(controlGear,"levelMax",sendWert,false,true);
							bralatixData.changeItemContainer_Main.Add(changeItem);
						}
					}
				}

				// Mix members take the device's physical minimum as levelMin, or 1 when only
				// preselected, whatever the stored levelMin says.
				if(IsUsedInMixLight) {
					if(!this.IsPreselectPort) {
						sendWert = controlGear.levelPhysMin.Wert;   //vom Device holen!!
					} else {
						sendWert = 1;
					}
					if(!emergencyDevice) {
						gearconfig102.levelMin.ValidWert = sendWert;
						if(!this.IsPreselectPort) {
							changeItem = new ChangeItem(controlGear,"levelMin",sendWert);	//sendet manuell in den Gruppen
							bralatixData.changeItemContainer_Main.Add(changeItem);
						}
					}
				}
				else {
					if(levelMin.Valid && levelMin.Wert>0) {
						helligkeit = levelMin.Wert;
						if(helligkeit>100.0) {
							helligkeit = 100.0;
						}
						if(!linearDimmingCurve) {
							sendWert = DaliUtil.InverseDimmkurvePercentToDali(helligkeit);
						}
						else {
							sendWert = DaliUtil.InverseDimmkurvePercentToLinearDali(helligkeit);
						}
						//und auf den physMin korrigieren
						DaliControlGear.ControlGear deviceGear = this.RealControlGear;
						// Device type 7 is exempt from the physical-minimum clamp, as in
						// UpdateToMinMax. For other gear, a converted value below levelPhysMin is
						// raised to it, and levelMin is written back in percent with the same
						// curve so the stored setting matches what is sent.
						if(deviceGear!=null) {
							if(deviceGear.deviceType.Wert!=7) {		//dT7-Sonderfall
								if(deviceGear.levelPhysMin.Valid==true) {
									if(sendWert<deviceGear.levelPhysMin.Wert) {
										sendWert = deviceGear.levelPhysMin.Wert;
										if(!linearDimmingCurve) {
											//Zurückrechnen im Datenbestand
											levelMin.ValidWert = DaliUtil.DimmkurveDaliToPercent(sendWert);
										} else {
											//Zurückrechnen im Datenbestand
											levelMin.ValidWert = DaliUtil.DimmkurveLinearDaliToPercent(sendWert);
										}
									}
								}
							}
						}
						if(!emergencyDevice) {
							gearconfig102.levelMin.ValidWert = sendWert;
							if(!this.IsPreselectPort) {
								changeItem = new ChangeItem(controlGear,"levelMin",sendWert,false,true);
								bralatixData.changeItemContainer_Main.Add(changeItem);
							}
						}
					}
				}

				if(!this.IsUsedInMixLight) {
					string modyfier = string.Empty;

					//colorMode mit write => falls die Gear auch Colordaten zum Ändern braucht
					if(flagColorData) {
						// Picks one colour power-on target in priority order: mired in TW mode,
						// then RGBW in RGBW mode, then RGB when RGB mode is set and the gear
						// offers RGB or RGBW scenes.
						TypeSupportedScenes supportedScenes = this.SupportedScenes;

						//einstellbar?
						if((supportedScenes & TypeSupportedScenes.ColourTemperature)==TypeSupportedScenes.ColourTemperature && this.colorMode.Wert==conColorMode_Tw) {
							modyfier = "p209_MiredPowerOn";
							flagColorPowerOn = true;
						}
						else if((supportedScenes & TypeSupportedScenes.RGBW)==TypeSupportedScenes.RGBW && this.colorMode.Wert==conColorMode_Rgbw)  {
							modyfier = "p209_RgbwPowerOn";
							flagColorPowerOn = true;
						} else if((supportedScenes & TypeSupportedScenes.RGB)==TypeSupportedScenes.RGB || (supportedScenes & TypeSupportedScenes.RGBW)==TypeSupportedScenes.RGBW)  {
							if(this.colorMode.Wert==conColorMode_Rgb) {
								modyfier = "p209_RgbPowerOn";
								flagColorPowerOn = true;
							}
						}
					}

					//helligkeit
					sendWert = 0xff;   //0 = letztes Level voreingestellt
					// sendWert stays 0xff unless goToLevel is chosen with a valid level in 0..100.
					// Colour power-on values are filled only in the goToLevel case, so with other
					// behaviours the colour change items carry the initial 255 or 0xffff.
					if(powerOnBehaviour.Text=="goToLevel" && levelPowerOn.Valid) {
						helligkeit = levelPowerOn.Wert;
						if(helligkeit>=0 && helligkeit<=100.0) {
							if(!linearDimmingCurve) {
								sendWert = DaliUtil.InverseDimmkurvePercentToDali(helligkeit);
							}
							else {
								sendWert = DaliUtil.InverseDimmkurvePercentToLinearDali(helligkeit);
							}
						}

						if(flagColorData) {
							switch(modyfier) {
								case "p209_MiredPowerOn":
										if(this.colourTemperaturePowerOn.Valid) {
											colorTemperature = DaliUtil.ColourTemperatureToMired(this.colourTemperaturePowerOn.wert);		//wert in Kelvin => wert in Mired
										}
									break;
								case "p209_RgbwPowerOn": {
										if(this.rgbPowerOn.Valid) {
											// Each channel is unpacked from rgbPowerOn, and 0xff
											// is lowered to 0xfe, so a channel never sends the
											// value this class otherwise handles as MASK. Example:
											// the default 0x00ff0000 yields W 0, R 0xfe, G 0, B 0.
											colorPowerOnW = (byte)((this.rgbPowerOn.Wert & 0xFF000000) >>24);
											if(colorPowerOnW==0xff) {
												colorPowerOnW=0xfe;
											}
											colorPowerOnR = (byte)((this.rgbPowerOn.Wert & 0x00ff0000) >>16);
											if(colorPowerOnR==0xff) {
												colorPowerOnR=0xfe;
											}
											colorPowerOnG = (byte)((this.rgbPowerOn.Wert & 0x0000ff00) >>8);
											if(colorPowerOnG==0xff) {
												colorPowerOnG=0xfe;
											}
											colorPowerOnB = (byte)((this.rgbPowerOn.Wert & 0x000000ff));
											if(colorPowerOnB==0xff) {
												colorPowerOnB=0xfe;
											}
										}
									}
									break;
								case "p209_RgbPowerOn": {
										if(this.rgbPowerOn.Valid) {
											colorPowerOnR = (byte)((this.rgbPowerOn.Wert & 0x00ff0000) >>16);
											if(colorPowerOnR==0xff) {
												colorPowerOnR=0xfe;
											}
											colorPowerOnG = (byte)((this.rgbPowerOn.Wert & 0x0000ff00) >>8);
											if(colorPowerOnG==0xff) {
												colorPowerOnG=0xfe;
											}
											colorPowerOnB = (byte)((this.rgbPowerOn.Wert & 0x000000ff));
											if(colorPowerOnB==0xff) {
												colorPowerOnB=0xfe;
											}
										}
									}
									break;
								default:
									break;
							}
						}
					}

					// The device-type-8 configuration is created on first need and then reused by
					// the colour mode and scene steps below.
					if(flagColorPowerOn) {  //color-data for color devices
						if(gearconfig209==null) {
							gearconfig209 = gearconfig102.GetMakeDeviceTypeConfig(8) as ControlGearConfig209;
						}
						switch(modyfier) {
							case "p209_MiredPowerOn":
								if(gearconfig209!=null) {
									gearconfig209.p209_ColourPowerOn.SetMired(colorTemperature);
								}
								if(!this.IsPreselectPort) {
									changeItem = new ChangeItem(controlGear,modyfier,colorTemperature);
									changeItem.FlagChangeInAnyCase = true;
									bralatixData.changeItemContainer_Main.Add(changeItem);
									flagColorPowerOn = true;
								}
								break;
							case "p209_RgbwPowerOn": {
									if(gearconfig209!=null) {
										gearconfig209.p209_ColourPowerOn.SetRgbw(colorPowerOnR,colorPowerOnG,colorPowerOnB,colorPowerOnW);
									}
									if(!this.IsPreselectPort) {
										// The change item repacks the clamped channels as W<<24 |
										// R<<16 | G<<8 | B. FlagChangeInAnyCase is set on every
										// colour power-on change item.
										int wert = ((colorPowerOnW << 24) | (colorPowerOnR << 16) | (colorPowerOnG << 8) | (colorPowerOnB));
										changeItem = new ChangeItem(controlGear,modyfier,wert);
										changeItem.FlagChangeInAnyCase = true;
										bralatixData.changeItemContainer_Main.Add(changeItem);
										flagColorPowerOn = true;
									}
								}
								break;
							case "p209_RgbPowerOn": {
									if(gearconfig209!=null) {
										gearconfig209.p209_ColourPowerOn.SetRgb(colorPowerOnR,colorPowerOnG,colorPowerOnB);
									}
									if(!this.IsPreselectPort) {
										// RGB carries no white byte: R<<16 | G<<8 | B.
										int wert = ((colorPowerOnR << 16) | (colorPowerOnG << 8) | (colorPowerOnB));
										changeItem = new ChangeItem(controlGear,modyfier,wert);
										changeItem.FlagChangeInAnyCase = true;
										bralatixData.changeItemContainer_Main.Add(changeItem);
										flagColorPowerOn = true;
									}
								}
								break;
							default:
								break;
						}
					}

					//Poweron-Level
					if(sendWert==255) {   //testet gleichzeitig auf supportDT1, da sonst im "powerOnBehaviour" nix eingestellt werden kann.
						DaliControlGear.ControlGear gear = this.RealControlGear;
						if(gear!=null && gear.version.Valid && gear.version.Wert==0x00) {
							sendWert = 0xfe;   //Sonderfall Version 2001 => 255 gilt als Maske => deshalb 254 als letztes Level senden
						}
					}
					// Emergency devices get no power-on level. FlagChangeInAnyCase is forced on it
					// when colour power-on data went out in this pass.
					if(!emergencyDevice) {
						gearconfig102.levelPowerOn.ValidWert = sendWert;
						if(!this.IsPreselectPort) {
							changeItem = new ChangeItem(controlGear,"levelPowerOn",sendWert,false,true);
							if(flagColorPowerOn) {
								changeItem.FlagChangeInAnyCase = true;
							}
							bralatixData.changeItemContainer_Main.Add(changeItem);
						}
					}
				}

				//Fail-Level
				sendWert = 0xff;   //0 = letztes Level voreingestellt  //255 = mask
				// noChange and unknown texts keep 0xff. goToLevel uses this gear's level and
				// default uses the application's default behaviour and level, each only when valid
				// and within 0..100.
				switch(this.sysFailureBehaviour.Text) {
					case "goToLevel":
						if(this.levelSysFailure.Valid) {
							helligkeit = this.levelSysFailure.Wert;
							if(helligkeit>=0 && helligkeit<=100.0) {
								sendWert = DaliUtil.InverseDimmkurvePercentToDali(helligkeit);
							}
						}
						break;
					case "default": {
							AppApplication appA = this.Application;
							if(appA!=null && appA.defaultParameter.sysFailureBehaviour.Text=="goToLevel") {
								if(appA.defaultParameter.levelSysFailure.Valid) {
									helligkeit = appA.defaultParameter.levelSysFailure.Wert;
									if(helligkeit>=0 && helligkeit<=100.0) {
										sendWert = DaliUtil.InverseDimmkurvePercentToDali(helligkeit);
									}
								}
							}
						}
						break;
				}
				if(!emergencyDevice) {
					gearconfig102.levelSysFailure.ValidWert = sendWert;
					if(!this.IsPreselectPort) {
						changeItem = new ChangeItem(controlGear,"levelSysFailure",sendWert,false,true);
						bralatixData.changeItemContainer_Main.Add(changeItem);
					}
				}

				//Color-Mode
				if(!this.IsPreselectPort) {
					if(flagColorData) {
						byte colorMode = this.colorMode.Wert;
						switch(colorMode) {
							case conColorMode_Tw:
								// deviceTypeUseId is 1 for TW, 2 for RGB and 3 for RGBW; other
								// colorMode values leave it unset.
								gearconfig102.deviceTypeUseId.ValidWert = 0x01;
								break;
							case conColorMode_Rgb:
								gearconfig102.deviceTypeUseId.ValidWert = 0x02;
								break;
							case conColorMode_Rgbw:
								gearconfig102.deviceTypeUseId.ValidWert = 0x03;
								break;
							default:
								break;
						}

						if(this.colorMode.Wert==conColorMode_Tw) {	//Einschränkung auf TW-Mode unvermeidlich
							if(gearconfig209==null) {
								gearconfig209 = gearconfig102.GetMakeDeviceTypeConfig(8) as ControlGearConfig209;
							}
							// The Kelvin settings become mired limits: minMired (the cold end)
							// feeds p209_MinMired and maxMired (the warm end) feeds p209_MaxMired.
							// Both go into the configuration and into change items.
							colorTemperature = DaliUtil.ColourTemperatureToMired(this.minMired.Wert);
							if(!this.IsPreselectPort) {
								changeItem = new ChangeItem(controlGear,"p209_MinMired",colorTemperature);
								bralatixData.changeItemContainer_Main.Add(changeItem);
							}
							if(gearconfig209!=null) {
								gearconfig209.p209_MinMired.ValidWert = colorTemperature;
							}

							colorTemperature = DaliUtil.ColourTemperatureToMired(this.maxMired.Wert);
							changeItem = new ChangeItem(controlGear,"p209_MaxMired",colorTemperature);
							bralatixData.changeItemContainer_Main.Add(changeItem);
							if(gearconfig209!=null) {
								gearconfig209.p209_MaxMired.ValidWert = colorTemperature;
							}
						}
					}
				}

				//Scenes
				foreach(Element item in this.container) {
					AppScene scene = item as AppScene;
					if(scene !=null && scene.used.Wert) {
						bool flagSceneColor = false;

						if(scene.sceneNumber.Valid && scene.sceneNumber.Wert<16) {
							if(flagColorData) {
								TypeSupportedScenes supportedScenes = this.SupportedScenes;
								// TW scenes need a valid colour temperature, which is converted
								// from Kelvin to mired for both the scene slot and the
								// p209_MiredScene_N change item.
								if((supportedScenes & TypeSupportedScenes.ColourTemperature)==TypeSupportedScenes.ColourTemperature && this.colorMode.Wert==conColorMode_Tw && scene.colorTemperature.Valid) {
									colorTemperature = DaliUtil.ColourTemperatureToMired(scene.colorTemperature.wert);	//wert in Kelvin => wert in Mired
									if(gearconfig209==null) {
										gearconfig209 = gearconfig102.GetMakeDeviceTypeConfig(8) as ControlGearConfig209;
									}
									if(gearconfig209!=null) {
										gearconfig209.p209_ColourScenes[scene.sceneNumber.Wert].SetMired(colorTemperature);
									}
									if(!this.IsPreselectPort) {
										changeVariable = "p209_MiredScene_" + scene.sceneNumber.Wert + "";
										changeItem = new ChangeItem(controlGear,changeVariable,colorTemperature);
										changeItem.FlagChangeInAnyCase = true;
										bralatixData.changeItemContainer_Main.Add(changeItem);
										flagSceneColor = true;
									}
								}
								// RGBW scenes need all four channels valid. Each channel is
								// clamped from 0xff to 0xfe and packed as W<<24 | R<<16 | G<<8 |
								// B.
								if((supportedScenes & TypeSupportedScenes.RGBW)==TypeSupportedScenes.RGBW && this.colorMode.Wert==conColorMode_Rgbw)  {
									if (scene.colorRGB_Red.Valid && scene.colorRGB_Green.Valid && scene.colorRGB_Blue.Valid && scene.colorRGB_White.Valid) {
										colorPowerOnG = scene.colorRGB_Green.Wert;
										if (colorPowerOnG == 0xff) {
											colorPowerOnG = 0xfe;
										}
										colorPowerOnW = scene.colorRGB_White.Wert;
										if (colorPowerOnW == 0xff) {
											colorPowerOnW = 0xfe;
										}
										colorPowerOnR = scene.colorRGB_Red.Wert;
										if (colorPowerOnR == 0xff) {
											colorPowerOnR = 0xfe;
										}
										colorPowerOnB = scene.colorRGB_Blue.Wert;
										if (colorPowerOnB == 0xff) {
											colorPowerOnB = 0xfe;
										}

										if (gearconfig209 == null) {
											gearconfig209 = gearconfig102.GetMakeDeviceTypeConfig(8) as ControlGearConfig209;
										}
										if (gearconfig209 != null) {
											gearconfig209.p209_ColourScenes[scene.sceneNumber.Wert].SetRgbw(colorPowerOnR, colorPowerOnG, colorPowerOnB, colorPowerOnW);
										}
										if (!this.IsPreselectPort) {
											changeVariable = "p209_RgbwScene_" + scene.sceneNumber.Wert + "";
											int wert = ((colorPowerOnW << 24) | (colorPowerOnR << 16) | (colorPowerOnG << 8) | colorPowerOnB);
											changeItem = new ChangeItem(controlGear,changeVariable,wert);
											changeItem.FlagChangeInAnyCase = true;
											bralatixData.changeItemContainer_Main.Add(changeItem);
											flagSceneColor = true;
										}
									}
								}
								else if((supportedScenes & TypeSupportedScenes.RGB)==TypeSupportedScenes.RGB || (supportedScenes & TypeSupportedScenes.RGBW)==TypeSupportedScenes.RGBW)  {
									if(this.colorMode.Wert==conColorMode_Rgb) {
										if(scene.colorRGB_Red.Valid && scene.colorRGB_Green.Valid && scene.colorRGB_Blue.Valid && scene.colorRGB_White.Valid) {
											colorPowerOnR = scene.colorRGB_Red.Wert;
											if(colorPowerOnR==0xff) {
												colorPowerOnR=0xfe;
											}
											colorPowerOnG = scene.colorRGB_Green.Wert;
											if(colorPowerOnG==0xff) {
												colorPowerOnG=0xfe;
											}
											colorPowerOnB = scene.colorRGB_Blue.Wert;
											if(colorPowerOnB==0xff) {
												colorPowerOnB=0xfe;
											}
											if(gearconfig209==null) {
												gearconfig209 = gearconfig102.GetMakeDeviceTypeConfig(8) as ControlGearConfig209;
											}
											if(gearconfig209!=null) {
												gearconfig209.p209_ColourScenes[scene.sceneNumber.Wert].SetRgb(colorPowerOnR, colorPowerOnG, colorPowerOnB);
											}
											if(!this.IsPreselectPort) {
												changeVariable = "p209_RgbScene_"+scene.sceneNumber.Wert+"";
												int wert = ((colorPowerOnR << 16) | (colorPowerOnG << 8) | colorPowerOnB);
												changeItem = new ChangeItem(controlGear,changeVariable,wert);
												changeItem.FlagChangeInAnyCase = true;
												bralatixData.changeItemContainer_Main.Add(changeItem);
												flagSceneColor = true;
											}
										}
									}
								}
							}
							// The scene level becomes 0xff when invalid or outside 0..100.
							// FlagChangeInAnyCase is set when colour data for the same scene went
							// out in this pass.
							sendWert = 0xff;   //0 = letztes Level voreingestellt
							if(scene.level.Valid) {
								helligkeit = scene.level.Wert;
								if(helligkeit>=0 && helligkeit<=100.0) {
									if(!linearDimmingCurve) {
										sendWert = DaliUtil.InverseDimmkurvePercentToDali(helligkeit);
									}
									else {
										sendWert = DaliUtil.InverseDimmkurvePercentToLinearDali(helligkeit);
									}
								}
							}
							gearconfig102.scenes[scene.sceneNumber.Wert].ValidWert = sendWert;
							if(!this.IsPreselectPort) {
								changeVariable = "scene_"+scene.sceneNumber.Wert+"";
								changeItem = new ChangeItem(controlGear,changeVariable,sendWert);
								if(flagSceneColor) {
									changeItem.FlagChangeInAnyCase = true;
								}
								bralatixData.changeItemContainer_Main.Add(changeItem);
							}
						}
					}
				}

				//linear Dimmingkurve
				if(!this.IsPreselectPort) {
					if(controlGear.deviceType.Valid) {
						if(controlGear.ExistDeviceType(6)) {
							if(gearconfig207==null) {
								gearconfig207 = gearconfig102.GetMakeDeviceTypeConfig(6) as ControlGearConfig207;
							}
							if(!linearDimmingCurve) {
								changeItem = new ChangeItem(controlGear,"p207_DimmingCurve",0);
								if(gearconfig207!=null) {
									gearconfig207.P207_DimmingCurve.ValidWert = 0;
								}
							}
							else {
								changeItem = new ChangeItem(controlGear,"p207_DimmingCurve",1);
								if(gearconfig207!=null) {
									gearconfig207.P207_DimmingCurve.ValidWert = 1;
								}
							}
							bralatixData.changeItemContainer_Main.Add(changeItem);
						}
					}
				} else {
					if(linearDimmingCurve) {
						if(gearconfig207==null) {
							gearconfig207 = gearconfig102.GetMakeDeviceTypeConfig(6) as ControlGearConfig207;
						}
						gearconfig207.P207_DimmingCurve.ValidWert = 1;
					}
				}

				//emergency
				if(controlGear!=null && controlGear.ExistDeviceType(1)) {
					DaliControlGear.ControlGear202 emergency202 = controlGear.GetDeviceTypeElement(1) as DaliControlGear.ControlGear202;
					if(emergency202!=null) {
						ControlGearConfig202 config202 = gearconfig102.GetMakeDeviceTypeConfig(1) as ControlGearConfig202;
						if(config202!=null) {
							if(emergency202.AdjustableEmergencyLevel) {
								helligkeit = levelEmergency.Wert;
								if(helligkeit>100.0) {
									helligkeit = 100.0;
								}
								sendWert = DaliUtil.InverseDimmkurvePercentToDali(helligkeit);
								config202.p202_EmergencyLevel.ValidWert = sendWert;
							}
							config202.p202_FunctionTestInterval.ValidWert	= 0;	//disable Ftest
							config202.p202_DurationTestInterval.ValidWert	= 0;	//disable DTest
							config202.p202_TestExecutionTimeout.ValidWert	= 0;	//das macht die Lampe selbst
							config202.p202_ProlongTime.ValidWert = prolongTime.Wert;
						}
					}
				}

				//Gruppenzuordnungen löschen
				if(!this.IsPreselectPort) {
					// Each of the 16 groups not claimed by an address-group user gets a change
					// item that writes 0 to group_N, with FlagCheckValueBeforeChange set.
					for(byte ii=0;ii<16;ii++) {
						if(HelperIsUsedInGroup(ii)==false) {
							changeVariable = "group_"+ii+"";
							changeItem = new ChangeItem(controlGear,changeVariable,0x00);
							changeItem.FlagCheckValueBeforeChange = true;
							bralatixData.changeItemContainer_Main.Add(changeItem);
						}
					}
				}
			}
			return true;
		}

		//zum Löschen der Gruppenzuordnungen
		private bool HelperIsUsedInGroup(byte parGorup) {
			for(int ii=0;ii<this.UserCount;ii++) {
				AppBallastListAddressGroup addressGroup = UserGetElement(ii) as AppBallastListAddressGroup;
				if(addressGroup!=null) {
					if(addressGroup.typeAddressGroup.Wert && addressGroup.addressGroup.Valid && addressGroup.addressGroup.Wert==parGorup) {
						return(true);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns null without a device title. Otherwise the title is cloned, with the template
		/// name when a titleTemplate object exists, and added to the target application, or to this
		/// gear's application when parSystem is not one. The cloned title becomes a child of the
		/// new gear together with cloned scenes.
		/// </summary>
		public override Element MakeClone(string parCopyExtension,Element parSystem) {
			Element ret = null;

			DeviceTitel deviceTitel = this.ConnectDeviceTitel;
			if(deviceTitel!=null) {
				if(this.titleTemplate!=null) {
					ret = deviceTitel.MakeClone(parCopyExtension,parSystem,titleTemplate.Text);
				} else {
					ret = deviceTitel.MakeClone(parCopyExtension,parSystem);
				}
				AppApplication appA = parSystem as AppApplication;
				if(appA==null) {
					appA = this.Application;
				}
				appA.DeviceTitelContainer.Add(ret);
			} else {
				return null;
			}

			AppOutput_BLGear output = new AppOutput_BLGear();

			//nur im Templ-Modus einen neuen guid/Sync-Adresse holen!
			AppApplication application = parSystem as AppApplication;
			// In a template-only target, the guid is kept when it is non-empty and
			// GetElementByGuid(guid, 2) finds nothing. Every other case gets a fresh Guid.
			if(application!=null && application.onlyTemplate.Wert && this.guid!=null && string.IsNullOrEmpty(this.guid.Text)==false && application.GetElementByGuid(guid.Text,2)==null) {
				//guid noch nicht in der Liste vorhanden => übernehmen
				output.guid.SetValidString = this.guid;
			} else {
				//neue Guid/Sync-Adresse holen
				Guid id = Guid.NewGuid();
				output.guid.ValidText = id.ToString();
			}

			output.activated.SetValidBool = this.activated;
			if(IsTemplateProject) {
				output.titleTemplate.SetValidString = this.titleTemplate;
				//außerhalb des Templateprojektes darf kein dummyDevice bleiben
				//bei der Erstellung eines Multiprojektes bleiben "echte" Devices zurück, bzw gehen "Verbindungen" verloren
				if(application!=null && !application.onlyTemplate.Wert) {
					output.dummyDevice.ValidWert = true;
				}
			}
			output.levelSysFailure.SetValidDouble = this.levelSysFailure;
			output.powerOnBehaviour.SetValidString = this.powerOnBehaviour;
			output.supportedDT8.SetValidString = this.supportedDT8;

			// Scenes are cloned one by one, and the cloned device title is added after them.
			for(int ii=0;ii<this.Count;ii++) {
				AppScene scene = this.GetElement(ii) as AppScene;
				if(scene!=null) {
					AppScene newScene = scene.MakeClone(parCopyExtension,parSystem) as AppScene;
					output.Add(newScene);
				}
			}
			output.Add(ret);

			return output;
		}

		/// <summary>
		/// Delegates to the device title; with no title the gear is not usable.
		/// </summary>
		public bool CheckUsable() {
			DeviceTitel deviceTitel = this.ConnectDeviceTitel;
			if(deviceTitel!=null && deviceTitel.CheckUsable()) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// callCount tracks nesting. It is raised for this gear's own work and lowered again before
		/// the base call, and a count above 10 returns at once. Activated gear, unless excluded as
		/// an offset-group member, adds its ControlGear once. Gear with a title but no ControlGear
		/// marks its broadcast port instead: broadcastPort 2 sets broadcastPortArray[2].
		/// </summary>
		public override void CollectControlGear(ref int callCount,DaliControlGear.ControlGearContainer collectGearContainer,bool[] broadcastPortArray,bool parNoOffsetDevice) {
			if(callCount>10) {
				return;   //strange Error, break nested calls
			}
			callCount++;

			if(this.activated.Wert) {
				if(!parNoOffsetDevice || !this.IsPartOfOffsetGroup()) {
					DeviceTitel deviceTitel = this.ConnectDeviceTitel;
					if(deviceTitel!=null) {
						DaliControlGear.ControlGear gear = deviceTitel.UserGetElementByXmlName("ControlGear") as DaliControlGear.ControlGear;
						if(gear!=null) {
							if(collectGearContainer!=null) {
								if(!collectGearContainer.Contains(gear)) {
									collectGearContainer.Add(gear);
								}
							}
						} else {
							if(this.broadcastPort.Valid && this.broadcastPort.Wert<4 && this.broadcastPort.Wert < broadcastPortArray.Length) {
								broadcastPortArray[this.broadcastPort.Wert] = true;
							}
						}
					}
				}
			}
			callCount--;
			base.CollectControlGear(ref callCount,collectGearContainer,broadcastPortArray,parNoOffsetDevice);
		}

		/// <summary>
		/// True as soon as any child is an AppScene, whether used or not.
		/// </summary>
		public bool ExistAnyScene() {
			for(int ii=0;ii<this.Count;ii++) {
				if(this.GetElement(ii) is AppScene) {
					return (true);
				}
			}
			return (false);
		}

		/// <summary>
		/// Reuses the scene that already holds deviceTitel. The loop breaks with scene still set,
		/// and scene is reset to null after each non-matching scene, so only a match survives the
		/// loop.
		/// </summary>
		public override void MakeScene(DeviceTitel deviceTitel) {
			AppScene scene = null;
			if(deviceTitel==null) {
				return;
			}
			//bereits enthalten => wie auch immer
			for(int ii=0;ii<this.Count;ii++) {
				scene = this.container[ii] as AppScene;
				if(scene!=null) {
					if(scene.Contains(deviceTitel)) {
						break;
					}
					scene = null;
				}
			}
			if(scene==null) {
				scene = new AppScene();
				scene.level.ValidWert = 100.0;		//scene wird mit dem device angelegt, wenn in der Gruppe eines Lichtmodells ein sceneArray erwünscht ist
				// New scenes take the warm-end Kelvin setting as their colour temperature.
				scene.colorTemperature.ValidWert = this.maxMired.Wert;
				scene.Add(deviceTitel);
				this.Add(scene);
			}
			base.MakeScene(deviceTitel);
		}

		/// <summary>
		/// The answer depends only on this gear's own scenes.
		/// </summary>
		public override bool ExistSceneData(DeviceTitel deviceTitel) {
			for(int ii=0;ii<this.Count;ii++) {
				AppScene scene = this.container[ii] as AppScene;
				if(scene!=null) {
					if(scene.Contains(deviceTitel)) {
						return (true);
					}
				}
			}
			base.ExistSceneData(deviceTitel);
			return (false);
		}

		/// <summary>
		/// When only the old title has a scene, that scene moves to the new title. When both have
		/// one, parFlagReplace destroys the new title's scene and moves the old one; otherwise the
		/// old scene is destroyed and the new one stays.
		/// </summary>
		public override void MoveSzeneData(DeviceTitel parOldSceneTitel, DeviceTitel parNewSceneTitel, bool parFlagReplace) {
			AppScene sceneOld = this.GetScene(parOldSceneTitel);
			AppScene sceneNew = this.GetScene(parNewSceneTitel);

			if(sceneOld!=null) {
				if(sceneNew!=null) {
					if(parFlagReplace) {
						sceneNew.Destroy();
					} else {
						sceneOld.Destroy();
						sceneOld = null;
					}
				}
				if(sceneOld!=null) {
					//Übernehmen
					sceneOld.Add(parNewSceneTitel);
					sceneOld.Delete(parOldSceneTitel);
				}
			}
			base.MoveSzeneData(parOldSceneTitel,parNewSceneTitel,parFlagReplace);
		}

		/// <summary>
		/// Returns one bit per port: port 2 gives 0x04. Real gear uses its own port and needs it
		/// valid; preselected gear uses Port. Other gear yields 0.
		/// </summary>
		public override byte GetSceneGearBitMap() {
			byte bitMap = 0;
			if(!IsPreselectPort) {
				DaliControlGear.ControlGear controlGear = RealControlGear;
				if (controlGear != null) {
					if(controlGear.port.Valid) {
						bitMap = (byte)(0x01<<controlGear.port.Wert);
					}
				}
			}
			else {
				bitMap = (byte)(0x01 << Port);
			}
			return (bitMap);
		}

		/// <summary>
		/// Takes the first used scene with that number and a valid colour temperature, converts it
		/// from Kelvin to mired and returns true. Otherwise the output is -1 and the result is
		/// false.
		/// </summary>
		public bool GetSceneColourTemperatureValue(int parSceneNumber, ref short parMiredValue) {
			parMiredValue = -1;
			foreach(Element item in container) {
				AppScene scene = item as AppScene;
				if(scene != null && scene.used.Wert) {
					if(scene.sceneNumber.Valid && scene.sceneNumber.Wert==parSceneNumber) {
						if(scene.colorTemperature.Valid) {
							parMiredValue = (short)(DaliUtil.ColourTemperatureToMired(scene.colorTemperature.wert));
							return (true);
						}
					}
				}
			}
			return (false);
		}

		/// <summary>
		/// Packs white and red into the first short and green and blue into the second. Example: W
		/// 0x20, R 0x10 gives 0x2010. White is read without a validity check; both outputs are 0
		/// when no scene matches.
		/// </summary>
		public bool GetSceneRgbValue(int parSceneNumber, ref short parColourValue_1,ref short parColourValue_2) {
			parColourValue_1 = 0x0000;
			parColourValue_2 = 0x0000;
			foreach(Element item in container) {
				AppScene scene = item as AppScene;
				if(scene != null && scene.used.Wert) {
					if(scene.sceneNumber.Valid && scene.sceneNumber.Wert==parSceneNumber) {
						if(scene.colorRGB_Red.Valid && scene.colorRGB_Green.Valid && scene.colorRGB_Blue.Valid) {
							parColourValue_1 = (short)((scene.colorRGB_White.Wert << 8) | (scene.colorRGB_Red.Wert));
							parColourValue_2 = (short)((scene.colorRGB_Green.Wert << 8) | (scene.colorRGB_Blue.Wert));
							return (true);
						}
					}
				}
			}
			return (false);
		}

		/// <summary>
		/// Only used scenes with a valid, matching number are returned; otherwise the result is
		/// null.
		/// </summary>
		public AppScene GetSceneItemBySceneNumber(int parSceneNumber) {
			foreach(Element item in container) {
				AppScene scene = item as AppScene;
				if(scene != null && scene.used.Wert) {
					if(scene.sceneNumber.Valid && scene.sceneNumber.Wert==parSceneNumber) {
						return (scene);
					}
				}
			}
			return (null);
		}

		/// <summary>
		/// Derives the lowest allowed level vwert and clamps the settings in this order: levelMin
		/// and levelMax up to vwert, levelMax up to levelMin, then the failure and power-on levels
		/// into min..max. A level of 0 is kept as off. It also updates each editor's range.
		/// Example: physical minimum 2 %, levelMin 1, levelMax 80 and levelPowerOn 90 end as 2, 80
		/// and 80. Any exception leaves the remaining steps undone.
		/// </summary>
		public void UpdateToMinMax() {
			try {
				double vwert = 1.0;
				DaliControlGear.ControlGear deviceGear = this.RealControlGear;
				if(deviceGear!=null) {
					if(deviceGear.levelPhysMin.Valid) {
						// Device type 7 gear gets a fixed floor of 0.1 % instead of its physical
						// minimum. Without a valid physical minimum the floor stays 1 %.
						if(deviceGear.deviceType.Wert==0x07) {		//dT7-Sonderfall
							vwert = 0.1;
						} else {
							vwert = DaliUtil.DimmkurveDaliToPercent(deviceGear.levelPhysMin.Wert);
						}
					}
				}
				if(this.levelMin.Wert<vwert) {
					this.levelMin.ValidWert = vwert;
				}
				if(this.levelMax.Wert<vwert) {
					this.levelMax.ValidWert = vwert;
				}
				if(levelMax.Wert<levelMin.Wert) {
					levelMax.ValidWert = levelMin.Wert;
				}
				DataItemEditor_Number editorMin = this.GetDataItemDiscriptorByName("levelMin").DataItemEditor as DataItemEditor_Number;
				editorMin.MinValue = vwert;
				editorMin.MaxValue = this.levelMax.Wert;

				DataItemEditor_Number editorMax = this.GetDataItemDiscriptorByName("levelMax").DataItemEditor as DataItemEditor_Number;
				editorMax.MinValue = this.levelMin.Wert;

				//SysFailure
				DataItemEditor_Number editorFail = this.GetDataItemDiscriptorByName("levelSysFailure").DataItemEditor as DataItemEditor_Number;
				editorFail.MinValue = this.levelMin.Wert;
				editorFail.MaxValue = this.levelMax.Wert;
				// A failure level of 0 is not raised to levelMin, so off stays possible.
				if(this.levelSysFailure.Wert!=0.0 && this.levelSysFailure.Wert<this.levelMin.Wert) {
					this.levelSysFailure.ValidWert = this.levelMin.Wert;
				}
				if(this.levelSysFailure.Wert>this.levelMax.Wert) {
					this.levelSysFailure.ValidWert = this.levelMax.Wert;
				}

				//powerOn
				DataItemEditor_Number editorOn = this.GetDataItemDiscriptorByName("levelPowerOn").DataItemEditor as DataItemEditor_Number;
				editorOn.MinValue = this.levelMin.Wert;
				editorOn.MaxValue = this.levelMax.Wert;
				if(this.levelPowerOn.Wert!=0.0 && this.levelPowerOn.Wert<this.levelMin.Wert) {
					this.levelPowerOn.ValidWert = this.levelMin.Wert;
				}
				if(this.levelPowerOn.Wert>this.levelMax.Wert) {
					this.levelPowerOn.ValidWert = this.levelMax.Wert;
				}
			} catch {

			}
		}

		/// <summary>
		/// Joins group titles with a comma and space; mix groups contribute their mix title
		/// instead. The result is null when no group refers to the gear. Exceptions while walking
		/// are swallowed, and the text built so far is returned.
		/// </summary>
		public string UsingInGroups() {
			StringBuilder retValue = null;
			try {
				for(int ii=0;ii<this.UserCount;ii++) {
					AppOutput_BLGroup group = this.UserGetElement(ii) as AppOutput_BLGroup;
					if(group!=null) {
						if(retValue==null) {
							retValue = new StringBuilder();
						} else {
							retValue.Append(", ");
						}
						switch (group.XmlName) {
							case "AppOutput_BLGroup":
								retValue.Append(group.Titel.Text);
								break;
							case "AppOutput_BLGroupMiredMix": {
								AppOutput_BLGroupMiredMix grpMix = group as AppOutput_BLGroupMiredMix;
								if(grpMix!=null && grpMix.MiredMix!=null) {
									retValue.Append(grpMix.MiredMix.Titel.Text);
								}
								break;
							}
							case "AppOutput_BLGroupRgbMix": {
								AppOutput_BLGroupRgbMix grpMixRgb = group as AppOutput_BLGroupRgbMix;
								if(grpMixRgb!=null && grpMixRgb.RgbMix!=null) {
									retValue.Append(grpMixRgb.RgbMix.Titel.Text);
								}
								break;
							}
						}
					}
				}
			} catch {
			}
			if(retValue!=null) {
				return (retValue.ToString());
			}
			return (null);
		}

		/// <summary>
		/// Builds the same titles as UsingInGroups but as a list. It returns null when no group
		/// refers to the gear.
		/// </summary>
		public StringContainer UsingInGroupList() {
			StringContainer retValue = null;
			try {
				for(int ii=0;ii<this.UserCount;ii++) {
					AppOutput_BLGroup group = this.UserGetElement(ii) as AppOutput_BLGroup;
					if(group!=null) {
						if(retValue==null) {
							retValue = new StringContainer();
						}
						switch (group.XmlName) {
							case "AppOutput_BLGroup":
								retValue.Add(group.Titel.Text);
								break;
							case "AppOutput_BLGroupMiredMix": {
								AppOutput_BLGroupMiredMix grpMix = group as AppOutput_BLGroupMiredMix;
								if(grpMix!=null && grpMix.MiredMix!=null) {
									retValue.Add(grpMix.MiredMix.Titel.Text);
								}
								break;
							}
							case "AppOutput_BLGroupRgbMix": {
								AppOutput_BLGroupRgbMix grpMixRgb = group as AppOutput_BLGroupRgbMix;
								if(grpMixRgb!=null && grpMixRgb.RgbMix!=null) {
									retValue.Add(grpMixRgb.RgbMix.Titel.Text);
								}
								break;
							}
						}
					}
				}
			} catch {
			}
			return (retValue);
		}


		/// <summary>
		/// Outside a mix light, the base view boxes are returned. Inside one, the first mired or
		/// RGB mix found answers for the gear, and an empty container is returned when none is
		/// found.
		/// </summary>
		public override ElementContainer GetConnectedViewBox(bool parFlagIgnoreContainer) {
			if(!IsUsedInMixLight) {
				return (base.GetConnectedViewBox(false));
			}

			//alle Gruppen abklappern
			for(int ii=0;ii<this.UserCount;ii++) {
				AppOutput_BLGroup group = this.UserGetElement(ii) as AppOutput_BLGroup;
				if(group!=null) {
					switch(group.XmlName) {
						case "AppOutput_BLGroupMiredMix": {
								AppOutput_BLGroupMiredMix miredMix = group as AppOutput_BLGroupMiredMix;
								if(miredMix!=null) {
									AppOutput_MiredMix main = miredMix.MiredMix;
									if(main!=null) {
										return (main.GetConnectedViewBox(true));
									}
								}
								break;
							}
						case "AppOutput_BLGroupRgbMix": {
								AppOutput_BLGroupRgbMix rgbMix = group as AppOutput_BLGroupRgbMix;
								if(rgbMix!=null) {
									AppOutput_RgbMix main = rgbMix.RgbMix;
									if(main!=null) {
										return (main.GetConnectedViewBox(true));
									}
								}
								break;
							}
						default: {
								break;
							}
					}
				}
			}
			return (new ElementContainer());
		}

		/// <summary>
		/// Works like GetConnectedViewBox but also follows RGBW mix groups. Outside a mix, the
		/// caller's flags go to the base unchanged.
		/// </summary>
		public override StringContainer GetConnectedRegions(bool parFlagIgnoreContainer, bool onlyIfVisible) {
			if(!IsUsedInMixLight) {
				return (base.GetConnectedRegions(parFlagIgnoreContainer,onlyIfVisible));
			}

			//alle Gruppen abklappern
			for(int ii=0;ii<this.UserCount;ii++) {
				AppOutput_BLGroup group = this.UserGetElement(ii) as AppOutput_BLGroup;
				if(group!=null) {
					switch(group.XmlName) {
						case "AppOutput_BLGroupMiredMix": {
								AppOutput_BLGroupMiredMix miredMix = group as AppOutput_BLGroupMiredMix;
								if(miredMix!=null) {
									AppOutput_MiredMix main = miredMix.MiredMix;
									if(main!=null) {
										return (main.GetConnectedRegions(true, onlyIfVisible));
									}
								}
								break;
							}
						case "AppOutput_BLGroupRgbMix": {
								AppOutput_BLGroupRgbMix rgbMix = group as AppOutput_BLGroupRgbMix;
								if(rgbMix!=null) {
									AppOutput_RgbMix main = rgbMix.RgbMix;
									if(main!=null) {
										return (main.GetConnectedRegions(true, onlyIfVisible));
									}
								}
								break;
							}
						case "AppOutput_BLGroupRgbwMix": {
								AppOutput_BLGroupRgbwMix rgbwMix = group as AppOutput_BLGroupRgbwMix;
								if(rgbwMix!=null) {
									AppOutput_RgbwMix main = rgbwMix.RgbwMix;
									if(main!=null) {
										return (main.GetConnectedRegions(true, onlyIfVisible));
									}
								}
								break;
							}
						default: {
								break;
							}
					}
				}
			}
			return (new StringContainer());
		}

		/// <summary>
		/// Returns the area title of the first connected view box region, or null when there is no
		/// region or no area.
		/// </summary>
		public string GetConnectedArea() {
			ElementContainer regList = this.GetConnectedViewBoxRegions();
			if(regList!=null && regList.Count>0) {
				ViewBoxRegion reg = regList[0] as ViewBoxRegion;
				if(reg!=null) {
					Area area = reg.UserGetElementByXmlName("Area") as Area;
					if(area!=null) {
						return(area.Titel.Text);
					}
				}
			}
			return (null);
		}

		/// <summary>
		/// State is supported only when a light list refers to this gear and, after its variable
		/// array name is generated, turns out to be a ballast list.
		/// </summary>
		public override bool BralatixStateSupported() {
			bool stateSupported = false;
			AppLightControlList llist = this.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
			if(llist!=null) {
				llist.GenerateGetLightListVariableArrayName();
				if(llist.typeLightList==AppLightControlList.TypeLightList.BallastList) {
					stateSupported = true;
				}
			}
			return (stateSupported);
		}

		/// <summary>
		/// Registers the light list's variable array name for the state query, under the same
		/// conditions as BralatixStateSupported.
		/// </summary>
		public override AppCheckBralatixStateHelper BralatixStateQuery() {
			AppCheckBralatixStateHelper ret = new AppCheckBralatixStateHelper();
			AppLightControlList llist = this.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
			if(llist!=null) {
				string varName = llist.GenerateGetLightListVariableArrayName();
				if(llist.typeLightList==AppLightControlList.TypeLightList.BallastList) {
					ret.AddVariable(varName);
				}
			}
			return ret;
		}

		/// <summary>
		/// A negative value from the helper reads as Unknown. Other values are DALI levels shown as
		/// percent text; without a ballast light list the result is empty.
		/// </summary>
		public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper) {
			string ret = string.Empty;
			int iwert = 0;
			AppLightControlList llist = this.UserGetElementByXmlName("AppLightControlList") as AppLightControlList;
			if(llist!=null) {
				string varName = llist.GenerateGetLightListVariableArrayName();
				if(llist.typeLightList==AppLightControlList.TypeLightList.BallastList) {
					iwert = parBralatixStateHelper.GetValue(varName);
					if(iwert<0) {
						ret = "Unknown";
					}
					else {
						ret = DaliUtil.DimmkurveDaliToPercentString(iwert);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Only a memory bank whose bankTypeId equals 0x8001 is read. Finding one sets
		/// localDataExist even when every field is missing. Numeric texts are converted with
		/// StringUtil.StringToDouble, and fields that come back null keep their old values.
		/// </summary>
		public void ImportValuableOemData(DaliControlGear.MemoryBank_ControlGear parMemoryBank) {
			if(parMemoryBank!=null && parMemoryBank.bankTypeId == 0x8001) {
				this.localDataExist.ValidWert = true;
				string temp = parMemoryBank.GetDataItemString("gMB_OemGtin");
				if(temp!=null) {
							this.localOemGtin.ValidText = temp;
						}
				temp = parMemoryBank.GetDataItemString("gMB_OemMaximumInputPower");
				if(temp!=null) {
					this.localPmdNominalInputPower.ValidWert = StringUtil.StringToDouble(temp);
				}
				temp = parMemoryBank.GetDataItemString("gMB_OemColourRenderingIndex");
				if(temp!=null) {
					this.localPmdColourRenderingIndex.ValidWert = StringUtil.StringToDouble(temp);
				}
				temp = parMemoryBank.GetDataItemString("gMB_OemColourTemperature");
				if(temp!=null) {
					this.localPmdColourTemperature.ValidWert = StringUtil.StringToDouble(temp);
				}
				temp = parMemoryBank.GetDataItemString("gMB_OemFixtureIdentification");
				if(temp!=null) {
					localPmdLuminaireIdentification.ValidText = temp;
				}
			}
		}

		/// <summary>
		/// Asks the application to generate an automatic title, but only for non-virtual gear whose
		/// title the user has not changed and that has a device title.
		/// </summary>
		public void SetDefaultTitle() {
			if (!this.titleChanged.Wert && !this.IsVirtual) {
				DeviceTitel deviceTitel = this.ConnectDeviceTitel;
				if(deviceTitel!=null) {
					AppApplication appApplication = Application;
					if(appApplication!=null) {
						appApplication.DeviceTitelContainer.GenerateAutoTitel(deviceTitel,true);
					}
				}
			}
		}

		#endregion Memberfunction

	}
}
