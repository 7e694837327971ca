/*
 * Holds a fixed table of allowed links between named application actions and inputs, and answers
 * which links exist between the names two filters accept. The constructor registers the entries in
 * order. Lookups walk the input names, then the output names, and for each pair take the first
 * registered entry whose two names match ignoring case, so registration order decides which entry
 * a pair yields. Index lookups and counts use the same pair order and expert rule, so a count of N
 * means indexes 0 to N-1 each return an entry. ShowConnectionMenue builds a context menu from
 * those index lookups and keeps the caller's callback in a field until an item is clicked. Two
 * static checks report which action names go together or form a special case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaliApplication
{
    /// <summary>
    /// One allowed link: the action names at its two ends, the texts shown for it, an expert flag,
    /// and optional action names that sit between the ends. When the in and out names are equal and
    /// no between names were added, the entry is a single action, and only such entries can satisfy
    /// a direct lookup.
    /// </summary>
    public class AppConnectionDataItem : Common.Element
    {
        /// <summary>
        /// Name at the input end; the lookups below match it ignoring case against input filter
        /// names.
        /// </summary>
        public string xmlNameActionIn;
        /// <summary>
        /// Name at the output end; it equals the input name for entries built with the single-name
        /// constructors.
        /// </summary>
        public string xmlNameActionOut;
        /// <summary>
        /// Text used as the menu item caption in ShowConnectionMenue.
        /// </summary>
        public string infoTitle;
        public string infoTextShort;
        public string infoTextLong;
        /// <summary>
        /// When true, index lookups and counts hide the entry unless the caller passes the expert
        /// user flag or an exception name equal to the output name; it stays false unless the
        /// five-argument constructor sets it.
        /// </summary>
        public bool flagExpert;
        /// <summary>
        /// Stays null until AddActionBetween is first called; a null value is one of the conditions
        /// a direct lookup requires.
        /// </summary>
        public Common.StringContainer xmlNameActionBetween;


        /// <summary>
        /// Links two different actions; flagExpert keeps its default false and no between names are
        /// set.
        /// </summary>
        public AppConnectionDataItem(string xmlNameActionIn,  string xmlNameActionOut,  string infoTitle, string infoTextShort, string infoTextLong)
        {
            this.xmlNameActionIn = xmlNameActionIn;
            this.xmlNameActionOut = xmlNameActionOut; 
            this.infoTitle = infoTitle;
            this.infoTextShort = infoTextShort;
            this.infoTextLong = infoTextLong;
        }
 

        /// <summary>
        /// Single-action entry: both ends get the same name, which lets a direct lookup match it.
        /// </summary>
        public AppConnectionDataItem(string xmlNameAction, string infoTitle, string infoTextShort, string infoTextLong)
        {
            this.xmlNameActionIn = xmlNameAction;
            this.xmlNameActionOut = xmlNameAction;
            this.infoTitle = infoTitle;
            this.infoTextShort = infoTextShort;
            this.infoTextLong = infoTextLong;
        }


        /// <summary>
        /// Same as the single-name constructor, with the expert flag taken from the last argument.
        /// </summary>
        public AppConnectionDataItem(string xmlNameAction, string infoTitle, string infoTextShort, string infoTextLong, bool parFlagExpert)
        {
            this.xmlNameActionIn = xmlNameAction;
            this.xmlNameActionOut = xmlNameAction;
            this.infoTitle = infoTitle;
            this.infoTextShort = infoTextShort;
            this.infoTextLong = infoTextLong;
            this.flagExpert = parFlagExpert;
        }


        /// <summary>
        /// Creates the list on first use and appends the name; a repeated name is appended again.
        /// Once an entry has any between name, it no longer matches direct lookups.
        /// </summary>
        public void AddActionBetween(string xmlNameAction)
        {
            if (xmlNameActionBetween == null)
            {
                xmlNameActionBetween = new Common.StringContainer();
            }

            xmlNameActionBetween.Add(xmlNameAction);
        }


        /// <summary>
        /// Counts the distinct actions the entry touches: one for a non-empty input name, one more
        /// for a non-empty output name that differs, plus every between name. Example: in
        /// AppAction_Impuls_SequencerManager, out AppAction_Impuls_LightList, with
        /// AppAction_Sequencer between, gives 1 + 1 + 1 = 3; a single-name entry gives 1.
        /// </summary>
        public int GetActionCount()
        {
            int result = 0;

            if (xmlNameActionIn != null && xmlNameActionIn.Length > 0)
            {
                result++;
            }
            // This string inequality is ordinal and case-sensitive, so names that differ only in
            // case count as two here, although the lookups treat them as equal.
            if (xmlNameActionIn != xmlNameActionOut && xmlNameActionOut != null && xmlNameActionOut.Length > 0)
            {
                result++;
            }
            if (xmlNameActionBetween != null)
            {
                result += xmlNameActionBetween.Count;
            }

            return result;
        }


        /// <summary>
        /// Zero when no between name was ever added.
        /// </summary>
        public int GetActionBetweenCount()
        {
            if(xmlNameActionBetween != null)
            {
                return xmlNameActionBetween.Count;
            }

            return 0;
        }


        /// <summary>
        /// Returns null when no between list exists or the index is not below Count.
        /// </summary>
        public string GetActionBetween(int index)
        {
            if (xmlNameActionBetween != null)
            {
                if (index < xmlNameActionBetween.Count)
                {
                    return xmlNameActionBetween.data[index];
                }
            }

            return null;
        }

    }








    /// <summary>
    /// Registry of all allowed connections, plus the lookup, counting and menu helpers that read
    /// it. The lookups read the inherited container as AppConnectionDataItem entries in the order
    /// they were added.
    /// </summary>
    public class AppConnectionData : Common.Element
    {
        /// <summary>
        /// Callback from the most recent ShowConnectionMenue call; a later call replaces it, so a
        /// click on an earlier menu that is still open goes to the newest callback.
        /// </summary>
        private SelectConnectionDataItemEventHandler dlgSelectConnectionDataItem;


        /// <summary>
        /// Registers the fixed table in order. Entries built from one name have equal ends and no
        /// between names, so only they are offered by direct lookups such as the connection menu.
        /// Two-name entries match only non-direct lookups.
        /// </summary>
        public AppConnectionData()
        {
            // Single-name entries: the action name, then the caption, the short text and a long
            // text that is empty for most of them.
            Add(new AppConnectionDataItem("AppAction_Impuls_Relay",   "Relay", "Relais am Taster", ""));
            Add(new AppConnectionDataItem("AppAction_Switch_Relay",    "IDS_Switch", "Relais am Schalter", ""));
            Add(new AppConnectionDataItem("AppAction_Pir_Relay",   "Relay", "Relais am Bewegungssensor", ""));
            Add(new AppConnectionDataItem("AppAction_Switch_EnablePresence",   "IDS_N_ActionSwitchEnablePresence", "Enable Presence am Schalter", ""));
            Add(new AppConnectionDataItem("AppAction_Switch_Condition",   "IDS_N_ActionSwitchEnableCondition", "Aktiviere Aktion per Schalter", ""));
            Add(new AppConnectionDataItem("AppAction_LeadingLevel_Condition",   "IDS_N_ActionLeadingLevelEnableCondition", "Aktiviere Aktion per Masterlicht", ""));

            Add(new AppConnectionDataItem("AppAction_Message_Udp", "Message LAN", "LAN Nachricht erzeugen", ""));
            Add(new AppConnectionDataItem("AppAction_Button_Udp",   "Button LAN", "Taster erzeugt eine LAN Nachricht", ""));
            Add(new AppConnectionDataItem("AppAction_Switch_Udp",  "Switch LAN", "Schalter erzeugt eine LAN Nachricht", ""));
            Add(new AppConnectionDataItem("AppAction_Pir_Udp",   "Pir LAN", "Pir erzeugt eine LAN Nachricht", ""));
            Add(new AppConnectionDataItem("AppAction_Impuls_Udp",  "Signal LAN", "Sequencer erzeugt eine LAN Nachricht", ""));

            Add(new AppConnectionDataItem("AppAction_FailureState_LightList",  "Failure Handler", "Interne Fehler reagieren", ""));
            Add(new AppConnectionDataItem("AppAction_Button_LightList",  "Button Colour", "Schalten/Dimmen/Sonderfunktion", "Funktionen um zu schalten, dimmen und Sonderfunktionen wie Farbe"));

            Add(new AppConnectionDataItem("AppAction_Switch_LightList",    "IDS_Switch", "Schalten", ""));
            Add(new AppConnectionDataItem("AppAction_MultiSwitch_LightList",   "IDS_N_MultiSwitch", "Mehrfach-Schalter", ""));
            Add(new AppConnectionDataItem("AppAction_Pir_LightList",    "Pir", "Bewegungsmelder", ""));

            Add(new AppConnectionDataItem("AppAction_Regulation_LightList",   "IDS_N_ActionRegulationLightList", "Regelung", ""));
            Add(new AppConnectionDataItem("AppAction_KnxRegulation_LightList",   "IDS_N_ActionKnxRegulationLightList", "Regelung", ""));
            Add(new AppConnectionDataItem("AppAction_Impuls_LightList",   "Change Light", "Licht ändern", ""));

            Add(new AppConnectionDataItem("AppAction_TwilightCondition_LightList",   "IDS_N_ActionTwilightConditionLightList", "Twillight Condition", ""));
            Add(new AppConnectionDataItem("AppAction_TwilightCondition_Relay",   "IDS_N_ActionTwilightConditionRelay", "Twillight Condition", ""));

            Add(new AppConnectionDataItem("AppAction_Encoder_LightList",  "Encoder", "Encoder", ""));
            Add(new AppConnectionDataItem("AppAction_SliderRgb_LightList", "Slider RGB", "Slider RGB", ""));
            Add(new AppConnectionDataItem("AppAction_SliderMired_LightList", "Slider Mired", "Slider Mired", ""));

            // The only entry built with the expert-flag constructor, and it passes false, so no
            // entry in this table is marked expert.
            Add(new AppConnectionDataItem("AppAction_SunFollow_LightList",    "IDS_N_ActionSunFollowLightList", "Sunlight follow", "", false));

            Add(new AppConnectionDataItem("AppAction_LeadingLevel_LightList",   "IDS_N_ActionLeadingLevelLightList", "Leading Level", ""));
            Add(new AppConnectionDataItem("AppAction_LeadingLevelIntern_LightList",   "IDS_N_ActionLeadingLevelInternLightList", "Leading Level", ""));

            Add(new AppConnectionDataItem("AppAction_Effect_Light",    "Effct", "Spezialeffekt", "Spezialeffekt"));
            Add(new AppConnectionDataItem("AppAction_Effect_LightRgb",    "Effct", "Automatische Lichtänderung", "Kontinuierlich das Licht ändern"));

            Add(new AppConnectionDataItem("AppAction_Knx_LightList",  "IDS_Switch", "Licht ändern", ""));
            Add(new AppConnectionDataItem("AppAction_KnxButton_LightList", "IDS_Button", "Licht ändern", ""));

            Add(new AppConnectionDataItem("AppAction_SwarmCorridor_LightList", "IDS_N_ActionSwarmCorridorGear", "Swarm corridor", ""));



            // Input-side names are registered like single actions, so they also qualify for direct
            // lookups.
            Add(new AppConnectionDataItem("AppInput_SceneReservation", "Scene Reservation", "Scene Reservation", ""));
            Add(new AppConnectionDataItem("AppInput_EmergencyLight", "Emergency Light", "Emergency Light", ""));
            Add(new AppConnectionDataItem("AppInput_AutoConfiguration", "Auto Configuration", "Auto Configuration", ""));


            // Reused for each of the following entries; each one is created, given any between
            // names, and then added.
            AppConnectionDataItem appConnectionDataItem = null;


            // Links each sequencer manager action to AppAction_Sequencer; the short and long texts
            // are identical here.
            appConnectionDataItem = new AppConnectionDataItem("AppAction_Impuls_SequencerManager", "AppAction_Sequencer", "Sequenzer Steuerung", "Sequenzer Starten, Stoppen, ...", "Sequenzer Starten, Stoppen, ...");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Button_SequencerManager", "AppAction_Sequencer", "Sequenzer Steuerung", "Sequenzer Starten, Stoppen, ...", "Sequenzer Starten, Stoppen, ...");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Switch_SequencerManager", "AppAction_Sequencer", "Sequenzer Steuerung", "Sequenzer Starten, Stoppen, ...", "Sequenzer Starten, Stoppen, ...");
            this.Add(appConnectionDataItem);



            // Links AppAction_Sequencer to each target it can drive. These entries share the input
            // name, so a non-direct lookup with input AppAction_Sequencer and a given output finds
            // the one whose output matches.
            appConnectionDataItem = new AppConnectionDataItem("AppAction_Sequencer", "AppAction_Impuls_LightList", "Sequenzer Aktion", "Verzögerte Funktion", "Verzögertes Licht schalten");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Sequencer", "AppAction_Impuls_Relay", "Sequenzer Aktion", "Verzögerte Funktion", "Verzögertes Relais schalten");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Sequencer", "AppAction_Impuls_Udp", "Sequenzer Aktion", "Verzögerte Funktion", "Verzögert UDP Signal senden");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Sequencer", "AppAction_SequencerControl_Node", "Sequenzer Control", "Sequenzer Control", "Sequenzer Control");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Sequencer", "AppAction_Impuls_KnxBlind", "Sequenzer Aktion", "Verzögerte Funktion", "Verzögert KNX Jalousie");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Sequencer", "AppAction_Impuls_StateVariableContol", "Sequenzer Aktion", "Verzögerte Funktion", "Verzögert State Variable");
            this.Add(appConnectionDataItem);



            // Manager-to-target links that pass through AppAction_Sequencer, recorded as a between
            // name; GetActionCount gives 3 for each. Like every two-name entry, they fail direct
            // lookups because their ends differ.
            appConnectionDataItem = new AppConnectionDataItem("AppAction_Impuls_SequencerManager", "AppAction_Impuls_LightList", "Sequenzer", "Verzögerte Funktion", "Verzögertes Licht schalten");                                 
            appConnectionDataItem.AddActionBetween("AppAction_Sequencer");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Button_SequencerManager", "AppAction_Impuls_LightList", "Sequenzer", "Verzögerte Funktion", "Verzögertes Licht schalten");
            appConnectionDataItem.AddActionBetween("AppAction_Sequencer");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Impuls_SequencerManager", "AppAction_Impuls_Relay", "Sequenzer", "Verzögerte Funktion", "Verzögertes Licht schalten");
            appConnectionDataItem.AddActionBetween("AppAction_Sequencer");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Button_SequencerManager", "AppAction_Impuls_Relay", "Sequenzer", "Verzögerte Funktion", "Verzögertes Licht schalten");
            appConnectionDataItem.AddActionBetween("AppAction_Sequencer");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Button_SequencerManager", "AppAction_Impuls_Udp", "Sequenzer", "Verzögerte Funktion", "Verzögert UDP Signal senden");
            appConnectionDataItem.AddActionBetween("AppAction_Sequencer");
            this.Add(appConnectionDataItem);

            appConnectionDataItem = new AppConnectionDataItem("AppAction_Impuls_SequencerManager", "AppAction_Impuls_KnxBlind", "Sequenzer", "Verzögerte Funktion", "Verzögert KNX Jalousie");
            appConnectionDataItem.AddActionBetween("AppAction_Sequencer");
            this.Add(appConnectionDataItem);
        }




        /// <summary>
        /// Scans entries in registration order and returns the first whose input and output names
        /// both equal the arguments, ignoring case. With parFlagDirect true, the match must also
        /// have no between names and the two arguments must be equal, so only single-action entries
        /// qualify; a pair such as AppAction_Sequencer to AppAction_Impuls_LightList then yields
        /// null. Returns null when nothing matches or the container is null.
        /// </summary>
        private AppConnectionDataItem GetConnectionDataItem(string xmlNameActionIn, string xmlNameActionOut, bool parFlagDirect)
        {
            if (container != null)
            {
                foreach (AppConnectionDataItem item in container)
                {
                    if (string.Compare(xmlNameActionIn, item.xmlNameActionIn, true) == 0 && string.Compare(xmlNameActionOut, item.xmlNameActionOut, true) == 0)
                    {
                        // With direct off, the first name match wins and any later entry with the
                        // same pair is never reached; with direct on, a match that fails this test
                        // is skipped and the scan goes on.
                        if (parFlagDirect == false || (item.xmlNameActionBetween == null && string.Compare(xmlNameActionIn, xmlNameActionOut, true) == 0))
                        {
                            return item;
                        }
                    }
                }
            }


            return null;
        }


        /// <summary>
        /// Same as the six-argument overload, with no exception name.
        /// </summary>
        public AppConnectionDataItem GetConnectionDataItem(Common.XmlNameFilter inputConnectXmlNameFilter, Common.XmlNameFilter outputConnectXmlNameFilter, int index, bool parFlagDirect, bool parFagExpertUser)
        {
            return GetConnectionDataItem(inputConnectXmlNameFilter, outputConnectXmlNameFilter, index, parFlagDirect, parFagExpertUser, null);
        }



        /// <summary>
        /// Pairs every input name with every output name, in filter order, and counts the pairs
        /// whose entry exists and passes the expert rule; it returns the entry at position index.
        /// Example: inputs A, B and outputs X, Y, with entries only for A-Y and B-X, give index 0 =
        /// A-Y, index 1 = B-X and index 2 = null. A name listed twice in a filter yields its entry
        /// twice. Each call starts the scan again.
        /// </summary>
        public AppConnectionDataItem GetConnectionDataItem(Common.XmlNameFilter inputConnectXmlNameFilter, Common.XmlNameFilter outputConnectXmlNameFilter, int index, bool parFlagDirect, bool parFlagExpertUser, string parExceptionXml) 
        {
            int okCount = 0;
            AppConnectionDataItem item;

            foreach (string inputXmlName in inputConnectXmlNameFilter)
            {
                foreach (string outputXmlName in outputConnectXmlNameFilter)
                {
                    item = GetConnectionDataItem(inputXmlName, outputXmlName, parFlagDirect);
                    if (item != null)
                    {
                        // An expert entry passes only for expert users, or when its output name
                        // equals parExceptionXml, compared case-sensitively.
                        if (item.flagExpert == false || parFlagExpertUser == true || (parExceptionXml != null && item.xmlNameActionOut == parExceptionXml))
                        {
                            if (okCount == index)
                            {
                                return item;
                            }

                            okCount++;
                        }
                    }
                }
            }


            return null;
        }


        /// <summary>
        /// Pairs a fixed input name with each output name, non-direct and without the expert rule;
        /// returns the entry found at position index, or null.
        /// </summary>
        public AppConnectionDataItem GetConnectionDataItem(string xmlNameAction, Common.XmlNameFilter outputConnectXmlNameFilter, int index)
        {
            AppConnectionDataItem item;

            int okCount = 0;
            foreach (string outputXmlName in outputConnectXmlNameFilter)
            {
                item = GetConnectionDataItem(xmlNameAction, outputXmlName, false);
                if (item != null)
                {
                    if (okCount == index)
                    {
                        return item;
                    }

                    okCount++;
                }
            }

            return null;
        }


        /// <summary>
        /// Mirror of the previous overload: each input name is paired with a fixed output name.
        /// </summary>
        public AppConnectionDataItem GetConnectionDataItem(Common.XmlNameFilter inputConnectXmlNameFilter, string xmlNameAction, int index)
        {
            AppConnectionDataItem item;

            int okCount = 0;
            foreach (string inputXmlName in inputConnectXmlNameFilter)
            {
                item = GetConnectionDataItem(inputXmlName, xmlNameAction, false);
                if (item != null)
                {
                    if (okCount == index)
                    {
                        return item;
                    }

                    okCount++;
                }
            }


            return null;
        }



        /// <summary>
        /// Keeps the names of the first filter that every other filter accepts through Filter, in
        /// the first filter's order. A null or empty list gives null, and a single filter is
        /// returned as that same object, not a new one. Example: a first filter A, B, C, a second
        /// accepting B and C, and a third accepting only C give a new filter holding C.
        /// </summary>
        public Common.XmlNameFilter MakeMinimalList(List<Common.XmlNameFilter> parConnectXmlNameFilterList)
        {
            Common.XmlNameFilter result = null;

            if (parConnectXmlNameFilterList == null || parConnectXmlNameFilterList.Count == 0)
            {
                return null;
            }
            else if (parConnectXmlNameFilterList.Count == 1)
            {
                result = parConnectXmlNameFilterList[0];
            }
            else
            {
                result = new Common.XmlNameFilter();


                string name;
                bool okFlag;
                for (int i = 0; i < parConnectXmlNameFilterList[0].Count; i++)
                {
                    okFlag = true;
                    name = parConnectXmlNameFilterList[0][i];
                    // Stops at the first filter that rejects the name.
                    for (int n = 1; n < parConnectXmlNameFilterList.Count; n++)
                    {
                        if (parConnectXmlNameFilterList[n].Filter(name) == false)
                        {
                            okFlag = false;
                            break;
                        }
                    }

                    if (okFlag)
                    {
                        result.Add(name);
                    }
                }
            }



            return result;
        }



        /// <summary>
        /// Same as the five-argument count, with no exception name.
        /// </summary>
        public int GetConnectionCount(Common.XmlNameFilter inputConnectXmlNameFilter, Common.XmlNameFilter outputConnectXmlNameFilter, bool parFlagDirect, bool parFagExpertUser)
        {
            return GetConnectionCount(inputConnectXmlNameFilter, outputConnectXmlNameFilter, parFlagDirect, parFagExpertUser, null);
        }


        /// <summary>
        /// Counts what the index lookup with the same arguments would reach, so indexes 0 to
        /// result-1 each return an entry. A null filter gives 0.
        /// </summary>
        public int GetConnectionCount(Common.XmlNameFilter inputConnectXmlNameFilter, Common.XmlNameFilter outputConnectXmlNameFilter, bool parFlagDirect, bool parFagExpertUser, string parExceptionXml)
        {
            int result = 0;
            if (inputConnectXmlNameFilter == null || outputConnectXmlNameFilter == null)
            {
                return 0;
            }

            AppConnectionDataItem item;

            foreach (string inputXmlName in inputConnectXmlNameFilter)
            {
                foreach (string outputXmlName in outputConnectXmlNameFilter)
                {
                    item = GetConnectionDataItem(inputXmlName, outputXmlName, parFlagDirect);
                    if (item != null)
                    {
                        // Like the lookup overload, this compares the exception name with the
                        // entry's output name.
                        if (item.flagExpert == false || parFagExpertUser == true || (parExceptionXml != null && item.xmlNameActionOut == parExceptionXml))
                        {
                            result++;
                        }
                    }
                }
            }


            return result;
        }


        /// <summary>
        /// Counts non-direct links from the action's name to the names in the output's filter;
        /// gives 0 when either object is null.
        /// </summary>
        public int GetConnectionCount(AppAction appAction, AppOutput appOutput)
        {
            if (appAction == null || appOutput == null)
            {
                return 0;
            }

            return GetConnectionCount(appAction.XmlName, appOutput.ConnectXmlNameFilter);
        }


        /// <summary>
        /// Counts the output names that have an entry from xmlNameAction, with no direct or expert
        /// rule applied.
        /// </summary>
        public int GetConnectionCount(string xmlNameAction, Common.XmlNameFilter outputConnectXmlNameFilter)
        {
            int result = 0;
            AppConnectionDataItem item;

            foreach (string outputXmlName in outputConnectXmlNameFilter)
            {
                item = GetConnectionDataItem(xmlNameAction, outputXmlName, false);
                if (item != null)
                {
                    result++;
                }

            }

            return result;
        }


        /// <summary>
        /// Counts the names in the input's filter that have an entry toward the action's name;
        /// gives 0 when either object is null.
        /// </summary>
        public int GetConnectionCount(AppInput appInput, AppAction appAction)
        {
            if (appInput == null || appAction == null)
            {
                return 0;
            }

            return GetConnectionCount(appInput.ConnectXmlNameFilter, appAction.XmlName);
        }


        /// <summary>
        /// Counts the input names that have a non-direct entry toward xmlNameAction.
        /// </summary>
        public int GetConnectionCount(Common.XmlNameFilter inputConnectXmlNameFilter, string xmlNameAction)
        {
            int result = 0;
            AppConnectionDataItem item;


            foreach (string inputXmlName in inputConnectXmlNameFilter)
            {
                item = GetConnectionDataItem(inputXmlName, xmlNameAction, false);
                if (item != null)
                {
                    result++;
                }
            }

            return result;
        }



        /// <summary>
        /// Builds a context menu with one item per direct, expert-filtered connection between the
        /// two filters and shows it at mousePoint. It gathers items by asking for index 0, 1, 2 and
        /// so on until the lookup returns null, so the items follow the lookup's pair order.
        /// Returns false and shows nothing when no item exists; the callback is stored either way.
        /// </summary>
        public bool ShowConnectionMenue(Common.XmlNameFilter inputConnectXmlNameFilter, Common.XmlNameFilter outputConnectXmlNameFilter, System.Drawing.Point mousePoint, SelectConnectionDataItemEventHandler dlgSelectConnectionDataItem)
        {
            this.dlgSelectConnectionDataItem = dlgSelectConnectionDataItem;

            System.Windows.Forms.ContextMenuStrip MyContextMenu = new System.Windows.Forms.ContextMenuStrip(new System.ComponentModel.Container());

            int number = 0;


            // Expert entries are included only when the current access level passes the ExpertII
            // check.
            bool flagExpert = Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertII);

             



            while (true)
            {
                AppConnectionDataItem item = GetConnectionDataItem(inputConnectXmlNameFilter, outputConnectXmlNameFilter, number, true, flagExpert);
                if (item == null)
                {
                    break;
                }

                System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem();
            
                MyContextMenu.Items.Add(menuItem);

                // The item name carries the running index; the caption comes from infoTitle, and
                // the Tag keeps the entry for the click handler.
                menuItem.Name = "MenueItem_" + number.ToString();
                menuItem.Size = new System.Drawing.Size(152, 22);
                menuItem.Text = item.infoTitle;
                menuItem.Tag = item;
                // All items share one handler, which reads the entry back from the Tag.
                menuItem.Click += new System.EventHandler(this.SelectConnectionMenuItem_Click);

                number++;
            }


            // A zero count means the first lookup already returned null.
            if (number != 0)
            {
                MyContextMenu.Show(mousePoint);
                return true;
            }

            return false;
        }



        /// <summary>
        /// Passes the clicked item's entry to the stored callback. The click does nothing if the
        /// sender is not a menu item, no callback is stored, or the Tag holds another type.
        /// </summary>
        private void SelectConnectionMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem menuItem = sender as System.Windows.Forms.ToolStripMenuItem;
            if (menuItem != null)
            {
                if (dlgSelectConnectionDataItem != null)
                {
                    AppConnectionDataItem appConnectionDataItem = menuItem.Tag as AppConnectionDataItem;
                    if (appConnectionDataItem != null)
                    {
                        dlgSelectConnectionDataItem(appConnectionDataItem);
                    }
                }
            }


        }




        /// <summary>
        /// Returns true when the filter accepts a name grouped with the given action: the two
        /// regulation actions together, Pir with itself or the swarm corridor, the three Effect
        /// variants together, the swarm corridor with the button, switch, Pir and button level
        /// names, and the button and impulse light lists with the swarm corridor; several other
        /// actions pair only with themselves. The action name is matched ignoring case, and any
        /// unlisted name gives false. The groups are not always two-way: the swarm corridor checks
        /// AppAction_Switch_LightList, but that name as the action gives false.
        /// </summary>
        public static bool CheckForIlligalConnection(Common.XmlNameFilter parPossibleConnections, string parActionXmlName)
        {
            if (string.Compare(parActionXmlName, "AppAction_Regulation_LightList", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_Regulation_LightList") || parPossibleConnections.Filter("AppAction_KnxRegulation_LightList");
            }
            else if (string.Compare(parActionXmlName, "AppAction_KnxRegulation_LightList", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_Regulation_LightList") || parPossibleConnections.Filter("AppAction_KnxRegulation_LightList");
            }
            else if (string.Compare(parActionXmlName, "AppAction_Pir_LightList", true) == 0)
            {
                if (parPossibleConnections.Filter("AppAction_Pir_LightList"))
                { 
                    return true;
                }

                return parPossibleConnections.Filter("AppAction_SwarmCorridor_LightList");
            }
            else if (string.Compare(parActionXmlName, "AppAction_TwilightCondition_LightList", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_TwilightCondition_LightList");
            }
            else if (string.Compare(parActionXmlName, "AppAction_SunFollow_LightList", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_SunFollow_LightList");
            }
            else if (string.Compare(parActionXmlName, "AppAction_Effect_Light", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_Effect_Light");
            }
            else if (string.Compare(parActionXmlName, "AppAction_Effect_LightRgb", true) == 0)
            {
                // RGB, day-light simulation and fade form one group, so each of them returns true
                // when any of the three is accepted.
                return parPossibleConnections.Filter("AppAction_Effect_LightRgb") || parPossibleConnections.Filter("AppAction_Effect_DayLightSimulation") || parPossibleConnections.Filter("AppAction_Effect_Fade");
            }
            else if (string.Compare(parActionXmlName, "AppAction_Effect_DayLightSimulation", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_Effect_DayLightSimulation") || parPossibleConnections.Filter("AppAction_Effect_Fade") || parPossibleConnections.Filter("AppAction_Effect_LightRgb");
            }
            else if (string.Compare(parActionXmlName, "AppAction_Effect_Fade", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_Effect_Fade") || parPossibleConnections.Filter("AppAction_Effect_DayLightSimulation") || parPossibleConnections.Filter("AppAction_Effect_LightRgb");
            }
            else if (string.Compare(parActionXmlName, "AppAction_Pir_Relay", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_Pir_Relay");
            }
            else if (string.Compare(parActionXmlName, "AppAction_ChangeScene_LightList", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_ChangeScene_LightList");
            }
            else if (string.Compare(parActionXmlName, "AppAction_SwarmCorridor_LightList", true) == 0)
            {
                // Any one of these seven names being accepted is enough.
                return parPossibleConnections.Filter("AppAction_Button_LightList") || 
                       parPossibleConnections.Filter("AppAction_Switch_LightList") ||
                       parPossibleConnections.Filter("AppAction_Pir_LightList") ||
                       parPossibleConnections.Filter("AppAction_ButtonLevel_LightList") ||
                       parPossibleConnections.Filter("AppAction_ButtonLevelRgb_LightList") ||
                       parPossibleConnections.Filter("AppAction_ButtonLevelRgbw_LightList") ||
                       parPossibleConnections.Filter("AppAction_ButtonLevelMired_LightList") 
                ;
            }
            else if (string.Compare(parActionXmlName, "AppAction_Button_LightList", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_SwarmCorridor_LightList");
            }
            else if (string.Compare(parActionXmlName, "AppAction_Impuls_LightList", true) == 0)
            {
                return parPossibleConnections.Filter("AppAction_SwarmCorridor_LightList");
            }

            return false;
        }



        /// <summary>
        /// Returns true only for AppAction_Switch_EnablePresence or AppAction_Switch_Condition,
        /// matched case-sensitively, and only when the filter is null or accepts
        /// AppAction_Switch_LightList; every other name gives false.
        /// </summary>
        public static bool CheckForExeptionConnection(Common.XmlNameFilter parPossibleConnections, string parActionXmlName)
        {

            if (parActionXmlName == "AppAction_Switch_EnablePresence" || parActionXmlName == "AppAction_Switch_Condition")
            {          
                // A null filter counts as a match here, so callers without a filter still get true
                // for these two actions.
                if (parPossibleConnections == null || parPossibleConnections.Filter("AppAction_Switch_LightList"))
                {
                    return true;
                }           
            }

            return false;
        }




    }
}
