/*
 * Defines a relay action that, when an input fires, switches its connected relay outputs on, off
 * or by toggle, and generates the matching Bralatix script lines. InitClass builds a static
 * descriptor list once, describing the editable properties. Each instance binds its Valid* fields
 * to those descriptors and registers them in dataItems. The editor decides which properties to
 * show from the action's links: a sequencer user exposes timing, PIR relay actions on the same
 * relays expose PIR options, and twilight relay actions linked to the outputs expose the twilight
 * option. Code generation walks the child relay outputs, then adds twilight and PIR follow-up
 * calls and relay feedback.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace DaliApplication
	{
	/// <summary />
	public class AppAction_Impuls_Relay : AppAction
		{
		/// <summary>
		/// Shared by all instances and filled once by InitClass. The constructor reads descriptors
		/// from it by name, so it must be built before any field is created.
		/// </summary>
		static Common.DataItemDiscriptorList dataItemList = null;

		/// <summary />
		public Common.ValidString action;
		/// <summary />
		public Common.ValidString pirConnection;
		/// <summary />
		public Common.ValidBool pirTimerEnabled;
		/// <summary />
		public Common.ValidString twilightConnection;

		/// <summary />
		public Common.ValidBool onlyInCondition;

		///<summary />
		public static void InitClass()
			{
			// The null guard makes repeated calls harmless, since the list is built only on the
			// first call.
			if(dataItemList == null)
				{
				Common.DataItemDiscriptor discriptor = null;                

				dataItemList = new Common.DataItemDiscriptorList();
				dataItemList.AddItem(new Common.DataItemDiscriptor("guid", 150));
				dataItemList.AddItem(new Common.DataItemDiscriptor("titel", 150));
				dataItemList.AddItem(new Common.DataItemDiscriptor("toString", 150));

				// Both timeAction and timeDelay go into the list, but only timeAction is backed by
				// a field. timeDelay is read and written through the connected sequencer in
				// GetDataItemStringObject and SetDataItem.
				discriptor = new Common.DataItemDiscriptor("timeAction", "IDS_P_TimeAction", "IDS_C_Timing", 75);
				dataItemList.AddItem(discriptor);

				discriptor = new Common.DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75);
				dataItemList.AddItem(discriptor);

				discriptor = new Common.DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", Common.TypeTranslation.ByList);
				// The first argument of each AddItem is the exact key that
				// FillDataItemDiscriptorList and the Bralatix generator compare action.Text
				// against. The second is the resource id shown to the user.
				Common.DataItemEditor_ListToString dataItemEditorListToString = new Common.DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = dataItemEditorListToString;
				dataItemEditorListToString.AddItem("nothing", "IDS_V_Nothing");
				dataItemEditorListToString.AddItem("relayOn", "IDS_V_RelayOn");
				dataItemEditorListToString.AddItem("relayOff", "IDS_V_RelayOff");
				dataItemEditorListToString.AddItem("relayToggle", "IDS_V_RelayToggle");
				dataItemList.AddItem(discriptor);

				//Pir
				discriptor = new Common.DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", Common.TypeTranslation.ByList);
				dataItemEditorListToString = new Common.DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = dataItemEditorListToString;
				// GenerateAddInlineEventBralatixSub maps pir_Disabled to PIR mode 0 and
				// pir_Enabled to 2. pir_Enabled_30s, and any other text, gives 1.
				dataItemEditorListToString.AddItem("pir_Disabled", "IDS_V_PirDisabled");
				dataItemEditorListToString.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
				dataItemEditorListToString.AddItem("pir_Enabled", "IDS_V_PirEnabled");
				dataItemList.list.Add(discriptor);

				discriptor = new Common.DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
				discriptor.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);

				//Twilight
				discriptor = new Common.DataItemDiscriptor("twilightConnection", "IDS_P_TwiligtConnection", "IDS_C_Extended", Common.TypeTranslation.ByList);
				dataItemEditorListToString = new Common.DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = dataItemEditorListToString;
				// Only off and on produce a TwilightRelayEnable line in
				// GenerationAddTwilightConnection; noChange emits nothing.
				dataItemEditorListToString.AddItem("noChange", "IDS_V_NoChange");
				dataItemEditorListToString.AddItem("off", "IDS_Off");
				dataItemEditorListToString.AddItem("on", "IDS_V_On");
				dataItemList.list.Add(discriptor);

				// onlyInCondition
				discriptor = new Common.DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
				discriptor.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);
				}
			}

		/// <summary />
		public AppAction_Impuls_Relay() : base()
			{
			if(dataItemList == null)
				{
				InitClass();
				}

			// Elements are looked up by their xml name string, as this class does for
			// AppAction_Sequencer, AppAction_Pir_Relay and AppOutput_Relay.
			this.xmlName = "AppAction_Impuls_Relay";
			this.name = "IDS_N_ActionImpulsRelay";

			// Each field is bound to its shared descriptor and added to dataItems. timeDelay gets
			// no field because its value is kept by the sequencer.
			this.guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			this.dataItems.Add(this.guid);
			this.titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			this.dataItems.Add(this.titel);
			this.timeAction = new Common.ValidDouble(dataItemList.GetDataItemByName("timeAction"), this);
			this.timeAction.ValidWert = 0;
			this.dataItems.Add(this.timeAction);

			this.action = new Common.ValidString(dataItemList.GetDataItemByName("action"), this);
			// The defaults are relayToggle, pir_Enabled_30s, PIR timer on, twilight noChange and
			// no condition limit.
			this.action.ValidText = "relayToggle";
			this.dataItems.Add(this.action);

			this.pirConnection = new Common.ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
			this.pirConnection.ValidText = "pir_Enabled_30s";
			this.dataItems.Add(this.pirConnection);
			this.pirTimerEnabled = new Common.ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
			this.pirTimerEnabled.ValidWert = true;
			this.dataItems.Add(this.pirTimerEnabled);

			this.twilightConnection = new Common.ValidString(dataItemList.GetDataItemByName("twilightConnection"), this);
			this.twilightConnection.ValidText = "noChange";
			this.dataItems.Add(this.twilightConnection);

			this.onlyInCondition = new Common.ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
			this.onlyInCondition.ValidWert = false;
			this.dataItems.Add(this.onlyInCondition);
			}

		/// <summary />
		public override string TitelBase { get { return "ActRelay"; } }

		///<summary />
		public override void SendMessage(Common.ChangeMessage message)
			{
			// Only value changes of this element's own timing or action properties are handled,
			// because they feed the displayed text, so they raise a toString change message. The
			// base class receives every message either way.
			if(message.element == this)
				{
				if(message.type == Common.TypeMessage.ChangeValue)
					{
					switch(message.name)
						{
						case "timeAction":
						case "timeDelay":
						case "action":
							this.SendChangeMessage("toString");
							break;
						}
				}
			}

			base.SendMessage(message);
			}

		/// <summary />
		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
			{
			// Properties are added only while deep lies in 1..deepMax, and the base class is
			// called in every case.
			if((deep <= deepMax) && (deep > 0))
				{
				if(onlyDefault)
					{
					// In the default view the timing fields appear only when a sequencer uses this
					// action.
					if(this.UserGetElementByXmlName("AppAction_Sequencer") != null)
						{
						list.AddItem(dataItemList.GetDataItemByName("timeDelay"));
						list.AddItem(dataItemList.GetDataItemByName("timeAction"));
						}
					list.AddItem(dataItemList.GetDataItemByName("action"));
					if(this.IsPirRelayActionExisting() == true)
						{
						// The PIR connection matters for actions that can switch off (relayOff,
						// relayToggle), and the PIR timer for those that can switch on (relayOn,
						// relayToggle). So relayToggle shows both and nothing shows neither.
						if((this.action.Text == "relayOff") || (this.action.Text == "relayToggle"))
							{
							list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
							}
						if((this.action.Text == "relayOn") || (this.action.Text == "relayToggle"))
							{
							list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
							}
						}
						// The twilight option is offered when any connected output is used by a
						// twilight condition relay action, independent of the PIR check.
						if(this.IsTwilightRelayExist() == true)
							{
							list.AddItem(dataItemList.GetDataItemByName("twilightConnection"));
							}
					}
				else
					{
					// The full view adds the whole shared list, including timeDelay and the
					// toString entry.
					list.AddList(dataItemList);
					}
				}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
			}

		/// <summary />
		public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
			{
			if(discriptor == null)
				{
				return null;
				}

			switch(discriptor.Name)
				{
				case "timeDelay":
					{
					// The delay is stored per action in the sequencer, so without a sequencer user
					// the result is null.
					AppAction_Sequencer appAction_Sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
					if(appAction_Sequencer != null)
						{
						return new Common.StringObject(Common.StringUtil.NumberToTimeString(appAction_Sequencer.GetDelay(this)));
						}
					}
					return null;

				case "timeAction":
					// The action time is shown formatted and wrapped in parentheses.
					return new Common.StringObject("(" + Common.StringUtil.NumberToTimeString(this.timeAction.Wert) + ")");
			
				case "actionInfo":
					// Forwards to the overload taking a name, asking for action.
					return this.GetDataItemStringObject("action");
				}
			return base.GetDataItemStringObject(discriptor);
			}

		/// <summary />
		public override String ToString()
			{
			StringBuilder stringBuilder = new StringBuilder();

			stringBuilder.Append("Relay");
			if(this.UserGetElementByXmlName("AppAction_Sequencer") != null)
				{
				stringBuilder.Append(" (");
				stringBuilder.Append(Common.StringUtil.NumberToTimeString(this.timeAction.Wert));
				stringBuilder.Append(")");
				}

			return "Relay";
			}

		/// <summary />
		public override string GetTextInfo(string formatText)
			{
			Common.DataItemDiscriptor dataItemDiscriptor = null;
			Common.DataItemEditor_ListToString dataItemEditorListToString = null;
			string retVal;

			if(formatText != null)
				{
				switch(formatText)
					{
					case "PropertyControl":
						{
						// PropertyControl gives the localized relay label, with the action time in
						// parentheses appended only when a sequencer uses this action.
						retVal = Common.Resource.GetString("IDS_Relay");
						if(this.UserGetElementByXmlName("AppAction_Sequencer") is AppAction_Sequencer)
							{
							return retVal + " (" + Common.StringUtil.NumberToTimeString(this.timeAction.Wert) + ")";
							}
						return retVal;
						}

					case "SequencerInfo":
						{
						// SequencerInfo maps the stored key back to its resource id through the
						// action list editor and localizes it. If the descriptor or editor is
						// missing, it falls through to the base class.
						dataItemDiscriptor = dataItemList.GetDataItemByName("action");
						if(dataItemDiscriptor != null)
							{
							dataItemEditorListToString = dataItemDiscriptor.DataItemEditor as Common.DataItemEditor_ListToString;
							if(dataItemEditorListToString != null)
								{
								retVal = dataItemEditorListToString.GetItem(this.action.Text);
								return Common.Resource.GetString(retVal);
								}
							}
						}
						break;

					case "ViewBoxCategory":
						{
						// ViewBoxCategory builds Name (localized action). When the editor cannot
						// be found, the parentheses stay empty.
						StringBuilder stringBuilder = new StringBuilder();
						stringBuilder.Append(this.Name);
						stringBuilder.Append(" (");

						dataItemDiscriptor = dataItemList.GetDataItemByName("action");
						if(dataItemDiscriptor != null)
							{
							dataItemEditorListToString = dataItemDiscriptor.DataItemEditor as Common.DataItemEditor_ListToString;
							if(dataItemEditorListToString != null)
								{
								retVal = dataItemEditorListToString.GetItem(this.action.Text);
								stringBuilder.Append(Common.Resource.GetString(retVal));
								}
							}

							stringBuilder.Append(")");
						return stringBuilder.ToString();
						}
					}
				}

			return base.GetTextInfo(formatText);
			}

		/// <summary />
		public override int Add(Common.Element item, Common.TypeMessageFilter messageFilter, Common.StringContainer changeMessageFilter)
			{
			//test content
			if(item != null)
				{
				// Only relay outputs may be attached as children. Anything else, including null,
				// is rejected with -1 and never reaches the base container.
				if(item.XmlName == "AppOutput_Relay")
					{
					//OK
					return base.Add(item, messageFilter, changeMessageFilter);
					}
				}

			return -1;
			}

		/// <summary />
		public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
			{
			// The clone gets a new guid so it does not share identity with the source, and the
			// remaining properties are copied value by value.
			AppAction_Impuls_Relay retVal = new AppAction_Impuls_Relay();

			Guid guid = Guid.NewGuid();
			retVal.guid.ValidText = guid.ToString();

			retVal.timeAction.SetValidDouble = this.timeAction;
			retVal.action.SetValidString = this.action;
			retVal.pirConnection.SetValidString = this.pirConnection;
			retVal.twilightConnection.SetValidString = this.twilightConnection;
			retVal.pirTimerEnabled.ValidWert = this.pirTimerEnabled.Wert;
			retVal.onlyInCondition.ValidWert = this.onlyInCondition.Wert;

			AppActionContainer actionContainer = null;
			// Titles are resolved in the application's action container when an AppApplication is
			// passed, otherwise in the container holding this action. With neither, no title is
			// set here.
			AppApplication appApplication = parSystem as AppApplication;

			if(appApplication != null)
				{
				actionContainer = appApplication.actionContainer;
				}
			else
				{
				actionContainer = this.ActionContainer;
				}

			if(actionContainer != null)
				{
				if(parCopyExtension != null)
					{
					// With an extension the new title is derived from the current one. Without
					// one, a trailing underscore index is stripped and AutoTitel titles the clone
					// from that base.
					string neuerName = Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension);
					actionContainer.ChangeTitel(retVal, neuerName);
					}
				else
					{
					string tmpTitel = Common.StringUtil.RemoveIndexWithUnderscore(this.Titel.Text);
					actionContainer.AutoTitel(retVal, tmpTitel, true, true);
					}
				}

			return retVal;
			}

		/// <summary />
		public override Common.ButtonParameterContainer GetButtonParameterContainer()
			{
			Common.ButtonParameterContainer retVal = base.GetButtonParameterContainer();

			// The duplicate button is offered only for actions that a sequencer uses.
			if(this.IsConnectedToSequencer())
				{
				string tipString = Common.Resource.GetString("IDS_Copy");
				Image image = Common.Resource.GetBitmap("Button_Copy1", "LibrarySyrovio");
				retVal.Add(tipString, image, this.DlgButtonDuplicateAction);
				}

			return retVal;
			}

		/// <summary />
		public virtual void DlgButtonDuplicateAction(object sender, EventArgs e)
			{
			AppApplication appApplication = Application;
			if(appApplication != null)
				{
				// Combination checks are suspended while the clone is added and linked, and
				// CheckChangeCombination runs once at the end.
				appApplication.CheckChangeCombinationSuspend();
				
				// Cloned with no extension and no system, so the clone is titled through this
				// action's own container.
				AppAction_Impuls_Relay parCloneAction = this.MakeClone(null, null) as AppAction_Impuls_Relay;
				parCloneAction.timeAction.ValidWert = (ushort)(timeAction.wert + 10); // +10 = Sequencer-C9-Bug

				// Every user of this action that is an input or an action is connected to the
				// clone. Every output of this action is then attached to the clone, so the
				// duplicate is wired like the original.
				appApplication.actionContainer.Add(parCloneAction);

				int index = 0;
				for(index = 0; index < this.UserCount; index++)
					{
					AppInput appInput = this.UserGetElement(index) as AppInput;
					if(appInput != null)
						{
						appInput.Add(parCloneAction);
						}
					else
						{
						AppAction appAction = this.UserGetElement(index) as AppAction;
						if(appAction != null)
							{
							appAction.Add(parCloneAction);
							}
						}
					}

				for(index = 0; index < this.Count; index++)
					{
					AppOutput appOutput = this.GetElement(index) as AppOutput;
					if(appOutput != null)
						{
						parCloneAction.Add(appOutput);
						}
					}

				appApplication.CheckChangeCombination();
				}
			}

		/// <summary />
		public override bool CheckDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
			{
			// Time fields are validated by parsing. On success valueString is rewritten in the
			// formatter's output, so the editor shows the normalized text.
			if((name == "timeAction") || (name == "timeDelay"))
				{
				double retVal = 0;
				if(Common.StringUtil.TimeStringToNumber(valueString, ref retVal) == true)
					{
					valueString = Common.StringUtil.NumberToTimeString(retVal);
					return true;
					}
				else
					{
					return false;
					}
				}

			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
			}

		/// <summary />
		public override bool SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
			{
			double tmpWert = 0;

			switch(name)
				{
				case "timeAction":
					{
					if(Common.StringUtil.TimeStringToNumber(valueString, ref tmpWert) == true)
						{
						this.timeAction.ValidWert = tmpWert;
						return true;
						}
					else
						{
						return false;
						}
					}

				case "timeDelay":
					{
					// timeDelay is written into the sequencer, then read back and formatted, so
					// valueString shows what the sequencer holds. Without a sequencer the set
					// fails.
					AppAction_Sequencer appAction_Sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
					if(appAction_Sequencer != null)
						{
						if(Common.StringUtil.TimeStringToNumber(valueString, ref tmpWert) == true)
							{
							appAction_Sequencer.SetDelay(this, tmpWert);
							tmpWert = appAction_Sequencer.GetDelay(this);
							valueString = Common.StringUtil.DoubleToTimeDelayString(tmpWert);
							return true;
							}
						else
							{
							return false;
							}
						}
					else
						{
						return false;
						}
					}

				default:
					return base.SetDataItem(name, discriptor, ref valueString, ref parError);
				}
			}

		private bool IsConnectedToSequencer()
			{
			if(this.UserGetElementByXmlName("AppAction_Sequencer") != null)
				{
				return true;
				}
			else
				{
				return false;
				}
			}

		/// <summary />
		public override bool GenerateExistInlineEventBralatix()
			{
			return true;
			}

		/// <summary />
		public override bool GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, Common.ErrorContainer error)
			{
			AppAction_Pir_Relay parAppAction_Pir_Relay = null;
			int index = 0;
			Common.StringContainer strcPir_Relay = null;

			// Switching code is written only if the action does something or a twilight change is
			// requested. The relay feedback at the end is added in every case.
			if((this.action.Text != "nothing") || (this.twilightConnection.Text != "noChange"))
				{
				//Relay Toggle
				#region
				if(this.action.Text == "relayToggle")
					{
					// Toggle is emitted once for all relays as a bit mask. A zero mask means no
					// relay output is connected, and generation stops with an error.
					byte relayMask = this.HelperGetRelayMask();
					if(relayMask == 0)
						{
						error.AddError("No relay output connected", this);
						return false;
						}

					bralatixData.AddBralatixSourceLine(tab, "RelayToggleMask( " + relayMask.ToString() + " )");
					}
				#endregion

				// Each child relay gets its own RelayOn or RelayOff line; nothing and relayToggle
				// emit no per-relay line here.
				foreach(Common.Element element in container)
					{
					AppOutput_Relay tmpAppOutput_Relay = element as AppOutput_Relay;
					if(tmpAppOutput_Relay != null)
						{
						switch(this.action.Text)
							{
							#region
							case "relayOn":
								#region
								bralatixData.AddBralatixSourceLine(tab, "RelayOn( " + tmpAppOutput_Relay.relayIndex.Wert.ToString() + " )");
								#endregion
								break;

							case "relayOff":
								#region
								bralatixData.AddBralatixSourceLine(tab, "RelayOff( " + tmpAppOutput_Relay.relayIndex.Wert.ToString() + " )");
								#endregion
								break;

							case "nothing":
								break;

							case "relayToggle":
								break;
							#endregion
							}

						//Feedback for Pir & Relay 
						#region
						parAppAction_Pir_Relay = GetPirRelayActionByRelayNumber(tmpAppOutput_Relay.relayIndex.Wert);
						if(parAppAction_Pir_Relay != null)
							{
							string strPir_Relay = parAppAction_Pir_Relay.GenerateGetArrayName();
							if(strcPir_Relay == null)
								{
								strcPir_Relay = new Common.StringContainer();
								}
							strcPir_Relay.Add(strPir_Relay);
							}
						#endregion
						}
					}

				//Twilight Connection (List<Relay>)
				#region
				GenerationAddTwilightConnection(bralatixData, tab);
				#endregion

				//Connection Relay to Pir
				#region
				if(strcPir_Relay != null)
					{
					// For example, pirConnection pir_Enabled with pirTimerEnabled false gives
					// pirMode 2 and timerMode 1, which writes PirRelayHandleAfterButton( name[],
					// 2, 1 ) once per recorded name.
					for(index = 0; index < strcPir_Relay.Count; index++)
						{
						string tmpPir_Relay = strcPir_Relay[index];

						byte pirMode = 1; // PirModeEnabled30s
						if(this.pirConnection.Text == "pir_Disabled")
							pirMode = 0;
						if(this.pirConnection.Text == "pir_Enabled")
							pirMode = 2;

						byte timerMode = 0;
						if(!this.pirTimerEnabled.Wert)
							timerMode = 1;
						
						bralatixData.AddBralatixSourceLine(tab, "PirRelayHandleAfterButton( " + tmpPir_Relay + "[], " + pirMode.ToString() + ", " + timerMode.ToString() + " )");
						}
					}
				#endregion
				}

			HelperAddRelayFeedbackBralatix(tab, bralatixData, error);

			return true;
			}

		private void GenerationAddTwilightConnection(Bralatix.BralatixData bralatixData, byte tab)
			{
			// Only the first twilight relay action found through the outputs is used. With
			// noChange, or with no such action, nothing is emitted.
			AppAction_TwilightCondition_Relay parAppAction_Twilight_Relay = this.GetTwilightRelay();
			if(parAppAction_Twilight_Relay != null)
				{
				string varTwilight = parAppAction_Twilight_Relay.GenerateGetArrayName();

				switch(this.twilightConnection.Text)
					{
					case "off":
						bralatixData.AddBralatixSourceLine(tab, "TwilightRelayEnable( " + varTwilight + "[], 0 )");
						break;

					case "on":
						bralatixData.AddBralatixSourceLine(tab, "TwilightRelayEnable( " + varTwilight + "[], 1 )");
						break;
					}
				}
			}

		/// <summary>
		/// Checks if a relay is connected to a pir relay action
		/// </summary>
		/// <returns></returns>
		private bool IsPirRelayActionExisting()
			{
			// Stops at the first relay output for which GetPirRelayActionByRelayNumber finds an
			// action; non-relay children are skipped.
			foreach(Common.Element element in this.container)
				{
				AppOutput_Relay parAppOutput_Relay = element as AppOutput_Relay;
				if(parAppOutput_Relay != null)
					{
					if(this.GetPirRelayActionByRelayNumber(parAppOutput_Relay.relayIndex.Wert) != null)
						{
						return true;
						}
					}
				}
			return false;
			}

		/// <summary>
		/// Gets the first pir relay action by relay number.
		/// </summary>
		/// <param name="parRelayNumber">The par relay number.</param>
		/// <returns>AppAction_Pir_Relay.</returns>
		private AppAction_Pir_Relay GetPirRelayActionByRelayNumber(int parRelayNumber)
			{
			int index = 0;

			AppApplication appApplication = this.Application;
			if(appApplication != null)
				{
				// Walks the PIR relay actions in the application container by index until the
				// lookup returns null, and returns the first with this relay number connected.
				// With no application it returns null.
				while(true)
					{
					AppAction_Pir_Relay appAction_Pir_Relay = appApplication.actionContainer.GetElementByXmlName("AppAction_Pir_Relay", index) as AppAction_Pir_Relay;
					if(appAction_Pir_Relay == null) break;

					if(appAction_Pir_Relay.HelperIsRelayConnected(parRelayNumber) == true)
						{
						return appAction_Pir_Relay;
						}
					
					index++;
					}
				}

			return null;
			}

		/// <summary>
		/// Checks if any connected relay is linked to a twilight relay.
		/// </summary>
		/// <returns>bool.</returns>
		private bool IsTwilightRelayExist()
			{
			// Looks at the users of each output rather than of this action, so a twilight action
			// is found only through a shared output.
			for(int index = 0; index < this.Count; index++)
				{
				AppOutput output = this.GetElement(index) as AppOutput;
				if(output != null)
					{
					if(output.UserGetElementByXmlName("AppAction_TwilightCondition_Relay") != null)
						{
						return true;
						}
					}
				}
			return false;
			}

		private AppAction_TwilightCondition_Relay GetTwilightRelay()
			{
			// Same search as IsTwilightRelayExist, but returns the first matching action instead
			// of a flag.
			for(int index = 0; index < this.Count; index++)
				{
				AppOutput output = this.GetElement(index) as AppOutput;
				if(output != null)
					{
					AppAction_TwilightCondition_Relay retVal = output.UserGetElementByXmlName("AppAction_TwilightCondition_Relay") as AppAction_TwilightCondition_Relay;
					if(retVal != null)
						{
						return retVal;
						}
					}
				}
			return null;
			}
		}
	}
