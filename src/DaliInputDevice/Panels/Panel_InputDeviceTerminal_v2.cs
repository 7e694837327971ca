/*
 * Docked tool window that hosts the v2 input device terminal for the current DALI unit. Broadcast
 * messages of type actualDaliUnit or selectDaliUnit reach SetDaliUnit through InvokeHelper, as in
 * the other input device panels. SetDaliUnit hands the unit's port container straight to the
 * terminal control and needs no element lookup.
 */
using System;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using DaliCommunication;
using DaliInputDevice.Controls;
using Common;

namespace DaliInputDevice.Panels
{
  public partial class Panel_InputDeviceTerminal_v2 : ToolWindow
  {
    public Panel_InputDeviceTerminal_v2()
    {
      this.InitializeComponent();

      this.SetStyle(ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer,
                    true);

      // Clears the terminal and replaces the designer tab text before any unit is known.
      SetDaliUnit(null);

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
          // A Data1 value of another type becomes null here and disconnects the terminal.
          DaliUnit_Base daliUnit = message.Data1 as DaliUnit_Base;
          SetDaliUnit(daliUnit);
          break;
      }
    }

    public override void SetDaliUnit(DaliUnit_Base daliUnit)
    {
      if (daliUnit == null)
      {
        inputDeviceTerminalControl.DaliPortContainer = null;
        this.TabText = "Input Terminal v2 - No Connection";
        return;
      }

      // Only a null unit counts as no connection, so the tab shows the unit's name even if its
      // port container is null.
      inputDeviceTerminalControl.DaliPortContainer = daliUnit.daliPortContainer;
      this.TabText = "Input Terminal v2 - " + daliUnit.Name;
    }
  }
}
