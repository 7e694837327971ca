/*
 * Models a PIR action on UDP with only guid and titel. It generates inline event code that reads
 * the PIR signal into a global variable named after the title and forwards it through each linked
 * AppOutput_UdpSenderPir output. GenerateExistInlineEventBralatix reports whether such an output
 * is present.
 */
using System;
using Bralatix;
using Common;
using DaliCommunication;

namespace DaliApplication
{
	//==============================================================================
    /// <summary>
	/// Diese Klasse stellt einen PIR dar, der an einem UDP-Kanal hängt
	/// </summary>
    public class AppAction_Pir_Udp : AppAction
    {
        /// <summary>
        /// Shared descriptor list that InitClass fills once. It holds guid, titel and toString.
        /// </summary>
        static private DataItemDiscriptorList dataItemList = null;
        public static void InitClass()
        {
            if (AppAction_Pir_Udp.dataItemList == null)
            {
                AppAction_Pir_Udp.dataItemList = new DataItemDiscriptorList();
                AppAction_Pir_Udp.dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                AppAction_Pir_Udp.dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                AppAction_Pir_Udp.dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        //----------------------------------------------
        public AppAction_Pir_Udp()
        {
            if (AppAction_Pir_Udp.dataItemList == null)
            {
                InitClass();
            }
            
            xmlName = "AppAction_Pir_Udp";
            name = "IDS_N_AppActionPirUdp";
                     
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
                     
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        public override String TitelBase
        {
            get
            {
                return("ActPirUdp");
            }
        }

        //----------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // No descriptor is a default here, so onlyDefault adds nothing. Only the full listing
            // adds the three descriptors.
            if((deep <= deepMax) && (deep > 0))
            {
                if(onlyDefault == false)
                {
                    list.AddList(AppAction_Pir_Udp.dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        
        //--------------------------------------------------------------
        public override string ToString()
        {
            return(Name);
        }

        //---------------------------------------------------------
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // Besides the new guid, only the title changes, and only when parCopyExtension is not
            // null and a container is found.
            AppAction_Pir_Udp newItem = new AppAction_Pir_Udp();

            Guid id = System.Guid.NewGuid();
            newItem.guid.ValidText = "" + id;
            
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
        
        
        //----------------------------------------------        
        public override Boolean GenerateExistInlineEventBralatix()
        {
            // False when the element found for AppOutput_UdpSenderPir is not an AppOutput, so no
            // inline event is reported for this PIR.
            if((GetElementByXmlName("AppOutput_UdpSenderPir") as AppOutput) == null)
            {
                return(false);
            }
            
            return(true);
        }
        
        //----------------------------------------------        
        public override Boolean GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            // Concatenation uses titel's ToString, and Cleanup turns the result into the variable
            // used by ReadSignalEvent and every send line.
            String variableName = StringUtil.Cleanup("$global_" + titel);

            //---------------------------------------------------------------
            bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + variableName + "[0] )");

            //---------------------------------------------------------------
			int nr = 0;
            // Visits sender outputs from index 0 and stops at the first lookup that is not an
            // AppOutput_UdpSender. Unlike the button, no translation or filtering comes before the
            // sends.
            for(; ; )
            {
                AppOutput_UdpSender action = GetElementByXmlName("AppOutput_UdpSenderPir", nr) as AppOutput_UdpSender;
                
                if(action == null)
                {
                    break;
                }
                
                // The line passes the sender's idName, the event variable, and the sender's
                // generationSendListIndex.
                bralatixData.AddBralatixSourceLine(tab, "UdpSendEvent( " + action.idName + ", " 
                    + variableName + "[0], " + action.generationSendListIndex
                    + " )");
                
                nr++;
            }
            
            // Returns true in every case, including when no sender was found.
            return(true);
        }
    }
}
