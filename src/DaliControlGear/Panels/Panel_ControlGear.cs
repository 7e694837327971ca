/*
 * Shows the control-gear container of the current unit in a dockable tool window and keeps its
 * selection in step with other windows through BroadcastMessageCenter. Incoming messages are
 * passed through the message's InvokeHelper to DlgBroadcastMessageInvoke, which switches units or
 * applies a selection sent by another window. A local selection change is broadcast back out,
 * except while an incoming message is being handled.
 */
using System;
using System.Windows.Forms;

using Common;
using DaliCommunication;
using DaliCommunication.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace DaliControlGear.Panels
{
    public partial class Panel_ControlGear : ToolWindow
    {
        private Boolean flagChangeSelection;
        private DaliUnit_Base daliUnit;

        public Panel_ControlGear()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetDaliUnit(null);

            BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;
        }

        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage message = sender as BroadcastMessage;

            if (message != null)
            {
                message.InvokeHelper(this, new BroadcastMessageInvokeHandler(DlgBroadcastMessageInvoke), e);
            }
        }

        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            // While this flag is set, the selection-change handler sends nothing, so a selection
            // applied here is not broadcast back out.
            flagChangeSelection = true;
            switch (message.Type)
            {
                case "actualDaliUnit":
                case "selectDaliUnit":
                case "selectDaliUnit_Lan":
                    DaliUnit_Base b = message.Data1 as DaliUnit_Base; 
                    SetDaliUnit(b);
                    break;
                case "selectControlGear":
                    // Messages this panel sent itself are ignored, and the control gear is carried
                    // in Data2.
                    if (message.Sender != this)
                    {
                        ControlGear controlGear = message.Data2 as ControlGear;
                        if (controlGear != null)  controlGearContatainerControl.SelectControlGear = controlGear;
                    }
                    break;
            }
            flagChangeSelection = false;
        }


        public override void SetDaliUnit(DaliUnit_Base parDaliUnit)
        {
            // Acts only when the unit changes, so passing the same unit again does not reload the
            // container.
            if (daliUnit != parDaliUnit)
            {
                daliUnit = parDaliUnit;
                ControlGearContainer container = null;

                if (daliUnit != null)
                    container = (ControlGearContainer)daliUnit.GetElementByXmlName("ControlGearContainer");

                // A null unit, or one without that element, clears the control and shows the
                // no-connection tab text. A found element of another type makes the cast throw
                // InvalidCastException.
                if (container == null)
                {
                    controlGearContatainerControl.SetControlGearContainer(null);
                    TabText = "Ballast - No Connection";
                    return;
                }
                controlGearContatainerControl.SetControlGearContainer(container);
                TabText = "Ballast - " + daliUnit.Name;
            }
        }

        private void controlGearContatainerControl_OnGearContainerControlSelectionChange(ControlGear controlGear)
        {
            if (flagChangeSelection == false && controlGear != null)
            {
                try
                {
                    // The unit is reached through the gear's container chain and is null if it is
                    // not a DaliUnit_BaseExtended. Any exception in the lookup or the send is
                    // swallowed, and nothing is broadcast.
                    DaliUnit_BaseExtended unit = controlGear.controlGearContainer.daliPortContainer.daliUnit as DaliUnit_BaseExtended;
                    BroadcastMessageCenter.Send(this, "selectControlGear", unit,
                                                controlGear);
                }
                catch 
                {                          
                }
            }
        }
    }
}
