/*
 * Models a KNX input that reads a 2-byte light level from a BAOS channel and feeds it to connected
 * light regulation actions. InitClass builds the descriptors and the allowed-connection filter
 * once, and every instance shares them. Each constructor then binds its own Valid* values to those
 * descriptors. At code generation, GenerateAddEventList registers the channel with the receive
 * config. It points the channel either straight at the single action's event list or at a
 * generated list that restarts each action's list. Check and IfBaosChannelUsed both treat a
 * channel value of 0 as not set.
 */
using System.ComponentModel;
using Common;
using KNX_BAOS;
using Bralatix;

namespace DaliApplication
{
	public class AppInput_KnxInputLightlevel : AppInput
	{
		/// <summary>
		/// Shared by every instance; it stays null until the first InitClass call or the first
		/// construction.
		/// </summary>
		static DataItemDiscriptorList dataItemList;//Liste all Datenitems aller Instanzen von Datenitems
		/// <summary>
		/// Only elements with these XML names may connect to this input.
		/// </summary>
		public static XmlNameFilter connectXmlNameFilter;

		public ValidUInt16 knx2ByteChannel;
		/// <summary>
		/// Its descriptor comes from InitClass, and the property grid shows its value with a " Lux"
		/// suffix.
		/// </summary>
		public ValidDouble calibrateSensorValue;//in Lux

		public override TypeInputFamily InputFamily { get { return TypeInputFamily.Knx; } }
		public override string ConnectionInfoString
		{
			get { System.Text.StringBuilder sb = new System.Text.StringBuilder(); return sb.ToString(); }
		}

		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter { get { return connectXmlNameFilter; } }

