/*
 * Holds one lighting project: its project-level settings and history stamps, and the child
 * containers for inputs, actions, outputs, LAN devices, areas, KNX and more. InitClass builds one
 * static descriptor list shared by all instances. Init then binds each ValidXxx item to its
 * descriptor by name, so InitClass must run before any lookup. When a DALI unit is connected,
 * several properties read from it and otherwise fall back to values stored here. The combined
 * date/time items have no backing field: they are built on read from separate date and time
 * strings and re-announced when the time part changes.
 */
using System;
using System.Data;
using Common;
using KNX_BAOS;
using System.Linq;
using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Management;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using DaliCommunication;

namespace DaliApplication
{
	public partial class AppApplication : ElementDataItems
	{
		/// <summary>
		/// Built once by InitClass and shared by every instance. It is the first place
		/// GetDataItemDiscriptorByName searches, before the base class.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;
		public AppDefaultParameter defaultParameter;
		public DeviceTitelContainer deviceTitelContainer;
		public AppInputContainer inputContainer;
		public AppActionContainer actionContainer;
		public AppOutputContainer outputContainer;
		public AppLanDeviceContainer lanDeviceContainer;
		public AppBallastListContainer ballastListContainer;
		public AppLightControlListContainer lightControlListContainer;
		public ViewBoxes.ViewBoxRegionContainer viewBoxRegionContainer;
		public ViewBoxes.AreaContainer areaContainer;
		public AppActionMappingContainer actionMappingContainer;
		public AppLanAccessDataContainer lanAccessContainer;
		public AppLanAppViewContainer lanAppViewContainer;
		public KnxBaos knxBaos;
		public Bralatix.BralatixData bralatixData;
		/// <summary>
		/// When set, DeviceTitelContainer, DaliUnitPortSize, DaliUnitRelaySize, DaliUnitRtcSupport
		/// and DaliProType read from the unit instead of from this object's own fields.
		/// </summary>
		public DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
		public uint energySaverRelayMask = 0;
		public ValidBool changed = null;
		public ValidString fileName = null;
		public ValidString originalFileName = null;
		public ValidString sourceFile = null;
		public ValidString comment = null;
		public ValidString lastUsedVersion = null;
		public ValidBool simpleDesign = null;
		public ValidUInt16 templateVersionMajor = null;
		public ValidBool cancelGearSearch = null;
		public ValidBool cancelCouplerSearch = null;
		public ValidBool cancelControlDeviceSearch = null;
		public ValidBool autoConfiguration = null;
		public ValidBool onlyTemplate = null;
		/// <summary>
		/// Stands in for the unit's port size while no unit is connected. Init sets it to 0 and
		/// AddDefaultDevices overwrites it with the given port size.
		/// </summary>
		public ValidByte tempDaliPortSize = null;
		public ValidString appOrderMode = null;
		public ValidByte appOrderId = null;
		public ValidString dateCreate = null;
		public ValidString timeCreate = null;
		public ValidString dateLastSave = null;
		public ValidString timeLastSave = null;
		public ValidString dateUpload = null;
		public ValidString timeUpload = null;
		public ValidString guidUpload = null;
		public ValidString dateTimeUtcCreate = null;
		public ValidString dateTimeUtcLastSave = null;
		public ValidString dateTimeUtcUpload = null;
		public ValidString dateLastSearch = null;
		public ValidString timeLastSearch = null;

		public bool suspendCheckChangeCombination = false;
		public int suspendCheckChangeCombinationCount = 0;
		public int combinationCheckCount = 0;

		public string nextFileName = null;
		public string openUploadFileName = null;
		public bool flagOpenAsTemplate = false;
		public bool flagOpenAsUploadFile = false;
		public string openFromSelralorFileName = null;
		public bool flagOpenFromDevice = false;

		public IpAddressList ipAddressList = null;

		public bool flagGearScanned = false;
		public bool flagCouplerScanned = false;
		public bool flagControlDeviceScanned = false;
		public bool flagLanScanned = false;
		public bool flagEmergencyLight = false;
		public AppApplicationOptions applicationOptions = null;
		private string autoSaveFolder = null;
		System.Threading.Timer autoSaveTimer = null;
		const int conAutoSaveTime = 300000;

		//Adapter reuse
		public static DaliCommunication.Adapter.Adapter_LAN reuseAdapter = null;

