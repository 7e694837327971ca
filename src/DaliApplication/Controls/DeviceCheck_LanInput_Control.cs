/*
 * Lets a user test a LAN input of a DALI unit by sending simulated input events to it.
 * SetSelection shows only the buttons and sliders that fit the selected input's type. Button
 * clicks send a value at once. Slider changes are only stored, and a 200 ms thread timer sends
 * whichever stored values changed. Every send goes through SendSimulationEventMessage, which picks
 * the route from the unit: REST or a binary telegram for IoT boards, otherwise a text message sent
 * over UDP or through the adapter, as the test mode radio buttons choose. The UDP target address
 * comes from the unit's LanParameter element. With DHCP on, a 30 s timer asks the unit for its
 * actual address. SetDaliUnit must come before SetSelection, because SetSelection shows nothing
 * unless the unit is set and online.
 */
namespace DaliApplication.Controls {
    public partial class DeviceCheck_LanInput_Control : System.Windows.Forms.UserControl {
        private DaliApplication.AppApplication application;
        private DaliCommunication.DaliUnit_BaseExtended daliUnit;
        private DaliApplication.AppInput_Udp selectAppInput;
        private Syrovio.DaliProControl.RemoteLibrary.Communication.UdpServer udpServer;
        private string ipAddress;
        private Common.MessageListenerHelper messageListenerHelper_LanParameter;
        /// <summary>
        /// Polls the unit's actual IP address every locConCheckTimerInterval ms. It exists only
        /// while the unit's LanParameter has DHCP enabled.
        /// </summary>
        private System.Threading.Timer checkTimer;
        private const int locConCheckTimerInterval = 30000;
        /// <summary>
        /// Created by the first slider change and disposed by the first tick that finds nothing new
        /// to send, so it runs only while the user is moving a slider.
        /// </summary>
        private System.Threading.Timer liveTimer;
        /// <summary>
        /// Thread-pool timer callbacks can overlap when a send takes longer than the 200 ms period.
        /// A tick that finds this flag set returns without doing anything.
        /// </summary>
        private bool flagLiveTimerRunning;
        /// <summary>
        /// Each Actual/Last pair works the same way. Actual is written by a UI handler, and Last is
        /// written by DlgLiveTimer after it sends. A value is sent only when Actual is at least 0
        /// and differs from Last. -1 means no value yet.
        /// </summary>
        private double liveActualLevel = -1;
        private double liveLastLevel = -1;
        private double liveActualColorTemperature = -1;
        private double liveLastColorTemperature = -1;
        private double liveActualColorRGB_Red = -1;
        private double liveLastColorRGB_Red = -1;
        private double liveActualColorRGB_Green = -1;
        private double liveLastColorRGB_Green = -1;
        private double liveActualColorRGB_Blue = -1;
        private double liveLastColorRGB_Blue = -1;
        private int liveActualColorRGB_White = -1;
        private int liveLastColorRGB_White = -1;

        public DeviceCheck_LanInput_Control() {
            InitializeComponent();
        }

        /// <summary>
        /// Resource strings replace the designer's default texts. The colour temperature slider
        /// starts at 1000..30000 K, and SetSelection narrows this for Mired inputs when the unit
        /// supports it.
        /// </summary>
        private void DeviceCheck_LanInput_Control_Load(object sender, System.EventArgs e) {
            labelControl_InputName.Text = Common.Resource.GetString("IDS_L_Input");

            button_SimulateButton.Text = Common.Resource.GetString("IDS_B_SimulateButton");
            button_SimulatePresence.Text = Common.Resource.GetString("IDS_B_SimulateMotion");
            button_Simulate_SwitchOn.Text = Common.Resource.GetString("IDS_B_SimulateSwitchOn");
            button_Simulate_SwitchOff.Text = Common.Resource.GetString("IDS_B_SimulateSwitchOff");

            groupBox_TestMode.Text = Common.Resource.GetString("IDS_L_TestMode");
            radioButton_Lan.Text = Common.Resource.GetString("IDS_L_OverLan");
            radioButton_Simulation.Text = Common.Resource.GetString("IDS_L_SimulationNoLan");

            SliderTuneableWhite_ValueColorTemperature.Maximum = 30000;
            SliderTuneableWhite_ValueColorTemperature.Minimum = 1000;
            sliderRGBCircle_ValueRGB.Title = string.Empty;
            sliderRGBCircle_ValueRGB.ShowTextEdit = true;
        }

