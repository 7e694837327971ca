/*
 * Holds the settings of one lighting scene: a level, a colour temperature, red, green, blue and
 * white channels, used and changeable flags and a scene number. Each value is a data item bound to
 * a descriptor from a single static list, which InitClass builds once and Init reads for every
 * instance. The scene finds its output by scanning its user elements and its device title by XML
 * name. The output's supported-scene flags decide which values get display strings.
 * AddChangeItemForActualValue turns the stored values into change items for that output, either
 * directly on real control gear or through a mix output.
 */
using Common;
using DaliCommunication;
using System;
using System.ComponentModel;
using System.Text;

namespace DaliApplication
{
    public class AppScene : ElementDataItems
    {
        /// <summary>
        /// Descriptor list shared by all scenes, built lazily by InitClass. Init reads it, and
        /// FillDataItemDiscriptorList hands it on. Some descriptors, such as "titel", "outputTitel"
        /// and "colour", get no data item here and are answered only by GetDataItemStringObject.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;


        /// <summary>
        /// Scene dimming level, set as a percentage through SetDataItem. When invalid it is shown
        /// as "no change" and left out of direct gear change items.
        /// </summary>
        public ValidDouble level;
        public ValidDouble colorTemperature;
        public ValidByte colorRGB_Red;
        public ValidByte colorRGB_Green;
        public ValidByte colorRGB_Blue;
        public ValidByte colorRGB_White;

        public ValidBool used;
        public ValidBool changeable;
        public ValidByte sceneNumber;

        /// <summary>
        /// Comes from the attached DeviceTitel element. Without one, the result is an empty
        /// ValidString rather than null, so callers can read it unchecked.
        /// </summary>
        [Browsable(false)]
        public override ValidString Titel
        {
            get
            {
                if (ConnectDeviceTitel != null)
                {
                    return ConnectDeviceTitel.Titel;
                }
                return new ValidString();
            }
        }
        /// <summary>
        /// When no output is connected this is Nothing. Then the level, colour temperature and
        /// colour cases of GetDataItemStringObject all fall through to null.
        /// </summary>
        [Browsable(false)]
        public TypeSupportedScenes SupportedScenes
        {
            get
            {
                AppOutput output = ConnectOutput;
                if (output != null)
                {
                    return output.SupportedScenes;
                }
                return TypeSupportedScenes.Nothing;
            }
        }

        /// <summary>
        /// Returns the first user element, in index order, that is an AppOutput, or null if there
        /// is none. It scans the list again on every read, so AddChangeItemForActualValue repeats
        /// the scan for each cast it tries.
        /// </summary>
        [Browsable(false)]
        public AppOutput ConnectOutput
        {
            get
            {
                int anz = UserCount;
                for(int i=0; i< anz; i++)
                {
                    AppOutput output = UserGetElement(i) as AppOutput;
                    if (output != null)
                    {
                        return output;
                    }
                }
                return null;
            }
        }
        [Browsable(false)]
        public DeviceTitel ConnectDeviceTitel
        {
            get
            {
                return GetElementByXmlName("DeviceTitel") as DeviceTitel;
            }
        }


