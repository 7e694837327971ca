/*
 * Docked tool window that lists the input channels of the current DALI unit. The flow matches the
 * input device panel: broadcast messages of type actualDaliUnit or selectDaliUnit go through
 * InvokeHelper to SetDaliUnit. SetDaliUnit passes the unit's InputChannelContainer element to the
 * embedded control. The constructor never calls SetDaliUnit(null), so until the first message the
 * tab keeps the designer's no-connection text.
 */
using System;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using DaliCommunication;
using DaliInputDevice.Controls;
using Common;

namespace DaliInputDevice.Panels
{
  public partial class Panel_InputDeviceChannels : ToolWindow
  {
    public Panel_InputDeviceChannels()
    {
      this.InitializeComponent();

      this.SetStyle(ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer,
                    true);

      BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;
    }

    public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
    {
      BroadcastMessage message = sender as BroadcastMessage;

      if (message != null)
        message.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
    }

    public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
    {
      switch (message.Type)
      {
        case "actualDaliUnit":
        case "selectDaliUnit":
          // If Data1 is not a DaliUnit_Base, the cast gives null and the panel is cleared.
          DaliUnit_Base daliUnit = message.Data1 as DaliUnit_Base;
          SetDaliUnit(daliUnit);
          break;
      }
    }

    public override void SetDaliUnit(DaliUnit_Base daliUnit)
    {
      if (daliUnit != null)
      {
        // This is a direct cast, so an element of another type throws rather than falling through.
        InputChannelContainer inputChannelContainer = (InputChannelContainer)daliUnit.GetElementByXmlName("InputChannelContainer");

        if (inputChannelContainer != null)
        {
          inputChannelContainerControl.SetInputChannelContainer(inputChannelContainer);
          this.TabText = "Input Channels - " + daliUnit.Name;
          return;
        }
      }

      // This is reached both for a null unit and for a unit that has no InputChannelContainer
      // element.
      inputChannelContainerControl.SetInputChannelContainer(null);
      this.TabText = "Input Channels - No Connection";
    }
  }
}
