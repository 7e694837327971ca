/*
 * Defines a twilight action that switches relay outputs from DALI light-sensor readings, and
 * generates the Bralatix script that runs it. The user chooses between a light reference with a
 * geometry factor and a calibration value, or a plain sensor reference. A shared static descriptor
 * list drives the property editor, and FillDataItemDiscriptorList shows only the entries that fit
 * the current mode and switches. For code generation, GenerateInit resets the per-run state.
 * GenerateResolveDependency lets one action claim the other twilight actions that have the same
 * inputs. The declaration, init and event-list methods then write persistent setpoints, an
 * argument array and a polling loop that queries every sensor once and drives every claimed action
 * from that one reading.
 */
namespace DaliApplication
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using Common;
    using DaliApplication.Forms;
    using DaliCommunication;
    using Bralatix;
    

    //------------------------------------------------------------------------------------
    public class AppAction_TwilightCondition_Relay : AppAction
    {
        // static
        static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Holds the key chosen in the list editor, "referenceLight" or "referenceSensor". Most
        /// branches test only for "referenceLight" and treat any other text as sensor mode, while
        /// the flag word in the declaration tests for "referenceSensor" itself.
        /// </summary>
        public ValidString referenceMode;
        public ValidDouble referenceLightValue;
        public ValidDouble referenceSensorValue;
        public ValidDouble geometryFactor;
        /// <summary>
        /// In light mode, a value of 0 or an invalid value means no calibration has been done. The
        /// property grid then shows IDS_I_NoCalibration, and Check reports an error.
        /// </summary>
        public ValidDouble calibrateSensorValue;
        public ValidBool lightOffEnabled;

        /// <summary>
        /// When set, the editor also shows switchOnDelay, and independentOfPir if a PIR relay is
        /// attached. It also sets bit 0x200 in the generated parameter word.
        /// </summary>
        public ValidBool lightAutoOnEnabled;

        public ValidBool independentOfPir;

        /// <summary>
        /// The delays are in seconds. The generator divides them by the sensor interval to get loop
        /// counts.
        /// </summary>
        public ValidUInt32 switchOnDelay;
        public ValidUInt32 switchOffDelay;

        /// <summary>
        /// These limits bound the geometry factor editor. After scaling by 16 in the declaration, a
        /// factor of 1 to 8 becomes 16 to 128, which fits the byte it is stored in.
        /// </summary>
        const double constMinGeometryFactor = 1;
        const double constMaxGeometryFactor = 8;
        const double constMinTolerance = 5;
        const double constMaxTolerance = 30;

        /// <summary>
        /// These are the bounds of the delay editors, in seconds, and they apply to both
        /// switchOnDelay and switchOffDelay.
        /// </summary>
        const int conMinDelayTime = 0;
        const int conMaxDelayTime = 3600; // max 60 Minuten

        // hilfsgröße fürs generieren
        public bool generateSubAction; // wird benutzt, um ein gemeinsame variablen liste zu nutzen
        /// <summary>
        /// Lists the other twilight actions this one claimed in GenerateResolveDependency.
        /// GenerateAddEventList appends their relay calls to this action's loop. It is null when
        /// nothing was claimed, and GenerateInit resets it to null.
        /// </summary>
        ElementContainer generateSubList;

        //------------------------------------------------------------------------------------
        public static void InitClass()
        {
            // The descriptor list is static and built once for all instances. The ExpertI access
            // check that disables calibrateSensorValue therefore runs only when the list is first
            // built, not each time an object is created.
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;
                DataItemEditor_ListToString editor_list = null;

                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("referenceVariableArrayAddress", 150));
                dataItemList.list.Add(new DataItemDiscriptor("referenceVariableArraySize", 150));

                // The referenceMode editor maps the stored keys "referenceSensor" and
                // "referenceLight" to display texts. Code elsewhere compares against these exact
                // keys.
                discriptor = new DataItemDiscriptor("referenceMode", "IDS_P_ReferenceMode", "IDS_C_Default", TypeTranslation.ByList);
                editor_list = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor_list;
                editor_list.AddItem("referenceSensor", "IDS_V_ReferenceSensor");
                editor_list.AddItem("referenceLight", "IDS_V_ReferenceLight");
                dataItemList.AddItem(discriptor);
                // discriptor refenenceLight
                discriptor = new DataItemDiscriptor("referenceLightValue", "IDS_P_ReferenceLightValue", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Number(10.0, 100.0, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(discriptor);
                // discriptor refenenceSensor
                discriptor = new DataItemDiscriptor("referenceSensorValue", "IDS_P_ReferenceSensorValue", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Number(0.5, 100.0, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(discriptor);
                // A user without ExpertI access sees the calibration value as read-only. It can
                // still be set through the calibration dialog button.
                bool disabled = !GlobalAccessValue.CheckAccess(AccessRight.ExpertI);
                discriptor = new DataItemDiscriptor("calibrateSensorValue", "IDS_P_CalibrateSensorValue", "IDS_C_Calibration", disabled);
                discriptor.DataItemEditor = new DataItemEditor_Number(0, 100.0, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("geometryFactor", "IDS_P_GeometryFactor", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Number(constMinGeometryFactor, constMaxGeometryFactor, DataItemEditor_Number.TypeResolution.Decimals_1, null);
                dataItemList.list.Add(discriptor);
                // discriptor lightOffEnabled
                discriptor = new DataItemDiscriptor("lightOffEnabled", "IDS_P_LightOffEnabled", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                // discriptor lightOnEnabled
                discriptor = new DataItemDiscriptor("lightAutoOnEnabled", "IDS_P_LightAutoOnEnabled", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                // discriptor independencOfPir
                discriptor = new DataItemDiscriptor("independentOfPir", "IDS_P_IndependentOfPir", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                // --------------------------------------------------
                discriptor = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
                dataItemList.list.Add(discriptor);
                // --------------------------------------------------
                // discriptor switchOnDelay
                discriptor = new DataItemDiscriptor("switchOnDelay", "IDS_P_SwitchOnDelay", "IDS_C_Default", false);
                // The two delay editors share the 0..3600 bounds, and Minute resolution is used
                // only for display.
                discriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.Minute);
                dataItemList.list.Add(discriptor);
                // discriptor switchOffDelay
                discriptor = new DataItemDiscriptor("switchOffDelay", "IDS_P_SwitchOffDelay", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.Minute);
                dataItemList.list.Add(discriptor);

            }
        }

        //------------------------------------------------------------------------------------
        public AppAction_TwilightCondition_Relay()
        {
            // Builds the shared descriptor list on first use, so the GetDataItemByName lookups
            // below always find their entries.
            if (dataItemList == null) InitClass();

            xmlName = "AppAction_TwilightCondition_Relay";
            name = "IDS_N_ActionTwilightConditionRelay";

            // guid
            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(this.guid);
            // titel
            this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);
            // reference mode
            this.referenceMode = new ValidString(dataItemList.GetDataItemByName("referenceMode"), this);
            // New objects start in light mode with a reference of 80 %, a geometry factor of 2.8
            // and a calibration of 0. A fresh object therefore fails Check until it has been
            // calibrated.
            this.referenceMode.ValidText = "referenceLight";
            this.dataItems.Add(this.referenceMode);
            // reference velue for light
            this.referenceLightValue = new ValidDouble(dataItemList.GetDataItemByName("referenceLightValue"), this);
            this.referenceLightValue.ValidWert = 80;
            this.dataItems.Add(this.referenceLightValue);
            // reference velue for sensor
            this.referenceSensorValue = new ValidDouble(dataItemList.GetDataItemByName("referenceSensorValue"), this);
            this.referenceSensorValue.ValidWert = 20;
            this.dataItems.Add(this.referenceSensorValue);
            // sensorCalibrationValue
            this.calibrateSensorValue = new ValidDouble(dataItemList.GetDataItemByName("calibrateSensorValue"), this);
            this.calibrateSensorValue.ValidWert = 0;
            this.dataItems.Add(this.calibrateSensorValue);

            this.geometryFactor = new ValidDouble(dataItemList.GetDataItemByName("geometryFactor"), this);
            this.geometryFactor.ValidWert = 2.8;
            this.dataItems.Add(this.geometryFactor);
            // light-off
            this.lightOffEnabled = new ValidBool(dataItemList.GetDataItemByName("lightOffEnabled"), this);
            this.lightOffEnabled.ValidWert = false;
            this.dataItems.Add(this.lightOffEnabled);
            // auto-on
            this.lightAutoOnEnabled = new ValidBool(dataItemList.GetDataItemByName("lightAutoOnEnabled"), this);
            this.lightAutoOnEnabled.ValidWert = false;
            this.dataItems.Add(this.lightAutoOnEnabled);
            // independenOfPir
            this.independentOfPir = new ValidBool(dataItemList.GetDataItemByName("independentOfPir"), this);
            this.independentOfPir.ValidWert = false;
            this.dataItems.Add(this.independentOfPir);
            // switch-on delay
            this.switchOnDelay = new ValidUInt32(dataItemList.GetDataItemByName("switchOnDelay"), this);
            this.switchOnDelay.ValidWert = 0;
            this.dataItems.Add(this.switchOnDelay);
            // switf-off delay
            this.switchOffDelay = new ValidUInt32(dataItemList.GetDataItemByName("switchOffDelay"), this);
            // The switch-off delay defaults to 300 s. With a 5 s sensor interval this becomes an
            // off limit of 60 loop passes in the generated arguments.
            this.switchOffDelay.ValidWert = 300;
            this.dataItems.Add(this.switchOffDelay);

        }

        //------------------------------------------------------------------------------------
        public override string TitelBase { get { return "ActTwR"; } }

        //------------------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public override bool ExistDialog
        {
            get
            {
                // Reports a dialog only when the action belongs to an application that has a DALI
                // unit. The unit's online state is not tested here.
                AppApplication application = this.Application;
                if (application != null)
                {
                    if (application.daliUnit != null)
                        return true;
                }
                return false;
            }
        }

        //------------------------------------------------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Entries are added only for depths 1..deepMax. The base class is asked for its own
            // entries in every case.
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    // The filtered view shows the light reference, and the geometry factor for
                    // ExpertI users, in light mode, or the sensor reference otherwise. Each delay
                    // appears only when its on/off switch is set.
                    list.AddItem(dataItemList.GetDataItemByName("referenceMode"));

                    if (this.referenceMode.Text == "referenceLight")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("referenceLightValue"));

                        if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("geometryFactor"));
                        }
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("referenceSensorValue"));
                    }

                    list.AddItem(dataItemList.GetDataItemByName("lightOffEnabled"));

                    if (this.lightOffEnabled.Wert)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("switchOffDelay"));
                    }

                    list.AddItem(dataItemList.GetDataItemByName("lightAutoOnEnabled"));

                    if (this.lightAutoOnEnabled.Wert)
                    {
                        // independentOfPir appears only when an output of this action also has a
                        // PIR relay. GetPirRelay performs that search.
                        AppAction_Pir_Relay pir = GetPirRelay();
                        if (pir != null)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("independentOfPir"));
                        }

                        list.AddItem(dataItemList.GetDataItemByName("switchOnDelay"));
                    }

                    // The calibration value is listed last and only in light mode. In sensor mode
                    // the sensor reference itself is written into the calibration slot.
                    if (this.referenceMode.Text == "referenceLight")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("calibrateSensorValue"));
                    }
                }
                else
                {
                    // alles
                    list.AddList(dataItemList);
                }

            }

            // hat die übergeordete Klasse 
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        //------------------------------------------------------------------------------------
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor != null)
            {
                // For calibrateSensorValue, an invalid value or 0 is replaced by the localized "no
                // calibration" text. Every other descriptor, and a real calibration, falls through
                // to the base formatting.
                if (discriptor.Name == "calibrateSensorValue")
                {
                    if (!this.calibrateSensorValue.Valid || (this.calibrateSensorValue.Wert == 0))
                    {
                        return new StringObject(Resource.GetString("IDS_I_NoCalibration"));
                    }
                }
            }
            return base.GetDataItemStringObject(discriptor);
        }

        //------------------------------------------------------------------------------------
        public override string ToString()
        {
            return "TwilightConditionRelay " + this.titel.Text;
        }

        //------------------------------------------------------------------------------------
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // The clone gets a fresh GUID and copies each setting. When a copy extension is given,
            // it is renamed to a copy title of this action's title.
            AppAction_TwilightCondition_Relay ele = new AppAction_TwilightCondition_Relay();
            Guid guid = Guid.NewGuid();
            ele.guid.ValidText = guid.ToString();

            ele.referenceMode.SetValidString = this.referenceMode;
            ele.referenceLightValue.SetValidDouble = this.referenceLightValue;
            ele.referenceSensorValue.SetValidDouble = this.referenceSensorValue;
            ele.geometryFactor.SetValidDouble = this.geometryFactor;
            ele.calibrateSensorValue.SetValidDouble = this.calibrateSensorValue;
            ele.lightOffEnabled.SetValidBool = this.lightOffEnabled;
            ele.lightAutoOnEnabled.SetValidBool = this.lightAutoOnEnabled;
            ele.independentOfPir.SetValidBool = this.independentOfPir;
            ele.switchOnDelay.SetValidUInt32 = this.switchOnDelay;
            ele.switchOffDelay.SetValidUInt32 = this.switchOffDelay;

            if (parCopyExtension != null)
            {
                AppActionContainer orgActionContainer = null;
                // The clone is renamed through the action container of the target application when
                // parSystem is one, and otherwise through this action's own container. With
                // neither container no rename happens.
                AppApplication application = parSystem as AppApplication;
                if (application != null)
                    orgActionContainer = application.actionContainer;
                else
                    orgActionContainer = this.ActionContainer;

                if (orgActionContainer != null)
                    orgActionContainer.ChangeTitel(ele, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
            }

            return ele;
        }

        //------------------------------------------------------------------------------------
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer buttonParameterContainer = base.GetButtonParameterContainer();

            // The calibration button is offered only in light mode, and only while the DALI
            // adapter is online and the unit reports line voltage. The base container is created
            // on demand if the base returned null.
            if (this.referenceMode.Text == "referenceLight")
                {
                    DaliCommunication.DaliUnit_BaseExtended daliUnit = this.Application.daliUnit;

                    if ((daliUnit != null) && (daliUnit.adapter != null) && (daliUnit.adapter.isOnline.Wert) && (daliUnit.daliUnitProperties.lineVoltage.Wert))
                    {
                        if (buttonParameterContainer == null)
                            buttonParameterContainer = new ButtonParameterContainer();

                        string text = Resource.GetString("IDS_L_SensorCalibration");
                        Image bitmap = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
                        buttonParameterContainer.Add(text, bitmap, this.DlgButtonOpenTwilightDialog);
                    }
                }

             
            return buttonParameterContainer;
        }

        //------------------------------------------------------------------------------------
        public void DlgButtonOpenTwilightDialog(object sender, EventArgs e)
        {
            // Only an OK result stores the measured delta from the dialog as the new calibration.
            // The Update message then lets views refresh it, while Cancel leaves the value
            // unchanged.
            RelayTwilightForm dlg = new RelayTwilightForm();
            dlg.SetData(this);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.calibrateSensorValue.ValidWert = dlg.SensorDeltaProcent;
                SendMessage(new ChangeMessage(this, TypeMessage.Update));
            }
        }

        //------------------------------------------------------------------------------------
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool ret = true;

            // Both light-mode checks can fail together, and each one adds its own error. Sensor
            // mode is not checked here.
            if (this.referenceMode.Text == "referenceLight")
            {
                // reference light
                if (!this.referenceLightValue.Valid || !this.calibrateSensorValue.Valid || (this.calibrateSensorValue.Wert == 0))
                {
                    if (parError != null)
                        parError.AddError("Invalid sensor reference value", "Invalid sensor reference value", this, this.GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                    ret = false;
                }

                // Example with the defaults, reference 80 and geometry factor 2.8: 80 × 1.2 / 100
                // = 0.96, 0.96 × 3.8 = 3.648, and 98 / 3.648 rounds to 26.9. A calibration of 26.9
                // or more is reported as an overflow.
                double maxAvailableCalibVal = HelperCalculateCalibratonValueLimit();

                if (this.calibrateSensorValue.Wert >= maxAvailableCalibVal)
				{
                    if (parError != null)
                        parError.AddError(Resource.GetString("IDS_E_OverflowTwilight"), "Reference values to high", this, this.GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                    ret = false;
                }
            }

            // The base check runs even after a failure here, so all errors end up in parError
            // together.
            if (!base.Check(parIncludeDevices, parError))
            {
                ret = false;
            }

            return ret;
        }

        //------------------------------------------------------------------------------------
        public override void GenerateInit()
        {
            // This must run before GenerateResolveDependency, so that flags and lists from a
            // previous run cannot mark actions as claimed.
            this.generateSubAction = false;
            this.generateSubList = null;
        }

        //------------------------------------------------------------------------------------
        public override void GenerateResolveDependency()
        {
            // An action already claimed by another one skips the scan. Whichever action of a group
            // with matching inputs is resolved first becomes the lead that emits the shared loop.
            if (!this.generateSubAction)
            {
                AppActionContainer actionContainer = this.ActionContainer;
                if (actionContainer != null)
                {
                    for (int i = 0; i < actionContainer.Count; i++)
                    {
                        AppAction action = actionContainer.GetElement(i) as AppAction;
                        if (action != null)
                        {
                            if (action != this)
                            {
                                // Only the two twilight action types with matching inputs are
                                // claimed. A claimed action stops emitting its own event list and
                                // ReStart, and is driven from this action's loop instead.
                                if ((action.XmlName == "AppAction_TwilightCondition_LightList") || (action.XmlName == "AppAction_TwilightCondition_Relay"))
                                {
                                    if (CompareForSameInputs(action))
                                    {
                                        AppAction_TwilightCondition_LightList listTwi = action as AppAction_TwilightCondition_LightList;
                                        if (listTwi != null)
                                        {
                                            listTwi.generateSubAction = true;
                                        }
                                        else
                                        {
                                            AppAction_TwilightCondition_Relay relayTwi = action as AppAction_TwilightCondition_Relay;
                                            if (relayTwi != null)
                                            {
                                                relayTwi.generateSubAction = true;
                                            }
                                        }

                                        if (this.generateSubList == null) this.generateSubList = new ElementContainer();
                                        this.generateSubList.Add(action);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //------------------------------------------------------------------------------------
        public override string GenerateGetArrayName()
        {
            // The argument array is named from the cleaned title, so two actions whose titles
            // clean to the same text share one array name.
            return "$global_" + StringUtil.Cleanup(this.titel.Text);
        }

        //------------------------------------------------------------------------------------
        public override string GenerateGetVariableName(string parActionName)
        {
            // "SetpointArray" selects the persistent setpoint array, whose name ends in "_SP". Any
            // other name returns the global argument array.
            if (parActionName == "SetpointArray")
                return "$persistent_" + StringUtil.Cleanup(this.titel.Text + "_SP");

            return GenerateGetArrayName();
        }

        //------------------------------------------------------------------------------------
        public override string GenerateGetSignalEventListName()
        {
            // The event list name comes from the title. GenerateAddEventList declares the list
            // under this name, and GenerateAddInitBralatix_Function restarts it.
            return StringUtil.Cleanup("ev_" + this.titel?.ToString());
        }

        //------------------------------------------------------------------------------------
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // --------------------------------------------------
            // setpoint persistent
            // --------------------------------------------------
            string variableArray = this.GenerateGetVariableName("SetpointArray");
            // The persistent array has three slots. Light mode holds the calibration, the
            // reference and the geometry factor. Sensor mode holds only the scaled sensor
            // reference in slot 0.
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Twilight persistent: " + this.titel?.ToString());

            // erst nach dem sonnenaufgang oder -untergang, ist der wert stabil
            bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + variableArray + "[0]");

            bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + variableArray + "[1]");
            bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + variableArray + "[2]");

            short calibValue = 0;

            if (this.referenceMode.Text == "referenceLight")
            {
                // A percentage becomes a fraction of 32767, truncated by the cast. For example, a
                // calibration of 25 % gives 8191.75, which is stored as 8191.
                calibValue = (short)(this.calibrateSensorValue.Wert * 32767d / 100d);

                bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableArray, 0, calibValue);
                short refValue = (short)Math.Round(this.referenceLightValue.Wert, 0);
                bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableArray, 1, refValue);
                // The geometry factor is stored ×16 and truncated. For example, the default 2.8
                // becomes 44.8 and is stored as 44.
                byte gf = (byte)(this.geometryFactor.Wert * 16);
                bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableArray, 2, gf);
            }
            else
            {
                // An invalid sensor reference leaves slot 0 at 0.
                if (this.referenceSensorValue.Valid)
                {
                    calibValue = (short)(this.referenceSensorValue.Wert * 32767d / 100d);
                }

                bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableArray, 0, calibValue);
                bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableArray, 1, 0);
                bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableArray, 2, 0);
            }

            // --------------------------------------------------
            // Twilight-Relay Argumente
            // --------------------------------------------------
            string twilightArgVariableName  = this.GenerateGetArrayName();
            // The argument array layout is: [0] default 0, [2] the address of setpoint slot 0, [4]
            // the PIR list address or -1, [5] enable, [6]/[7] the timers, [8]/[9] the on/off
            // limits, and [10] the flag word.
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Twilight-Relay-Liste: " + this.titel?.ToString());

            bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[0] = 0   //Default");
            // This range check runs in both modes. On failure, the lines already written to
            // bralatixData stay there and false is returned.
            if ((!this.referenceLightValue.Valid) || this.referenceLightValue.Wert <= 0 || this.referenceLightValue.Wert >= 100)
            {
                error.AddError("ReferenceLightValue outside of range.", this);
                return false;
            }
            bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + twilightArgVariableName + "[2], " + variableArray + "[0] )");

            // Without a PIR relay on any output, slot 4 gets -1 instead of an address.
            AppAction_Pir_Relay pirRelay = GetPirRelay();
            if (pirRelay != null)
            {
                string pirVar = pirRelay.GenerateGetArrayName();
                bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + twilightArgVariableName + "[4], " + pirVar + "[0] )   //pir list");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[4] = -1   //no pir list");
            }

            bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[5] = 1   //default enable");

            bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[6] = 0   //on timer");
            bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[7] = 0   //off timer");

            byte sensorIntervallTime = Options.GetOptionByte("twilightSensorInterval");
            // Option values outside 1..20 fall back to 1 s. The delays are then converted to loop
            // passes by integer division, so for example a 7 s delay with a 5 s interval gives 1.
            if ((sensorIntervallTime < 1) || (sensorIntervallTime > 20)) sensorIntervallTime = 1;
            uint limitTime = (this.switchOnDelay.Wert / sensorIntervallTime);
            bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[8] = " + limitTime.ToString() + "  //on limit");

            limitTime = (this.switchOffDelay.Wert / sensorIntervallTime);
            bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[9] = " + limitTime.ToString() + "  //off limit");


            // The flag word starts at 0x19 and ORs in one bit per enabled feature. For example,
            // with light-off enabled and light mode selected it is 0x0119, printed with four hex
            // digits.
            int para = 0x19;
            if (this.lightOffEnabled.Wert)
            {
                para |= 0x100;
            }

            if (this.lightAutoOnEnabled.Wert)
            {
                para |= 0x200;
            }

            if (this.referenceMode.Text == "referenceSensor")
            {
                para |= 0x2000;
            }

            bralatixData.AddBralatixSourceLine(tab, twilightArgVariableName + "[10] = 0x" + para.ToString("X4") + "  //param");



            return true;
        }

        //------------------------------------------------------------------------------------
        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Only the lead action restarts its event list. Claimed actions have no list of their
            // own to restart.
            if (!this.generateSubAction)
                {
                string signalEventListName = this.GenerateGetSignalEventListName();
                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + signalEventListName + " )");
                }

            return true;
        }

        //------------------------------------------------------------------------------------
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // Generated statements inside the list are indented two levels, while labels and list
            // markers use level 0. A claimed action returns true without emitting anything.
            byte tab = 2;
            AppInput_CouplerLightSensor sensor = null;
            DeviceTitel deviceTitel = null;

            if (this.generateSubAction)
                return true;

            // sensor_koordinaten
            List<AppHelperlSensorData> sensorContainer = new List<AppHelperlSensorData>();
            // Only users that are coupler light sensors with a connected device contribute
            // sensors. Each sensor is recorded by its port, short address and channel.
            foreach (UserItem ui in this.user)
            {
                sensor = ui.user as AppInput_CouplerLightSensor;
                if (sensor != null)
                {
                    deviceTitel = sensor.ConnectDeviceTitel;
                    if (deviceTitel != null)
                    {
                        AppHelperlSensorData helperlSensorData = new AppHelperlSensorData(deviceTitel.port.Wert, deviceTitel.shortAddress.Wert, deviceTitel.channel.Wert);
                        sensorContainer.Add(helperlSensorData);
                    }
                }
            }

            if (sensorContainer.Count == 0)
            {
                error.AddError("No sensor in the twilight.", this);
                return false;
            }

            // variablenliste
            string variableArray = this.GenerateGetArrayName();

            // ---------------------
            bralatixData.AddBralatixSourceLine(0, "");
            // The loop body queries every sensor, drives this action's relays, adds relay feedback
            // and then the claimed actions, waits one sensor interval and jumps back to Loop.
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Twilight-Loop: " + this.titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + this.GenerateGetSignalEventListName());
            // The local result array gets its highest index, (sensor count × 2) − 1, set first.
            // For example, two sensors give index 3, one past the query slot of the second sensor
            // at index 2.
            string resultVariable = "$local_Twa_" + StringUtil.Cleanup(this.titel.Text);
            string messuredVariableArray = variableArray + "[1]";
            int messureVariableSize = (sensorContainer.Count * 2) - 1;
            bralatixData.AddBralatixSourceLine(tab, resultVariable + "[" + messureVariableSize.ToString() + "] = 0");
            bralatixData.AddBralatixSourceLine(tab, "");

            bralatixData.AddBralatixSourceLine(0, "Loop:");


            // The array element variableArray[1] is passed as parResultVariable and the local
            // array as parSensorVariable. The queries therefore write into the local array, and
            // CopySensorReply combines them into variableArray[1].
            HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, messuredVariableArray, resultVariable);   // resultVariable, messuredVariableArray

            // nur die relay ausgänge
            byte mask = this.HelperGetRelayMask();
            // A relay mask of 0 means no relay output, and generation fails after the loop header
            // has already been written.
            if (mask == 0)
            {
                error.AddError("No relay output connected", this);
                return false;
            }

            bralatixData.AddBralatixSourceLine(tab, "TwilightRelay( " + variableArray + "[], " + mask.ToString() + " )");

            this.HelperAddRelayFeedbackBralatix(tab, bralatixData, error);

            // alle anderen twilight actions mit gleicher variableArray
            if (this.generateSubList != null)
            {
                // Each claimed action reads this action's measurement slot and calls TwilightRelay
                // with its own array and mask. The first one that fails stops generation.
                for (int i = 0; i < this.generateSubList.Count; i++)
                {
                    AppAction_TwilightCondition_LightList listTwi = this.generateSubList[i] as AppAction_TwilightCondition_LightList;
                    if (listTwi != null)
                    {
                        if (!listTwi.HelperAddOnlyAction(bralatixData, tab, messuredVariableArray, error))
                            return false;
                    }
                    else
                    {
                        AppAction_TwilightCondition_Relay relayTwi = this.generateSubList[i] as AppAction_TwilightCondition_Relay;
                        if (relayTwi != null)
                        {
                            if (!relayTwi.HelperAddOnlyAction(bralatixData, tab, messuredVariableArray, error))
                                return false;
                        }
                    }
                }
            }

            // The same 1..20 second clamp as in GenerateAddInitBralatix_Declaration, converted to
            // milliseconds for Delay.
            int intervall = Options.GetOptionByte("twilightSensorInterval");
            // The interval is multiplied by 1000. For example, a 5 s option becomes Delay( 5000 ).
            if ((intervall < 1) || (intervall > 20)) intervall = 1;
            intervall *= 1000;
            bralatixData.AddBralatixSourceLine(tab, "Delay( " + intervall.ToString() + " )");   // sensor delay

            bralatixData.AddBralatixSourceLine(tab, "Jump( Loop )");

            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }

        //------------------------------------------------------------------------------------
        void HelperAddSensorQuerySequence(List<AppHelperlSensorData> parSensorContainer, BralatixData bralatixData, byte tab, string parResultVariable, string parSensorVariable)
        {
            AppHelperlSensorData helperlSensorData = null;

            // Each sensor gets a group prepare, a Query into slot i × 2 and two Send3Byte frames.
            // The address byte is the short address shifted left with bit 0 set, so address 5
            // becomes 11.
            for (byte i = 0; i < parSensorContainer.Count; i++)
            {
                helperlSensorData = parSensorContainer[i];
                if (helperlSensorData != null)
                {
                    {
                        string port = AppUtil.PortToBralatixConst(helperlSensorData.port);
                        byte daliAddress = (byte)(helperlSensorData.address << 1 | 0x01);
                        bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + port + ", 2 )");
                        bralatixData.AddBralatixSourceLine(tab, "Query( " + port + ", " + parSensorVariable + "[" + (i * 2).ToString() + "] )");
                        // IEC sensors put the channel before the command byte. The other sensors
                        // put the command byte before the channel.
                        if (helperlSensorData.flagTypeIec)
                        {
                            bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + daliAddress.ToString() + ", " + helperlSensorData.channel.ToString() + ", 0x8C, 4 )  //IEC");
                            bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + daliAddress.ToString() + ", " + helperlSensorData.channel.ToString() + ", 0x8D, 1 )  //IEC ");
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + daliAddress.ToString() + ", 0xC1, " + helperlSensorData.channel.ToString() + ", 4 )");
                            bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + daliAddress.ToString() + ", 0xC2, " + helperlSensorData.channel.ToString() + ", 1 )");
                        }
                    }
                }
            }

            // After all queries, one CopySensorReply call passes the result element, the query
            // array, the constant 15 and the sensor count.
            bralatixData.AddBralatixSourceLine(tab, "CopySensorReply( " + parResultVariable + ", " + parSensorVariable + "[], " + 15.ToString() + ", " + parSensorContainer.Count.ToString() + " )");
        }

        //------------------------------------------------------------------------------------
        public bool HelperAddOnlyAction(BralatixData bralatixData, byte tab, string parResultVariable, ErrorContainer error)
        {
            // nur die relay ausgänge
            byte mask = this.HelperGetRelayMask();
            // A claimed action without relay outputs fails the whole generation, the same way the
            // lead action does.
            if (mask == 0)
            {
                error.AddError("No relay output connected", this);
                return false;
            }

            string variableArray = this.GenerateGetArrayName();
            string messuredVariableArray = variableArray + "[1]";
            bralatixData.AddBralatixSourceLine(tab, "");
            // The lead action's measurement is copied into this action's own slot [1] before
            // TwilightRelay runs on this action's argument array.
            bralatixData.AddBralatixSourceLine(tab, messuredVariableArray + " = " + parResultVariable);
            bralatixData.AddBralatixSourceLine(tab, "TwilightRelay( " + variableArray + "[], " + mask.ToString() + " )");

            return true;
        }

        //------------------------------------------------------------------------------------
        public override bool GenerateHelper_ExistSignalEventBralatix(string action)
        {          
            // Always returns false, whatever action is passed.
            return false;
        }

        //------------------------------------------------------------------------------------
        AppAction_Pir_Relay GetPirRelay()
        {
            // Searches this action's outputs in order and returns the first PIR relay action
            // attached to any of them. It returns null when there is none.
            for (int i = 0; i < this.Count; i++)
            {
                AppOutput output = this.GetElement(i) as AppOutput;
                if (output != null)
                {
                    AppAction_Pir_Relay appPirRelay = output.UserGetElementByXmlName("AppAction_Pir_Relay") as AppAction_Pir_Relay;
                    if (appPirRelay != null)
                    {
                        return appPirRelay;
                    }
                }
            }

            return null;
        }

        //------------------------------------------------------------------------------------
        public double HelperCalculateCalibratonValueLimit()
		{
            // The limit falls as the reference or the geometry factor rises. It is rounded to one
            // decimal, and Check compares the calibration value against it.
            double limitValue =  System.Math.Round(98d / ((this.referenceLightValue.Wert * 1.2d / 100) * (1d + this.geometryFactor.Wert)), 1);

            return limitValue;
        }
	}
}
