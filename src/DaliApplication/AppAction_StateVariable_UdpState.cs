/*
 * Models a UDP state-variable action that has only guid and titel. It uses the same
 * shared-descriptor, constructor and clone pattern as the other UDP actions. Its generation hooks
 * produce nothing: GenerateExistInlineEventBralatix always reports true, and
 * GenerateAddInlineEventBralatixSub writes no source and returns true.
 */
using System;
using Bralatix;
using Common;
using DaliCommunication;

namespace DaliApplication
{
	//==============================================================================
    /// <summary>
	/// Diese Klasse stellt eine initiale Statusvariable dar, die für die Verwendung von UDP verwendet wird.
	/// </summary>
    public class AppAction_StateVariable_UdpState : AppAction
    {
        /// <summary>
        /// Shared by all instances and filled once by InitClass with guid, titel and toString only.
        /// </summary>
        static private DataItemDiscriptorList dataItemList = null;
        public static void InitClass()
        {
            if (AppAction_StateVariable_UdpState.dataItemList == null)
            {
                AppAction_StateVariable_UdpState.dataItemList = new DataItemDiscriptorList();
                AppAction_StateVariable_UdpState.dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                AppAction_StateVariable_UdpState.dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                AppAction_StateVariable_UdpState.dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        //----------------------------------------------
        public AppAction_StateVariable_UdpState()
        {
            // InitClass must run before the descriptor lookups for guid and titel below.
            if (AppAction_StateVariable_UdpState.dataItemList == null)
            {
                InitClass();
            }
            
            xmlName = "AppAction_StateVariable_UdpState";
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
                return("ActStateUdp");
            }
        }

        //----------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Because there are no default properties, onlyDefault adds nothing. The base class is
            // called for any deep.
            if((deep <= deepMax) && (deep > 0))
            {
                if(onlyDefault == false)
                {
                    list.AddList(AppAction_StateVariable_UdpState.dataItemList);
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
            // The clone gets a new guid and, when an extension and a container are available, a
            // copy title.
            AppAction_StateVariable_UdpState newItem = new AppAction_StateVariable_UdpState();

            Guid id = System.Guid.NewGuid();
            newItem.guid.ValidText = "" + id;
            
            // The container comes from parSystem when that is an AppApplication, otherwise from
            // this element's ActionContainer.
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
            // Reports an inline event whatever outputs are attached.
            return(true);
        }
        
        //----------------------------------------------        
        public override Boolean GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
        {
            // Writes no source lines and always reports success.
            return(true);
        }
    }
}
