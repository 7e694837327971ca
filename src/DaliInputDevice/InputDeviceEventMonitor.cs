/*
 * Records input events seen on the DALI bus in a bounded list for display. SetDaliUnit hooks a spy
 * handler onto the ports of a unit. Each received frame goes through MakeMonitorItem, which
 * decodes the short address, the channel or instance, and the event data. It then looks these up
 * in the unit's input-device and control-device containers. A match becomes an
 * InputDeviceEventMonitorItem holding the source element, time, raw event data, event type and a
 * title taken from the two static title tables. Once the list grows past maxEventCount, the oldest
 * entry is destroyed before a new one is added.
 */
using System;

using Common;
using DaliCommunication;
using DaliControlDevice;

namespace DaliInputDevice {
	/// <summary>
	/// One monitored event. typeSurce tells which of the three source fields is set.
	/// </summary>
	public class InputDeviceEventMonitorItem : Element {

		#region Types

		public enum TypeSource {
			Nothing,
			InputDevice,
			InputChannel,
			ControlInstance
		}

		public enum TypeEventType {
			Nothing,
			Button,
			Motion,
		}

		#endregion

		#region Properties

		public InputDevice inputDevice;
		public InputChannel inputChannel;
		public ControlInstance controlInstance;
		public TypeSource typeSurce;
		public ushort eventData;
		public string eventTitel;
		public DateTime absoluteTime;
		public byte plugPlayType;
		public TypeEventType eventType;

		#endregion