        /// <summary>
        /// Stored only so SetSelection can hand it to the state sub-control.
        /// </summary>
        public void SetApplication(DaliApplication.AppApplication parApplication) {
            if (application != parApplication) {
                application = parApplication;
            }
        }


        /// <summary>
        /// Passing the same unit again does nothing. Otherwise the sub-control is updated first,
        /// and then the IP tracking is rebuilt for the new unit.
        /// </summary>
        public void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit) {
            if (daliUnit != parDaliUnit) {
                deviceCheck_StateBralatixVariable_Control.SetDaliUnit(parDaliUnit);
                daliUnit = parDaliUnit;
                if (daliUnit != null) {
                    // Cleared so that no address left from the previous unit is used before
                    // UpdateIpAddress sets a new one. With DHCP on, it stays null until the unit
                    // reports a valid actual address.
                    ipAddress = null;
                    DaliCommunication.Adapter.Lan.LanParameter elemLanParameter = daliUnit.GetElementByXmlName("LanParameter") as DaliCommunication.Adapter.Lan.LanParameter;
                    if (elemLanParameter != null) {
                        if (messageListenerHelper_LanParameter == null) {
                            // The listener is created once and reused across units. Only its
                            // connected element changes.
                            messageListenerHelper_LanParameter = new Common.MessageListenerHelper(this, DoChangeMessageEventHandler_LanParameter, "DeviceCheck_LanInput");
                        }
                        messageListenerHelper_LanParameter.SingleConnect(elemLanParameter);
                        UpdateIpAddress();
                    } else {
                        // A unit without LanParameter has no address to track, so listening and
                        // polling both stop.
                        if (messageListenerHelper_LanParameter != null) {
                            messageListenerHelper_LanParameter.Disconnect();
                        }
                        if (checkTimer != null) {
                            checkTimer.Dispose();
                            checkTimer = null;
                        }
                    }
                }
                // The test mode choice is hidden for IoT boards, because
                // SendSimulationEventMessage routes their events through REST or a telegram and
                // never reads the radio buttons.
                if (daliUnit == null || daliUnit.IotBoard == true) {
                    groupBox_TestMode.Visible = false;
                } else {
                    groupBox_TestMode.Visible = true;
                }
            } // if
        }

        /// <summary>
        /// Event, neue LanParameter erhalten -> wir aktualisieren die sichtbaren IP-Addressen
        /// </summary>
        private void DoChangeMessageEventHandler_LanParameter(Common.ChangeMessage message) {
            // Only value changes of the three properties that decide the shown address cause a
            // refresh. All other messages are ignored.
            if (message.type == Common.TypeMessage.ChangeValue) {
                switch (message.name) {
                case "ipAddress":
                case "ipAddressActual":
                case "dhcpEnable":
                UpdateIpAddress();
                break;
                }
            } // if
        }

        /// <summary>
        /// Runs on a thread-pool thread every 30 s. It sends a three-byte request with first byte 5
        /// and zeros after it, but only while the unit is online. The answer arrives in
        /// DlgActualIpAddressResult.
        /// </summary>
        private void DlgCheckTimer_QueryIpAddress(object state) {
            if (daliUnit != null && daliUnit.adapter != null && daliUnit.IsOnline()) {
                byte[] telegram = new byte[3];
                telegram[0] = 5;
                daliUnit.adapter.OptionSendBuffered(telegram, new DaliCommunication.Adapter.AdapterResultEventHandler(this.DlgActualIpAddressResult), null);
            }
        }

        private void DlgActualIpAddressResult(byte[] data, object tag, bool timeOut) {
            // A null reply, or one shorter than the first byte plus four address bytes, is
            // dropped.
            if (data == null || data.Length < 5) {
                return;
            }

            // Replies with any other first byte are ignored.
            if (data[0] != 6) {
                return;
            }
            byte[] actualValue = new byte[4];
            for (int i = 0; i < actualValue.Length; i++) {
                actualValue[i] = data[i + 1];
            }
            DaliCommunication.Adapter.Lan.LanParameter elemLanParameter = daliUnit.GetElementByXmlName("LanParameter") as DaliCommunication.Adapter.Lan.LanParameter;
            if (elemLanParameter != null) {
                // Bytes 1 to 4 of the reply are written in order as decimal numbers joined by
                // dots, and stored as the element's actual address.
                elemLanParameter.ipAddressActual.ValidText = (actualValue[0].ToString()) + "." + (actualValue[1].ToString()) + "." + (actualValue[2].ToString()) + "." + (actualValue[3].ToString());
            }
        }

