/*
 * Models a blind action triggered by a button. It stores the chosen action, a target position, a
 * lamella angle and a running time as editable data items, and writes Bralatix event-list source
 * that drives the connected KNX blind outputs. All instances build their editor descriptors from
 * one class-level list, and each instance wraps that list in its own list.
 * GenerateAddInitBralatix_Declaration turns on short or long press on the connected coupler
 * buttons. GenerateAddEventList reads a global event variable and emits KnxBaosSend lines for each
 * blind output, chosen by the action. Check and the editor list block the long-press actions when
 * an app button is connected.
 */
#region Using

using System;
using System.Text;

using Common;

#endregion

namespace DaliApplication
{
	public class AppAction_Button_KnxBlind : AppAction
	{
		#region Construction and Inizialization

		/// <summary>
		/// Shared by every instance and built once by InitClass. The constructor wraps it in the
		/// per-instance dataItemList, and all descriptor lookups go through that wrapper.
		/// </summary>
		private static DataItemDiscriptorList dataItemListClass = null;
		private DataItemDiscriptorList dataItemList = null;

		/// <summary>
		/// Holds one of the keys registered in InitClass; the constructor sets the default to
		/// "upStartStop". The code generation compares against these exact lowercase-first keys,
		/// which is why ReadAttributeXml normalises the first character.
		/// </summary>
		public ValidString action;
		/// <summary>
		/// The editor limits this to 0 to 100 percent. At generation time it is scaled to a 0 to
		/// 255 byte.
		/// </summary>
		public ValidDouble position;
		public ValidDouble lamella;
		/// <summary>
		/// Stored as a number but shown and edited as a time string through StringUtil. See
		/// GetDataItemStringObject, CheckDataItem and SetDataItem.
		/// </summary>
		public ValidUInt32 timeRunning;

		/// <summary>
		/// Hides the base InitClass. The null check makes the work happen only once, so later calls
		/// leave the shared list untouched.
		/// </summary>
		public new static void InitClass()
		{
			if (dataItemListClass == null)
			{
				DataItemDiscriptor di = null;
				dataItemListClass = new DataItemDiscriptorList();
				dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));

				dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

				// Translated by list, so the stored value is the key (the first AddItem argument)
				// and the display text comes from the second argument. FillDataItemDiscriptorList
				// later enables or disables some of these keys.
				di = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", TypeTranslation.ByList);
				DataItemEditor_ListToString die = new DataItemEditor_ListToString(true);
				di.DataItemEditor = die;
				die.AddItem("nothing", "IDS_V_Nothing");
				die.AddItem("upStartStop", "IDS_V_UpStartStop");
				die.AddItem("downStartStop", "IDS_V_DownStartStop");
				die.AddItem("up", "IDS_V_UpLongPress");
				die.AddItem("down", "IDS_V_DownLongPress");
				die.AddItem("position", "Position");
				die.AddItem("lamella", "Lamella");
				die.AddItem("positionLamella", "PositionLamella");
				dataItemListClass.AddItem(di);

				di = new DataItemDiscriptor("position", "IDS_P_Position", "IDS_C_Default", 75);
				di.DataItemEditor = new DataItemEditor_Number(0, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add(di);

				di = new DataItemDiscriptor("lamella", "IDS_P_Lamella", "IDS_C_Default", 75);
				di.DataItemEditor = new DataItemEditor_Number(0, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add(di);

				di = new DataItemDiscriptor("timeRunning", "IDS_P_TimeRunning", "IDS_C_Default", false);
				dataItemListClass.list.Add(di);
			}
		}

		/// <summary>
		/// Makes sure the class list exists, then binds each Valid* field to its descriptor and
		/// registers it in dataItems. A field that is not added to dataItems is not part of the
		/// element's data items.
		/// </summary>
		public AppAction_Button_KnxBlind()
		{
			if (dataItemListClass == null)
			{
				InitClass();
			}
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList(dataItemListClass);
			}

			xmlName = "AppAction_Button_KnxBlind";
			name = "IDS_N_ActionButtonKnxBlind";

			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);

			action = new ValidString(dataItemList.GetDataItemByName("action"), this);
			action.ValidText = "upStartStop";
			dataItems.Add(action);

			position = new ValidDouble(dataItemList.GetDataItemByName("position"), this);
			position.ValidWert = 100.0;
			dataItems.Add(position);

			lamella = new ValidDouble(dataItemList.GetDataItemByName("lamella"), this);
			lamella.ValidWert = 50.0;
			dataItems.Add(lamella);

