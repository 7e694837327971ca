/*
 * Keeps the stored settings of each input-device channel and turns chosen settings into DALI
 * command sequences. Every InputDeviceChannelConfig holds its values in Valid* wrappers that are
 * bound to one static descriptor list, which Init builds once. Sending happens in two steps:
 * GetSendDiscriptorList picks the items to send, and GetStepSize counts the same items.
 * AddSendSequence is then called with a container whose GetItemName names one of those items.
 * InputDeviceChannelConfigContainer finds or creates configs by port, short address and channel,
 * sorts them in that order and writes them into a report table.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Common;

using DaliCommunication;

namespace DaliInputDevice {

	public class InputDeviceChannelConfig : ElementDataItems {

		/// <summary>
		/// Shared by all instances. The names added in Init must match the strings passed to
		/// GetDataItemByName throughout this class.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;
		/// <summary>
		/// Builds the list only on the first call; later calls leave it unchanged.
		/// </summary>
		public static void Init() {

				if (dataItemList == null) {

					// "titel" and "toString" come first. "toString" has no field of its own here:
					// GetDataItemStringObject passes it on to the base class.
					dataItemList = new DataItemDiscriptorList();

					//  Item in Title Bar anstelle Main-Title
					dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
					// Differenzierte Item in der Anzeige vor der Data-List wir für das ToString verwendet
					dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

					//  ------------------------
					dataItemList.list.Add(new DataItemDiscriptor("port"));
					dataItemList.list.Add(new DataItemDiscriptor("shortAddress", 75));
					dataItemList.list.Add(new DataItemDiscriptor("channel", 75));
					dataItemList.list.Add(new DataItemDiscriptor("version", 75));
					dataItemList.list.Add(new DataItemDiscriptor("configurationId", 100));
					dataItemList.list.Add(new DataItemDiscriptor("signalMode", 75));
					dataItemList.list.Add(new DataItemDiscriptor("eventListId", 75));
					dataItemList.list.Add(new DataItemDiscriptor("eventListName", 150));
					dataItemList.list.Add(new DataItemDiscriptor("idRef", 75));
					dataItemList.list.Add(new DataItemDiscriptor("gtin", 200));
					dataItemList.list.Add(new DataItemDiscriptor("deviceIndex", 75));
					dataItemList.list.Add(new DataItemDiscriptor("deviceCount", 75));
					dataItemList.list.Add(new DataItemDiscriptor("couplerGuid", 200));
					dataItemList.list.Add(new DataItemDiscriptor("couplerTitle", 200));
					dataItemList.list.Add(new DataItemDiscriptor("deviceGuid", 200));
				}

		}
#region Properties
		/// <summary>
		/// A port value of 0xff is shown as "UDP" in the display and in ToString.
		/// </summary>
		public ValidByte port;
		/// <summary>
		/// A short address of 0xff means "MASK". The constructor starts it at 0xff, and
		/// AddSendSequence refuses to send while it has that value.
		/// </summary>
		public ValidByte shortAddress;
		public ValidByte channel;
		public ValidByte version;
		public ValidUInt16 configurationId;
		/// <summary>
		/// Chooses which of the two command pairs AddSendSequence sends for the "signalMode" item.
		/// </summary>
		public ValidBool signalMode;
		public ValidUInt16 eventListId;
		public ValidString eventListName;
		public ValidString idRef;
		public ValidString gtin;
		public ValidByte deviceIndex;
		public ValidByte deviceCount;
		public ValidString couplerGuid;
		public ValidString couplerTitle;
		public ValidString deviceGuid;
#endregion
#region Constructor
		/// <summary>
		/// Every wrapper is created against its shared descriptor and added to dataItems, so the
		/// base class can reach it by descriptor.
		/// </summary>
		public InputDeviceChannelConfig() {
				if (dataItemList == null) {
					Init();
				}
				xmlName = "InputDeviceChannelConfig";
				name = "ChannelConfig";

				titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
				dataItems.Add(titel);

				port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
				dataItems.Add(port);

				shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
				// Starting at 0xff makes a new channel read as MASK, and no sequence is built for
				// it until a real address is set.
				shortAddress.Wert = 0xff;
				dataItems.Add(shortAddress);

				channel = new ValidByte(dataItemList.GetDataItemByName("channel"), this);
				dataItems.Add(channel);

				version = new ValidByte(dataItemList.GetDataItemByName("version"), this);
				dataItems.Add(version);

				configurationId = new ValidUInt16(dataItemList.GetDataItemByName("configurationId"), this);
				dataItems.Add(configurationId);

				signalMode = new ValidBool(dataItemList.GetDataItemByName("signalMode"), this);
				dataItems.Add(signalMode);

				eventListId = new ValidUInt16(dataItemList.GetDataItemByName("eventListId"), this);
				// 0xffff is also the value that ResetInputDeviceChannel restores.
				eventListId.Wert = 0xffff;
				dataItems.Add(eventListId);

				eventListName = new ValidString(dataItemList.GetDataItemByName("eventListName"), this);
				dataItems.Add(eventListName);

				idRef = new ValidString(dataItemList.GetDataItemByName("idRef"), this);
				dataItems.Add(idRef);

				gtin = new ValidString(dataItemList.GetDataItemByName("gtin"), this);
				dataItems.Add(gtin);

				deviceIndex = new ValidByte(dataItemList.GetDataItemByName("deviceIndex"), this);
				dataItems.Add(deviceIndex);

				deviceCount = new ValidByte(dataItemList.GetDataItemByName("deviceCount"), this);
				dataItems.Add(deviceCount);

				couplerGuid = new ValidString(dataItemList.GetDataItemByName("couplerGuid"), this);
				dataItems.Add(couplerGuid);

				couplerTitle = new ValidString(dataItemList.GetDataItemByName("couplerTitle"), this);
				dataItems.Add(couplerTitle);

				deviceGuid = new ValidString(dataItemList.GetDataItemByName("deviceGuid"), this);
				dataItems.Add(deviceGuid);
		}

#endregion
#region Base-Overrides

		/// <summary>
		/// Adds entries only when deep is in 1..deepMax. onlyDefault gives three columns (toString,
		/// port, shortAddress); otherwise the whole list is added. The base call runs in every
		/// case.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {

				if (deep <= deepMax && deep > 0) {
					if (onlyDefault) {
						list.AddItem(dataItemList.GetDataItemByName("toString"));
						list.AddItem(dataItemList.GetDataItemByName("port"));
						list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
					}
					else {
						list.AddList(dataItemList);
					}
				}
				base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Formats port and shortAddress specially and passes every other descriptor to the base
		/// class.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor) {
			if (discriptor.Name == "port") {
				if (port.Wert == 0xff) {
					return new StringObject("UDP", true);
				}
				else {
					return new StringObject(DaliHelper.PortToString(port.Wert), true);
				}
			}
			else if (discriptor.Name == "shortAddress") {
				if (shortAddress.Wert == 0xff) {
					return new StringObject("MASK", true);
				}
				else {
					byte address;
					// With "startWithOne" the shown address is one higher: a stored 0 shows as "1"
					// and 63 as "64". The value 0xff is handled above, so the byte cast cannot
					// wrap here.
					if (Options.GetOptionBool("startWithOne")) {
						address = (byte)(shortAddress.Wert + 1);
					}
					else {
						address = shortAddress.Wert;
					}
					return new StringObject(address.ToString());
				}
			}
			else {
				return base.GetDataItemStringObject(discriptor);
			}
		}

		/// <summary>
		/// Produces "Port &lt;port&gt;, Address &lt;addr&gt;, Channel &lt;n&gt;". Unlike
		/// GetDataItemStringObject, the address here is not shifted by the "startWithOne" option.
		/// </summary>
		public override string ToString() {
			StringBuilder result = new StringBuilder("Port ");
			if (port.Wert == 0xff) {
				result.Append("UDP");
			}
			else {
				result.Append(DaliHelper.PortToString(port.Wert));
			}

			result.Append(", Address ");
			if (shortAddress.Wert == 0xff) {
				result.Append("MASK");
			}
			else {
				result.Append(shortAddress.ToString());
			}

			result.Append(", Channel ");
			result.Append(channel.ToString());

			return result.ToString();
		}
#endregion

		/// <summary>
		/// Compares only port and short address, so two channels of the same device count as equal.
		/// A null argument, or an invalid value on either side, gives false.
		/// </summary>
		public bool IsInputDeviceEqual(InputDeviceChannelConfig channelConfig) {
			if (channelConfig != null &&
				shortAddress.Valid && port.Valid &&
				channelConfig.shortAddress.Valid && channelConfig.port.Valid &&
				shortAddress.Wert == channelConfig.shortAddress.Wert && port.Wert == channelConfig.port.Wert) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Leaves configurationId valid at 0 and signalMode valid at false. version and eventListId
		/// get default values but are marked invalid.
		/// </summary>
		public void ResetInputDeviceChannel() {
			configurationId.ValidWert = 0;   // invalid not allowed
			signalMode.ValidWert = false;

			version.Wert = 0x01;
			version.Valid = false;

			eventListId.Wert = UInt16.MaxValue;
			eventListId.Valid = false;
		}

		/// <summary>
		/// Must count exactly what GetSendDiscriptorList adds. With flagReset set, only a non-zero
		/// configurationId or a true signalMode counts. Example: right after
		/// ResetInputDeviceChannel this gives 0 with flagReset and 2 without it.
		/// </summary>
		public int GetStepSize(bool flagReset) {
			int result = 0;

			if (configurationId.Valid) {
				if (!flagReset || configurationId.Wert != 0) {
					result++;
				}
			}
			if (signalMode.Valid) {
				if (!flagReset || signalMode.Wert) {
					result++;
				}
			}

			return result;
		}

		/// <summary>
		/// Appends to the list it is given, or to a new one when list is null. The selection rules
		/// match GetStepSize.
		/// </summary>
		public override DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset) {
			if (list == null) {
				list = new DataItemDiscriptorList();
			}

			if (configurationId.Valid) {
				if (!flagReset || configurationId.Wert != 0) {
					list.AddItem(dataItemList.GetDataItemByName("configurationId"));
				}
			}
			if (signalMode.Valid) {
				if (!flagReset || signalMode.Wert) {
					list.AddItem(dataItemList.GetDataItemByName("signalMode"));
				}
			}

			return list;
		}

		/// <summary>
		/// Builds the frames for the one item that daliSequenceContainer names. It returns false,
		/// and adds nothing, when the address is invalid or MASK, when the port does not match, or
		/// when the item name is unknown.
		/// </summary>
		public override bool AddSendSequence(DaliSequenceContainer daliSequenceContainer, bool flagReplacePortAddress, byte replacePort, byte replaceAddress) {
			if (!shortAddress.Valid) {
				return false;
			}
			if (shortAddress.Wert == 0xff) {
				return false;
			}
			// In replace mode the container port must equal replacePort, and the stored port is
			// ignored.
			if (flagReplacePortAddress) {
				if (daliSequenceContainer.Port != replacePort) {
					return false;
				}
			}
			else {
				if (!port.Valid || daliSequenceContainer.Port != port.Wert) {
					return false;
				}
			}

			// Turns a short address into the first frame byte as (address << 1) | 1. Example:
			// address 5 gives 0x0B. 0xff stays 0xff.
			byte parAddress;
			if (flagReplacePortAddress) {
				if (replaceAddress == 0xff) {
					parAddress = 0xff;
				}
				else {
					parAddress = (byte)((replaceAddress << 1) | 0x01);
				}
			}
			else {
				if (shortAddress.Wert == 0xff) {
					parAddress = 0xff;
				}
				else {
					parAddress = (byte)((shortAddress.Wert << 1) | 0x01);
				}
			}

			// Every command below is added twice in a row.
			DaliSequence sequence = new DaliSequence(TypePriority.Low);   // Low

			switch (daliSequenceContainer.GetItemName()) {
				case "configurationId": {

						// Sends the high byte and then the low byte of configurationId, each in a
						// frame with 0xff as its second byte. The channel-addressed frame that
						// follows uses parAddress.
						sequence.AddThreeByteCommand(0xc3, 0xff, (byte)(configurationId.Wert >> 8), null);
						sequence.AddThreeByteCommand(0xa3, 0xff, (byte)(configurationId.Wert & 0xff), null);

						sequence.AddThreeByteCommand(parAddress, 0xc5, channel.Wert, null);
						sequence.AddThreeByteCommand(parAddress, 0xc5, channel.Wert, null);
					}
					break;
				case "signalMode": {
						if (signalMode.Wert) {
							// Version 2, when valid, uses the per-channel opcodes 0xd0 and 0xd1
							// with the channel number. Any other case sends opcode 192 with the
							// fixed data bytes 39 or 40, and the channel is not used.
							if (version.Valid && version.Wert == 2) {
								sequence.AddThreeByteCommand(parAddress, 0xd0, channel.Wert, null);
								sequence.AddThreeByteCommand(parAddress, 0xd0, channel.Wert, null);
							}
							else {
								sequence.AddThreeByteCommand(parAddress, 192, 39, null);
								sequence.AddThreeByteCommand(parAddress, 192, 39, null);
							}
						}
						else {
							if (version.Valid && version.Wert == 2) {
								sequence.AddThreeByteCommand(parAddress, 0xd1, channel.Wert, null);
								sequence.AddThreeByteCommand(parAddress, 0xd1, channel.Wert, null);
							}
							else {
								sequence.AddThreeByteCommand(parAddress, 192, 40, null);
								sequence.AddThreeByteCommand(parAddress, 192, 40, null);
							}
						}

						break;
					}
				// Any other item name yields no sequence.
				default:
					return false;
			}

			// The caller gets the container's own result for the add.
			return daliSequenceContainer.Add(sequence);
		}

	}

	//-----------------------------------------------------------------------
	public class InputDeviceChannelConfigContainer : Element {

		/// <summary>
		/// Only holds InputDeviceChannelConfig children; the loops below cast every child to that
		/// type.
		/// </summary>
		public InputDeviceChannelConfigContainer() {
				xmlName = "InputDeviceChannelConfigContainer";
				name = "ChannelConfigContainer";
				isOnlyContainer = true;
		}

		public override string ToString() {
			if (container != null) {
				return "Number of Coupler Channel: " + container.Count.ToString();
			}
			else {
				return "No Coupler Channel existing";
			}
		}

		/// <summary>
		/// Works as get-or-create. Arguments out of range (shortAddress 64 or more, channel above
		/// 127) give null. Otherwise it returns the first entry whose three values are valid and
		/// match, or it adds a new entry with those values set as valid.
		/// </summary>
		public InputDeviceChannelConfig GetInputDeviceChannel(byte port, byte shortAddress, byte channel) {
			if (shortAddress >= 64 || channel > 127) {
				return null;
			}

			if (container != null) {

				foreach(InputDeviceChannelConfig channelConfig in container) {
					if (channelConfig.port.Valid && channelConfig.shortAddress.Valid && channelConfig.channel.Valid) {
						if (channelConfig.port.Wert == port && channelConfig.shortAddress.Wert == shortAddress && channelConfig.channel.Wert == channel) {
							return channelConfig;
						}
					}
				}
			}

			InputDeviceChannelConfig result = new InputDeviceChannelConfig();
			result.port.ValidWert = port;
			result.shortAddress.ValidWert = shortAddress;
			result.channel.ValidWert = channel;

			Add(result);
			return result;
		}

		/// <summary>
		/// Counts the channels stored for one device: port and address must be valid and match, and
		/// any channel number counts.
		/// </summary>
		public int GetInputDeviceChannelCount(byte port, byte shortAddress) {
			int result = 0;

			if (container != null) {

				foreach(InputDeviceChannelConfig channelConfig in container) {
					if (channelConfig.port.Valid && channelConfig.shortAddress.Valid && channelConfig.port.Wert == port && channelConfig.shortAddress.Wert == shortAddress) {
						result++;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Does nothing, and sends no ChangeOrder message, when there is no container or it is
		/// empty.
		/// </summary>
		public void MakeReady() {
			if (container != null) {
				if (container.Count == 0) {
					return;
				}

				container.Sort(CompareByIndex);

				SendMessage(new ChangeMessage(this, TypeMessage.ChangeOrder));
			}
		}

		/// <summary>
		/// Orders by port, then short address, then channel, using the raw Wert whether or not it
		/// is valid. Any element that is not a channel config compares as equal.
		/// </summary>
		private static int CompareByIndex(Element ex, Element ey) {
			if (ex.GetType() != typeof(InputDeviceChannelConfig) || ey.GetType() != typeof(InputDeviceChannelConfig)) {
				//  fehler
				return 0;
			}
			InputDeviceChannelConfig ix = (InputDeviceChannelConfig)ex;
			InputDeviceChannelConfig iy = (InputDeviceChannelConfig)ey;

			if (ix.port.Wert < iy.port.Wert) {
				return -1;
			}
			else if (ix.port.Wert > iy.port.Wert) {
				return 1;
			}
			else {
				// port gleich
				if (ix.shortAddress.Wert < iy.shortAddress.Wert) {
					return -1;
				}
				else if (ix.shortAddress.Wert > iy.shortAddress.Wert) {
					return 1;
				}
				else {
					// address gleich
					if (ix.channel.Wert < iy.channel.Wert) {
						return -1;
					}
					else if (ix.channel.Wert > iy.channel.Wert) {
						return 1;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Builds the table section with its header row only when the first config is found, so no
		/// empty table appears. With no configs at all, a chapter with the "no device" text is
		/// added instead.
		/// </summary>
		public override void FillReport(ReportSection parSection, string parFilterString) {
			bool tableFlag = false;
			ReportSection section = null;
			ReportSectionRow row = null;
			const string titleText = "InputDevice Parameter";
			for (int i = 0; i < Count; i++) {
				InputDeviceChannelConfig config = GetElement(i) as InputDeviceChannelConfig;
				if (config!=null) {
					if (!tableFlag) {
						section = new ReportSection(ReportSection.SectionStyle.Table, true);
						section.Title = titleText;
						section.TableOfContents = true;
						section.TitleWithNumber = true;
						parSection.AddSubSection(section);
						row = new ReportSectionRow();
						row.AddText("Titel", true);
						row.AddText("Port", true);
						row.AddText("Address", true);
						row.AddText("Channel", true);
						row.AddText("Configuration Id", true);
						row.AddText("Signal Mode", true);
						section.AddRow(row);
						tableFlag = true;
					}
					row = new ReportSectionRow();
					HelperTableAddText(row, config, "titel", ReportSectionRowEntry.TypeTableEntryAlignment.left);
					HelperTableAddText(row, config, "port", ReportSectionRowEntry.TypeTableEntryAlignment.center);
					string addressText = string.Empty;
					// An invalid address leaves the cell empty. A valid one follows the same
					// "startWithOne" shift as GetDataItemStringObject.
					if (config.shortAddress.Valid) {
						if (Options.GetOptionBool("startWithOne")) {
							addressText = (config.shortAddress.Wert + 1).ToString();
						}
						else {
							addressText = config.shortAddress.Wert.ToString();
						}
					}
					row.AddText(addressText, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
					HelperTableAddText(row, config, "channel");
					HelperTableAddText(row, config, "configurationId", ReportSectionRowEntry.TypeTableEntryAlignment.center);
					HelperTableAddText(row, config, "signalMode", ReportSectionRowEntry.TypeTableEntryAlignment.center);
					section.AddRow(row);
				}
			}
			if (!tableFlag) {
				ReportSection sub = parSection.AddMakeChapter(titleText);
				ReportSectionRow newRow = new ReportSectionRow();
				newRow.AddText(Resource.GetString("IDS_L_NoDeviceExisting"));
				sub.AddRow(newRow);
			}
		}

		#region contianer

		/// <summary>
		/// Factory used when loading XML children. Only "InputDeviceChannelConfig" creates and adds
		/// a new entry; any other name gives null.
		/// </summary>
		public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid) {
			if (xmlName == "InputDeviceChannelConfig") {
				InputDeviceChannelConfig result = new InputDeviceChannelConfig();

				this.Add(result);

				return result;
			}
			else {
				return null;
			}
		}

		#endregion

	}
}
