/*
 * Describes a button-driven relay action, lets users edit it, and generates Bralatix script text
 * for it. A static descriptor list built once by InitClass defines every editable setting. The
 * constructor binds one Valid* field to each descriptor and sets its default.
 * FillDataItemDiscriptorList shows only the settings that matter for the current choices and
 * connected elements. GenerateAddInlineEventBralatixSub decodes the button event and writes one If
 * block per press kind. Each block calls HelperGenerationAddBralatixAction, which writes relay
 * lines for the connected AppOutput_Relay elements, then PIR, twilight and UDP feedback lines.
 */
using Common;
using Bralatix;
using System;
using System.Text;
namespace DaliApplication {
	public class AppAction_Button_Relay : AppAction {
		/// <summary>
		/// Shared by all instances and filled only once by InitClass. The constructor,
		/// FillDataItemDiscriptorList and GetTextInfo look entries up by name, so a name changed
		/// here must also change at each of those lookups.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;
		/// <summary>
		/// The three press actions hold keys from their editor lists: "nothing", "relayOn",
		/// "relayOff" or "relayToggle". Generation compares against these exact strings.
		/// </summary>
		public ValidString shortAction;
		public ValidString longAction;
		public ValidString doubleAction;
		public ValidString pirConnection;
		public ValidBool pirTimerEnabled;
		public ValidString twilightConnection;
		/// <summary>
		/// Holds "no", "count_1" or "count_2". This sets how many delayed steps follow the short
		/// press action, both in the editor and in the generated script.
		/// </summary>
		public ValidString delayedAction;
		/// <summary>
		/// Stored as a number that passes through StringUtil time-string conversion in the editor.
		/// Generation multiplies it by 1000 for the Delay call.
		/// </summary>
		public ValidUInt32 timeDelayStep1;
		public ValidString actionStep1;
		public ValidUInt32 timeDelayStep2;
		public ValidString actionStep2;
		public ValidBool supportUdpFeedback;
		public ValidBool onlyInCondition;
		private const int conMinDelayTime = 30;
		private const int conMaxDelayTime = 8000;
		/// <summary>
		/// Returns at once if the list already exists, so repeated calls from constructors rebuild
		/// nothing. Each list-backed setting gets its own DataItemEditor_ListToString. Each AddItem
		/// pairs a stored key with the resource id shown to the user.
		/// </summary>
		public static void InitClass() {
			if (dataItemList != null) {
				return;
			}
			DataItemDiscriptor dataItemDiscriptor = null;
			DataItemEditor_ListToString dataItemEditor_ListToString = null;
			dataItemList = new DataItemDiscriptorList();
			// guid, titel and toString get no editor. The constructor still binds guid and titel
			// to them.
			dataItemList.AddItem(new DataItemDiscriptor("guid", 150));
			dataItemList.AddItem(new DataItemDiscriptor("titel", 150));
			dataItemList.AddItem(new DataItemDiscriptor("toString", 150));
			dataItemDiscriptor = new DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75);
			dataItemList.AddItem(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", TypeTranslation.ByList);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("nothing", "IDS_V_Nothing");
			dataItemEditor_ListToString.AddItem("relayOn", "IDS_V_RelayOn");
			dataItemEditor_ListToString.AddItem("relayOff", "IDS_V_RelayOff");
			dataItemEditor_ListToString.AddItem("relayToggle", "IDS_V_RelayToggle");
			dataItemList.AddItem(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("longAction", "IDS_P_LongAction", "IDS_C_Default", TypeTranslation.ByList);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("nothing", "IDS_V_Nothing");
			dataItemEditor_ListToString.AddItem("relayOn", "IDS_V_RelayOn");
			dataItemEditor_ListToString.AddItem("relayOff", "IDS_V_RelayOff");
			dataItemEditor_ListToString.AddItem("relayToggle", "IDS_V_RelayToggle");
			dataItemList.AddItem(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("doubleAction", "IDS_P_DoubleAction", "IDS_C_Default", TypeTranslation.ByList);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("nothing", "IDS_V_Nothing");
			dataItemEditor_ListToString.AddItem("relayOn", "IDS_V_RelayOn");
			dataItemEditor_ListToString.AddItem("relayOff", "IDS_V_RelayOff");
			dataItemEditor_ListToString.AddItem("relayToggle", "IDS_V_RelayToggle");
			dataItemList.AddItem(dataItemDiscriptor);
			// The three PIR keys map to the mode numbers 0, 1 and 2 in
			// HelperGenerationAddBralatixAction.
			dataItemDiscriptor = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", TypeTranslation.ByList);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("pir_Disabled", "IDS_V_PirDisabled");
			dataItemEditor_ListToString.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
			dataItemEditor_ListToString.AddItem("pir_Enabled", "IDS_V_PirEnabled");
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
			dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("twilightConnection", "IDS_P_TwiligtConnection", "IDS_C_Extended", TypeTranslation.ByList);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("noChange", "IDS_V_NoChange");
			dataItemEditor_ListToString.AddItem("off", "IDS_Off");
			dataItemEditor_ListToString.AddItem("on", "IDS_V_On");
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("delayedAction", "IDS_P_DelayedAction", "IDS_C_Extended", TypeTranslation.ByList);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("no", "IDS_No");
			dataItemEditor_ListToString.AddItem("count_1", "1");
			dataItemEditor_ListToString.AddItem("count_2", "2");
			dataItemList.list.Add(dataItemDiscriptor);
			// The step settings are only offered in the default list when delayedAction asks for
			// them.
			dataItemDiscriptor = new DataItemDiscriptor("timeDelayStep1", "IDS_P_TimeDelayStep", "IDS_C_Step1", false);
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("actionStep1", "IDS_P_Action", "IDS_C_Step1", false);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("noChange", "IDS_V_NoChange");
			dataItemEditor_ListToString.AddItem("relayOn", "IDS_V_RelayOn");
			dataItemEditor_ListToString.AddItem("relayOff", "IDS_V_RelayOff");
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("timeDelayStep2", "IDS_P_TimeDelayStep", "IDS_C_Step2", false);
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("actionStep2", "IDS_P_Action", "IDS_C_Step2", false);
			dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
			dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
			dataItemEditor_ListToString.AddItem("noChange", "IDS_V_NoChange");
			dataItemEditor_ListToString.AddItem("relayOn", "IDS_V_RelayOn");
			dataItemEditor_ListToString.AddItem("relayOff", "IDS_V_RelayOff");
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("supportUdpFeedback", "IDS_P_SupportUdpFedback", "IDS_C_Extended", 75);
			dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
			dataItemList.list.Add(dataItemDiscriptor);
			dataItemDiscriptor = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
			dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
			dataItemList.list.Add(dataItemDiscriptor);
		}
		/// <summary>
		/// Builds the class descriptors on first use. It then creates each Valid* field from its
		/// descriptor and registers it in dataItems, which the base class uses for generic item
		/// handling. Defaults: a short press toggles the relay, long and double do nothing, PIR is
		/// "pir_Enabled_30s", both delays are 300, and UDP feedback is on.
		/// </summary>
		public AppAction_Button_Relay() {
			if (dataItemList == null) {
				InitClass();
			}
			xmlName = "AppAction_Button_Relay";
			name = "IDS_N_ActionButtonRelay";
			// GetDataItemByName is given the same names that InitClass registered. A mismatch
			// would pass an unmatched descriptor into the Valid* field.
			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);
			shortAction = new ValidString(dataItemList.GetDataItemByName("shortAction"), this);
			shortAction.ValidText = "relayToggle";
			dataItems.Add(shortAction);
			longAction = new ValidString(dataItemList.GetDataItemByName("longAction"), this);
			longAction.ValidText = "nothing";
			dataItems.Add(longAction);
			doubleAction = new ValidString(dataItemList.GetDataItemByName("doubleAction"), this);
			doubleAction.ValidText = "nothing";
			dataItems.Add(doubleAction);
			pirConnection = new ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
			pirConnection.ValidText = "pir_Enabled_30s";
			dataItems.Add(pirConnection);
			pirTimerEnabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
			pirTimerEnabled.ValidWert = true;
			dataItems.Add(pirTimerEnabled);
			twilightConnection = new ValidString(dataItemList.GetDataItemByName("twilightConnection"), this);
			twilightConnection.ValidText = "noChange";
			dataItems.Add(twilightConnection);
			delayedAction = new ValidString(dataItemList.GetDataItemByName("delayedAction"), this);
			delayedAction.ValidText = "no";
			dataItems.Add(delayedAction);
			timeDelayStep1 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep1"), this);
			timeDelayStep1.ValidWert = 300u;
			dataItems.Add(timeDelayStep1);
			actionStep1 = new ValidString(dataItemList.GetDataItemByName("actionStep1"), this);
			actionStep1.ValidText = "noChange";
			dataItems.Add(actionStep1);
			timeDelayStep2 = new ValidUInt32(dataItemList.GetDataItemByName("timeDelayStep2"), this);
			timeDelayStep2.ValidWert = 300u;
			dataItems.Add(timeDelayStep2);
			actionStep2 = new ValidString(dataItemList.GetDataItemByName("actionStep2"), this);
			actionStep2.ValidText = "noChange";
			dataItems.Add(actionStep2);
			supportUdpFeedback = new ValidBool(dataItemList.GetDataItemByName("supportUdpFeedback"), this);
			supportUdpFeedback.ValidWert = true;
			dataItems.Add(supportUdpFeedback);
			onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
			onlyInCondition.ValidWert = false;
			dataItems.Add(onlyInCondition);
		}
		public override string TitelBase {
			get {
				return "ActButRelay";
			}
		}
		/// <summary>
		/// True when any of the three press settings holds the given action key. With defaults,
		/// "relayToggle" gives true and "relayOn" gives false.
		/// </summary>
		public override bool IsFunctionSet(string parFunctionName) {
			if (shortAction.Text == parFunctionName) {
				return true;
			}
			if (longAction.Text == parFunctionName) {
				return true;
			}
			if (doubleAction.Text == parFunctionName) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// The view-box text from GetTextInfo includes the label of shortAction. A change to
		/// shortAction therefore also sends a change for "toString" before passing the message on.
		/// </summary>
		public override void SendMessage(ChangeMessage message) {
			if (message.element == this && message.type == TypeMessage.ChangeValue && message.name == "shortAction") {
				base.SendChangeMessage("toString");
			}
			base.SendMessage(message);
		}
		/// <summary>
		/// Settings are added only when deep is within 1..deepMax. The base call at the end runs at
		/// every depth. With onlyDefault, only settings relevant to the current state are listed.
		/// Otherwise the whole class list is appended.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {
			if (deep <= deepMax && deep > 0) {
				if (onlyDefault) {
					list.AddItem(dataItemList.GetDataItemByName("shortAction"));
					list.AddItem(dataItemList.GetDataItemByName("longAction"));
					list.AddItem(dataItemList.GetDataItemByName("doubleAction"));
					// PIR settings appear only if some connected relay has a PIR action.
					// pirConnection appears when a press can switch the relay off, and
					// pirTimerEnabled when one can switch it on. "relayToggle" counts for both.
					if (IsPirRelayActionExisting()) {
						if (IsRelayOffActionExisitng()) {
							list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
						}
						if (IsRelayOnActionExisitng()) {
							list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
						}
					}
					if (IsTwilightRelayExist()) {
						list.AddItem(dataItemList.GetDataItemByName("twilightConnection"));
					}
					// Offered only when a UDP button input uses this action, and shortAction is
					// not "goToColour".
					if (UseUdpFeedback() && shortAction.Text != "goToColour") {
						list.AddItem(dataItemList.GetDataItemByName("supportUdpFeedback"));
					}
					list.AddItem(dataItemList.GetDataItemByName("delayedAction"));
					// "count_1" shows step 1. "count_2" shows steps 1 and 2. "no" shows neither.
					if (delayedAction.Text == "count_1" || delayedAction.Text == "count_2") {
						list.AddItem(dataItemList.GetDataItemByName("timeDelayStep1"));
						list.AddItem(dataItemList.GetDataItemByName("actionStep1"));
					}
					if (delayedAction.Text == "count_2") {
						list.AddItem(dataItemList.GetDataItemByName("timeDelayStep2"));
						list.AddItem(dataItemList.GetDataItemByName("actionStep2"));
					}
					// onlyInCondition matters only when a condition is connected, because the
					// generated wrapper collects its value from connected switch conditions.
					if (IsConditionConnected) {
						list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
					}
				} else {
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}
		/// <summary>
		/// The two delay settings are shown as time strings made by StringUtil.NumberToTimeString.
		/// Every other descriptor, and a descriptor with a null name, falls through to the base
		/// class. A null descriptor returns null.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor) {
			if (discriptor == null) {
				return null;
			}
			string name = discriptor.Name;
			if (name != null) {
				if (!(name == "timeDelayStep1")) {
					if (name == "timeDelayStep2") {
						return new StringObject(StringUtil.NumberToTimeString(timeDelayStep2.Wert));
					}
				} else {
					return new StringObject(StringUtil.NumberToTimeString(timeDelayStep1.Wert));
				}
			}
			return base.GetDataItemStringObject(discriptor);
		}
		public override string ToString() {
			return "ButtonRelay";
		}
		/// <summary>
		/// "ViewBoxCategory" builds "Name (label of shortAction)". "PropertyControl" gives
		/// "Relais", with the timeAction time added when a user element named AppAction_Sequencer
		/// exists. Any other or null format goes to the base class.
		/// </summary>
		public override string GetTextInfo(string formatText) {
			DataItemDiscriptor dataItemDiscriptor = null;
			DataItemEditor_ListToString dataItemEditor_ListToString = null;
			string result;
			if (formatText != null) {
				if (formatText != "ViewBoxCategory") {
					if (formatText == "PropertyControl") {
						if (UserGetElementByXmlName("AppAction_Sequencer") is AppAction_Sequencer) {
							result = "Relais (" + StringUtil.NumberToTimeString(this.timeAction.Wert) + ")";
							return result;
						}
						result = "Relais";
						return result;
					}
				} else {
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append(Name);
					stringBuilder.Append(" (");
					dataItemDiscriptor = dataItemList.GetDataItemByName("shortAction");
					if (dataItemDiscriptor != null) {
						// The label is found in two steps. The editor maps the stored key to a
						// resource id, and Resource.GetString turns that id into text. If the
						// descriptor or editor is missing, the brackets stay empty.
						dataItemEditor_ListToString = (dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString);
						if (dataItemEditor_ListToString != null) {
							string item = dataItemEditor_ListToString.GetItem(shortAction.Text);
							stringBuilder.Append(Resource.GetString(item));
						}
					}
					stringBuilder.Append(")");
					result = stringBuilder.ToString();
					return result;
				}
			}
			result = base.GetTextInfo(formatText);
			return result;
		}
		/// <summary>
		/// Only AppOutput_Relay elements can be added as children. Anything else, including null,
		/// is refused with -1 and never reaches the base Add.
		/// </summary>
		public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter) {
			if (item != null && item.XmlName == "AppOutput_Relay") {
				return base.Add(item, messageFilter, changeMessageFilter);
			}
			return -1;
		}
		/// <summary>
		/// Delay input is accepted only if it parses as a time string. On success valueString is
		/// rewritten to its normalized form by a round trip through the number, so the editor shows
		/// the canonical text.
		/// </summary>
		public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError) {
			if (name == "timeDelayStep1" || name == "timeDelayStep2") {
				uint num = 0u;
				if (StringUtil.TimeStringToNumber(valueString, ref num)) {
					valueString = StringUtil.NumberToTimeString(num);
					return true;
				}
				return false;
			}
			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
		}
		/// <summary>
		/// The delay settings are parsed the same way as in CheckDataItem and stored as numbers. On
		/// a parse failure this returns false and the stored value is unchanged. Other names go to
		/// the base class.
		/// </summary>
		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError) {
			uint validWert = 0u;
			string itemName;
			if ((itemName = name) != null) {
				if (itemName == "timeDelayStep1") {
					if (StringUtil.TimeStringToNumber(valueString, ref validWert)) {
						timeDelayStep1.ValidWert = validWert;
						return true;
					}
					return false;
				}
				if (itemName == "timeDelayStep2") {
					if (StringUtil.TimeStringToNumber(valueString, ref validWert)) {
						timeDelayStep2.ValidWert = validWert;
						return true;
					}
					return false;
				}
			}
			return base.SetDataItem(name, discriptor, ref valueString, ref parError);
		}
		/// <summary>
		/// The clone gets a new Guid and copies the three press actions, pirConnection and
		/// twilightConnection. Its other settings keep the constructor defaults.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem) {
			AppAction_Button_Relay appAction_Button_Relay = new AppAction_Button_Relay();
			Guid guid = Guid.NewGuid();
			appAction_Button_Relay.guid.ValidText = guid.ToString();
			appAction_Button_Relay.shortAction.SetValidString = shortAction;
			appAction_Button_Relay.longAction.SetValidString = longAction;
			appAction_Button_Relay.doubleAction.SetValidString = doubleAction;
			appAction_Button_Relay.pirConnection.SetValidString = pirConnection;
			appAction_Button_Relay.twilightConnection.SetValidString = twilightConnection;
			AppActionContainer appActionContainer = null;
			// When parSystem is an AppApplication, its action container titles the clone.
			// Otherwise this action's own container is used. With a copy extension, the title is
			// built by StringUtil.MakeCopyString. If no container exists, the clone is left
			// untitled here.
			AppApplication appApplication = parSystem as AppApplication;
			if (appApplication != null) {
				appActionContainer = appApplication.actionContainer;
			} else {
				appActionContainer = ActionContainer;
			}
			if (appActionContainer != null) {
				if (parCopyExtension != null) {
					appActionContainer.ChangeTitel(appAction_Button_Relay, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
				} else {
					appActionContainer.ChangeTitel(appAction_Button_Relay, this.Titel.Text);
				}
			}
			return appAction_Button_Relay;
		}
		/// <summary>
		/// True if any user element is an AppInput_Udp whose XmlName is "AppInput_UdpButton". This
		/// check decides both whether the feedback setting is offered and whether feedback inputs
		/// are wired during declaration.
		/// </summary>
		private bool UseUdpFeedback() {
			for (int i = 0; i < UserCount; i++) {
				AppInput_Udp appInput_Udp = UserGetElement(i) as AppInput_Udp;
				if (appInput_Udp != null && appInput_Udp.XmlName == "AppInput_UdpButton") {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// "Condition" maps to "$global_Cond_" plus the cleaned title. The condition wrappers in
		/// both generators use this name. Every other name returns the array name.
		/// </summary>
		public override string GenerateGetVariableName(string parActionName) {
			if (parActionName == "Condition") {
				return "$global_Cond_" + StringUtil.Cleanup(titel.Text);
			}
			return GenerateGetArrayName();
		}
		/// <summary>
		/// Each connected AppInput_CouplerButton is fetched by index until one is missing. A
		/// warning is added for every press kind this action uses that the input does not enable.
		/// The method then always returns true, so these warnings never stop generation.
		/// </summary>
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error) {
			int i = 0;
			while (true) {
				AppInput_CouplerButton appInput_CouplerButton = UserGetElementByXmlName("AppInput_CouplerButton", i) as AppInput_CouplerButton;
				if (appInput_CouplerButton == null) {
					break;
				}
				if (shortAction.Text != "nothing" && !appInput_CouplerButton.EnableShortPress()) {
					error.AddWarning("Kurzdruck wird benötigt aber nicht vom Input unterstützt", this);
				}
				if (longAction.Text != "nothing" && !appInput_CouplerButton.EnableLongPress()) {
					error.AddWarning("Langdruck wird benötigt aber nicht vom Input unterstützt", this);
				}
				if (doubleAction.Text != "nothing" && !appInput_CouplerButton.EnableDoublePress()) {
					error.AddWarning("Doppeldruck wird benötigt aber nicht vom Input unterstützt", this);
				}
				i++;
			}
			// When UDP feedback applies and is enabled, each UDP button user is registered as a
			// feedback input on each child relay output.
			if (UseUdpFeedback() && supportUdpFeedback.Wert) {
				foreach (Element item in container) {
					AppOutput_Relay appOutput_Relay = item as AppOutput_Relay;
					if (appOutput_Relay != null) {
						for (int j = 0; j < UserCount; j++) {
							AppInput_UdpButton appInput_UdpButton = UserGetElement(j) as AppInput_UdpButton;
							if (appInput_UdpButton != null) {
								appOutput_Relay.AddFeedbackInput(appInput_UdpButton);
							}
						}
					}
				}
			}
			i = 0;
			while (GetStateVariableForMultiToggleOnInput(i) != null) {
				i++;
			}
			return true;
		}
		public override bool GenerateExistInlineEventBralatix() {
			return true;
		}
		/// <summary>
		/// The written script reads the button event into a global named from the cleaned title. It
		/// then translates the event through the control device event table. Next comes an optional
		/// condition If, followed by separate If blocks for the values 1, 4 and 8. tab is raised by
		/// 2 for each open block and lowered again before its EndIf.
		/// </summary>
		public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error) {
			int delayMs = 0;
			string par = "$global_" + StringUtil.Cleanup(titel.Text);
			bool hasShortPressBlock = false;
			bool conditionIfOpened = false;
			bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + par + " )");
			bralatixData.AddBralatixSourceLine(tab, "ButtonValueTranslation( $global_ControlDeviceEventTable[], " + par + " )");
			// The short-press If is also needed when shortAction is "nothing". Changing the
			// twilight connection or running a delayed step still requires code on a short press.
			if (shortAction.Text != "nothing" || twilightConnection.Text != "noChange") {
				hasShortPressBlock = true;
			}
			if ((delayedAction.Text == "count_1" || delayedAction.Text == "count_2") && actionStep1.Text != "noChange") {
				hasShortPressBlock = true;
			}
			if (delayedAction.Text == "count_2" && actionStep2.Text != "noChange") {
				hasShortPressBlock = true;
			}
			// Condition wrapper. The variable is reset to 0, and each connected switch condition
			// adds to conditionValue the value it expects. The whole handler runs only when the captured
			// state equals that total.
			if (onlyInCondition.Wert) {
				string conditionVariable = GenerateGetVariableName("Condition");
				int conditionValue = 0;
				bralatixData.AddBralatixSourceLine(tab, conditionVariable + " = 0");
				int conditionIndex = 0;
				while (true) {
					AppAction appAction = GenerateHelper_GetNextConnectedActionSwitchCondition(conditionIndex);
					if (appAction == null) {
						break;
					}
					if (!appAction.GenerateConditionCaptureState(conditionVariable, bralatixData, tab, error, ref conditionValue)) {
						return false;
					}
					conditionIndex++;
				}
				bralatixData.AddBralatixSourceLine(tab, "If( " + conditionVariable + " == " + conditionValue.ToString() + " )");
				tab += 2;
				conditionIfOpened = true;
			}
			if (hasShortPressBlock) {
				bralatixData.AddBralatixSourceLine(tab, "If( " + par + " == 1 )     //only short press");
				tab += 2;
				// When shortAction is "nothing" or "noChange", the helper writes no relay line. It
				// still writes PIR, twilight and feedback lines.
				if (!HelperGenerationAddBralatixAction(bralatixData, tab, shortAction.Text, error)) {
					return false;
				}
				if (delayedAction.Text == "count_1" || delayedAction.Text == "count_2") {
					// A delay value is multiplied by 1000 before it is written. The default of 300
					// gives "Delay( 300000 )". Step 2 runs after step 1 in the same block, so the
					// two delays add up.
					delayMs = (int)timeDelayStep1.Wert * 1000;
					bralatixData.AddBralatixSourceLine(tab, "Delay( " + delayMs.ToString() + " )");
					if (!HelperGenerationAddBralatixAction(bralatixData, tab, actionStep1.Text, error)) {
						return false;
					}
				}
				if (delayedAction.Text == "count_2") {
					delayMs = (int)timeDelayStep2.Wert * 1000;
					bralatixData.AddBralatixSourceLine(tab, "Delay( " + delayMs.ToString() + " )");
					if (!HelperGenerationAddBralatixAction(bralatixData, tab, actionStep2.Text, error)) {
						return false;
					}
				}
				// Restoring tab before the EndIf keeps the long and double blocks at the same
				// level as the short one.
				tab -= 2;
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
			}
			if (longAction.Text != "nothing") {
				bralatixData.AddBralatixSourceLine(tab, "If( " + par + " == 4 )     //only long press");
				// The inner lines get tab + 2 through a cast copy, and tab itself is not changed.
				// No restore is needed before the EndIf.
				if (!HelperGenerationAddBralatixAction(bralatixData, (byte)(tab + 2), longAction.Text, error)) {
					return false;
				}
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
			}
			if (doubleAction.Text != "nothing") {
				bralatixData.AddBralatixSourceLine(tab, "If( " + par + " == 8 )     //only double press");
				if (!HelperGenerationAddBralatixAction(bralatixData, (byte)(tab + 2), doubleAction.Text, error)) {
					return false;
				}
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
			}
			// The condition If is closed after all press blocks, so every block runs only when the
			// condition matches.
			if (conditionIfOpened) {
				tab -= 2;
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
			}
			return true;
		}
		/// <summary>
		/// Writes the script lines for one action key. "relayToggle" writes a single mask toggle
		/// for all connected relays. "relayOn" and "relayOff" write one line per child relay, by
		/// relay index. Afterwards it adds PIR lines for relays that have a PIR action, then
		/// twilight lines, then relay feedback lines.
		/// </summary>
		private bool HelperGenerationAddBralatixAction(BralatixData bralatixData, byte tab, string parAction, ErrorContainer error) {
			AppAction_Pir_Relay appAction_Pir_Relay = null;
			StringContainer stringContainer = null;
			if (parAction == "relayToggle") {
				byte relayMask = HelperGetRelayMask();
				// A mask of 0 means no relay output is connected. Generation stops with an error,
				// and the callers then return false.
				if (relayMask == 0) {
					error.AddError("No relay output connected", this);
					return false;
				}
				string toggleStateVariable = null;
				int toggleIndex = 0;
				// The loop walks state variables by index until null, but only the first one
				// (index 0) is used. Without any, the toggle line has no state argument.
				while (true) {
					string stateVariableForMultiToggleOnInput = GetStateVariableForMultiToggleOnInput(toggleIndex);
					if (stateVariableForMultiToggleOnInput == null) {
						break;
					}
					if (toggleIndex == 0) {
						toggleStateVariable = stateVariableForMultiToggleOnInput;
					}
					toggleIndex++;
				}
				if (string.IsNullOrEmpty(toggleStateVariable)) {
					bralatixData.AddBralatixSourceLine(tab, "RelayToggleMask( " + relayMask.ToString() + " )");
				} else {
					bralatixData.AddBralatixSourceLine(tab, "RelayToggleMask( " + relayMask.ToString() + ", " + toggleStateVariable + " )");
				}
			}
			foreach (Element item in container) {
				AppOutput_Relay appOutput_Relay = item as AppOutput_Relay;
				if (appOutput_Relay != null) {
					switch (parAction) {
					case "relayOn":
						bralatixData.AddBralatixSourceLine(tab, "RelayOn( " + appOutput_Relay.relayIndex.Wert.ToString() + " )");
						break;
					case "relayOff":
						bralatixData.AddBralatixSourceLine(tab, "RelayOff( " + appOutput_Relay.relayIndex.Wert.ToString() + " )");
						break;
					}
					// PIR array names are collected while walking the relays. Their handling lines
					// are written only after the twilight line.
					appAction_Pir_Relay = GetPirRelayActionByRelayNumber(appOutput_Relay.relayIndex.Wert);
					if (appAction_Pir_Relay != null) {
						string pirArrayName = appAction_Pir_Relay.GenerateGetArrayName();
						if (stringContainer == null) {
							stringContainer = new StringContainer();
						}
						stringContainer.Add(pirArrayName);
					}
				}
			}
			GenerationAddTwilightConnection(bralatixData, tab);
			if (stringContainer != null) {
				for (int i = 0; i < stringContainer.Count; i++) {
					string pirArrayName = stringContainer[i];
					// The PIR mode is 0 for "pir_Disabled", 2 for "pir_Enabled", and 1 otherwise,
					// including the default "pir_Enabled_30s". The timer-off flag is the inverse
					// of pirTimerEnabled. A PIR action found for two relays is written twice.
					byte pirMode = 1;
					if (pirConnection.Text == "pir_Disabled") {
						pirMode = 0;
					}
					if (pirConnection.Text == "pir_Enabled") {
						pirMode = 2;
					}
					byte pirTimerOff = 0;
					if (!pirTimerEnabled.Wert) {
						pirTimerOff = 1;
					}
					bralatixData.AddBralatixSourceLine(tab, "PirRelayHandleAfterButton( " + pirArrayName + "[], " + pirMode.ToString() + ", " + pirTimerOff.ToString() + " )");
				}
			}
			HelperAddRelayFeedbackBralatix(tab, bralatixData, error);
			return true;
		}
		/// <summary>
		/// Uses the first twilight action found on a child output. "off" writes enable 0 and "on"
		/// writes enable 1. "noChange", any other value, or no twilight action writes nothing.
		/// </summary>
		private void GenerationAddTwilightConnection(BralatixData bralatixData, byte tab) {
			AppAction_TwilightCondition_Relay twilightRelay = GetTwilightRelay();
			if (twilightRelay != null) {
				string twilightArrayName = twilightRelay.GenerateGetArrayName();
				string connection = twilightConnection.Text;
				if (!(connection == "off")) {
					if (!(connection == "on")) {
						return;
					}
				} else {
					bralatixData.AddBralatixSourceLine(tab, "TwilightRelayEnable( " + twilightArrayName + "[], 0 )");
					return;
				}
				bralatixData.AddBralatixSourceLine(tab, "TwilightRelayEnable( " + twilightArrayName + "[], 1 )");
			}
		}
		/// <summary>
		/// Writes the relay-mask check for a toggle state variable, using the same condition
		/// wrapper as the press handler. The case check may open openedIfCount nested Ifs. These are closed
		/// first, and the condition If is closed last, so the nesting order is kept.
		/// </summary>
		public override bool AddToggleCheckStateVariableBralatix(string parVariableName, BralatixData bralatixData, ref byte tab, ErrorContainer error) {
			// Set true only when the condition If is opened, so that exactly one extra EndIf is
			// written at the end.
			bool result = false;
			if (onlyInCondition.Wert) {
				string conditionVariable = GenerateGetVariableName("Condition");
				int conditionValue = 0;
				bralatixData.AddBralatixSourceLine(tab, conditionVariable + " = 0");
				int conditionIndex = 0;
				AppAction appAction;
				while (true) {
					appAction = GenerateHelper_GetNextConnectedActionSwitchCondition(conditionIndex);
					if (appAction == null) {
						break;
					}
					if (!appAction.GenerateConditionCaptureState(conditionVariable, bralatixData, tab, error, ref conditionValue)) {
						return false;
					}
					conditionIndex++;
				}
				bralatixData.AddBralatixSourceLine(tab, "If( " + conditionVariable + " == " + conditionValue.ToString() + " )");
				tab += 2;
				result = true;
			}
			byte openedIfCount = 0;
			AppAction_Case propActionCase = base.PropActionCase;
			if (propActionCase != null) {
				// The case check adds to openedIfCount for each If it opens, and it may move tab.
				// The loop below closes exactly that many Ifs before the condition wrapper.
				propActionCase.GenerateCaseCheckForIf(bralatixData, ref tab, ref openedIfCount, error);
			}
			byte relayMask = HelperGetRelayMask();
			bralatixData.AddBralatixSourceLine(tab, "CheckIfRelayMaskOn( " + parVariableName + ", " + relayMask.ToString() + " )");
			for (int i = 0; i < openedIfCount; i++) {
				tab -= 2;
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
			}
			if (result) {
				tab -= 2;
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
			}
			return true;
		}
		/// <summary>
		/// True when any press can switch the relay off, counting "relayToggle".
		/// FillDataItemDiscriptorList uses this to decide whether to show pirConnection.
		/// </summary>
		private bool IsRelayOffActionExisitng() {
			if (shortAction.Text == "relayOff" || shortAction.Text == "relayToggle") {
				return true;
			}
			if (longAction.Text == "relayOff" || longAction.Text == "relayToggle") {
				return true;
			}
			if (doubleAction.Text == "relayOff" || doubleAction.Text == "relayToggle") {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same as the off check but for switching on, with "relayToggle" again counted. It decides
		/// whether pirTimerEnabled is shown.
		/// </summary>
		private bool IsRelayOnActionExisitng() {
			if (shortAction.Text == "relayOn" || shortAction.Text == "relayToggle") {
				return true;
			}
			if (longAction.Text == "relayOn" || longAction.Text == "relayToggle") {
				return true;
			}
			if (doubleAction.Text == "relayOn" || doubleAction.Text == "relayToggle") {
				return true;
			}
			return false;
		}
		/// <summary>
		/// True as soon as any child relay output has a PIR action connected to its relay index.
		/// </summary>
		private bool IsPirRelayActionExisting() {
			foreach (Element item in container) {
				AppOutput_Relay appOutput_Relay = item as AppOutput_Relay;
				if (appOutput_Relay != null) {
					AppAction_Pir_Relay pirRelayActionByRelayNumber = GetPirRelayActionByRelayNumber(appOutput_Relay.relayIndex.Wert);
					if (pirRelayActionByRelayNumber != null) {
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Scans AppAction_Pir_Relay entries in the application's action container by index until
		/// the lookup returns null. It returns the first one connected to the given relay number.
		/// It returns null without an application or without a match.
		/// </summary>
		private AppAction_Pir_Relay GetPirRelayActionByRelayNumber(int parRelayNumber) {
			int num = 0;
			AppApplication appApplication = Application;
			if (appApplication != null) {
				while (true) {
					AppAction_Pir_Relay appAction_Pir_Relay = appApplication.actionContainer.GetElementByXmlName("AppAction_Pir_Relay", num) as AppAction_Pir_Relay;
					if (appAction_Pir_Relay == null) {
						break;
					}
					if (appAction_Pir_Relay.HelperIsRelayConnected(parRelayNumber)) {
						return appAction_Pir_Relay;
					}
					num++;
				}
			}
			return null;
		}
		/// <summary>
		/// Checks the child outputs by position for one whose users include an
		/// AppAction_TwilightCondition_Relay. It returns true on the first hit.
		/// </summary>
		private bool IsTwilightRelayExist() {
			for (int i = 0; i < Count; i++) {
				AppOutput appOutput = GetElement(i) as AppOutput;
				if (appOutput != null && appOutput.UserGetElementByXmlName("AppAction_TwilightCondition_Relay") != null) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Uses the same search as IsTwilightRelayExist but returns the first twilight action
		/// found, or null when none exists.
		/// </summary>
		private AppAction_TwilightCondition_Relay GetTwilightRelay() {
			for (int i = 0; i < Count; i++) {
				AppOutput appOutput = GetElement(i) as AppOutput;
				if (appOutput != null) {
					AppAction_TwilightCondition_Relay appAction_TwilightCondition_Relay = appOutput.UserGetElementByXmlName("AppAction_TwilightCondition_Relay") as AppAction_TwilightCondition_Relay;
					if (appAction_TwilightCondition_Relay != null) {
						return appAction_TwilightCondition_Relay;
					}
				}
			}
			return null;
		}
	}
}
