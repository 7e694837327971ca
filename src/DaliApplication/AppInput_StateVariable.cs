/*
 * Models a state variable input with a selectable number of states, 2 to 8, and a text label for
 * each state. The shared descriptor list always holds eight label descriptors, and every instance
 * creates eight label values. The property grid shows only the first stateCount of them. A linked
 * state variable control output is told of title changes. On Destroy that output is removed
 * together with every action using it before the base destroy runs.
 */
using System;
using Common;
using Bralatix;

namespace DaliApplication
{
	public class AppInput_StateVariable : AppInput
	{
		/// <summary>
		/// Shared by every instance; it stays null until InitClass runs.
		/// </summary>
		static DataItemDiscriptorList dataItemList;//Liste all Datenitems aller Instanzen von Datenitems
		/// <summary>
		/// Only state variable light list and UDP state actions may connect.
		/// </summary>
		public static XmlNameFilter connectXmlNameFilter;

		public ValidByte stateCount;
		/// <summary>
		/// Upper bound for stateCount and the fixed number of label slots.
		/// </summary>
		public const int conMaxStateCount = 8;

		[System.ComponentModel.Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter { get { return connectXmlNameFilter; } }

		public static new void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				DataItemDiscriptor dataItemDiscriptor = null;

				AppInput.InitClassDefault(dataItemList);

				dataItemDiscriptor = new DataItemDiscriptor("stateCount", "IDS_P_StateCount", "IDS_C_Default", TypeTranslation.ByList);
				DataItemEditor_ListToByte editor = new DataItemEditor_ListToByte();

				// The editor offers 2 through 8; 0 and 1 cannot be chosen.
				for (byte iLv = 2; iLv <= conMaxStateCount; iLv++)
				{
					editor.AddItem(iLv, iLv.ToString());
				}
				dataItemDiscriptor.DataItemEditor = editor;
				dataItemList.AddItem(dataItemDiscriptor);

				// Descriptors label_0 to label_7 are created whatever count is later chosen.
				for (byte i = 0; i < conMaxStateCount; i++)
				{
					MakeStateDescription(i, "States");
				}
			}
			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_StateVariable_LightList");
				connectXmlNameFilter.Add("AppAction_StateVariable_UdpState");
			}
		}

		public AppInput_StateVariable()
		{
			if (dataItemList == null) InitClass();
			xmlName = "AppInput_StateVariable";
			name = "IDS_L_StateVariable";

			InitDefault(dataItemList, true, false);

			stateCount = new ValidByte(dataItemList.GetDataItemByName("stateCount"), this);
			// The default of 2 matches the smallest editor choice.
			stateCount.ValidWert = 2;
			dataItems.Add(stateCount);
			// Every instance holds all eight labels, so lowering stateCount keeps the hidden label
			// texts.
			for (byte i = 0; i < conMaxStateCount; i++)
			{
				MakeStateData(i, "States");
			}
		}
		#region Datenitems
		/// <summary>
		/// Builds descriptor "label_&lt;index&gt;", shown as "Label state &lt;index&gt;" in the
		/// given category; it is called only while InitClass fills the shared list.
		/// </summary>
		private static void MakeStateDescription(byte parIndex, string parCategory)
		{
			DataItemDiscriptor dataItemDiscriptor;
			string dataItemName = "label_" + parIndex.ToString();
			string dataItemPropertyName = "Label state " + parIndex.ToString();
			dataItemDiscriptor = new DataItemDiscriptor(dataItemName, dataItemPropertyName, parCategory, 75);
			dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
			dataItemList.AddItem(dataItemDiscriptor);
		}
		/// <summary>
		/// Binds this instance's label value by name to the shared descriptor, so
		/// MakeStateDescription must already have run for that index.
		/// </summary>
		private void MakeStateData(byte parIndex, string parCategory)
		{
			string dataItemName = "label_" + parIndex.ToString();
			ValidString validString = new ValidString(dataItemList.GetDataItemByName(dataItemName), this);
			dataItems.Add(validString);
		}
		#endregion

		public override string TitelBase
		{
			get { return Resource.GetString("IDS_L_StateVariable"); }
		}
		public override void SendMessage(ChangeMessage message)
		{
			if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
			{
				// A title change is passed on by making the linked control output, if any, send
				// its own title change message.
				if (message.name == "titel")
				{
					AppOutput_StateVariableControl control = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
					if (control != null)
					{
						control.SendChangeMessage("titel");
					}
				}
			}
			base.SendMessage(message);
		}


		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if ((deep <= deepMax) && (deep > 0))
			{
				if (onlyDefault)
				{
					list.AddItem(dataItemList.GetDataItemByName("titel"));
					list.AddItem(dataItemList.GetDataItemByName("comment"));
					list.AddItem(dataItemList.GetDataItemByName("stateCount"));

					// Example: with stateCount 3, label_0, label_1 and label_2 are added; any
					// missing descriptor is skipped.
					for (int i = 0; i < stateCount.Wert; i++)
					{
						string name = "label_" + i.ToString();
						DataItemDiscriptor dataItemDiscriptor = dataItemList.GetDataItemByName(name);
						if (dataItemDiscriptor != null) list.AddItem(dataItemDiscriptor);
					}
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}
		#region Standardfunktionen
		public override string ToString()
		{
			return Titel.Text;
		}

		public override void Destroy(bool blockToStringMessage, Common.Element sourceContainer)
		{
			AppOutput_StateVariableControl thisOutput = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
			if (thisOutput != null)
			{
				AppApplication application = Application;
				if (application != null)
				{
					// Users are destroyed from the last index down, so the remaining indices stay
					// valid if each destruction removes the action from the list.
					for (int j = thisOutput.UserCount - 1; j >= 0; j--)
					{
						AppAction action = thisOutput.UserGetElement(j) as AppAction;
						if (action != null) application.DesignDestroyAction(action, null);
					}

				}
				// The output is destroyed even when no application is found; its actions are then
				// left in place.
				thisOutput.Destroy();
			}
			base.Destroy(blockToStringMessage, sourceContainer);
		}

		/// <summary>
		/// The clone gets a fresh guid. It gets a copy-string title when parCopyExtension is not
		/// null and a container is found, from parSystem when that is the application, otherwise
		/// from this element.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_StateVariable retTerminal = new AppInput_StateVariable();
			System.Guid id = System.Guid.NewGuid();
			retTerminal.guid.ValidText = id.ToString();

			if (parCopyExtension != null)
			{
				AppInputContainer inputContainer = null;
				AppApplication application = parSystem as AppApplication;
				if (application != null) inputContainer = application.inputContainer;
				else inputContainer = InputContainer;

				if (inputContainer != null) inputContainer.ChangeTitel(retTerminal, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));

			}

			return retTerminal;
		}

		public override string GenerateGetVariableName()
		{
			// Unlike the KNX inputs, this prefix has no "Knx_" part.
			return "$global_" + StringUtil.Cleanup(TitelFull.Text);
		}

		/// <summary>
		/// This input contributes no declaration, and the call always succeeds.
		/// </summary>
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			return true;
		}
		#endregion
		/// <summary>
		/// Returns the text of label_&lt;parStateId&gt;, or an empty string when no ValidString
		/// with that name is found; ids 0 to 7 match the labels made in the constructor.
		/// </summary>
		public string GetStateLabel(int parStateId)
		{
			string name = "label_" + parStateId.ToString();
			ValidString validString = GetParameterByName(name) as ValidString;
			if (validString != null) return validString.Text;
			return string.Empty;
		}
	}
}
