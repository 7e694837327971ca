/*
 * Docked tool window that shows the input device container of the current DALI unit. It subscribes
 * to the shared broadcast message center, and messages of type actualDaliUnit or selectDaliUnit
 * reach DlgBroadcastMessageInvoke through the message's InvokeHelper. That method passes the unit
 * to SetDaliUnit, which looks up the unit's InputDeviceContainer element, hands it to the embedded
 * control and names the tab after the unit.
 */
using System;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using DaliCommunication;
using DaliInputDevice.Controls;
using Common;

namespace DaliInputDevice.Panels
{
  public partial class Panel_InputDevice : ToolWindow
  {
    public Panel_InputDevice()
    {
      this.InitializeComponent();

      this.SetStyle(ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer,
                    true);

      // Starts in the no-connection state, which replaces the designer's tab text.
      SetDaliUnit(null);

      BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;
    }

    public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
    {
      BroadcastMessage message = sender as BroadcastMessage;

      // The broadcast center passes the message itself as sender, so any other sender is ignored.
      if (message != null)
        message.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
    }

    public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
    {
      switch (message.Type)
      {
        case "actualDaliUnit":
        case "selectDaliUnit":
          DaliUnit_Base daliUnit = message.Data1 as DaliUnit_Base;
          SetDaliUnit(daliUnit);
          break;
      }
    }

    public override void SetDaliUnit(DaliUnit_Base daliUnit)
    {
      InputDeviceContainer inputDeviceContainer = null;

      if (daliUnit != null)
        inputDeviceContainer = (InputDeviceContainer)daliUnit.GetElementByXmlName("InputDeviceContainer");

      if (inputDeviceContainer == null)
      {
        daliInputDeviceContainerControl.SetInputDeviceContainer(null);
        this.TabText = "Input Device - No Connection";
        return;
      }

      daliInputDeviceContainerControl.SetInputDeviceContainer(inputDeviceContainer);
      this.TabText = "Input Device - " + daliUnit.Name;
    } 
  }
}
