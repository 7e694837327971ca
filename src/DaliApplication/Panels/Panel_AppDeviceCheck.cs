/*
 * A dockable panel that shows one of four stacked device check controls (gear, input, LAN input,
 * clock) depending on the selection broadcasts it receives. Every broadcast is passed to
 * InvokeHelper with DlgBroadcastMessageInvoke as the handler. That method recomputes all
 * visibility flags from scratch, and most of them are shown only while the current DALI unit
 * reports DALI voltage. The current application is shared state: SetApplikation hands it to all
 * four controls and connects a listener. When DALI units are added to or removed from that
 * application, the listener pushes the unit to the gear, input and LAN controls.
 */
using System;
using System.Windows.Forms;

using Common;
using Common.Controls;

using DaliCommunication;

using DaliApplication.Controls;

using WeifenLuo.WinFormsUI.Docking;

namespace DaliApplication.Panels
{
    public class Panel_AppDeviceCheck : ToolWindow
    {
        #region Felder
        /// <summary>
        /// Application last passed through SetApplikation. Its daliUnit decides the DALI voltage
        /// check and whether the clock control may appear at all.
        /// </summary>
        AppApplication actualApplication = null;
        /// <summary>
        /// Created the first time a non-null application is set. After that it is reused and
        /// reconnected for every later application change.
        /// </summary>
        MessageListenerHelper messageListenerHelper_App = null;

        private System.ComponentModel.IContainer components = null;
        private DeviceCheck_Gear_Control deviceCheck_Gear_Control;
        private DeviceCheck_Input_Control deviceCheck_Input_Control;
        private DeviceCheck_RTC_Control deviceCheck_RTC_Control;
        private DeviceCheck_LanInput_Control deviceCheck_LanInput_Control;
        #endregion