			timeRunning = new ValidUInt32(dataItemList.GetDataItemByName("timeRunning"), this);
			timeRunning.ValidWert = 40;
			dataItems.Add(timeRunning);
		}

		#endregion

		public override string TitelBase
		{
			get
			{
				return "ButtonKnxBlind";
			}
		}

		/// <summary>
		/// A change to action also raises a change for "toString", so views that show the action
		/// label refresh. Every message, including this one, is still forwarded to base.
		/// </summary>
		public override void SendMessage(ChangeMessage message)
		{
			if (message.element == this)
			{
				if (message.type == TypeMessage.ChangeValue)
				{
					if (message.name == "action")
					{
						SendChangeMessage("toString");
					}
				}
			}
			base.SendMessage(message);
		}

		/// <summary>
		/// Adds descriptors only when 0 &lt; deep &lt;= deepMax. In default mode it adds the action
		/// descriptor, with its options enabled to suit the connections, and then only the value
		/// fields the current action uses. In full mode it adds the whole list. Base is called in
		/// every case.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					if (onlyDefault == true)
					{
						DataItemDiscriptor discriptor = null;
						DataItemEditor_ListToString de = null;

						bool flagLamelle = false;

						discriptor = dataItemList.GetDataItemByName("action");
						de = discriptor.DataItemEditor as DataItemEditor_ListToString;
						if (de != null)
						{
							// The long-press keys "up" and "down" are offered only when no app
							// button is connected. This matches the rule that Check enforces.
							if (CheckAppButtonConnected() == false)
							{
								de.ChangeEnable("up", true);
								de.ChangeEnable("down", true);
							}
							else
							{
								de.ChangeEnable("up", false);
								de.ChangeEnable("down", false);
							}
							// The lamella options are enabled if at least one connected blind
							// output has lamellaEnable set. The loop stops at the first one it
							// finds.
							for (int j = 0; j < Count; ++j)
							{
								AppOutput_KnxBlind output = GetElement(j) as AppOutput_KnxBlind;
								if (output != null)
								{
									if (output.lamellaEnable.Wert == true)
									{
										flagLamelle = true;
										break;
									}
								}
							}
							if (flagLamelle == true)
							{
								de.ChangeEnable("lamella", true);
								de.ChangeEnable("positionLamella", true);
							}
							else
							{
								de.ChangeEnable("lamella", false);
								de.ChangeEnable("positionLamella", false);
							}
						}

						list.AddItem(discriptor);

						// For example, action "positionLamella" adds both position and lamella,
						// "position" adds only position, and "up" adds neither.
						if (action.Text == "position" || action.Text == "positionLamella")
						{
							discriptor = dataItemList.GetDataItemByName("position");
							list.AddItem(discriptor);
						}

						if (action.Text == "lamella" || action.Text == "positionLamella")
						{
							discriptor = dataItemList.GetDataItemByName("lamella");
							list.AddItem(discriptor);
						}
					}
					else
					{
						list.AddList(dataItemList);
					}
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// A null descriptor returns null. timeRunning is formatted as a time string, and every
		/// other item falls through to base.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			if (discriptor == null)
			{
				return null;
			}
			else if (discriptor.Name == "timeRunning")
			{
				return new StringObject(StringUtil.NumberToTimeString(this.timeRunning.Wert));
			}
			return base.GetDataItemStringObject(discriptor);
		}

		/// <summary>
		/// For "ViewBoxCategory" this returns Name followed by the localised label of the current
		/// action in parentheses. For "nothing" it returns Name alone. Any other format, including
		/// null, goes to base.
		/// </summary>
		public override string GetTextInfo(string formatText)
		{
			DataItemDiscriptor discriptor = null;
			DataItemEditor_ListToString de = null;

			if (formatText != null)
			{
				if (formatText == "ViewBoxCategory")
				{
					StringBuilder text = new StringBuilder();
					text.Append(Name);

					if (action.Text != "nothing")
					{
						discriptor = dataItemList.GetDataItemByName("action");
						if (discriptor != null)
						{
							de = discriptor.DataItemEditor as DataItemEditor_ListToString;
							if (de != null)
							{
								string valueString = de.GetItem(action.Text);
								text.Append(" (");
								text.Append(Resource.GetString(valueString));
								text.Append(")");
							}
						}
					}
					return text.ToString();
				}
			}
			return base.GetTextInfo(formatText);
		}

		public override string ToString()
		{
			return titel.Text;
		}

		/// <summary>
		/// For timeRunning, the text is parsed as a time string. On success valueString is
		/// rewritten into the canonical form by a round trip through the number. On failure it
		/// returns false without setting parError.
		/// </summary>
		public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			if (name == "timeRunning")
			{
				UInt32 expoDelay = 0;
				if (StringUtil.TimeStringToNumber(valueString, ref expoDelay) == true)
				{
					valueString = StringUtil.NumberToTimeString(expoDelay);
					return true;
				}
				return false;
			}
			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
		}

		/// <summary>
		/// Uses the same parsing as CheckDataItem, but stores the parsed number in timeRunning
		/// instead of reformatting the text.
		/// </summary>
		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			UInt32 expoDelay = 0;
			if (name == "timeRunning")
			{
				if (StringUtil.TimeStringToNumber(valueString, ref expoDelay) == true)
				{
					timeRunning.ValidWert = expoDelay;
					return true;
				}
				return false;
			}
			return base.SetDataItem(name, discriptor, ref valueString, ref parError);
		}

		/// <summary>
		/// The clone gets a fresh GUID and copies action, position, lamella and timeRunning. The
		/// title is set through the action container so the container can apply its own title
		/// handling. That container comes from parSystem when parSystem is an AppApplication,
		/// otherwise from this element. With no container, the clone keeps the title the
		/// constructor gave it.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppAction_Button_KnxBlind ret = new AppAction_Button_KnxBlind();
			Guid tempGuid = Guid.NewGuid();
			ret.guid.ValidText = tempGuid.ToString();
			ret.action.SetValidString = this.action;
			ret.position.SetValidDouble = this.position;
			ret.lamella.SetValidDouble = this.lamella;
			ret.timeRunning.SetValidUInt32 = this.timeRunning;

			AppActionContainer actionContainer = null;
			AppApplication projekt = parSystem as AppApplication;
			if (projekt != null)
			{
				actionContainer = projekt.actionContainer;
			}
			else
			{
				actionContainer = this.ActionContainer;
			}
			if (actionContainer != null)
			{
				if (parCopyExtension != null)
				{
					actionContainer.ChangeTitel(ret, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
				}
				else
				{
					actionContainer.ChangeTitel(ret, this.Titel.Text);
				}
			}

			return ret;
		}

		public override void ReadAttributeXml(XmlReader reader)
		{
			// Refresh for old xml files
			base.ReadAttributeXml(reader);
			// Lowercases the first character of a loaded action so that stored values still match
			// the keys compared in code generation.
			if (action.Valid == true)
			{
				action.ValidText = StringUtil.FirstCharToLowLetter(action.Text);
			}
		}

		/// <summary>
		/// When an app button is connected, "up" and "down" fail at once: one error is added and
		/// base.Check is skipped. In every other case the result of base.Check is returned.
		/// </summary>
		public override bool Check(bool parIncludeDevices, ErrorContainer parError)
		{
			if (CheckAppButtonConnected() == true)
			{
				//Up/Down not possible beacuse only short button press supported
				if (action.Text == "up" || action.Text == "down")
				{
					if (parError != null)
					{
						parError.AddError(
								"Up/Down not possible because App button don't support long push",
								"Up/Down not possible because App button don't support long push",
								this,
								GetConnectedRegionsString(), GetConnectedOutputString());
					}

					return false;
				}
			}
			bool ret = true;
			if (base.Check(parIncludeDevices, parError) == false)
			{
				ret = false;
			}
			return ret;
		}

		public override string GenerateGetSignalEventListName()
		{
			return StringUtil.Cleanup("ev_" + titel.Text);
		}
		/// <summary>
		/// "Knx1bit" yields no event list. Every other value maps to the same name as the
		/// parameterless overload.
		/// </summary>
		public override string GenerateGetSignalEventListName(string action)
		{
			if (action == "Knx1bit")
			{
				return null;
			}
			return GenerateGetSignalEventListName();
		}

		/// <summary>
		/// Writes no source lines and does not use tab. It only updates the press types of the
		/// connected buttons, passing onlyReplace so that support errors are skipped in that mode.
		/// </summary>
		public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			if (UpdateEnableButtonEventTypes(error, bralatixData.onlyReplace) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes one EventList. It first reads the global event variable, then emits an optional
		/// lamella block, then a block for the action itself, and always closes with EndList. The
		/// global event value is compared against 1, 4 and 7.
		/// </summary>
		public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error)
		{
			AppOutput_KnxBlind appOutput = null;
			string blindVariable = null;
			// The delay starts at 10 and is raised to the largest running time of any blind
			// output. For example, outputs with 30 and 45 give Delay(45000), and outputs that all
			// have 5 still give 10000.
			ushort timeRunningMax = 10;
			string globalEventTitel = StringUtil.Cleanup("$global_event_" + titel.Text);
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//KNX Button Blinds: " + titel.Text);
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

			byte tab = 2;
			if (GenerateHelper_CheckCase(bralatixData, ref tab, error) == false) return false;

			bralatixData.AddBralatixSourceLine(2, "ReadSignalEvent( " + globalEventTitel + " )");

			bool flagLamellaConnected = false;
			for (int i = 0; i < Count; ++i)
			{
				appOutput = GetElement(i) as AppOutput_KnxBlind;
				if (appOutput != null)
				{
					if (appOutput.Knx8BitLamella > 0)
					{
						flagLamellaConnected = true;
					}
					if (timeRunningMax < appOutput.timeRunning.Wert)
					{
						timeRunningMax = appOutput.timeRunning.Wert;
					}
				}
			}
			int delayMs = timeRunningMax * 1000;

			// This block is emitted only if some output has a lamella object configured (a value
			// above 0). Inside it, each output is handled according to the action, under a single
			// If on value 1.
			if (flagLamellaConnected)
			{
				bralatixData.AddBralatixSourceLine(2, "If( " + globalEventTitel + " == 1 )");
				for (int i = 0; i < Count; ++i)
				{
					appOutput = GetElement(i) as AppOutput_KnxBlind;
					if (appOutput != null)
					{
						blindVariable = appOutput.GenerateGetVariableName();
						switch (action.Text)
						{
							case "up":
								{
									if (appOutput.Knx1BitUpDownChannel > 0 && appOutput.lamellaEnable.Wert == true)
									{
										bralatixData.AddBralatixSourceLine(4, globalEventTitel + " = 0");
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitStopChannel.ToString() + ", 0 )");
									}
								}
								break;

							case "down":
								{
									if (appOutput.Knx1BitUpDownChannel > 0 && appOutput.lamellaEnable.Wert == true)
									{
										bralatixData.AddBralatixSourceLine(4, globalEventTitel + " = 0");
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitStopChannel.ToString() + ", 1 )");
									}
								}
								break;

							case "position":
								{
									if (appOutput.Knx8BitPosition > 0)
									{
										// Converts a percentage to a byte and truncates the
										// result. For example, 100 gives 255, and 50 gives 127.5,
										// which becomes 127.
										byte tempPosition = (byte)(this.position.Wert * 255.0 / 100.0);
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx8BitPosition.ToString() + ", " + tempPosition.ToString() + " )");
									}
								}
								break;

							case "lamella":
								{
									if (appOutput.Knx8BitLamella > 0 && appOutput.lamellaEnable.Wert == true)
									{
										byte tempPosition = (byte)(this.lamella.Wert * 255.0 / 100.0);
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx8BitLamella.ToString() + ", " + tempPosition.ToString() + " )");
									}
								}
								break;

							case "positionLamella":
								{
									if (appOutput.Knx8BitPosition > 0)
									{
										byte tempPosition = (byte)(this.position.Wert * 255.0 / 100.0);
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx8BitPosition.ToString() + ", " + tempPosition.ToString() + " )");
									}
									if (appOutput.Knx8BitLamella > 0 && appOutput.lamellaEnable.Wert == true)
									{
										byte tempPosition = (byte)(this.lamella.Wert * 255.0 / 100.0);
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx8BitLamella.ToString() + ", " + tempPosition.ToString() + " )");
									}
								}
								break;
						}
					}
				}
				bralatixData.AddBralatixSourceLine(2, "EndIf");
			}

			// The start/stop actions and "position" react to value 1, while "up" and "down" use
			// separate blocks for 4 and 7. "nothing", "lamella" and "positionLamella" add nothing
			// here.
			switch (action.Text)
			{
				case "upStartStop":
				case "downStartStop":
				case "position":
					{
						bralatixData.AddBralatixSourceLine(2, "If( " + globalEventTitel + " == 1 )");

						switch (action.Text)
						{
							case "position":
								{
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx8BitPosition > 0)
											{
												byte tempPosition = (byte)(this.position.Wert * 255.0 / 100.0);
												bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx8BitPosition.ToString() + ", " + tempPosition.ToString() + " )");
											}
										}
									}
								}
								break;

							case "upStartStop":
								{
									// The helper opens an If that checks that no blind is running.
									// The true branch marks the blinds as running, sends 0 on each
									// up/down channel, waits delayMs and clears the running flags.
									// The Else branch clears the flags and sends 1 on each stop
									// channel. The EndIf at depth 4 closes the helper's If.
									GenerationHelperCheckIfNotRunning(bralatixData);

									GenerationHelperSetBlindVariable(bralatixData, 1);
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitUpDownChannel > 0)
											{
												bralatixData.AddBralatixSourceLine(6, "KnxBaosSend( " + appOutput.Knx1BitUpDownChannel.ToString() + ", 0 )");
											}
										}
									}
									bralatixData.AddBralatixSourceLine(6, "Delay( " + delayMs.ToString() + " )");
									GenerationHelperSetBlindVariable(bralatixData, 0);
									bralatixData.AddBralatixSourceLine(4, "Else");
									GenerationHelperSetBlindVariable(bralatixData, 0);
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitStopChannel > 0)
											{
												bralatixData.AddBralatixSourceLine(6, "KnxBaosSend( " + appOutput.Knx1BitStopChannel.ToString() + ", 1 )");
											}
										}
									}
									bralatixData.AddBralatixSourceLine(4, "EndIf");
								}
								break;

							case "downStartStop":
								{
									GenerationHelperCheckIfNotRunning(bralatixData);

									GenerationHelperSetBlindVariable(bralatixData, 1);
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitUpDownChannel > 0)
											{
												bralatixData.AddBralatixSourceLine(6, "KnxBaosSend( " + appOutput.Knx1BitUpDownChannel.ToString() + ", 1 )");
											}
										}
									}
									bralatixData.AddBralatixSourceLine(6, "Delay( " + delayMs.ToString() + " )");
									GenerationHelperSetBlindVariable(bralatixData, 0);
									bralatixData.AddBralatixSourceLine(4, "Else");
									GenerationHelperSetBlindVariable(bralatixData, 0);
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitStopChannel > 0)
											{
												bralatixData.AddBralatixSourceLine(6, "KnxBaosSend( " + appOutput.Knx1BitStopChannel.ToString() + ", 1 )");
											}
										}
									}
									bralatixData.AddBralatixSourceLine(4, "EndIf");
								}
								break;
						}

						bralatixData.AddBralatixSourceLine(2, "EndIf");
					}
					break;

				case "up":
				case "down":
					{
						// Value 4 sets each blind's running flag and sends the direction (0 for
						// up, 1 for down). Value 7 clears the flag and sends 1 on the stop
						// channel. Only outputs with an up/down channel take part in either block.
						bralatixData.AddBralatixSourceLine(2, "If( " + globalEventTitel + " == 4 )");

						switch (action.Text)
						{
							case "up":
								{
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitUpDownChannel > 0)
											{
												blindVariable = appOutput.GenerateGetVariableName();
												bralatixData.AddBralatixSourceLine(4, blindVariable + " = 1");
												bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitUpDownChannel.ToString() + ", 0 )");
											}
										}
									}
								}
								break;

							case "down":
								{
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitUpDownChannel > 0)
											{
												blindVariable = appOutput.GenerateGetVariableName();
												bralatixData.AddBralatixSourceLine(4, blindVariable + " = 1");
												bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitUpDownChannel.ToString() + ", 1 )");
											}
										}
									}
								}
								break;
						}

						bralatixData.AddBralatixSourceLine(2, "EndIf");
						bralatixData.AddBralatixSourceLine(2, "If( " + globalEventTitel + " == 7 )");

						switch (action.Text)
						{
							case "up":
								{
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitUpDownChannel > 0)
											{
												blindVariable = appOutput.GenerateGetVariableName();
												bralatixData.AddBralatixSourceLine(4, blindVariable + " = 0");
												bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitStopChannel.ToString() + ", 1 )");
											}
										}
									}
								}
								break;

							case "down":
								{
									for (int i = 0; i < Count; ++i)
									{
										appOutput = GetElement(i) as AppOutput_KnxBlind;
										if (appOutput != null)
										{
											if (appOutput.Knx1BitUpDownChannel > 0)
											{
												blindVariable = appOutput.GenerateGetVariableName();
												bralatixData.AddBralatixSourceLine(4, blindVariable + " = 0");
												bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitStopChannel.ToString() + ", 1 )");
											}
										}
									}
								}
								break;
						}

						bralatixData.AddBralatixSourceLine(2, "EndIf");
					}
					break;
			}

			// Every path that reaches this point closes the list, even when the action emitted no
			// branch.
			bralatixData.AddBralatixSourceLine(0, "EndList");
			return true;
		}

		/// <summary>
		/// Opens an If at depth 4 that the caller must close with Else and EndIf. With more than
		/// one output, it sums every blind variable into $global_flag_&lt;title&gt; and tests that
		/// sum for zero. Otherwise it emits one If per blind output it finds, testing that output's
		/// variable directly.
		/// </summary>
		private void GenerationHelperCheckIfNotRunning(Bralatix.BralatixData bralatixData)
		{
			if (OutputCount > 1)
			{
				AppOutput_KnxBlind appOutput = null;
				string ifVariable = StringUtil.Cleanup("$global_flag_" + titel.Text);
				bralatixData.AddBralatixSourceLine(4, ifVariable + " = 0");
				for (int i = 0; i < Count; ++i)
				{
					appOutput = GetElement(i) as AppOutput_KnxBlind;
					if (appOutput != null)
					{
						string blindVariable = appOutput.GenerateGetVariableName();
						bralatixData.AddBralatixSourceLine(4, ifVariable + " += " + blindVariable);
					}
				}
				bralatixData.AddBralatixSourceLine(4, "If( " + ifVariable + " == 0 )");
			}
			else
			{
				AppOutput_KnxBlind appOutput = null;
				for (int i = 0; i < Count; ++i)
				{
					appOutput = GetElement(i) as AppOutput_KnxBlind;
					if (appOutput != null)
					{
						string blindVariable = appOutput.GenerateGetVariableName();
						bralatixData.AddBralatixSourceLine(4, "If( " + blindVariable + " == 0 )");
					}
				}
			}
		}

		/// <summary>
		/// Writes "&lt;blind variable&gt; = parValue" at depth 6 for each blind output, in element
		/// order.
		/// </summary>
		private void GenerationHelperSetBlindVariable(Bralatix.BralatixData bralatixData, byte parValue)
		{
			for (int i = 0; i < Count; ++i)
			{
				AppOutput_KnxBlind appOutput = GetElement(i) as AppOutput_KnxBlind;
				if (appOutput != null)
				{
					string blindVariable = appOutput.GenerateGetVariableName();
					bralatixData.AddBralatixSourceLine(6, blindVariable + " = " + parValue.ToString());
				}
			}
		}

		/// <summary>
		/// For each activated coupler button, when the action is not "nothing", it enables short
		/// press, and also long press for "up" and "down". If support is missing and
		/// parFlagOnlyRelplace is false, it adds an error and returns false at once, so buttons
		/// handled earlier keep their changes. When parFlagOnlyRelplace is true, the support checks
		/// are skipped and the flags are set anyway.
		/// </summary>
		public bool UpdateEnableButtonEventTypes(ErrorContainer parError, bool parFlagOnlyRelplace)
		{
			for (int i = 0; i < UserCount; ++i)
			{
				AppInput_CouplerButton couplerButton = UserGetElement(i) as AppInput_CouplerButton;
				if (couplerButton != null)
				{
					if (couplerButton.activated.Wert == true)
					{
						if (action.Text != "nothing")
						{
							if (couplerButton.shortPressSupported.Wert == false && parFlagOnlyRelplace == false)
							{
								if (parError != null)
								{
									parError.AddError(
											Resource.GetString("IDS_E_ShortPushNotSupported"),
											"Short push not supported",
											this,
											GetConnectedInputRegionsString(), GetConnectedInputString(-1));
								}
								return false;
							}
							couplerButton.shortPressEnabled.ValidWert = true;
							if (action.Text == "up" || action.Text == "down")
							{
								if (couplerButton.longPressSupported.Wert == false && parFlagOnlyRelplace == false)
								{
									if (parError != null)
									{
										parError.AddError(
												Resource.GetString("IDS_E_LongPushNotSupported"),
												"Long push not supported",
												this,
												GetConnectedInputRegionsString(), GetConnectedInputString(-1));
									}
									return false;
								}
								couplerButton.longPressEnabled.ValidWert = true;
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// True when any connected user has the xml name "AppInput_UdpButton".
		/// </summary>
		private bool CheckAppButtonConnected()
		{
			if (UserGetElementByXmlName("AppInput_UdpButton") != null)
			{
				return true;
			}
			return false;
		}
	}
}
