/*
 * Defines a swarm corridor action with four settings: a fade time, an action choice of "goToLevel"
 * or "startRegulation", a level from 0.1 to 100 percent, and an automatic light-off flag. A static
 * descriptor list, built once, serves all instances, including its list editors. Enabling or
 * disabling the "startRegulation" choice in FillDataItemDiscriptorList therefore changes the
 * editor that every instance shares. The action choice drives what is shown: the level appears
 * only for "goToLevel", and changes of level or action raise a change for the toString descriptor.
 * MakeClone transfers the four settings to a new instance with a fresh Guid and lets an action
 * container title it.
 */
using Common;
using System;
using System.Text;

using DaliApplication;

namespace DaliApplication
{
    public class AppAction_SwarmCorridor_LightList : AppAction
    {
        /// <summary>
        /// Shared by all instances, together with the editor objects attached to each descriptor.
        /// </summary>
        static private Common.DataItemDiscriptorList dataItemList = null;
        //--------------------------------------------------

        static public void InitClass()
        {
            // Built only on the first call; later calls leave the existing list and its editors
            // untouched.
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor dataItem = null;
                Common.DataItemEditor_ListToString dataItemEditor_ListToString = null;

                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.AddItem(new Common.DataItemDiscriptor("guid", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemList.AddItem(new Common.DataItemDiscriptor("toString", 150));

                dataItem = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
                dataItem.DataItemEditor = dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                // The fade-time choices are filled by FillListForFadeTime rather than listed here.
                dataItemEditor_ListToString.FillListForFadeTime();
                dataItemList.AddItem(dataItem);

                dataItem = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", TypeTranslation.ByList);
                dataItem.DataItemEditor = dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                // These keys are what action.Text holds. IsFunctionSet, UseParameterLightOn,
                // ToString, FillDataItemDiscriptorList and GetTextInfo compare against these exact
                // strings, so renaming one means changing all of those checks.
                dataItemEditor_ListToString.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemEditor_ListToString.AddItem("startRegulation", "IDS_V_StartRegulation");
                dataItemList.AddItem(dataItem);

                dataItem = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", 75);
                // Level range 0.1 to 100.0 with Level resolution and a "%" unit; the constructor
                // default of 100.0 is the upper bound.
                dataItem.DataItemEditor = new DataItemEditor_Number(0.1, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.AddItem(dataItem);

                dataItem = new Common.DataItemDiscriptor("autoLightOff", "IDS_P_AutoLightOff", "IDS_C_Default", Common.TypeTranslation.ByList);
                dataItem.DataItemEditor = new DataItemEditor_Bool();
                // Shown only in the full list; the default branch of FillDataItemDiscriptorList
                // never adds autoLightOff.
                dataItemList.list.Add(dataItem);
            }
        }

        public AppAction_SwarmCorridor_LightList()
        {
            // The lookups below need the shared descriptors, so InitClass must have run first.
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppAction_SwarmCorridor_LightList";
            name = "IDS_N_ActionSwarmCorridorGear";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            // Defaults are fade time "default", action "goToLevel", level 100.0 and autoLightOff
            // true, so a fresh instance shows the level field in its default list.
            fadeTime.ValidText = "default";
            dataItems.Add(fadeTime);

            action = new ValidString(dataItemList.GetDataItemByName("action"), this);
            action.ValidText = "goToLevel";
            dataItems.Add(action);

            level = new Common.ValidDouble(dataItemList.GetDataItemByName("level"), this);
            level.ValidWert = 100.0;
            dataItems.Add(level);

            autoLightOff = new ValidBool(dataItemList.GetDataItemByName("autoLightOff"), this);
            autoLightOff.ValidWert = true;
            dataItems.Add(autoLightOff);
        }

        //------------------------------------------------

        public Common.ValidString fadeTime;
        public Common.ValidString action;
        public Common.ValidDouble level;
        public Common.ValidBool autoLightOff;


        //------------------------------------------------

        public override string TitelBase
        {
            get { return "ActGear"; }
        }

        public override bool IsFunctionSet(string parFunctionName)
        {
            // Exact, case-sensitive comparison with the current action key; for example,
            // "goToLevel" matches only while that action is selected.
            if (this.action.Text == parFunctionName)
            {
                return true;
            }
            return false;
        }

        public override void SendMessage(Common.ChangeMessage message)
        {
            // Only value changes to this action's own level or action items are handled here; they
            // raise a change for "toString", whose ToString text includes the action. Every
            // message, handled or not, is passed on to the base.
            if ((message.element == this) && (message.type == Common.TypeMessage.ChangeValue))
            {
                switch (message.name)
                {
                    case "level":
                    case "action":
                        SendChangeMessage("toString");
                        break;
                }
            }
            base.SendMessage(message);
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            Common.DataItemDiscriptor discriptor = null;

            // Default list: fadeTime and action, plus level only when the action is "goToLevel";
            // full list: every shared descriptor. Both happen only within deep 1..deepMax, and the
            // base call always follows.
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    Common.DataItemEditor_ListToString etmpty = null;

                    discriptor = dataItemList.GetDataItemByName("fadeTime");
                    list.AddItem(discriptor);

                    discriptor = dataItemList.GetDataItemByName("action");
                    list.AddItem(discriptor);


                    // The editor toggled here is the shared static one, so the enable state of
                    // "startRegulation" follows IsRegulationConnected of whichever instance last
                    // filled a default list.
                    discriptor = dataItemList.GetDataItemByName("action");
                    etmpty = discriptor.DataItemEditor as Common.DataItemEditor_ListToString;
                    if (etmpty != null)
                    {
                        if (this.IsRegulationConnected == true)
                        {
                            //Funktion enable sein
                            etmpty.ChangeEnable("startRegulation", true);
                        }
                        else
                        {
                            //Funktion unenable sein
                            etmpty.ChangeEnable("startRegulation", false);
                        }
                    }
                    
                    // For any action other than "goToLevel" the level descriptor is left out.
                    if (this.action.Text == "goToLevel")
                    {
                        discriptor = dataItemList.GetDataItemByName("level");
                        list.AddItem(discriptor);
                    }
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        //------------------------------------------------

        public override string ToString()
        {
            return ((titel.Text + " - Action: " + this.action.Text));
        }

        //------------------------------------------------

        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {
                switch (formatText)
                {
                    case "PropertyControl":
                        return (Common.Resource.GetString("IDS_Function"));
                    case "ViewBoxCategory":
                        {
                            // For "goToLevel" the text is the name with the level; for example,
                            // level 50 gives Name + " (50 %)". Other actions map the key through
                            // the editor's GetItem and then Resource.GetString.
                            if (this.action.Text == "goToLevel")
                            {
                                return (Name + " (" + level.Wert.ToString() + " %)");
                            }
                            else
                            {
                                Common.DataItemDiscriptor discriptor = dataItemList.GetDataItemByName("action");
                                if (discriptor != null)
                                {
                                    Common.DataItemEditor_ListToString etmpty = discriptor.DataItemEditor as Common.DataItemEditor_ListToString;
                                    if (etmpty != null)
                                    {
                                        string text = etmpty.GetItem(action.Text);
                                        text = Common.Resource.GetString(text);
                                        return Name + " (" + text + ")";
                                    }
                                }
                                // Falls back to the base text when the action descriptor or its
                                // list editor is missing.
                                return (base.GetTextInfo(formatText));
                            }
                        }
                    default:
                        break;
                }
            }
            return (base.GetTextInfo(formatText));
        }

        //------------------------------------------------

        public override Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            // Fresh instance with defaults; the four settings are then transferred from the
            // source, and the new Guid keeps the clone distinct.
            AppAction_SwarmCorridor_LightList tmp = new AppAction_SwarmCorridor_LightList();
            Guid guid;

            guid = Guid.NewGuid();
            tmp.guid.ValidText = guid.ToString();

            tmp.fadeTime.SetValidString = this.fadeTime;
            tmp.action.SetValidString = this.action;
            tmp.level.SetValidDouble = this.level;
            tmp.autoLightOff.SetValidBool = this.autoLightOff;

            AppActionContainer actionContainer = null;

            // Uses the AppApplication's container when parSystem is one, otherwise this action's
            // own; with no container, no title call is made.
            AppApplication application = parSystem as AppApplication;
            if (application != null)
            {
                actionContainer = application.actionContainer;
            }
            else
            {
                actionContainer = ActionContainer;
            }

            if (actionContainer != null)
            {
                // A copy extension uses ChangeTitel with MakeCopyString; otherwise the source
                // title, after RemoveIndexWithUnderscore, goes to AutoTitel.
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(tmp, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    string newTitel = Common.StringUtil.RemoveIndexWithUnderscore(this.Titel.Text);
                    actionContainer.AutoTitel(tmp, newTitel, true, true);
                }
            }
            return (tmp);
        }

        //---------------------------------------------

        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        //---------------------------------------------

        public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
        {
            // Stores the reference only and returns true; unlike the scene reservation action, no
            // scenes are marked.
            lightControlList = parLightControlList;

            return (true);
        }

        //---------------------------------------------

        private bool IsConnectedToSequencer()
        {
            // True when UserGetElementByXmlName finds an element with the xml name
            // "AppAction_Sequencer".
            if (UserGetElementByXmlName("AppAction_Sequencer") != null)
            {
                return (true);
            }
            return (false);
        }

        //--------------------------------------------------

        public bool UseParameterLightOn()
        {
            // True for both keys the action editor offers; any other text, including empty, gives
            // false.
            if ((action.Text == "goToLevel") || (action.Text == "startRegulation"))
            {
                return (true);
            }
            return (false);
        }

        //------------------------------------------------

        public override void GenerateInit()
        {
            //----- nichts zu tun ----
        }

        /// <summary>
        /// Reports an inline event although the add method below writes nothing to bralatixData. Both
        /// report success.
        /// </summary>
        public override Boolean GenerateExistInlineEventBralatix()
        {
            return (true);
        }

        /// <summary>
        /// Reports success and leaves all arguments, including the ref tab, as passed.
        /// </summary>
        public override Boolean GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, Common.ErrorContainer error)
        {
            return (true);
        }

        //--------------------------------------------------
    }
}
