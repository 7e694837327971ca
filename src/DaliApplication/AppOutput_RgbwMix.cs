/*
 * Models an RGBW mix light as an output that owns four AppAction_RgbwMix children. Each child
 * holds one AppOutput_BLGroupRgbwMix, with channel index 0 for red, 1 for green, 2 for blue and 3
 * for white. UpdateActionAndOutput builds this structure, GetRgbwGroup finds a channel by index,
 * and DestroyActionAndOutput tears it down. The scene and configuration methods split a total
 * level across the four groups in proportion to four colour bytes and hand each share to its
 * group. The descriptor list and the filter of connectable action types are static and are built
 * once by InitClass on first construction.
 */
using System;
using System.Text;
using System.ComponentModel;
using Common;
using Bralatix;
using DaliCommunication;

namespace DaliApplication
{
    public class AppOutput_RgbwMix : AppOutput_BL
    {
        /// <summary>
        /// Shared by all instances. InitClass builds it once, and it backs both the data items and
        /// the property lists.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        public ValidDouble levelSysFailure;
        public ValidString powerOnBehaviour;
        public ValidDouble levelPowerOn;
        public ValidUInt32 rgbPowerOn;
        public ValidBool linearDimmingCurve;
        /// <summary>
        /// Holds the names of action element types this output accepts as connections. InitClass
        /// fills it once.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        public override bool IsMixLight
        {
            get
            {
                return true;
            }
        }

