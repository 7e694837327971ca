/*
 * Represents a relay output whose shared descriptors and connectable action names are built once
 * by the static InitClass. The constructor creates its own guid, title, relay index (default 1),
 * comment and energy-save flag (default false). By default the property grid shows only the title,
 * comment and energy-save flag. The class also holds a list of feedback inputs that is created by
 * the first AddFeedbackInput, emptied by GenerateSceneClear and handed out by
 * GetFeedbackInputList.
 */
using System;
using Common;
using CytaVik.Professional;

namespace DaliApplication
    {
    public class AppOutput_Relay : AppOutput
        {
        private static DataItemDiscriptorList dataItemList               = null;
        public  static XmlNameFilter          connectXmlNameFilter       = null;
        public  ValidByte                     relayIndex                 = null;
        public  ValidBool                     energySaveRelay            = null;

        /// <summary>
        /// Stays null until the first AddFeedbackInput call.
        /// </summary>
        private ElementContainer              feedbackInputList          = null;     // Mit dieser Instanz eines AppInput_Feedback ist eine RÃ¼ckmeldung dieses Relays mÃ¶glich
                                                                                
        //---------------------------------------------------------------------------------
        [System.ComponentModel.Browsable (false)]
        public override Boolean  CopyWithRegionAllowed
            {
            get
                {
                // Copying this output together with a region is never allowed.
                return false;
                }
            }
        //---------------------------------------------------------------------------------
        [System.ComponentModel.Browsable (false)]
        public override XmlNameFilter  ConnectXmlNameFilter
            {
            get
                {
                return connectXmlNameFilter;
                }
            }
        //---------------------------------------------------------------------------------
        public Relay  RealRelay
            {
            get
                {
                // Looks up a child element by the xml name 'Relay'; the 'as' cast yields null when
                // it is missing or of another type.
                return GetElementByXmlName ("Relay") as Relay;
                }
            }
        //-------------------------------------------------------------------------------
        public static void InitClass ()
            {
            // Unlike the KNX light output, every descriptor, including guid and titel, is declared
            // here directly instead of through a shared default initializer.
            if (dataItemList == null)
                {
                dataItemList = new DataItemDiscriptorList();
                // guid, toString and relayIndex have only a width and no label, and none of them
                // is part of the onlyDefault subset.
                dataItemList.list.Add (new DataItemDiscriptor ("guid",         150));
                dataItemList.list.Add (new DataItemDiscriptor ("titel",        "IDS_P_Title",       "IDS_C_Default", true));
                dataItemList.list.Add (new DataItemDiscriptor ("toString",     150));
                dataItemList.list.Add (new DataItemDiscriptor ("relayIndex",   150));
                DataItemDiscriptor  discriptor = new DataItemDiscriptor ("comment",  "IDS_P_Comment",     "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add (discriptor);
                dataItemList.list.Add (new DataItemDiscriptor ("energySaveRelay",   "IDS_P_EnergySaveRelay", "IDS_C_Default", true));
                }

            if (connectXmlNameFilter == null)  
                {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add ("AppAction_Button_Relay");
                connectXmlNameFilter.Add ("AppAction_Impuls_Relay");
                connectXmlNameFilter.Add ("AppAction_Switch_Relay");
                connectXmlNameFilter.Add ("AppAction_FailureState_Relay");
                connectXmlNameFilter.Add ("AppAction_Pir_Relay");
                connectXmlNameFilter.Add ("AppAction_TwilightCondition_Relay");
                connectXmlNameFilter.Add ("AppAction_LeadingLevel_Relay");
                connectXmlNameFilter.Add ("AppAction_Switch_Condition");
                }
            }
        //-------------------------------------------------------------------------------
        public AppOutput_Relay()
            {
            if (dataItemList == null)
                InitClass();
            xmlName     = "AppOutput_Relay";
            // The name is the plain text 'Relay', which TitelBase also returns.
            name        = "Relay";
            propertyGridColorStyleId = 1;
            guid        = new ValidString (dataItemList.GetDataItemByName ("guid"),  this);
            dataItems.Add (guid);
            titel       = new ValidString (dataItemList.GetDataItemByName ("titel"), this);
            dataItems.Add (titel);
            relayIndex = new ValidByte (dataItemList.GetDataItemByName ("relayIndex"), this);
            // The relay index starts at 1, not 0.
            relayIndex.ValidWert = 1;
            dataItems.Add (relayIndex);
            comment     = new ValidString (dataItemList.GetDataItemByName ("comment"), this);
            dataItems.Add (comment);
            energySaveRelay = new ValidBool (dataItemList.GetDataItemByName ("energySaveRelay"), this);
            energySaveRelay.ValidWert = false;
            dataItems.Add (energySaveRelay);
            }
        //-------------------------------------------------------------------------------
        public override String TitelBase
            {
            get
                {
                return "Relay";
                }
            }        
        //-------------------------------------------------------------------------------
        public override void  FillDataItemDiscriptorList (DataItemDiscriptorList list, Boolean onlyDefault, Int32 deep, Int32 deepMax)
            {
            // Nothing is added at depth 0 or beyond deepMax; onlyDefault adds the three editable
            // items, otherwise the whole shared list is added.
            if (deep <= deepMax)
                {
                if (deep > 0)
                    {
                    if (onlyDefault)
                        {
                        list.AddItem (dataItemList.GetDataItemByName ("titel"));
                        list.AddItem (dataItemList.GetDataItemByName ("comment"));
                        list.AddItem (dataItemList.GetDataItemByName ("energySaveRelay"));
                        }
                    else
                        {
                        list.AddList (dataItemList);
                        }
                    }
                }
            base.FillDataItemDiscriptorList (list, onlyDefault, deep, deepMax);
            }
        //-------------------------------------------------------------------------------
        public override String ToString()
            {
            // The suffix marks energy-save relays in any place that shows this element as text.
            if (energySaveRelay.Wert == true)
                return Titel.Text + " - Energy Save";
            else
                return Titel.Text;
            }
        //-------------------------------------------------------------------------------
        // Liefert einen default TypeMessageFilter
        public override TypeMessageFilter GetDefaultAddMessageFilter (Element parElement)
            {
            // Always returns the positive change filter, whatever element is passed.
            return TypeMessageFilter.ChangeMessageFilterPositiv;
            }
        //-------------------------------------------------------------------------------
        public override StringContainer GetDefaultAddChangeMessageFilterList (Element parElement)
            {
            // A new list is built on each call, naming 'toString' and 'state' as the items whose
            // changes are of interest.
            StringContainer  liste = new StringContainer();
            liste.Add ("toString");
            liste.Add ("state");
            return liste;
            }
        //-------------------------------------------------------------------------------
        public override void GenerateSceneClear()
            {
            // The null check covers a relay that never received a feedback input; clearing empties
            // the list but keeps it.
            if (feedbackInputList != null)
                feedbackInputList.Clear();
            }
        //-------------------------------------------------------------------------------
        public void AddFeedbackInput (AppInput parInput)
            {
            // Creates the list on first use so relays without feedback keep no container.
            if (feedbackInputList == null)
                feedbackInputList = new ElementContainer();
            feedbackInputList.Add (parInput);
            }
        //-------------------------------------------------------------------------------
        // Gilt derzeit nur fÃ¼r AppOutput_Relay
        public ElementContainer  GetFeedbackInputList()
            {
            return feedbackInputList;
            }
        }
    }
