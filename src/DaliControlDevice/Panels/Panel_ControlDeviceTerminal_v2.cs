/*
 * Dockable tool window that hosts the control-device terminal control and keeps it pointed at the
 * current DALI unit. It takes the unit from broadcast messages. It starts with no unit and then
 * follows application and unit selection messages, handing the unit and its port container to the
 * terminal control.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using DaliCommunication;
using DaliApplication;

using Common;
using DaliControlDevice.Controls;

namespace DaliControlDevice.Panels
{
    public partial class Panel_ControlDeviceTerminal : WeifenLuo.WinFormsUI.Docking.ToolWindow
    {
        public Panel_ControlDeviceTerminal()
        {
            InitializeComponent();
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            // Starts in the disconnected state, so the tab text shows no connection until a unit
            // arrives.
            SetDaliUnit(null);

            // The handler is attached to the static BroadcastMessageCenter event.
            BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;
        }

        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage broadcastMessage = sender as BroadcastMessage;
            if (broadcastMessage != null)
            {
                // Hands the message to InvokeHelper, together with this window and
                // DlgBroadcastMessageInvoke, which does the actual handling.
                broadcastMessage.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
            }
        }

        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            switch (message.Type)
            {
                // Application messages change the unit only when both the application and its unit
                // are non-null. Otherwise the current unit stays.
                case "actualAppApplication":
                case "selectAppApplication":
                    {
                        AppApplication appApplication = message.Data1 as AppApplication;
                        if ((appApplication != null) && (appApplication.daliUnit != null))
                        {
                            SetDaliUnit(appApplication.daliUnit);
                        }
                    }
                    break;

                case "actualDaliUnit":
                case "selectDaliUnit":
                    {
                        // Unit messages pass the cast result on as it is. A null or non-unit
                        // payload therefore disconnects the terminal.
                        DaliUnit_Base daliUnit = message.Data1 as DaliUnit_Base;
                        SetDaliUnit(daliUnit);
                    }
                    break;
            }
        }

        /// <summary>
        /// A null unit clears both the unit and the port container on the terminal control.
        /// Otherwise the control gets the unit and that unit's port container, and the unit's name
        /// goes into the tab text.
        /// </summary>
        public override void SetDaliUnit(DaliUnit_Base daliUnit)
        {
            if (daliUnit == null)
            {
                controlDeviceTerminalControl.DaliUnit = null;
                controlDeviceTerminalControl.DaliPortContainer = null;
                this.TabText = "Control Device Terminal - No Connection";
                return;
            }

            controlDeviceTerminalControl.DaliUnit = daliUnit;
            controlDeviceTerminalControl.DaliPortContainer = daliUnit.daliPortContainer;
            this.TabText = "Control Device Terminal - " + daliUnit.Name;
        }
    }
}
