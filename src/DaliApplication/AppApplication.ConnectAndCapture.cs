/*
 * Keeps the application's design in step with a connected DALI unit, and repairs or swaps its
 * designed inputs and gears. The unit held in daliUnit decides where device titles live. While a
 * unit is connected, the titles sit in its deviceTitelContainer and the application's own
 * deviceTitelContainer is null. After a disconnect they move back into a recreated own container.
 * Connecting merges the titles, hooks filtered change listeners and then builds relay, gear and
 * input objects from the unit's containers. Design edits run between CheckChangeCombinationSuspend
 * and CheckChangeCombination so combination checks happen once, after the whole change.
 */
using System;
using DaliApplication.Forms;
using Common;
using Bralatix;
using DaliCommunication;
using DaliControlDevice;
using DaliControlGear;
using DaliInputDevice;
using CytaVik.Professional;
using ViewBoxes;
using System.Windows.Forms;

namespace DaliApplication
{
	public partial class AppApplication : ElementDataItems
	{
		/// <summary>
		/// Scans every InputSubCoupler title. For each real, unused input it looks for a virtual
		/// input on the same sub coupler with the same channel value. If one is found, the virtual
		/// input's actions move to the real input and view box regions showing the virtual input
		/// also get the real one. The emptied virtual inputs are then destroyed in a second pass,
		/// and a third pass destroys the virtual inputs on the channels of any coupler-button
		/// device found among them.
		/// </summary>
		public void RepearEcuGateway()
		{
			// Collects the virtual inputs that have given up their actions; none is destroyed
			// until every sub coupler has been scanned.
			ElementContainer elementContainer = new ElementContainer();
			CheckChangeCombinationSuspend();
			for (int i = 0; i < DeviceTitelContainer.Count; i++)
			{
				// Non-DeviceTitel elements and titles of any other class are skipped.
				if (!(DeviceTitelContainer.GetElement(i) is DeviceTitel deviceTitel) || deviceTitel.deviceTitelClass != TypeDeviceTitelClass.InputSubCoupler)
				{
					continue;
				}
				int channelIndex = 0;
				while (true)
				{
					// Channel titles are fetched by index 0, 1, 2 and so on, and the walk ends at
					// the first index that returns null.
					DeviceTitel deviceTitelUserByDeviceClass = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, deviceTitel, channelIndex);
					if (deviceTitelUserByDeviceClass == null)
					{
						break;
					}
					AppInput appInput = deviceTitelUserByDeviceClass.AppInput;
					// Virtual inputs and inputs already in use are never given actions here.
					if (appInput != null && !appInput.IsVirtual && !appInput.IsUsed)
					{
						AppInput virtualInput = HelperRepearEcuSearchVirtualInput(deviceTitel, deviceTitelUserByDeviceClass.channel.Wert);
						if (virtualInput != null)
						{
							// The walk goes backward because Delete removes the action from
							// virtualInput and shifts the later indices.
							for (int actionIndex = virtualInput.Count - 1; actionIndex >= 0; actionIndex--)
							{
								if (virtualInput.GetElement(actionIndex) is AppAction appAction)
								{
									appInput.Add(appAction);
									virtualInput.Delete(appAction);
								}
							}
							InputChannel realInputChannel = appInput.RealInputChannel;
							if (realInputChannel != null)
							{
								realInputChannel.configurationFeature.ValidWert = 73;
							}
							// A null or empty region list simply skips the region update.
							ElementContainer connectedViewBoxRegions = virtualInput.GetConnectedViewBoxRegions();
							if (connectedViewBoxRegions != null && connectedViewBoxRegions.Count > 0)
							{
								for (int j = 0; j < connectedViewBoxRegions.Count; j++)
								{
									RegionCheckAddDevice(connectedViewBoxRegions[j] as ViewBoxRegion, appInput);
								}
							}
							elementContainer.Add(virtualInput);
						}
					}
					channelIndex++;
				}
			}
			ElementContainer gatewayDevices = new ElementContainer();
			for (int inputIndex = elementContainer.Count - 1; inputIndex >= 0; inputIndex--)
			{
				AppInput replacedInput = elementContainer[inputIndex] as AppInput;
				// Each TorverexDevice is recorded once, thanks to the Contains check, before its
				// coupler-button input is destroyed.
				if (replacedInput is AppInput_CouplerButton appInput_CouplerButton)
				{
					DeviceTitel torverexDevice = appInput_CouplerButton.TorverexDevice;
					if (torverexDevice != null && !gatewayDevices.Contains(torverexDevice))
					{
						gatewayDevices.Add(torverexDevice);
					}
				}
				if (replacedInput != null)
				{
					DesignDestroyInput(replacedInput);
				}
			}
			// Third pass over the recorded devices: a virtual input found on one of their channels
			// is destroyed.
			for (int k = 0; k < gatewayDevices.Count; k++)
			{
				int channelIndex = 0;
				while (true)
				{
					DeviceTitel gatewayChannelTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, gatewayDevices[k] as DeviceTitel, channelIndex);
					if (gatewayChannelTitel == null)
					{
						break;
					}
					AppInput channelInput = gatewayChannelTitel.AppInput;
					if (channelInput != null && channelInput.IsVirtual)
					{
						DesignDestroyInput(channelInput);
						// After a destroy the index is not advanced, so the same channelIndex is
						// looked up again instead of the next one.
						continue;
					}
					channelIndex++;
				}
			}
			CheckChangeCombination();
		}

		/// <summary>
		/// Walks the InputChannel titles of the given sub coupler until the lookup returns null. It
		/// returns the first input that sits on a title whose channel is valid and equal to
		/// parInputChannel and that is virtual. A matching title with a real input is passed over
		/// and the search goes on. For example, a real input on channel 2 yields another title of
		/// the same sub coupler on channel 2 that carries a virtual input, or null if there is
		/// none.
		/// </summary>
		private AppInput HelperRepearEcuSearchVirtualInput(DeviceTitel parDeviceTitelSubCoupler, byte parInputChannel)
		{
			int i = 0;
			while (true)
			{
				DeviceTitel deviceTitelUserByDeviceClass = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, parDeviceTitelSubCoupler, i);
				if (deviceTitelUserByDeviceClass == null)
				{
					break;
				}
				if (deviceTitelUserByDeviceClass.channel.Valid && deviceTitelUserByDeviceClass.channel.Wert == parInputChannel)
				{
					AppInput appInput = deviceTitelUserByDeviceClass.AppInput;
					if (appInput != null && appInput.IsVirtual)
					{
						return appInput;
					}
				}
				i++;
			}
			return null;
		}

		/// <summary>
		/// Gives a new serial number to every InputChannel title on parPort whose GTIN text equals
		/// the fixed value and whose serial text is the decimal form of parOldSerialNumber. Titles
		/// whose serial reads "MASK" also match when uint.MaxValue is passed as the old number. The
		/// InputCoupler title above each matched channel also gets the new serial. Returns true
		/// when at least one channel title matched. For example, an old number of 12345 is compared
		/// as the text "12345".
		/// </summary>
		public bool ChangeEcuGatewaySerialNumber(byte parPort, uint parOldSerialNumber, uint parNewSerialNumber)
		{
			bool result = false;
			// Created on the first match, so it stays null when nothing matched and the second
			// loop is skipped.
			ElementContainer elementContainer = null;
			for (int i = 0; i < DeviceTitelContainer.Count; i++)
			{
				if (DeviceTitelContainer.GetElement(i) is DeviceTitel deviceTitel && deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel && deviceTitel.xGtin.Text == "4008321957085" && deviceTitel.port.Wert == parPort && (deviceTitel.xSerialNumber.Text == parOldSerialNumber.ToString() || (deviceTitel.xSerialNumber.Text == "MASK" && parOldSerialNumber == uint.MaxValue)))
				{
					deviceTitel.xSerialNumber.ValidText = parNewSerialNumber.ToString();
					result = true;
					DeviceTitel deviceTitelByDeviceClass = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, deviceTitel);
					// The Exist check keeps a coupler shared by several matched channels from
					// being added, and renamed, more than once.
					if (deviceTitelByDeviceClass != null && (elementContainer == null || !elementContainer.Exist(deviceTitelByDeviceClass)))
					{
						if (elementContainer == null)
						{
							elementContainer = new ElementContainer();
						}
						elementContainer.Add(deviceTitelByDeviceClass);
					}
				}
			}
			if (elementContainer != null)
			{
				for (int j = 0; j < elementContainer.Count; j++)
				{
					if (elementContainer[j] is DeviceTitel couplerTitel)
					{
						couplerTitel.xSerialNumber.ValidText = parNewSerialNumber.ToString();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only runs when no unit is connected and the application has a DaliUnitDeviceTitel. The
		/// first unit in DaliUnitCenter whose valid serial equals that title's serial decides the
		/// result. If that unit already reaches an AppApplication under "AppApplicationContainer",
		/// the result is false. Otherwise the unit is connected and the result is true. With no
		/// match the result is false.
		/// </summary>
		public bool ReaktivateConnection()
		{
			if (daliUnit == null)
			{
				DeviceTitel daliUnitDeviceTitel = DaliUnitDeviceTitel;
				if (daliUnitDeviceTitel != null)
				{
					for (int i = 0; i < DaliUnitCenter.daliUnitContainer.Count; i++)
					{
						if (DaliUnitCenter.daliUnitContainer.GetElement(i) is DaliUnit_BaseExtended daliUnit_BaseExtended && daliUnit_BaseExtended.daliUnitProperties.serialNumber.Valid && daliUnitDeviceTitel.xSerialNumber.Text == daliUnit_BaseExtended.daliUnitProperties.serialNumber.Text)
						{
							if (daliUnit_BaseExtended.UserGetElementByXmlName("AppApplicationContainer") is AppApplication)
							{
								return false;
							}
							ConnectDaliUnit(daliUnit_BaseExtended);
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Does nothing if a unit is already connected or parDaliUnit is null. Afterwards the unit
		/// is a child of the application and its deviceTitelContainer holds all titles. Each of the
		/// application's own titles is either replaced by the unit's comparable title through
		/// ReplaceBy, or moved into the unit's container when there is none. The own container is
		/// then destroyed and set to null.
		/// </summary>
		public void ConnectDaliUnit(DaliUnit_BaseExtended parDaliUnit)
		{
			if (daliUnit != null || parDaliUnit == null)
			{
				return;
			}
			// daliUnit is always null here, so this only takes bralatixData offline.
			// ChangeMessageConnect puts it back online if the new unit is online.
			ChangeMessageDisconnect(daliUnit);
			daliUnit = parDaliUnit;
			ChangeMessageConnect(daliUnit);
			Add(daliUnit);
			if (deviceTitelContainer != null)
			{
				// The merge is bracketed by suspendStart/suspendStop broadcasts and by blocked
				// change messages. Blocking stops before suspendStop is sent with the current
				// IndexCounter.
				BroadcastMessageCenter.Send(this, "suspendStart");
				ChangeMessageCenter.StartBlockMessages();
				if (deviceTitelContainer.Count > 0)
				{
					foreach (DeviceTitel item in deviceTitelContainer)
					{
						DeviceTitel comparableItemTo = daliUnit.deviceTitelContainer.GetComparableItemTo(item);
						if (comparableItemTo != null)
						{
							item.ReplaceBy(comparableItemTo);
						}
						else
						{
							daliUnit.deviceTitelContainer.Add(item);
						}
					}
				}
				ChangeMessageCenter.StopBlockMessages();
				BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);
				// The ReplaceElement message on the old container names the unit's container as
				// its replacement before the old container is deleted below.
				ChangeMessage message = new ChangeMessage(daliUnit.deviceTitelContainer, TypeMessage.ReplaceElement);
				deviceTitelContainer.SendMessage(message);
			}
			Add(daliUnit.deviceTitelContainer);
			if (deviceTitelContainer != null)
			{
				// Leaves deviceTitelContainer null while a unit is connected; ChangeDaliUnit
				// recreates it on disconnect.
				Delete(deviceTitelContainer);
				deviceTitelContainer.Destroy();
				deviceTitelContainer = null;
			}
			ConnectDaliUnitGoOn();
			// Only IotBoard units pass their Biolux feature flag on to the daylight simulation
			// data.
			if (daliUnit.IotBoard)
			{
				bool bioluxEnabled = daliUnit.daliUnitProperties.IfFeatureEnabled(DaliUnitProperties.TypeFeatureEnabled.Biolux);
				defaultParameter.daylightSimulationContainer.UpdateBioluxData(bioluxEnabled);
			}
		}

		/// <summary>
		/// Unless the disableApplicationAutoConnection option is set, it hooks listeners on the
		/// unit's control gear and input device containers. These listeners only hear changes to
		/// the listed value names, and they create outputs and inputs as devices appear. It then
		/// captures what the unit already holds. daliUnit must be set before this is called,
		/// because it is dereferenced without a check.
		/// </summary>
		public void ConnectDaliUnitGoOn()
		{
			if (!Options.PropOptionData.disableApplicationAutoConnection.Wert)
			{
				// These names match the ones DlgDirectMessageControlGearContainer lets through.
				StringContainer controlGearFilter = new StringContainer();
				controlGearFilter.Add("deviceType");
				controlGearFilter.Add("p209_Detected");
				daliUnit.controlGearContainer.AddDirectMessageListener(DlgDirectMessageControlGearContainer, TypeMessageFilter.OnlyChangeMessageFilterPositiv, controlGearFilter);
				StringContainer inputDeviceFilter = new StringContainer();
				inputDeviceFilter.Add("plugPlayType");
				inputDeviceFilter.Add("configurationFeature");
				inputDeviceFilter.Add("configurationId");
				inputDeviceFilter.Add("gtin");
				inputDeviceFilter.Add("deviceIndex");
				daliUnit.inputDeviceContainer.AddDirectMessageListener(DlgDirectMessageInputDeviceContainer, TypeMessageFilter.OnlyChangeMessageFilterPositiv, inputDeviceFilter);
			}
			CaptureInputAndOutput(daliUnit);
			SendChangeMessage("toString");
		}

		/// <summary>
		/// Detaches the current unit by removing its three listeners and taking bralatixData
		/// offline. Its devices are then either moved to parDaliUnit or cleared, and its titles go
		/// back into the application's own container before the unit is deleted. Finally
		/// parDaliUnit is connected if it is given, so passing null just disconnects.
		/// </summary>
		public void ChangeDaliUnit(DaliUnit_BaseExtended parDaliUnit, bool parShiftDaliDevices)
		{
			if (daliUnit != null)
			{
				ChangeMessageDisconnect(daliUnit);
				daliUnit.controlGearContainer.RemoveDirectMessageListener(DlgDirectMessageControlGearContainer);
				daliUnit.inputDeviceContainer.RemoveDirectMessageListener(DlgDirectMessageInputDeviceContainer);
				// OEM data is read from the current unit's gear, so it has to happen before those
				// gear elements are moved or cleared below.
				if (daliUnit.XmlName != "DaliUnitProfessional_2P" && parDaliUnit != null && parDaliUnit.XmlName == "DaliUnitProfessional_2P")
				{
					ImportValuableOemData();
				}
				if (parDaliUnit != null && parShiftDaliDevices)
				{
					// Each loop takes element 0, adds it to the new unit and deletes it from the
					// old one until the old container is empty. This runs for five containers in
					// turn.
					while (daliUnit.controlGearContainer.Count > 0)
					{
						Element element = daliUnit.controlGearContainer.GetElement(0);
						parDaliUnit.controlGearContainer.Add(element);
						daliUnit.controlGearContainer.Delete(element);
					}
					while (daliUnit.inputDeviceContainer.Count > 0)
					{
						Element inputDeviceElement = daliUnit.inputDeviceContainer.GetElement(0);
						parDaliUnit.inputDeviceContainer.Add(inputDeviceElement);
						daliUnit.inputDeviceContainer.Delete(inputDeviceElement);
					}
					while (daliUnit.inputChannelContainer.Count > 0)
					{
						Element inputChannelElement = daliUnit.inputChannelContainer.GetElement(0);
						parDaliUnit.inputChannelContainer.Add(inputChannelElement);
						daliUnit.inputChannelContainer.Delete(inputChannelElement);
					}
					while (daliUnit.controlDeviceContainer.Count > 0)
					{
						Element controlDeviceElement = daliUnit.controlDeviceContainer.GetElement(0);
						parDaliUnit.controlDeviceContainer.Add(controlDeviceElement);
						daliUnit.controlDeviceContainer.Delete(controlDeviceElement);
					}
					while (daliUnit.controlInstanceContainer.Count > 0)
					{
						Element controlInstanceElement = daliUnit.controlInstanceContainer.GetElement(0);
						parDaliUnit.controlInstanceContainer.Add(controlInstanceElement);
						daliUnit.controlInstanceContainer.Delete(controlInstanceElement);
					}
				}
				else
				{
					daliUnit.controlGearContainer.ClearContainer();
					daliUnit.inputDeviceContainer.ClearContainer();
					daliUnit.controlDeviceContainer.ClearContainer();
				}
				// Recreated here because ConnectDaliUnit sets it to null once titles move into the
				// unit.
				if (deviceTitelContainer == null)
				{
					deviceTitelContainer = new DeviceTitelContainer();
					Add(deviceTitelContainer);
				}
				// Walks from the end, adding each title to the own container and deleting it from
				// the unit's container.
				for (int titelIndex = daliUnit.deviceTitelContainer.Count - 1; titelIndex >= 0; titelIndex--)
				{
					Element titelElement = daliUnit.deviceTitelContainer.GetElement(titelIndex);
					deviceTitelContainer.Add(titelElement);
					daliUnit.deviceTitelContainer.Delete(titelElement);
				}
				Delete(daliUnit);
				daliUnit = null;
			}
			if (parDaliUnit != null)
			{
				ConnectDaliUnit(parDaliUnit);
			}
		}

		/// <summary>
		/// The "isOnline" filter is built on first use and reused afterwards. bralatixData is set
		/// to match the unit's current online state right away. The unit is passed with an "as
		/// DaliUnit_BaseExtended" cast, so a unit of another type reaches GoOnline as null.
		/// </summary>
		private void ChangeMessageConnect(DaliUnit_Base parDaliUnit)
		{
			if (parDaliUnit != null)
			{
				if (directMessageFilterDaliUnit == null)
				{
					directMessageFilterDaliUnit = new StringContainer();
					directMessageFilterDaliUnit.Add("isOnline");
				}
				parDaliUnit.AddDirectMessageListener(DlgDirectChangeMessage, TypeMessageFilter.OnlyChangeMessageFilterPositiv, directMessageFilterDaliUnit);
				if (bralatixData != null)
				{
					if (parDaliUnit.IsOnline())
					{
						bralatixData.GoOnline(parDaliUnit as DaliUnit_BaseExtended);
					}
					else
					{
						bralatixData.GoOffline();
					}
				}
			}
		}

		/// <summary>
		/// bralatixData is taken offline even when parDaliUnit is null.
		/// </summary>
		private void ChangeMessageDisconnect(DaliUnit_Base parDaliUnit)
		{
			if (parDaliUnit != null)
			{
				parDaliUnit.RemoveDirectMessageListener(DlgDirectChangeMessage);
			}
			if (bralatixData != null)
			{
				bralatixData.GoOffline();
			}
		}

		/// <summary>
		/// Only isOnline changes get through, and bralatixData follows the unit's online state.
		/// </summary>
		private void DlgDirectChangeMessage(ChangeMessage message)
		{
			if (message != null && message.type == TypeMessage.ChangeValue && message.name == "isOnline" && daliUnit != null && bralatixData != null)
			{
				if (daliUnit.IsOnline())
				{
					bralatixData.GoOnline(daliUnit);
				}
				else
				{
					bralatixData.GoOffline();
				}
			}
		}

		/// <summary>
		/// Captures the unit and then finds its DeviceErrorContainer of type "DeviceSearch",
		/// creating and adding one if none exists. Finally it cleans up that container's error data
		/// for the chosen device kinds and port mask. A null unit does nothing.
		/// </summary>
		public void CaptureInputAndOutput(DaliUnit_BaseExtended daliUnit, ErrorContainer parErrorContainer, bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask)
		{
			if (daliUnit != null)
			{
				CaptureInputAndOutput(daliUnit);
				DeviceErrorContainer errorContainer = null;
				int i = 0;
				// Containers are fetched by index among elements of that XML name. The walk stops
				// at the first "DeviceSearch" container or at the first missing index.
				while (true)
				{
					errorContainer = daliUnit.GetElementByXmlName("DeviceErrorContainer", i) as DeviceErrorContainer;
					if (errorContainer == null || errorContainer.errorContainerType == "DeviceSearch")
					{
						break;
					}
					i++;
				}
				if (errorContainer == null)
				{
					errorContainer = new DeviceErrorContainer();
					errorContainer.errorContainerType = "DeviceSearch";
					daliUnit.Add(errorContainer);
				}
				errorContainer.CleanUpErrorData(parFlagControlGear, parFlagInputDevice, parSelectPortMask);
			}
		}

		/// <summary>
		/// Builds application objects from the unit in three phases: relay outputs, gear outputs
		/// per DALI port, and inputs from input channels and control instances. After each input
		/// phase, inputContainer.UpdateToRealDevice runs. A null unit does nothing.
		/// </summary>
		public void CaptureInputAndOutput(DaliUnit_BaseExtended daliUnit)
		{
			if (daliUnit == null)
			{
				return;
			}
			AppOutput_Relay appOutput_Relay = null;
			RelaisContainer relaisContainer = daliUnit.GetElementByXmlName("RelayContainer") as RelaisContainer;
			// Relay indices are 1-based while the relay container is 0-based. With RelaySize 2,
			// outputs "Relay_1" and "Relay_2" are found or made and linked to relay elements 0 and
			// 1.
			for (byte b = 1; b <= daliUnit.RelaySize; b++)
			{
				appOutput_Relay = null;
				// On every non-matching relay output the variable is reset to null, so it stays
				// non-null after the loop only if a match was found.
				foreach (AppOutput item in outputContainer)
				{
					if (item is AppOutput_Relay existingRelayOutput)
					{
						if (existingRelayOutput.relayIndex.Wert == b)
						{
							appOutput_Relay = existingRelayOutput;
							break;
						}
						appOutput_Relay = null;
					}
				}
				if (appOutput_Relay == null)
				{
					appOutput_Relay = MakeNewOutput("AppOutput_Relay", "Relay_" + b) as AppOutput_Relay;
					if (appOutput_Relay != null)
					{
						appOutput_Relay.relayIndex.ValidWert = b;
					}
				}
				if (appOutput_Relay != null && relaisContainer != null && relaisContainer.GetElement(b - 1) is Relay relay && !appOutput_Relay.Contains(relay))
				{
					appOutput_Relay.Add(relay);
					appOutput_Relay.SendChangeMessage("toString");
				}
			}
			// Relay outputs whose index is above RelaySize are destroyed. The walk runs from the
			// end so removals do not shift entries still to be visited.
			for (int outputIndex = outputContainer.Count - 1; outputIndex >= 0; outputIndex--)
			{
				AppOutput_Relay relayOutput = outputContainer[outputIndex] as AppOutput_Relay;
				if (relayOutput != null && relayOutput.relayIndex.Wert > daliUnit.RelaySize)
				{
					DesignDestroyOutput(relayOutput);
				}
			}
			uint portMaskBroadcastGear = defaultParameter.PortMaskBroadcastGear;
			ControlGearContainer controlGearContainer = daliUnit.GetElementByXmlName("ControlGearContainer") as ControlGearContainer;
			if (controlGearContainer != null)
			{
				for (int i = 0; i < daliUnit.daliPortContainer.Count; i++)
				{
					// Bit i of the broadcast mask selects port i. With mask 0b101 on three ports,
					// ports 0 and 2 get gear outputs and port 1's control gear is destroyed.
					if ((portMaskBroadcastGear & (1 << i)) != 0)
					{
						for (int j = 0; j < controlGearContainer.Count; j++)
						{
							// Only gear on this port with short addresses 0–63 becomes an output.
							if (!(controlGearContainer.GetElement(j) is ControlGear controlGear) || controlGear.port.Wert != i || controlGear.shortAddress.Wert >= 64)
							{
								continue;
							}
							GetMakeOutput_Gear(controlGear);
						}
					}
					else
					{
						// Walks from the end because Destroy is applied while the container is
						// being iterated.
						for (int gearIndex = controlGearContainer.Count - 1; gearIndex >= 0; gearIndex--)
						{
							if (controlGearContainer.GetElement(gearIndex) is ControlGear portGear && portGear.port.Wert == i)
							{
								portGear.Destroy();
							}
						}
					}
				}
			}
			InputChannelContainer inputChannelContainer = daliUnit.GetElementByXmlName("InputChannelContainer") as InputChannelContainer;
			if (inputChannelContainer != null)
			{
				foreach (InputChannel inputChannel in inputChannelContainer)
				{
					// Channels of input devices at short address 64 or above are skipped.
					if (inputChannel.inputDevice.shortAddress.Wert >= 64)
					{
						continue;
					}
					GetMakeInput_Coupler(inputChannel);
				}
			}
			inputContainer.UpdateToRealDevice();
			ControlInstanceContainer controlInstanceContainer = daliUnit.GetElementByXmlName("ControlInstanceContainer") as ControlInstanceContainer;
			if (controlInstanceContainer != null)
			{
				foreach (ControlInstance channelInstance in controlInstanceContainer)
				{
					if (channelInstance.controlDevice.shortAddress.Wert >= 64)
					{
						continue;
					}
					// With ignoreButtonsInSensors on, a control instance with channel above 0 and
					// deviceType 1 is checked further. It is skipped when its device's GTIN is
					// empty or has no Coupler shortName in the device data provider, and the
					// device's first control instance has deviceType 3 or 4. In every other case
					// it gets an input.
					if (channelInstance.channel.Wert > 0 && channelInstance.deviceType.Wert == 1 && applicationOptions.ignoreButtonsInSensors.Wert)
					{
						string dataItemString = channelInstance.controlDevice.GetDataItemString("gtin");
						bool unknownCoupler = true;
						if (!string.IsNullOrEmpty(dataItemString) && !string.IsNullOrEmpty(DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DeviceDataProviderItem.DeviceClass.Coupler, dataItemString)))
						{
							unknownCoupler = false;
						}
						if (unknownCoupler && channelInstance.controlDevice.controlInstanceContainer.GetElement(0) is ControlInstance controlInstance && (controlInstance.deviceType.Wert == 3 || controlInstance.deviceType.Wert == 4))
						{
							continue;
						}
					}
					GetMakeInput_Coupler(channelInstance);
				}
			}
			inputContainer.UpdateToRealDevice();
		}

		/// <summary>
		/// For each control gear of the current unit, it reads memory bank 32769 and hands it to
		/// the gear's AppOutput_BLGear, if the gear has one. An exception on one gear is swallowed
		/// so the remaining gear are still processed.
		/// </summary>
		private void ImportValuableOemData()
		{
			if (daliUnit == null)
			{
				return;
			}
			for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
			{
				if (!(daliUnit.controlGearContainer.GetElement(i) is ControlGear controlGear))
				{
					continue;
				}
				try
				{
					MemoryBank_ControlGear memoryBankByBankTypeId = controlGear.GetMemoryBankByBankTypeId(32769);
					if (memoryBankByBankTypeId != null && controlGear.DeviceTitel.AppOutput is AppOutput_BLGear appOutput_BLGear)
					{
						appOutput_BLGear.ImportValuableOemData(memoryBankByBankTypeId);
					}
				}
				catch
				{
				}
			}
		}

		public void DlgDirectMessageControlGearContainer(ChangeMessage message)
		{
			// ChangeValue messages pass when the name is "deviceType", "p209_Detected" or null.
			// Any other message is ignored.
			if (message == null || message.type != TypeMessage.ChangeValue || (message.name != null && message.name != "deviceType" && !(message.name == "p209_Detected")))
			{
				return;
			}
			if (message.element is ControlGear controlGear)
			{
				DlgDeviceTitelAddControlGear(controlGear);
			}
		}

		public void DlgDeviceTitelAddControlGear(ControlGear controlGear)
		{
			GetMakeOutput_Gear(controlGear);
		}

		/// <summary>
		/// Works out which inputs to create from the changed element's XmlName. A memory bank leads
		/// to its owning InputDevice, and an InputDevice is used as it stands. An InputChannel gets
		/// its input made directly and then stops, because inputDevice stays null. Any other
		/// XmlName is ignored. For a device, every channel in its inputChannelContainer is passed
		/// to GetMakeInput_Coupler. Unlike the gear handler, message type and name are not checked.
		/// </summary>
		public void DlgDirectMessageInputDeviceContainer(ChangeMessage message)
		{
			InputDevice inputDevice = null;
			InputChannel inputChannel = null;
			if (message == null)
			{
				return;
			}
			switch (message.element.XmlName)
			{
			case "MemoryBank_InputDevice":
				inputDevice = message.element.UserGetElementByXmlName("InputDevice") as InputDevice;
				break;
			case "InputDevice":
				inputDevice = message.element as InputDevice;
				break;
			case "InputChannel":
				inputChannel = (message.element as InputChannel);
				if (inputChannel != null)
				{
					GetMakeInput_Coupler(inputChannel);
				}
				break;
			default:
				return;
			}
			if (inputDevice == null)
			{
				return;
			}
			for (int i = 0; i < inputDevice.inputChannelContainer.Count; i++)
			{
				if (inputDevice.inputChannelContainer[i] is InputChannel deviceChannel)
				{
					GetMakeInput_Coupler(deviceChannel);
				}
			}
		}

		public bool TryToGoDownTo(TypeConfigurationState state)
		{
			return false;
		}

		/// <summary>
		/// Refuses and shows a notice while a gear or coupler search is marked as cancelled.
		/// DaliUnit_Professional_2P units get MakeRemoteForm, and other units get MakeForm with
		/// parOnlyReplace. If SetData fails the result is false. OK returns true, and Retry opens
		/// the unit's firmware dialog and returns false. Every other result, or any exception,
		/// returns false.
		/// </summary>
		public bool OpenMakeDialog(bool parOnlyReplace)
		{
			try
			{
				if (cancelGearSearch.Wert || cancelCouplerSearch.Wert)
				{
					MessageBox.Show(Resource.GetString("IDS_I_DoCheckDevice"));
					return false;
				}
				DialogResult dialogResult = DialogResult.Cancel;
				if (daliUnit is DaliUnit_Professional_2P)
				{
					MakeRemoteForm makeRemoteForm = new MakeRemoteForm();
					if (!makeRemoteForm.SetData(this))
					{
						return false;
					}
					dialogResult = makeRemoteForm.ShowDialog();
				}
				else
				{
					MakeForm makeForm = new MakeForm();
					if (!makeForm.SetData(this, parOnlyReplace))
					{
						return false;
					}
					dialogResult = makeForm.ShowDialog();
				}
				switch (dialogResult)
				{
				case DialogResult.OK:
					return true;
				default:
					return false;
				case DialogResult.Retry:
					daliUnit?.OpenFirmwareDialog(parFlagExtended: false);
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// True only when the dialog closes with OK.
		/// </summary>
		public bool OpenResetToPlugPlayDialog()
		{
			ResetToPlugPlayForm resetToPlugPlayForm = new ResetToPlugPlayForm();
			resetToPlugPlayForm.SetData(this);
			if (resetToPlugPlayForm.ShowDialog() == DialogResult.OK)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The dialog's result is not used and exceptions are swallowed.
		/// </summary>
		public void OpenMakeSimulateDialog()
		{
			try
			{
				MakeSimulateForm makeSimulateForm = new MakeSimulateForm();
				makeSimulateForm.SetData(this);
				makeSimulateForm.ShowDialog();
			}
			catch
			{
			}
		}

		/// <summary>
		/// True when a DaliUnit_Professional_2P unit has a valid last search date and time, and the
		/// application's own copies are either invalid or differ from the unit's in text. If the
		/// unit's values are invalid or the unit is another type, the result is false.
		/// </summary>
		public bool CheckExistActualDaliDeviceOnIoT()
		{
			if (daliUnit is DaliUnit_Professional_2P daliUnit_Professional_2P && daliUnit_Professional_2P.dateLastSearch.Valid && daliUnit_Professional_2P.timeLastSearch.Valid)
			{
				if (dateLastSearch.Valid && timeLastSearch.Valid)
				{
					if (daliUnit_Professional_2P.dateLastSearch.Text != dateLastSearch.Text || daliUnit_Professional_2P.timeLastSearch.Text != timeLastSearch.Text)
					{
						return true;
					}
				}
				else
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns false with no unit or an offline unit. Otherwise it shows the modal delay form
		/// with the unit's device manager and the result callback, and returns true once the form
		/// closes.
		/// </summary>
		public bool UpdateToActualDaliDeviceOnIoT(DeviceManager.DeviceManagerResultHandler parDlgDeviceSearchResult)
		{
			if (daliUnit == null || !daliUnit.IsOnline())
			{
				return false;
			}
			DeviceManager makeDeviceManager = daliUnit.GetMakeDeviceManager();
			DeviceSearchReadResultDelayForm deviceSearchReadResultDelayForm = new DeviceSearchReadResultDelayForm();
			deviceSearchReadResultDelayForm.SetData(makeDeviceManager, parDlgDeviceSearchResult);
			deviceSearchReadResultDelayForm.ShowDialog();
			return true;
		}

		/// <summary>
		/// True when all Iot2 bits are set in DaliProType and a source file name exists, or when
		/// the file was opened as an upload file and bralatixData holds a non-empty stream.
		/// </summary>
		public bool CheckCompatibleForReUpload()
		{
			if ((DaliProType & TypeFilterDaliPro.Iot2) == TypeFilterDaliPro.Iot2 && !string.IsNullOrEmpty(openFromOsrsdFileName))
			{
				return true;
			}
			if (flagOpenAsUploadFile && bralatixData.stream != null && bralatixData.stream.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Applies the same refusals as DesignExchangeGear without changing anything. It rejects a
		/// null gear, gears of different applications, or two gears that both lack real control
		/// gear. For example, a placeholder and a real gear give true.
		/// </summary>
		public bool DesignCheckExchangeGear(AppOutput_BLGear gear1, AppOutput_BLGear gear2)
		{
			AppOutput_BLGear appOutput_BLGear = null;
			if (gear1 == null || gear2 == null || gear1.Application != gear2.Application)
			{
				return false;
			}
			if (gear1.RealControlGear == null)
			{
				appOutput_BLGear = gear1;
			}
			if (gear2.RealControlGear == null && appOutput_BLGear != null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Handles two cases. When both gears have real control gear, their output links, scenes
		/// and view box memberships are swapped. When one is a placeholder, its links move to the
		/// real gear, the real gear takes its place in the placeholder's view boxes and the
		/// placeholder is destroyed. Application equality is not checked here.
		/// </summary>
		public bool DesignExchangeGear(AppOutput_BLGear gear1, AppOutput_BLGear gear2)
		{
			AppOutput_BLGear placeholderGear = null;
			AppOutput_BLGear realGear = null;
			if (gear1 == null || gear2 == null)
			{
				return false;
			}
			if (gear1.RealControlGear == null)
			{
				placeholderGear = gear1;
			}
			else
			{
				realGear = gear1;
			}
			if (gear2.RealControlGear == null && placeholderGear != null)
			{
				return false;
			}
			CheckChangeCombinationSuspend();
			if (gear2.RealControlGear != null && placeholderGear == null)
			{
				// Each copy pass records what it added. The cleanup calls then strip exactly those
				// links from the gear they came from. An output that already held both gears is
				// not recorded, so it keeps both.
				ElementContainer gear1Copies = new ElementContainer();
				ElementContainer gear2Copies = new ElementContainer();
				DesignCopyGearConnection(gear1, gear2, flagMove: false, gear1Copies);
				DesignCopyGearConnection(gear2, gear1, flagMove: false, gear2Copies);
				ElementContainer gear1ViewBoxes = new ElementContainer();
				ElementContainer gear2ViewBoxes = new ElementContainer();
				// View boxes are gathered for both gears before any change, so the swaps below
				// work from the memberships as they were.
				for (int i = 0; i < gear1.UserCount; i++)
				{
					if (gear1.UserGetElement(i) is ViewBox gear1ViewBox)
					{
						gear1ViewBoxes.Add(gear1ViewBox);
					}
				}
				for (int j = 0; j < gear2.UserCount; j++)
				{
					if (gear2.UserGetElement(j) is ViewBox gear2ViewBox)
					{
						gear2ViewBoxes.Add(gear2ViewBox);
					}
				}
				for (int k = 0; k < gear1ViewBoxes.Count; k++)
				{
					if (gear1ViewBoxes[k] is ViewBox gear1ViewBox)
					{
						gear1ViewBox.Add(gear2);
						gear1ViewBox.Delete(gear1);
					}
				}
				for (int l = 0; l < gear2ViewBoxes.Count; l++)
				{
					if (gear2ViewBoxes[l] is ViewBox gear2ViewBox)
					{
						gear2ViewBox.Add(gear1);
						gear2ViewBox.Delete(gear2);
					}
				}
				DesignCleanUpGear(gear1, gear1Copies);
				DesignCleanUpGear(gear2, gear2Copies);
			}
			else
			{
				if (gear2.RealControlGear == null)
				{
					placeholderGear = gear2;
				}
				else
				{
					realGear = gear2;
				}
				// With flagMove the placeholder loses every output link and scene it hands over.
				DesignCopyGearConnection(placeholderGear, realGear, flagMove: true);
				// Every view box using the real gear is destroyed. The placeholder's view boxes
				// are then pointed at the real gear.
				while (realGear.UserGetElementByXmlName("ViewBox") is ViewBox realGearViewBox)
				{
					realGearViewBox.Destroy();
				}
				while (placeholderGear.UserGetElementByXmlName("ViewBox") is ViewBox placeholderViewBox)
				{
					placeholderViewBox.Add(realGear);
					placeholderViewBox.Delete(placeholderGear);
				}
				if (realGear == gear1)
				{
					// When gear1 is the real gear, it takes the placeholder's title text, read
					// before the placeholder is destroyed.
					string text = placeholderGear.Titel.Text;
					placeholderGear.Destroy();
					realGear.Titel.ValidText = text;
				}
				else
				{
					placeholderGear.Destroy();
				}
			}
			CheckChangeCombination();
			return true;
		}

		/// <summary>
		/// Output users of the source gain the destination if they lack it, and the source's
		/// AppScene children are added to the destination. Each addition is recorded in
		/// copyElements when one is given. With flagMove the source is removed from every such
		/// user, even one that already held the destination, and the scenes are deleted from the
		/// source. Both loops run from the end because of those deletions.
		/// </summary>
		public void DesignCopyGearConnection(AppOutput_BLGear gearSource, AppOutput_BLGear gearDestination, bool flagMove, ElementContainer copyElements = null)
		{
			if (gearSource == null || gearDestination == null)
			{
				return;
			}
			for (int userIndex = gearSource.UserCount - 1; userIndex >= 0; userIndex--)
			{
				if (gearSource.UserGetElement(userIndex) is AppOutput appOutput)
				{
					if (!appOutput.Contains(gearDestination))
					{
						appOutput.Add(gearDestination);
						if (copyElements != null)
						{
							copyElements.Add(appOutput);
						}
					}
					if (flagMove)
					{
						appOutput.Delete(gearSource);
					}
				}
			}
			for (int elementIndex = gearSource.Count - 1; elementIndex >= 0; elementIndex--)
			{
				if (gearSource.GetElement(elementIndex) is AppScene appScene)
				{
					gearDestination.Add(appScene);
					if (copyElements != null)
					{
						copyElements.Add(appScene);
					}
					if (flagMove)
					{
						gearSource.Delete(appScene);
					}
				}
			}
		}

		/// <summary>
		/// Removes from the gear only the links named in copyElements: listed users drop the gear
		/// and listed children are deleted from it. copyElements must not be null.
		/// </summary>
		public void DesignCleanUpGear(AppOutput_BLGear gear, ElementContainer copyElements)
		{
			for (int userIndex = gear.UserCount - 1; userIndex >= 0; userIndex--)
			{
				Element userElement = gear.UserGetElement(userIndex);
				if (copyElements.Contains(userElement))
				{
					userElement.Delete(gear);
				}
			}
			for (int elementIndex = gear.Count - 1; elementIndex >= 0; elementIndex--)
			{
				Element childElement = gear.GetElement(elementIndex);
				if (copyElements.Contains(childElement))
				{
					gear.Delete(childElement);
				}
			}
		}

		public bool DesignAddGearToGear(AppOutput_BLGear parExistingGear, AppOutput_BLGear parAddGear)
		{
			return false;
		}

		/// <summary>
		/// Mirrors DesignExchangeGear using RealInputChannel, but leaves view boxes alone and
		/// suspends the combination check on input1's application. Nothing changes when an input is
		/// null, the applications differ, both are placeholders or the application is null. When
		/// input1 is the real input, it takes the placeholder's title text.
		/// </summary>
		public void DesignExchangeInput(AppInput input1, AppInput input2)
		{
			AppInput placeholderInput = null;
			AppInput realInput = null;
			AppApplication appApplication = null;
			if (input1 == null || input2 == null || input1.Application != input2.Application)
			{
				return;
			}
			if (input1.RealInputChannel == null)
			{
				placeholderInput = input1;
			}
			else
			{
				realInput = input1;
			}
			if (input2.RealInputChannel == null && placeholderInput != null)
			{
				return;
			}
			appApplication = input1.Application;
			if (appApplication == null)
			{
				return;
			}
			appApplication.CheckChangeCombinationSuspend();
			if (input2.RealInputChannel != null && placeholderInput == null)
			{
				ElementContainer input1Copies = new ElementContainer();
				ElementContainer input2Copies = new ElementContainer();
				DesignCopyInputConnection(input1, input2, false, input1Copies);
				DesignCopyInputConnection(input2, input1, false, input2Copies);
				DesignCleanUpInput(input1, input1Copies);
				DesignCleanUpInput(input2, input2Copies);
			}
			else
			{
				if (input2.RealInputChannel == null)
				{
					placeholderInput = input2;
				}
				else
				{
					realInput = input2;
				}
				DesignCopyInputConnection(placeholderInput, realInput, true, null);
				if (realInput == input1)
				{
					string text = placeholderInput.Titel.Text;
					placeholderInput.Destroy();
					realInput.Titel.ValidText = text;
				}
				else
				{
					placeholderInput.Destroy();
				}
			}
			appApplication.CheckChangeCombination();
		}
	}
}
