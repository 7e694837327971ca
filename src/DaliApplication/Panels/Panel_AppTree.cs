/*
 * Hosts the application tree control with its toolbar and keeps it in step with the
 * application-wide selection. Broadcasts from other senders switch the shown application, point
 * the tree at a device or zone, and pause or resume it around suspend messages. Selections made
 * inside the tree are re-sent as broadcasts with this panel as sender, which the panel's own
 * receive filter then skips. Several cases set the application to null and back to rebuild the
 * tree.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;
using ViewBoxes;
using WeifenLuo.WinFormsUI.Docking;

namespace DaliApplication.Panels
{
    public partial class Panel_AppTree : ToolWindow
    {
        /// <summary>
        /// Application shown in the tree; pushed to the tree control only when it changes by
        /// reference.
        /// </summary>
        private AppApplication actualApplication = null;
        #region Konstruktor Destruktor
        public Panel_AppTree()
            : base()
        {
            this.InitializeComponent();
            BroadcastMessageCenter.ReceiveEventHandler += new EventHandler( DlgReceiveBroadcastMessage );
            // Both the device and room trees feed the toolbar on selection and on gaining focus,
            // so the toolbar follows whichever tree was used last.
            this.appTreeControl.BaseTreeControl_Device.OnSelectionChangeWithTag += this.toolBar_Double.TreeSelectionChangeEventHandlerWithTag;
            this.appTreeControl.BaseTreeControl_Device.OnFocusGet += this.toolBar_Double.TreeSelectionChangeEventHandlerWithTag;
            this.appTreeControl.BaseTreeControl_Room.OnSelectionChangeWithTag += this.toolBar_Double.TreeSelectionChangeEventHandlerWithTag;
            this.appTreeControl.BaseTreeControl_Room.OnFocusGet += this.toolBar_Double.TreeSelectionChangeEventHandlerWithTag;
            // Both trees keep their selection visible when focus moves elsewhere.
            this.appTreeControl.BaseTreeControl_Device.ShowSelectionWhenFocusLost = true;
            this.appTreeControl.BaseTreeControl_Device.OwnerDraw = true;
            this.appTreeControl.BaseTreeControl_Room.ShowSelectionWhenFocusLost = true;
            this.appTreeControl.BaseTreeControl_Room.OwnerDraw = true;
        }
        #endregion Konstruktor Destruktor
        #region Load
        private void Panel_AppTree_Load(object sender, EventArgs e)
        {
            this.TabText = Resource.GetString("IDS_LP_Tree");
            this.Text = Resource.GetString("IDS_LP_Tree");
        }
        #endregion Load
        #region DlgReceiveBroadcastMessage DlgBroadcastMessageInvoke
        /// <summary>
        /// Skipping this panel's own messages keeps the rebroadcasts from
        /// appTreeControl_OnTreeSelectionChange from coming back into it.
        /// </summary>
        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage broadcastMessage = sender as BroadcastMessage;
            if (    ( broadcastMessage != null )
                 && ( broadcastMessage.Sender != this ) 
               )
            {
                broadcastMessage.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
            }
        }
        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            Element     element;
            AppAction_Case action;

            switch (message.Type)
            {
                case "globalAccessValueChange":
                    // Setting null and then the same application again rebuilds the tree under the
                    // new access value.
                    this.appTreeControl.SetApplication(null);
                    this.appTreeControl.SetApplication(actualApplication);
                    break;
                case "selectAppApplication":
                case "actualAppApplication":
                    CheckChangeApplication(message.Data1 as AppApplication);
                    break;
                
                case "selectAppInput":
                case "selectAppOutput":
                    // The application is updated first so SetDevice works on the application named
                    // in the message.
                    CheckChangeApplication(message.Data1 as AppApplication);
                    element = message.Data2 as Element;
                    this.appTreeControl.SetDevice(this.actualApplication, element);
                    break;
                case "selectAppAction":
                    CheckChangeApplication(message.Data1 as AppApplication);
                    action = message.Data2 as AppAction_Case;
                    // An action with no enclosing ViewBoxRegion ends the case without any call;
                    // only a Data2 that is not an AppAction_Case reaches SetDevice below.
                    if( action != null )
                    {
                       ViewBoxRegion zone = action.UserGetElementByXmlName("ViewBoxRegion") as ViewBoxRegion;
                       if (zone != null)
                       {
                          this.appTreeControl.SetZone(this.actualApplication, zone, action);
                       }
                       break;
                    }
                    element = message.Data2 as Element;
                    this.appTreeControl.SetDevice(this.actualApplication, element);
                    break;
                case "selectViewBoxRegion":
                    CheckChangeApplication(message.Data1 as AppApplication);
                    this.appTreeControl.SetZone(this.actualApplication, message.Data2 as Element, message.Data3 as Element);
                    break;
                // The tree stays suspended until a suspendStop message arrives.
                case "suspendStart":
                    this.appTreeControl.Suspend = true;
                    break;
                case "suspendStop":
                    // Acts only while suspended: the index from Data1_Int is stored, suspension is
                    // lifted, and the tree is rebuilt by setting null and then the application.
                    if (this.appTreeControl.Suspend)
                    {
                        this.appTreeControl.SuspendIndex = message.Data1_Int;
                        this.appTreeControl.Suspend = false;
                        this.appTreeControl.SetApplication(null);
                        this.appTreeControl.SetApplication(actualApplication);
                    }
                    break;
                case "selectActionMappingActionDesignOutput":
                    // Passing null as the device clears the device selection for the current
                    // application.
                    this.appTreeControl.SetDevice(this.actualApplication, null);
                    break;
            }
        }
     private void CheckChangeApplication( AppApplication parApplication )
     {
         if( actualApplication != parApplication )
         {
             this.actualApplication = parApplication;
            this.appTreeControl.SetApplication(actualApplication);
         }
     }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// On a changed selection, updates the tree and broadcasts selectAppApplication with the
        /// application as both Data1 and Data2, then selectDaliUnit when the application has a
        /// DaliUnit; a null application is broadcast as well.
        /// </summary>
        private void baseTreeControl_Application_OnSelectionChangeWithTag(Element element, object tag, TreeNode node)
        {
            AppApplication application = element as AppApplication;
            if (this.actualApplication != application)
            {
                this.actualApplication = application;
                this.appTreeControl.SetApplication(this.actualApplication);
                BroadcastMessageCenter.Send(this, "selectAppApplication", actualApplication, actualApplication, null, null);
                if ((actualApplication != null) && (actualApplication.DaliUnit != null))
                {
                    BroadcastMessageCenter.Send(this, "selectDaliUnit", actualApplication.DaliUnit, null, null, null);
                }
            }
        }

        /// <summary>
        /// Forwards the tree's selection as a broadcast with this panel as sender.
        /// </summary>
        private void appTreeControl_OnTreeSelectionChange(string type, object data1, object data2, object data3, object data4)
        {
            BroadcastMessageCenter.Send(this, type, data1, data2, data3, data4);
        }
        #endregion
    }
}