        /// <summary>
        /// Works out which address events are sent to and shows it in brackets. It reads daliUnit
        /// without a null check, so the caller must have set the unit. With a static address, the
        /// configured text is used and polling stops. With DHCP, the actual address is used only
        /// when it is valid, and polling is started if it is not already running.
        /// </summary>
        private void UpdateIpAddress() {
            DaliCommunication.Adapter.Lan.LanParameter elemLanParameter = daliUnit.GetElementByXmlName("LanParameter") as DaliCommunication.Adapter.Lan.LanParameter;
            if (elemLanParameter != null) {
                if (elemLanParameter.dhcpEnable.Wert == false) {
                    ipAddress = elemLanParameter.ipAddress.Text;
                    if (checkTimer != null) {
                        checkTimer.Dispose();
                        checkTimer = null;
                    }
                } else {
                    // An invalid actual address leaves ipAddress as it was, which is null right
                    // after a unit change, so the placeholder is shown.
                    if (elemLanParameter.ipAddressActual.Valid) {
                        ipAddress = elemLanParameter.ipAddressActual.Text;
                    }
                    if (checkTimer == null) {
                        checkTimer = new System.Threading.Timer(DlgCheckTimer_QueryIpAddress, null, locConCheckTimerInterval, locConCheckTimerInterval);
                    }
                }
                if (!string.IsNullOrEmpty(ipAddress)) {
                    labelControl_IpAddress.Text = "(" + ipAddress + ")";
                } else {
                    labelControl_IpAddress.Text = "(xxx.xxx.xxx.xxx)";
                }
            }
        }

