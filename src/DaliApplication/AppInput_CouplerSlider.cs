/*
 * Models a slider input whose value comes from a coupler device, either a real input channel or a
 * control instance, and generates script text for it. InitClass builds a shared static descriptor
 * list and the filter for child types once; each constructor relies on both and adds its own
 * per-instance values. The full title feeds GenerateGetVariableName, so the init function, the
 * event list and the state query all address one global script variable derived from it.
 * Generating the event list also writes configuration for a connected control instance and queues
 * matching change items.
 */
using Common;
using DaliCommunication;
using DaliControlDevice;
using Bralatix;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication
{
	public class AppInput_CouplerSlider : AppInput
	{
		/// <summary>
		/// Shared by all instances. InitClass builds it once; the constructor, the property list
		/// and value lookups read it.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;

		public ValidBool invert;

		public ValidByte resolution;

		/// <summary>
		/// Limits which child elements Add accepts. InitClass sets it, so Add depends on InitClass
		/// having run.
		/// </summary>
		public static XmlNameFilter connectXmlNameFilter;

		public override TypeInputFamily InputFamily
		{
			get
			{
				return TypeInputFamily.Dali;
			}
		}

		[Browsable(false)]
		public override ValidString Titel
		{
			get
			{
				DeviceTitel connectDeviceTitel = ConnectDeviceTitel;
				if (connectDeviceTitel != null)
				{
					return connectDeviceTitel.Titel;
				}
				return null;
			}
		}

		[Browsable(true)]
		public override ValidString TitelFull
		{
			get
			{
				// Starts from the connected title's full title, or else from Titel. A template
				// project or a dummy device then overwrites the text with a braced form.
				ValidString validString = new ValidString();
				DeviceTitel connectDeviceTitel = ConnectDeviceTitel;
				if (connectDeviceTitel != null)
				{
					validString.SetValidString = connectDeviceTitel.TitelFull;
				}
				else
				{
					validString.SetValidString = Titel;
				}
				if (IsTemplateProject)
				{
					// Builds {coupler.own} from the two template titles and writes ___ for one
					// that is missing or invalid. With no coupler title, the coupler part and its
					// dot are left out. For example, a coupler template K1 and no own template
					// give {K1.___}.
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append("{");
					DeviceTitel connectDeviceTitel2 = ConnectDeviceTitelCoupler;
					if (connectDeviceTitel2 != null)
					{
						if (connectDeviceTitel2.titleTemplateCoupler != null && connectDeviceTitel2.titleTemplateCoupler.Valid)
						{
							stringBuilder.Append(connectDeviceTitel2.titleTemplateCoupler.Text);
						}
						else
						{
							stringBuilder.Append("___");
						}
						stringBuilder.Append(".");
					}
					if (titleTemplate != null && titleTemplate.Valid)
					{
						stringBuilder.Append(titleTemplate.Text);
					}
					else
					{
						stringBuilder.Append("___");
					}
					stringBuilder.Append("}");
					validString.ValidText = stringBuilder.ToString();
				}
				else if (dummyDevice.Wert)
				{
					// A dummy device shows the real titles instead of templates, in the same
					// braced form, such as {coupler.slider}.
					StringBuilder stringBuilder2 = new StringBuilder();
					stringBuilder2.Append("{");
					DeviceTitel connectDeviceTitel3 = ConnectDeviceTitelCoupler;
					if (connectDeviceTitel3 != null)
					{
						stringBuilder2.Append(connectDeviceTitel3.Titel.Text);
						stringBuilder2.Append(".");
					}
					stringBuilder2.Append(Titel.Text);
					stringBuilder2.Append("}");
					validString.ValidText = stringBuilder2.ToString();
				}
				return validString;
			}
		}

		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter
		{
			get
			{
				return connectXmlNameFilter;
			}
		}

		public static void InitClass()
		{
			// The null checks make InitClass safe to call repeatedly, and the two statics are
			// built independently of each other.
			if (dataItemList == null)
			{
				DataItemDiscriptor dataItemDiscriptor = null;
				dataItemList = new DataItemDiscriptorList();
				AppInput.InitClassDefault(dataItemList);
				dataItemList.list.Add(new DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", false));
				dataItemDiscriptor = new DataItemDiscriptor("titleTemplateCoupler", "IDS_P_TitleTemplateCoupler", "IDS_C_Default", false);
				dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
				dataItemList.AddItem(dataItemDiscriptor);
				dataItemDiscriptor = new DataItemDiscriptor("resolution", "IDS_P_Resolution", "IDS_C_Default", true);
				dataItemList.list.Add(dataItemDiscriptor);
				// Adds the shared device fields, so this list also holds gtin, port, shortAddress
				// and the others that FillDataItemDiscriptorList requests by name.
				AppInputCouplerHelper.InitDevice(dataItemList);
				dataItemDiscriptor = new DataItemDiscriptor("preselectPort", "IDS_P_PreselectPort", "IDS_C_VirtualDevice", false);
				DataItemEditor_ListToByte dataItemEditor_ListToByte = new DataItemEditor_ListToByte();
				// 255 stands for a virtual port and 0 to 3 map to ports A to D. The constructor
				// starts at 255, and the property list hides preselectShortAddress while the value
				// is 255.
				dataItemEditor_ListToByte.AddItem(byte.MaxValue, "Virtual");
				dataItemEditor_ListToByte.AddItem(0, "A");
				dataItemEditor_ListToByte.AddItem(1, "B");
				dataItemEditor_ListToByte.AddItem(2, "C");
				dataItemEditor_ListToByte.AddItem(3, "D");
				dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToByte;
				dataItemList.AddItem(dataItemDiscriptor);
				dataItemList.AddItem(new DataItemDiscriptor("preselectShortAddress", "IDS_P_PreselectShortAddress", "IDS_C_VirtualDevice", true));
				dataItemList.list.Add(new DataItemDiscriptor("dummyDevice", 20));
			}
			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("DeviceTitel");
				connectXmlNameFilter.Add("AppAction_SliderLevel_LightList");
			}
		}

		/// <summary>
		/// Runs InitClass on first use, then binds each per-instance value to its shared
		/// descriptor. preselectPort starts as virtual (255) and dummyDevice as false.
		/// </summary>
		public AppInput_CouplerSlider()
		{
			if (dataItemList == null)
			{
				InitClass();
			}
			xmlName = "AppInput_CouplerSlider";
			name = "IDS_Slider";
			propertyGridColorStyleId = 1;
			InitDefault(dataItemList, false, true);
			resolution = new ValidByte(dataItemList.GetDataItemByName("resolution"), this);
			dataItems.Add(resolution);
			preselectPort = new ValidByte(dataItemList.GetDataItemByName("preselectPort"), this);
			preselectPort.ValidWert = byte.MaxValue;
			dataItems.Add(preselectPort);
			preselectShortAddress = new ValidByte(dataItemList.GetDataItemByName("preselectShortAddress"), this);
			dataItems.Add(preselectShortAddress);
			dummyDevice = new ValidBool(dataItemList.GetDataItemByName("dummyDevice"), this);
			dummyDevice.ValidWert = false;
			dataItems.Add(dummyDevice);
		}

		public override string TitelBase
		{
			get
			{
				return Resource.GetString("IDS_Slider");
			}
		}

		public override void SendMessage(ChangeMessage message)
		{
			// Only a change to this element's own preselectPort syncs the coupler's port, and it
			// does so before the message goes on to the base handler.
			if (message.element == this && message.type == TypeMessage.ChangeValue && message.name == "preselectPort")
			{
				PreselectPortCouplerSynchronizePort(this, preselectPort.Wert);
			}
			base.SendMessage(message);
		}

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Entries are added only when deep lies in 1..deepMax. The read-only flag for dummy
			// devices and the base call apply at any depth.
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					AppApplication application = Application;
					// A template-only application shows template titles. Otherwise the list shows
					// the real title, the coupler title when the full title is shown, and the
					// activation switch except on dummy devices.
					if (application != null && application.onlyTemplate.Wert)
					{
						if (IsTitelFull)
						{
							list.AddItem(dataItemList.GetDataItemByName("titleTemplateCoupler"));
						}
						list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
					}
					else
					{
						list.AddItem(dataItemList.GetDataItemByName("titel"));
						if (IsTitelFull)
						{
							list.AddItem(dataItemList.GetDataItemByName("titleCoupler"));
						}
						if (!dummyDevice.Wert)
						{
							list.AddItem(dataItemList.GetDataItemByName("activated"));
						}
					}
					list.AddItem(dataItemList.GetDataItemByName("comment"));
					if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid))
					{
						list.AddItem(dataItemList.GetDataItemByName("guid"));
					}
					// Device fields come from one of three sources. A real channel or instance
					// uses the shared helper list. Failing that, a connected title with a valid
					// short address gives a fixed subset that always ends with instance. Otherwise
					// the offline preselection fields appear only when the port is part of a
					// coupler and both maintenance and offline addressing are visible.
					if (RealInputChannel != null || RealControlInstance != null)
					{
						AppInputCouplerHelper.FillDataItemDiscriptorList(this, list, dataItemList);
					}
					else
					{
						DeviceTitel connectDeviceTitel = ConnectDeviceTitel;
						if (connectDeviceTitel != null && connectDeviceTitel.shortAddress.Valid)
						{
							list.AddItem(dataItemList.GetDataItemByName("gtin"));
							list.AddItem(dataItemList.GetDataItemByName("gtinInfo"));
							list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
							list.AddItem(dataItemList.GetDataItemByName("deviceIndex"));
							list.AddItem(dataItemList.GetDataItemByName("randomAddress"));
							list.AddItem(dataItemList.GetDataItemByName("port"));
							list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
							list.AddItem(dataItemList.GetDataItemByName("instance"));
						}
						else if (PreselectPortIsPartOfCoupler() && application != null && application.applicationOptions.visibleMaintenance.Wert && application.applicationOptions.visibleOfflineAddressing.Wert)
						{
							list.AddItem(dataItemList.GetDataItemByName("preselectPort"));
							if (preselectPort.Valid && preselectPort.Wert != byte.MaxValue)
							{
								list.AddItem(dataItemList.GetDataItemByName("preselectShortAddress"));
							}
						}
					}
					list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
				}
				else
				{
					// Outside default mode, every shared descriptor is offered.
					list.AddList(dataItemList);
				}
			}
			if (dummyDevice.Wert)
			{
				// Set before the base call, so a dummy device's list is read-only whatever the
				// depth was.
				list.AllReadOnly = true;
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			DeviceTitel deviceTitel = null;
			switch (discriptor.Name)
			{
			case "titel":
				if (Titel != null)
				{
					return Titel.ToStringObject();
				}
				return null;
			case "titelFull":
				if (TitelFull != null)
				{
					return TitelFull.ToStringObject();
				}
				return null;
			case "titleTemplateCoupler":
			{
				// Reads the template from the coupler's title, not from this input.
				DeviceTitel connectDeviceTitelCoupler = ConnectDeviceTitelCoupler;
				if (connectDeviceTitelCoupler != null)
				{
					return connectDeviceTitelCoupler.titleTemplateCoupler.ToStringObject();
				}
				return null;
			}
			case "resolution":
			{
				// Resolution is read from the real control instance; without one the result is
				// null.
				ControlInstance realControlInstance = RealControlInstance;
				if (realControlInstance != null)
				{
					return realControlInstance.resolution.ToStringObject();
				}
				return null;
			}
			case "gtin":
			case "gtinInfo":
			case "serialNumber":
			case "firmwareVersion":
			case "version":
			case "randomAddress":
			case "port":
			case "shortAddress":
			case "channel":
			{
				// A real control device answers these fields itself. Otherwise the connected title
				// answers only when its short address is valid, and every other case returns null.
				ControlInstance realControlInstance2 = RealControlInstance;
				if (realControlInstance2 != null && realControlInstance2.controlDevice != null)
				{
					return realControlInstance2.controlDevice.GetDataItemStringObject(discriptor);
				}
				deviceTitel = ConnectDeviceTitel;
				if (deviceTitel != null && deviceTitel.shortAddress.Valid)
				{
					// gtinInfo is derived from the title's gtin, which is looked up for a short
					// name first among control devices and then among devices. The result is
					// wrapped even when both lookups come back empty.
					if (discriptor.Name == "gtinInfo")
					{
						StringObject dataItemStringObject = deviceTitel.GetDataItemStringObject("gtin");
						if (dataItemStringObject != null)
						{
							string infoAsString = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DeviceDataProviderItem.DeviceClass.DeviceControl, dataItemStringObject.Text);
							if (string.IsNullOrEmpty(infoAsString))
							{
								infoAsString = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DeviceDataProviderItem.DeviceClass.Device, dataItemStringObject.Text);
							}
							return new StringObject(infoAsString);
						}
					}
					else
					{
						return deviceTitel.GetDataItemStringObject(discriptor);
					}
				}
				return null;
			}
			case "protocolMode":
				deviceTitel = ConnectDeviceTitel;
				if (deviceTitel != null)
				{
					// Maps the connected title's class to protocol text: input channels and
					// control instances each get their own mode string, and any other class gets
					// null.
					switch (deviceTitel.deviceTitelClass)
					{
					case TypeDeviceTitelClass.InputChannel:
						return new StringObject(Resource.GetString("IDS_V_CouplerModeSyrovio"));
					case TypeDeviceTitelClass.ControlInstance:
						return new StringObject(Resource.GetString("IDS_V_CouplerModeIec"));
					}
				}
				return null;
			default:
				return base.GetDataItemStringObject(discriptor);
			}
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Produces the slider name, the title, then the port text and short address written
			// side by side inside brackets, or ??? when the device is not usable. With no
			// connected title, only the slider name and a space remain.
			stringBuilder.Append(Resource.GetString("IDS_Slider") + " ");
			DeviceTitel connectDeviceTitel = ConnectDeviceTitel;
			if (connectDeviceTitel != null)
			{
				stringBuilder.Append(Titel.Text);
				stringBuilder.Append(" ");
				if (connectDeviceTitel.CheckUsable())
				{
					stringBuilder.Append("[");
					stringBuilder.Append(DaliHelper.PortToString(connectDeviceTitel.port.Wert));
					stringBuilder.Append(connectDeviceTitel.shortAddress.Wert);
					stringBuilder.Append("]");
				}
				else
				{
					stringBuilder.Append("??? ");
				}
			}
			return stringBuilder.ToString();
		}

		public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
		{
			// Null items and children whose XmlName fails the filter are refused with -1 instead
			// of the base index.
			if (item != null && connectXmlNameFilter.Filter(item.XmlName))
			{
				return base.Add(item, messageFilter, changeMessageFilter);
			}
			return -1;
		}

		public override bool GeneratePrepareForNotUsed(BralatixData bralatixData, ErrorContainer error)
		{
			if (!base.GeneratePrepareForNotUsed(bralatixData, error))
			{
				return false;
			}
			return true;
		}

		public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			// A missing or unusable device only adds a warning and returns true, so generation
			// continues without emitting any lines. The usable check applies only when a real
			// control instance exists.
			DeviceTitel connectDeviceTitel = ConnectDeviceTitel;
			if (connectDeviceTitel == null)
			{
				error.AddWarning("No connected Dali Device", this);
				return true;
			}
			if (RealControlInstance != null && !connectDeviceTitel.CheckUsable())
			{
				error.AddWarning("Connected Dali Device not configured", this);
				return true;
			}
			string strTo = AppUtil.PortToBralatixConst(connectDeviceTitel.port.Wert);
			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Read Input Value: " + TitelFull.Text);
			// The emitted script queries the device into a per-port local variable, named from the
			// port, which the following lines test and copy.
			bralatixData.AddBralatixSourceLine(tab, "Query( " + strTo + ", $local_init" + connectDeviceTitel.port.ToString() + " )");
			// Shifts the short address left and sets the lowest bit, so short address 5 gives 11.
			// For addresses above 127 the result exceeds 255 and loses its high bits in the byte
			// cast.
			byte addressByte = (byte)(((uint)connectDeviceTitel.shortAddress.Wert << 1) | 1u);
			bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + strTo + ", " + addressByte + ", " + connectDeviceTitel.channel.ToString() + ", 0x8C, 1 )");
			// Before storing, the emitted script replaces any value above 0xFF in the local
			// variable with 255.
			bralatixData.AddBralatixSourceLine(tab, "If( $local_init" + connectDeviceTitel.port.ToString() + " > 0x00FF )   //invalid?");
			bralatixData.AddBralatixSourceLine(tab + 2, "$local_init" + connectDeviceTitel.port.ToString() + " = 255");
			bralatixData.AddBralatixSourceLine(tab, "EndIf");
			// Stores into the same global name that the event list and the state query use.
			string value = GenerateGetVariableName();
			bralatixData.AddBralatixSourceLine(tab, value + " = $local_init" + connectDeviceTitel.port.ToString() + "    //store value");
			return true;
		}

		public override string GenerateGetVariableName()
		{
			// The name follows the full title, so renaming the slider or its coupler changes the
			// variable in all generated code.
			return "$global_" + StringUtil.Cleanup(TitelFull.Text);
		}

		public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
		{
			bool hasAction = false;
			int num;
			AppAction appAction;
			string eventListName = "";
			byte tab = 2;
			// An inactive slider emits nothing and counts as success.
			if (!activated.Wert)
			{
				return true;
			}
			DeviceTitel connectDeviceTitel = ConnectDeviceTitel;
			if (connectDeviceTitel == null)
			{
				error.AddWarning("No connected Dali Device", this);
				return true;
			}
			// Unlike in the init function, the usable check here applies only to a real input
			// channel.
			if (RealInputChannel != null && !connectDeviceTitel.CheckUsable())
			{
				error.AddWarning("Connected Dali Device not configured", this);
				return true;
			}
			// This first pass only decides whether any child is an action. Without one, no event
			// list is written and eventListName stays empty.
			num = 0;
			while (num < Count)
			{
				appAction = (GetElement(num) as AppAction);
				if (appAction != null)
				{
					hasAction = true;
					break;
				}
				num++;
			}
			if (hasAction)
			{
				// The list reads the signal into the global variable, scales it, then restarts the
				// signal event list of each action child that names one.
				eventListName = "ev_" + StringUtil.Cleanup(TitelFull.Text);
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//Slider: " + TitelFull.Text);
				bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
				string variableName = GenerateGetVariableName();
				bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + variableName + " )");
				bralatixData.AddBralatixSourceLine(tab, variableName + " /= 4         //10 bit -> 8 bit");
				num = 0;
				while (num < Count)
				{
					appAction = (GetElement(num) as AppAction);
					if (appAction != null)
					{
						string value = appAction.GenerateGetSignalEventListName();
						if (value != null)
						{
							bralatixData.AddBralatixSourceLine(tab, "ReStart( " + value + " )");
						}
					}
					num++;
				}
				bralatixData.AddBralatixSourceLine("EndList");
			}
			ControlInstance realControlInstance = RealControlInstance;
			if (realControlInstance != null)
			{
				// For a control instance, the config found for this input gets titles, guids,
				// gtin, and device index and count. A missing config is the only case that returns
				// false.
				ControlDeviceInstanceConfig controlDeviceInstanceConfig = GetControlDeviceInstanceConfig(bralatixData, error);
				if (controlDeviceInstanceConfig == null)
				{
					error.AddError("Device not found", this);
					return false;
				}
				controlDeviceInstanceConfig.titel.ValidText = TitelFull.Text;
				controlDeviceInstanceConfig.deviceGuid.ValidText = guid.Text;
				StringObject dataItemStringObject = realControlInstance.controlDevice.GetDataItemStringObject("gtin");
				if (dataItemStringObject != null && dataItemStringObject.IsValid)
				{
					controlDeviceInstanceConfig.gtin.ValidText = dataItemStringObject.Text;
				}
				StringObject dataItemStringObject2 = realControlInstance.controlDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));
				StringObject dataItemStringObject3 = realControlInstance.controlDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceCount"));
				if (dataItemStringObject2.IsValid)
				{
					controlDeviceInstanceConfig.deviceIndex.ValidWert = StringUtil.StringToByte(dataItemStringObject2.text);
				}
				if (dataItemStringObject3.IsValid)
				{
					controlDeviceInstanceConfig.deviceCount.ValidWert = StringUtil.StringToByte(dataItemStringObject3.text);
				}
				DeviceTitel deviceTitelByDeviceClass = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, realControlInstance.controlDevice);
				// Coupler guid and title are copied only when both are valid.
				if (deviceTitelByDeviceClass != null && deviceTitelByDeviceClass.guid.Valid && deviceTitelByDeviceClass.titel.Valid)
				{
					controlDeviceInstanceConfig.couplerGuid.ValidText = deviceTitelByDeviceClass.guid.Text;
					controlDeviceInstanceConfig.couplerTitle.ValidText = deviceTitelByDeviceClass.titel.Text;
				}
				controlDeviceInstanceConfig.signalMode.ValidWert = true;
				// This is empty when no action child exists, because the event list is then
				// skipped.
				controlDeviceInstanceConfig.eventListName.ValidText = eventListName;
				// Each config setting is paired with a ChangeItem on the real instance, so the
				// same values are queued in the main change container: signal mode 1, event filter
				// 1, scheme 2, priority 3, and both timers 0.
				ChangeItem item = new ChangeItem(realControlInstance, "signalMode", 1, false, true);
				bralatixData.changeItemContainer_Main.Add(item);
				controlDeviceInstanceConfig.eventFilter.ValidWert = 1;
				controlDeviceInstanceConfig.eventScheme.ValidWert = 2;
				controlDeviceInstanceConfig.eventPriority.ValidWert = 3;
				controlDeviceInstanceConfig.p302_TimerDeadtime.ValidWert = 0;
				controlDeviceInstanceConfig.p302_TimerReport.ValidWert = 0;
				item = new ChangeItem(realControlInstance, "eventFilter", controlDeviceInstanceConfig.eventFilter.Wert, false, true);
				bralatixData.changeItemContainer_Main.Add(item);
				item = new ChangeItem(realControlInstance, "eventScheme", controlDeviceInstanceConfig.eventScheme.Wert, false, true);
				bralatixData.changeItemContainer_Main.Add(item);
				item = new ChangeItem(realControlInstance, "eventPriority", controlDeviceInstanceConfig.eventPriority.Wert, false, true);
				bralatixData.changeItemContainer_Main.Add(item);
				item = new ChangeItem(realControlInstance, "p302_TimerDeadtime", controlDeviceInstanceConfig.p302_TimerDeadtime.Wert, false, true);
				bralatixData.changeItemContainer_Main.Add(item);
				item = new ChangeItem(realControlInstance, "p302_TimerReport", controlDeviceInstanceConfig.p302_TimerReport.Wert, false, true);
				bralatixData.changeItemContainer_Main.Add(item);
			}
			return true;
		}

		public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
		{
			// Works together with the name list below: the mode and the names returned decide
			// which change messages from children reach this input.
			return TypeMessageFilter.ChangeMessageFilterPositiv;
		}

		public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
		{
			return new StringContainer
			{
				"toString",
				"titel",
				"titleTemplate",
				"titleTemplateCoupler"
			};
		}

		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			Element element = null;
			DeviceTitel connectDeviceTitel = ConnectDeviceTitel;
			if (connectDeviceTitel != null)
			{
				// Clones the connected device title first, carrying the template title in a
				// template project. The clone goes into the target application, or into this
				// input's own application when parSystem is not one. With no connected title, no
				// clone is made.
				element = ((!IsTemplateProject || titleTemplate == null) ? connectDeviceTitel.MakeClone(parCopyExtension, parSystem) : connectDeviceTitel.MakeClone(parCopyExtension, parSystem, titleTemplate.Text));
				AppApplication appApplication = parSystem as AppApplication;
				if (appApplication == null)
				{
					appApplication = Application;
				}
				appApplication.DeviceTitelContainer.Add(element);
			}
			else
			{
				return null;
			}
			AppInput_CouplerSlider appInput_CouplerSlider = new AppInput_CouplerSlider();
			AppApplication appApplication2 = parSystem as AppApplication;
			// The guid is kept only for a template-only target that does not already hold it;
			// every other clone gets a fresh guid.
			if (appApplication2 != null && appApplication2.onlyTemplate.Wert && guid != null && !string.IsNullOrEmpty(guid.Text) && appApplication2.GetElementByGuid(guid.Text, 2) == null)
			{
				appInput_CouplerSlider.guid.SetValidString = guid;
			}
			else
			{
				Guid guid = System.Guid.NewGuid();
				appInput_CouplerSlider.guid.ValidText = guid.ToString();
			}
			appInput_CouplerSlider.activated.SetValidBool = activated;
			// A template copied into a non-template application becomes a dummy device, which
			// shows braced titles and a read-only property list.
			if (IsTemplateProject)
			{
				appInput_CouplerSlider.titleTemplate.SetValidString = titleTemplate;
				if (appApplication2 != null && !appApplication2.onlyTemplate.Wert)
				{
					appInput_CouplerSlider.dummyDevice.ValidWert = true;
				}
			}
			// Attaches the cloned title through Add, so it must pass connectXmlNameFilter.
			appInput_CouplerSlider.Add(element);
			return appInput_CouplerSlider;
		}

		public override bool BralatixStateSupported()
		{
			return true;
		}

		public override AppCheckBralatixStateHelper BralatixStateQuery()
		{
			AppCheckBralatixStateHelper appCheckBralatixStateHelper = new AppCheckBralatixStateHelper();
			// Requests the one global variable that holds the slider value.
			string name = GenerateGetVariableName();
			appCheckBralatixStateHelper.AddVariable(name);
			return appCheckBralatixStateHelper;
		}

		public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
		{
			string text = string.Empty;
			string name = GenerateGetVariableName();
			// Zero reads as open/off, and any other value reads as closed/on.
			if (parBralatixStateHelper.GetValue(name) == 0)
			{
				return Resource.GetString("IDS_State_Open") + " (" + Resource.GetString("IDS_Off") + ")";
			}
			return Resource.GetString("IDS_State_Closed") + " (" + Resource.GetString("IDS_On") + ")";
		}
	}
}