		//Direct message receive
		StringContainer directMessageFilterDaliUnit = null;
		public MessageListenerHelper messageListenerDaliUnitContainer = null;

		private AppInput tempAppInput = null;
		private AppOutput tempAppOutput = null;
		private AppAction_Case tempActionCase = null;
		private const string constEventListTitelUpdateFeedback = "ev_UdpdateUdpFeedback";
		private Element actionConnectionHelperContainer = null;
		private Element actionClusterHelperContainer = null;
		private AppHelperSwarmRegionContainer helperSwarmRegionContainer = null;
		private WebButtonLocalizationResultHandler dlgWebButtonLocalization = null;
		private bool flagWaitForEvent = false;
		private static bool flagOptionDialogCalled = false;

		/// <summary>
		/// With a connected unit, returns the unit's container. Otherwise returns the local one,
		/// creating it on first use when Init(false) skipped it. This lazy path uses the default
		/// Add overload, while Init adds it with TypeMessageFilter.Nothing.
		/// </summary>
		public DeviceTitelContainer DeviceTitelContainer
		{
			get
			{
				if (daliUnit != null)
				{
					return daliUnit.deviceTitelContainer;
				}
				else
				{
					if (deviceTitelContainer == null)
					{
						deviceTitelContainer = new DeviceTitelContainer();
						Add(deviceTitelContainer);
					}
					return deviceTitelContainer;
				}
			}
		}
		/// <summary>
		/// Browsable(false) hides the property from property grids. It scans the titles in order
		/// and returns the first one whose class is DaliUnit, or null when none matches or the
		/// container is empty.
		/// </summary>
		[Browsable(false)]
		public DaliCommunication.DeviceTitel DaliUnitDeviceTitel
		{
			get
			{
				for (int i = 0; i < DeviceTitelContainer.Count; i++)
				{
					DeviceTitel deviceTitel = DeviceTitelContainer.GetElement(i) as DeviceTitel;
					if (deviceTitel != null && deviceTitel.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.DaliUnit)
					{
						return deviceTitel;
					}
				}
				return null;
			}
		}
		public AppApplicationContainer PropApplicationContainer
		{
			get
			{
				// The "as" cast yields null both when no element with this XML name is found and
				// when the element has another type.
				return UserGetElementByXmlName("AppApplicationContainer") as AppApplicationContainer;
			}
		}
		public DaliCommunication.DaliUnit_BaseExtended DaliUnit
		{
			get
			{
				return daliUnit;
			}
		}
		/// <summary>
		/// Without a unit this returns tempDaliPortSize. That value is 0 right after Init and
		/// becomes the given port size once AddDefaultDevices has run.
		/// </summary>
		public byte DaliUnitPortSize
		{
			get
			{
				if (daliUnit != null)
				{
					return daliUnit.PortSize;
				}
				else
				{
					return tempDaliPortSize.Wert;
				}
			}
		}