        /// <summary>
        /// A MiredMix output gives its group warm temperature first. Otherwise real control gear
        /// with device-type element 8 is used. Mired is a reciprocal scale, so the physical maximum
        /// mired gives the warmest end. If neither source gives a valid value, 1000 is returned.
        /// </summary>
        public double MinWarmColourTemp
        {
            get
            {
                AppOutput_MiredMix output = UserGetElementByXmlName("AppOutput_MiredMix") as AppOutput_MiredMix;
                if (output != null)
                {
                    return output.ParGroupWarmTemperature;
                }

                AppOutput_BLGear outputGear = UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
                if (outputGear != null)
                {
                    DaliControlGear.ControlGear controlGear = outputGear.RealControlGear;
                    if (controlGear != null)
                    {
                        DaliControlGear.ControlGear209 cgInstance = controlGear.GetDeviceTypeElement(8) as DaliControlGear.ControlGear209;
                        if (cgInstance != null)
                        {
                            if (cgInstance.p209_PhysMaxMired.Valid)
                            {
                                return DaliUtil.MiredToColourTemperature(cgInstance.p209_PhysMaxMired.Wert);
                            }
                        }
                    }
                }
                return 1000;
            }
        }
        /// <summary>
        /// Mirrors MinWarmColourTemp, but reads the group cold temperature or the physical minimum
        /// mired, which is the cold end of the reciprocal scale. The fallback is 30000.
        /// </summary>
        public double MaxCouldColourTemp
        {
            get
            {
                AppOutput_MiredMix output = UserGetElementByXmlName("AppOutput_MiredMix") as AppOutput_MiredMix;
                if (output != null)
                {
                    return output.ParGroupCouldTemperature;
                }

                AppOutput_BLGear outputGear = UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
                if (outputGear != null)
                {
                    DaliControlGear.ControlGear controlGear = outputGear.RealControlGear;
                    if (controlGear != null)
                    {
                        DaliControlGear.ControlGear209 cgInstance = controlGear.GetDeviceTypeElement(8) as DaliControlGear.ControlGear209;
                        if (cgInstance != null)
                        {
                            if (cgInstance.p209_PhysMinMired.Valid)
                            {
                                return DaliUtil.MiredToColourTemperature(cgInstance.p209_PhysMinMired.Wert);
                            }
                        }
                    }
                }
                return 30000;
            }
        }

        /// <summary>
        /// Runs only while the list is null, so repeated calls add nothing twice. The widths (150
        /// or 75) and resource ids are passed to each descriptor as they stand.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("outputTitel", "IDS_P_OutputTitle", 150));  
                dataItemList.list.Add(new DataItemDiscriptor("used", 150));
                dataItemList.list.Add(new DataItemDiscriptor("changeable", 150));
                dataItemList.list.Add(new DataItemDiscriptor("sceneNumber", 150));

                dataItemList.list.Add(new DataItemDiscriptor("level", "IDS_P_Level", 75));
                dataItemList.list.Add(new DataItemDiscriptor("colourTemperature", "IDS_P_ColorTemperature", 75));
                dataItemList.list.Add(new DataItemDiscriptor("levelDontChange", "IDS_PropertyLevelDontChange", 75));
                dataItemList.list.Add(new DataItemDiscriptor("colourTemperatureDontChange", "IDS_PropertyColourTemperatureDontChange", 75));

                dataItemList.list.Add(new DataItemDiscriptor("colourRGB_Red", 75));
                dataItemList.list.Add(new DataItemDiscriptor("colourRGB_Green", 75));
                dataItemList.list.Add(new DataItemDiscriptor("colourRGB_Blue", 75));
                dataItemList.list.Add(new DataItemDiscriptor("colourRGB_White", 75));
                dataItemList.list.Add(new DataItemDiscriptor("colourRGBDontChange", 75));

