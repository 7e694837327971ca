/*
 * Models an RGB mix light built from three colour-channel ballast groups. Each channel lives under
 * its own AppAction_RgbMix child: UpdateActionAndOutput creates them, GetRgbGroup finds them again
 * by index 0, 1 or 2, and DestroyActionAndOutput removes them. Level and colour requests are split
 * across the channels in proportion to the red, green and blue components. This split is used both
 * for runtime change items and for scenes written to the device configuration by
 * GenerateConfigurateDevice. Scenes are kept as AppScene children. The descriptor list and the
 * connection filter are shared by all instances and are built once by InitClass.
 */
using System;
using DaliCommunication;
using Common;

namespace DaliApplication
{
    public class AppOutput_RgbMix : AppOutput_BL
    {
        /// <summary>
        /// Shared by every instance and built once in InitClass. The constructor and
        /// FillDataItemDiscriptorList look descriptors up in it by name.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        public ValidDouble levelSysFailure;
        public ValidString powerOnBehaviour;
        public ValidDouble levelPowerOn;
        /// <summary>
        /// Power-on colour packed as 0xRRGGBB, as unpacked in GenerateConfigurateDevice.
        /// </summary>
        public ValidUInt32 rgbPowerOn;
        public ValidBool linearDimmingCurve;
        /// <summary>
        /// Lists the action type names this output may be connected to. It is built once in
        /// InitClass and returned to every instance by ConnectXmlNameFilter.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        public override bool IsMixLight
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports both level and RGB scenes, since stored scenes carry a level and three colour
        /// components.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TypeSupportedScenes SupportedScenes
        {
            get
            {
                return TypeSupportedScenes.Level | TypeSupportedScenes.RGB;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        /// <summary>
        /// Takes the smallest valid minimum level over the three channel groups. It returns null as
        /// soon as any group is missing or lacks a valid minimum. For example, groups at 3, 5 and 2
        /// give 2, which the step below raises to 20.
        /// </summary>
        public override ValidDouble LevelMin
        {
            get
            {
                double level = 0;
                for (byte index = 0; index < 3; index++)
                {
                    var group = GetRgbGroup(index);
                    if (group != null)
                    {
                        var grouplevel = group.LevelMin;
                        if (grouplevel != null && grouplevel.Valid)
                        {
                            // The first group seeds the minimum, so the starting 0 never wins the
                            // comparison.
                            if (index == 0)
                            {
                                level = group.LevelMin.Wert;
                            }
                            else
                            {
                                if (level > group.LevelMin.Wert)
                                {
                                    level = group.LevelMin.Wert;
                                }
                            }
                        }
                        else
                        {
                            return null; //wenn eine Gruppe auf keinen Mindestpegel gesetzt ist wird das ganze Mix Licht nicht bedient, muss somit bei der LevelMin leer bleiben
                        }
                    }
                    else
                    {
                        return null; //Wenn eine Gruppe nicht vorhanden ist führt dies zu einem Fehler und muss somit bei der LevelMin leer bleiben
                    }
                }
                // Results below 10 are multiplied by ten, so 2 becomes 20, while 15 passes through
                // unchanged.
                if (level < 10)
                {
                    level *= 10;
                }
                return new ValidDouble(level);
            }
        }

        /// <summary>
        /// Builds the shared descriptor list and the connection filter, each only once, because
        /// each has its own null check. The constructor calls this while the list is still null.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor dataItemDiscriptor = null;
                DataItemEditor_ListToString dataItemEditor = null;
                dataItemList = new DataItemDiscriptorList();
                // The default descriptors are added before this class's own, so that name lookups
                // in the constructor and in FillDataItemDiscriptorList can find both kinds.
                AppOutput.InitClassDefault(dataItemList);

                dataItemDiscriptor = new DataItemDiscriptor("luminaireTitle", "IDS_P_LuminaireTitle", "IDS_C_Default", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("levelSysFailure", "IDS_P_LevelSysFailure", "IDS_C_Default", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.AddItem(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("levelPowerOn", "IDS_P_LevelPowerOn", "IDS_C_Default", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemList.AddItem(dataItemDiscriptor);

                // The power-on colour is one packed value edited with an RGB editor.
                dataItemDiscriptor = new DataItemDiscriptor("rgbPowerOn", "IDS_P_Rgb", "IDS_C_Default", 75);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_RGB();
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("powerOnBehaviour", "IDS_P_PowerOnBehaviour", "IDS_C_Default", false);
                // Offers "goToLastLevel" and "goToLevel". Only "goToLevel" shows levelPowerOn and
                // rgbPowerOn in the default view and makes GenerateConfigurateDevice write them as
                // a power-on scene.
                dataItemEditor = new DataItemEditor_ListToString(true);
                dataItemDiscriptor.DataItemEditor = dataItemEditor;
                dataItemEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
                dataItemEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
                dataItemList.AddItem(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("linearDimmingCurve", "IDS_P_LinearDimmingCurve", "IDS_C_Default", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.AddItem(dataItemDiscriptor);
            }

            // Checked separately from the descriptor list, so the filter is filled even if the
            // list already existed.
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
                connectXmlNameFilter.Add("AppAction_Encoder_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_EnablePresence");
                connectXmlNameFilter.Add("AppAction_Switch_Condition");
                connectXmlNameFilter.Add("AppAction_LeadingLevel_Condition");
                connectXmlNameFilter.Add("AppAction_StateVariable_LightList");
            }
        }

        #region constructor/destructor
        public AppOutput_RgbMix()
            : base()
        {
            if (dataItemList == null)
            {
                AppOutput_RgbMix.InitClass();
            }
            xmlName = "AppOutput_RgbMix";
            name = Resource.GetString("IDS_RGB");
            propertyGridColorStyleId = 1;
            // InitDefault receives the shared list before the class-specific values below are
            // created from it.
            InitDefault(dataItemList);
            luminaireTitle = new ValidString(dataItemList.GetDataItemByName("luminaireTitle"), this);
            dataItems.Add(luminaireTitle);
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
            // In GenerateConfigurateDevice this default unpacks to red 255, lowered to 254, with
            // green 0 and blue 0.
            rgbPowerOn.ValidWert = 0x00FF0000; //Rot
            dataItems.Add(rgbPowerOn);
            linearDimmingCurve = new ValidBool(dataItemList.GetDataItemByName("linearDimmingCurve"), this);
            // Linear dimming curve is on by default.
            linearDimmingCurve.ValidWert = true;
            dataItems.Add(linearDimmingCurve);
        }
        #endregion
        #region Dependency Propertys

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_RGB"); }
        }
        /// <summary>
        /// Within the depth range, the default view lists entries in a fixed order: either the
        /// template title or the plain title, depending on template mode; the comment; the guid,
        /// only with EvalGuid access; and the luminaire title, only when the application option is
        /// enabled. It then adds power-on behaviour, with level and colour only for "goToLevel",
        /// followed by the dimming curve and region use.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    AppApplication application = Application;
                    if (application != null && application.onlyTemplate.Wert)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                    }
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid))
                    {
                        list.AddItem(dataItemList.GetDataItemByName("guid"));
                    }
                    if (application != null && application.applicationOptions.visibleValuableData.Wert)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("luminaireTitle"));
                    }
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
            // Runs for both views, and also when deep lies outside 1 to deepMax, where only the
            // base adds entries.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// "RGB-Mix: " followed by the title when it is valid; for example, "RGB-Mix: Stage". With
        /// no valid title, only the prefix is returned.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder help = new System.Text.StringBuilder();
            help.Append("RGB-Mix: ");
            if ((Titel != null) && (Titel.Valid))
            {
                help.Append(Titel.Text);
            }
            return help.ToString();
        }
        /// <summary>
        /// Only the "Category" request is answered here, with the RGB group label. Null and every
        /// other request go to the base.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {
                if (formatText == "Category")
                {
                    return Resource.GetString("IDS_L_RgbGroup");
                }
            }
            return base.GetTextInfo(formatText);
        }

        /// <summary>
        /// Makes sure three channel actions exist, each holding an AppOutput_BLGroupRgbMix. Missing
        /// pieces are created and added with no change messages; existing ones are reused, so
        /// repeated calls add nothing. Returns false only when no application is available from
        /// either the argument or this element.
        /// </summary>
        public bool UpdateActionAndOutput(AppApplication parApplication)
        {
            if (parApplication == null)
            {
                parApplication = Application;
            }
            if (parApplication == null) return false;
            Element action;
            Element output;
            byte help;

            for (help = 0; help < 3; help++)
            {
                // Fetches the help-th AppAction_RgbMix child. If there is none, a new action is
                // taken from the application's action container and added to this output.
                action = GetElementByXmlName("AppAction_RgbMix", help);
                if (action == null)
                {
                    action = parApplication.actionContainer.GetContainerElement(@"AppAction_RgbMix", true, true);
                    Add(action, TypeMessageFilter.Nothing);
                }
                output = action.GetElementByXmlName("AppOutput_BLGroupRgbMix");
                if (output == null)
                {
                    string titel = null;
                    // The loop index selects the channel title: 0 is red, 1 is green and 2 is
                    // blue.
                    switch (help)
                    {
                        case 0: titel = Resource.GetString("IDS_V_ColourRed"); break;
                        case 1: titel = Resource.GetString("IDS_V_ColourGreen"); break;
                        case 2: titel = Resource.GetString("IDS_V_ColourBlue"); break;
                    }
                    output = parApplication.MakeNewOutput("AppOutput_BLGroupRgbMix", titel, null);
                    AppOutput_BLGroupRgbMix blGroupRed = output as AppOutput_BLGroupRgbMix;
                    if (blGroupRed != null)
                    {
                        // Records the channel index 0 to 2 in the new group's colour id.
                        blGroupRed.colourRgbId.ValidWert = help;
                    }
                    action.Add(output, TypeMessageFilter.Nothing);
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the children from last to first, so deleting one does not shift the indices still
        /// to be visited. For each action, it gathers elements from the channel group through
        /// FillFromElement, then empties, removes and destroys the group. It then removes and
        /// destroys the action and sends the gathered elements a "toString" change message.
        /// </summary>
        public void DestroyActionAndOutput()
        {
            ElementContainer dependencyContainer = new ElementContainer();
            for (int index = Count - 1; index >= 0; index--)
            {
                AppAction action = GetElement(index) as AppAction;
                if (action != null)
                {
                    Element output = action.GetElementByXmlName("AppOutput_BLGroupRgbMix");
                    if (output != null)
                    {
                        // Cleared per group, so elements gathered for an earlier group are not
                        // carried into this one.
                        dependencyContainer.Clear();
                        dependencyContainer.FillFromElement(output);
                        output.ClearContainer();
                        action.Delete(output);
                        output.Destroy();
                    }
                    Delete(action);
                    action.Destroy();
                    dependencyContainer.SendChangeMessageToAll("toString");
                }
            }
        }

        /// <summary>
        /// Ensures some scene contains the device title. A new scene starts at level 100 with white
        /// (255, 255, 255). A null title does nothing.
        /// </summary>
        public override void MakeScene(DeviceTitel deviceTitel)
        {
            AppScene scene = null;
            if (deviceTitel == null) return;

            for (int i = 0; i < Count; i++)
            {
                scene = container[i] as AppScene;
                if (scene != null)
                {
                    if (scene.Contains(deviceTitel))
                    {
                        // Leaves scene pointing at the match, so no new scene is created below.
                        break;
                    }
                    // Reset so that a non-matching scene does not survive the loop; running past
                    // the last child without a match leaves scene null.
                    scene = null;
                }
            }
            if (scene == null)
            {
                scene = new AppScene();
                scene.level.ValidWert = 100;
                scene.colorRGB_Red.ValidWert = 255;
                scene.colorRGB_Green.ValidWert = 255;
                scene.colorRGB_Blue.ValidWert = 255;
                scene.Add(deviceTitel);
                Add(scene);
            }
        }

        /// <summary>
        /// True as soon as any AppScene child contains the device title. Non-scene children are
        /// skipped.
        /// </summary>
        public override bool ExistSceneData(DeviceTitel deviceTitel)
        {
            for (int i = 0; i < Count; i++)
            {
                AppScene scene = container[i] as AppScene;
                if (scene != null)
                {
                    if (scene.Contains(deviceTitel))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// ORs together the scene bitmaps of the existing channel groups; for example, 0x01 and
        /// 0x04 give 0x05. Missing groups add nothing, so with no groups the result is 0.
        /// </summary>
        public override byte GetSceneGearBitMap()
        {
            byte help = 0;
            for (byte index = 0; index < 3; index++)
            {
                AppOutput_BLGroupRgbMix red = GetRgbGroup(index);
                if (red != null)
                {
                    help |= red.GetSceneGearBitMap();
                }
            }
            return help;
        }

        /// <summary>
        /// Splits the overall level over the channels by each component's share of red + green +
        /// blue. Level 90 with (255, 0, 0) gives 90, 0, 0, and (100, 100, 100) gives 30 each. An
        /// all-zero colour is treated as white, which also keeps the divisor from being zero.
        /// </summary>
        public void MakeScene(Bralatix.BralatixData parBralatixData, double parLightLevel, byte parRed, byte parGreen, byte parBlue, byte parSceneNumber, bool parPowerOnLevel)
        {
            if ((parRed == 0) && (parGreen == 0) && (parBlue == 0))
            {
                parRed = 255;
                parGreen = 255;
                parBlue = 255;
            }
            double len = parRed + parGreen + parBlue;
            double[] rgbLightLevels = new double[3];
            rgbLightLevels[0] = (parLightLevel * parRed) / len;
            rgbLightLevels[1] = (parLightLevel * parGreen) / len;
            rgbLightLevels[2] = (parLightLevel * parBlue) / len;

            for (byte index = 0; index < 3; index++)
            {
                AppOutput_BLGroupRgbMix rgbGroup = GetRgbGroup(index);
                if (rgbGroup != null)
                {
                    // Each existing channel group writes its own share under the same scene number
                    // and power-on flag.
                    rgbGroup.AddConfigForScene(parBralatixData, rgbLightLevels[index], parSceneNumber, parPowerOnLevel);
                }
            }
        }

        /// <summary>
        /// Overload that passes 0 for the white component.
        /// </summary>
        public void AddChangeItemForLevelAndColour(ChangeItemContainer parChangeItemContainer, double parLightLevel, byte parRed, byte parGreen, byte parBlue)
        {
            AddChangeItemForLevelAndColour(parChangeItemContainer, parLightLevel, parRed, parGreen, parBlue, 0);
        }
        /// <summary>
        /// Uses the same proportional split as the scene MakeScene, but produces one level change
        /// item per channel group. For example, level 60 with (200, 100, 0) gives 40, 20 and 0.
        /// </summary>
        public void AddChangeItemForLevelAndColour(ChangeItemContainer parChangeItemContainer, double parLightLevel, byte parRed, byte parGreen, byte parBlue, byte parWhite)
        {
            //Ist überhaupt eine Farbinformation vorhanden?
            if ((parRed == 0) && (parGreen == 0) && (parBlue == 0))
            {
                parRed = 255;
                parGreen = 255;
                parBlue = 255;
            }
            //jetzt auf den Gesamtpegel anpassen
            double rgbLen = parRed + parGreen + parBlue;
            double[] rgbLevels = new double[3];
            rgbLevels[0] = (parLightLevel * parRed) / rgbLen;
            rgbLevels[1] = (parLightLevel * parGreen) / rgbLen;
            rgbLevels[2] = (parLightLevel * parBlue) / rgbLen;

            for (byte index = 0; index < 3; index++)
            {
                AppOutput_BLGroupRgbMix rgbGroup = GetRgbGroup(index);
                if (rgbGroup != null)
                {
                    rgbGroup.AddChangeItemForLevel(parChangeItemContainer, rgbLevels[index]);
                }
            }
        }
        /// <summary>
        /// Selects the index-th AppAction_RgbMix child and returns its group, or null if either is
        /// missing. Index 0 to 2 matches the channel order used in UpdateActionAndOutput.
        /// </summary>
        public AppOutput_BLGroupRgbMix GetRgbGroup(byte index)
        {
            Element action = GetElementByXmlName("AppAction_RgbMix", index);
            if (action != null)
            {
                return action.GetElementByXmlName("AppOutput_BLGroupRgbMix") as AppOutput_BLGroupRgbMix;
            }
            return null;
        }

        /// <summary>
        /// Asks each existing channel group to drop all its scenes; missing groups are skipped.
        /// </summary>
        public override void GenerateSceneClear()
        {
            for (byte index = 0; index < 3; index++)
            {
                AppOutput_BLGroupRgbMix group = GetRgbGroup(index);
                if (group != null)
                {
                    group.DelteAllScenes();
                }
            }
        }

        /// <summary>
        /// Writes the power-on setup first and then every usable scene. With "goToLevel", the
        /// packed power-on colour is unpacked and written as scene 0 with the power-on flag set;
        /// otherwise the mix-light power-on mask helper runs. A scene is written only if it is
        /// used, has a valid number below 16, and has a valid level and three valid colour
        /// components. Always returns true.
        /// </summary>
        public override bool GenerateConfigurateDevice(Bralatix.BralatixData bralatixData, ErrorContainer error)
        {
            if (powerOnBehaviour.Text == "goToLevel")
            {
                // Each component is shifted out of the packed value, and 0xFF is lowered to 0xFE.
                // For example, 0x00FF8000 gives 254, 128 and 0.
                byte red = (byte)((rgbPowerOn.Wert & 0x00FF0000) >> 16);
                if (red == 0xFF)
                {
                    red = 0xFE;
                }
                byte green = (byte)((rgbPowerOn.Wert & 0x0000FF00) >> 8);
                if (green == 0xFF)
                {
                    green = 0xFE;
                }
                byte blue = (byte)(rgbPowerOn.Wert & 0x000000FF);
                if (blue == 0xFF)
                {
                    blue = 0xFE;
                }
                MakeScene(bralatixData, levelPowerOn.Wert, red, green, blue, 0x00, true);
            }
            else
            {
                HelperSetMixLightPowerOnConfigurationMask(bralatixData);
            }
            AppScene scene;
            foreach (Element aktElement in container)
            {
                scene = aktElement as AppScene;
                if (scene != null && scene.used.Wert && scene.sceneNumber.Valid && scene.sceneNumber.Wert < 16 && scene.level.Valid && scene.colorRGB_Red.Valid && scene.colorRGB_Green.Valid && scene.colorRGB_Blue.Valid)
                {
                    MakeScene(bralatixData, scene.level.Wert, scene.colorRGB_Red.Wert, scene.colorRGB_Green.Wert, scene.colorRGB_Blue.Wert, scene.sceneNumber.Wert, false);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a fresh output. In template mode the guid is kept only when no element of the
        /// application already has it; every other case gets a new guid. With a copy extension, the
        /// title comes from the cleaned template through AutoTitel outside template mode, or else
        /// becomes a copy string of the current title. In template mode, the template itself is
        /// copied as well.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppOutput_RgbMix output = new AppOutput_RgbMix();
            AppApplication application = parSystem as AppApplication;
            if (application != null && application.onlyTemplate.Wert && guid != null && !String.IsNullOrEmpty(guid.Text))
            {
                if (application.GetElementByGuid(guid.Text) == null)
                {
                    output.guid.SetValidString = guid;
                }
                else
                {
                    Guid newGuid = Guid.NewGuid();
                    output.guid.ValidText = newGuid.ToString();
                }
            }
            else
            {
                Guid newGuid = Guid.NewGuid();
                output.guid.ValidText = newGuid.ToString();
            }
            application = parSystem as AppApplication;
            if (parCopyExtension != null)
            {
                AppOutputContainer container = null;
                if (application != null)
                {
                    container = application.outputContainer;
                }
                else
                {
                    container = OutputContainer;
                }
                if (container != null)
                {
                    if (titleTemplate != null && titleTemplate.Valid && application != null && !application.onlyTemplate.Wert)
                    {
                        string text = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
                        container.AutoTitel(output, text, Common.Element.TitleSeperator.Blank, true, null);
                    }
                    else
                    {
                        container.ChangeTitel(output, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                    }
                    if (application != null && application.onlyTemplate.Wert)
                    {
                        output.titleTemplate.SetValidString = titleTemplate;
                    }
                }
            }
            // Creates new channel actions and groups for the clone instead of sharing this
            // element's, then copies the power-on and dimming settings.
            output.UpdateActionAndOutput(application);
            output.levelSysFailure.SetValidDouble = levelSysFailure;
            output.powerOnBehaviour.SetValidString = powerOnBehaviour;
            output.levelPowerOn.SetValidDouble = levelPowerOn;
            output.rgbPowerOn.SetValidUInt32 = rgbPowerOn;
            output.linearDimmingCurve.SetValidBool = linearDimmingCurve;
            return output;
        }

        /// <summary>
        /// Children are added with the positive change-only filter, limited to the names listed
        /// below.
        /// </summary>
        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        /// <summary>
        /// Names the properties whose change messages pass that filter.
        /// </summary>
        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            StringContainer stringContainer = new StringContainer();
            stringContainer.Add("toString");
            stringContainer.Add("titel");
            stringContainer.Add("titleTemplate");
            stringContainer.Add("makeUpdate");
            return stringContainer;
        }
        #endregion
    }
}