		/// <summary>
		/// Repeated calls add nothing, because each part is built only while its static is still
		/// null.
		/// </summary>
		public static new void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				AppInput.InitClassDefault(dataItemList);
				dataItemList.list.Add(new DataItemDiscriptor("calibrateSensorValue", "IDS_P_CalibrateSensorValue", "IDS_Usage", true));
			}

			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_KnxRegulation_LightList");
			}

		}

		public AppInput_KnxInputLightlevel()
		{
			// On the first construction the shared list is built here and the 2-byte channel
			// descriptor is appended, so later instances find it by name.
			if (dataItemList == null)
			{
				InitClass();
				DataItemDiscriptor dataItemDiscriptor = null;
				dataItemDiscriptor = new DataItemDiscriptor("knx2ByteChannel", "IDS_P_Knx2ByteBaosChannel", "IDS_C_Default", 150);
				dataItemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel(9, KnxBaos.TypeDirection.In);
				dataItemList.list.Add(dataItemDiscriptor);
			}
			xmlName = "AppInput_KnxInputLightlevel";
			name = "IDS_T_KnxInputLightlevel";
			propertyGridColorStyleId = 1;

			// This must run before the lookups below, which resolve descriptors by name from the
			// shared list.
			InitDefault(dataItemList, true, true);
			knx2ByteChannel = new ValidUInt16(dataItemList.GetDataItemByName("knx2ByteChannel"), this);
			// Starts at 0, which Check treats as an unset channel.
			knx2ByteChannel.ValidWert = 0;
			dataItems.Add(knx2ByteChannel);
			calibrateSensorValue = new ValidDouble(dataItemList.GetDataItemByName("calibrateSensorValue"), this);
			dataItems.Add(calibrateSensorValue);
		}

		public override string TitelBase { get { return Resource.GetString("IDS_T_KnxInputLightlevel"); } }

		public override void SendMessage(ChangeMessage message)
		{
			// A value change of this element's own channel sends a "toString" change message;
			// every message still reaches the base.
			if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
			{
				if (message.name == "knx2ByteChannel")
				{
					SendChangeMessage("toString");
				}
			}
			base.SendMessage(message);
		}

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Nothing is added outside the depth window 1..deepMax, but the base is called in
			// every case.
			if ((deep <= deepMax) && (deep > 0))
			{
				if (onlyDefault)
				{
					// Template projects show the title template in place of the plain title.
					if (IsTemplateProject)
					{
						list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
					}
					else
					{
						list.AddItem(dataItemList.GetDataItemByName("titel"));
					}
					list.AddItem(dataItemList.GetDataItemByName("activated"));
					list.AddItem(dataItemList.GetDataItemByName("comment"));
					AppApplication application = Application;
					if (application != null)
					{
						KNX_BAOS.KnxBaos knxBaos = application.knxBaos;
					}
					HelperAddKnxChannelDiscriptor(dataItemList, list, "knx2ByteChannel");
					list.AddItem(dataItemList.GetDataItemByName("useInRegion"));

					// The calibration entry is offered only once a light regulation list action is
					// connected.
					if (GetElementByXmlName("AppAction_KnxRegulation_LightList") != null)
					{
						list.AddItem(dataItemList.GetDataItemByName("calibrateSensorValue"));
					}
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			if (discriptor.Name == "calibrateSensorValue")
				return new StringObject(calibrateSensorValue.ToString() + " Lux", calibrateSensorValue.Valid);

			else return base.GetDataItemStringObject(discriptor);
		}

		public override string ToString()
		{
			return titel.Text;
		}

		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			// The base may return null, so a new container is made before the BAOS dialog button
			// is added.
			ButtonParameterContainer container = base.GetButtonParameterContainer();
			if (container == null) container = new ButtonParameterContainer();

			string text = Resource.GetString("IDS_L_KnxBaos");
			System.Drawing.Image image = Resource.GetBitmap("KNX_logo32", "LibrarySyrovio");
			container.Add(text, image, DlgButtonOpenKnxBaosDialog);

			return container;
		}


		public void DlgButtonOpenKnxBaosDialog(object sender, System.EventArgs e)
		{
			AppApplication application = Application;
			if (application != null) application.KnxOpenBaosSearchForm(this);
		}
		/// <summary>
		/// The clone gets a fresh guid. A title is set only when parCopyExtension is not null and
		/// an input container is found; the container comes from parSystem when it is the
		/// application, otherwise from this element's own container.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_KnxInputLightlevel retTerminal = new AppInput_KnxInputLightlevel();
			System.Guid id = System.Guid.NewGuid();
			retTerminal.guid.ValidText = id.ToString();

			if (parCopyExtension != null)
			{
				AppInputContainer inputContainer = null;
				AppApplication application = parSystem as AppApplication;
				if (application != null) inputContainer = application.inputContainer;
				else inputContainer = InputContainer;

				if (inputContainer != null)
				{
					// A valid title template is cleaned and expanded through AutoTitel; otherwise
					// the title becomes a copy string of the current title plus the extension.
					if (titleTemplate != null && titleTemplate.Valid)
					{
						string templateString = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
						inputContainer.AutoTitel(retTerminal, templateString, Element.TitleSeperator.Blank, true, null);
					}
					else
					{
						inputContainer.ChangeTitel(retTerminal, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
					}
				}
			}

			return retTerminal;
		}

		public override bool Check(ErrorContainer parError)
		{
			bool retCheck = true;
			// Inactive inputs and inputs without actions pass. Otherwise an invalid or 0 channel
			// adds a warning, when parError is given, and fails.
			if (activated.Wert && (ActionCount > 0))
			{
				if (!knx2ByteChannel.Valid || knx2ByteChannel.Wert == 0)
				{
					if (parError != null) parError.AddWarning(Resource.GetString("IDS_P_Knx2ByteBaosNotSet"), "BAOS channel for 2 byte not set", this, GetConnectedRegionsString(false), Titel.Text);
					return false;
				}
			}

			return retCheck;
		}

		public override string GenerateGetVariableName()
		{
			return "$global_Knx_" + StringUtil.Cleanup(TitelFull.Text);
		}

		public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
		{

			string actionEvnetListName = string.Empty;
			string variableName = GenerateGetVariableName();

			// Example: with one action whose list is named L, the channel is registered straight
			// to L. With actions giving A and B, the lines "EventList ev_<cleaned title>",
			// "ReStart( A )", "ReStart( B )" and "EndList" are emitted, and the channel is
			// registered to ev_<cleaned title>.
			if (ActionCount > 0)
			{
				if (ActionCount == 1)
				{
					// Only the first element that is an AppAction is used; if it yields no event
					// list name, nothing is registered.
					for (int i = 0; i < Count; i++)
					{
						AppAction action = GetElement(i) as AppAction;
						if (action != null)
						{
							actionEvnetListName = action.GenerateGetSignalEventListName("Knx2byte");
							if (string.IsNullOrEmpty(actionEvnetListName)) break;

							bralatixData.knxReceiveConfigContainer.MakeNewItem(knx2ByteChannel.Wert, actionEvnetListName, variableName);
							break;
						}
					}
				}
				else
				{
					string eventListName = "ev_" + StringUtil.Cleanup(TitelFull.Text);
					bralatixData.AddBralatixSourceLine(0, "");
					bralatixData.AddBralatixSourceLine(0, "//KNX Input: " + TitelFull.Text);
					bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);

					for (int i = 0; i < Count; i++)
					{
						AppAction action = GetElement(i) as AppAction;
						if (action != null)
						{
							actionEvnetListName = action.GenerateGetSignalEventListName("Knx2byte");
							// Actions without a 2-byte event list are skipped rather than ending
							// the list.
							if (string.IsNullOrEmpty(actionEvnetListName)) continue;

							bralatixData.AddBralatixSourceLine(4, "ReStart( " + actionEvnetListName + " )");
						}
					}
					bralatixData.AddBralatixSourceLine("EndList");

					bralatixData.knxReceiveConfigContainer.MakeNewItem(knx2ByteChannel.Wert, eventListName, variableName);
				}
			}
			return true;
		}
		public override bool IfBaosChannelUsed(ushort parChannel, ref string parUsingInfo)
		{
			// An invalid channel never matches, even when parChannel equals its stored value.
			if (knx2ByteChannel.Valid && (knx2ByteChannel.Wert == parChannel))
			{
				parUsingInfo = Titel.Text + "  :  " + knx2ByteChannel.DataItem.Text;
				return true;
			}
			return false;
		}
	}
}