        /// <summary>
        /// Selecting the same input again does nothing. Inputs that are not AppInput_Udp become
        /// null here and are handled as no selection.
        /// </summary>
        public void SetSelection(DaliApplication.AppInput parAppInput) {
            if (selectAppInput != parAppInput) {
                selectAppInput = parAppInput as DaliApplication.AppInput_Udp;
                // Controls are shown only for a UDP input with a valid id on a unit that is
                // online. Any other case falls to the else branch.
                if (selectAppInput != null && selectAppInput.idName.Valid && daliUnit != null && daliUnit.IsOnline()) {
                    // Resetting the Last values makes the timer treat every stored Actual value as
                    // new, so the next tick resends it for this input instead of skipping it as
                    // already sent for the previous one.
                    liveLastLevel = -1;
                    liveLastColorTemperature = -1;
                    liveLastColorRGB_Red = -1;
                    liveLastColorRGB_Green = -1;
                    liveLastColorRGB_Blue = -1;
                    liveLastColorRGB_White = -1;
                    labelControl_SelectInput.Text = selectAppInput.Titel.Text;
                    // Everything is hidden first so that each case below only has to switch on its
                    // own controls. An XmlName not listed shows none of them.
                    button_SimulateButton.Visible = false;
                    button_Simulate_SwitchOn.Visible = false;
                    button_Simulate_SwitchOff.Visible = false;
                    button_SimulatePresence.Visible = false;
                    SliderEdit_ValueBrightness.Visible = false;
                    SliderTuneableWhite_ValueColorTemperature.Visible = false;
                    sliderRGBCircle_ValueRGB.Visible = false;
                    switch (selectAppInput.XmlName) {
                    case "AppInput_UdpButton":
                        button_SimulateButton.Visible = true;
                        break;
                    case "AppInput_UdpSwitch":
                        button_Simulate_SwitchOn.Visible = true;
                        button_Simulate_SwitchOff.Visible = true;
                        break;
                    case "AppInput_UdpPir":
                        button_SimulatePresence.Visible = true;
                        break;
                    case "AppInput_UdpButtonLevel":
                        button_SimulateButton.Visible = true;
                        SliderEdit_ValueBrightness.Visible = true;
                        break;
                    case "AppInput_UdpButtonLevelMired":
                        button_SimulateButton.Visible = true;
                        SliderEdit_ValueBrightness.Visible = true;
                        if (daliUnit != null && daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.AppTestFunctionIoT) == true) {
                            // we have real color temperature limits
                            DaliApplication.AppInput_UdpButtonLevelMired appColorTemperature = selectAppInput as DaliApplication.AppInput_UdpButtonLevelMired;
                            if (appColorTemperature != null) {
                                // Default range handed in by ref. CalculateColourTemperatureLimits
                                // may replace both bounds before they are put on the slider.
                                double minimumColourTemperatureK = 2500;
                                double maximumColourTemperatureK = 6000;
                                appColorTemperature.CalculateColourTemperatureLimits(ref minimumColourTemperatureK, ref maximumColourTemperatureK);
                                SliderTuneableWhite_ValueColorTemperature.Maximum = maximumColourTemperatureK;
                                SliderTuneableWhite_ValueColorTemperature.Minimum = minimumColourTemperatureK;
                            }
                            SliderTuneableWhite_ValueColorTemperature.Visible = true;
                        }
                        break;
                    case "AppInput_UdpButtonLevelRgb":
                        button_SimulateButton.Visible = true;
                        SliderEdit_ValueBrightness.Visible = true;
                        if (daliUnit != null && daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.AppTestFunctionIoT) == true) {
                            sliderRGBCircle_ValueRGB.Visible = true;
                            // The same circle control serves both cases. Only RgbwMode differs
                            // between RGB and RGBW inputs.
                            sliderRGBCircle_ValueRGB.RgbwMode = false;
                        }
                        break;
                    case "AppInput_UdpButtonLevelRgbw":
                        button_SimulateButton.Visible = true;
                        SliderEdit_ValueBrightness.Visible = true;
                        if (daliUnit != null && daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.AppTestFunctionIoT) == true) {
                            sliderRGBCircle_ValueRGB.Visible = true;
                            sliderRGBCircle_ValueRGB.RgbwMode = true;
                        }
                        break;
                    } // switch
                    deviceCheck_StateBralatixVariable_Control.SetData(application, selectAppInput);
                } else {
                    // An input with an invalid id still shows its title, but no controls. A null
                    // input, or a valid one on an offline unit, leaves the label empty.
                    if (selectAppInput != null && selectAppInput.idName.Valid == false) {
                        labelControl_SelectInput.Text = selectAppInput.Titel.Text;
                    } else {
                        labelControl_SelectInput.Text = string.Empty;
                    }
                    button_SimulateButton.Visible = false;
                    button_Simulate_SwitchOn.Visible = false;
                    button_Simulate_SwitchOff.Visible = false;
                    button_SimulatePresence.Visible = false;
                    SliderEdit_ValueBrightness.Visible = false;
                    SliderTuneableWhite_ValueColorTemperature.Visible = false;
                    sliderRGBCircle_ValueRGB.Visible = false;
                    deviceCheck_StateBralatixVariable_Control.SetData();
                }
            }
        }

        /// <summary>
        /// A button press, a switch-on and a presence each send value 1 on channel 0. Switch-off
        /// sends 0 on channel 0.
        /// </summary>
        private void button_SimulateButton_Click(object sender, System.EventArgs e) {
            SendSimulationEventMessage(1, false, 0);
        }

        private void button_Simulate_SwitchOn_Click(object sender, System.EventArgs e) {
            SendSimulationEventMessage(1, false, 0);
        }

        private void button_Simulate_SwitchOff_Click(object sender, System.EventArgs e) {
            SendSimulationEventMessage(0, false, 0);
        }

        private void button_SimulatePresence_Click(object sender, System.EventArgs e) {
            SendSimulationEventMessage(1, false, 0);
        }

        /// <summary>
        /// Only stores the level and makes sure the live timer is running. The timer starts at once
        /// with a 200 ms period, so a fast drag sends at most one level per tick, not one per
        /// change event.
        /// </summary>
        private void SliderEdit_ValueBrightness_OnValueChange(double parValue) {
            liveActualLevel = parValue;
            if (liveTimer == null) {
                // Timer starten
                liveTimer = new System.Threading.Timer(DlgLiveTimer, null, 0, 200);
            }
        }

        private void SliderTuneableWhite_ValueColorTemperature_OnTwChange(double parValueKelvin) {
            liveActualColorTemperature = parValueKelvin;
            if (liveTimer == null) {
                // Timer starten
                liveTimer = new System.Threading.Timer(DlgLiveTimer, null, 0, 200);
            }
        }

        private bool sliderRGBCircle_ValueRGB_OnRgbWChangeEventHandler(uint parRgb, ushort parWhite, bool parExtendedMode) {
            int r = 0;
            int g = 0;
            int b = 0;
            // The packed colour is split into components. Casting each one to byte keeps the low 8
            // bits before it is stored for the timer.
            Common.ColorUtil.LongColorNumberToRgb(parRgb, ref r, ref g, ref b);
            liveActualColorRGB_Red = (byte)r;
            liveActualColorRGB_Green = (byte)g;
            liveActualColorRGB_Blue = (byte)b;
            liveActualColorRGB_White = parWhite;
            if (liveTimer == null) {
                // Timer starten
                liveTimer = new System.Threading.Timer(DlgLiveTimer, null, 0, 200);
            }
            return false;
        }

        /// <summary>
        /// Sends stored slider values that changed since the last send. Channel 1 carries the
        /// level, channel 2 the colour (mired as 4 bytes, or a colour number), and channel 3 the
        /// white value.
        /// </summary>
        private void DlgLiveTimer(object state) {
            try {
                bool changeAmount = false;
                bool changeLevel = false;
                bool changeColorTemperature = false;
                bool changeColorRGB = false;
                bool changeColorRGB_White = false;
                // This return exits before the reset at the end, so the flag stays owned by the
                // tick that is still running.
                if (flagLiveTimerRunning == true) {
                    return;
                }
                flagLiveTimerRunning = true;
                // Each block copies Actual into Last when it changed, so the same value is never
                // sent twice in a row. For example, a level that moves 40 to 40 to 55 sends 40
                // once, then 55.
                if (liveActualLevel >= 0 && liveLastLevel != liveActualLevel) {
                    liveLastLevel = liveActualLevel;
                    changeAmount = true;
                    changeLevel = true;
                }
                if (liveActualColorTemperature >= 0 && liveLastColorTemperature != liveActualColorTemperature) {
                    liveLastColorTemperature = liveActualColorTemperature;
                    changeAmount = true;
                    changeColorTemperature = true;
                }
                if (liveActualColorRGB_Red >= 0 && liveLastColorRGB_Red != liveActualColorRGB_Red) {
                    liveLastColorRGB_Red = liveActualColorRGB_Red;
                    changeAmount = true;
                    changeColorRGB = true;
                }
                if (liveActualColorRGB_Green >= 0 && liveLastColorRGB_Green != liveActualColorRGB_Green) {
                    liveLastColorRGB_Green = liveActualColorRGB_Green;
                    changeAmount = true;
                    changeColorRGB = true;
                }
                if (liveActualColorRGB_Blue >= 0 && liveLastColorRGB_Blue != liveActualColorRGB_Blue) {
                    liveLastColorRGB_Blue = liveActualColorRGB_Blue;
                    changeAmount = true;
                    changeColorRGB = true;
                }
                if (liveActualColorRGB_White >= 0 && liveLastColorRGB_White != liveActualColorRGB_White) {
                    liveLastColorRGB_White = liveActualColorRGB_White;
                    changeAmount = true;
                    changeColorRGB_White = true;
                }
                if (changeAmount == true) {
                    byte channelLevel = 100;
                    // Rounds to a whole percent, for example 42.6 becomes 43. It is only sent when
                    // changeLevel is set, which requires liveLastLevel to be at least 0.
                    channelLevel = (byte)System.Math.Round(liveLastLevel, 0);
                    switch (selectAppInput.XmlName) {
                    case "AppInput_UdpButtonLevel": {
                        if (changeLevel == true) {
                            SendSimulationEventMessage(channelLevel, false, 1);
                            changeLevel = false;
                        }
                    }
                    break;
                    case "AppInput_UdpButtonLevelMired": {
                        if (changeLevel == true) {
                            SendSimulationEventMessage(channelLevel, false, 1);
                            changeLevel = false;
                        }
                        if (changeColorTemperature == true) {
                            // The stored Kelvin value is turned into mired and sent as a 4-byte
                            // value on channel 2.
                            ushort valueMired = Common.DaliUtil.ColourTemperatureToMired(liveLastColorTemperature);
                            SendSimulationEventMessage(valueMired, true, 2);
                        }
                    }
                    break;
                    case "AppInput_UdpButtonLevelRgb": {
                        if (changeLevel == true) {
                            SendSimulationEventMessage(channelLevel, false, 1);
                            changeLevel = false;
                        }
                        if (changeColorRGB == true) {
                            // Non-IoT units get the colour number from RgbToColorNumber. IoT
                            // boards get the long colour number, cast to int for the shared send
                            // path.
                            if (daliUnit == null || daliUnit.IotBoard == false) {
                                // ESG-Segeln
                                int colorNumber = Common.ColorUtil.RgbToColorNumber((int)liveLastColorRGB_Red, (int)liveLastColorRGB_Green, (int)liveLastColorRGB_Blue);
                                SendSimulationEventMessage(colorNumber, true, 2);
                            } else {
                                // Webserver
                                uint colorNumber = Common.ColorUtil.RgbToLongColorNumber((int)liveLastColorRGB_Red, (int)liveLastColorRGB_Green, (int)liveLastColorRGB_Blue);
                                SendSimulationEventMessage((int)colorNumber, true, 2);
                            }
                            changeColorRGB = false;
                        }
                    }
                    break;
                    case "AppInput_UdpButtonLevelRgbw": {
                        if (changeLevel == true) {
                            SendSimulationEventMessage(channelLevel, false, 1);
                            changeLevel = false;
                        }
                        if (changeColorRGB == true) {
                            if (daliUnit == null || daliUnit.IotBoard == false) {
                                // ESG-Segeln
                                int colorNumber = Common.ColorUtil.RgbToColorNumber((int)liveLastColorRGB_Red, (int)liveLastColorRGB_Green, (int)liveLastColorRGB_Blue);
                                SendSimulationEventMessage(colorNumber, true, 2);
                            } else {
                                // Webserver
                                uint colorNumber = Common.ColorUtil.RgbToLongColorNumber((int)liveLastColorRGB_Red, (int)liveLastColorRGB_Green, (int)liveLastColorRGB_Blue);
                                SendSimulationEventMessage((int)colorNumber, true, 2);
                            }
                            changeColorRGB = false;
                        }
                        if (changeColorRGB_White == true) {
                            // White
                            uint valueMired = (uint)liveLastColorRGB_White;
                            SendSimulationEventMessage((int)valueMired, false, 3);
                            changeColorRGB_White = false;
                        }
                    }
                    break;
                    } // switch
                } else {
                    // kein aktueller level -> Timer q beeden
                    if (liveTimer != null) {
                        // A tick with nothing new stops the timer. The next slider change creates
                        // a new one.
                        liveTimer.Dispose();
                        liveTimer = null;
                    }
                }
            } catch {
                // ignore
            } // try
            // Also reached after a swallowed exception, for example when the selection was cleared
            // to null while the timer was still running, so later ticks are not blocked.
            flagLiveTimerRunning = false;
        }

        /// <summary>
        /// Builds the input's name for text messages: the unit title, ".i", then idName as at least
        /// two lowercase hex digits, so idName 10 gives "&lt;title&gt;.i0a". Returns an empty
        /// string when the unit or the input is missing.
        /// </summary>
        private string GetInputLanName() {
            string result = string.Empty;
            if (daliUnit != null && selectAppInput != null) {
                result = daliUnit.Titel.Text + ".i" + selectAppInput.idName.ToString("x2"); // U1B02.i44
            }
            return result;
        }


        private void SendSimulationEventMessage(string parMessage) {
        }


        /// <summary>
        /// Sends one event value for the selected input on the given channel. parFlag4Byte picks a
        /// 4-byte or 2-byte value in telegrams, and 4 or 2 minimum hex digits in text messages.
        /// </summary>
        private void SendSimulationEventMessage(int parValue, bool parFlag4Byte, byte parChannel) {
            // IoT boards never reach the text-message path below. If they are offline, or no input
            // with a valid id is selected, nothing is sent.
            if (daliUnit != null && daliUnit.IotBoard == true) {
                // over Webserver
                if (daliUnit.IsOnline() == false) {
                    return;
                }
                if (selectAppInput != null && selectAppInput.idName.Valid == true) {
                    if (daliUnit.OnlyRest) {
                        CloudEmma.RestDeviceAdapter adapter = daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                        if (adapter != null) {
                            string target = "";
                            Common.JsonItem jsonParameter = new Common.JsonItem();
                            // Panel inputs are posted to the app input endpoint together with the
                            // channel as subId. Other inputs go to the virtual wiring endpoint
                            // with the value only.
                            if (selectAppInput.usePanel.Wert == true) {
                                target = "/api/bmsapi/app/input/" + selectAppInput.idName.Wert;
                                jsonParameter.BuildAddProperty("subId", parChannel);
                            } else {
                                target = "/api/bmsapi/virtualWiring/input/" + selectAppInput.idName.Wert;
                            }
                            jsonParameter.BuildAddProperty("value", parValue);

                            CloudEmma.RestDeviceResult restDeviceResult = adapter.DoCallRestPost(target, jsonParameter, null);
                            switch (restDeviceResult.result) {
                            case CloudEmma.RestDeviceResult.TypeResult.Ok:
                            break;
                            case CloudEmma.RestDeviceResult.TypeResult.Wait:
                            break;
                            case CloudEmma.RestDeviceResult.TypeResult.Error:
                            break;
                            } // switch
                        }
                    } else {
                        // Eight-byte telegram layout: 51, the input id, 0, the channel, then the
                        // value in bytes 4 to 7. A 2-byte value writes bytes 4 and 5 and zeros
                        // bytes 6 and 7.
                        byte[] telegram = new byte[8];
                        // ( 51 | idName , 0,  Subid , Value1- Value2- Value3- Value4 ) 
                        telegram[0] = 51;
                        telegram[1] = selectAppInput.idName.Wert;
                        telegram[2] = 0;
                        telegram[3] = parChannel;
                        if (parFlag4Byte == true) {
                            Common.Binary.SetUInt32(telegram, 4, (uint)parValue);
                        } else {
                            Common.Binary.SetUInt16(telegram, 4, (ushort)parValue);
                            telegram[6] = 0;
                            telegram[7] = 0;
                        }
                        daliUnit.adapter.BralatixDebugSend(telegram, null, null);
                    }
                } // if
                return;
            }


            // For example, a level of 43 on channel 1 gives "2B <name>.1". Switch-on gives "01
            // <name>" because channel 0 adds no suffix. A mired value of 250 gives "00FA
            // <name>.2".
            string message;
            if (parFlag4Byte == true) {
                message = parValue.ToString("X4") + " " + GetInputLanName();
            } else {
                message = parValue.ToString("X2") + " " + GetInputLanName();
            }
            if (parChannel > 0) {
                message = message + "." + parChannel.ToString();
            }
            if (radioButton_Lan.Checked == true) {
                // The shared UDP server is fetched once and started only if it is not already
                // open. If none is available, later clicks try again.
                if (udpServer == null) {
                    DaliCommunication.DaliUnitCenterUdp center = DaliCommunication.DaliUnitCenter.GetUdp();
                    if (center != null) {
                        udpServer = center.GetUdpServer();
                        if (udpServer != null) {
                            if (udpServer.IsOpen == false) {
                                udpServer.Start();
                            }
                        }
                    }
                }
                // Sending is skipped while no address is known. The text is prefixed with the
                // device name and " Event ", then sent to the unit's address on port 3416.
                if (udpServer != null && ipAddress != null) {
                    message = Syrovio.DaliProControl.RemoteLibrary.Communication.UdpBase.DeviceName + " Event " + message;
                    DaliCommunication.DaliUnitCenter.GetUdp().SendText(message, ipAddress, 3416);
                }
            } else {
                // Simulation mode puts the text into a packet sized to the adapter's
                // UserPackageSize, with the AppInput type in byte 0 and the message starting at
                // byte 1, and sends it through the adapter instead of UDP.
                if (daliUnit != null && daliUnit.adapter != null) {
                    byte[] telegram = new byte[daliUnit.adapter.UserPackageSize];
                    telegram[0] = (byte)DaliCommunication.Adapter.TypeLantronix.AppInput;
                    Common.Binary.StringToBinary(message, telegram, 1);
                    daliUnit.adapter.LanInputTestSend(telegram, null, null);
                }
            }
        }
    }
}