        [Browsable(false)]
        public override TypeSupportedScenes SupportedScenes
        {
            get
            {
                return TypeSupportedScenes.Level | TypeSupportedScenes.RGBW;
            }
        }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        public override Common.ValidDouble LevelMin
        {
            get
            {
                double level = 0;
                // Takes the smallest valid LevelMin of the four channel groups. A missing group or
                // an invalid value makes the whole result null. Index 0 always seeds the minimum,
                // because a missing group 0 returns earlier.
                for (byte colorIndex = 0; colorIndex < 4; colorIndex++)
                {
                    AppOutput_BLGroupRgbwMix rgbwGroup = GetRgbwGroup(colorIndex);
                    if (rgbwGroup != null)
                    {
                        Common.ValidDouble validDouble = rgbwGroup.LevelMin;
                        if ((validDouble != null) && validDouble.Valid)
                        {
                            if (colorIndex == 0)
                            {
                                level = rgbwGroup.LevelMin.Wert;
                            }
                            else if (level > rgbwGroup.LevelMin.Wert)
                            {
                                level = rgbwGroup.LevelMin.Wert;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                // Results below 10 are scaled by ten. For example, groups with 3, 5, 4 and 6 give
                // a minimum of 3, which is reported as 30.
                if (level < 10.0d)
                {
                    level = level * 10.0d;
                }

                return new ValidDouble(level);
            }

        }

        public static new void InitClass()
        {
            // The list is built only once. InitClassDefault adds the common output items before
            // the mix-specific ones are appended.
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;
                DataItemEditor_ListToString editor = null;

                dataItemList = new DataItemDiscriptorList();
                AppOutput.InitClassDefault(dataItemList);

                discriptor = new DataItemDiscriptor("luminaireTitle", "IDS_P_LuminaireTitle", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("levelSysFailure", "IDS_P_LevelSysFailure", "IDS_C_Default", false);
                // Both the system-failure level and the power-on level accept 1 to 100 percent.
                discriptor.DataItemEditor = new DataItemEditor_Number(1.0d, 100.0d, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("levelPowerOn", "IDS_P_LevelPowerOn", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Number(1.0d, 100.0d, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("rgbPowerOn", "IDS_P_Rgb", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new DataItemEditor_RGB(true);
                dataItemList.list.Add(discriptor);

                // Power-on behaviour is a choice between goToLastLevel and goToLevel. Only
                // goToLevel causes levelPowerOn and rgbPowerOn to be shown and used.
                discriptor = new DataItemDiscriptor("powerOnBehaviour", "IDS_P_PowerOnBehaviour", "IDS_C_Default", false);
                editor = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor;
                editor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                editor.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemList.AddItem(discriptor);

                discriptor = new DataItemDiscriptor("linearDimmingCurve", "IDS_P_LinearDimmingCurve", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.AddItem(discriptor);

            }
            // The filter is built independently of the descriptor list, so each is created once
            // even if the other already exists.
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Button_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_LightList");
                connectXmlNameFilter.Add("AppAction_MultiSwitch_LightList");
                connectXmlNameFilter.Add("AppAction_Pir_LightList");
                connectXmlNameFilter.Add("AppAction_Regulation_LightList");
                connectXmlNameFilter.Add("AppAction_TwilightCondition_LightList");
                connectXmlNameFilter.Add("AppAction_Impuls_LightList");
                connectXmlNameFilter.Add("AppAction_Knx_LightList");
                connectXmlNameFilter.Add("AppAction_KnxButton_LightList");
                connectXmlNameFilter.Add("AppAction_KnxPercent_LightList");
                connectXmlNameFilter.Add("AppAction_KnxScene_LightList");
                connectXmlNameFilter.Add("AppAction_KnxRegulation_LightList");
                connectXmlNameFilter.Add("AppAction_Effect_LightRgb");
                connectXmlNameFilter.Add("AppAction_SliderLevel_LightList");
                connectXmlNameFilter.Add("AppAction_SliderRgb_LightList");
                connectXmlNameFilter.Add("AppAction_LeadingLevel_LightList");
                connectXmlNameFilter.Add("AppAction_LeadingLevelIntern_LightList");
                connectXmlNameFilter.Add("AppAction_ButtonLevel_LightList");
                connectXmlNameFilter.Add("AppAction_ButtonLevelRgb_LightList");
                connectXmlNameFilter.Add("AppAction_ButtonLevelRgbw_LightList");
                connectXmlNameFilter.Add("AppAction_SunFollow_LightList");
                connectXmlNameFilter.Add("AppAction_Encoder_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_EnablePresence");
                connectXmlNameFilter.Add("AppAction_Switch_Condition");
                connectXmlNameFilter.Add("AppAction_StateVariable_LightList");
            }
        }

        public AppOutput_RgbwMix()
        {
            if (dataItemList == null)
                InitClass();

            xmlName = "AppOutput_RgbwMix";
            this.name = Common.Resource.GetString("IDS_L_Rgbw");
            this.propertyGridColorStyleId = 1;
            InitDefault(dataItemList);

            luminaireTitle = new ValidString(dataItemList.GetDataItemByName("luminaireTitle"), this);
            dataItems.Add(luminaireTitle);

            // The defaults are: failure level 100, power-on to last level, power-on level 100,
            // power-on colour 0x00FF0000, and linear dimming curve on.
            levelSysFailure = new ValidDouble(dataItemList.GetDataItemByName("levelSysFailure"), this);
            levelSysFailure.ValidWert = 100;
            dataItems.Add(levelSysFailure);

            powerOnBehaviour = new ValidString(dataItemList.GetDataItemByName("powerOnBehaviour"), this);
            powerOnBehaviour.ValidText = "goToLastLevel";
            dataItems.Add(powerOnBehaviour);

            levelPowerOn = new ValidDouble(dataItemList.GetDataItemByName("levelPowerOn"), this);
            levelPowerOn.ValidWert = 100;
            dataItems.Add(levelPowerOn);

            rgbPowerOn = new ValidUInt32(dataItemList.GetDataItemByName("rgbPowerOn"), this);
            // Under the byte order used in GenerateConfigurateDevice, 0x00FF0000 sends the whole
            // power-on level to channel 0. The byte at bits 16-23 is read as 255, lowered to 254,
            // and passed as the first colour, while all other colours are 0.
            rgbPowerOn.ValidWert = 0x00FF0000;
            dataItems.Add(rgbPowerOn);

            linearDimmingCurve = new ValidBool(dataItemList.GetDataItemByName("linearDimmingCurve"), this);
            linearDimmingCurve.ValidWert = true;
            dataItems.Add(linearDimmingCurve);
        }

        public override string TitelBase
        {
            get
            {
                return Resource.GetString("IDS_L_Rgbw");
            }

        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                // The default view lists, in order: the title, or the title template in
                // template-only applications; the comment; the guid, only with EvalGuid access;
                // the luminaire title, only when valuable data is visible; and then the power-on
                // settings. levelPowerOn and rgbPowerOn are added only when the behaviour is
                // goToLevel. levelSysFailure appears only in the full list.
                if (onlyDefault)
                {
                    AppApplication app = this.Application;

                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    if ((app != null) && app.onlyTemplate.Wert)
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    else
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid))
                        list.AddItem(dataItemList.GetDataItemByName("guid"));

                    if ((app != null) && app.applicationOptions.visibleValuableData.Wert)
                        list.AddItem(dataItemList.GetDataItemByName("luminaireTitle"));

                    list.AddItem(dataItemList.GetDataItemByName("powerOnBehaviour"));
                    
                    if (powerOnBehaviour.Text == "goToLevel")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("levelPowerOn"));
                        list.AddItem(dataItemList.GetDataItemByName("rgbPowerOn"));
                    }
                    
                    list.AddItem(dataItemList.GetDataItemByName("linearDimmingCurve"));
                    
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            // Unlike the group class, this class adds base items for both default and full
            // requests.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("RGBW-Mix: ");
            // The title is appended only when it is valid, so an untitled mix gives just
            // "RGBW-Mix: ".
            if ((Titel != null) && Titel.Valid)
                sb.Append(Titel.Text);

            return sb.ToString();
        }

        public override string GetTextInfo(string formatText)
        {
            // Only the "Category" query is answered here. Every other format goes to the base
            // class.
            if ((formatText != null) && (formatText == "Category"))
                return Resource.GetString("IDS_L_RgbwGroup");
            else
                return base.GetTextInfo(formatText);
        }

        public bool UpdateActionAndOutput(AppApplication parApplication)
        {
            // Falls back to the owning application. Without one, it returns false and creates
            // nothing.
            if (parApplication == null)
                parApplication = this.Application;

            if (parApplication == null)
                return false;

            Element action;
            Element output;

            // Existing actions and groups found by these lookups are kept, and only missing ones
            // are created. Each channel index 0..3 is handled in turn.
            for (byte colorIndex = 0; colorIndex < 4; colorIndex++)
            {
                action = GetElementByXmlName("AppAction_RgbwMix", colorIndex);
                if (action == null)
                {
                    // A new action comes from the application's action container and is attached
                    // with no message filter.
                    action = parApplication.actionContainer.GetContainerElement("AppAction_RgbwMix", true, true);
                    Add(action, TypeMessageFilter.Nothing);
                }

                output = action.GetElementByXmlName("AppOutput_BLGroupRgbwMix");
                if (output == null)
                {
                    string colorRgb = null;

                    // The colour name for this index becomes the title of the new group.
                    switch (colorIndex)
                    {
                        case 0: colorRgb = Resource.GetString("IDS_V_ColourRed"); break;
                        case 1: colorRgb = Resource.GetString("IDS_V_ColourGreen"); break;
                        case 2: colorRgb = Resource.GetString("IDS_V_ColourBlue"); break;
                        case 3: colorRgb = Resource.GetString("IDS_V_ColourWhite"); break;
                    }

                    output = parApplication.MakeNewOutput("AppOutput_BLGroupRgbwMix", colorRgb, null);
                    AppOutput_BLGroupRgbwMix rgbwGroup = output as AppOutput_BLGroupRgbwMix;
                    if (rgbwGroup != null)
                    {
                        // Stores the channel index on the group, from 0 for red through 3 for
                        // white.
                        rgbwGroup.colourRgbId.ValidWert = colorIndex;
                    }
                    action.Add(output, TypeMessageFilter.Nothing);
                }
            }

            return true;
        }

        public void DestroyActionAndOutput()
        {
            ElementContainer otherContainer = new ElementContainer();
            AppAction action;
            Element output;

            // Walks backwards because children are deleted inside the loop. Each AppAction child
            // is removed and destroyed.
            for (int index = this.Count - 1; index >= 0; index--)
            {
                action = this.GetElement(index) as AppAction;
                if (action != null)
                {
                    output = action.GetElementByXmlName("AppOutput_BLGroupRgbwMix");
                    if (output != null)
                    {
                        // Elements gathered from the group before it is emptied and destroyed are
                        // sent a toString change message after the action is gone.
                        otherContainer.Clear();
                        otherContainer.FillFromElement(output);
                        output.ClearContainer();
                        action.Delete(output);
                        output.Destroy();
                    }

                    this.Delete(action);
                    action.Destroy();

                    otherContainer.SendChangeMessageToAll("toString");
                }
            }
        }

        public override void MakeScene(DeviceTitel deviceTitel)
        {
            AppScene newScene = null;

            if (deviceTitel == null)
                return;

            // Looks for an existing scene that already holds this device. The loop stops on the
            // first match; otherwise newScene stays null.
            for (int index = 0; index < this.Count; index++)
            {
                newScene = this.container[index] as AppScene;
                if (newScene != null)
                {
                    if (newScene.Contains(deviceTitel))
                        break;
                    else
                        newScene = null;
                }
            }

            // A new scene is created only when no scene holds the device. It starts at level 100
            // with pure red and no white.
            if (newScene == null)
            {
                newScene = new AppScene();

                newScene.level.ValidWert = 100.0d;

                //Farben setzen
                newScene.colorRGB_Red.ValidWert = 255;
                newScene.colorRGB_Green.ValidWert = 0;
                newScene.colorRGB_Blue.ValidWert = 0;
                newScene.colorRGB_White.ValidWert = 0;

                newScene.Add(deviceTitel);
                this.Add(newScene);
            }
        }

        public override bool ExistSceneData(DeviceTitel deviceTitel)
        {
            AppScene newScene = null;

            // Returns true as soon as any child scene contains the device, and false when none
            // does.
            for (int index = 0; index < this.Count; index++)
            {
                newScene = this.container[index] as AppScene;
                if (newScene != null)
                {
                    if (newScene.Contains(deviceTitel))
                        return true;
                }
            }
            return false;
        }

        public override byte GetSceneGearBitMap()
        {
            byte bitMap = 0;
            // Combines, with a bitwise OR, the scene bitmaps of the groups that exist. Missing
            // groups are skipped, so with no groups the result is 0.
            for (byte colorIndex = 0; colorIndex < 4; colorIndex++)
            {
                AppOutput_BLGroupRgbwMix rgbwGroup = GetRgbwGroup(colorIndex);
                if (rgbwGroup != null)
                {
                    bitMap |= rgbwGroup.GetSceneGearBitMap();
                }
            }
            return bitMap;
        }

        public void MakeScene(BralatixData parBralatixData, double parLightLevel, byte parRed, byte parGreen, byte parBlue, byte parWhite, byte parSceneNumber, bool parPowerOnLevel)
        {
            // An all-zero colour is treated as 255 on every channel. Each channel then gets a
            // quarter of the level, and sumColour is never zero.
            if ((parRed == 0) && (parGreen == 0) && (parBlue == 0) && (parWhite == 0))
            {
                parRed = 255;
                parGreen = 255;
                parBlue = 255;
                parWhite = 255;
            }
            double sumColour = parRed + parGreen + parBlue + parWhite;

            // calc level for color channels
            double[] colorPartLevel = new double[4];
            // Each channel gets the level times its share of the colour sum. For example, level
            // 100 with colours 255, 0, 0, 255 gives a sum of 510 and channel levels 50, 0, 0, 50.
            colorPartLevel[0] = parLightLevel * parRed / sumColour;
            colorPartLevel[1] = parLightLevel * parGreen / sumColour;
            colorPartLevel[2] = parLightLevel * parBlue / sumColour;
            colorPartLevel[3] = parLightLevel * parWhite / sumColour;

            for (byte colorIndex = 0; colorIndex < 4; colorIndex++)
            {
                AppOutput_BLGroupRgbwMix rgbwGroup = GetRgbwGroup(colorIndex);
                if (rgbwGroup != null)
                {
                    // The scene number and power-on flag pass through unchanged. Missing groups
                    // receive no configuration.
                    rgbwGroup.AddConfigForScene(parBralatixData, colorPartLevel[colorIndex], parSceneNumber, parPowerOnLevel);
                }
            }

        }

        public void AddChangeItemForLevelAndColour(ChangeItemContainer parChangeItemContainer, double parLightLevel, byte parRed, byte parGreen, byte parBlue, byte parWhite)
        {
            // Uses the same colour handling and proportional split as the scene overload, but the
            // results become change items instead of scene configuration.
            if ((parRed == 0) && (parGreen == 0) && (parBlue == 0) && (parWhite == 0))
            {
                parRed = 255;
                parGreen = 255;
                parBlue = 255;
                parWhite = 255;
            }
            double sumColour = parRed + parGreen + parBlue + parWhite;

            // calc level for color channels
            double[] colorPartLevel = new double[4];
            colorPartLevel[0] = parLightLevel * parRed / sumColour;
            colorPartLevel[1] = parLightLevel * parGreen / sumColour;
            colorPartLevel[2] = parLightLevel * parBlue / sumColour;
            colorPartLevel[3] = parLightLevel * parWhite / sumColour;

            for (byte colorIndex = 0; colorIndex < 4; colorIndex++)
            {
                AppOutput_BLGroupRgbwMix rgbwGroup = GetRgbwGroup(colorIndex);
                if (rgbwGroup != null)
                    rgbwGroup.AddChangeItemForLevel(parChangeItemContainer, colorPartLevel[colorIndex]);
            }
        }

        public AppOutput_BLGroupRgbwMix GetRgbwGroup(byte index)
        {
            // Returns null when the indexed mix action is missing or holds no group of this type.
            Element action = GetElementByXmlName("AppAction_RgbwMix", index);
            if (action != null)
            {
                return action.GetElementByXmlName("AppOutput_BLGroupRgbwMix") as AppOutput_BLGroupRgbwMix;
            }
            return null;
        }

        public override void GenerateSceneClear()
        {
            // Clears the scenes on each existing channel group. The mix's own AppScene children
            // are left in place.
            for (byte colorIndex = 0; colorIndex < 4; colorIndex++)
            {
                AppOutput_BLGroupRgbwMix rgbwGroup = GetRgbwGroup(colorIndex);
                if (rgbwGroup != null)
                {
                    rgbwGroup.DelteAllScenes();
                }
            }
        }

        /// <summary>
        /// Writes the power-on setting first, then every usable scene, into bralatixData. Always returns
        /// true.
        /// </summary>
        public override bool GenerateConfigurateDevice(BralatixData bralatixData, ErrorContainer error)
        {
            if (powerOnBehaviour.Text == "goToLevel")
            {
                // Unpacks four bytes from rgbPowerOn, starting with the top byte, and lowers any
                // 255 to 254.
                byte red = (byte)((rgbPowerOn.Wert & 0xFF000000) >> 24);
                if (red == 0xFF) red = 0xFE;

                byte green = (byte)((rgbPowerOn.Wert & 0x00FF0000) >> 16);
                if (green == 0xFF) green = 0xFE;

                byte blue = (byte)((rgbPowerOn.Wert & 0x0000FF00) >> 8);
                if (blue == 0xFF) blue = 0xFE;

                byte white = (byte)((rgbPowerOn.Wert & 0x000000FF) >> 0);
                if (white == 0xFF) white = 0xFE;


                // The arguments are rotated: bits 16-23 go to channel 0, bits 8-15 to channel 1,
                // bits 0-7 to channel 2, and the top byte to channel 3. They are passed with scene
                // number 0 and the power-on flag set.
                MakeScene(bralatixData, levelPowerOn.Wert, green, blue, white, red, 0, true);
            }
            else
            {
                // With goToLastLevel, the mix-light power-on mask helper writes the configuration
                // instead of a level scene.
                HelperSetMixLightPowerOnConfigurationMask(bralatixData);
            }

            foreach (Element element in container)
            {
                AppScene scene = element as AppScene;
                // Only used scenes with a valid number below 16 and a valid level and all four
                // colours valid are written. All others are skipped.
                if ((scene != null) && scene.used.Wert && scene.sceneNumber.Valid && (scene.sceneNumber.Wert < 16) && scene.level.Valid && scene.colorRGB_Red.Valid && scene.colorRGB_Green.Valid && scene.colorRGB_Blue.Valid && scene.colorRGB_White.Valid)
                {
                    MakeScene(bralatixData, scene.level.Wert, scene.colorRGB_Red.Wert, scene.colorRGB_Green.Wert, scene.colorRGB_Blue.Wert, scene.colorRGB_White.Wert, scene.sceneNumber.Wert, false);
                }
            }

            return true;
        }

        public override Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppOutput_RgbwMix newOutput = new AppOutput_RgbwMix();
            // The source guid is reused only in a template-only application, and only when it is
            // non-empty and no element there already has it. Otherwise, the clone gets a freshly
            // generated guid.
            AppApplication application = parSystem as AppApplication;

            //GUID-Überprüfung
            if ((application != null) && application.onlyTemplate.Wert
                && (this.guid != null) && (!String.IsNullOrEmpty(this.guid.Text))
                && (application.GetElementByGuid(this.guid.Text, 2) == null))
            {
                newOutput.guid.SetValidString = this.guid;
            }
            else
            {
                Guid newGuid = Guid.NewGuid();
                newOutput.guid.ValidText = newGuid.ToString();
            }

            // Den Titel überarbeiten
            AppApplication app = parSystem as AppApplication;
            // Titles change only when a copy extension is given. Outside template-only
            // applications, a valid title template drives an automatic title; otherwise the source
            // title gets the extension.
            if (parCopyExtension != null)
            {
                AppOutputContainer outputContainer = null;
                if (app != null)
                {
                    outputContainer = app.outputContainer;
                }
                else
                {
                    outputContainer = this.OutputContainer;
                }

                if (outputContainer != null)
                {
                    if ((titleTemplate != null) && titleTemplate.Valid && (app != null) && !app.onlyTemplate.Wert)
                    {
                        string titleBase = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
                        outputContainer.AutoTitel(newOutput, titleBase, Element.TitleSeperator.Blank, true, null);
                    }
                    else
                    {
                        outputContainer.ChangeTitel(newOutput, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                    }
                    // In template-only applications, the title template is also copied to the
                    // clone.
                    if ((app != null) && app.onlyTemplate.Wert)
                    {
                        newOutput.titleTemplate.SetValidString = this.titleTemplate;
                    }
                }
            }

            // The clone gets its own four channel actions and groups rather than sharing those of
            // the source.
            newOutput.UpdateActionAndOutput(app);

            // Only these five settings are copied from the source object.
            newOutput.levelSysFailure.SetValidDouble = this.levelSysFailure;
            newOutput.powerOnBehaviour.SetValidString = this.powerOnBehaviour;
            newOutput.levelPowerOn.SetValidDouble = this.levelPowerOn;
            newOutput.rgbPowerOn.SetValidUInt32 = this.rgbPowerOn;
            newOutput.linearDimmingCurve.SetValidBool = this.linearDimmingCurve;

            return newOutput;
        }

        public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Common.Element parElement)
        {
            return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        /// <summary>
        /// Uses the same change-message names as the mix action, paired with the positive filter
        /// type above.
        /// </summary>
        public override Common.StringContainer GetDefaultAddChangeMessageFilterList(Common.Element parElement)
        {
            return new StringContainer { "toString", "titel", "titleTemplate", "makeUpdate" };
        }
    }
}