		/// <summary>
		/// Without a connected unit there are no relays, so the result is 0.
		/// </summary>
		public byte DaliUnitRelaySize
		{
			get
			{
				if (daliUnit != null)
				{
					return daliUnit.RelaySize;
				}
				else
				{
					return 0;
				}
			}
		}
		/// <summary>
		/// An autoConfiguration value that is not valid counts as "not auto". The result is false
		/// only when the item is valid and set to true.
		/// </summary>
		public bool IfNotAutoConfiguration
		{
			get
			{
				if ((autoConfiguration.Valid) && (autoConfiguration.Wert))
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Returns true when no unit is connected, so RTC features stay available offline. With a
		/// unit, the unit's RtcSupported flag decides.
		/// </summary>
		public bool DaliUnitRtcSupport
		{
			get
			{
				return (DaliUnit == null) || DaliUnit.RtcSupported;
			}
		}
		/// <summary>
		/// A connected unit decides through its IotBoard flag. Offline, the presence of relay
		/// outputs decides instead. For example, a project with K1..K4 relay outputs gives Con4,
		/// and one with no AppOutput_Relay gives Iot2.
		/// </summary>
		public DaliCommunication.TypeFilterDaliPro DaliProType 
		{
			get 
			{
				if (daliUnit != null) 
				{
					if (daliUnit.IotBoard)
					{
						return DaliCommunication.TypeFilterDaliPro.Iot2;
					}
					else 
					{
						return DaliCommunication.TypeFilterDaliPro.Con4;
					}
				}
				else 
				{
					if (outputContainer.CountOfXmlName("AppOutput_Relay") > 0)
					{
						return DaliCommunication.TypeFilterDaliPro.Con4;
					}
					else 
					{
						return DaliCommunication.TypeFilterDaliPro.Iot2;
					}
				}
			}
		}
	

		public string tempWebUiFileGuid = string.Empty;
		public int generationEffectDalightGenerationApiProfilIndex = -1;
		public AppConnectionData connectionData = new AppConnectionData();
		private byte webLastBackgrounMode = 255;
		/// <summary>
		/// The null check makes this run only once, and every later call returns at once. The
		/// entries dateTimeCreate, dateTimeLastSave, dateTimeUpload and dateTimeLastSearch have no
		/// matching field. GetDataItemStringObject computes the first three from their date and
		/// time parts.
		/// </summary>
		public static void InitClass()
		{
			if (dataItemList == null)
			{
				DataItemDiscriptor discriptor = null;
				DataItemEditor_ListToByte editor1 = null;
				DataItemEditor_ListToString editor2 = null;
				dataItemList = new DataItemDiscriptorList();

				// The guid, comment, lastUsedVersion, onlyTemplate and templateVersionMajor
				// descriptors get explicit editors. Most other entries use the descriptor's
				// defaults.
				discriptor = new DataItemDiscriptor("guid", "IDS_P_ValidGuid", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_String();
				dataItemList.list.Add(discriptor);
				dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 150));
				discriptor = new DataItemDiscriptor("changed", "IDS_P_Changed", "IDS_C_Default", true);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);
				dataItemList.list.Add(new DataItemDiscriptor("fileName", "IDS_P_FileName", "IDS_C_Default", true));
				dataItemList.list.Add(new DataItemDiscriptor("originalfileName", "Original file name", "IDS_C_Default", true));
				dataItemList.list.Add(new DataItemDiscriptor("sourceFile", "Original file name", "IDS_C_Default", true));
				dataItemList.list.Add(new DataItemDiscriptor("simpleDesign", "IDS_P_SimpleDesign", "IDS_C_Default", true));
				dataItemList.list.Add(new DataItemDiscriptor("cancelGearSearch", "Cancel Gear Search", "IDS_C_Default", true));
				dataItemList.list.Add(new DataItemDiscriptor("cancelCouplerSearch", "Cancel Coupler Search", "IDS_C_Default", true));
				dataItemList.list.Add(new DataItemDiscriptor("tempDaliPortSize", "Temp Port Size", "IDS_C_Default", true));
				discriptor = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_String();
				dataItemList.list.Add(discriptor);
				discriptor = new DataItemDiscriptor("lastUsedVersion", "IDS_P_LastUsedVersion", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_String();
				dataItemList.list.Add(discriptor);
				discriptor = new DataItemDiscriptor("onlyTemplate", "IDS_P_OnlyTemplate", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);
				discriptor = new DataItemDiscriptor("templateVersionMajor", "IDS_P_TemplateVersionMajor", "IDS_C_Default", false);
				// Limits the template major version to whole numbers from 0 to 999, with no
				// decimals and an empty unit text.
				discriptor.DataItemEditor = new DataItemEditor_Number(0, 999, DataItemEditor_Number.TypeResolution.Decimals_0, String.Empty);
				dataItemList.list.Add(discriptor);


				dataItemList.AddItem(new DataItemDiscriptor("dateTimeCreate", "IDS_P_DateTimeCreate", "IDS_C_History", true));
				dataItemList.AddItem(new DataItemDiscriptor("dateCreate", 50));
				dataItemList.AddItem(new DataItemDiscriptor("timeCreate", 50));

				dataItemList.AddItem(new DataItemDiscriptor("dateTimeLastSave", "IDS_P_DateTimeLastSave", "IDS_C_History", true));
				dataItemList.AddItem(new DataItemDiscriptor("dateLastSave", 50));
				dataItemList.AddItem(new DataItemDiscriptor("timeLastSave", 50));

				dataItemList.AddItem(new DataItemDiscriptor("dateTimeUpload", "IDS_P_DateTimeUpload", "IDS_C_History", true));
				dataItemList.AddItem(new DataItemDiscriptor("dateUpload", 50));
				dataItemList.AddItem(new DataItemDiscriptor("timeUpload", 50));

				dataItemList.AddItem(new DataItemDiscriptor("dateTimeLastSearch", "IDS_P_DateTimeLastSearch", "IDS_C_History", true));
				dataItemList.AddItem(new DataItemDiscriptor("dateLastSearch", 50));
				dataItemList.AddItem(new DataItemDiscriptor("timeLastSearch", 50));

				dataItemList.AddItem(new DataItemDiscriptor("dateTimeUtcCreate", "IDS_P_DateTimeCreate", "IDS_C_History", true));
				dataItemList.AddItem(new DataItemDiscriptor("dateTimeUtcLastSave", "IDS_P_DateTimeLastSave", "IDS_C_History", true));
				dataItemList.AddItem(new DataItemDiscriptor("dateTimeUtcUpload", "IDS_P_DateTimeUpload", "IDS_C_History", true));


				dataItemList.AddItem(new DataItemDiscriptor("guidUpload", "IDS_P_Guid", "IDS_C_History", true));

				discriptor = new DataItemDiscriptor("masterProject", "IDS_P_MasterProject", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);

				// The stored value is one of the two string keys, "auto" or "byId". The IDS_
				// strings are the display texts.
				discriptor = new DataItemDiscriptor("appOrderMode", "IDS_P_AppOrderMode", "IDS_C_Default", false);
				editor2 = new DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = editor2;
				editor2.AddItem("auto", "IDS_V_CouplerModeAuto");
				editor2.AddItem("byId", "IDS_V_ById");
				dataItemList.list.Add(discriptor);

				// Offers the byte values 1 to 9. Init sets the starting value to 1, which is
				// inside this range.
				discriptor = new DataItemDiscriptor("appOrderId", "IDS_P_AppOrderId", "IDS_C_Default", false);
				editor1 = new DataItemEditor_ListToByte();
				editor1.AddItem(1, "1");
				editor1.AddItem(2, "2");
				editor1.AddItem(3, "3");
				editor1.AddItem(4, "4");
				editor1.AddItem(5, "5");
				editor1.AddItem(6, "6");
				editor1.AddItem(7, "7");
				editor1.AddItem(8, "8");
				editor1.AddItem(9, "9");
				discriptor.DataItemEditor = editor1;
				dataItemList.AddItem(discriptor);
			}
		}

		/// <summary>
		/// InitClass must run first because every GetDataItemByName call below reads the static
		/// list. Each item is created with this object as owner and then added to dataItems.
		/// Defaults set here: changed, onlyTemplate, simpleDesign and both cancel flags false,
		/// tempDaliPortSize 0, appOrderMode "auto", appOrderId 1.
		/// </summary>
		public void Init(bool generateOwnDeviceTitelContainer)
		{
			InitClass();
			xmlName = "AppApplication";
			name = "Application";
			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);
			changed = new ValidBool(dataItemList.GetDataItemByName("changed"), this);
			changed.ValidWert = false;
			dataItems.Add(changed);
			fileName = new ValidString(dataItemList.GetDataItemByName("fileName"), this);
			dataItems.Add(fileName);
			originalFileName = new ValidString(dataItemList.GetDataItemByName("originalfileName"), this);
			dataItems.Add(originalFileName);
			sourceFile = new ValidString(dataItemList.GetDataItemByName("sourceFile"), this);
			dataItems.Add(sourceFile);
			autoConfiguration = new ValidBool(dataItemList.GetDataItemByName("autoConfiguration"), this);
			dataItems.Add(autoConfiguration);
			onlyTemplate = new ValidBool(dataItemList.GetDataItemByName("onlyTemplate"), this);
			onlyTemplate.ValidWert = false;
			dataItems.Add(onlyTemplate);
			simpleDesign = new ValidBool(dataItemList.GetDataItemByName("simpleDesign"), this);
			simpleDesign.ValidWert = false;
			dataItems.Add(simpleDesign);
			templateVersionMajor = new ValidUInt16(dataItemList.GetDataItemByName("templateVersionMajor"), this);
			dataItems.Add(templateVersionMajor);
			comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
			dataItems.Add(comment);
			lastUsedVersion = new ValidString(dataItemList.GetDataItemByName("lastUsedVersion"), this);
			dataItems.Add(lastUsedVersion);
			cancelGearSearch = new ValidBool(dataItemList.GetDataItemByName("cancelGearSearch"), this);
			cancelGearSearch.ValidWert = false;
			dataItems.Add(cancelGearSearch);
			cancelCouplerSearch = new ValidBool(dataItemList.GetDataItemByName("cancelCouplerSearch"), this);
			cancelCouplerSearch.ValidWert = false;
			dataItems.Add(cancelCouplerSearch);
			tempDaliPortSize = new ValidByte(dataItemList.GetDataItemByName("tempDaliPortSize"), this);
			tempDaliPortSize.ValidWert = 0;
			dataItems.Add(tempDaliPortSize);

			dateCreate = new ValidString(dataItemList.GetDataItemByName("dateCreate"), this);
			dataItems.Add(dateCreate);
			timeCreate = new ValidString(dataItemList.GetDataItemByName("timeCreate"), this);
			dataItems.Add(timeCreate);
			dateLastSave = new ValidString(dataItemList.GetDataItemByName("dateLastSave"), this);
			dataItems.Add(dateLastSave);
			timeLastSave = new ValidString(dataItemList.GetDataItemByName("timeLastSave"), this);
			dataItems.Add(timeLastSave);
			dateUpload = new ValidString(dataItemList.GetDataItemByName("dateUpload"), this);
			dataItems.Add(dateUpload);
			timeUpload = new ValidString(dataItemList.GetDataItemByName("timeUpload"), this);
			dataItems.Add(timeUpload);
			dateLastSearch = new ValidString(dataItemList.GetDataItemByName("dateLastSearch"), this);
			dataItems.Add(dateLastSearch);
			timeLastSearch = new ValidString(dataItemList.GetDataItemByName("timeLastSearch"), this);
			dataItems.Add(timeLastSearch);

			dateTimeUtcCreate = new ValidString(dataItemList.GetDataItemByName("dateTimeUtcCreate"), this);
			dataItems.Add(dateTimeUtcCreate);
			dateTimeUtcLastSave = new ValidString(dataItemList.GetDataItemByName("dateTimeUtcLastSave"), this);
			dataItems.Add(dateTimeUtcLastSave);
			dateTimeUtcUpload = new ValidString(dataItemList.GetDataItemByName("dateTimeUtcUpload"), this);
			dataItems.Add(dateTimeUtcUpload);


			guidUpload = new ValidString(dataItemList.GetDataItemByName("guidUpload"), this);
			dataItems.Add(guidUpload);

			appOrderMode = new ValidString(dataItemList.GetDataItemByName("appOrderMode"), this);
			appOrderMode.ValidText = "auto";
			dataItems.Add(appOrderMode);
			appOrderId = new ValidByte(dataItemList.GetDataItemByName("appOrderId"), this);
			appOrderId.ValidWert = 1;
			dataItems.Add(appOrderId);

			// The containers that follow are added with TypeMessageFilter.Nothing, and knxBaos
			// with TypeMessageFilter.All. defaultParameter, applicationOptions and bralatixData
			// use the Add overload without a filter.
			defaultParameter = new AppDefaultParameter();
			Add(defaultParameter);
			applicationOptions = new AppApplicationOptions(this);
			Add(applicationOptions);
			// Passing false leaves deviceTitelContainer null, so the DeviceTitelContainer property
			// serves the unit's container or creates a local one later.
			if (generateOwnDeviceTitelContainer)
			{
				deviceTitelContainer = new DeviceTitelContainer();
				Add(deviceTitelContainer, TypeMessageFilter.Nothing);
			}

			inputContainer = new AppInputContainer();
			Add(inputContainer, TypeMessageFilter.Nothing);
			actionContainer = new AppActionContainer();
			Add(actionContainer, TypeMessageFilter.Nothing);
			outputContainer = new AppOutputContainer();
			Add(outputContainer, TypeMessageFilter.Nothing);
			lanDeviceContainer = new AppLanDeviceContainer();
			Add(lanDeviceContainer, TypeMessageFilter.Nothing);
			ballastListContainer = new AppBallastListContainer();
			Add(ballastListContainer, TypeMessageFilter.Nothing);
			lightControlListContainer = new AppLightControlListContainer();
			Add(lightControlListContainer, TypeMessageFilter.Nothing);
			viewBoxRegionContainer = new ViewBoxes.ViewBoxRegionContainer();
			Add(viewBoxRegionContainer, TypeMessageFilter.Nothing);
			areaContainer = new ViewBoxes.AreaContainer();
			Add(areaContainer, TypeMessageFilter.Nothing);
			actionMappingContainer = new AppActionMappingContainer();
			Add(actionMappingContainer, TypeMessageFilter.Nothing);
			lanAccessContainer = new AppLanAccessDataContainer();
			Add(lanAccessContainer, TypeMessageFilter.Nothing);
			lanAppViewContainer =  new AppLanAppViewContainer();
			Add(lanAppViewContainer, TypeMessageFilter.Nothing);
			knxBaos = new KnxBaos();
			Add(knxBaos, TypeMessageFilter.All);
            // The guard leaves an existing bralatixData in place, so it is never added twice.
            if (bralatixData == null)
            {
                bralatixData = new Bralatix.BralatixData();
                Add(bralatixData);
            }
        }


