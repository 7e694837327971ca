/*
 * Models a KNX input that reads a 1-bit motion signal from a BAOS channel and triggers the action
 * types listed in its connection filter. The shared descriptors and the filter are built once per
 * class, and each instance binds its own channel value. GenerateAddEventList emits one event list
 * that runs only while the received variable equals 1. For each action it restarts that action's
 * list or inlines its code, and then registers the channel with the receive config. A channel
 * value of 0 counts as unset both in Check and in code generation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using KNX_BAOS;
using Bralatix;
using Common;

namespace DaliApplication
{
	public class AppInput_KnxInputMotion : AppInput
	{
		/// <summary>
		/// Shared by every instance; it stays null until the first InitClass call or the first
		/// construction.
		/// </summary>
		static DataItemDiscriptorList dataItemList;//Liste all Datenitems aller Instanzen von Datenitems
		/// <summary>
		/// XML names of the action types allowed to connect to this input.
		/// </summary>
		public static XmlNameFilter connectXmlNameFilter;

		public ValidUInt16 knx1BitChannel;

		public override TypeInputFamily InputFamily { get { return TypeInputFamily.Knx; } }
		public override string ConnectionInfoString
		{
			get { System.Text.StringBuilder sb = new System.Text.StringBuilder(); return sb.ToString(); }
		}

		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter { get { return connectXmlNameFilter; } }

		/// <summary>
		/// Each static is built only while it is still null, so repeated calls change nothing.
		/// </summary>
		public static new void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				AppInput.InitClassDefault(dataItemList);
			}
			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_Pir_LightList");
				connectXmlNameFilter.Add("AppAction_Pir_Udp");
				connectXmlNameFilter.Add("AppAction_Pir_Relay");
				connectXmlNameFilter.Add("AppAction_Impuls_SequencerManager");
				connectXmlNameFilter.Add("AppAction_Sequencer");
			}

		}

		public AppInput_KnxInputMotion()
		{
			// The first construction builds the shared list and appends the 1-bit channel
			// descriptor, so every instance can look it up by name.
			if (dataItemList == null)
			{
				InitClass();
				DataItemDiscriptor dataItemDiscriptor = null;
				dataItemDiscriptor = new DataItemDiscriptor("knx1BitChannel", "IDS_P_Knx1BitBaosChannel", "IDS_C_Default", 150);
				dataItemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel(1, KnxBaos.TypeDirection.In);
				dataItemList.list.Add(dataItemDiscriptor);

			}
			xmlName = "AppInput_KnxInputMotion";
			name = "IDS_T_KnxInputMotion";
			propertyGridColorStyleId = 1;

			// This must come before the descriptor lookup below.
			InitDefault(dataItemList, true, true);
			knx1BitChannel = new ValidUInt16(dataItemList.GetDataItemByName("knx1BitChannel"), this);
			// 0 means no channel is chosen; Check and GenerateAddEventList reject it once actions
			// are connected.
			knx1BitChannel.ValidWert = 0;
			dataItems.Add(knx1BitChannel);
		}

		public override string TitelBase { get { return Resource.GetString("IDS_T_KnxInputMotion"); } }

		public override void SendMessage(ChangeMessage message)
		{
			// A change of this element's channel sends a "toString" change message before the base
			// handles the message.
			if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
			{
				if (message.name == "knx1BitChannel")
				{
					SendChangeMessage("toString");
				}
			}
			base.SendMessage(message);
		}

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Nothing is added outside depth 1..deepMax, but the base is always called.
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

					HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1BitChannel");
					list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}
		public override string ToString()
		{
			return titel.Text;
		}

		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			// The base may return null; a new container then receives the BAOS dialog button.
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
		/// The new instance gets a fresh guid. It gets a title only when parCopyExtension is not
		/// null and a container is found; the container comes from parSystem when that is the
		/// application.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_KnxInputMotion retTerminal = new AppInput_KnxInputMotion();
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
					// A valid title template is cleaned and expanded by AutoTitel; otherwise the
					// title becomes a copy string of the current title plus the extension.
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
			// Only active inputs with connected actions need a channel; an invalid or 0 channel
			// warns, if parError is given, and fails.
			if (activated.Wert && (ActionCount > 0))
			{
				if (!knx1BitChannel.Valid || knx1BitChannel.Wert == 0)
				{
					if (parError != null) parError.AddWarning(Resource.GetString("IDS_P_Knx1BitBaosNotSet"), "BAOS channel for 1 bit not set", this, GetConnectedRegionsString(false), Titel.Text);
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

			string actionEvnetListName;
			string variableName = null;
			string eventListName = null;

			// With no actions nothing is emitted and the method returns true.
			if (ActionCount > 0)
			{
				variableName = GenerateGetVariableName();
				eventListName = "ev_" + StringUtil.Cleanup(TitelFull.Text);
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//KNX Input: " + TitelFull.Text);
				bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
				// Actions run only when the received 1-bit value equals 1, so a 0 telegram
				// restarts nothing.
				bralatixData.AddBralatixSourceLine(2, "If( " + variableName + " == 1 )");

				for (int i = 0; i < Count; i++)
				{
					AppAction action = GetElement(i) as AppAction;
					if (action != null)
					{
						// An action with its own event list is restarted. Otherwise, if the action
						// supports inline code, that code is written at indent 4 inside the If
						// block. A failed inline write stops generation with false.
						actionEvnetListName = action.GenerateGetSignalEventListName();
						if (!String.IsNullOrEmpty(actionEvnetListName))
						{
							bralatixData.AddBralatixSourceLine(4, "ReStart( " + actionEvnetListName + " )");
						}
						else if (action.GenerateExistInlineEventBralatix())
						{
							byte tab = 4;
							if (!action.GenerateAddInlineEventBralatixSub(bralatixData, ref tab, this, error)) return false;
						}
					}
				}
				bralatixData.AddBralatixSourceLine(2, "EndIf");
				bralatixData.AddBralatixSourceLine("EndList");


				// This check runs after the list lines are written, so on failure those lines are
				// already in bralatixData and no receive item is added.
				if (!knx1BitChannel.Valid || knx1BitChannel.Wert == 0)
				{
					error.AddWarning(Resource.GetString("IDS_P_Knx1BitBaosNotSet"), "BAOS channel for 1 byte not set", this, GetConnectedRegionsString(false), Titel.Text);
					return false;
				}
				bralatixData.knxReceiveConfigContainer.MakeNewItem(knx1BitChannel.Wert, eventListName, variableName);
			}
			return true;
		}
		public override bool IfBaosChannelUsed(ushort parChannel, ref string parUsingInfo)
		{
			// An invalid channel never matches.
			if (knx1BitChannel.Valid && (knx1BitChannel.Wert == parChannel))
			{
				parUsingInfo = Titel.Text + "  :  " + knx1BitChannel.DataItem.Text;
				return true;
			}
			return false;
		}
	}
}
