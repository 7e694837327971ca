/*
 * Configures and generates controller script for an action that makes a light list follow daylight
 * measured by one or more light sensors. InitClass builds one shared descriptor table that all
 * instances use directly, and the constructor binds each setting to a validated field with a
 * default. SetLightControlList allows at most one such action per light list.
 * GenerateAddInitBralatix_Declaration fills a global array with the sensor range and the output
 * range, either levels or colour temperatures. GenerateAddEventList then writes an endless loop
 * that queries every sensor and calls the sun-follow command on the light list.
 */
namespace DaliApplication
{
    using System;
    using System.Collections.Generic;
    using Common;
    using Bralatix;
    using DaliCommunication;


    /// <summary>
    /// Maps a sensor range onto a level range or, when the lights support mired, onto a
    /// colour-temperature range.
    /// </summary>
    public class AppAction_SunFollow_LightList : AppAction
    {
        /// <summary>
        /// Built once by InitClass; unlike other actions, the instances look up their descriptors
        /// in this shared table directly.
        /// </summary>
        static private DataItemDiscriptorList dataItemListClass;

        public ValidString mode;
        public ValidDouble levelMin;
        public ValidDouble levelMax;
        public ValidDouble colourTemperatureMin;
        public ValidDouble colourTemperatureMax;
        public ValidDouble sensorValueMin;
        public ValidDouble sensorValueMax;
        public ValidString sensorCombination;


        /// <summary>
        /// Creates the table only while it is null; the three debug descriptors at the end are
        /// never bound to fields in this class.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemListClass == null)
            {
                DataItemDiscriptor temp = null;
                DataItemEditor_ListToString listeDropDown = null;

                dataItemListClass = new DataItemDiscriptorList();
                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

                temp = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
                listeDropDown = new DataItemEditor_ListToString(true);
                temp.DataItemEditor = listeDropDown;
                dataItemListClass.AddItem(temp);

                temp = new DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", TypeTranslation.ByList);
                listeDropDown = new DataItemEditor_ListToString(true);
                temp.DataItemEditor = listeDropDown;
                // The mode key "colourTemperatur" is spelled this way, and the tests in
                // FillDataItemDiscriptorList, the declaration and the event list compare against
                // that exact text.
                listeDropDown.AddItem("level", "IDS_V_LightLevel");
                listeDropDown.AddItem("colourTemperatur", "IDS_V_ColourTemperatur");
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("levelMin", "IDS_P_LevelMinSensor", "IDS_C_Default", false);
                temp.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("levelMax", "IDS_P_LevelMaxSensor", "IDS_C_Default", false);
                temp.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(temp);

                // Colour-temperature bounds are whole kelvin between 2000 and 10000; levels and
                // sensor values are percentages from 1 to 100.
                temp = new DataItemDiscriptor("colourTemperatureMin", "IDS_P_ColourTempMinSensor", "IDS_C_Default", 75);
                temp.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("colourTemperatureMax", "IDS_P_ColourTempMaxSensor", "IDS_C_Default", 75);
                temp.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("sensorValueMin", "IDS_P_SensorValueMin", "IDS_C_Default", false);
                temp.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("sensorValueMax", "IDS_P_SensorValueMax", "IDS_C_Default", false);
                temp.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("sensorCombination", "IDS_P_SensorCombination", "IDS_C_Default", TypeTranslation.ByList);
                listeDropDown = new DataItemEditor_ListToString(true);
                temp.DataItemEditor = listeDropDown;
                listeDropDown.AddItem("averageValue", "IDS_V_AverageValue");
                listeDropDown.AddItem("MinimalValue", "IDS_V_MinimalValue");
                dataItemListClass.AddItem(temp);

                temp = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
                dataItemListClass.list.Add(temp);

                temp = new DataItemDiscriptor("debugVariableArraySetPoint", "IDS_P_DebugVariableArraySetPoint", "IDS_C_Debug", true);
                dataItemListClass.list.Add(temp);
            }
        }