		/// <summary>
		/// Defualt Constructor
		/// </summary>
		public AppApplication()
			: base()
		{
			// The default constructor always builds its own device title container.
			Init(true);
		}

		/// <summary>
		/// Constructor with own device titel container generation option
		/// </summary>
		public AppApplication(bool generateOwnDeviceTitelContainer)
			: base()
		{
			Init(generateOwnDeviceTitelContainer);
		}

		/// <summary>
		/// Constructor with DaliUnit, make all default stuff
		/// </summary>
		/// <param name="daliUnit"></param>
		public AppApplication(DaliCommunication.DaliUnit_BaseExtended daliUnit)
			: base()
		{
			// The order of these three steps matters. Init(false) skips the local title container
			// because the unit supplies one. Default devices are then created from the unit's port
			// and relay counts. Only after that is the unit passed to ConnectDaliUnit.
			Init(false);
			AddDefaultDevices(daliUnit.PortSize, daliUnit.RelaySize);
			ConnectDaliUnit(daliUnit);
		}




		/// <summary>
		/// Creates the fixed set of standard inputs, then relay outputs and default LAN data. Both
		/// the port size and the relay count come from the caller, not from a connected unit.
		/// </summary>
		public void AddDefaultDevices(byte parPortSize, byte parRelaySize)
		{
			Options.GetOptionUInt32("userFeatureLevel");

			// Set before anything else so that DaliUnitPortSize already reports the target size
			// while no unit is attached.
			tempDaliPortSize.ValidWert = parPortSize;

			MakeNewInput("AppInput_LoadShed", "Load Shed", null, true);
			MakeNewInput("AppInput_LampFailure", "Lamp Failure", null, true);
			MakeNewInput("AppInput_DaliLineFailure", "DALI Line Failure", null, true);
			MakeNewInput("AppInput_EffectDayLightSimulation", null, null, true);
			MakeNewInput("AppInput_EffectRgb", null, null, true);
			MakeNewInput("AppInput_EffectFade", null, null, true);
			MakeNewInput("XML_AppInput_ActionCaseStart", Resource.GetString("IDS_N_ActionCaseStart"), null, true);
			MakeNewInput("XML_AppInput_SwarmZoneState", Resource.GetString("IDS_N_SwarmZoneState"), null, true);
			MakeNewInput("AppInput_SceneReservation", Resource.GetString("IDS_N_SceneReservation"), null, true);
			MakeNewInput("AppInput_EmergencyLight", Resource.GetString("IDS_N_EmergencyLightInput"), null, true);
			
			// Relays are created only when none exist yet, so calling this again does not
			// duplicate them. With parRelaySize 3 this creates K1, K2 and K3 with relayIndex 1, 2
			// and 3. With 0 it creates none.
			if (outputContainer.GetElementByXmlName("AppOutput_Relay") == null) 
			{
				for (byte i = 1; i <= parRelaySize; i++)
				{
					AppOutput_Relay temp = MakeNewOutput("AppOutput_Relay", "K" + i.ToString(), null) as AppOutput_Relay;
					// The "as" cast leaves temp null when MakeNewOutput returns nothing or another
					// type, and in that case the index is not set.
					if (temp != null)
					{
						temp.relayIndex.ValidWert = i;
					}
				}
			}
			lanAppViewContainer.MakeDefaultData();
			lanAccessContainer.MakeDefaultData();
		}




