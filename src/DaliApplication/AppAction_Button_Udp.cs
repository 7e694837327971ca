/*
 * Models a UDP push-button action with three press-type flags and generates the Bralatix code that
 * forwards its button events. A static descriptor list is built once and shared, and each instance
 * binds guid, titel and the three flags to entries in it. At generation,
 * GenerateAddInitBralatix_Declaration writes no source and only warns when an attached
 * AppInput_CouplerButton cannot deliver a press type that is switched on.
 * GenerateAddInlineEventBralatixSub writes the event body: it reads the signal into a global
 * variable, translates it, exits for the values of press types that are switched off, and sends
 * the value through every AppOutput_UdpSenderButton output. MakeClone passes the flags to the copy
 * and gives it a new guid.
 */
using System;
using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
	//==============================================================================
    /// <summary>
	/// Diese Klasse stellt einen Druckknopf dar, der mit UDP gesendet wird
	/// </summary>
    public class AppAction_Button_Udp : AppAction
    {
        /// <summary>
        /// Shared by all instances. InitClass fills it once, and the constructor and
        /// FillDataItemDiscriptorList look descriptors up in it by name, so the names used there
        /// must match the ones added here.
        /// </summary>
        static private DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// When this flag is valid and false, the generated event code exits on short-press values.
        /// When it is valid and true, each coupler input is checked for short-press support.
        /// </summary>
        public ValidBool shortPressEnabled;
        public ValidBool longPressEnabled;
        public ValidBool doublePressEnabled;

        //---------------------------------------------------------
        public static void InitClass()
        {
            // The null check makes repeated calls do nothing, so the list is built only on the
            // first call.
            if (AppAction_Button_Udp.dataItemList == null)
            {
                AppAction_Button_Udp.dataItemList = new DataItemDiscriptorList();
                AppAction_Button_Udp.dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                AppAction_Button_Udp.dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                // The constructor binds no field to this descriptor. It reaches callers only
                // through the full listing in FillDataItemDiscriptorList.
                AppAction_Button_Udp.dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                
                DataItemDiscriptor newItem = null;

                // Each press flag gets a DataItemEditor_Bool editor. The first string is the name
                // the constructor and FillDataItemDiscriptorList use to look it up.
                newItem = new DataItemDiscriptor("shortPressEnabled", "IDS_P_ShortPressEnabled", "IDS_C_Default", 75);
                newItem.DataItemEditor = new DataItemEditor_Bool();
                AppAction_Button_Udp.dataItemList.list.Add(newItem);

                newItem = new DataItemDiscriptor("longPressEnabled", "IDS_P_LongPressEnabled", "IDS_C_Default", 75);
                newItem.DataItemEditor = new DataItemEditor_Bool();
                AppAction_Button_Udp.dataItemList.list.Add(newItem);

                newItem = new DataItemDiscriptor("doublePressEnabled", "IDS_P_DoublePressEnabled", "IDS_C_Default", 75);
                newItem.DataItemEditor = new DataItemEditor_Bool();
                AppAction_Button_Udp.dataItemList.list.Add(newItem);
            }
        }

        //----------------------------------------------
        public AppAction_Button_Udp()
        {
            // Without this call, the GetDataItemByName lookups below would run against a null list
            // when InitClass has not yet been called.
            if (AppAction_Button_Udp.dataItemList == null)
            {
                InitClass();
            }
            
            xmlName = "AppAction_Button_Udp";
            name = "IDS_N_AppActionButtonUdp";
                     
            // Each value object is tied to its descriptor and to this element, and is then added
            // to dataItems.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
                     
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            
            // All three press types default to enabled, so a new button filters nothing in
            // GenerateAddInlineEventBralatixSub.
            shortPressEnabled = new ValidBool(dataItemList.GetDataItemByName("shortPressEnabled"), this);
            dataItems.Add(shortPressEnabled);
            shortPressEnabled.ValidWert = true;

            longPressEnabled = new ValidBool(dataItemList.GetDataItemByName("longPressEnabled"), this);
            dataItems.Add(longPressEnabled);
            longPressEnabled.ValidWert = true;

            doublePressEnabled = new ValidBool(dataItemList.GetDataItemByName("doublePressEnabled"), this);
            dataItems.Add(doublePressEnabled);
            doublePressEnabled.ValidWert = true;
        }

        public override String TitelBase
        {
            get
            {
                return("ActButtonUdp");
            }
        }

        //----------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Descriptors are added only when deep is between 1 and deepMax. For example, deep 0,
            // or deep 3 with deepMax 2, adds nothing here but still reaches the base call. With
            // onlyDefault only the three press flags are added; otherwise guid, titel and toString
            // are added as well.
            if((deep <= deepMax) && (deep > 0))
            {
                if(onlyDefault)
                {
                    list.AddItem(AppAction_Button_Udp.dataItemList.GetDataItemByName("shortPressEnabled"));
                    list.AddItem(AppAction_Button_Udp.dataItemList.GetDataItemByName("longPressEnabled"));
                    list.AddItem(AppAction_Button_Udp.dataItemList.GetDataItemByName("doublePressEnabled"));
                }
                else
                {
                    list.AddList(AppAction_Button_Udp.dataItemList);
                }
            }

            // Runs whether or not this class added anything, so the base class can add its own
            // descriptors.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        
        //--------------------------------------------------------------
        public override string ToString()
        {
            // Uses the Name property.
            return(Name);
        }

        //---------------------------------------------------------
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // The constructor sets all three flags to true, and the flags from this button are
            // passed in below.
            AppAction_Button_Udp newItem = new AppAction_Button_Udp();

            Guid id = System.Guid.NewGuid();
            // Concatenating with "" turns the new Guid into its string form, so the copy never
            // shares this button's guid.
            newItem.guid.ValidText = "" + id;
            
            // Passes this button's press flags to the clone's SetValidBool setters. Titel and the
            // other data items are not passed here.
            newItem.shortPressEnabled.SetValidBool = shortPressEnabled;
            newItem.longPressEnabled.SetValidBool = longPressEnabled;
            newItem.doublePressEnabled.SetValidBool = doublePressEnabled;
            
            // A new title is set only when a copy extension is given. The container comes from
            // parSystem when that is an AppApplication, otherwise from this element's
            // ActionContainer. If both are null, the clone keeps its default title.
            if(parCopyExtension != null)
            {
                AppActionContainer actionContainer = null;
                AppApplication app = parSystem as AppApplication;
                
                if(app != null)
                {
                    actionContainer = app.actionContainer;
                }
                else
                {
                    actionContainer = ActionContainer;
                }
                
                if(actionContainer != null)
                {
                    // The new title is built from this button's title plus the extension, and it
                    // is set through the container, not directly on the clone.
                    actionContainer.ChangeTitel(newItem, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            
            return(newItem);
        }
        //---------------------------------------------
        public override Boolean GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Walks the coupler-button inputs by index from 0 and stops at the first index whose
            // lookup is not an AppInput_CouplerButton.
            int i = 0;
            
            for(; ; )
            {
                AppInput_CouplerButton item = UserGetElementByXmlName("AppInput_CouplerButton", i) as AppInput_CouplerButton;
                
                if(item == null)
                {
                    break;
                }
                
                // Warns only when the flag is valid and true and the input reports no short-press
                // support. An invalid or false flag skips the check.
                if((shortPressEnabled.Valid == true) && (shortPressEnabled.Wert == true) && (item.EnableShortPress() == false))
                {
                    error.AddWarning("Kurzdruck wird benötigt aber nicht vom Input unterstützt", this);
                }

                if((longPressEnabled.Valid == true) && (longPressEnabled.Wert == true) && (item.EnableLongPress() == false))
                {
                    error.AddWarning("Langdruck wird benötigt aber nicht vom Input unterstützt", this);
                }

                if((doublePressEnabled.Valid == true) && (doublePressEnabled.Wert == true) && (item.EnableDoublePress() == false))
                {
                    error.AddWarning("Doppeldruck wird benötigt aber nicht vom Input unterstützt", this);
                }

                i++;
            }

            // Returns true even when warnings were added, so missing press support never stops
            // generation here.
            return(true);
        }

        //----------------------------------------------        
        public override Boolean GenerateExistInlineEventBralatix()
        {
            // True when the element found for AppOutput_UdpSenderButton is an AppOutput. Otherwise
            // this action reports no inline event code.
            if((GetElementByXmlName("AppOutput_UdpSenderButton") as AppOutput) == null)
            {
                return(false);
            }
            
            return(true);
        }
        
        //----------------------------------------------        
        public override Boolean GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            // String concatenation calls titel's ToString. Cleanup then turns the result into the
            // variable name used in every line this method writes.
            String variableName = StringUtil.Cleanup("$global_" + titel); 

            //---------------------------------------------------------------
            //Globalvariable validieren
            bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + variableName + "[0] )");

            //---------------------------------------------------------------
            int nr = 1;

            // Written after ReadSignalEvent and before the press filters below, so in the
            // generated sequence those If tests follow the translation call.
            bralatixData.AddBralatixSourceLine(tab, "ButtonValueTranslation( $global_ControlDeviceEventTable[], " + variableName + "[0] )");

            //---------------------------------------------------------------
            if((shortPressEnabled.Valid == true) && (shortPressEnabled.Wert == false))
            {
                // Written only when short press is valid and switched off: a value of 1 makes the
                // event exit before any UDP send. The Exit line is indented two more than tab.
                bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[0] == 1 )");
                bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }

            // Long press switched off filters the value 4 the same way.
            if((longPressEnabled.Valid == true) && (longPressEnabled.Wert == false))
            {
                bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[0] == 4 )");
                bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }

            // Double press switched off writes two filter blocks, this one for 7 and the next one
            // for 8. Both depend on the same flag.
            if((doublePressEnabled.Valid == true) && (doublePressEnabled.Wert == false))
            {
                bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[0] ==  7 )");
                bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }

            if((doublePressEnabled.Valid == true) && (doublePressEnabled.Wert == false))
            {
                bralatixData.AddBralatixSourceLine(tab, "If( " + variableName + "[0] == 8 )");
                bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }
            

            //---------------------------------------------------------------
            for(; ; )
            {
                // nr starts at 1 and the lookup uses nr-1, so outputs are visited at indices 0, 1,
                // 2 and so on until the first one that is not an AppOutput_UdpSender. For example,
                // two senders give two UdpSendEvent lines, for indices 0 and 1.
                AppOutput_UdpSender action = GetElementByXmlName("AppOutput_UdpSenderButton", nr-1) as AppOutput_UdpSender;
                
                if(action == null)
                {
                    break;
                }
                
                // Each send line carries the sender's idName, the event variable, and the sender's
                // generationSendListIndex.
                bralatixData.AddBralatixSourceLine(tab, "UdpSendEvent( " + action.idName + ", " 
                    + variableName + "[0], " + action.generationSendListIndex
                    + " )");
                
                nr++;
            }
            
            return(true);
        }
    }
}
