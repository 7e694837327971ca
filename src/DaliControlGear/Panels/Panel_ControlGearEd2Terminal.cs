/*
 * Docked tool window that hosts a ballast Ed2 terminal control and keeps it linked to the DALI
 * unit announced by the application. Broadcast messages arrive through the static message center
 * and are passed on through each message's InvokeHelper. They are then sorted by type. Every
 * message that is acted on ends in SetDaliUnit2, which is the one place that changes both the
 * control's port container and the tab caption.
 */
using Common;
using DaliApplication;
using DaliCommunication;
using System;
using System.Windows.Forms;

namespace DaliControlGear.Panels
{
    public partial class Panel_ControlGearEd2Terminal : WeifenLuo.WinFormsUI.Docking.ToolWindow
    {
        public Panel_ControlGearEd2Terminal()
        {
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);

            // Starts disconnected, so the tab shows the no-connection caption until some unit is
            // announced.
            SetDaliUnit2(null);

            BroadcastMessageCenter.ReceiveEventHandler += new System.EventHandler(DlgReceiveBroadcastMessage);
        }

        public void DlgReceiveBroadcastMessage(object sender, System.EventArgs e)
        {
            Common.BroadcastMessage msg = sender as Common.BroadcastMessage;

            // Senders that are not a BroadcastMessage are ignored.
            if (msg != null)
            {
                msg.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
            }
        }

        public void DlgBroadcastMessageInvoke(Common.BroadcastMessage message, System.EventArgs e)
        {


            switch (message.Type)
            {
                case "actualAppApplication":
                case "selectAppApplication":
                    {
                        var appApp = message.Data1 as AppApplication;

                        // An application message whose Data1 is not an AppApplication, or whose
                        // application has no unit, leaves the current connection as it is.
                        if (appApp != null)
                        {
                            if (appApp.daliUnit != null)
                            {
                                SetDaliUnit2(appApp.daliUnit);
                            }
                        }

                        break;
                    }
                case "actualDaliUnit":
                case "selectDaliUnit":
                case "selectDaliUnit_Lan":
                    {
                        // Data1 is passed on even when the cast yields null, so a missing or
                        // non-unit Data1 disconnects the panel. Message types not listed in the
                        // switch are ignored.
                        var daliUnit = message.Data1 as DaliUnit_Base;
                        SetDaliUnit2(daliUnit);
                        break;
                    }
            }
        }

        public void SetDaliUnit2(DaliCommunication.DaliUnit_Base daliUnit)
        {
            // Null clears the control's port container. Otherwise the unit's port container is
            // handed to the control and its Name ends the caption: for example, a unit named "A"
            // gives "Ballast Ed2 Terminal - A".
            if (daliUnit == null)
            {
                controlGearTerminalControl.DaliPortContainer = null;
                this.TabText = "Ballast Ed2 Terminal - No Connection";
            }
            else
            {
                controlGearTerminalControl.DaliPortContainer = daliUnit.daliPortContainer;
                this.TabText = "Ballast Ed2 Terminal - " + daliUnit.Name;
            }
        }
    }
}