                dataItemList.list.Add(new DataItemDiscriptor("colour", 75));
            }
        }
        /// <summary>
        /// Builds this instance's data items from the shared descriptors and registers them in
        /// dataItems, calling InitClass first if needed. Level starts valid at 100, colour
        /// temperature at 4000 and RGBW at 255,0,0,0. Used, changeable and sceneNumber get no
        /// starting value here.
        /// </summary>
        public void Init()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppScene";
            name = "IDS_Scene";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this); dataItems.Add(guid);

            used = new ValidBool(dataItemList.GetDataItemByName("used"), this); dataItems.Add(used);
            changeable = new ValidBool(dataItemList.GetDataItemByName("changeable"), this); dataItems.Add(changeable);
            sceneNumber = new ValidByte(dataItemList.GetDataItemByName("sceneNumber"), this); dataItems.Add(sceneNumber);

            level = new ValidDouble(dataItemList.GetDataItemByName("level"), this);
            level.ValidWert = 100;

            dataItems.Add(level);
            colorTemperature = new ValidDouble(dataItemList.GetDataItemByName("colourTemperature"), this);
            colorTemperature.ValidWert = 4000;
            dataItems.Add(colorTemperature);

            colorRGB_Red = new ValidByte(dataItemList.GetDataItemByName("colourRGB_Red"), this);
            colorRGB_Red.ValidWert = 255;
            dataItems.Add(colorRGB_Red);

            colorRGB_Green = new ValidByte(dataItemList.GetDataItemByName("colourRGB_Green"), this);
            colorRGB_Green.ValidWert = 0;
            dataItems.Add(colorRGB_Green);

            colorRGB_Blue = new ValidByte(dataItemList.GetDataItemByName("colourRGB_Blue"), this);
            colorRGB_Blue.ValidWert = 0;
            dataItems.Add(colorRGB_Blue);

            colorRGB_White = new ValidByte(dataItemList.GetDataItemByName("colourRGB_White"), this);
            colorRGB_White.ValidWert = 0;
            dataItems.Add(colorRGB_White);
        }

        /// <summary>
        /// Every constructed scene, including clones from MakeClone, goes through Init, so the
        /// value fields are never null after construction.
        /// </summary>
        public AppScene()
        {
            Init();
        }

        public override string TitelBase
        {
            get
            {
                return "Scene";
            }
        }
   
        /// <summary>
        /// A value change to colour temperature, red, green or blue on this scene also raises a
        /// "colour" change. Anything that shows the combined colour column therefore refreshes too.
        /// The original message still goes to the base afterwards.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {

            if(message.element == this)
            {
                if(message.type == TypeMessage.ChangeValue)
                {
                    string name = message.name;
                    if (name == "colourTemperature" ||
                        name == "colourRGB_Red" ||
                        name == "colourRGB_Green" ||
                        name == "colourRGB_Blue" )
                    {
                        SendChangeMessage("colour");
                    }
                }
            }

            base.SendMessage(message);
        }

        /// <summary>
        /// Adds this class's descriptors only when deep is between 1 and deepMax. At depth 0, or
        /// beyond deepMax, only the base contributes.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Returns null for a null descriptor, and for any handled case whose condition does not
        /// apply. Names this class does not handle go to the base.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }
            switch(discriptor.Name)
            {
                case "titel":
                    return Titel.ToStringObject();

                case "outputTitel":
                    AppOutput output = ConnectOutput;
                    if (output != null)
                    {
                        return new StringObject(output.Titel.Text);
                    }
                    break;

                // Needs the Level flag. A valid level is shown as a percent string; an invalid one
                // is shown as the "no change" resource text.
                case "level":
                    if((SupportedScenes & TypeSupportedScenes.Level) == TypeSupportedScenes.Level)
                    {
                        if (level.Valid)
                        {
                            return new StringObject(StringUtil.DoubleToProzentStringLevel(level.Wert));
                        }
                        else
                        {
                            return new StringObject(Resource.GetString("IDS_V_NoChange"));
                        }
                    }
                    break;

                case "colourTemperature":
                    if ((SupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
                    {
                        if (colorTemperature.Valid)
                        {
                            return new StringObject(StringUtil.DoubleToColourTemperaturString(colorTemperature.Wert));
                        }
                        else
                        {
                            return new StringObject(Resource.GetString("IDS_V_NoChange"));
                        }
                    }
                    break;

                // Precedence runs colour temperature, then RGB, then RGBW. For example, an output
                // flagged for both ColourTemperature and RGB shows only the temperature. Unlike
                // the colourTemperature case, validity is not checked here.
                case "colour":
                    if ((SupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
                    {
                        return new StringObject(StringUtil.DoubleToColourTemperaturString(colorTemperature.Wert));
                    }
                    else if ((SupportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB)
                    {
                        return new StringObject(colorRGB_Red.Wert.ToString() + ":" + colorRGB_Green.ToString() + ":" + colorRGB_Blue.ToString());
                    }
                    else if ((SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
                    {
                        // Reading the RGBW colour has a side effect: an invalid white channel is
                        // set to a valid 0 before formatting.
                        if (!this.colorRGB_White.Valid)
                        {
                            this.colorRGB_White.ValidWert = 0;
                        }
                        return new StringObject(colorRGB_Red.Wert.ToString() + ":" + colorRGB_Green.ToString() + ":" + colorRGB_Blue.ToString() + ":" + colorRGB_White.ToString());
                    }
                    break;

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }

        /// <summary>
        /// Produces "Scene: " followed by the output title, a space and the device title. Either
        /// title is left out when its element is missing, so the result can be just "Scene:  ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Scene: ");
            AppOutput output = ConnectOutput;
            if (output != null)
            {
                builder.Append(output.Titel.Text);
            }
            builder.Append(" ");
            if (ConnectDeviceTitel != null)
            {
                builder.Append(ConnectDeviceTitel.Titel.Text);
            }
            return builder.ToString();
        }


        /// <summary>
        /// Only "level" is handled. The text is parsed as a percentage and written back through
        /// valueString in the form DoubleToProzentString gives with argument 1, so the caller sees
        /// the normalised text. Every other name returns false, and parError is never set.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "level")
            {
                double wert = StringUtil.ProzentStringToDouble(valueString, true);
                valueString = StringUtil.DoubleToProzentString(wert, 1);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Parses level the same way as CheckDataItem and stores the result through ValidWert. It
        /// returns false for all other names without touching any field.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "level")
            {
                double wert = StringUtil.ProzentStringToDouble(valueString, true);
                level.ValidWert = wert;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hands the check to the first connected AppOutput, which may change colourTemperature
        /// through the ref. Returns false if there is no AppOutput.
        /// </summary>
        public bool CheckSceneColourTemperature(ref double colourTemperature)
        {
            int anz = UserCount;
            for (int i = 0; i < anz; i++)
            {
                AppOutput output = UserGetElement(i) as AppOutput;
                if (output != null)
                {
                    return output.CheckSceneColourTemperature(ref colourTemperature);
                }
            }
            return false;
        }

        /// <summary>
        /// Real control gear gets direct per-parameter items here. Mix outputs instead get the raw
        /// values and build their own items. Nothing is added when the container is null or no
        /// matching output is connected.
        /// </summary>
        public void AddChangeItemForActualValue(ChangeItemContainer parChangeItemContainer)
        {
            if (parChangeItemContainer != null)
            {
                AppOutput_BLGear outputBLGear = ConnectOutput as AppOutput_BLGear;
                if (outputBLGear != null)
                {
                    DaliControlGear.ControlGear controlGear = outputBLGear.RealControlGear;
                    if (controlGear != null)
                    {
                        // The level percent is mapped to a DALI value through the inverse dimming
                        // curve. A fadeTime item of 1 is added before the level item on the same
                        // gear.
                        if (this.level.Valid)
                        {
                            byte dali = DaliUtil.InverseDimmkurvePercentToDali(level.wert);
                            parChangeItemContainer.Add(new ChangeItem(controlGear, "fadeTime", 1));
                            parChangeItemContainer.Add(new ChangeItem(controlGear, "level", dali));
                        }
                        // Colour items need device-type element 8 cast to ControlGear209. Without
                        // it, only the level item above can be added.
                        DaliControlGear.ControlGear209 cgInstance = controlGear.GetDeviceTypeElement(8) as DaliControlGear.ControlGear209;
                        if (cgInstance != null)
                        {
                            TypeSupportedScenes supportScenes = outputBLGear.SupportedScenes;
                            // Colour temperature is checked on its own, so it can be added
                            // together with an RGB or RGBW item.
                            if ((supportScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
                            {
                                if (this.colorTemperature.Valid)
                                {
                                    UInt16 mired = DaliUtil.ColourTemperatureToMired(colorTemperature.Wert);
                                    parChangeItemContainer.Add(new ChangeItem(controlGear, "p209_ActualMired", mired));
                                }
                            }
                            // RGB is checked before RGBW and they are exclusive, so an output
                            // flagged for both gets only the RGB item. Channels are packed as
                            // R<<16 | G<<8 | B: red 255, green 0, blue 0 gives 0xFF0000 =
                            // 16711680.
                            if ((supportScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB)
                            {
                                if (this.colorRGB_Red.Valid && this.colorRGB_Green.Valid && this.colorRGB_Blue.Valid)
                                {
                                    int dali = (colorRGB_Red.Wert << 16) | (colorRGB_Green.Wert << 8) | colorRGB_Blue.Wert;
                                    parChangeItemContainer.Add(new ChangeItem(controlGear, "p209_ActualRgb", dali));
                                }
                            }
                            else if ((supportScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
                            {
                                // White goes into the top byte, above red, green and blue. For
                                // example, W=1, R=0, G=0, B=2 packs to 0x01000002.
                                if (this.colorRGB_Red.Valid && this.colorRGB_Green.Valid && this.colorRGB_Blue.Valid && this.colorRGB_White.Valid)
                                {
                                    int dali = (colorRGB_White.Wert<<24) | (colorRGB_Red.Wert << 16) | (colorRGB_Green.Wert << 8) | colorRGB_Blue.Wert;
                                    parChangeItemContainer.Add(new ChangeItem(controlGear, "p209_ActualRgbw", dali));
                                }
                            }
                        }

                    }
                }
                else
                {
                    // On this path, level, temperature and channel values are passed through Wert
                    // without any Valid check, unlike the gear path above.
                    AppOutput_MiredMix outputMiredMix = ConnectOutput as AppOutput_MiredMix;
                    if (outputMiredMix != null)
                    {
                        outputMiredMix.AddChangeItemForLevelAndColour(parChangeItemContainer, this.level.Wert, this.colorTemperature.Wert);
                    }
                    AppOutput_RgbMix outputRgbMix = ConnectOutput as AppOutput_RgbMix;
                    if (outputRgbMix != null)
                    {
                        outputRgbMix.AddChangeItemForLevelAndColour(parChangeItemContainer, this.level.Wert, this.colorRGB_Red.Wert, this.colorRGB_Green.Wert, this.colorRGB_Blue.Wert);
                    }
                    AppOutput_RgbwMix outputRgbwMix = ConnectOutput as AppOutput_RgbwMix;
                    if (outputRgbwMix != null)
                    {
                        outputRgbwMix.AddChangeItemForLevelAndColour(parChangeItemContainer, this.level.Wert, this.colorRGB_Red.Wert, this.colorRGB_Green.Wert, this.colorRGB_Blue.Wert,this.colorRGB_White.Wert);
                    }
                }

            }
        }

        /// <summary>
        /// The clone gets a fresh GUID and copies of the level and colour values. Used, changeable
        /// and sceneNumber keep whatever Init gave the new scene. The existing DeviceTitel element
        /// itself is added to the clone, not a copy.
        /// </summary>
        public override Element MakeClone(string copyExtension, Element parSystem)
        {
            AppScene newScene = new AppScene();
            Guid guid = Guid.NewGuid();
            newScene.guid.ValidText = guid.ToString();

            newScene.level.SetValidDouble = this.level;
            newScene.colorTemperature.SetValidDouble = this.colorTemperature;
            newScene.colorRGB_Red.SetValidByte = this.colorRGB_Red;
            newScene.colorRGB_Green.SetValidByte = this.colorRGB_Green;
            newScene.colorRGB_Blue.SetValidByte = this.colorRGB_Blue;
            newScene.colorRGB_White.SetValidByte = this.colorRGB_White;

            DeviceTitel devicetiTel = GetElementByXmlName("DeviceTitel") as DeviceTitel;
            if (devicetiTel != null)
            {
                newScene.Add(devicetiTel);
            }
            return newScene;

        }

        /// <summary>
        /// Copies only level, colour temperature and the four channels from parSzene, which must
        /// not be null. GUID, flags, scene number and connected elements stay unchanged.
        /// </summary>
        public void SetBySzene(AppScene parSzene)
        {

            this.level.SetValidDouble = parSzene.level;
            this.colorTemperature.SetValidDouble = parSzene.colorTemperature;
            this.colorRGB_Red.SetValidByte = parSzene.colorRGB_Red;
            this.colorRGB_Green.SetValidByte = parSzene.colorRGB_Green;
            this.colorRGB_Blue.SetValidByte = parSzene.colorRGB_Blue;
            this.colorRGB_White.SetValidByte = parSzene.colorRGB_White;

        }
    }
}