		/// <summary>
		/// The unit is closed and destroyed before the base class tears down the child containers.
		/// </summary>
		public override void Destroy(bool blockToStringMessage, Element sourceContainer)
		{
			if (daliUnit != null)
			{
				daliUnit.Close();
				daliUnit.Destroy();
			}
			base.Destroy(blockToStringMessage, sourceContainer);
		}


		/// <summary>
		/// When this object's own timeLastSave or timeUpload value changes, the matching computed
		/// item is also announced so that views refresh the combined date/time text. A change to
		/// the date part alone does not trigger this. The original message is always passed on to
		/// the base class afterwards.
		/// </summary>
		public override void SendMessage(ChangeMessage message)
		{
			if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
			{
				if (message.name == "timeLastSave")
				{
					SendChangeMessage("dateTimeLastSave");
				}
				else if (message.name == "timeUpload")
				{
					SendChangeMessage("dateTimeUpload");
				}
			}
			base.SendMessage(message);
		}

		/// <summary>
		/// The local static list takes precedence. A name found there is never looked up in the
		/// base class.
		/// </summary>
		public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
		{
			DataItemDiscriptor d;
			d = dataItemList.GetDataItemByName(parName);
			if (d != null)
			{
				return d;
			}
			else
			{
				return base.GetDataItemDiscriptorByName(parName);
			}

		}

