/*
 * Defines a relay action that makes relay outputs follow one or more inputs, and generates a
 * Bralatix event list that sets the relays when the inputs change. InitClass builds a static
 * descriptor list once, and it backs the instance fields switchMode, invert and onlyInCondition.
 * GenerateAddEventList writes the list named by GenerateGetSignalEventListName.
 * GenerateAddInitBralatix_Function writes a matching ReStart call for that list under conditions
 * that mirror the list's branches. Declaration generation only registers KNX status inputs as
 * relay feedback and writes no code.
 */
using System;
using System.Windows.Forms;

namespace DaliApplication
	{
	/// <summary />
	public class AppAction_Switch_Relay : AppAction
		{

		/// <summary>
		/// Shared by all instances and built once. The constructor and FillDataItemDiscriptorList
		/// fetch descriptors from it by name.
		/// </summary>
		static Common.DataItemDiscriptorList dataItemList = null;

		/// <summary />
		public Common.ValidString switchMode;
		/// <summary />
		public Common.ValidBool invert;

		/// <summary />
		public Common.ValidBool onlyInCondition;

		/// <summary />
		public static void InitClass()
			{
			if(dataItemList == null)
				{
				Common.DataItemDiscriptor discriptor;
				Common.DataItemEditor_ListToString dataItemEditorListToString = null;

				dataItemList = new Common.DataItemDiscriptorList();
				//Pflichtfelder
				dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150));
				//Only DataView
				dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

				// function gets a list editor with no entries added here, and no field of this
				// class is bound to it.
				discriptor = new Common.DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", Common.TypeTranslation.ByList);
				dataItemEditorListToString = new Common.DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = dataItemEditorListToString;
				dataItemList.AddItem(discriptor);

				//SwitchMode
				discriptor = new Common.DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", Common.TypeTranslation.ByList);
				dataItemEditorListToString = new Common.DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = dataItemEditorListToString;
				// These keys are compared literally in GenerateAddInitBralatix_Function and
				// GenerateAddEventList.
				dataItemEditorListToString.AddItem("toggleMode", "IDS_V_ToggleMode");
				dataItemEditorListToString.AddItem("serialMode", "IDS_V_SerialMode");
				dataItemEditorListToString.AddItem("parallelMode", "IDS_V_ParallelMode");
				dataItemList.list.Add(discriptor);

				//invert
				discriptor = new Common.DataItemDiscriptor("invert", "IDS_P_Invert", "IDS_C_Default", 75);
				discriptor.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);

				// onlyInCondition
				discriptor = new Common.DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
				discriptor.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);
				}
			}

		/// <summary>
		/// Initializes a new instance of the <see cref="AppAction_Switch_Relay" /> class.
		/// </summary>
		public AppAction_Switch_Relay() : base()
			{
			if(dataItemList == null)
				{
				InitClass();
				}

			this.xmlName = "AppAction_Switch_Relay";
			this.name = "IDS_N_ActionSwitchRelay";

			// Each field is bound to its shared descriptor and registered in dataItems. The
			// defaults are toggleMode, no invert and no condition limit.
			this.guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			this.dataItems.Add(this.guid);
			this.titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			this.dataItems.Add(this.titel);

			//switchMode
			this.switchMode = new Common.ValidString(dataItemList.GetDataItemByName("switchMode"), this);
			this.switchMode.ValidText = "toggleMode";
			this.dataItems.Add(this.switchMode);

			//invert
			this.invert = new Common.ValidBool(dataItemList.GetDataItemByName("invert"), this);
			this.invert.ValidWert = false;
			this.dataItems.Add(this.invert);

			this.onlyInCondition = new Common.ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
			this.onlyInCondition.ValidWert = false;
			this.dataItems.Add(this.onlyInCondition);
			}

		/// <summary />
		public override string TitelBase { get { return "ActSwitchRelay"; } }

		/// <summary>
		/// onlyDefault is ignored, so the same set is offered in every view, and only while deep
		/// lies in 1..deepMax. The base class is always called.
		/// </summary>
		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
			{
			if((deep <= deepMax) && (deep > 0))
				{
				// The connection descriptor is added only when
				// GetDataItemDescriptorOtherActionConnection returns one.
				Common.DataItemDiscriptor dataItemConnectionDiscriptor = GetDataItemDescriptorOtherActionConnection(dataItemList);
				if(dataItemConnectionDiscriptor != null)
					{
					list.AddItem(dataItemConnectionDiscriptor);
					}

				// switchMode only changes generation when there is more than one input, so it is
				// shown only then. onlyInCondition is shown only when a condition is connected.
				if(this.InputCount > 1)
					{
					list.AddItem(dataItemList.GetDataItemByName("switchMode"));
					}

				list.AddItem(dataItemList.GetDataItemByName("invert"));
				if(IsConditionConnected)
					{
					list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
					}
				}

			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
			}

		/// <summary />
		public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
			{
			AppAction_Switch_Relay retVal = new AppAction_Switch_Relay();

			Guid guid = Guid.NewGuid();
			retVal.guid.ValidText = guid.ToString();

			// A new guid keeps the clone's identity separate, and switchMode, invert and
			// onlyInCondition are copied from this action.
			retVal.switchMode.SetValidString = this.switchMode;
			retVal.invert.SetValidBool = this.invert;
			retVal.onlyInCondition.SetValidBool = this.onlyInCondition;

			AppActionContainer actionContainer = null;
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
				// With an extension the title is derived from the current one. Otherwise the clone
				// is given this action's current title through ChangeTitel. With no container
				// found, no title is set.
				if(parCopyExtension != null)
					{
					string newName = Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension);
					actionContainer.ChangeTitel(retVal, newName);
					}
				else
					{
					actionContainer.ChangeTitel(retVal, this.Titel.Text);
					}
				}

			return retVal;
			}

		/// <summary />
		public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
			{
			// Adds no checks of its own, so the result is false exactly when the base check fails.
			bool retVal = true;

			if(base.Check(parIncludeDevices, parError) == false)
				{
				retVal = false;
				}

			return retVal;
			}

		/// <summary />
		public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
			{
			AppOutput_Relay appOutput_Relay = null;
			int index;
			AppInput_KnxInput appInput_KnxInput = null;

			// For each relay output, every KNX input user with a valid, nonzero 1-bit status
			// channel is registered as a feedback input. With several relays, each relay receives
			// the same inputs, and no source line is written.
			foreach(Common.Element element in this.container)
				{
				appOutput_Relay = element as AppOutput_Relay;
				if(appOutput_Relay != null)
					{
					for(index = 0; index < this.UserCount; index++)
						{
						appInput_KnxInput = this.UserGetElement(index) as AppInput_KnxInput;
						if(appInput_KnxInput != null)
							{
							if(appInput_KnxInput.knx1BitStatusChannel.Valid)
								{
								if(appInput_KnxInput.knx1BitStatusChannel.Wert > 0)
									{
									appOutput_Relay.AddFeedbackInput(appInput_KnxInput);
									}
								}
							}
						}
					}
				}

			return true;
			}

		/// <summary />
		public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
			{
			// ReStart is written for a single input, or for serial or parallel mode. Toggle mode
			// with several inputs gets none, and so does an action whose event list is not
			// written (no inputs or no outputs).
			if((InputCount > 0) && (OutputCount > 0) && ((InputCount == 1) || ((switchMode.Text == "serialMode") || (switchMode.Text == "parallelMode"))))
				{
				bralatixData.AddBralatixSourceLine(tab, "");
				// The argument is the same name GenerateAddEventList uses for its EventList, so
				// the restart refers to that list.
				bralatixData.AddBralatixSourceLine(tab, "ReStart( " + GenerateGetSignalEventListName() + " )");
				}

			return (true);
			}

		/// <summary />
		public override string GenerateGetSignalEventListName()
			{
			// The list name is ev_ followed by the title, passed through Cleanup.
			return Common.StringUtil.Cleanup("ev_" + this.titel.Text);
			}

		/// <summary />
		public override string GenerateGetSignalEventListName(string action)
			{
			// Knx1bit and Knx4bit actions get null instead of a list name; every other action gets
			// the list name.
			if((action == "Knx1bit") || (action == "Knx4bit"))
				{
				return null;
				}
			return GenerateGetSignalEventListName();
			}

		/// <summary />
		public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
			{
			byte tabStart = 2; // new tab-value
			AppInput appInput = null;
			AppOutput_Relay appOutput_Relay = null;
			string parInput_Variable;

			// With no inputs or no outputs, no list is written and generation still succeeds.
			// GenerateAddInitBralatix_Function applies the same test, so no ReStart is written for
			// a list that does not exist.
			if((InputCount == 0) || (OutputCount == 0)) return true;

			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Relay Update: " + titel.Text);
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

			if(!GenerateHelper_CheckCase(bralatixData, ref tabStart, error))
				return false;

			#region OnlyInCondition
			// With onlyInCondition set, each connected switch condition action writes an exit
			// check in turn until the helper returns null. Any failure aborts generation.
			if(this.onlyInCondition.Wert == true)
				{
				int actionIndex = 0;
				while(true)
					{
					AppAction appAction = GenerateHelper_GetNextConnectedActionSwitchCondition(actionIndex);
					if(appAction == null) break;

					if(!appAction.GenerateConditionCheckForExit(bralatixData, 2, error))
						return false;
					actionIndex++;
					}
				}
			#endregion
			#region InputCount > 1
			if(this.InputCount > 1)
				{
				// Serial and parallel modes sum the input variables into a local named after the
				// title. For example, with three inputs each holding 1 the sum is 3, so serial (==
				// InputCount, here 3) and parallel (>= 1) both switch on. With only one of them at
				// 1, only parallel does.
				if((this.switchMode.Text == "serialMode") || (this.switchMode.Text == "parallelMode"))
					{
					string parInputSum = Common.StringUtil.Cleanup("$local_In" + titel.Text);

					bralatixData.AddBralatixSourceLine(2, parInputSum + " = 0");
					for(int index = 0; index < this.UserCount; index++)
						{
						appInput = this.UserGetElement(index) as AppInput;
						if(appInput != null)
							{
							parInput_Variable = appInput.GenerateGetVariableName();
							bralatixData.AddBralatixSourceLine(2, parInputSum + " += " + parInput_Variable);
							}
						}

					if(this.switchMode.Text == "serialMode")
						{
						bralatixData.AddBralatixSourceLine(2, "If( " + parInputSum + " == " + this.InputCount.ToString() + " )   //Serial");
						}
					else // parallelMode
						{
						bralatixData.AddBralatixSourceLine(2, "If( " + parInputSum + " >= " + 1 + " )   //Parallel");
						}
					}
				else
					{
					// Toggle with several inputs and several outputs copies and sums every relay
					// state. Only if all relays are off does the If branch turn them on; otherwise
					// the Else branch turns them all off.
					if(this.OutputCount > 1)
						{
						#region
						string parOutput_Variable = Common.StringUtil.Cleanup("$local_Out" + titel.Text);
						string parResult_Variable = Common.StringUtil.Cleanup("$local_Sum" + titel.Text);

						bralatixData.AddBralatixSourceLine(2, parOutput_Variable + " = 0");
						bralatixData.AddBralatixSourceLine(2, parResult_Variable + " = 0");

						for(int index = 0; index < this.Count; index++)
							{
							appOutput_Relay = this.container[index] as AppOutput_Relay;
							if(appOutput_Relay != null)
								{
								bralatixData.AddBralatixSourceLine(2, "RelayCopyState( " + appOutput_Relay.relayIndex.Wert.ToString() + ", " + parOutput_Variable + " )");
								bralatixData.AddBralatixSourceLine(2, parResult_Variable + " += " + parOutput_Variable);
								}
							}

						bralatixData.AddBralatixSourceLine(2, "If( " + parResult_Variable + " == 0 )   //Off -> Go On");
						#endregion
						}
					else
						{
						// Toggle with one output toggles that relay and closes the list at once,
						// so no If/Else and no relay feedback are written in this case.
						appOutput_Relay = this.GetElementByXmlName("AppOutput_Relay") as AppOutput_Relay;
						if(appOutput_Relay != null)
							{
							bralatixData.AddBralatixSourceLine(2, "RelayToggle( " + appOutput_Relay.relayIndex.Wert.ToString() + " )");
							}

						bralatixData.AddBralatixSourceLine(0, "EndList");
						return true;
						}
					}
				}
			else // this.InputCount <= 1
				{
				// With a single input, the first user that is an AppInput drives the relays, and
				// finding none is an error.
				for(int index = 0; index < this.UserCount; index++)
					{
					appInput = this.UserGetElement(index) as AppInput;
					if(appInput != null)
						{
						break;
						}
					}

				if(appInput != null)
					{
					parInput_Variable = appInput.GenerateGetVariableName();
					bralatixData.AddBralatixSourceLine(2, "If( " + parInput_Variable + " > 0 )   //On");
					}
				else
					{
					error.AddError("Missing input Device", this);
					return false;
					}
				}
			#endregion

			//If True
			foreach(Common.Element element in this.container)
				{
				// The If branch switches every relay on, or off when invert is set; the Else
				// branch below does the opposite.
				appOutput_Relay = element as AppOutput_Relay;
				if(appOutput_Relay != null)
					{
					if(!invert.Wert)
						bralatixData.AddBralatixSourceLine(4, "RelayOn( " + appOutput_Relay.relayIndex.Wert.ToString() + " )");
					else
						bralatixData.AddBralatixSourceLine(4, "RelayOff( " + appOutput_Relay.relayIndex.Wert.ToString() + " )");
					}
				}

			bralatixData.AddBralatixSourceLine(2, "Else    //Off");

			//If False
			foreach(Common.Element element in this.container)
				{
				appOutput_Relay = element as AppOutput_Relay;
				if(appOutput_Relay != null)
					{
					if(!invert.Wert)
						bralatixData.AddBralatixSourceLine(4, "RelayOff( " + appOutput_Relay.relayIndex.Wert.ToString() + " )");
					else
						bralatixData.AddBralatixSourceLine(4, "RelayOn( " + appOutput_Relay.relayIndex.Wert.ToString() + " )");
					}
				}

			bralatixData.AddBralatixSourceLine(2, "EndIf");

			// Feedback lines are placed after EndIf and before EndList, so they run on both
			// branches.
			HelperAddRelayFeedbackBralatix(2, bralatixData, error);

			bralatixData.AddBralatixSourceLine(0, "EndList");

			return true;
			}
		}
	}