        /// <summary>
        /// The defaults map a sensor range of 10 % to 50 % onto a level range of 20 % to 100 %;
        /// both colour-temperature defaults are 3000 K.
        /// </summary>
        public AppAction_SunFollow_LightList() : base()
        {
            if (dataItemListClass == null)
            {
                InitClass();
            }

            xmlName = "AppAction_SunFollow_LightList";
            name = "IDS_N_ActionSunFollowLightList";

            guid = new ValidString(dataItemListClass.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemListClass.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            mode = new ValidString(dataItemListClass.GetDataItemByName("mode"), this);
            mode.ValidText = "level";
            dataItems.Add(mode);

            levelMin = new ValidDouble(dataItemListClass.GetDataItemByName("levelMin"), this);
            levelMin.ValidWert = 20.0;
            dataItems.Add(levelMin);

            levelMax = new ValidDouble(dataItemListClass.GetDataItemByName("levelMax"), this);
            levelMax.ValidWert = 100.0;
            dataItems.Add(levelMax);

            colourTemperatureMin = new ValidDouble(dataItemListClass.GetDataItemByName("colourTemperatureMin"), this);
            colourTemperatureMin.ValidWert = 3000.0;
            dataItems.Add(colourTemperatureMin);

            colourTemperatureMax = new ValidDouble(dataItemListClass.GetDataItemByName("colourTemperatureMax"), this);
            colourTemperatureMax.ValidWert = 3000.0;
            dataItems.Add(colourTemperatureMax);

            sensorValueMin = new ValidDouble(dataItemListClass.GetDataItemByName("sensorValueMin"), this);
            sensorValueMin.ValidWert = 10.0;
            dataItems.Add(sensorValueMin);

            sensorValueMax = new ValidDouble(dataItemListClass.GetDataItemByName("sensorValueMax"), this);
            sensorValueMax.ValidWert = 50.0;
            dataItems.Add(sensorValueMax);

            sensorCombination = new ValidString(dataItemListClass.GetDataItemByName("sensorCombination"), this);
            sensorCombination.ValidText = "averageValue";
            dataItems.Add(sensorCombination);
        }

        public override string TitelBase
        {
            get
            {
                return "ActSunF";
            }
        }

        /// <summary>
        /// Acts only within the depth window 1..deepMax, but always calls the base class. Mode is
        /// offered only when the lights support mired, and each sensor bound is shown next to its
        /// matching output bound, colour temperature or level. Sensor combination appears only with
        /// more than one coupler light sensor.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    DataItemDiscriptor tempCon = null;
                    bool miredSupport = this.CheckMiredSupported();

                    tempCon = GetDataItemDescriptorOtherActionConnection(dataItemListClass);
                    if (tempCon != null)
                    {
                        list.AddItem(tempCon);
                    }

                    if (miredSupport == true)
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("mode"));
                    }

                    list.AddItem(dataItemListClass.GetDataItemByName("sensorValueMin"));
                    if ((miredSupport == true) && (mode.Text == "colourTemperatur"))
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("colourTemperatureMin"));
                    }
                    else
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("levelMin"));
                    }

                    list.AddItem(dataItemListClass.GetDataItemByName("sensorValueMax"));
                    if ((miredSupport == true) && (mode.Text == "colourTemperatur"))
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("colourTemperatureMax"));
                    }
                    else
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("levelMax"));
                    }

                    if (UserCountOfXmlName("AppInput_CouplerLightSensor") > 1)
                    {
                        list.AddItem(dataItemListClass.GetDataItemByName("sensorCombination"));
                    }
                }
                else
                {
                    list.AddList(dataItemListClass);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            return "Sunlight Follow " + titel.Text;
        }

        /// <summary>
        /// The clone gets a fresh GUID and copies of every setting; its title is changed only when
        /// a copy extension is given, through the application's action container or, failing that,
        /// this action's own container.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_SunFollow_LightList tempClone = new AppAction_SunFollow_LightList();

            Guid guid = Guid.NewGuid();
            tempClone.guid.ValidText = guid.ToString();
            tempClone.mode.SetValidString = this.mode;
            tempClone.levelMin.SetValidDouble = this.levelMin;
            tempClone.levelMax.SetValidDouble = this.levelMax;
            tempClone.colourTemperatureMin.SetValidDouble = this.colourTemperatureMin;
            tempClone.colourTemperatureMax.SetValidDouble = this.colourTemperatureMax;
            tempClone.sensorValueMin.SetValidDouble = this.sensorValueMin;
            tempClone.sensorValueMax.SetValidDouble = this.sensorValueMax;
            tempClone.sensorCombination.SetValidString = this.sensorCombination;

            if (parCopyExtension != null)
            {
                AppActionContainer tempActionContainer = null;
                AppApplication tempApp = parSystem as AppApplication;
                if (tempApp != null)
                {
                    tempActionContainer = tempApp.actionContainer;
                }
                else
                {
                    tempActionContainer = ActionContainer;
                }
                if (tempActionContainer != null)
                {
                    tempActionContainer.ChangeTitel(tempClone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }

            return tempClone;
        }

        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        /// <summary>
        /// Rejects a light list that another sun-follow action has already claimed and records an
        /// error; otherwise it claims the list by setting a back-reference on it.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            if (parLightControlList.actionSunFollow == null)
            {
                lightControlList = parLightControlList;
                lightControlList.actionSunFollow = this;
                return true;
            }
            else
            {
                parError.AddError("Double sun follow function", this);
            }

            return false;
        }

        /// <summary>
        /// Always passes; nothing is checked here.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            return true;
        }

        public override void GenerateInit()
        {
            //nicht benötigt
        }

        public override string GenerateGetArrayName()
        {
            return "$global_" + StringUtil.Cleanup(titel.Text);
        }

        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel?.ToString());
        }

        /// <summary>
        /// Fills the array named after the title: [0] is 0 (stop), [2] holds the event list id, [3]
        /// and [4] hold the sensor bounds, [5] and [6] hold the output bounds, and [7] and [8] hold
        /// the constants 1 and 0. [1] is left here and is used by GenerateAddEventList.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            byte wertByte;
            short wertShort;
            ushort wertUshort;

            string variable = GenerateGetArrayName();

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//SunFollow-Liste: " + titel?.ToString());
            bralatixData.AddBralatixSourceLine(tab, variable + "[0] = 0" + "   " + "//Stop");

            string tempE = GenerateGetSignalEventListName();
            bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + variable + "[2], " + tempE + " )");

            // The sensor percentage is scaled to 0..32767 and truncated: 10 % gives 3276.7, stored
            // as 3276, and 50 % gives 16383.5, stored as 16383.
            wertShort = (short)((sensorValueMin.Wert * 32767) / 100.0);
            bralatixData.AddBralatixSourceLine(tab, variable + "[3] = " + wertShort.ToString());

            wertShort = (short)((sensorValueMax.Wert * 32767) / 100.0);
            bralatixData.AddBralatixSourceLine(tab, variable + "[4] = " + wertShort.ToString());

            // Mired support and the mode together choose between colour-temperature and level
            // bounds for [5] and [6].
            if ((CheckMiredSupported() == true) && (mode.Text == "colourTemperatur"))
            {
                if (colourTemperatureMin.Valid == true)
                {
                    wertUshort = DaliUtil.ColourTemperatureToMired(colourTemperatureMin.Wert);
                }
                else
                {
                    // An invalid lower colour temperature falls back to 3000 K; an invalid upper
                    // one falls back to 4000 K.
                    wertUshort = DaliUtil.ColourTemperatureToMired(3000);
                }
                bralatixData.AddBralatixSourceLine(tab, variable + "[5] = " + wertUshort.ToString());

                if (colourTemperatureMax.Valid == true)
                {
                    wertUshort = DaliUtil.ColourTemperatureToMired(colourTemperatureMax.Wert);
                }
                else
                {
                    wertUshort = DaliUtil.ColourTemperatureToMired(4000);
                }
                bralatixData.AddBralatixSourceLine(tab, variable + "[6] = " + wertUshort.ToString());
            }
            else
            {
                if (levelMin.Valid == true)
                {
                    wertByte = DaliUtil.InverseDimmkurvePercentToDali(levelMin.Wert);
                }
                else
                {
                    // Level bounds are mapped to DALI values through the inverse dimming curve,
                    // falling back to 20 % and 100 % when a field is invalid.
                    wertByte = DaliUtil.InverseDimmkurvePercentToDali(20);
                }
                bralatixData.AddBralatixSourceLine(tab, variable + "[5] = " + wertByte.ToString());

                if (levelMax.Valid == true)
                {
                    wertByte = DaliUtil.InverseDimmkurvePercentToDali(levelMax.Wert);
                }
                else
                {
                    wertByte = DaliUtil.InverseDimmkurvePercentToDali(100);
                }
                bralatixData.AddBralatixSourceLine(tab, variable + "[6] = " + wertByte.ToString());
            }

            bralatixData.AddBralatixSourceLine(tab, variable + "[7] = " + "1");    //Wert 1
            bralatixData.AddBralatixSourceLine(tab, variable + "[8] = " + "0");    //Wert 0

            return true;
        }

        /// <summary>
        /// Always true: this action always brings its own event list.
        /// </summary>
        public override bool GenerateExistInlineEventBralatix()
        {
            return true;
        }

        /// <summary>
        /// Needs a light list and at least one sensor; otherwise it records an error and writes
        /// nothing. It collects each coupler light sensor that has a connected device, then writes
        /// an event list that clears one result slot and loops for ever: query the sensors, then
        /// call the sun-follow command.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            byte tab = 2;

            List<AppHelperlSensorData> sensorContainer = new List<AppHelperlSensorData>();

            if (lightControlList == null)
            {
                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
                return false;
            }

            string arrayGearLightList = lightControlList.GenerateGetArrayName();

            foreach (UserItem oneUser in this.user)
            {
                AppInput_CouplerLightSensor sensor = oneUser.user as AppInput_CouplerLightSensor;
                if (sensor != null)
                {
                    DeviceTitel device = sensor.ConnectDeviceTitel;
                    if (device != null)
                    {
                        bool sensorLight = false;

                        // The fourth value of each sensor entry is true only when the sensor has a
                        // real control instance.
                        if (sensor.RealControlInstance != null)
                        {
                            sensorLight = true;
                        }

                        AppHelperlSensorData tempContainer = new AppHelperlSensorData(device.port.Wert, device.shortAddress.Wert, device.channel.Wert, sensorLight);

                        sensorContainer.Add(tempContainer);
                    }
                }
            }

            if (sensorContainer.Count == 0)  //Keine Sensoren --> kann wegfallen
            {
                error.AddError("No sensor in the sun follow function.", this);
                return false;
            }


            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//SunFollow-Loop: " + titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

            string resultVariable = "$local_" + "Sfo_" + StringUtil.Cleanup(titel.Text);
            string sensorVariable = GenerateGetArrayName() + "[1]";

            // The slot cleared is the last of two per sensor: with 3 sensors that is index 5.
            int counter = sensorContainer.Count * 2 - 1;
            bralatixData.AddBralatixSourceLine(tab, resultVariable + "[" + counter.ToString() + "] = " + "0");


            bralatixData.AddBralatixSourceLine(tab, "");

            // The label is the jump target at the end, so the query and follow steps repeat until
            // the event list itself is stopped.
            bralatixData.AddBralatixSourceLine(0, "Loop:");

            // The sensor variable is passed in the slot the helper names parResultVariable, and
            // the result variable in the slot it names parSensorVariable.
            this.HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, sensorVariable, resultVariable);

            // The same mired check and mode test appear in FillDataItemDiscriptorList and
            // GenerateAddInitBralatix_Declaration. All three must agree, or the declared bounds would
            // not match the follow call.
            if ((CheckMiredSupported() == true) && (mode.Text == "colourTemperatur"))
            {
                bralatixData.AddBralatixSourceLine(tab, "LightControlListSunFollow( " + arrayGearLightList + "[], 1 )");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "LightControlListSunFollow( " + arrayGearLightList + "[] )");
            }

            bralatixData.AddBralatixSourceLine(tab, "Jump( Loop )");

            bralatixData.AddBralatixSourceLine(0, "EndList");


            return true;
        }

        /// <summary>
        /// For each sensor it writes a group-send preparation, a query into every second slot (0,
        /// 2, 4 ...) of the variable passed as parSensorVariable, and two three-byte frames. It
        /// finishes with one CopySensorReply that receives the sensor count.
        /// </summary>
        private void HelperAddSensorQuerySequence(List<AppHelperlSensorData> parSensorContainer, BralatixData bralatixData, byte tab, string parResultVariable, string parSensorVariable)
        {//Sensorabfrage Sequenz
            AppHelperlSensorData tempData = null;
            bool countOfOfflineChannel = Application.autoConfiguration.Wert;

            for (byte count = 0; count < parSensorContainer.Count; count++)
            {
                tempData = parSensorContainer[count];
                if (tempData != null)
                {
                    string portArray = AppUtil.PortToBralatixConst(tempData.port);
                    // The address is shifted up one bit and its lowest bit is set: address 5 gives
                    // 11.
                    byte shortAddress = (byte)((tempData.address << 1) | 1);

                    bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + portArray + ", 2 )");
                    bralatixData.AddBralatixSourceLine(tab, "Query( " + portArray + ", " + parSensorVariable + "[" + (count * 2).ToString() + "] )");

                    // The flag only changes how the frames are laid out: with it set, the channel
                    // comes before the command byte, otherwise the channel follows it.
                    if (tempData.flagTypeIec == true)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portArray + ", " + shortAddress.ToString() + ", " + tempData.channel.ToString() + ", " + "0x8C, " + "4 )  //IEC");
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portArray + ", " + shortAddress.ToString() + ", " + tempData.channel.ToString() + ", " + "0x8D, " + "1 )  //IEC ");
                    }
                    else
                    {
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portArray + ", " + shortAddress.ToString() + ", " + "0xC1, " + tempData.channel.ToString() + ", " + "4 )");
                        bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portArray + ", " + shortAddress.ToString() + ", " + "0xC2, " + tempData.channel.ToString() + ", " + "1 )");
                    }
                }
            }

            bralatixData.AddBralatixSourceLine(tab, "CopySensorReply( " + parResultVariable + ", " + parSensorVariable + "[], 15, " + parSensorContainer.Count.ToString() + " )");
        }


        /// <summary>
        /// Adds the "regulation" type id to the given container; a null container is ignored.
        /// </summary>
        public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
        {//Wird zu regulation hinzugefügt
            if (parStringContainer != null)
            {
                parStringContainer.Add("regulation");
            }
        }

    }//AppAction_SunFollow
};
