/*
 * Models a timed action that drives KNX blind outputs up, down, to a stop, or to a position and
 * lamella percentage, and turns that choice into generated Bralatix source lines. A class-wide
 * descriptor list set up once in InitClass defines the editable fields, and each instance builds
 * its value objects from its own list made from it. The editing methods hide or show fields
 * depending on the chosen action, on whether a sequencer uses this action, and on whether any
 * connected blind has lamellas enabled. The timeDelay value is not kept here but read from and
 * written to the using AppAction_Sequencer. GenerateAddInlineEventBralatixSub walks the connected
 * AppOutput_KnxBlind children to emit the send commands and the closing delay.
 */
using Bralatix;
using System;
using System.Drawing;
using System.Text;

namespace DaliApplication
{
	public class AppAction_Impuls_KnxBlind : AppAction
	{
		/// <summary>
		/// Shared by every instance and filled only on the first InitClass call; the per-instance
		/// list below is created from it.
		/// </summary>
		static private Common.DataItemDiscriptorList dataItemListClass = null;
		private Common.DataItemDiscriptorList dataItemList = null;
		public Common.ValidString action;
		public Common.ValidDouble position;
		public Common.ValidDouble lamella;

		/// <summary>
		/// Runs its body only while the shared list is null, so repeated calls are harmless. The
		/// action editor maps each stored key such as "up" to a resource id for display, and
		/// position and lamella are edited as whole percentages from 0 to 100.
		/// </summary>
		static new public void InitClass()
		{
			if (dataItemListClass == null)
			{
				Common.DataItemDiscriptor discriptor = null;
				dataItemListClass = new Common.DataItemDiscriptorList();
				dataItemListClass.list.Add(new Common.DataItemDiscriptor("guid", 150));
				dataItemListClass.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
				dataItemListClass.list.Add(new Common.DataItemDiscriptor("toString", 150));

				discriptor = new Common.DataItemDiscriptor("timeAction", "IDS_P_TimeAction", "IDS_C_Timing", 75);
				dataItemListClass.AddItem(discriptor);
				discriptor = new Common.DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75);
				dataItemListClass.AddItem(discriptor);
				discriptor = new Common.DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", Common.TypeTranslation.ByList);
				Common.DataItemEditor_ListToString dataItemList = new Common.DataItemEditor_ListToString(true);
				discriptor.DataItemEditor = dataItemList;
				dataItemList.AddItem("nothing", "IDS_V_Nothing");
				dataItemList.AddItem("up", "IDS_V_Up");
				dataItemList.AddItem("down", "IDS_V_Down");
				dataItemList.AddItem("stop", "IDS_V_Stop");
				dataItemList.AddItem("position", "Position");
				dataItemList.AddItem("lamella", "Lamella");
				dataItemList.AddItem("positionLamella", "PositionLamella");
				dataItemListClass.AddItem(discriptor);
				discriptor = new Common.DataItemDiscriptor("position", "IDS_P_Position", "IDS_C_Default", 75);
				discriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add(discriptor);
				discriptor = new Common.DataItemDiscriptor("lamella", "IDS_P_Lamella", "IDS_C_Default", 75);
				discriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add(discriptor);
			}
		}

		/// <summary>
		/// Sets defaults of action "up", position 100, lamella 50 and timeAction 0. timeDelay gets
		/// no value object, because its value lives in the sequencer.
		/// </summary>
		public AppAction_Impuls_KnxBlind()
		{
			if (dataItemListClass == null)
			{
				InitClass();
			}
			if (dataItemList == null)
			{
				dataItemList = new Common.DataItemDiscriptorList(dataItemListClass);
			}
			this.xmlName = "AppAction_Impuls_KnxBlind";
			this.name = "IDS_N_ActionImpulsKnxBlind";
			this.guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			this.dataItems.Add(this.guid);
			this.titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			this.dataItems.Add(this.titel);
			this.timeAction = new Common.ValidDouble(dataItemList.GetDataItemByName("timeAction"), this);
			this.timeAction.ValidWert = 0;
			this.dataItems.Add(this.timeAction);
			this.action = new Common.ValidString(dataItemList.GetDataItemByName("action"), this);
			this.action.ValidText = "up";
			this.dataItems.Add(this.action);
			this.position = new Common.ValidDouble(dataItemList.GetDataItemByName("position"), this);
			this.position.ValidWert = 100;
			this.dataItems.Add(this.position);
			this.lamella = new Common.ValidDouble(dataItemList.GetDataItemByName("lamella"), this);
			this.lamella.ValidWert = 50;
			this.dataItems.Add(this.lamella);
		}

