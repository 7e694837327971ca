/*
 * Models a UDP switch that combines one or more inputs and sends an on or off value to every
 * AppOutput_UdpSenderSwitch output. switchMode holds "serialMode" or "parallelMode", and new
 * instances default to parallel. GenerateAddEventList writes an event list named by
 * GenerateGetSignalEventListName and calls GenerateHelper_CheckCase first. With several inputs it
 * sums their variables into a local and tests the sum by the mode. With one input it tests that
 * input's variable directly. The If branch sends 1 through each sender and the Else branch sends
 * 0.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Common;
using Bralatix;
using DaliCommunication;

namespace DaliApplication
{
	//==============================================================================
	/// <summary>
	/// Diese Klasse steht für die Verwendung eines UDP-Schalters.
	/// </summary>
    public class AppAction_Switch_Udp : AppAction
    {
        /// <summary>
        /// Filled once by InitClass and read by the constructor and FillDataItemDiscriptorList.
        /// </summary>
        static private DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// GenerateAddEventList treats only the exact text "serialMode" as serial. Any other text
        /// gives the parallel condition.
        /// </summary>
        public ValidString switchMode;

        public static void InitClass()
        {
            if (AppAction_Switch_Udp.dataItemList == null)
            {
				DataItemDiscriptor newItem = null;
                DataItemEditor_ListToString editor = null;

                AppAction_Switch_Udp.dataItemList = new DataItemDiscriptorList();
                AppAction_Switch_Udp.dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                AppAction_Switch_Udp.dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                AppAction_Switch_Udp.dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                // List-typed descriptor whose editor offers the two mode keys, each paired with a
                // resource name.
                newItem = new DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", TypeTranslation.ByList);
                editor = new DataItemEditor_ListToString(true);
                newItem.DataItemEditor = editor;
                editor.AddItem("serialMode", "IDS_V_SerialMode");
                editor.AddItem("parallelMode", "IDS_V_ParallelMode");
                AppAction_Switch_Udp.dataItemList.list.Add(newItem);
            }
        }

        //----------------------------------------------
        public AppAction_Switch_Udp()
        {
            if (AppAction_Switch_Udp.dataItemList == null)
            {
                InitClass();
            }
            
            xmlName = "AppAction_Switch_Udp";
            name = "IDS_N_AppActionSwitchUdp";
            
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
           
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            
            switchMode = new ValidString(dataItemList.GetDataItemByName("switchMode"), this);
            // A new switch starts in parallel mode. MakeClone then overwrites this with the
            // source's mode.
            switchMode.ValidText = "parallelMode";
            dataItems.Add(switchMode);
        }

        public override String TitelBase
        {
            get
            {
                return("ActSwitchUdp");
            }
        }

        //----------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if((deep <= deepMax) && (deep > 0))
            {
                // switchMode is not a default property, so with onlyDefault this class adds
                // nothing.
                if(onlyDefault == false)
                {
                    list.AddList(AppAction_Switch_Udp.dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        
        //--------------------------------------------------------------
        public override string ToString()
        {
            // Returns the same fixed text for every switch, whatever its title.
            return("Switch-UDP: ");
        }

        //---------------------------------------------------------
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // Only guid, switchMode and, when an extension is given, the title are set. switchMode
            // is copied from this switch.
            AppAction_Switch_Udp newItem = new AppAction_Switch_Udp();

            Guid id = System.Guid.NewGuid();
            newItem.guid.ValidText = "" + id;
            // Copies the source's mode text onto the clone, replacing the parallel default.
            newItem.switchMode.ValidText = switchMode.Text;
            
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
                    actionContainer.ChangeTitel(newItem, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            
            return(newItem);
        }

        //--------------------------------------------------------
        public override String GenerateGetSignalEventListName()
        {
            // The name is "ev_" plus the title, cleaned. The EventList header uses it.
            return(StringUtil.Cleanup("ev_" + titel.Text));
        }
        
        //--------------------------------------------------------
        public override Boolean GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            int i = 0;
            // tab is passed by reference to GenerateHelper_CheckCase. The lines below use the
            // fixed indents 2 and 4, not tab.
            byte tab = 2;
            AppInput input = null;
            
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Switch Update: " + titel);

            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
            
            //-------------------------------------------
            if(GenerateHelper_CheckCase(bralatixData, ref tab, error) == false)
            {
                // When the check fails, generation stops with false before any If line is written.
                return(false);
            }

            //-------------------------------------------
            String input1;

            // With more than one input, the input variables are summed. For example, with three
            // inputs serial mode tests sum == 3 and parallel mode tests sum >= 1.
            if(InputCount > 1)
            {
                // Mehrere Taster in union schalten
                String inName = StringUtil.Cleanup("$local_In" + titel.Text);
                
                // Resets the sum each time the list runs, so earlier totals do not carry over.
                bralatixData.AddBralatixSourceLine(2, "" + inName + " = 0");
                
                // Walks all users, but only those that are AppInput add their variable to the sum.
                for(i = 0; i < UserCount; i++)
                {
                    input = UserGetElement(i) as AppInput;
                    
                    if(input != null)
                    {
                        input1 = input.GenerateGetVariableName();
                        bralatixData.AddBralatixSourceLine(2, "" + inName + " += " + input1);
                    }
                }

                if(switchMode.Text == "serialMode")
                {
                    bralatixData.AddBralatixSourceLine(2, "If( " + inName + " == " + InputCount + " )   //Serial Connection");
                }   
                else
                {
                    bralatixData.AddBralatixSourceLine(2, "If( " + inName + " >= 1 )   //Parallel Connection");
                }
            }
            else
            {
                // Single-input case: takes the first user that is an AppInput and treats a value
                // above 0 as on.
                for(i = 0; i < UserCount; i++)
                {
                    input = UserGetElement(i) as AppInput;
                    
                    if(input != null)
                    {
                        break;
                    }
                }
                
                if(input != null)
                {
                    input1 = input.GenerateGetVariableName();
                    bralatixData.AddBralatixSourceLine(2, "If( " + input1 + " > 0 )   //On");
                }
                else
                {
                    // No AppInput among the users is an error, and generation returns false.
                    error.AddError("Missing input Device", this);
                    return(false);
                }
            }

            //-------------------------------------------
            for(i = 0; ; i++)
            {
                // Inside the If, each sender from index 0 gets value 1. The loop stops at the
                // first lookup that is not an AppOutput_UdpSender.
                AppOutput_UdpSender item = GetElementByXmlName("AppOutput_UdpSenderSwitch", i) as AppOutput_UdpSender;
                
                if(item == null)
                {
                    break;
                }

                bralatixData.AddBralatixSourceLine(4, "UdpSendEvent( " + item.idName + ", 1, " + item.generationSendListIndex + " )");
            }
            
            // The Else branch sends 0 to the same senders in the same order.
            bralatixData.AddBralatixSourceLine(2, "Else");

            for(i = 0; ; i++)
            {
                AppOutput_UdpSender item = GetElementByXmlName("AppOutput_UdpSenderSwitch", i) as AppOutput_UdpSender;
                
                if(item == null)
                {
                    break;
                }
 
                bralatixData.AddBralatixSourceLine(4, "UdpSendEvent( " + item.idName + ", 0, " + item.generationSendListIndex + " )");
            }

            // One EndIf closes the If from either the multi-input or the single-input path.
            bralatixData.AddBralatixSourceLine(2,         "EndIf");
            
            //-------------------------------------------
            bralatixData.AddBralatixSourceLine(0, "EndList");

            //-------------------------------------------
            return(true);
        }
    }
}