		/// <summary>
		/// Entries are added only when 0 &lt; deep &lt;= deepMax. With onlyDefault, a curated
		/// subset is added: onlyTemplate and guid need Template access, and templateVersionMajor
		/// replaces simpleDesign when the project is a template. Otherwise the whole static list is
		/// added. The base class is called in every case.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					if (onlyDefault)
					{
						list.AddItem(dataItemList.GetDataItemByName("comment"));
						list.AddItem(dataItemList.GetDataItemByName("fileName"));
						list.AddItem(dataItemList.GetDataItemByName("changed"));
						list.AddItem(dataItemList.GetDataItemByName("lastUsedVersion"));
						if (GlobalAccessValue.CheckAccess(AccessRight.Template))
						{
							list.AddItem(dataItemList.GetDataItemByName("onlyTemplate"));
						}
						if (onlyTemplate.Wert)
						{
							list.AddItem(dataItemList.GetDataItemByName("templateVersionMajor"));
						}
						else
						{
							list.AddItem(dataItemList.GetDataItemByName("simpleDesign"));
						}
						if (GlobalAccessValue.CheckAccess(AccessRight.Template))
						{
							list.AddItem(dataItemList.GetDataItemByName("guid"));
						}

						list.AddItem(dataItemList.GetDataItemByName("dateTimeCreate"));
						list.AddItem(dataItemList.GetDataItemByName("dateTimeLastSave"));
						list.AddItem(dataItemList.GetDataItemByName("dateTimeUpload"));


						list.AddItem(dataItemList.GetDataItemByName("guidUpload"));
					}
					else
					{
						list.AddList(dataItemList);
					}
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Builds the three combined history values on read. For example, valid dateCreate and
		/// timeCreate produce their local-format date and time joined by one space. If either part
		/// is not valid, the result is null.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			switch (discriptor.Name)
			{
				case "dateTimeCreate":
					{
						if (dateCreate.Valid && timeCreate.Valid)
						{
							return new StringObject(StringUtil.NormalDateToLocalDateFormat(dateCreate.Text) + " " + StringUtil.NormalTimeToLocalTimeFormat(timeCreate.Text));
						}
						return null;
					}

				case "dateTimeLastSave":
					{
						if (dateLastSave.Valid && timeLastSave.Valid)
						{
							return new StringObject(StringUtil.NormalDateToLocalDateFormat(dateLastSave.Text) + " " + StringUtil.NormalTimeToLocalTimeFormat(timeLastSave.Text));
						}
						return null;
					}
				case "dateTimeUpload":
					{
						if (dateUpload.Valid && timeUpload.Valid)
						{
							return new StringObject(StringUtil.NormalDateToLocalDateFormat(dateUpload.Text) + " " + StringUtil.NormalTimeToLocalTimeFormat(timeUpload.Text));
						}
						return null;
					}
			}