		/// <summary>
		/// Returns the source field that matches typeSurce, or null for Nothing.
		/// </summary>
		public Element InputElement {
			get {
				switch (typeSurce) {
					case TypeSource.InputChannel:
						return inputChannel;
					case TypeSource.InputDevice:
						return inputDevice;
					case TypeSource.ControlInstance:
						return controlInstance;
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Describes the three display columns: time, source title and event title.
		/// </summary>
		public static DataItemDiscriptorList dataItemList;
		public static void InitClass() {
				if (dataItemList == null) {
					dataItemList = new DataItemDiscriptorList();

					dataItemList.list.Add(new DataItemDiscriptor("absoluteTime", 100));
					dataItemList.list.Add(new DataItemDiscriptor("source", 100));
					dataItemList.list.Add(new DataItemDiscriptor("eventTitel", 100));
				}
		}

		/// <summary>
		/// Each constructor calls this first, so the shared descriptor list exists before the item
		/// is used.
		/// </summary>
		public void Init() {
				InitClass();

				xmlName = "InputDeviceEventMonitorItem";
				name = "InputDeviceEventMonitorItem";
		}

		/// <summary>
		/// plugPlayType 1 maps to Button and 2 to Motion. Any other value leaves eventType at its
		/// default, Nothing.
		/// </summary>
		public InputDeviceEventMonitorItem(InputDevice inputDevice, DateTime absoluteTime, byte eventData, byte parPlugPlayType) {
			Init();

			this.inputDevice = inputDevice;
			this.absoluteTime = absoluteTime;
			this.eventData = eventData;
			typeSurce = TypeSource.InputDevice;

			switch (parPlugPlayType) {
				case 1:
					eventType = TypeEventType.Button;
					break;
				case 2:
					eventType = TypeEventType.Motion;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Takes the event type from the channel's plugPlayType (1 gives Button, 2 gives Motion). A
		/// null channel leaves it as Nothing.
		/// </summary>
		public InputDeviceEventMonitorItem(InputChannel inputChannel, DateTime absoluteTime, byte eventData) {
			Init();

			this.inputChannel = inputChannel;
			this.absoluteTime = absoluteTime;
			this.eventData = eventData;
			typeSurce = TypeSource.InputChannel;

			if (this.inputChannel != null) {
				switch (this.inputChannel.plugPlayType.Wert) {
					case 1:
						eventType = TypeEventType.Button;
						break;
					case 2:
						eventType = TypeEventType.Motion;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// For control instances, device type 1 gives Button and 3 gives Motion.
		/// </summary>
		public InputDeviceEventMonitorItem(ControlInstance parControlInstance, DateTime parAbsoluteTime, ushort parEventData) {
			Init();

			this.controlInstance = parControlInstance;
			this.absoluteTime = parAbsoluteTime;
			this.eventData = parEventData;
			typeSurce = TypeSource.ControlInstance;

			if (this.controlInstance.deviceType.Valid) {
				switch (this.controlInstance.deviceType.Wert) {
					case 1:
						eventType = TypeEventType.Button;
						break;
					case 3:
						eventType = TypeEventType.Motion;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Ignores onlyDefault and depth and always adds all three columns.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {
			InputDeviceEventMonitorItem.InitClass();

			list.AddList(dataItemList);
		}

		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor) {
			StringObject result = null;

			switch (discriptor.Name) {
				case "absoluteTime":
					// "T" is the .NET long-time pattern, so the time shows without a date.
					result = new StringObject(this.absoluteTime.ToString("T"));
					break;

				case "source":
					switch (typeSurce) {
						case TypeSource.InputDevice:
							// For a device with a single channel, the title of channel 1 is used.
							// The device's own title is the fallback.
							if (inputDevice.channelSize.Wert == 1) {
								InputChannel inputChannelFirst = inputDevice.GetInputChannel(1, false);
								if (inputChannelFirst != null) {
									result = inputChannelFirst.GetDataItemStringObject("titel");
								}
							}
							if (result==null) {
								result = inputDevice.GetDataItemStringObject("titel");
							}
							break;
						case TypeSource.InputChannel:
							result = inputChannel.GetDataItemStringObject("titel");
							break;
						case TypeSource.ControlInstance:
							result = controlInstance.GetDataItemStringObject("titel");
							break;
					}
					break;

				case "eventTitel":
					// When no title was found for the event, the cell value is null.
					if (eventTitel != null) {
						result = new StringObject(this.eventTitel);
					}
					break;

				default:
					result = base.GetDataItemStringObject(discriptor);
					break;
			}

			return result;
		}
	}

	//-----------------------------------------------------------------------

	public class InputDeviceEventMonitor : Element {

		#region Properties

				/// <summary>
				/// The unit whose ports are currently hooked. SetDaliUnit is the only thing that
				/// changes it.
				/// </summary>
				private DaliUnit_BaseExtended daliUnit;
				/// <summary>
				/// When set, events whose plug-play type is 3 are not recorded.
				/// </summary>
				public bool enableFilterAgainstLightSensor;
				/// <summary>
				/// The list size limit checked on each new event.
				/// </summary>
				public int maxEventCount = 20;

		#endregion

		#region Constructor

		public InputDeviceEventMonitor() {
				xmlName = "InputDeviceEventMonitor";
				name = "InputDeviceEventMonitor";
				isClearable = true;
				isOnlyContainer = true;
		}

		#endregion


		#region spy interface

		/// <summary>
		/// Setting the same unit again does nothing, which keeps the handler from being attached
		/// twice. Handlers on the old unit's ports are removed before the new unit's ports are
		/// hooked. Only ports present at the time of the call are hooked.
		/// </summary>
		public void SetDaliUnit(DaliUnit_BaseExtended parDaliUnit) {
			if (daliUnit != parDaliUnit) {
				if (daliUnit != null) {
					for (int i = 0; i < daliUnit.daliPortContainer.Count; i++) {
						DaliPort port = daliUnit.daliPortContainer[i] as DaliPort;
						if (port != null) {
							port.OnReceiveDaliItemSpy -= new ReceiveDaliItemEventHandler(DlgReceiveDaliItem);
						}
					}
				}

				daliUnit = parDaliUnit;

				if (daliUnit != null) {
					for (int i = 0; i < daliUnit.daliPortContainer.Count; i++) {
						DaliPort port = daliUnit.daliPortContainer[i] as DaliPort;
						if (port != null) {
							port.OnReceiveDaliItemSpy += new ReceiveDaliItemEventHandler(DlgReceiveDaliItem);
						}
					}
				}
			}
		}

		/// <summary>
		/// Frames that do not decode to a known device yield null and are skipped.
		/// </summary>
		private void DlgReceiveDaliItem(DaliItem daliItem, bool parIecInputDeviceMode) {
			InputDeviceEventMonitorItem monitorItem = MakeMonitorItem(daliItem, daliUnit, enableFilterAgainstLightSensor);
			if (monitorItem != null) {
				// The first child is the oldest, because new items are always appended.
				if (Count > maxEventCount) {
					container[0].Destroy();
				}

				this.Add(monitorItem);
			}
		}

		/// <summary>
		/// Maps plug-play type and event id to a title, or returns null for unknown pairs. Type 3
		/// is a scaled value and not a lookup.
		/// </summary>
		public static string GetEventTitelSyrovioInputDevice(byte plugPlayType, byte eventId) {

			switch (plugPlayType) {
				case 1:
					switch (eventId) {
						case 1:
							return "Short Press";
						case 4:
							return "Long Press Start";
						case 7:
							return "Long Press Stop";
						case 8:
							return "Double Press";
						case 9:
							return "Switch Off";
						case 10:
							return "Switch On";
					}
					break;
				case 2:
					if (eventId == 1) {
						return "Movement";
					}
					break;
				case 3: {
						// Scales 0..255 to percent with one decimal, for example 128 gives 50.2.
						double temp = (double)eventId * 100 / 255;
						temp = Math.Round(temp, 1);
						return "Lichtwert " + temp.ToString() + " %";
					}
				case 5:
					switch (eventId) {
						case 1:
							return "Short Press";
						case 2:
							return "Right Short Press";
						case 3:
							return "Left Short Press";
						case 4:
							return "Long Press Start";
						case 5:
							return "Right Long Press Start";
						case 6:
							return "Left Long Press Start";
						case 7:
							return "Long Press Stop";
						case 8:
							return "Double Press";
					}
					break;
			}

			return null;
		}

		/// <summary>
		/// Returns null when the device type or event id is not listed.
		/// </summary>
		public static string GetEventTitelControlDevice(byte parDeviceType, ushort parEventId) {

			switch (parDeviceType) {
				case 0x01:
					switch (parEventId) {
						case 0x0000:
							return "Button released";
						case 0x0001:
							return "Button pressed";
						case 0x0002:
							return "Short press";
						case 0x0005:
							return "Double press";
						case 0x0009:
							return "Long press start";
						case 0x000b:
							return "Long press repeat";
						case 0x000c:
							return "Long press stop";
						case 0x000e:
							return "Button free";
						case 0x000f:
							return "Button stuck";
					}
					break;
				case 0x03:
					// For device type 3, any odd event id counts as movement.
					if ((parEventId & 0x01) == 1) {
						return "Movement";
					}
					break;
			}

			return null;
		}

		/// <summary>
		/// Accepts only Signal frames whose high byte is not 0xff and has bits 7 and 0 clear.
		/// Frames without a matching device, channel or instance give null.
		/// </summary>
		public static InputDeviceEventMonitorItem MakeMonitorItem(DaliItem parDaliItem, DaliUnit_BaseExtended parDaliUnit, bool parEnableFilterAgainstLightSensor) {
			InputDeviceEventMonitorItem result = null;

			if (parDaliItem != null && parDaliItem.group == TypDaliItemGroup.Signal && parDaliItem.highByte != 0xFF && (parDaliItem.highByte & 0x81) == 0x00) {
				// Bits 1 to 6 hold the short address. Example: high byte 0x0A gives address 5.
				byte parShortAddress = (byte)((parDaliItem.highByte & 0x7E) >> 1);
				byte parPort = parDaliItem.port;

				InputDevice inputDevice = parDaliUnit.inputDeviceContainer.GetDevice(parPort, parShortAddress);
				if (inputDevice != null) {
					// Low byte bit 7 clear: the low byte is the channel number and the third byte
					// is the event id.
					if ((parDaliItem.lowByte & 0x80) == 0x00) {
						InputChannel inputChannel = inputDevice.GetInputChannel(parDaliItem.lowByte, false);
						if (inputChannel != null) {
							// With the filter on, plug-play type 3 events are dropped, the same
							// type that GetEventTitelSyrovioInputDevice reports as a light value.
							if (parEnableFilterAgainstLightSensor == false || inputChannel.plugPlayType.Wert != 3) {
								result = new InputDeviceEventMonitorItem(inputChannel, parDaliItem.absoluteTime, parDaliItem.thirdByte);
								if (inputChannel.plugPlayType.Valid) {
									result.eventTitel = GetEventTitelSyrovioInputDevice(inputChannel.plugPlayType.Wert, parDaliItem.thirdByte);
								}
							}
						}
					}
					else {
						// Bit 7 set: the lower seven bits give the device's plug-play type, and
						// the event is stored against the device itself.
						if (parEnableFilterAgainstLightSensor == false || (parDaliItem.lowByte & 0x7F) != 3) {
							byte plugPlayType = (byte)(parDaliItem.lowByte & 0x7f);
							result = new InputDeviceEventMonitorItem(inputDevice, parDaliItem.absoluteTime, parDaliItem.thirdByte, plugPlayType);
							result.eventTitel = GetEventTitelSyrovioInputDevice(plugPlayType, parDaliItem.thirdByte);
						}
					}
				}
				else {
					// With no input device at that address, a frame with bit 7 set is tried as a
					// control-device event.
					if ((parDaliItem.lowByte & 0x80) == 0x80) {
						ControlDevice controlDevice = parDaliUnit.controlDeviceContainer.GetDevice(parPort, parShortAddress);
						if (controlDevice != null) {

							// Bits 2 to 5 hold the instance number. Example: low byte 0x86 gives
							// instance 1.
							byte parInstance = (byte)((parDaliItem.lowByte & 0x3C) >> 2);
							ControlInstance controlInstance = controlDevice.GetControlInstance(parInstance, false);
							if (controlInstance != null) {
								// The low two bits of the low byte are the upper bits of a 10-bit
								// event id. Example: low byte 0x86 with third byte 0x01 gives
								// 0x0201.
								ushort parEventId = (ushort)(parDaliItem.thirdByte | ((parDaliItem.lowByte & 0x3) << 8));
								result = new InputDeviceEventMonitorItem(controlInstance, parDaliItem.absoluteTime, parEventId);
								if (controlInstance.deviceType.Valid) {
									result.eventTitel = GetEventTitelControlDevice(controlInstance.deviceType.Wert, parEventId);
								}
							}
						}
					}
				}
			}

			return result;
		}

		#endregion
	}
}