        #region Initialisierung
        /// <summary>
        /// Any exception from InitializeComponent is swallowed, so the panel may exist without
        /// fully built controls.
        /// </summary>
        public Panel_AppDeviceCheck()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
            }
        }

        public override void ClearLayout()
        {
        }

        /// <summary>
        /// The broadcast subscription is made only on Load, so messages sent before the panel first
        /// loads never reach it.
        /// </summary>
        private void PanelProperty_Load(object sender, EventArgs e)
        {
            try
            {
                TabText = Resource.GetString("IDS_LP_DeviceCheck");
                Text = Resource.GetString("IDS_LP_DeviceCheck");
                BroadcastMessageCenter.ReceiveEventHandler += new EventHandler(DlgReceiveBroadcastMessage);
            }
            catch
            {
            }
        }
        #endregion

        #region Nachrichtensystem
        /// <summary>
        /// Senders that are not a BroadcastMessage are ignored.
        /// </summary>
        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage LBroadcastMessage = sender as BroadcastMessage;
            if (LBroadcastMessage != null)
            {
                LBroadcastMessage.InvokeHelper(this, new BroadcastMessageInvokeHandler(DlgBroadcastMessageInvoke), e);
            }
        }

        /// <summary>
        /// Every visibility flag starts false. Any message type that does not set a flag therefore
        /// hides that control once the switch finishes.
        /// </summary>
        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            AppApplication LAppApplication;

            bool LIsControlGear_Visible = false;
            bool LIsInput_Visible = false;
            bool LIsLanInput_Visible = false;
            bool LIdRtc_Visible = false;

            // Stays false unless an application with a DALI unit exists and IsDaliVoltageOk
            // returns true. Most flags below copy this value, so those controls stay hidden
            // without bus voltage.
            bool LIsDaliVoltage = false;
            if (actualApplication != null && actualApplication.daliUnit != null)
            {
                if (actualApplication.daliUnit.IsDaliVoltageOk() == true)
                {
                    LIsDaliVoltage = true;
                }
            }

            // "goOn" cancels running gear and input tests and returns before any visibility
            // change, so the current layout stays as it is.
            if (message.Type == "goOn")
            {
                deviceCheck_Gear_Control.CancelTest();
                deviceCheck_Input_Control.CancelTest();
                return;
            }

            // Every message except "goOn" clears the input control's selection first. Only the
            // cases that show an input set it again.
            deviceCheck_Input_Control.SetSelection(null);

            switch (message.Type)
            {
                // A clock refresh returns early, leaving every control's visibility and selection
                // unchanged.
                case "updateRtc":
                    deviceCheck_RTC_Control.UpdateRtcTime();
                    return;

                // Only the clock control's unit changes here. All flags stay false, so the gear,
                // input and LAN controls are hidden afterwards.
                case "actualDaliUnit":
                    deviceCheck_RTC_Control.SetDaliUnit(message.Data1 as DaliUnit_BaseExtended);
                    break;

                case "selectDaliUnit":
                    deviceCheck_RTC_Control.SetDaliUnit(message.Data1 as DaliUnit_BaseExtended);
                    LIdRtc_Visible = LIsDaliVoltage;
                    break;

                // Both application messages go through SetApplikation, which does nothing when the
                // same application arrives again.
                case "actualAppApplication":
                case "selectAppApplication":
                    LAppApplication = message.Data1 as AppApplication;

                    SetApplikation(LAppApplication);

                    if (LAppApplication != null)
                    {
                        deviceCheck_RTC_Control.SetDaliUnit(LAppApplication.daliUnit);
                    }
                    else
                    {
                        deviceCheck_RTC_Control.SetDaliUnit(null);
                    }
                    break;

                case "selectAppAction":
                case "selectActionMapping":
                case "selectActionMappingActionDesignOutput":
                case "selectAppOutput":
                case "selectControlGear":
                    // Both branches show the gear control under the same voltage rule. They differ
                    // only in that KNX outputs leave the gear selection empty instead of passing
                    // Data2 to it.
                    if (
                           (message.Data2 is AppOutput_KnxLight)
                        || (message.Data2 is AppOutput_KnxLightMonitor)
                        || (message.Data2 is AppOutput_KnxBlind)
                        || (message.Data2 is AppOutput_KnxError)
                       )
                    {
                        deviceCheck_Gear_Control.SetSelection(null);
                        deviceCheck_Input_Control.SetSelection(null);
                        deviceCheck_LanInput_Control.SetSelection(null);
                        deviceCheck_RTC_Control.SetSelection(null);

                        LIsControlGear_Visible = LIsDaliVoltage;
                    }
                    else
                    {
                        deviceCheck_Gear_Control.SetSelection(message.Data2 as Element);
                        deviceCheck_Input_Control.SetSelection(null);
                        deviceCheck_LanInput_Control.SetSelection(null);
                        deviceCheck_RTC_Control.SetSelection(null);

                        LIsControlGear_Visible = LIsDaliVoltage;
                    }
                    break;

                // These selections target all gear at once rather than one element.
                case "selectAppApplication_Dali":
                case "selectAppOutputContainer_Gear":
                    deviceCheck_Gear_Control.SetSelectionAllGear();
                    deviceCheck_Input_Control.SetSelection(null);
                    deviceCheck_LanInput_Control.SetSelection(null);
                    deviceCheck_RTC_Control.SetSelection(null);

                    LIsControlGear_Visible = LIsDaliVoltage;
                    break;

                case "selectAppApplication_Rtc":
                    LIdRtc_Visible = LIsDaliVoltage;
                    break;

                // Data3 is searched for substrings, so any text containing one of the four clock
                // input names lets the clock control follow the voltage flag. Errors here are
                // swallowed and leave the flag false.
                case "selectAppInputContainer":
                    try
                    {
                        if (message.Data3 is string)
                        {
                            string LI = message.Data3 as string;
                            if (LI != null)
                            {
                                if (LI.Contains("AppInput_ClockEvent") == true)
                                {
                                    LIdRtc_Visible = LIsDaliVoltage;
                                }
                                if (LI.Contains("AppInput_ClockRange") == true)
                                {
                                    LIdRtc_Visible = LIsDaliVoltage;
                                }
                                if (LI.Contains("AppInput_Clock2DateRange") == true)
                                {
                                    LIdRtc_Visible = LIsDaliVoltage;
                                }
                                if (LI.Contains("AppInput_DateRange") == true)
                                {
                                    LIdRtc_Visible = LIsDaliVoltage;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;

                case "selectAppInput":
                    deviceCheck_Gear_Control.SetSelection(null);

                    // UDP inputs go to the LAN control, which is shown even without DALI voltage
                    // because its flag is set to true directly.
                    if (message.Data2 is AppInput_Udp)
                    {
                        deviceCheck_LanInput_Control.SetSelection(message.Data2 as AppInput);
                        LIsLanInput_Visible = true;

                        deviceCheck_Input_Control.SetSelection(null);
                        deviceCheck_RTC_Control.SetSelection(null);
                    }
                    else
                    {
                        deviceCheck_LanInput_Control.SetSelection(null);

                        // The input control gets the selection only for inputs that
                        // IfUsableNormalInput accepts. Any other input clears it and keeps the
                        // input control hidden.
                        if (IfUsableNormalInput(message.Data2 as AppInput) == true)
                        {
                            deviceCheck_Input_Control.SetSelection(message.Data2 as AppInput);
                            LIsInput_Visible = LIsDaliVoltage;
                        }
                        else
                        {
                            deviceCheck_Input_Control.SetSelection(null);
                        }

                        // In the non-UDP branch the clock control receives the input even when the
                        // input is not a clock type.
                        deviceCheck_RTC_Control.SetSelection(message.Data2 as AppInput);
                    }

                    // Checked for UDP and non-UDP inputs alike. The result depends on the clock
                    // support of the application already stored, not on the message.
                    if (IfRtcInput(message.Data2 as AppInput) == true)
                    {
                        LIdRtc_Visible = LIsDaliVoltage;
                    }
                    break;
            }

            deviceCheck_Gear_Control.Visible = LIsControlGear_Visible;
            deviceCheck_Input_Control.Visible = LIsInput_Visible;
            deviceCheck_LanInput_Control.Visible = LIsLanInput_Visible;

            // The clock control can only appear when the current unit supports RTC. Its time
            // simulation runs while it is shown and is stopped in every other outcome here.
            if ((actualApplication != null) && (actualApplication.daliUnit != null) && (actualApplication.daliUnit.RtcSupported == true))
            {
                deviceCheck_RTC_Control.Visible = LIdRtc_Visible;

                if (LIdRtc_Visible == true)
                {
                    deviceCheck_RTC_Control.StartTimeSimulation();
                }
                else
                {
                    deviceCheck_RTC_Control.StopTimeSimulation();
                }
            }
            else
            {
                deviceCheck_RTC_Control.Visible = false;
                deviceCheck_RTC_Control.StopTimeSimulation();
            }
        }

        /// <summary>
        /// True only for a non-null, non-virtual input whose XmlName is one of the four coupler
        /// names. Everything else, including null, gives false.
        /// </summary>
        private bool IfUsableNormalInput(AppInput parInput)
        {
            if (parInput != null)
            {
                if (parInput.IsVirtual == false)
                {
                    if (parInput.XmlName == "AppInput_CouplerButton"
                    || parInput.XmlName == "AppInput_CouplerSwitch"
                    || parInput.XmlName == "AppInput_CouplerPir"
                    || parInput.XmlName == "AppInput_CouplerLightSensor"
                       )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Requires RTC support on the current application's unit before looking at the input.
        /// Beyond the four clock names it also accepts the three effect input names, which the
        /// container check in DlgBroadcastMessageInvoke does not look for.
        /// </summary>
        private bool IfRtcInput(AppInput parInput)
        {
            if ((actualApplication != null) && (actualApplication.daliUnit != null) && (actualApplication.daliUnit.RtcSupported == true))
            {
                if (parInput != null)
                {
                    if (parInput.XmlName == "AppInput_ClockEvent"
                    || parInput.XmlName == "AppInput_ClockRange"
                    || parInput.XmlName == "AppInput_Clock2DateRange"
                    || parInput.XmlName == "AppInput_DateRange"
                    || parInput.XmlName == "AppInput_EffectLight"
                    || parInput.XmlName == "AppInput_EffectDayLightSimulation"
                    || parInput.XmlName == "AppInput_EffectRgb"
                       )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Nothing happens when the same reference is passed again. Otherwise all four controls get
        /// the new application, and the unit goes to the gear, input and LAN controls; the clock
        /// control gets its unit from the broadcast cases.
        /// </summary>
        private void SetApplikation(AppApplication parApplication)
        {
            if (actualApplication != parApplication)
            {
                actualApplication = parApplication;

                deviceCheck_Gear_Control.SetApplication(actualApplication);
                deviceCheck_Input_Control.SetApplication(actualApplication);
                deviceCheck_LanInput_Control.SetApplication(actualApplication);
                deviceCheck_RTC_Control.SetApplication(actualApplication);

                if (actualApplication != null)
                {
                    HelperCallUpdateDaliUnit(actualApplication.daliUnit);

                    if (messageListenerHelper_App == null)
                    {
                        // The filter limits the listener to add and remove messages, which are the
                        // two types DoChangeMessageEventHandler_App reacts to.
                        messageListenerHelper_App = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler_App), TypeMessageFilter.OnlyAddRemove, null, "DeviceCheck_Panel");
                    }
                }

                if (messageListenerHelper_App != null)
                {
                    // Called even when the new application is null, as long as the listener was
                    // created earlier.
                    messageListenerHelper_App.SingleConnect(actualApplication);
                }
            }
        }

        /// <summary>
        /// Only DaliUnit_BaseExtended elements matter. An added unit is pushed to the controls, and
        /// removing any such unit clears them with null, whichever unit it was.
        /// </summary>
        public void DoChangeMessageEventHandler_App(ChangeMessage message)
        {
            DaliUnit_BaseExtended LDaliUnit;

            switch (message.type)
            {
                case TypeMessage.AddElement:
                    LDaliUnit = message.element as DaliUnit_BaseExtended;
                    if (LDaliUnit != null)
                    {
                        HelperCallUpdateDaliUnit(LDaliUnit);
                    }
                    break;

                case TypeMessage.RemoveElement:
                    LDaliUnit = message.element as DaliUnit_BaseExtended;
                    if (LDaliUnit != null)
                    {
                        HelperCallUpdateDaliUnit(null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The clock control is left out on purpose of this helper; it receives its unit through
        /// the broadcast handler instead.
        /// </summary>
        private void HelperCallUpdateDaliUnit(DaliUnit_BaseExtended parDaliUnit)
        {
            deviceCheck_Gear_Control.SetDaliUnit(parDaliUnit);
            deviceCheck_Input_Control.SetDaliUnit(parDaliUnit);
            deviceCheck_LanInput_Control.SetDaliUnit(parDaliUnit);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Frees the designer component container when disposing, then continues with the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four controls sit at (0,0) on top of each other, so only their Visible flags decide
        /// which one the user sees. The gear and input controls start hidden, while the clock and
        /// LAN controls start visible until the first message arrives. The clock control is not
        /// anchored to the bottom, so it keeps its shorter height. The title texts set here are
        /// replaced from resources on Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppDeviceCheck));
            this.deviceCheck_Gear_Control = new DeviceCheck_Gear_Control();
            this.deviceCheck_Input_Control = new DeviceCheck_Input_Control();
            this.deviceCheck_RTC_Control = new DeviceCheck_RTC_Control();
            this.deviceCheck_LanInput_Control = new DeviceCheck_LanInput_Control();
            this.SuspendLayout();
            // 
            // deviceCheck_Gear_Control
            // 
            this.deviceCheck_Gear_Control.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.deviceCheck_Gear_Control.Location = new System.Drawing.Point(0, 0);
            this.deviceCheck_Gear_Control.MinimumSize = new System.Drawing.Size(194, 189);
            this.deviceCheck_Gear_Control.Name = "deviceCheck_Gear_Control";
            this.deviceCheck_Gear_Control.Size = new System.Drawing.Size(564, 739);
            this.deviceCheck_Gear_Control.TabIndex = 13;
            this.deviceCheck_Gear_Control.Visible = false;
            // 
            // deviceCheck_Input_Control
            // 
            this.deviceCheck_Input_Control.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.deviceCheck_Input_Control.Location = new System.Drawing.Point(0, 0);
            this.deviceCheck_Input_Control.Name = "deviceCheck_Input_Control";
            this.deviceCheck_Input_Control.Size = new System.Drawing.Size(564, 739);
            this.deviceCheck_Input_Control.TabIndex = 14;
            this.deviceCheck_Input_Control.Visible = false;
            // 
            // deviceCheck_RTC_Control
            // 
            this.deviceCheck_RTC_Control.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.deviceCheck_RTC_Control.Location = new System.Drawing.Point(0, 0);
            this.deviceCheck_RTC_Control.MinimumSize = new System.Drawing.Size(194, 189);
            this.deviceCheck_RTC_Control.Name = "deviceCheck_RTC_Control";
            this.deviceCheck_RTC_Control.Size = new System.Drawing.Size(564, 468);
            this.deviceCheck_RTC_Control.TabIndex = 17;
            // 
            // deviceCheck_LanInput_Control
            // 
            this.deviceCheck_LanInput_Control.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.deviceCheck_LanInput_Control.Location = new System.Drawing.Point(0, 0);
            this.deviceCheck_LanInput_Control.Name = "deviceCheck_LanInput_Control";
            this.deviceCheck_LanInput_Control.Size = new System.Drawing.Size(564, 739);
            this.deviceCheck_LanInput_Control.TabIndex = 18;
            // 
            // Panel_AppDeviceCheck
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(566, 742);
            this.Controls.Add(this.deviceCheck_RTC_Control);
            this.Controls.Add(this.deviceCheck_Gear_Control);
            this.Controls.Add(this.deviceCheck_LanInput_Control);
            this.Controls.Add(this.deviceCheck_Input_Control);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_AppDeviceCheck";
            this.TabText = "Properties";
            this.Text = "Device Check";
            this.Load += new EventHandler(this.PanelProperty_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
