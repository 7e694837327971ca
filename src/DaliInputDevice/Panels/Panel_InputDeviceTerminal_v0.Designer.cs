using System;
using System.Windows.Forms;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;
using DaliInputDevice.Controls;

namespace DaliInputDevice.Panels
{
    public class Panel_InputDeviceTerminal_v0 : ToolWindow
    {
        private IContainer components;
        private DaliInputDevice.Controls.InputDeviceTerminalControl_v0 inputDeviceTerminalControl;

        public Panel_InputDeviceTerminal_v0()
            : base()
        {
            this.InitializeComponent(); // InitializeComponents  für alle Controls

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetDaliUnit(null);
            Common.BroadcastMessageCenter.ReceiveEventHandler += this.DlgReceiveBroadcastMessage;
        }

        public void DlgReceiveBroadcastMessage(Object sender, EventArgs e)
        {
            Common.BroadcastMessage broadcastMessage = sender as Common.BroadcastMessage;
            if (broadcastMessage != null)
            {
                broadcastMessage.InvokeHelper(this, this.DlgBroadcastMessageInvoke, e);
            }
        }
        public void DlgBroadcastMessageInvoke(Common.BroadcastMessage message, EventArgs e)
        {
            switch (message.Type)
            {
                case "actualAppApplication":
                case "selectAppApplication":
                    DaliApplication.AppApplication appApplication = message.Data1 as DaliApplication.AppApplication;
                    if ((appApplication != null) && (appApplication.daliUnit != null))
                    {
                        this.SetDaliUnit(appApplication.daliUnit);
                    }
                    break;
                case "actualDaliUnit":
                case "selectDaliUnit":
                    DaliCommunication.DaliUnit_Base daliUnit = message.Data1 as DaliCommunication.DaliUnit_Base;
                    this.SetDaliUnit(daliUnit);
                    break;
            }
        }
        public override void SetDaliUnit(DaliCommunication.DaliUnit_Base daliUnit)
        {
            if (daliUnit == null)
            {
                inputDeviceTerminalControl.DaliPortContainer = null;
                this.TabText = "Input Device Terminal - No Connection";
            }
            else
            {
                inputDeviceTerminalControl.DaliPortContainer = daliUnit.daliPortContainer;
                this.TabText = "Input Device Terminal - " + daliUnit.Name;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(DaliInputDevice.Panels.Panel_InputDeviceTerminal_v0));
            this.inputDeviceTerminalControl = new DaliInputDevice.Controls.InputDeviceTerminalControl_v0();

            this.SuspendLayout();
            this.inputDeviceTerminalControl.DaliPortContainer = null;
            this.inputDeviceTerminalControl.Location = new System.Drawing.Point(0, 0);
            this.inputDeviceTerminalControl.Name = "inputDeviceTerminalControl";
            this.inputDeviceTerminalControl.Size = new System.Drawing.Size(513, 610);
            this.inputDeviceTerminalControl.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(513, 614);
            this.Controls.Add(this.inputDeviceTerminalControl);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resource.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(521, 648);
            this.Name = "Panel_InputDeviceTerminal";
            this.TabText = "Coupler v0 Terminal";
            this.Text = "Vorlage";
            this.ResumeLayout(false);
        }
    }
}
