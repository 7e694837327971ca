/*
 * Ties one coupler event to an action from the configuration and carries that link through two XML
 * layouts and a printed report. In the Flexcon layout the action is rebuilt inline: each
 * ActionItem child is appended to the action found or created by name, and on the closing tag the
 * action is made to end with a None item. In the v1 layout only the event, the flag and the
 * action's id and name are stored; ReadXmlFinalize must run afterwards, once the configuration's
 * actions exist, to turn the stored id or name into usedAction. ReportAdd lists the linked
 * action's items with their times.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Professional
{
	
	public class UnitInRoomAction
	{
		public CouplerEvent coupEvent;
		public action usedAction;
		/// <summary>
		/// Id or name of the linked action; ReadXmlFinalize and the Flexcon end tag use it to look
		/// the action up.
		/// </summary>
		public string usedActionId = string.Empty;
		public string id = string.Empty;
		public Modes flag = Modes.DisplayOpen;
		
		/// <summary>
		/// Every instance gets a fresh unique id at construction; the Flexcon reader passes it as
		/// the default for the Id attribute.
		/// </summary>
		public UnitInRoomAction()
		{
			Global.data.CreateUniqueId(ref id, Common.Const.CLASS_ID_action);
		}
		
		/// <summary>
		/// Returns NotAssigned when no action is linked; otherwise returns the linked action's
		/// isValid result for this object's event.
		/// </summary>
		public action.ActionState IsUsed(List<SyrovioProjectError> errorList, Configuration parCfg, ActionMapping parActionMapping)
		{
			action.ActionState state = action.ActionState.NotAssigned;
			
			if (usedAction != null)
			{          
				state = usedAction.isValid(errorList, this.coupEvent, parCfg, parActionMapping);
			}
			
			return state;
		}		
		

		/// <summary>
		/// Expects the reader on an Action element. This object's id is passed as the default for
		/// Name, which is then used as the action name.
		/// </summary>
		public void ReadXml_Flexcon(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig, ActionMapping parActionMapping)
		{
			bool endReached = false;
			string actionName = string.Empty;
			
			reader.ReadAttrString("Id", ref id, id);
			this.coupEvent = (CouplerEvent)reader.ReadAttrEnum("Type", typeof(CouplerEvent), (int)CouplerEvent.None);
			reader.ReadAttrString("Name", ref actionName, id);
			
			endReached = reader.IsEmptyElement;
			while (endReached == false)
			{
				endReached = !reader.Read();
				if (endReached == false)
				{
					switch (reader.NodeType)
					{
						case System.Xml.XmlNodeType.Element:
							if (reader.Name == "ActionItem")
							{
								// The action is looked up by name for each ActionItem; one that
								// does not exist yet is created empty and registered in
								// parConfig.ActionList. usedAction and usedActionId then point at
								// whichever action received the item.
								action act = parConfig.xActionGet(actionName);
								if (act == null)
								{
									act = new action(CouplerEvent.None);
									act.items.Clear();			// if we call Action(), the constructor automatically adds a ActionData
									act.Name = actionName;
                        			parConfig.ActionList.Add(act);
								}

								if (act != null)
								{
									usedActionId = act.id;
									usedAction = act;
									ActionItem au = new ActionItem();
									
									au.ReadXml_Flexcon(reader, parConfigType, parConfig, parActionMapping);
									act.items.Add(au);
								}									
							}
							break;
							
						case System.Xml.XmlNodeType.EndElement:
							if (reader.Name == "Action")
							{
								// This lookup uses the linked action's id. If that action exists, it
								// is made to end with an item whose ItemAction is None; an action
								// with no items gets one such item.
								action act = parConfig.ActionGetById(usedActionId);
								bool sw = false;
								
								if(act != null)
		                        {
									if (act.items.Count == 0)
									{
										sw = true;
									}
									else
									{
										// Example: items [Toggle] end in a real action, so sw is
										// true and a None item is appended, giving [Toggle, None];
										// items already ending in None are left as they are.
										sw = (act.items[act.items.Count - 1].ItemAction != action.ActionId.None);
									}
									
									if (sw == true)
									{
											// add an empty action data object in the case not enough data were provided
											// to get a valid number of elements
										ActionItem ad = new ActionItem();
										ad.ItemAction = action.ActionId.None;
										ad.ItemActionType = action.ActionId.None;
										act.items.Add(ad);
									}
		                        }
								
								endReached = true;
							}
							break;
							
						default:
							break;														
					}
				}
			}
		}


        /// <summary>
        /// Writes nothing when no action is linked. Type is written as the enum name, and the
        /// action's own writer puts its items inside this Action element, which is the shape
        /// ReadXml_Flexcon reads.
        /// </summary>
        public void WriteXml_Flexcon(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig, ActionMapping parActionMapping)
        {
            if (usedAction != null)
            {
                writer.WriteStartElement("Action");
                
                writer.WriteAttributeString("Id", id);
                writer.WriteAttributeString("Name", usedAction.Name);
                writer.WriteAttributeString("Type", coupEvent.ToString());
				usedAction.WriteXml_Flexcon(writer, parConfigType, parConfig, parActionMapping);

                writer.WriteEndElement();
            }
        }


        /// <summary>
        /// Adds a title row, a header row and one row per listed item of the linked action to
        /// parRepSec; usedAction must be set, because the item loop dereferences it. The three
        /// defaults stand in for item fade times of -1, and values taken from them get the
        /// global-value marker.
        /// </summary>
        public void ReportAdd(Common.ReportSection parRepSec, int parFadeInDefault, int parFadeOutDefault, int parFadeOutPirDefault)
        {
            string txt;
            Common.ReportSectionRow row = null;
            int i;
            double value;
            int intVal;
            bool showWaitTime = false;
            bool showFadeTime = false;
            bool showActionType = false;
            bool showActionValue = false;
            bool defaultValueUsed = false;
            string appendMarker = " " + Common.Resource.GetString("IDS_GloableValueMarker");
            
            
            // Only the six listed events get type, value, wait time and fade columns; every other
            // event gets just number and action columns in the header.
            switch(this.coupEvent)
            {
                case CouplerEvent.ShortPress:
                case CouplerEvent.DoublePress:
                case CouplerEvent.Off:
                case CouplerEvent.On:
                case CouplerEvent.Movement:
                case CouplerEvent.Timer:
                    showWaitTime = true;
                    showFadeTime = true;
                    showActionType = true;
                    showActionValue = true;
                    break;
                default:
                    showActionType = false;
                    showWaitTime = false;
                    showFadeTime = false;
                    showActionValue = false;
                    break;
            }
            
            txt = Common.Resource.GetString(Global.data.Descr.GetTxtIdFromCouplerEvent(this.coupEvent));
            row = new Common.ReportSectionRow();
            row.AddText(txt, true);
            parRepSec.AddRow(row);

            row = new Common.ReportSectionRow();
            row.AddText(Common.Resource.GetString("IDS_Number"), true);
            row.AddText(Common.Resource.GetString("IDS_Action"), true);
            if (showActionType == true)
            {
                row.AddText(Common.Resource.GetString("IDS_Type"), true);
            }
            if (showActionValue == true)
            {
                row.AddText(Common.Resource.GetString("IDS_Value"), true);
            }
            if (showWaitTime == true)
            {
                txt = Common.Resource.GetString("IDS_WaitTime") + " (" + Common.Resource.GetString("IDS_SecondsUnit") + ")";
                row.AddText(txt, true);
            }             
            if (showFadeTime == true)
            {
                txt = Common.Resource.GetString("IDS_FadeInTime") + " (" + Common.Resource.GetString("IDS_SecondsUnit") + ")";
                row.AddText(txt, true);
                
                txt = Common.Resource.GetString("IDS_FadeOutTime") + " (" + Common.Resource.GetString("IDS_SecondsUnit") + ")";
                row.AddText(txt, true);
            }

            parRepSec.AddRow(row);

            for (i = 0; i < this.usedAction.items.Count; i++)
            {
                if (i == 0 || this.usedAction.items[i].ItemAction != action.ActionId.None) // subsequent elements: skip if no action is given
                {
                    row = new Common.ReportSectionRow();
                    // Numbers are 1-based item positions, so skipped None items leave gaps: items
                    // [Toggle, None, Toggle] print rows 1 and 3.
                    row.AddText(  (i + 1).ToString());
                    
                    txt = action.getTxtIdFromActionId(this.usedAction.items[i].ItemAction);
                    row.AddText(Common.Resource.GetString(txt));

                    // A first item with no action gets only its number and action cells.
                    if (this.usedAction.items[i].ItemAction != action.ActionId.None)
                    {
                        txt = string.Empty;
                        if (showActionType == true)
                        {
                            // The type text appears only for items that switch on and carry a type
                            // other than None; otherwise the cell stays empty.
                            if (this.usedAction.items[i].ItemActionType != action.ActionId.None && this.usedAction.items[i].isOn() == true)
                            {
                                txt = action.getTxtIdFromActionId(this.usedAction.items[i].ItemActionType);
                                txt = Common.Resource.GetString(txt);
                            }
                        }
                        row.AddText(txt);
                        
                        txt = this.usedAction.items[i].ActionItemGetValue();
                        row.AddText(txt);
                        
                        if (showWaitTime == true)
                        {
                            // DelayBeforeAction is divided by 1000 and rounded to one decimal, so
                            // 2340 becomes 2.34 and prints as 2.3.
                            value = this.usedAction.items[i].DelayBeforeAction;
                            value /= 1000.0;
                            row.AddText(Math.Round(value, 1).ToString());  
                        }

                        if (showFadeTime == true)
                        {
                            txt = string.Empty;
                            if (this.usedAction.items[i].isOn() == true)
                            {
                                // FadeInTime -1 means the item has no value of its own:
                                // parFadeInDefault is used and the marker appended.
                                // FadeTime2Seconds turns the code into seconds, printed with one
                                // decimal.
                                intVal = (this.usedAction.items[i].FadeInTime != -1 ? this.usedAction.items[i].FadeInTime : parFadeInDefault);
                                defaultValueUsed = (this.usedAction.items[i].FadeInTime == -1);
                                value = Common.DaliUtil.FadeTime2Seconds(intVal);
                                txt = value.ToString("F01");
                                if (defaultValueUsed == true)
                                {
                                    txt += appendMarker;
                                }
                            }
                            row.AddText(txt);

                            txt = string.Empty;
                            defaultValueUsed = false;
                            // Fade-out is shown for items that switch off and for Toggle; a
                            // Movement event falls back to the PIR default instead of the general
                            // one.
                            if (this.usedAction.items[i].isOff() == true || this.usedAction.items[i].ItemAction == action.ActionId.Toggle)
                            {
                                if (this.coupEvent == CouplerEvent.Movement)
                                {
                                    intVal = (this.usedAction.items[i].FadeOutTime != -1 ? this.usedAction.items[i].FadeOutTime : parFadeOutPirDefault);
                                }
                                else
                                {
                                    intVal = (this.usedAction.items[i].FadeOutTime != -1 ? this.usedAction.items[i].FadeOutTime : parFadeOutDefault);
                                }
                                defaultValueUsed = (this.usedAction.items[i].FadeOutTime == -1);
                                value = Common.DaliUtil.FadeTime2Seconds(intVal);
                                txt = value.ToString("F01");
                                if (defaultValueUsed == true)
                                {
                                    txt += appendMarker;
                                }
                            }
                            row.AddText(txt);
                        }
                    }

                    parRepSec.AddRow(row);
                }
            }
        }

        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader)
		{
			// tmpFlag is reused for both the event and the flag; the event read passes 0 as its
			// default.
			int tmpFlag = (int)flag;
			
			reader.ReadAttrInt("CouplerEvent", ref tmpFlag, 0);
			this.coupEvent = (CouplerEvent)tmpFlag;
			
			this.usedActionId = string.Empty;
			
			// The Id attribute is preferred; when it is empty the Action attribute, which
			// WriteXml_Professional_v1 fills with the action name, is used, so usedActionId may
			// hold an id or a name until ReadXmlFinalize resolves it.
			reader.ReadAttrString("Id", ref usedActionId, usedActionId);
			if (usedActionId.Length == 0)
			{
				reader.ReadAttrString("Action", ref usedActionId, usedActionId);
			}

            // If reading or converting the flag throws, flag keeps its previous value.
            try
            {
                reader.ReadAttrInt("Flag", ref tmpFlag, (int)flag);
                flag = (Modes)tmpFlag;
            }
            catch
            {
            }
		}

        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer)
        {
            // Both the action's name and id are written, empty when none is linked, so the reader
            // can use the id and fall back to the name.
            writer.WriteAttributeString("CouplerEvent", ((int)coupEvent).ToString());
 			writer.WriteAttributeString("Action", (usedAction != null ? usedAction.Name : ""));
 			writer.WriteAttributeString("Id", (usedAction != null ? usedAction.id : ""));
            writer.WriteAttributeString("Flag", ((int)flag).ToString());
       }

        /// <summary>
        /// Must run after the configuration's actions are loaded: resolves usedActionId by id
        /// first, then by name; if both fail, or the name lookup throws, usedAction ends up null.
        /// </summary>
        public void ReadXmlFinalize(Configuration parConfig)
        {
            usedAction = parConfig.ActionGetById(usedActionId);
            if (usedAction == null)
            {
                try
                {
                    usedAction = parConfig.xActionGet(usedActionId);
                }
                catch
                {
                }
            }
        }
	}
}