			return base.GetDataItemStringObject(discriptor);
		}

		/// <summary>
		/// Falls back to "???" when the title item is not valid.
		/// </summary>
		public override string ToString()
		{
			if (titel.Valid)
			{
				return "Applikation: " + titel.Text;
			}
			return "Applikation: ???";
		}



        #region IElement-Interface
        public override string GetTextInfo(string formatText)
		{
			// Unknown format keys fall through to the fixed text "Application".
			switch (formatText)
			{
				case "PropertyControl": return Resource.GetString("IDS_L_Project");
				case "PropertyExpander": return Resource.GetString("IDS_Property");
				default: return "Application";
			}
		}
		#endregion IElement-Interface

		/// <summary>
		/// Reports whether any mired mix output, single or broadcast-group, exists in the project.
		/// </summary>
		public bool ExistConfigurationToTunableWhite()
		{
			if (outputContainer.GetElementByXmlName("AppOutput_MiredMix") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_BLGroupMiredMix") != null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Both RGB and RGBW mix outputs count here, so a project that passes
		/// ExistConfigurationToRgbw always passes this check too.
		/// </summary>
		public bool ExistConfigurationToRgb()
		{
			if (outputContainer.GetElementByXmlName("AppOutput_RgbMix") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_BLGroupRgbMix") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_RgbwMix") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_BLGroupRgbwMix") != null)
			{
				return true;
			}
			return false;
		}
		public bool ExistConfigurationToRgbw()
		{
			if (outputContainer.GetElementByXmlName("AppOutput_RgbwMix") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_BLGroupRgbwMix") != null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when either the device-connection check or the panel check finds a LAN element. The
		/// connect check runs first.
		/// </summary>
		public bool ExistConfigurationToLan()
		{
			if (ExistConfigurationToLan_Connect())
			{
				return true;
			}
			if (ExistConfigurationToLan_Panel())
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Walks the AppInput_UdpButton elements by index 0, 1, 2 and so on until the lookup or
		/// cast yields null, and returns true at the first button with usePanel set. After that,
		/// the presence of any listed panel-style input or of a light-level sender output is
		/// enough.
		/// </summary>
		public bool ExistConfigurationToLan_Panel()
		{
			//AppInput_Udp
			int i = 0;
			while (true)
			{
				AppInput_Udp inputUdp = inputContainer.GetElementByXmlName("AppInput_UdpButton", i) as AppInput_Udp;
				if (inputUdp == null)
				{
					break;
				}
				if (inputUdp.usePanel.Wert)
				{
					return true;
				}
				i++;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpEncoder") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpSliderLevel") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpSliderMired") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpSliderRgb") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpButtonLevel") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpButtonLevelRgb") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpButtonLevelRgbw") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpButtonLevelMired") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpChangeScene") != null)
			{
				return true;
			}

			if (outputContainer.GetElementByXmlName("AppOutput_UdpSenderLightLevel") != null)
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// Uses the same index walk over AppInput_UdpButton as the panel check, but tests
		/// useDaliUnit. AppOutput_UdpSenderLightLevel is counted by both checks.
		/// </summary>
		public bool ExistConfigurationToLan_Connect()
		{
			//AppInput_Udp
			int i = 0;
			while (true)
			{
				AppInput_Udp inputUdp = inputContainer.GetElementByXmlName("AppInput_UdpButton", i) as AppInput_Udp;
				if (inputUdp == null)
				{
					break;
				}
				if (inputUdp.useDaliUnit.Wert)
				{
					return true;
				}
				i++;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpSwitch") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpPir") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpLeadingLevel") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_UdpState") != null)
			{
				return true;
			}

			if (outputContainer.GetElementByXmlName("AppOutput_UdpSenderButton") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_UdpSenderSwitch") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_UdpSenderPir") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_UdpSenderLightLevel") != null)
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// True as soon as any of the listed KNX input or output types is present. The checks run
		/// in order and stop at the first hit.
		/// </summary>
		public bool ExistConfigurationToKnx()
		{
			if (inputContainer.GetElementByXmlName("AppInput_KnxInput") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_KnxInputPercent") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_KnxInputScene") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_KnxInputMotion") != null)
			{
				return true;
			}
			if (inputContainer.GetElementByXmlName("AppInput_KnxInputLightlevel") != null)
			{
				return true;
			}

			if (outputContainer.GetElementByXmlName("AppOutput_KnxLight") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_KnxLightMonitor") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_KnxBlind") != null)
			{
				return true;
			}
			if (outputContainer.GetElementByXmlName("AppOutput_KnxError") != null)
			{
				return true;
			}
			return false;
		}
	}
}