		#region ----- Basisverwaltung ------------------

		public override string TitelBase
		{
			get
			{
				return "ImpulsKnxBlind";
			}
		}

		#endregion

		#region ----- Kommunikation --------------------

		/// <summary>
		/// A change to the timing or the action alters the text shown by ToString-based views, so a
		/// "toString" change is raised. The message is passed to the base class in every case,
		/// including for other elements.
		/// </summary>
		public override void SendMessage(Common.ChangeMessage message)
		{
			if (message.element == this)
			{
				if (message.type == Common.TypeMessage.ChangeValue)
				{
					switch (message.name)
					{
						case "timeAction":
						case "timeDelay":
						case "action":
							{
								this.SendChangeMessage("toString");
							}
							break;

						default:
							break;
					}
				}
			}
			base.SendMessage(message);
		}
		#endregion

		#region ----- Editierfunktionen-----------------

		/// <summary>
		/// Adds fields only when deep lies in 1..deepMax; the base call runs anyway. In default
		/// mode the timing fields appear only under a sequencer, and position or lamella appear
		/// only when the current action uses them, e.g. "positionLamella" shows both.
		/// </summary>
		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault == true)
				{
					if (this.UserGetElementByXmlName("AppAction_Sequencer") != null)
					{
						list.AddItem(dataItemList.GetDataItemByName("timeDelay"));
						list.AddItem(dataItemList.GetDataItemByName("timeAction"));
					}
					list.AddItem(dataItemList.GetDataItemByName("action"));
					Common.DataItemDiscriptor discriptor = null;
					Common.DataItemEditor_ListToString dataItemEditor = null;
					// The lamella choices are enabled if at least one connected blind has
					// lamellaEnable set; the loop stops at the first such blind.
					bool lamellaFound = false;
					discriptor = dataItemList.GetDataItemByName("action");
					dataItemEditor = discriptor.DataItemEditor as Common.DataItemEditor_ListToString;
					if (dataItemEditor != null)
					{
						for (int i = 0; i < this.Count; i++)
						{
							AppOutput_KnxBlind blind = this.GetElement(i) as AppOutput_KnxBlind;
							if (blind != null)
							{
								if (blind.lamellaEnable.Wert == true)
								{
									lamellaFound = true;
									break;
								}
							}
						}
						if (lamellaFound == true)
						{
							dataItemEditor.ChangeEnable("lamella", true);
							dataItemEditor.ChangeEnable("positionLamella", true);
						}
						else
						{
							dataItemEditor.ChangeEnable("lamella", false);
							dataItemEditor.ChangeEnable("positionLamella", false);
						}
					}
					list.AddItem(discriptor);
					if (this.action.Text == "position" || this.action.Text == "positionLamella")
					{
						list.AddItem(dataItemList.GetDataItemByName("position"));
					}
					if (this.action.Text == "lamella" || this.action.Text == "positionLamella")
					{
						list.AddItem(dataItemList.GetDataItemByName("lamella"));
					}
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Returns null for a null descriptor, and for timeDelay when no sequencer uses this
		/// action. timeAction is shown in parentheses as a time string.
		/// </summary>
		public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
		{
			if (discriptor != null)
			{
				switch (discriptor.Name)
				{
					case "timeDelay":
						{
							AppAction_Sequencer sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
							if (sequencer != null)
							{
								return new Common.StringObject(Common.StringUtil.NumberToTimeString(sequencer.GetDelay(this)));
							}
						}
						break;
					case "timeAction":
						return new Common.StringObject("(" + Common.StringUtil.NumberToTimeString(this.timeAction.Wert) + ")");
					case "actionInfo":
						// Falls back to the formatted value of the action field.
						return this.GetDataItemStringObject("action");
					default:
						return base.GetDataItemStringObject(discriptor);
				}
			}
			return null;
		}

		/// <summary>
		/// ViewBoxCategory yields the name plus the translated action label in parentheses, unless
		/// the action is "nothing". SequencerInfo yields only the translated label; if the
		/// descriptor or its list editor is missing, it falls through to the base text.
		/// </summary>
		public override string GetTextInfo(string formatText)
		{
			if (formatText != null)
			{
				switch (formatText)
				{
					case "ViewBoxCategory":
						{
							StringBuilder builder = new StringBuilder();
							builder.Append(this.Name);
							if (this.action.Text != "nothing")
							{
								Common.DataItemDiscriptor discriptor = this.dataItemList.GetDataItemByName("action");
								if (discriptor != null)
								{
									Common.DataItemEditor_ListToString list = discriptor.DataItemEditor as Common.DataItemEditor_ListToString;
									if (list != null)
									{
										// The editor maps the stored key to its resource id, which
										// Resource.GetString then translates.
										string txt = list.GetItem(this.action.Text);
										builder.Append(" (");
										builder.Append(Common.Resource.GetString(txt));
										builder.Append(")");
									}
								}
							}
							return builder.ToString();
						}

					case "PropertyControl":
						string controlInfo = Common.Resource.GetString("IDS_T_KnxOutputBlind");
						// Under a sequencer the action time is appended, so the text reads like
						// the label followed by the time in parentheses.
						if (this.UserGetElementByXmlName("AppAction_Sequencer") is AppAction_Sequencer)
						{
							return controlInfo + " (" + Common.StringUtil.NumberToTimeString(this.timeAction.Wert) + ")";
						}
						return controlInfo;

					case "SequencerInfo":
						{
							Common.DataItemDiscriptor discriptor = this.dataItemList.GetDataItemByName("action");
							if (discriptor != null)
							{
								Common.DataItemEditor_ListToString list = discriptor.DataItemEditor as Common.DataItemEditor_ListToString;
								if (list != null)
								{
									string txt = list.GetItem(this.action.Text);
									return Common.Resource.GetString(txt);
								}
							}
						}
						break;

					default:
						break;
				}
			}
			return base.GetTextInfo(formatText);
		}

		override public string ToString()
		{
			return this.titel.Text;
		}

		/// <summary>
		/// The copy button is offered only when a sequencer uses this action.
		/// </summary>
		public override Common.ButtonParameterContainer GetButtonParameterContainer()
		{
			Common.ButtonParameterContainer container = base.GetButtonParameterContainer();
			if (IsConnectedToSequencer() == true)
			{
				string text = Common.Resource.GetString("IDS_Copy");
				Image image = Common.Resource.GetBitmap("Button_Copy1", "LibrarySyrovio");
				container.Add(text, image, new EventHandler(DlgButtonDuplicateAction));
			}
			return container;
		}
		/// <summary>
		/// Makes a copy placed 10 time units after this one in the sequencer timeline and wires it
		/// to the same users and outputs. The suspend call comes first and CheckChangeCombination
		/// comes last, so the combination check runs once after all links exist rather than after
		/// each Add.
		/// </summary>
		public virtual void DlgButtonDuplicateAction(object sender, System.EventArgs e)
		{
			AppApplication application = this.Application;
			if (application != null)
			{
				application.CheckChangeCombinationSuspend();
				// With no system given, MakeClone takes the title from this action's own
				// container.
				AppAction_Impuls_KnxBlind newAction = this.MakeClone(null, null) as AppAction_Impuls_KnxBlind;
				newAction.timeAction.ValidWert = (ushort)(this.timeAction.wert + 10);
				application.actionContainer.Add(newAction);
				// Every user that is an AppInput or AppAction gets the new action as a child too,
				// so the copy fires from the same sources.
				for (int i = 0; i < this.UserCount; i++)
				{
					AppInput input = this.UserGetElement(i) as AppInput;
					if (input != null)
					{
						input.Add(newAction);
						continue;
					}
					AppAction action = this.UserGetElement(i) as AppAction;
					if (action != null)
					{
						action.Add(newAction);
					}
				}
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput element = this.GetElement(i) as AppOutput;
					if (element != null)
					{
						newAction.Add(element);
					}
				}
				application.CheckChangeCombination();
			}
		}

		/// <summary>
		/// Time fields pass only when the text parses as a time; it is then rewritten to the
		/// canonical time format, so an accepted entry is also normalized.
		/// </summary>
		public override bool CheckDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			switch (name)
			{
				case "timeAction":
				case "timeDelay":
					double time = 0;
					if (Common.StringUtil.TimeStringToNumber(valueString, ref time) == true)
					{
						valueString = Common.StringUtil.NumberToTimeString(time);
						return true; ;
					}
					return false;
				default:
					break;
			}
			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
		}

		/// <summary>
		/// timeAction is parsed and stored here and returns false if parsing fails. timeDelay is
		/// handed to the sequencer and then read back, so valueString shows the delay the sequencer
		/// actually kept. With no sequencer it returns false.
		/// </summary>
		public override bool SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			double value = 0;
			switch (name)
			{
				case "timeAction":
					{
						if (Common.StringUtil.TimeStringToNumber(valueString, ref value) == true)
						{
							this.timeAction.ValidWert = value;
							return true;
						}
					}
					break;
				case "timeDelay":
					{
						AppAction_Sequencer sequencer = this.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
						if (sequencer != null)
						{
							if (Common.StringUtil.TimeStringToNumber(valueString, ref value) == true)
							{
								sequencer.SetDelay(this, value);
								value = sequencer.GetDelay(this);
								valueString = Common.StringUtil.DoubleToTimeDelayString(value);
								return true;
							}
						}
					}
					return false;
				default:
					return base.SetDataItem(name, discriptor, ref valueString, ref parError);
			}
			return false;
		}

		#endregion

		#region ----- Clonen des Objektes --------------

		/// <summary>
		/// Creates a fresh instance with a new guid and copies action, position and lamella;
		/// timeAction is set by the caller where it matters. The title is made unique through the
		/// application's action container when parSystem is an AppApplication, otherwise through
		/// this action's own container, and keeps the default when neither exists.
		/// </summary>
		public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
		{
			AppAction_Impuls_KnxBlind clone = new AppAction_Impuls_KnxBlind();
			Guid guid = Guid.NewGuid();
			clone.guid.ValidText = guid.ToString();
			clone.action.SetValidString = this.action;
			clone.position.SetValidDouble = this.position;
			clone.lamella.SetValidDouble = this.lamella;
			AppActionContainer container = null;
			AppApplication app = parSystem as AppApplication;
			if (app != null)
			{
				container = app.actionContainer;
			}
			else
			{
				container = this.ActionContainer;
			}
			if (container != null)
			{
				if (parCopyExtension != null)
				{
					container.ChangeTitel(clone, Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
				}
				else
				{
					container.ChangeTitel(clone, this.Titel.Text);
				}
			}
			return clone;
		}

		#endregion

		public override void ReadAttributeXml(Common.XmlReader reader)
		{
			base.ReadAttributeXml(reader);
			if (this.action.Valid == true)
			{
				// The switch statements compare against lower-case keys such as "up", so a stored
				// value is run through FirstCharToLowLetter after loading.
				this.action.ValidText = Common.StringUtil.FirstCharToLowLetter(this.action.Text);
			}
		}

		#region ----- Bralatix-Daten -----

		private bool IsConnectedToSequencer()
		{
			if (this.UserGetElementByXmlName("AppAction_Sequencer") != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Adds no checks of its own and returns the base result.
		/// </summary>
		public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
		{
			bool totalOk = true;
			if (base.Check(parIncludeDevices, parError) == false)
			{
				totalOk = false;
			}
			return totalOk;
		}

		public override bool GenerateExistInlineEventBralatix()
		{
			return true;
		}

		/// <summary>
		/// Handles only blinds with an up/down channel above zero, for every action including stop
		/// and position. Up sends 0 and down sends 1 on that channel, and each sets the blind
		/// variable to 1; stop clears the variable and sends 1 on the stop channel. Actions without
		/// a matching case, such as "nothing", emit no lines.
		/// </summary>
		public override bool GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, Common.ErrorContainer error)
		{
			// The wait starts at 10 and is raised to the longest timeRunning among the handled
			// blinds, e.g. running times of 25 and 40 give 40.
			ushort waitTime = 10;
			bool first;
			string varName;
			for (int i = 0; i < this.Count; i++)
			{
				AppOutput_KnxBlind element = this.GetElement(i) as AppOutput_KnxBlind;
				if (element != null && element.Knx1BitUpDownChannel > 0)
				{
					if (waitTime < element.timeRunning.Wert)
					{
						waitTime = element.timeRunning.Wert;
					}
					varName = element.GenerateGetVariableName();
					switch (this.action.Text)
					{
						case "up":
							{
								bralatixData.AddBralatixSourceLine(tab, varName + " = 1");
								bralatixData.AddBralatixSourceLine(tab, "KnxBaosSend( " + element.Knx1BitUpDownChannel.ToString() + ", 0 )");
							}
							break;
						case "down":
							{
								bralatixData.AddBralatixSourceLine(tab, varName + " = 1");
								bralatixData.AddBralatixSourceLine(tab, "KnxBaosSend( " + element.Knx1BitUpDownChannel.ToString() + ", 1 )");
							}
							break;
						case "stop":
							{
								bralatixData.AddBralatixSourceLine(tab, varName + " = 0");
								bralatixData.AddBralatixSourceLine(tab, "KnxBaosSend( " + element.Knx1BitStopChannel.ToString() + ", 1 )");
							}
							break;
						case "position":
							{
								if (element.Knx8BitPosition > 0)
								{
									// Scales the 0–100 percentage to 0–255, e.g. 100 gives 255 and
									// 50 gives 127.
									byte help = (byte)(this.position.Wert * 255 / 100);
									bralatixData.AddBralatixSourceLine(tab, "KnxBaosSend( " + element.Knx8BitPosition.ToString() + ", " + help.ToString() + " )");
								}
							}
							break;
						case "lamella":
							{
								// A lamella value is sent only when the blind has a lamella
								// channel and lamellas enabled.
								if (element.Knx8BitLamella > 0 && element.lamellaEnable.Wert == true)
								{
									byte help = (byte)(this.lamella.Wert * 255 / 100);
									bralatixData.AddBralatixSourceLine(tab, "KnxBaosSend( " + element.Knx8BitLamella.ToString() + ", " + help.ToString() + " )");
								}
							}
							break;
						case "positionLamella":
							{
								if (element.Knx8BitPosition > 0)
								{
									byte help = (byte)(this.position.Wert * 255 / 100);
									bralatixData.AddBralatixSourceLine(tab, "KnxBaosSend( " + element.Knx8BitPosition.ToString() + ", " + help.ToString() + " )");
								}
								if (element.Knx8BitLamella > 0 && element.lamellaEnable.Wert == true)
								{
									byte help = (byte)(this.lamella.Wert * 255 / 100);
									bralatixData.AddBralatixSourceLine(tab, "KnxBaosSend( " + element.Knx8BitLamella.ToString() + ", " + help.ToString() + " )");
								}
							}
							break;
						default:
							break;
					}
				}
			}
			// After an up or down move the variables of blinds with both channels are set back to
			// 0. A single Delay is emitted before the first reset, with the wait scaled by 1000,
			// e.g. 40 becomes Delay( 40000 ). If no blind has both channels, no delay is emitted.
			if (this.action.Text == "up" || this.action.Text == "down")
			{
				first = false;
				for (int i = 0; i < this.Count; i++)
				{
					AppOutput_KnxBlind element = this.GetElement(i) as AppOutput_KnxBlind;
					if (element != null && element.Knx1BitUpDownChannel > 0 && element.Knx1BitStopChannel > 0)
					{
						varName = element.GenerateGetVariableName();

						if (first == false)
						{
							first = true;
							int realTime = waitTime * 1000;
							bralatixData.AddBralatixSourceLine(tab, "Delay( " + realTime.ToString() + " )");
						}
						bralatixData.AddBralatixSourceLine(tab, varName + " = 0");
					}
				}
			}
			return true;
		}
		#endregion


	}
}
