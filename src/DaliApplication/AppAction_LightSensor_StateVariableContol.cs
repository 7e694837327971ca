/*
 * Turns a light sensor reading into a state of a linked state variable by comparing it with up to
 * seven ascending percent thresholds. The number of thresholds in use is the state count minus
 * one, read from the AppInput_StateVariable behind the connected AppOutput_StateVariableControl.
 * That count decides which thresholds are edited, clamped, checked and emitted. SetDataItem clamps
 * thresholds between their neighbours, and Check reports a broken order. For Bralatix output, the
 * declaration fills a global threshold array, the init function queries the sensor once, and the
 * event list recomputes the state on each sensor signal, all using names derived from the title.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
    public class AppAction_LightSensor_StateVariableContol : AppAction
    {
        /// <summary>
        /// Thresholds in percent. Only thresholdValue_0 up to thresholdValue_(state count minus 2)
        /// are in use. The constructor defaults run 10, 20 and so on up to 70, so they start in
        /// ascending order.
        /// </summary>
        public Common.ValidDouble thresholdValue_0;
        public Common.ValidDouble thresholdValue_1;
        public Common.ValidDouble thresholdValue_2;
        public Common.ValidDouble thresholdValue_3;
        public Common.ValidDouble thresholdValue_4;
        public Common.ValidDouble thresholdValue_5;
        public Common.ValidDouble thresholdValue_6;
        
        /// <summary>
        /// Shared by all instances and built once on first use.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList = null;

        public override bool OnlySingleInput { get { return true; } }

        /// <summary>
        /// Every threshold gets a number editor limited to 0–100, with one decimal and a "%" unit.
        /// Does nothing once the list exists.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150)); 
                dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150)); 
                dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150)); 
                 
                Common.DataItemDiscriptor da;
                da = new Common.DataItemDiscriptor("thresholdValue_0", "IDS_P_ThresholdValue_0", "IDS_C_Default", 75);
                da.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(da); 
     
                da = new Common.DataItemDiscriptor("thresholdValue_1", "IDS_P_ThresholdValue_1", "IDS_C_Default", 75);
                da.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(da); 
                
                da = new Common.DataItemDiscriptor("thresholdValue_2", "IDS_P_ThresholdValue_2", "IDS_C_Default", 75);
                da.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(da); 
                
                da = new Common.DataItemDiscriptor("thresholdValue_3", "IDS_P_ThresholdValue_3", "IDS_C_Default", 75);
                da.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(da); 
                
                da = new Common.DataItemDiscriptor("thresholdValue_4", "IDS_P_ThresholdValue_4", "IDS_C_Default", 75);
                da.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(da); 
                
                da = new Common.DataItemDiscriptor("thresholdValue_5", "IDS_P_ThresholdValue_5", "IDS_C_Default", 75);
                da.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(da); 
                da = new Common.DataItemDiscriptor("thresholdValue_6", "IDS_P_ThresholdValue_6", "IDS_C_Default", 75);
                da.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(da); 
            }
        }

        /// <summary>
        /// All seven thresholds are always created and registered, whatever the state count, with
        /// ascending defaults from 10 to 70.
        /// </summary>
        public AppAction_LightSensor_StateVariableContol()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppAction_LightSensor_StateVariableContol";
            name = "IDS_N_ActionLightSensorStateVariableContol";
            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            
            thresholdValue_0 = new Common.ValidDouble(dataItemList.GetDataItemByName("thresholdValue_0"), this); thresholdValue_0.ValidWert = 10;
            dataItems.Add(thresholdValue_0);
            thresholdValue_1 = new Common.ValidDouble(dataItemList.GetDataItemByName("thresholdValue_1"), this); thresholdValue_1.ValidWert = 20;
            dataItems.Add(thresholdValue_1);
            thresholdValue_2 = new Common.ValidDouble(dataItemList.GetDataItemByName("thresholdValue_2"), this); thresholdValue_2.ValidWert = 30;
            dataItems.Add(thresholdValue_2);
            thresholdValue_3 = new Common.ValidDouble(dataItemList.GetDataItemByName("thresholdValue_3"), this); thresholdValue_3.ValidWert = 40;
            dataItems.Add(thresholdValue_3);
            thresholdValue_4 = new Common.ValidDouble(dataItemList.GetDataItemByName("thresholdValue_4"), this); thresholdValue_4.ValidWert = 50;
            dataItems.Add(thresholdValue_4);
            thresholdValue_5 = new Common.ValidDouble(dataItemList.GetDataItemByName("thresholdValue_5"), this); thresholdValue_5.ValidWert = 60;
            dataItems.Add(thresholdValue_5);
            thresholdValue_6 = new Common.ValidDouble(dataItemList.GetDataItemByName("thresholdValue_6"), this); thresholdValue_6.ValidWert = 70;
            dataItems.Add(thresholdValue_6);
        }

        public override string TitelBase { get { return "ActSensorStateVariable"; } }

        //================================================================================

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // onlyDefault is ignored here. The other-action-connection descriptor is added when
            // the base supplies one, followed by the thresholds in use.
            if (deep <= deepMax && deep > 0)
            {
                Common.DataItemDiscriptor d = GetDataItemDescriptorOtherActionConnection(dataItemList);
                if (d != null)
                    list.AddItem(d);

                // The subtraction is done in int. With 4 states the loop runs for j = 0, 1 and 2,
                // and a count of 0 gives -1, so no threshold is listed.
                for (byte j = 0; j < GetStateCount() - 1; j++)
                {
                    string thresholdValueName = "thresholdValue_" + j;
                    list.AddItem(dataItemList.GetDataItemByName(thresholdValueName));
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override bool SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            // The base stores the value first, and the switch below then pulls the stored
            // threshold back inside its neighbours. The returned flag is the base result, not
            // whether clamping happened.
            bool changed = base.SetDataItem(name, discriptor, ref valueString, ref parError);
            
            byte stateCount = GetStateCount();
            ValidDouble mod = null;
            double minVal = 0;
            double maxVal = 100;

            // A threshold's lower bound is its predecessor, or 0 for the first threshold. Its
            // upper bound is its successor only when that successor is in use (state count greater
            // than index plus 2), and 100 otherwise. With 3 states, thresholdValue_0 is capped by
            // thresholdValue_1, and thresholdValue_1 by 100.
            switch (discriptor.Name)
            {
                case "thresholdValue_0":
                {
                    mod = thresholdValue_0;
                    if (stateCount > 2)
                        maxVal = thresholdValue_1.Wert;
                    break;
                }
                case "thresholdValue_1":
                {
                    mod = thresholdValue_1;
                    minVal = thresholdValue_0.Wert;
                    if (stateCount > 3)
                        maxVal = thresholdValue_2.Wert;
                    break;
                }
                case "thresholdValue_2":
                {
                    mod = thresholdValue_2;
                    minVal = thresholdValue_1.Wert;
                    if (stateCount > 4)
                        maxVal = thresholdValue_3.Wert;
                    break;
                }
                case "thresholdValue_3":
                {
                    mod = thresholdValue_3;
                    minVal = thresholdValue_2.Wert;
                    if (stateCount > 5)
                        maxVal = thresholdValue_4.Wert;
                    break;
                }
                case "thresholdValue_4":
                {
                    mod = thresholdValue_4;
                    minVal = thresholdValue_3.Wert;
                    if (stateCount > 6)
                        maxVal = thresholdValue_5.Wert;
                    break;
                }
                case "thresholdValue_5":
                {
                    mod = thresholdValue_5;
                    minVal = thresholdValue_4.Wert;
                    if (stateCount > 7)
                        maxVal = thresholdValue_6.Wert;
                    break;
                }
                case "thresholdValue_6":
                {
                    mod = thresholdValue_6;
                    minVal = thresholdValue_5.Wert;
                    break;
                }
            }
            if (mod != null)
            {
                // Both bounds are exclusive, with a step of 0.1. With 4 states and thresholds 10,
                // 20, 30, setting thresholdValue_1 to 35 gives 29.9 and setting it to 5 gives
                // 10.1. The last check keeps a value pulled below zero at 0, for example when
                // maxVal is 0.05 and the result would be -0.05.
                if (mod.Wert <= minVal)
                    mod.Wert = minVal + 0.1;
                if (mod.Wert >= maxVal)
                    mod.Wert = maxVal - 0.1;
                if (mod.Wert < 0)
                    mod.Wert = 0;
            }
            return changed;
        }    

        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            // The clone gets a fresh guid and copies of all seven thresholds.
            AppAction_LightSensor_StateVariableContol action = new AppAction_LightSensor_StateVariableContol();

            Guid guid = Guid.NewGuid();
            action.guid.ValidText = guid.ToString();

            action.thresholdValue_0.SetValidDouble = thresholdValue_0;
            action.thresholdValue_1.SetValidDouble = thresholdValue_1;
            action.thresholdValue_2.SetValidDouble = thresholdValue_2;
            action.thresholdValue_3.SetValidDouble = thresholdValue_3;
            action.thresholdValue_4.SetValidDouble = thresholdValue_4;
            action.thresholdValue_5.SetValidDouble = thresholdValue_5;
            action.thresholdValue_6.SetValidDouble = thresholdValue_6;
            
            // The title goes through the container of parSystem when that is an application, or
            // else through this action's container. With parCopyExtension it becomes a copy
            // string; otherwise the plain title is set. Without a container the title is left
            // unchanged.
            AppActionContainer acontainer = null;
            AppApplication app = parSystem as AppApplication;
            if (app != null)
                acontainer = app.actionContainer;
            else
                acontainer = this.ActionContainer;

            if (acontainer != null)
            {
                if (parCopyExtension != null)
                    acontainer.ChangeTitel(action, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                else
                    acontainer.ChangeTitel(action, Titel.Text);
            }
            return action;
        }

        //=================================================================================

        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool ok = true;

            bool error = false;
            byte stateCount = GetStateCount();
            // A pair is compared only when both of its thresholds are in use. Equal values count
            // as wrong, so the thresholds must rise strictly. With 3 states only thresholdValue_0
            // < thresholdValue_1 is required.
            if (stateCount>2 && thresholdValue_0.Wert >= thresholdValue_1.Wert)
                error = true;
            if (stateCount>3 && thresholdValue_1.Wert >= thresholdValue_2.Wert)
                error = true;
            if (stateCount>4 && thresholdValue_2.Wert >= thresholdValue_3.Wert)
                error = true;
            if (stateCount>5 && thresholdValue_3.Wert >= thresholdValue_4.Wert)
                error = true;
            if (stateCount>6 && thresholdValue_4.Wert >= thresholdValue_5.Wert)
                error = true;
            if (stateCount>7 && thresholdValue_5.Wert >= thresholdValue_6.Wert)
                error = true;
            if (error == true)
            {
                // A single error is recorded however many pairs are out of order. It is tagged
                // with the connected regions and the state variable title.
                if (parError != null)
                {
                    string errorHeader = "Wrong threshold order";
                    parError.AddError(errorHeader, "Wrong threshold order", this, GetConnectedRegionsString(), GetStateVariableTitel());
                }
                ok = false;
            }

            // The base check runs as well, so its errors are collected even when the order is
            // wrong.
            if (!base.Check(parIncludeDevices, parError))
                    ok = false;
            return ok;
        }

        //=================================================================================

        public override string GenerateGetArrayName()
        {
            // The declaration, the init function and the event list all use this name, so they
            // refer to one array, and changing the title renames it.
            return StringUtil.Cleanup("$global_" + titel.Text);
        }

        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string listName = GenerateGetArrayName();
         
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Threshold list: " + titel?.ToString());
            // Array layout: [0] starts at 0 and is tested by the event list, [1] holds the
            // threshold count (3 with 4 states), and [2] onward hold the scaled thresholds.
            bralatixData.AddBralatixSourceLine(tab, listName + "[0] = 0" );
         
            short sollvalue;
            byte stateCount = GetStateCount();
            bralatixData.AddBralatixSourceLine(tab, listName + "[1] = " + (stateCount - 1).ToString());
            // Converts percent to 0..32767 and rounds with Math.Round's default round-to-even
            // rule. 10 gives 3277, 50 gives 16383.5 which rounds to 16384, and 70 gives 22937.
            // Entry [2] is written even when fewer than two states exist.
            sollvalue = (short)Math.Round((double)thresholdValue_0.Wert*32767/100);
            bralatixData.AddBralatixSourceLine(tab, listName + "[2] = " + sollvalue.ToString());
            // Threshold k goes to entry [k+2] only when the state count is at least k+2. With 4
            // states, entries [2] to [4] are written.
            if (stateCount>=3)
            {
                sollvalue = (short)Math.Round((double)thresholdValue_1.Wert*32767/100);
                bralatixData.AddBralatixSourceLine(tab, listName + "[3] = " + sollvalue.ToString());
            }
            if (stateCount>=4)
            {
                sollvalue = (short)Math.Round((double)thresholdValue_2.Wert*32767/100);
                bralatixData.AddBralatixSourceLine(tab, listName + "[4] = " + sollvalue.ToString());
            }
            if (stateCount>=5)
            {
                sollvalue = (short)Math.Round((double)thresholdValue_3.Wert*32767/100);
                bralatixData.AddBralatixSourceLine(tab, listName + "[5] = " + sollvalue.ToString());
            }
            if (stateCount>=6)
            {
                sollvalue = (short)Math.Round((double)thresholdValue_4.Wert*32767/100);
                bralatixData.AddBralatixSourceLine(tab, listName + "[6] = " + sollvalue.ToString());
            }
            if (stateCount>=7)
            {
                sollvalue = (short)Math.Round((double)thresholdValue_5.Wert*32767/100);
                bralatixData.AddBralatixSourceLine(tab, listName + "[7] = " + sollvalue.ToString());
            }
            if (stateCount>=8)
            {
                sollvalue = (short)Math.Round((double)thresholdValue_6.Wert*32767/100);
                bralatixData.AddBralatixSourceLine(tab, listName + "[8] = " + sollvalue.ToString());
            }
            return true;
        }

        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer parError)
        {
            // A temporary list holds the query: its element 0 is passed to Query, and the whole
            // list is passed to CopySensorReply.
            string tempListName = "$local_Temp_SensorQuery";

            AppInput_CouplerLightSensor inputSensor = UserGetElementByXmlName("AppInput_CouplerLightSensor") as AppInput_CouplerLightSensor;
            // Without a sensor input bound to a device, an error is recorded and false is returned
            // before any line is emitted.
            if (inputSensor == null || inputSensor.ConnectDeviceTitel == null)
            {
                if (parError != null)
                {
                    string errorHeader = "Sensor missing";
                    parError.AddError(errorHeader, "Sensor missing", this, GetConnectedRegionsString(), GetStateVariableTitel());
                }
                return false;
            }
            DaliCommunication.DeviceTitel deviceTitel = inputSensor.ConnectDeviceTitel;
            bool controlDevice = false;
            // A sensor with RealControlInstance is addressed with the control-device command form.
            if (inputSensor.RealControlInstance!=null)
                controlDevice = true;

            string port = AppUtil.PortToBralatixConst(deviceTitel.port.Wert);
            // The short address is shifted left with the low bit set, so address 5 becomes 11.
            byte shortAddress = (byte)((deviceTitel.shortAddress.Wert << 1) | 1);
            byte channel = deviceTitel.channel.Wert;


            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, tempListName + "[1] = 0" );
            bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + port +", 2 )");
            bralatixData.AddBralatixSourceLine(tab, "Query( " + port + ", " + tempListName + "[0] )");

            // Both branches send two commands. The control-device form puts the channel before the
            // opcode, and the other form puts the opcode before the channel.
            if (controlDevice)
            {
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + shortAddress.ToString() +
                                            ", " + channel.ToString() + ", 0x8C, 4 )  //IEC");
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + shortAddress.ToString() + 
                                            ", " + channel.ToString() + ", 0x8D, 1 )  //IEC ");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + shortAddress.ToString() + ", 0xC1, " + channel.ToString() + ", 4 )");
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + shortAddress.ToString() + ", 0xC2, " + channel.ToString() + ", 1 )");
            }

            // The reply goes into the global "<title>_input" list, which GenerateAddEventList also
            // reads as its sensor value.
            string inputListName = Common.StringUtil.Cleanup("$global_" + titel.Text + "_input");
            bralatixData.AddBralatixSourceLine(tab, "CopySensorReply( " + inputListName + ", " + tempListName + "[], 15, 1 )" );
  
            string varName = null;

            AppOutput_StateVariableControl outStateVariableControl = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
            if (outStateVariableControl != null)
            {                
                AppInput_StateVariable inStateVariable = outStateVariableControl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (inStateVariable != null)
                {
                    varName = inStateVariable.GenerateGetVariableName();
                    inStateVariable.GenerateGetEventListName();
                }
            }
            // Without a linked state variable, false is returned and no error is recorded. The
            // query lines emitted above remain in bralatixData.
            if (varName == null)
                return false;

            string arrayName = GenerateGetArrayName();
            // Computes the initial state from the threshold array and the first sensor reply.
            bralatixData.AddBralatixSourceLine(tab, "CalculateStateVariable( " + arrayName + "[], " + inputListName + ", " + varName + " )");

            return true;
        }
        
        //=================================================================================

        public override string GenerateGetSignalEventListName()
        {
            // Name of the event list emitted by GenerateAddEventList, derived from the title in
            // the same way as the array name.
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer parError)
        {
            string threshList = GenerateGetArrayName();
            string sensorValue = StringUtil.Cleanup("$global_" + titel.Text + "_input");
           
            string varName = null;
            string eventListName = null;
            // Event list bodies are indented by 2, and the header and EndList by 0.
            byte tab = 2;
            
            AppOutput_StateVariableControl outStateVariableControl = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
            if (outStateVariableControl != null)
            {                
                AppInput_StateVariable inStateVariable = outStateVariableControl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (inStateVariable != null)
                {
                    varName = inStateVariable.GenerateGetVariableName();
                    eventListName = inStateVariable.GenerateGetEventListName();
                }
            }
            // No event list is written unless both the state variable name and its event list name
            // are found.
            if (varName == null || eventListName == null)
                return false;

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Relay Update: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

                // Reads the new sensor value into the input list and traces it before and after
                // scaling.
                bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + sensorValue + " )");
                bralatixData.AddBralatixSourceLine(tab, "Trace( 1, " + sensorValue + " )");

                AppInput_CouplerLightSensor inputSensor = UserGetElementByXmlName("AppInput_CouplerLightSensor") as AppInput_CouplerLightSensor;
                // RealInputChannel is tested first, so a sensor with both set gets the 8, 7 shift.
                // With neither set, an error is recorded and false is returned, and the lines
                // emitted so far remain in bralatixData.
                if (inputSensor!=null && inputSensor.RealInputChannel!=null)
                {
                    bralatixData.AddBralatixSourceLine(tab, "ShiftSensorValueLeft( " + sensorValue + ", 8, 7 )");
                }
                else if (inputSensor!=null && inputSensor.RealControlInstance!=null)
                {
                    bralatixData.AddBralatixSourceLine(tab, "ShiftSensorValueLeft( " + sensorValue + ", 10, 5 )");
                }
                else
                {
                    if (parError != null)
                    {
                        string errorHeader = "Sensor missing";
                        parError.AddError(errorHeader, "Sensor missing", this, GetConnectedRegionsString(), GetStateVariableTitel());
                    }
                    return false;
                }
            bralatixData.AddBralatixSourceLine(tab, "Trace( 2, " + sensorValue + " )");
            // Recomputes the state from the same threshold array that the declaration filled.
            bralatixData.AddBralatixSourceLine(tab, "CalculateStateVariable( " + threshList + "[], " + sensorValue + ", " + varName + " )");

            // Restarts the state variable's event list only when threshold array element 0 is
            // nonzero at run time. The declaration in this class sets it to 0.
            bralatixData.AddBralatixSourceLine(tab, "If( " + threshList + "[0] != 0 )");
            bralatixData.AddBralatixSourceLine((byte)(tab+2), "ReStart( " + eventListName + " )");
            bralatixData.AddBralatixSourceLine(tab, "Endif");

            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
         }
        
        //=================================================================================

        private byte GetStateCount()
        {
            // Used by the helpers below: follows the output AppOutput_StateVariableControl to its
            // user AppInput_StateVariable. Returns 0 when either link is missing, which leaves no
            // thresholds in use.
            AppOutput_StateVariableControl outputStateVariableControl = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
            if (outputStateVariableControl != null)
            {
                AppInput_StateVariable inputStatVariable= outputStateVariableControl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (inputStatVariable != null)
                {
                    return (inputStatVariable.stateCount.Wert);
                }
            }
            return 0;
        }

        private string GetStateVariableTitel()
        {
            // Used to tag recorded errors. Returns an empty string when the chain is incomplete.
            AppOutput_StateVariableControl outputStateVariableControl = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
            if (outputStateVariableControl != null)
            {
                AppInput_StateVariable inputStatVariable= outputStateVariableControl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (inputStatVariable != null)
                {
                    return inputStatVariable.Titel.Text;
                }
            }
            return string.Empty;
        }

        private string GetStateLabel(int parStateId)
        {
            // Uses the same lookup path and returns the label of one state, or an empty string.
            AppOutput_StateVariableControl outputStateVariableControl = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
            if (outputStateVariableControl != null)
            {
                AppInput_StateVariable inputStatVariable = outputStateVariableControl.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
                if (inputStatVariable != null)
                {
                    return inputStatVariable.GetStateLabel(parStateId);
                }
            }
            return string.Empty;
        }
    }    
}
