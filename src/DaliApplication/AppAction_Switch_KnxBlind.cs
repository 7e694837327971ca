/*
 * Models a blind action driven by a switch, with a single action of up, down or nothing. It shares
 * one class-level descriptor list across all instances and writes a Bralatix event list. While the
 * first connected input is nonzero, the event list sends the direction to each blind output, waits
 * for the longest running time and then clears the running flags. When that input is zero, it
 * sends stop.
 */
#region Using

using System;
using System.Text;

using Common;

#endregion

namespace DaliApplication
{
	public class AppAction_Switch_KnxBlind : AppAction
	{
		#region Construction and Inizialization

		/// <summary>
		/// Shared and built once by InitClass. Each instance wraps it in dataItemList, and all
		/// lookups go through that wrapper.
		/// </summary>
		private static DataItemDiscriptorList dataItemListClass = null;
		private DataItemDiscriptorList dataItemList = null;

		/// <summary>
		/// Holds "nothing", "up" or "down"; the constructor sets the default to "up". These keys
		/// are compared directly during generation.
		/// </summary>
		public ValidString action;

		public new static void InitClass()
		{
			if (dataItemListClass == null)
			{
				DataItemDiscriptor di = null;
				dataItemListClass = new DataItemDiscriptorList();
				dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));

				dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

				di = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", TypeTranslation.ByList);
				DataItemEditor_ListToString die = new DataItemEditor_ListToString(true);
				di.DataItemEditor = die;
				die.AddItem("nothing", "IDS_V_Nothing");
				die.AddItem("up", "IDS_V_Up");
				die.AddItem("down", "IDS_V_Down");
				dataItemListClass.AddItem(di);
			}
		}

		public AppAction_Switch_KnxBlind()
		{
			if (dataItemListClass == null)
			{
				InitClass();
			}
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList(dataItemListClass);
			}

			xmlName = "AppAction_Switch_KnxBlind";
			name = "IDS_N_ActionSwitchKnxBlind";

			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);

			action = new ValidString(dataItemList.GetDataItemByName("action"), this);
			action.ValidText = "up";
			dataItems.Add(action);
		}

		#endregion

		public override string TitelBase
		{
			get
			{
				return "KnxBlind";
			}
		}

		/// <summary>
		/// A change to action also raises "toString" so displayed labels refresh. The message is
		/// then forwarded to base.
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
		/// Adds descriptors only when 0 &lt; deep &lt;= deepMax. Default mode shows only action,
		/// full mode adds the whole list, and base is always called.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					if (onlyDefault == true)
					{
						list.AddItem(dataItemList.GetDataItemByName("action"));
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
		/// For "ViewBoxCategory" this returns Name plus the localised label of the action in
		/// parentheses, or Name alone for "nothing". Everything else goes to base.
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
		/// The clone gets a new GUID and a copy of action. Its title is set through the project's
		/// or this element's action container, with the copy extension applied when one is given.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppAction_Switch_KnxBlind ret = new AppAction_Switch_KnxBlind();

			Guid tempGuid = Guid.NewGuid();
			ret.guid.ValidText = tempGuid.ToString();
			ret.action.SetValidString = this.action;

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
			// Lowercases the first character so loaded values match "up" and "down".
			if (action.Valid == true)
			{
				action.ValidText = StringUtil.FirstCharToLowLetter(action.Text);
			}
		}

		public override bool Check(bool parIncludeDevices, ErrorContainer parError)
		{
			// Adds no checks of its own and returns the result of base.Check.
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
		public override string GenerateGetSignalEventListName(string action)
		{
			if (action == "Knx1bit")
			{
				return null;
			}
			return GenerateGetSignalEventListName();
		}

		public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error)
		{
			// With no inputs or no outputs it writes nothing, not even an empty EventList, and
			// still reports success.
			if (InputCount == 0 || OutputCount == 0) return true;

			string globalEventTitel = StringUtil.Cleanup("$global_event_" + titel.Text);
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//KNX Blinds: " + titel.Text);
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

			byte tab = 2;
			if (GenerateHelper_CheckCase(bralatixData, ref tab, error) == false) return false;

			// Starts at 10 and is raised only by outputs with an up/down channel, inside the first
			// output loop. For example, running times of 25 and 60 give Delay(60000).
			ushort timeRunningMax = 10;
			bool flagDelay = false;
			string blindVariable = null;
			AppOutput_KnxBlind appOutput = null;
			AppInput appInput = null;
			for (int j = 0; j < UserCount; ++j)
			{
				appInput = UserGetElement(j) as AppInput;
				if (appInput != null)
				{
					string swName = appInput.GenerateGetVariableName();
					bralatixData.AddBralatixSourceLine(2, "If( " + swName + " != 0 )");

					for (int i = 0; i < Count; ++i)
					{
						appOutput = GetElement(i) as AppOutput_KnxBlind;
						if (appOutput != null && appOutput.Knx1BitUpDownChannel > 0)
						{
							blindVariable = appOutput.GenerateGetVariableName();
							if (timeRunningMax < appOutput.timeRunning.Wert)
							{
								timeRunningMax = appOutput.timeRunning.Wert;
							}
							// For "nothing" no send is written, but the delay and the flag resets
							// below are still emitted, and the Else branch stays empty.
							switch (action.Text)
							{
								case "up":
									{
										bralatixData.AddBralatixSourceLine(4, blindVariable + " = 1");
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitUpDownChannel.ToString() + ", 0 )");
									}
									break;

								case "down":
									{
										bralatixData.AddBralatixSourceLine(4, blindVariable + " = 1");
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitUpDownChannel.ToString() + ", 1 )");
									}
									break;
							}
						}
					}

					flagDelay = false;
					for (int i = 0; i < Count; ++i)
					{
						appOutput = GetElement(i) as AppOutput_KnxBlind;
						if (appOutput != null && appOutput.Knx1BitUpDownChannel > 0)
						{
							blindVariable = appOutput.GenerateGetVariableName();
							// Ensures exactly one Delay is written, placed before the first flag
							// reset, and only if some output has an up/down channel.
							if (flagDelay == false)
							{
								flagDelay = true;
								int delayMs = timeRunningMax * 1000;
								bralatixData.AddBralatixSourceLine(4, "Delay( " + delayMs.ToString() + " )");
							}
							bralatixData.AddBralatixSourceLine(4, blindVariable + " = 0");
						}
					}

					bralatixData.AddBralatixSourceLine(2, "Else");

					// The zero branch stops each output that has a stop channel by sending 1 and
					// clearing its running flag.
					for (int i = 0; i < Count; ++i)
					{
						appOutput = GetElement(i) as AppOutput_KnxBlind;
						if (appOutput != null && appOutput.Knx1BitStopChannel > 0)
						{
							blindVariable = appOutput.GenerateGetVariableName();
							switch (action.Text)
							{
								case "up":
								case "down":
									{
										bralatixData.AddBralatixSourceLine(4, blindVariable + " = 0");
										bralatixData.AddBralatixSourceLine(4, "KnxBaosSend( " + appOutput.Knx1BitStopChannel.ToString() + ", 1 )");
									}
									break;
							}
						}
					}

					bralatixData.AddBralatixSourceLine(2, "EndIf");
					// Leaves the input loop after the first AppInput, so only that input's state
					// drives the event list.
					break;
				}
			}

			bralatixData.AddBralatixSourceLine(0, "EndList");
			return true;
		}
	}
}
