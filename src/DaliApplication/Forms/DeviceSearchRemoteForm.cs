/*
 * Runs a DALI device search for control gear, input couplers or both, and shows the outcome as an
 * HTML report in the embedded browser. SetData must be called before the form loads. Load then
 * either starts the search at once or shows port check boxes and waits for Start.
 * DlgStartSearchAction checks the unit, the firmware and the voltages, suspends configuration and
 * clears coupler data per port. It then hands off to a device manager, whose progress and result
 * callbacks drive the title label, the report and the final buttons. The port masks, flags and
 * daliUnit are shared by these steps, and FormClosed aborts addressing, restores the unit and
 * resumes configuration play through GoOn.
 */
using Common;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
   public partial class DeviceSearchRemoteForm : Form
   {
      /// <summary>
      /// Set from application.daliUnit when the search starts or a light button is pressed.
      /// FormClosed and GoOn leave the unit alone while this is null, so no restore steps run for a
      /// dialog that never touched the unit.
      /// </summary>
      private DaliCommunication.DaliUnit_BaseExtended daliUnit;

      /// <summary>
      /// Assigned only by SetData. Load dereferences it straight away, so SetData must run before
      /// the form is shown.
      /// </summary>
      private AppApplication application;

      /// <summary>
      /// Ports for the current search, one bit per port: 0x01 for A, 0x02 for B, 0x04 for C and
      /// 0x08 for D, as GetCheckBoxPortMask maps them. It stays 0x0F when no selector is shown and
      /// is narrowed by portMaskGear just before the manager starts.
      /// </summary>
      private uint portMask = 0x0F;
      /// <summary>
      /// Gear ports. Load ANDs the broadcast gear mask with the unit default, and Start ANDs the
      /// result with the chosen ports, so a port can only be removed from this mask, never added.
      /// </summary>
      private uint portMaskGear = 0x0F;
      /// <summary>
      /// Coupler ports. Load takes the unit default, and Start replaces it with the chosen ports;
      /// StartSearch splits it into the two mode masks below.
      /// </summary>
      private uint portMaskCoupler = 0x0F;
      /// <summary>
      /// Coupler ports searched in Syrovio mode. StartSearch computes it from portMaskCoupler and
      /// it is 0 until then; a value of 0 also leaves the Syrovio rows out of the report overview.
      /// </summary>
      private uint portMaskCouplerSyrovio;
      /// <summary>
      /// Coupler ports searched in IEC mode, computed and used the same way as the Syrovio mask.
      /// </summary>
      private uint portMaskCouplerIec;

      /// <summary>
      /// Whether control gear is searched. ErrorAndEnableOkButtonAndGoOn clears it, so the button
      /// logic, the error check and the report afterwards treat the run as having no gear.
      /// </summary>
      private bool flagControlGear;

      /// <summary>
      /// Whether input couplers are searched. It also makes Load preselect from the coupler mask
      /// and show the coupler mode labels, and it is cleared on errors like the gear flag.
      /// </summary>
      private bool flagInputDevice;

      /// <summary>
      /// True unless both device classes are requested. Load then shows the port check boxes and
      /// waits for Start instead of searching at once.
      /// </summary>
      private bool flagPortSelector;

      /// <summary>
      /// While this is true, GoOn resumes configuration play even if play was off when the search
      /// started.
      /// </summary>
      private bool flagGoOnInAnyCase = true;

      /// <summary>
      /// Play state of the binary configuration, recorded before any coupler cleanup; GoOn uses it
      /// to decide whether play should be resumed.
      /// </summary>
      private bool playState;

      /// <summary>
      /// Set just before suspendStart is broadcast, so completion and Cancel send suspendStop only
      /// when a suspend was actually started.
      /// </summary>
      private bool flagSendSuspend;

      /// <summary>
      /// Created on the first remote search and reused by later ones. It is bound to
      /// progressControl while a search runs and unbound when the run finishes or is cancelled.
      /// </summary>
      private Progress progress;

      /// <summary>
      /// Fetched from the unit on the first light button press and kept for later presses.
      /// </summary>
      private DaliControlGear.ControlGearSearch controlGearSearch;
      /// <summary>
      /// Looked up on the unit by XML name, or created, on the first search. Cancel uses it to stop
      /// a running search.
      /// </summary>
      private DaliCommunication.DeviceManager deviceManager = null;

      /// <summary>
      /// Delegate types used with Invoke to run UI updates on the form's thread.
      /// </summary>
      private delegate void TypeDlgDisableCancelButton();
      private delegate void TypeDlgEnableOkButtonAndGoOn();
      private delegate void TypeDlgString(string parText);
      private delegate void TypeDlgStartSearchAction();

      /// <summary>
      /// Set only by the prepared-configuration button. A caller that sees DialogResult.OK can read
      /// FlagPresetConfig to tell that exit from a plain Ok.
      /// </summary>
      private bool flagPresetConfig = false;
      public bool FlagPresetConfig
      {
         get { return flagPresetConfig; }
      }

      public DeviceSearchRemoteForm()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Localises the captions, hides the report panel and stores the application state, then sets
      /// up the port masks. Without the port selector it searches at once with portMask at 0x0F.
      /// With the selector it shows one check box per port the unit has, preloads them from the
      /// gear or coupler mask, and leaves the search to the Start button.
      /// </summary>
      private void CheckDeviceForm_Load(object sender, EventArgs e)
      {
         Text = Resource.GetString("IDS_LP_DeviceSearch");
         btn_AllOn.Text = Resource.GetString("IDS_L_LightOn");
         btn_AllOff.Text = Resource.GetString("IDS_L_LightOff");
         btn_Cancel.Text = Resource.GetString("IDS_B_Cancel");
         btn_Ok.Text = Resource.GetString("IDS_B_Ok");
         btn_Close.Text = Resource.GetString("IDS_B_Close");

         // Ok and the preset button stay disabled until DlgEnableOkButtonAndGoOn decides there is
         // something to continue with; Close appears only at the end of a run.
         btn_Ok.Enabled = false;
         btn_OpenPreselectConfig.Enabled = false;
         btn_Close.Visible = false;
         
         // The form's own Cancel button stops the search, so the progress control's cancel button
         // is hidden.
         progressControl.HideCancelButton = true;

         // Stays hidden until SetHtmlDlg shows a report, so a failed run shows only the title
         // label.
         panel_Center.Visible = false;

         AppApplicationCenter.applicationContainer.StoreActualState();

         // The gear mask is limited to ports the unit has by default. For example, a broadcast
         // gear mask of 0x07 and a unit default of 0x03 give 0x03.
         portMaskCoupler = application.DaliUnit.DefaultPortMask;
         portMaskGear = application.defaultParameter.PortMaskBroadcastGear;
         portMaskGear &= application.DaliUnit.DefaultPortMask;

         // Only the case with both classes requested starts the search from Load. The
         // preset-config button appears only when its application option is enabled.
         if (!flagPortSelector)
         {
            if (application.applicationOptions.visiblePresetConfig.Wert == true)
            {
               btn_OpenPreselectConfig.Visible = true;
            }
            StartSearch();
         }
         else
         {
            // Couplers are preselected from the unit default and gear from the narrowed gear mask;
            // the check boxes below follow whichever mask this holds.
            uint _flagPortMask = portMaskGear;
            if (flagInputDevice)
            {
               // Coupler
               _flagPortMask = portMaskCoupler;
            }

            checkBox_Port_A.Visible = true;
            // A coupler mode label is shown only in input searches, and only when the default
            // parameters hold a string for that port.
            if (flagInputDevice)
            {
               StringObject _stringObject = application.defaultParameter.GetDataItemStringObject("couplerModePort_A");
               if (_stringObject != null)
               {
                  labelControl_PortA.Visible = true;
                  labelControl_PortA.Text = _stringObject.Text;
               }
            }

            checkBox_Port_B.Visible = true;
            if (flagInputDevice)
            {
               StringObject _stringObject = application.defaultParameter.GetDataItemStringObject("couplerModePort_B");
               if (_stringObject != null)
               {
                  labelControl_PortB.Visible = true;
                  labelControl_PortB.Text = _stringObject.Text;
               }
            }

            // application.DaliUnit maybe null, because interface error
            if (application.DaliUnit.PortSize >= 3)
            {
               checkBox_Port_C.Visible = true;
               if (flagInputDevice)
               {
                  StringObject _stringObject = application.defaultParameter.GetDataItemStringObject("couplerModePort_C");
                  if (_stringObject != null)
                  {
                     labelControl_PortC.Visible = true;
                     labelControl_PortC.Text = _stringObject.Text;
                  }
               }
            }
            else
            {
               checkBox_Port_C.Visible = false;
            }

            if (application.DaliUnit.PortSize >= 4)
            {
               checkBox_Port_D.Visible = true;
               if (flagInputDevice)
               {
                  StringObject _stringObject = application.defaultParameter.GetDataItemStringObject("couplerModePort_D");
                  if (_stringObject != null)
                  {
                     labelControl_PortD.Visible = true;
                     labelControl_PortD.Text = _stringObject.Text;
                  }
               }
            }
            else
            {
               checkBox_Port_D.Visible = false;
            }

            // A port whose bit is clear is shown unchecked and disabled, so the user can only
            // deselect preset ports, not add new ones. For a mask of 0x05, A and C start checked
            // and enabled, and B and D start unchecked and disabled. Boxes C and D get these
            // states even when they are hidden for a smaller unit.
            if ((_flagPortMask & 0x01) != 0)
            {
               checkBox_Port_A.Checked = true;
               checkBox_Port_A.Enabled = true;
            }
            else
            {
               checkBox_Port_A.Checked = false;
               checkBox_Port_A.Enabled = false;
            }

            if ((_flagPortMask & 0x02) != 0)
            {
               checkBox_Port_B.Checked = true;
               checkBox_Port_B.Enabled = true;
            }
            else
            {
               checkBox_Port_B.Checked = false;
               checkBox_Port_B.Enabled = false;
            }

            if ((_flagPortMask & 0x04) != 0)
            {
               checkBox_Port_C.Checked = true;
               checkBox_Port_C.Enabled = true;
            }
            else
            {
               checkBox_Port_C.Checked = false;
               checkBox_Port_C.Enabled = false;
            }

            if ((_flagPortMask & 0x08) != 0)
            {
               checkBox_Port_D.Checked = true;
               checkBox_Port_D.Enabled = true;
            }
            else
            {
               checkBox_Port_D.Checked = false;
               checkBox_Port_D.Enabled = false;
            }

            // The light buttons let the user identify gear while choosing ports; Start hides them
            // again.
            btn_AllOn.Visible = true;
            btn_AllOff.Visible = true;

            // Ok and the preset button appear only after Start, and until then Start takes the
            // focus.
            SetProgressTitle(string.Empty);
            btn_Ok.Visible = false;
            btn_OpenPreselectConfig.Visible = false;
            btn_StartSearch.Visible = true;

            btn_StartSearch.Focus();
         }
      }

      /// <summary>
      /// Runs on every close once daliUnit has been set, also after a cancelled or failed run.
      /// Addressing is aborted on both containers before normal mode is sent. GoOn runs last, so
      /// configuration play resumes only after the unit is restored.
      /// </summary>
      private void CheckDeviceForm_FormClosed(object sender, FormClosedEventArgs e)
      {
         if (daliUnit != null)
         {
            // clear unused dummy address
            daliUnit.controlGearContainer.AddressingAbort(true);
            daliUnit.inputDeviceContainer.AddressingAbort(true);

            if (!daliUnit.OnlyRest)
            {
               // restore normal mode
               DaliCommunication.DaliSequence _ballastSequence = new DaliCommunication.DaliSequence();
               // The same three-byte command is queued twice in one sequence and sent through the
               // port container. Units limited to REST skip this step.
               _ballastSequence.AddThreeByteCommand(0xFF,
                                                    0xC0,
                                                    0x2A);
               _ballastSequence.AddThreeByteCommand(0xFF,
                                                    0xC0,
                                                    0x2A);
               daliUnit.daliPortContainer.SendDaliSequence(_ballastSequence);
            }

            // Ends the spy recording that DlgStartSearchAction starts under the same option.
            if (application.applicationOptions.extemdedLog.Wert == true)
            {
               Common.BroadcastMessageCenter.Send(this, "spyStopRecord");
            }

            GoOn();
         }
      }

      /// <summary>
      /// parApplication, parFlagControlGears oder parFlagInputDevice müssen gesetzt sein
      /// </summary>
      /// <param name="parApplication"></param>
      /// <param name="parFlagControlGear"></param>
      /// <param name="parFlagInputDevice"></param>
      public void SetData(AppApplication parApplication, bool parFlagControlGear, bool parFlagInputDevice)
      {
         // Example: with gear only, flagPortSelector becomes true and Load waits for Start. With
         // gear and inputs, it keeps its value, so a fresh form searches at once on all ports.
         application = parApplication;
         flagControlGear = parFlagControlGear;
         flagInputDevice = parFlagInputDevice;

         if (!flagControlGear || !flagInputDevice)
         {
            flagPortSelector = true;
         }
      }

      /// <summary>
      /// Builds the port mask from the check boxes. For example, A and D checked give 0x01 | 0x08 =
      /// 0x09, and no box checked gives 0, which Start treats as nothing to search. Without the
      /// selector, every port is used as 0x0F.
      /// </summary>
      private uint GetCheckBoxPortMask()
      {
         uint _portMask = 0;
         if (flagPortSelector)
         {
            if (checkBox_Port_A.Checked)
            {
               _portMask |= 0x01;
            }
            if (checkBox_Port_B.Checked)
            {
               _portMask |= 0x02;
            }
            if (checkBox_Port_C.Checked)
            {
               _portMask |= 0x04;
            }
            if (checkBox_Port_D.Checked)
            {
               _portMask |= 0x08;
            }
         }
         else
         {
            _portMask = 0x0F;
         }

         return _portMask;
      }

      /// <summary>
      /// Both version parts must be valid. The major version must then equal the expected one, with
      /// a minor at or above the expected minor. Example with 2.5 expected: 2.4 and 1.9 are too
      /// old, 2.5 and 2.9 pass, and 3.0 is too new. Each failure puts its own text in the title and
      /// logs an error.
      /// </summary>
      private bool CheckFirmwareVersion()
      {
         string _result;
         if (!application.daliUnit.daliUnitProperties.versionMajor.Valid
          || !application.daliUnit.daliUnitProperties.versionMinor.Valid)
         {
            _result = Resource.GetString("IDS_E_CancelVersion");

            SetProgressTitle(_result);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Search dialog", "No valid version");
            return false;
         }

         if (application.daliUnit.daliUnitProperties.versionMajor.Wert < application.daliUnit.ExpectVersionMajor
          || (application.daliUnit.daliUnitProperties.versionMajor.Wert == application.daliUnit.ExpectVersionMajor
            && application.daliUnit.daliUnitProperties.versionMinor.Wert < application.daliUnit.ExpectVersionMinor))
         {
            _result = Resource.GetString("IDS_FirmwareVersionTooOld");

            SetProgressTitle(_result);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Search dialog", "Firmware to low");
            return false;
         }

         if (application.daliUnit.daliUnitProperties.versionMajor.Wert > application.daliUnit.ExpectVersionMajor)
         {
            _result = Resource.GetString("IDS_FirmwareVersionTooNew");

            SetProgressTitle(_result);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Search dialog", "Firmware to high");
            return false;
         }

         return true;
      }

      /// <summary>
      /// Turns the check boxes into the search mask, then locks the selector and swaps the buttons
      /// before the search starts.
      /// </summary>
      private void btn_StartSearch_Click(object sender, EventArgs e)
      {
         portMask = GetCheckBoxPortMask();
         // An empty selection closes the form without searching and without touching the unit.
         if (portMask == 0)
         {
            // no port -> go on
            Close();
            return;
         }

         // Example: a gear mask of 0x0F and a selection of 0x05 leave gear at 0x05 and couplers at
         // 0x05. A port outside the default gear mask stays excluded for gear even when it is
         // selected.
         portMaskGear &= portMask;
         portMaskCoupler = portMask;

         checkBox_Port_A.Enabled = false;
         checkBox_Port_B.Enabled = false;
         checkBox_Port_C.Enabled = false;
         checkBox_Port_D.Enabled = false;
         btn_AllOn.Visible = false;
         btn_AllOff.Visible = false;
         btn_Ok.Visible = true;
         if (application.applicationOptions.visiblePresetConfig.Wert == true)
         {
            btn_OpenPreselectConfig.Visible = true;
         }
         btn_StartSearch.Visible = false;

         btn_StartSearch.Enabled = false;

         StartSearch();
      }

      private void StartSearch()
      {
         // Example: coupler ports 0x06, a Syrovio default of 0x02 and an IEC default of 0x04 give
         // 0x02 and 0x04. A port set in neither default is not searched for couplers.
         portMaskCouplerSyrovio = portMaskCoupler & application.defaultParameter.PortMaskCouplerSyrovio;
         portMaskCouplerIec = portMaskCoupler & application.defaultParameter.PortMaskCouplerIec;

         StartSearchAction();
      }

      /// <summary>
      /// Runs the search start on the UI thread, so StartSearch can be reached from any thread.
      /// </summary>
      private void StartSearchAction()
      {
         if (InvokeRequired == true)
         {
            TypeDlgStartSearchAction _dlg = new TypeDlgStartSearchAction(DlgStartSearchAction);
            this.Invoke(_dlg);
         }
         else
         {
            DlgStartSearchAction();
         }
      }

      /// <summary>
      /// Checks the preconditions in order: a unit is present, something is to be searched, the
      /// firmware fits, line voltage is on and every port has DALI voltage. Each failure except the
      /// firmware check ends through ErrorAndEnableOkButtonAndGoOn. Once all pass, it suspends
      /// configuration, may start spy recording, records the play state, clears coupler data per
      /// port and starts the remote search.
      /// </summary>
      private void DlgStartSearchAction()
      {
         DaliCommunication.DaliSequence _sequence;
         string _result;
         StringBuilder _bufMessage = null;
         StringBuilder _bufLogMessage = null;

         // Clears any earlier message in the title before the checks run.
         SetProgressTitle(string.Empty);

         if (application.daliUnit == null)
         {
            _result = Resource.GetString("IDS_Error") + ": No DaliUnit, aborted.";
            SetProgressTitle(_result);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Search dialog", "No DaliUnit");

            ErrorAndEnableOkButtonAndGoOn();
            return;
         }
         // From here on the form keeps the unit for the callbacks, FormClosed and GoOn.
         daliUnit = application.daliUnit;

         if (!flagControlGear && !flagInputDevice)
         {
            _result = Resource.GetString("IDS_Error") + ": Nothing to do.";
            SetProgressTitle(_result);

            ErrorAndEnableOkButtonAndGoOn();
            return;
         }

         // A firmware mismatch keeps its message in the title and hides Ok, preset and Start, so
         // Cancel is left to end the dialog. Nothing has been suspended at this point.
         if (!CheckFirmwareVersion())
         {
            btn_Ok.Visible = false;
            btn_OpenPreselectConfig.Visible = false;
            btn_StartSearch.Visible = false;
            return;
         }

         if (!daliUnit.daliUnitProperties.lineVoltage.Wert)
         {
            _result = Resource.GetString("IDS_Error") + ": " + Resource.GetString("IDS_I_NoLineVoltage");

            SetProgressTitle(_result);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Search dialog", "No line voltage");

            ErrorAndEnableOkButtonAndGoOn();
            return;
         }

         // Every port in the container is checked, not only the selected ones. The failed ports go
         // into one message: the no-DALI-voltage text, then the port word and name for each port,
         // joined by commas inside parentheses. The log text holds only the port names.
         for (int i = 0; i < daliUnit.daliPortContainer.Count; i++)
         {
            DaliCommunication.DaliPort _port = daliUnit.daliPortContainer.GetElement(i) as DaliCommunication.DaliPort;
            if ((_port != null) && !_port.daliVoltage.Wert)
            {
               if (_bufMessage == null)
               {
                  _bufMessage = new StringBuilder();
                  _bufMessage.Append(Resource.GetString("IDS_I_NoDaliVoltage"));
                  _bufMessage.Append(" (");
                  _bufLogMessage = new StringBuilder();
               }
               else
               {
                  _bufMessage.Append(", ");
                  _bufLogMessage.Append(", ");
               }
               _bufMessage.Append(Resource.GetString("IDS_Port"));
               _bufMessage.Append(" ");
               _bufMessage.Append(DaliHelper.PortToString((byte)i));
               _bufLogMessage.Append(DaliHelper.PortToString((byte)i));
            }
         }

         if (_bufMessage != null)
         {
            _bufMessage.Append(")");
            _result = Resource.GetString("IDS_Error") + ": " + _bufMessage.ToString();

            SetProgressTitle(_result);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Search dialog", "No DALI voltage port " + _bufLogMessage.ToString());

            ErrorAndEnableOkButtonAndGoOn();
            return;
         }

         // suspend configuration
         flagSendSuspend = true;
         BroadcastMessageCenter.Send(this, "suspendStart");

         if (application.applicationOptions.extemdedLog.Wert == true)
         {
            Common.BroadcastMessageCenter.Send(this, "spyStartRecord");
         }

         // Read before any device is destroyed, so GoOn can later tell whether play was running
         // before the search.
         playState = daliUnit.configurationBinary.play.Wert;

         // Coupler cleanup runs only for input searches on units not limited to REST. It visits
         // each port index below PortSize, whether or not that port is in the coupler masks.
         if (!application.daliUnit.OnlyRest && flagInputDevice)
         {
            for (byte _port = 0; _port < application.daliUnit.PortSize; _port++)
            {
               // on Syrovio and IEC check
               bool _flagCouplerModeSyrovio = false;
               bool _flagCouplerModeIec = false;
               // Bit n of each mode mask stands for port n. For example, port 1 tests 0x02 and
               // port 3 tests 0x08.
               if ((portMaskCouplerSyrovio & (1 << _port)) != 0)
               {
                  _flagCouplerModeSyrovio = true;
               }
               if ((portMaskCouplerIec & (1 << _port)) != 0)
               {
                  _flagCouplerModeIec = true;
               }

               // A reported preferred mode decides first, IEC before Syrovio. Otherwise, if the
               // port is in exactly one mode mask, the other mode's couplers are cleared. For
               // example, a port only in the Syrovio mask runs the IEC cleanup below. If the port
               // is in both masks or in neither, nothing is cleared.
               bool _flagCouplerIec = false;
               bool _flagCouplerSyrovio = false;
               if (application.defaultParameter.CouplerModePreferred(_port, false))
               {
                  _flagCouplerIec = true;
               }
               else if (application.defaultParameter.CouplerModePreferred(_port, true))
               {
                  _flagCouplerSyrovio = true;
               }
               else
               {
                  if (_flagCouplerModeSyrovio != _flagCouplerModeIec)
                  {
                     if (_flagCouplerModeSyrovio)
                     {
                        _flagCouplerIec = true;
                     }
                     if (_flagCouplerModeIec)
                     {
                        _flagCouplerSyrovio = true;
                     }
                  }
               }

               // After the choice above at most one of the two cleanup flags is true, so a port
               // runs at most one of the two cleanups. The IEC cleanup removes the application
               // inputs whose control device is on this port, then the unit's control devices
               // there, and then sends the port its sequence.
               if (_flagCouplerIec == true)
               {
                  // IEC-Coupler
                  for (int i = application.inputContainer.Count - 1; i >= 0; i--)
                  {
                     // Walking from the last index keeps the remaining indices valid if the
                     // destroy calls remove entries from inputContainer. An input tied to a
                     // coupler title is removed together with that coupler; any other input is
                     // disconnected before it is destroyed.
                     AppInput _input = application.inputContainer.GetElement(i) as AppInput;
                     if (_input != null)
                     {
                        DaliControlDevice.ControlInstance _controlInstance = _input.RealControlInstance;
                        if (_controlInstance != null)
                        {
                           if (_controlInstance.controlDevice != null)
                           {
                              if (_controlInstance.controlDevice.port.Wert == _port)
                              {
                                 DaliCommunication.DeviceTitel _tmpTitel = _input.ConnectCouplerDeviceTitel;
                                 if (_tmpTitel != null)
                                 {
                                    application.DesignDestroyInputCoupler(_tmpTitel, true);
                                 }
                                 else
                                 {
                                    application.DesignDisconnectInput(_input);
                                    application.DesignDestroyInput(_input);
                                 }
                              }
                           }
                        }
                     }
                  }

                  // The port's device records are destroyed only after the application inputs that
                  // referred to them.
                  application.daliUnit.controlDeviceContainer.DestroyAllDeviceOnPort(_port);
                  // delete coupler addresses (short and random addresses) and start coupler addressing
                  _sequence = new DaliCommunication.DaliSequence(true);
                  _sequence.AddThreeByteCommand(0xC1,
                                                0x30,
                                                0xB2);
                  _sequence.AddThreeByteCommand(0xC1,
                                                0x31,
                                                0xB2);

                  _sequence.AddThreeByteCommand(0xFF,
                                                0xFE,
                                                0x18);
                  _sequence.AddThreeByteCommand(0xFF,
                                                0xFE,
                                                0x18);

                  // The sequence goes to this port alone. If there is no port element at this
                  // index, the send is skipped.
                  DaliCommunication.DaliPort _daliPort = daliUnit.daliPortContainer.GetElement(_port) as DaliCommunication.DaliPort;
                  if (_daliPort != null)
                  {
                     _daliPort.SendSequence(_sequence);
                  }
               }

               // The Syrovio cleanup follows the IEC one, but it matches inputs by the device port
               // of their input channel, clears the unit's input devices and sends a shorter
               // sequence.
               if (_flagCouplerSyrovio == true)
               {
                  // Syrovio-Coupler
                  for (int i = application.inputContainer.Count - 1; i >= 0; i--)
                  {
                     AppInput _input = application.inputContainer.GetElement(i) as AppInput;
                     if (_input != null)
                     {
                        DaliInputDevice.InputChannel _inputChannel = _input.RealInputChannel;
                        if (_inputChannel != null)
                        {
                           if (_inputChannel.inputDevice != null)
                           {
                              if (_inputChannel.inputDevice.port.Wert == _port)
                              {
                                 DaliCommunication.DeviceTitel _tmpTitel = _input.ConnectCouplerDeviceTitel;
                                 if (_tmpTitel != null)
                                 {
                                    application.DesignDestroyInputCoupler(_tmpTitel, true);
                                 }
                                 else
                                 {
                                    application.DesignDisconnectInput(_input);
                                    application.DesignDestroyInput(_input);
                                 }
                              }
                           }
                        }
                     }
                  }

                  application.daliUnit.inputDeviceContainer.DestroyAllDeviceOnPort(_port);
                  // delete coupler addresses and start coupler addressing
                  _sequence = new DaliCommunication.DaliSequence(true);
                  _sequence.AddThreeByteCommand(0xC1,
                                                0x30,
                                                0x00);

                  _sequence.AddThreeByteCommand(0xFF,
                                                0xFE,
                                                0x18);
                  _sequence.AddThreeByteCommand(0xFF,
                                                0xFE,
                                                0x18);

                  DaliCommunication.DaliPort _daliPort = daliUnit.daliPortContainer.GetElement(_port) as DaliCommunication.DaliPort;
                  if (_daliPort != null)
                  {
                     _daliPort.SendSequence(_sequence);
                  }
               }
            }
         }

         // Reached once all ports are processed, and also when no coupler cleanup ran.
         StartRemoteSearch();
      }

      /// <summary>
      /// Gets or makes the device manager for the unit's transport, resets the progress and starts
      /// the search with the two callbacks below. If StartSearch returns false, the run ends
      /// through the error path.
      /// </summary>
      private void StartRemoteSearch()
      {
         try
         {
            if (daliUnit != null)
            {
               // A manager registered on the unit under the XML name for its transport is
               // preferred. A new one is created only when none is found, and either one is kept
               // for later runs and for Cancel.
               if (deviceManager == null)
               {
                  if (daliUnit.OnlyRest)
                  {
                     deviceManager = daliUnit.GetElementByXmlName("DeviceManagerRest") as DaliCommunication.DeviceManager;
                  }
                  else
                  {
                     deviceManager = daliUnit.GetElementByXmlName("DeviceManagerTcp") as DaliCommunication.DeviceManager;
                  }
               }
               if (deviceManager == null)
               {
                  if (daliUnit.OnlyRest)
                  {
                     deviceManager = new DaliCommunication.DeviceManagerRest(daliUnit);
                  }
                  else
                  {
                     deviceManager = new DaliCommunication.DeviceManagerTcp(daliUnit);
                  }
               }

               // The progress object is reused across runs and bound to the control before it is
               // reset to step 0 of a one-step count.
               if (progress == null)
               {
                  progress = new Progress();
               }
               progressControl.Progress = progress;

               SetProgressTitle("Start search");
               progress.SetStepCount(0, 1);
               progress.SetStep(0, 0);

               // The valuable-data option is forwarded to the manager, and the value stays false
               // when there is no application.
               bool _flagValuableData = false;
               if (application != null)
               {
                  _flagValuableData = application.applicationOptions.visibleValuableData.Wert;
               }

               // Example: a selection of 0x07 and a gear mask of 0x05 pass 0x05. The narrowed mask
               // also limits the error check in DlgEnableOkButtonAndGoOn, and the byte casts keep
               // the low eight bits of each mask.
               portMask &= portMaskGear;
               if (deviceManager.StartSearch(flagControlGear,
                                              flagInputDevice,
                                              (byte)portMask,
                                              (byte)portMaskCouplerSyrovio, (byte)portMaskCouplerIec,
                                              application.defaultParameter.couplerModePort_A.Text, application.defaultParameter.couplerModePort_B.Text,
                                              null,
                                              null,
                                              _flagValuableData,
                                              progress,
                                              0,
                                              DlgDeviceSearchResult,
                                              DlgDeviceManagerProgress,
                                              true,
                                              false))
               {
                  SetProgressTitle("Start search");
               }
               else
               {
                  SetProgressTitle("Error start search");
                  ErrorAndEnableOkButtonAndGoOn();
               }
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Maps manager states to title texts, and states not listed leave the title unchanged.
      /// SetProgressTitle moves the update to the UI thread, so this callback may arrive on any
      /// thread.
      /// </summary>
      private void DlgDeviceManagerProgress(DaliCommunication.DeviceManager.TypeState parStateId)
      {
         switch (parStateId)
         {
            case DaliCommunication.DeviceManager.TypeState.AdressingBallast:
               SetProgressTitle(Resource.GetString("IDS_SearchBallasts"));
               break;
            case DaliCommunication.DeviceManager.TypeState.AdressingCouplerSyrovio:
               SetProgressTitle(Resource.GetString("IDS_SearchCouplers") + " (" + Resource.GetString("IDS_V_CouplerModeSyrovio") + ")");
               break;
            case DaliCommunication.DeviceManager.TypeState.AdressingCouplerIec:
               SetProgressTitle(Resource.GetString("IDS_SearchCouplers") + " (" + Resource.GetString("IDS_V_CouplerModeIec") + ")");
               break;
            case DaliCommunication.DeviceManager.TypeState.ScanBallast:
               SetProgressTitle(Resource.GetString("IDS_L_ReadEcgData"));
               break;
            case DaliCommunication.DeviceManager.TypeState.ScanCouplerSyrovio:
               SetProgressTitle(Resource.GetString("IDS_L_ReadCouplerData") + " (" + Resource.GetString("IDS_V_CouplerModeSyrovio") + ")");
               break;
            case DaliCommunication.DeviceManager.TypeState.ScanCouplerIec:
               SetProgressTitle(Resource.GetString("IDS_L_ReadCouplerData") + " (" + Resource.GetString("IDS_V_CouplerModeIec") + ")");
               break;
            case DaliCommunication.DeviceManager.TypeState.SearchFinish:
               SetProgressTitle(Resource.GetString("IDS_L_FileDownload"));
               break;
         }
      }

      /// <summary>
      /// Final callback of the manager. On success the report is built before the buttons change.
      /// On failure the manager's error text, when it is not empty, is added in parentheses, and
      /// the flags are cleared through the error path.
      /// </summary>
      private void DlgDeviceSearchResult(bool parOk, bool parFlagExistErrorData, byte parErrorId)
      {
         if (parOk == true)
         {
            SetProgressTitle(Resource.GetString("IDS_I_SearchFinish"));
            ShowResult();
            EnableOkButtonAndGoOn();
         }
         else
         {
            string _result;
            string _errorText = DaliCommunication.DeviceManager.GetErrorIdText(parErrorId);
            if (!string.IsNullOrEmpty(_errorText))
            {
               _result = Resource.GetString("IDS_I_ErrorDeviceSearch") + " (" + _errorText + ")";
            }
            else
            {
               _result = Resource.GetString("IDS_I_ErrorDeviceSearch");
            }
            SetProgressTitle(_result);
            ErrorAndEnableOkButtonAndGoOn();
         }
      }

      /// <summary>
      /// Builds a report of up to four sections (overview, gear, couplers and inputs) and shows it
      /// as HTML. The don't-show check box skips the whole report and leaves the panel hidden.
      /// </summary>
      private void ShowResult()
      {
         if (checkBox_DontShowReport.Checked)
         {
            return;
         }

         int _quantity = 0;
         string _html = string.Empty;
         ReportSection _logSection = null;
         ReportSection _reportSection = null;
         ReportSectionRow _row = null;

         ReportSection _mainSection = null;

         bool _flagEmergencyLight = false;
         // The emergency column is used only when the unit supports that feature; without an
         // application or unit it is left out.
         if ((application != null) && (application.daliUnit != null))
         {
            if (application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EmergencyLight))
            {
               _flagEmergencyLight = true;
            }
         }

         // extend statistics with application data
         AppStatisticContainer _appStatistic = application.GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;
         // The application statistics are told that reading has finished before the device
         // statistics are computed.
         if (_appStatistic != null)
         {
            _appStatistic.ReadDaliDeviceFinish();
         }

         // Coupler statistics are computed twice from deviceTitelContainer, once as input devices
         // for Syrovio and once as control devices for IEC.
         DaliCommunication.DeviceDataStatisticContainer _deviceDataStatisticControlGear = DaliControlGear.DeviceDataStatistic_Gear.CalculateStatistic(daliUnit.controlGearContainer, true);
         DaliCommunication.DeviceDataStatisticContainer _deviceDataStatisticInputDevice = DaliInputDevice.DeviceDataStatistic_InputDevice.CalculateStatistic(daliUnit.deviceTitelContainer, true);
         DaliCommunication.DeviceDataStatisticContainer _deviceDataStatisticControlDevice = DaliControlDevice.DeviceDataStatistic_ControlDevice.CalculateStatistic(daliUnit.deviceTitelContainer, true);

         _mainSection = new ReportSection();

         // #####
         // 1. part - overview
         // #####
         _logSection = new ReportSection(ReportSection.SectionStyle.none, false);
         _logSection.Title = Resource.GetString("IDS_L_Overview");
         _logSection.TableOfContents = false;
         _mainSection.AddSubSection(_logSection);

         _reportSection = new ReportSection(ReportSection.SectionStyle.Table, true);
         _reportSection.Title = string.Empty;
         _reportSection.TableOfContents = true;
         _logSection.AddSubSection(_reportSection);

         _row = new ReportSectionRow();
         _row.AddText(Resource.GetString("IDS_L_DeviceClass"), true);
         _row.AddText(Resource.GetString("IDS_Amount"), true);
         _reportSection.AddRow(_row);

         // A class appears in the overview only if it was searched and an error did not clear its
         // flag.
         if (flagControlGear)
         {
            _row = new ReportSectionRow();
            _row.AddText(Resource.GetString("IDS_Ballast"));
            _row.AddText(_deviceDataStatisticControlGear.TotalQuantity().ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
            _reportSection.AddRow(_row);
         }

         if (flagInputDevice)
         {
            // The Syrovio and IEC rows each appear only when that mode had ports in the coupler
            // mask.
            if (portMaskCouplerSyrovio != 0)
            {
               _row = new ReportSectionRow();
               _row.AddText("SYROVIO" + " - " + Resource.GetString("IDS_Coupler"));
               _row.AddText(_deviceDataStatisticInputDevice.TotalQuantity().ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
               _reportSection.AddRow(_row);

               _row = new ReportSectionRow();
               _row.AddText("SYROVIO" + " - " + Resource.GetString("IDS_Inputs"));
               _quantity = 0;
               // The Syrovio input total adds plug-and-play types 1 to 5. The IEC total below
               // adds device types 1, 3 and 4.
               _quantity += GetCouplerInputTypeCount(1);
               _quantity += GetCouplerInputTypeCount(2);
               _quantity += GetCouplerInputTypeCount(3);
               _quantity += GetCouplerInputTypeCount(4);
               _quantity += GetCouplerInputTypeCount(5);
               _row.AddText(_quantity.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
               _reportSection.AddRow(_row);
            }

            if (portMaskCouplerIec != 0)
            {
               // The IEC coupler count comes from the control device statistics, and the input
               // total adds IEC device types 1, 3 and 4.
               _row = new ReportSectionRow();
               _row.AddText(Resource.GetString("IDS_V_CouplerModeIec") + " - " + Resource.GetString("IDS_Coupler"));
               _row.AddText(_deviceDataStatisticControlDevice.TotalQuantity().ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
               _reportSection.AddRow(_row);

               _row = new ReportSectionRow();
               _row.AddText(Resource.GetString("IDS_V_CouplerModeIec") + " - " + Resource.GetString("IDS_Inputs"));
               _quantity = 0;
               _quantity += GetControlDeviceInputTypeCount(1);
               _quantity += GetControlDeviceInputTypeCount(3);
               _quantity += GetControlDeviceInputTypeCount(4);
               _row.AddText(_quantity.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
               _reportSection.AddRow(_row);
            }
         }

         // #####
         // 2. part - control gears
         // #####
         if (flagControlGear)
         {
            _logSection = new ReportSection(ReportSection.SectionStyle.none, false);
            _logSection.Title = Resource.GetString("IDS_Ballast");
            _logSection.TableOfContents = false;
            _mainSection.AddSubSection(_logSection);

            // A gear section without statistics rows shows a not-existing note instead of a table.
            if ((_deviceDataStatisticControlGear != null) && (_deviceDataStatisticControlGear.Count > 0))
            {
               _reportSection = new ReportSection(ReportSection.SectionStyle.Table, true);
               _reportSection.Title = string.Empty;
               _reportSection.TableOfContents = true;
               _logSection.AddSubSection(_reportSection);

               _row = new ReportSectionRow();
               _row.AddText(Resource.GetString("IDS_Amount"), true);
               _row.AddText(Resource.GetString("IDS_P_DaliVersion"), true);
               _row.AddText(Resource.GetString("IDS_P_Gtin"), true);
               _row.AddText(Resource.GetString("IDS_P_FirmwareVersion"), true);
               _row.AddText(Resource.GetString("IDS_P_GtinText"), true);
               _row.AddText(Resource.GetString("IDS_P_DaliData"), true);
               // The emergency column is added to the header and to every row under the same
               // condition, so the columns stay aligned.
               if (_flagEmergencyLight)
               {
                  _row.AddText(Resource.GetString("Emergency Light"), true);
               }
               _row.AddText(Resource.GetString("IDS_P_Comment"), true);
               _reportSection.AddRow(_row);

               for (int i = 0; i < _deviceDataStatisticControlGear.Count; i++)
               {
                  DaliCommunication.DeviceDataStatisticItem item = _deviceDataStatisticControlGear.GetItemByIndex(i);
                  _row = new ReportSectionRow();
                  _row.AddText(item.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  _row.AddText(item.DaliVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  _row.AddText(item.Gtin);
                  _row.AddText(item.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  _row.AddText(item.Title);

                  if (item.DaliData)
                  {
                     _row.AddText("X", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  }
                  else
                  {
                     _row.AddText(string.Empty);
                  }

                  if (_flagEmergencyLight)
                  {
                     if (item.EmergencyLight)
                     {
                        _row.AddText("X", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                     }
                     else
                     {
                        _row.AddText(string.Empty);
                     }
                  }

                  // The Valid and no-GTIN states leave the comment empty, and missing data or an
                  // invalid GTIN show the no-device-info text.
                  switch (item.State)
                  {
                     case DaliCommunication.TypeDeviceDataState.Valid:
                     case DaliCommunication.TypeDeviceDataState.NoGtinSupport:
                        _row.AddText(string.Empty);
                        break;
                     case DaliCommunication.TypeDeviceDataState.MissingData:
                     case DaliCommunication.TypeDeviceDataState.InvalidGtin:
                        _row.AddText(Resource.GetString("IDS_I_NoDeviceInfo"));
                        break;
                  }

                  _reportSection.AddRow(_row);
               }
            }
            else
            {
               ReportSectionRow _row1 = new ReportSectionRow();
               _row1.AddText(Resource.GetString("IDS_I_GearNotExisiting"));
               _logSection.AddRow(_row1);
            }
         }

         // #####
         // 3. part - couplers
         // #####
         if (flagInputDevice)
         {
            _logSection = new ReportSection(ReportSection.SectionStyle.none, false);
            _logSection.Title = Resource.GetString("IDS_Coupler");
            _logSection.TableOfContents = false;
            _mainSection.AddSubSection(_logSection);

            // The coupler table is built if either mode produced statistics. Rows are added only
            // for items in the Valid state, Syrovio first and then IEC.
            if (((_deviceDataStatisticInputDevice != null) && (_deviceDataStatisticInputDevice.Count > 0)) ||
               ((_deviceDataStatisticControlDevice != null) && (_deviceDataStatisticControlDevice.Count > 0)))
            {
               _reportSection = new ReportSection(ReportSection.SectionStyle.Table, false);
               _reportSection.Title = string.Empty;
               _reportSection.TableOfContents = true;
               _logSection.AddSubSection(_reportSection);

               _row = new ReportSectionRow();
               _row.AddText(Resource.GetString("IDS_Amount"), true);
               _row.AddText(Resource.GetString("IDS_P_Gtin"), true);
               _row.AddText(Resource.GetString("IDS_P_FirmwareVersion"), true);
               _row.AddText(Resource.GetString("IDS_P_GtinText"), true);
               _row.AddText("DALI", true);
               _reportSection.AddRow(_row);

               for (int i = 0; i < _deviceDataStatisticInputDevice.Count; i++)
               {
                  DaliCommunication.DeviceDataStatisticItem item = _deviceDataStatisticInputDevice.GetItemByIndex(i);
                  if (item.State == DaliCommunication.TypeDeviceDataState.Valid)
                  {
                     _row = new ReportSectionRow();
                     _row.AddText(item.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                     _row.AddText(item.Gtin);
                     _row.AddText(item.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                     _row.AddText(item.Title);
                     _row.AddText("SYROVIO");

                     _reportSection.AddRow(_row);
                  }
               }

               for (int i = 0; i < _deviceDataStatisticControlDevice.Count; i++)
               {
                  DaliCommunication.DeviceDataStatisticItem item = _deviceDataStatisticControlDevice.GetItemByIndex(i);
                  if (item.State == DaliCommunication.TypeDeviceDataState.Valid)
                  {
                     _row = new ReportSectionRow();
                     _row.AddText(item.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                     _row.AddText(item.Gtin);
                     _row.AddText(item.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                     _row.AddText(item.Title);
                     _row.AddText(Resource.GetString("IDS_V_CouplerModeIec"));

                     _reportSection.AddRow(_row);
                  }
               }

               // The inputs table is a separate top-level section and appears only when couplers
               // were found.
               _logSection = new ReportSection(ReportSection.SectionStyle.Table, false);
               _logSection.Title = Resource.GetString("IDS_Inputs");
               _logSection.TableOfContents = false;
               _mainSection.AddSubSection(_logSection);

               // Button
               _reportSection = new ReportSection(ReportSection.SectionStyle.Table, true);
               _reportSection.Title = string.Empty;
               _reportSection.TableOfContents = true;
               _logSection.AddSubSection(_reportSection);

               _row = new ReportSectionRow();
               _row.AddText(Resource.GetString("IDS_Amount"), true);
               _row.AddText(Resource.GetString("IDS_P_PlugPlayType"), true);
               _reportSection.AddRow(_row);

               // Each input kind adds the matching Syrovio plug-and-play type and IEC device type:
               // button 1 and 1, movement 2 and 3, light sensor 3 and 4, and encoder Syrovio 4
               // alone. A kind with a zero total gets no row. For example, three type-1 channels
               // and two type-1 instances give a button row of 5.
               _quantity = GetCouplerInputTypeCount(1);
               _quantity += GetControlDeviceInputTypeCount(1);
               if (_quantity > 0)
               {
                  _row = new ReportSectionRow();
                  _row.AddText(_quantity.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  _row.AddText(Resource.GetString("IDS_Button"));
                  _reportSection.AddRow(_row);
               }

               _quantity = GetCouplerInputTypeCount(2);
               _quantity += GetControlDeviceInputTypeCount(3);
               if (_quantity > 0)
               {
                  _row = new ReportSectionRow();
                  _row.AddText(_quantity.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  _row.AddText(Resource.GetString("IDS_L_InputMovement"));
                  _reportSection.AddRow(_row);
               }

               _quantity = GetCouplerInputTypeCount(3);
               _quantity += GetControlDeviceInputTypeCount(4);
               if (_quantity > 0)
               {
                  _row = new ReportSectionRow();
                  _row.AddText(_quantity.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  _row.AddText(Resource.GetString("IDS_Lightsensor"));
                  _reportSection.AddRow(_row);
               }

               _quantity = GetCouplerInputTypeCount(4);
               if (_quantity > 0)
               {
                  _row = new ReportSectionRow();
                  _row.AddText(_quantity.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                  _row.AddText(Resource.GetString("IDS_Encoders"));
                  _reportSection.AddRow(_row);
               }
            }
            else
            {
               ReportSectionRow _row1 = new ReportSectionRow();
               _row1.AddText(Resource.GetString("IDS_I_CouplerNotExisiting"));
               _logSection.AddRow(_row1);
            }
         }

         // The HTML goes through SetHtml, which also shows the report panel.
         if (_mainSection != null)
         {
            Common.ReportGeneratorHTML _htmlGenerator = new Common.ReportGeneratorHTML();
            _html = _htmlGenerator.GenerateHTML(_mainSection);
            SetHtml(_html);
         }
      }

      /// <summary>
      /// Cleans up imported serial numbers and returns OK, so the caller goes on with the found
      /// devices.
      /// </summary>
      private void btn_Ok_Click(object sender, EventArgs e)
      {
         application.CleanUpImportShortEd2SerialNumber();
         DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// Same as Ok, but it also sets FlagPresetConfig so the caller can open the prepared
      /// configuration.
      /// </summary>
      private void btn_OpenPreselectConfig_Click(object sender, EventArgs e)
      {
         flagPresetConfig = true;
         application.CleanUpImportShortEd2SerialNumber();
         DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// Clearing both flags makes DlgEnableOkButtonAndGoOn hide Ok and pass false to the error
      /// check, so a failed run ends with only Close.
      /// </summary>
      private void ErrorAndEnableOkButtonAndGoOn()
      {
         flagControlGear = false;
         flagInputDevice = false;
         EnableOkButtonAndGoOn();
      }

      /// <summary>
      /// After Cancel, only configuration play is resumed and the buttons are left alone. Otherwise
      /// the button update runs on the UI thread.
      /// </summary>
      private void EnableOkButtonAndGoOn()
      {
         if (DialogResult != DialogResult.Cancel)
         {
            if (InvokeRequired == true)
            {
               TypeDlgEnableOkButtonAndGoOn _dlg = new TypeDlgEnableOkButtonAndGoOn(DlgEnableOkButtonAndGoOn);
               this.Invoke(_dlg);
            }
            else
            {
               DlgEnableOkButtonAndGoOn();
            }
         }
         else
         {
            GoOn();
         }
      }

      /// <summary>
      /// Ok is offered, relabelled as go on, only when a searched class left gear or inputs without
      /// a location. The progress is released, Cancel is disabled, play is resumed and the suspend
      /// is ended, in that order. Last, the first DeviceSearch error container that reports errors
      /// for the flags and port mask opens its result dialog in the browser.
      /// </summary>
      private void DlgEnableOkButtonAndGoOn()
      {
         if ((flagControlGear && application.CheckExistingNotLocatedGears()) ||
            (flagInputDevice && application.CheckExistingNotLocatedInputs()))
         {
            btn_Ok.Text = Resource.GetString("IDS_B_GoOn");
            btn_Ok.Enabled = true;
            btn_OpenPreselectConfig.Enabled = true;
         }
         else
         {
            btn_Ok.Enabled = false;
            btn_Ok.Visible = false;
            btn_OpenPreselectConfig.Enabled = false;
            btn_OpenPreselectConfig.Visible = false;
         }
         btn_Close.Visible = true;
         btn_Cancel.Visible = false;

         progressControl.Progress = null;
         progressControl.StopShowDefaultActivity();
         DisableCancelButton();

         GoOn();
         // suspendStop is sent only if suspendStart was sent, and only after GoOn has run.
         if (flagSendSuspend)
         {
            BroadcastMessageCenter.Send(this, "suspendStop",
                                          ChangeMessage.IndexCounter);
         }

         if ((DialogResult != DialogResult.Cancel) && (daliUnit != null))
         {
            // Error containers are fetched by index until none is returned. The first one of type
            // DeviceSearch decides, and no later container is looked at.
            int i = 0;
            while (true)
            {
               DaliCommunication.DeviceErrorContainer _errorContainer = daliUnit.GetElementByXmlName("DeviceErrorContainer", i++) as DaliCommunication.DeviceErrorContainer;
               if (_errorContainer == null)
               {
                  break;
               }

               if (_errorContainer.errorContainerType == "DeviceSearch")
               {
                  if (_errorContainer.CheckExistError(flagControlGear, flagInputDevice, (byte)portMask))
                  {
                     _errorContainer.OpenResultDialog(webBrowser, this);
                     return;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Stops the progress display and the manager before ending the suspend. Setting DialogResult
      /// to Cancel makes SetProgressTitle and EnableOkButtonAndGoOn skip their UI work for any
      /// callbacks that still arrive, and FormClosed then aborts addressing.
      /// </summary>
      private void btn_Cancel_Click(object sender, EventArgs e)
      {
         progressControl.Progress = null;
         progressControl.StopShowDefaultActivity();
         if (deviceManager != null)
         {
            deviceManager.CancelSearch();
         }

         if (flagSendSuspend)
         {
            BroadcastMessageCenter.Send(this, "suspendStop",
                                          ChangeMessage.IndexCounter);
         }

         DialogResult = DialogResult.Cancel;
         Close();
      }

      /// <summary>
      /// Runs the disabling of the Cancel button on the UI thread.
      /// </summary>
      private void DisableCancelButton()
      {
         if (InvokeRequired == true)
         {
            TypeDlgDisableCancelButton _dlg = new TypeDlgDisableCancelButton(DlgDisableCancelButton);
            this.Invoke(_dlg);
         }
         else
         {
            btn_Cancel.Enabled = false;
         }
      }

      private void DlgDisableCancelButton()
      {
         btn_Cancel.Enabled = false;
      }

      /// <summary>
      /// Returns Abort instead of OK, so the caller can tell closing apart from continuing; the
      /// serial-number cleanup runs as it does for Ok.
      /// </summary>
      private void btn_Close_Click(object sender, EventArgs e)
      {
         application.CleanUpImportShortEd2SerialNumber();
         DialogResult = DialogResult.Abort;
         Close();
      }

      /// <summary>
      /// Resumes configuration play only when it is off and either it was on at search start or
      /// flagGoOnInAnyCase is set. Without a unit or a binary configuration nothing happens, so
      /// calling this more than once does no harm.
      /// </summary>
      private void GoOn()
      {
         if ((daliUnit == null) || (daliUnit.configurationBinary == null))
         {
            return;
         }

         if (daliUnit.configurationBinary.play.Wert == false)
         {
            if (playState || flagGoOnInAnyCase)
            {
               if ((daliUnit != null) && (daliUnit.configurationBinary != null))
               {
                  daliUnit.configurationBinary.GoOn(null);
               }
            }
         }
      }

      /// <summary>
      /// inputs count from one type at all couplers
      /// </summary>
      /// <param name="parPlugPlayType"></param>
      /// <returns></returns>
      public int GetCouplerInputTypeCount(byte parPlugPlayType)
      {
         // Channels whose plug-and-play type is not valid are not counted. This needs daliUnit,
         // which is set when the search starts.
         int _count = 0;
         for (int i = 0; i < daliUnit.inputChannelContainer.Count; i++)
         {
            DaliInputDevice.InputChannel _inputChannel = daliUnit.inputChannelContainer.GetElement(i) as DaliInputDevice.InputChannel;
            if (_inputChannel != null)
            {
               if (_inputChannel.plugPlayType.Valid)
               {
                  if (_inputChannel.plugPlayType.Wert == parPlugPlayType)
                  {
                     _count++;
                  }
               }
            }
         }

         return _count;
      }

      /// <summary>
      /// inputs count from one type at all IEC couplers
      /// </summary>
      /// <param name="parDeviceType"></param>
      /// <returns></returns>
      public int GetControlDeviceInputTypeCount(byte parDeviceType)
      {
         // Instances whose device type is not valid are not counted. Like the coupler count, this
         // needs daliUnit to be set.
         int _count = 0;
         for (int i = 0; i < daliUnit.controlInstanceContainer.Count; i++)
         {
            DaliControlDevice.ControlInstance _controlInstance = daliUnit.controlInstanceContainer.GetElement(i) as DaliControlDevice.ControlInstance;
            if (_controlInstance != null)
            {
               if (_controlInstance.deviceType.Valid)
               {
                  if (_controlInstance.deviceType.Wert == parDeviceType)
                  {
                     _count++;
                  }
               }
            }
         }

         return _count;
      }

      #region DialogThreadActions
      /// <summary>
      /// Does nothing once the dialog is cancelled. Otherwise the label is updated on its own
      /// thread.
      /// </summary>
      private void SetProgressTitle(string parText)
      {
         if (DialogResult == DialogResult.Cancel)
         {
            return;
         }

         try
         {
            if (label_ProgressTitle.InvokeRequired == true)
            {
               TypeDlgString _dlg = new TypeDlgString(TypeDlgStringDlg);
               Invoke(_dlg, new object[] { parText });
            }
            else
            {
               TypeDlgStringDlg(parText);
            }
         }
         catch
         {
         }
      }

      private void TypeDlgStringDlg(string parText)
      {
         label_ProgressTitle.Text = parText;
      }

      /// <summary>
      /// set html text in WebBrowser
      /// </summary>
      /// <param name="parHtml"></param>
      private void SetHtml(string parHtml)
      {
         // Runs the document update on the browser's thread, so ShowResult can be called from a
         // manager callback.
         try
         {
            if (webBrowser.InvokeRequired == true)
            {
               TypeDlgString _dlg = new TypeDlgString(SetHtmlDlg);
               Invoke(_dlg, new object[] { parHtml });
            }
            else
            {
               SetHtmlDlg(parHtml);
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Shows the report panel, hidden since Load, together with the new document.
      /// </summary>
      private void SetHtmlDlg(string parHtml)
      {
         panel_Center.Visible = true;
         webBrowser.DocumentText = parHtml;
      }

      private void CloseDialog(string parText)
      {
         try
         {
            if (webBrowser.InvokeRequired == true)
            {
               TypeDlgString _dlg = new TypeDlgString(CloseDialogDlg);
               webBrowser.Invoke(_dlg, new object[] { parText });
            }
            else
            {
               CloseDialogDlg(parText);
            }
         }
         catch
         {
         }
      }

      private void CloseDialogDlg(string parText)
      {
         try
         {
            Close();
         }
         catch
         {
         }
      }
      #endregion

      private void FixGearProblems()
      {
         if (daliUnit != null)
         {
            // dummy bauen für gear, mit denen man nicht kommunizieren kann (gear nur als existing übernehmen)
            for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
            {
               DaliControlGear.ControlGear _controlGear = daliUnit.controlGearContainer.GetElement(i) as DaliControlGear.ControlGear;
               if (_controlGear != null)
               {
                  DaliCommunication.DeviceTitel _deviceTitel = _controlGear.DeviceTitel;
                  if (_deviceTitel == null)
                  {
                     _deviceTitel = new DaliCommunication.DeviceTitel(DaliCommunication.TypeDeviceTitelClass.Gear,
                                                   _controlGear.port.Wert,
                                                   _controlGear.shortAddress.Wert);
                     if (daliUnit.deviceTitelContainer.GenerateAutoTitel(_deviceTitel))
                     {
                        _deviceTitel.existing.ValidWert = true;
                        daliUnit.deviceTitelContainer.Add(_deviceTitel);

                        if (!_controlGear.deviceType.Valid)
                        {
                           _controlGear.deviceType.ValidWert = 0;
                        }
                        _controlGear.Add(_deviceTitel);
                        _controlGear.SendChangeMessage("titel");
                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Make dummy gear name",
                                    _deviceTitel.Titel.Text + " : "
                                    + DaliHelper.PortToString(_controlGear.port.Wert)
                                    + "-"
                                    + _controlGear.shortAddress.Wert.ToString());
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Switches all gear lights on through a gear search object taken from the unit on first use.
      /// It also sets daliUnit, so a later close runs the FormClosed restore steps even if no
      /// search ran.
      /// </summary>
      private void btn_AllOn_Click(object sender, EventArgs e)
      {
         daliUnit = application.daliUnit;
         if (daliUnit != null)
         {
            if (controlGearSearch == null)
            {
               controlGearSearch = daliUnit.GetControlGearSearch(false);
            }

            if (controlGearSearch != null)
            {
               controlGearSearch.AllGearLightOn();
            }
         }
      }

      /// <summary>
      /// Works like the on button but switches all gear lights off, and it shares the same cached
      /// gear search object.
      /// </summary>
      private void btn_AllOff_Click(object sender, EventArgs e)
      {
         daliUnit = application.daliUnit;
         if (daliUnit != null)
         {
            if (controlGearSearch == null)
            {
               controlGearSearch = daliUnit.GetControlGearSearch(false);
            }

            if (controlGearSearch != null)
            {
               controlGearSearch.AllGearLightOff();
            }
         }
      }
   }
}
