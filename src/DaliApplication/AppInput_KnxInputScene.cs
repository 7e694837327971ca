/*
 * Models a KNX input that receives a 1-byte scene value from a BAOS channel and hands it to
 * connected scene light list actions. InitClass builds the class descriptors, a start-up
 * synchronize flag and the 1-byte channel, plus the connection filter, and all instances share
 * them. GenerateAddEventList gathers each action's 1-byte event list and variable. With several,
 * it emits a list that copies the received value into every action's variable and restarts each
 * list. With exactly one, it registers that action's own variable and list directly. The channel
 * is required only when at least one action supplies an event list.
 */
using System;
using System.Linq;
using System.Text;
using Bralatix;
using Common;

namespace DaliApplication
{
	public class AppInput_KnxInputScene : AppInput
	{
		/// <summary>
		/// Shared by every instance; it stays null until InitClass runs.
		/// </summary>
		static DataItemDiscriptorList dataItemList;//Liste all Datenitems aller Instanzen von Datenitems
		/// <summary>
		/// Only scene light list actions may connect to this input.
		/// </summary>
		public static XmlNameFilter connectXmlNameFilter;

		public ValidUInt16 knx1ByteChannel;
		public ValidBool startUpSynchronize;

		public ElementContainer feedbackLightControlLists;

		public override TypeInputFamily InputFamily { get { return TypeInputFamily.Knx; } }
		public override string ConnectionInfoString
		{
			get { StringBuilder sb = new StringBuilder(); return sb.ToString(); }
		}

		[System.ComponentModel.Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter { get { return connectXmlNameFilter; } }

		/// <summary>
		/// Builds the full shared list, including the start-up flag and 1-byte channel descriptors,
		/// only while it is still null. The filter is likewise built only once.
		/// </summary>
		public static new void InitClass()
		{
			if (dataItemList == null)
			{
				DataItemDiscriptor dataItemDiscriptor = null;

				dataItemList = new DataItemDiscriptorList();
				AppInput.InitClassDefault(dataItemList);

				dataItemDiscriptor = new DataItemDiscriptor("startUpSynchronize", "IDS_P_StartUpSynchronize", "IDS_C_Default", 75);
				dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(dataItemDiscriptor);
				dataItemDiscriptor = new DataItemDiscriptor("knx1ByteChannel", "IDS_P_Knx1ByteBaosChannel", "IDS_C_Default", 150);
				dataItemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel(17, KNX_BAOS.KnxBaos.TypeDirection.In);
				dataItemList.list.Add(dataItemDiscriptor);
			}
			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_KnxScene_LightList");
			}

		}

		public AppInput_KnxInputScene()
		{
			// Since InitClass creates every descriptor, the constructor needs nothing beyond that
			// call.
			if (dataItemList == null) InitClass();
			xmlName = "AppInput_KnxInputScene";
			name = "IDS_T_KnxInputScene";
			propertyGridColorStyleId = 1;

			// This must precede the channel and start-up descriptor lookups below.
			InitDefault(dataItemList, true, true);

			knx1ByteChannel = new ValidUInt16(dataItemList.GetDataItemByName("knx1ByteChannel"), this);
			// 0 means no channel is set; generation rejects it once an action needs the value.
			knx1ByteChannel.ValidWert = 0;
			dataItems.Add(knx1ByteChannel);
			startUpSynchronize = new ValidBool(dataItemList.GetDataItemByName("startUpSynchronize"), this);
			// Start-up synchronize defaults to off.
			startUpSynchronize.ValidWert = false;
			dataItems.Add(startUpSynchronize);
		}

		public override string TitelBase { get { return Resource.GetString("IDS_T_KnxInputScene"); } }

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if ((deep <= deepMax) && (deep > 0))
			{
				if (onlyDefault)
				{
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

					// In the default view the start-up flag is listed before the channel
					// descriptor.
					list.AddItem(dataItemList.GetDataItemByName("startUpSynchronize"));
					HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1ByteChannel");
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
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			// The clone gets a fresh guid and this element's start-up synchronize setting. A title
			// is added only when parCopyExtension is not null and an input container is found.
			AppInput_KnxInputScene retTerminal = new AppInput_KnxInputScene();
			System.Guid id = System.Guid.NewGuid();
			retTerminal.guid.ValidText = id.ToString();

			retTerminal.startUpSynchronize.SetValidBool = this.startUpSynchronize;

			if (parCopyExtension != null)
			{
				AppInputContainer inputContainer = null;
				AppApplication application = parSystem as AppApplication;
				// parSystem supplies the container when it is the application; otherwise this
				// element's own container is used.
				if (application != null) inputContainer = application.inputContainer;
				else inputContainer = InputContainer;

				if (inputContainer != null)
				{
					// A valid title template is cleaned and expanded by AutoTitel; otherwise a
					// copy string of the current title is used.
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
			return true;
		}

		public override void GenerateInit()
		{
			base.GenerateInit();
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
			StringContainer variableNameList = new StringContainer();
			StringContainer eventListNameList = new StringContainer();

			// Both lists grow together, so index i in one belongs to the same action as index i in
			// the other.
			for (int i = 0; i < Count; i++)
			{
				AppAction action = GetElement(i) as AppAction;
				if (action != null)
				{
					actionEvnetListName = action.GenerateGetSignalEventListName("Knx1byte");
					if (!String.IsNullOrEmpty(actionEvnetListName))
					{
						eventListNameList.Add(actionEvnetListName);
						variableNameList.Add(action.GenerateGetVariableName("Knx1byte"));
					}
				}
			}


			// Example: actions yielding lists A and B with variables va and vb produce "EventList
			// ev_<cleaned title>", "va = <own variable>", "ReStart( A )", "vb = <own variable>",
			// "ReStart( B )" and "EndList".
			if (eventListNameList.Count > 1)
			{
				variableName = GenerateGetVariableName();
				eventListName = "ev_" + StringUtil.Cleanup(TitelFull.Text);
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//KNX Input: " + TitelFull.Text);
				bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);

				for (int i = 0; i < eventListNameList.Count; i++)
				{
					// This guard keeps the index within the variable list.
					if (i < variableNameList.Count)
					{
						bralatixData.AddBralatixSourceLine(2, variableNameList[i] + " = " + variableName);
					}
					bralatixData.AddBralatixSourceLine(2, "ReStart( " + eventListNameList[i] + " )");
				}
				bralatixData.AddBralatixSourceLine("EndList");
			}
			else if (eventListNameList.Count == 1)
			{
				// A single action needs no wrapper list; the channel writes straight into that
				// action's variable and starts its list.
				variableName = variableNameList[0];
				eventListName = eventListNameList[0];
			}

			// With no action event lists both names stay null, so no channel is required and
			// nothing is registered.
			if (variableName != null || eventListName != null)
			{
				if (!knx1ByteChannel.Valid || knx1ByteChannel.Wert == 0)
				{
					error.AddWarning(Resource.GetString("IDS_P_Knx1ByteBaosNotSet"), "BAOS channel for 1 byte not set", this, GetConnectedRegionsString(false), Titel.Text);
					return false;
				}

				bralatixData.knxReceiveConfigContainer.MakeNewItem(knx1ByteChannel.Wert, eventListName, variableName);
			}
			return true;
		}

		public override bool IfBaosChannelUsed(ushort parChannel, ref string parUsingInfo)
		{
			// An invalid channel never matches.
			if (knx1ByteChannel.Valid && (knx1ByteChannel.Wert == parChannel))
			{
				parUsingInfo = Titel.Text + "  :  " + knx1ByteChannel.DataItem.Text;
				return true;
			}
			return false;
		}
	}
}
