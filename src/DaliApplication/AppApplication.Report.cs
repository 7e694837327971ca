/*
 * Builds the report tables for a DALI project: scenes, regulations, light control lists, coupler
 * statistics and properties, real-time clock functions, smartphone panels and LAN links between
 * controllers. Each public FillReport method takes a parent ReportSection and adds table
 * subsections to it. Each table gets one bold header row, then one data row per matching element.
 * Most methods create their table only when the first matching element turns up, so an empty
 * category adds no table; some then add a fixed placeholder row instead. The data comes from the
 * containers shared by this partial class (actions, inputs, outputs, device titles, zones, LAN
 * access, light control lists) and from applicationOptions. Two private helpers gather the UDP
 * inputs and outputs of one zone for the smartphone and LAN reports.
 */
using Common;
using DaliCommunication;
using DaliInputDevice;
using System;
using System.Text;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        /// <summary>
        /// Adds one table per scene that is in use. For each device title of class Scene, every
        /// action may add the outputs that use that scene to listOutputs. Each such output then
        /// gets a row with its title, the scene level and, if switched on in the options, colour
        /// temperature, RGB and RGBW cells. Scenes that no output uses get no table.
        /// </summary>
        public void FillReport_Dali_TableRealGearScenes(ReportSection parSection)
        {
            string str;
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;

            ReportSection mainSection;
            ElementContainer listOutputs = new ElementContainer();

            // The three visibility flags are read once, so the header row and every data row have
            // the same optional columns.
            bool visibleTunableWhite = applicationOptions.visibleTunableWhite.Wert;
            bool visibleRgb = applicationOptions.visibleRgb.Wert;
            bool visibleRgbw = applicationOptions.visibleRgbw.Wert;

            // Every scene table is added under the chapter this call returns.
            mainSection = parSection.AddMakeChapter("Szenen");

            for (int iDeviceLibEntry = 0; iDeviceLibEntry < DeviceTitelContainer.Count; iDeviceLibEntry++)
            {
                // Entries that are not DeviceTitel become null through the cast and are skipped by
                // the check below.
                var item = DeviceTitelContainer.GetElement(iDeviceLibEntry) as DeviceTitel;

                if (item != null)
                {
                    if (item.deviceTitelClass == TypeDeviceTitelClass.Scene)
                    {
                        // listOutputs is reused for every scene, so it must be emptied here.
                        // Otherwise the outputs of earlier scenes would show up in this scene's
                        // table.
                        listOutputs.Clear();

                        for (int i = 0; i < actionContainer.Count; i++)
                        {
                            AppAction appAction = actionContainer.GetElement(i) as AppAction;

                            // Entries that are not AppAction cast to null, and the
                            // null-conditional call skips them. listOutputs is read only after
                            // this loop, so the calls here are the only place it gets filled.
                            appAction?.IsSceneUsed(item, listOutputs);
                        }

                        // If no action reported an output for this scene, the scene is left out of
                        // the report entirely.
                        if (listOutputs.Count > 0)
                        {
                            newSection = new ReportSection(ReportSection.SectionStyle.Table, true);

                            str = "Scene: " + item.Titel.Text;
                            // The DALI scene number in the title is taken from the first collected
                            // output only. For example, a title "Evening" whose scene number is 3
                            // gives "Scene: Evening (DALI: 3)". If that output is not an
                            // AppOutput, or has no scene for this title, the suffix is left out.
                            AppOutput xx = listOutputs[0] as AppOutput;
                            if (xx != null)
                            {
                                AppScene xy = xx.GetScene(item);

                                if (xy != null)
                                {
                                    str += " (DALI: " + xy.sceneNumber.Wert + ")";
                                }
                            }
    
                            newSection.Title = str;

                            newSection.TableOfContents = true;

                            mainSection.AddSubSection(newSection);

                            newSectionRow = new ReportSectionRow();

                            // The header always starts with title and level. The optional columns
                            // below must be added in the same order as the cells in the data rows.
                            str = Resource.GetString("IDS_Title"); 
                            newSectionRow.AddText(str, true);

                            str = "Level";
                            newSectionRow.AddText(str, true);

                            if (visibleTunableWhite)
                            {
                                str = "Colour temperature";
                                newSectionRow.AddText(str, true);
                            }

                            if (visibleRgb)
                            {
                                str = "RGB";
                                newSectionRow.AddText(str, true);
                            }

                            if (visibleRgbw)
                            {
                                str = "RGBW";
                                newSectionRow.AddText(str, true);
                            }

                            newSection.AddRow(newSectionRow);

                            for (int i = 0; i < listOutputs.Count; i++)
                            {
                                AppOutput output = listOutputs[i] as AppOutput;
                                // Entries in listOutputs that are not AppOutput produce no row.
                                if (output != null)
                                {
                                    newSectionRow = new ReportSectionRow();

                                    // The title cell is always written first, so even a row
                                    // without a scene starts with the output's name.
                                    HelperTableAddText(newSectionRow, output, "titel");

                                    AppScene appScene = output.GetScene(item);
                                    // If the output has no scene object for this title, the else
                                    // branch fills the row with question marks instead.
                                    if (appScene != null)
                                    {
                                        HelperTableAddText(newSectionRow, appScene, "level");

                                        if (visibleTunableWhite)
                                        {
                                            // SupportedScenes is tested as a bit flag. An output
                                            // without colour temperature support still gets an
                                            // empty cell, so later cells stay under their own
                                            // headers.
                                            if ((output.SupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
                                            {
                                                HelperTableAddText(newSectionRow, appScene, "colourTemperature");
                                            }
                                            else
                                            {
                                                newSectionRow.AddText(string.Empty);
                                            }
                                        }

                                        if (visibleRgb)
                                        {
                                            if ((output.SupportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB)
                                            {
                                                // The three channel values are joined with dashes.
                                                // For example, red 255, green 128 and blue 0 give
                                                // "255-128-0".
                                                str = appScene.colorRGB_Red.Wert.ToString() + "-" +
                                                      appScene.colorRGB_Green.Wert.ToString() + "-" +
                                                      appScene.colorRGB_Blue.Wert.ToString();
                                                newSectionRow.AddText(str);
                                            }
                                            else
                                            {
                                                newSectionRow.AddText(string.Empty);
                                            }
                                        }

                                        if (visibleRgbw)
                                        {
                                            if ((output.SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
                                            {
                                                // The RGBW cell uses the same three colour values as
                                                // the RGB cell plus the white value. For example,
                                                // 255, 128, 0 and 50 give "255-128-0-50".
                                                str = appScene.colorRGB_Red.Wert.ToString() + "-" +
                                                      appScene.colorRGB_Green.Wert.ToString() + "-" +
                                                      appScene.colorRGB_Blue.Wert.ToString() + "-" +
                                                      appScene.colorRGB_White.Wert.ToString();
                                                newSectionRow.AddText(str);
                                            }
                                            else
                                            {
                                                newSectionRow.AddText(string.Empty);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // One question mark stands in for the level. Then one more
                                        // is added for each visible optional column, so this row
                                        // has as many cells as the header.
                                        newSectionRow.AddText("?");
                                        if (visibleTunableWhite)
                                        {
                                            newSectionRow.AddText("?");
                                        }
                                        if (visibleRgb)
                                        {
                                            newSectionRow.AddText("?");
                                        }
                                        if (visibleRgbw)
                                        {
                                            newSectionRow.AddText("?");
                                        }
                                    }

                                    newSection.AddRow(newSectionRow);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists every AppAction_Regulation_LightList in one "Regulations" table. Each row has the
        /// zones, the connected sensor inputs, the connected outputs and the two reference values.
        /// The table and its header are created only when the first such action is found. Without
        /// regulation actions nothing is added to parSection, not even a placeholder.
        /// </summary>
        public void FillReport_Dali_Regulation(ReportSection parSection)
        {
            string str;
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;
     
            for (int i = 0; i < actionContainer.Count; i++)
            {
                AppAction_Regulation_LightList action = actionContainer.GetElement(i) as AppAction_Regulation_LightList;
                if (action != null)
                {
                    // newSection doubles as the first-match flag: it stays null until the first
                    // regulation action creates the table.
                    if (newSection == null)
                    {
                        newSection = new ReportSection(ReportSection.SectionStyle.Table, true);

                        str = "Regulations";
                        newSection.Title = str;

                        newSection.TableOfContents = true;
                        newSection.TitleWithNumber = true;
                        parSection.AddSubSection(newSection);


                        newSectionRow = new ReportSectionRow();

                        str = "Zone";
                        newSectionRow.AddText(str, true);

                        str = "Light Sensor";
                        newSectionRow.AddText(str, true);

                        str = "Light Groups";
                        newSectionRow.AddText(str, true);

                        str = "Sensor value";
                        newSectionRow.AddText(str, true);

                        str = "Gear value";
                        newSectionRow.AddText(str, true);

                        newSection.AddRow(newSectionRow);
                    }

                    newSectionRow = new ReportSectionRow();
                       
                    // Input zones and output zones are merged into one list and shown together in
                    // a single cell, one entry per line.
                    StringContainer zones = action.GetConnectedInputRegions();
                    StringContainer outputZones = action.GetConnectedOutputRegions();
                    zones.Add(outputZones);
                    str = zones.ToStringWithNewLine(); 
                    newSectionRow.AddText(str);

                    str = action.GetConnectedInput().ToStringWithNewLine();
                    newSectionRow.AddText(str);

                    str = action.GetConnectedOutput().ToStringWithNewLine();
                    newSectionRow.AddText(str);

                    // The reference sensor value and the reference gear level are added through
                    // HelperTableAddText under the two property names given here, and both are
                    // centred.
                    HelperTableAddText(newSectionRow, action, "referenceSensorValue", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    HelperTableAddText(newSectionRow, action, "referenceBallastLevel", ReportSectionRowEntry.TypeTableEntryAlignment.center);

                    newSection.AddRow(newSectionRow);
                }
            }
        }

        /// <summary>
        /// Always adds a "LightControlList" chapter. Each AppLightControlList in
        /// lightControlListContainer gets its own subsection through
        /// FillReport_LightControlListItem. If the container is null, or holds no such element, the
        /// chapter gets a single placeholder row instead.
        /// </summary>
        public void FillReport_LightControlList(ReportSection parSection)
        {
            bool found = false;
            string tmp = "LightControlList";

            ReportSection section = parSection.AddMakeChapter(tmp);

            if (lightControlListContainer != null)
            {
                for (int i = 0; i < lightControlListContainer.Count; i++)
                {
                    AppLightControlList item = lightControlListContainer.GetElement(i) as AppLightControlList;

                    if (item != null)
                    {
                        // found records that at least one list was written. It is the only thing
                        // that decides whether the placeholder row is added.
                        found = true;
                        FillReport_LightControlListItem(item, section);
                    }
                }
            }

            if (found == false)
            {
                ReportSectionRow newSectionRow = new ReportSectionRow();
                newSectionRow.AddText("Keine LightControlList vorhanden");
                section.AddRow(newSectionRow);
            }
        }

        /// <summary>
        /// Writes one Property/Value table for a single light control list, titled with its index,
        /// for example "LightControlList[2]". The rows come in a fixed order: the action case, the
        /// bound functions, the slave offset, the child outputs, links to child lists, the actions
        /// that use this list, and the lists that link to it.
        /// </summary>
        public void FillReport_LightControlListItem(AppLightControlList parLightControlList, ReportSection parSection)
        {
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;

            string tmp;
            newSection = new ReportSection(ReportSection.SectionStyle.Table, true);

            tmp = "LightControlList[" + parLightControlList.index.ToString() + "]";
            newSection.Title = tmp;

            newSection.TableOfContents = true;
            parSection.AddSubSection(newSection);


            newSectionRow = new ReportSectionRow();

            tmp = "Property";
            newSectionRow.AddText(tmp, true);

            tmp = "Value";
            newSectionRow.AddText(tmp, true);

            newSection.AddRow(newSectionRow);

            // The ActionCase row appears only when an action case is assigned.
            if (parLightControlList.actionCase != null)
            {
                tmp = "ActionCase";
                newSection.AddTwoColumn(tmp, parLightControlList.actionCase.Titel.Text);
            }

            // The bound functions are joined with " | " only between entries. For example, if only
            // regulation and effect are set, the text is "Regulation | Effect".
            var binding = new StringBuilder();

            if (parLightControlList.actionRegulation != null)
            {
                if(binding.Length > 0)
                {
                    binding.Append(" | ");
                }
                binding.Append("Regulation");
            }

            if (parLightControlList.actionPir != null)
            {
                if(binding.Length > 0)
                {
                    binding.Append(" | ");
                }
                binding.Append("Presence");
            }

            if (parLightControlList.actionEffect != null)
            {
                if(binding.Length > 0)
                {
                    binding.Append(" | ");
                }
                binding.Append("Effect");
            }

            if (parLightControlList.actionTwilight != null)
            {
                if(binding.Length > 0)
                {
                    binding.Append(" | ");
                }
                binding.Append("Twilight");
            }

            // If no function is bound, no "Funktionen" row is written at all.
            if(binding.Length > 0)
            {
                string str = "Funktionen";
                newSection.AddTwoColumn(str, binding.ToString());
            }

            // A slave list shows its offset with a percent sign. For example, an offsetValue of 20
            // gives "20 %".
            if (parLightControlList.slaveLight == true)
            {
                tmp = "Slave";
                newSection.AddTwoColumn(tmp, parLightControlList.offsetValue.ToString() + " %");
            }

            // The children are walked twice. The first pass writes the AppOutput children, the
            // second the AppLightControlList children, so all outputs come before all links
            // whatever the order of the children.
            for (int i = 0; i < parLightControlList.Count; i++)
            {
                AppOutput item = parLightControlList.GetElement(i) as AppOutput;

                if (item != null)
                {
                    tmp = "Output";
                    newSection.AddTwoColumn(tmp, item.Titel.Text);
                }
            }

            for (int i = 0; i < parLightControlList.Count; i++)
            {
                AppLightControlList item = parLightControlList.GetElement(i) as AppLightControlList;

                if (item != null)
                {
                    tmp = "LighControlList[" + item.index.ToString() + "]";
                    // A linked child list marked as slave is labelled "Link to Slave"; any other
                    // linked list is labelled "Link".
                    if (item.slaveLight == true)
                    {
                        newSection.AddTwoColumn("Link to Slave", tmp);
                    }
                    else
                    {
                        newSection.AddTwoColumn("Link", tmp);
                    }
                }
            }

            int cnt = 0;
            // The users of this list are walked next. Every AppActionClusterHelper user adds one
            // "Used by Action" row for each AppAction it holds, so one helper can add several
            // rows.
            for (int i = 0; i < parLightControlList.UserCount; i++)
            {
                AppActionClusterHelper item = parLightControlList.UserGetElement(i) as AppActionClusterHelper;

                if (item != null)
                {
                    for (int j = 0; j < item.Count; j++)
                    {
                        AppAction appAction = item.GetElement(j) as AppAction;
                        if (appAction != null)
                        {
                            tmp = "Used by Action";
                            newSection.AddTwoColumn(tmp, appAction.Titel.Text);
                        }
                    }

                    cnt++;
                }
            }

            // A second pass over the same users writes back-links from the other light control
            // lists that use this one. Lists marked as slave are labelled "Link from (Slave)".
            for (int i = 0; i < parLightControlList.UserCount; i++)
            {
                AppLightControlList item = parLightControlList.UserGetElement(i) as AppLightControlList;

                if (item != null)
                {
                    tmp = "LighControlList[" + item.index.ToString() + "]";

                    if (item.slaveLight == true)
                    {
                        newSection.AddTwoColumn("Link from (Slave)", tmp);
                    }
                    else
                    {
                        newSection.AddTwoColumn("Link from", tmp);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a coupler statistics table with one row per item that
        /// DeviceDataStatistic_InputDevice.CalculateStatistic returns for the device titles. Each
        /// row shows the count, the GTIN, the product name and the firmware version, all centred.
        /// The table and header are created with the first item, so an empty statistic adds
        /// nothing.
        /// </summary>
        public void FillReport_Dali_TableCouplerOverview(ReportSection parSection)
        {
            string str;
            bool first = false;
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;

            DeviceDataStatisticContainer deviceDataStatisticContainer = DeviceDataStatistic_InputDevice.CalculateStatistic(DeviceTitelContainer, false);

            for (int i = 0; i < deviceDataStatisticContainer.Count; i++)
            {
                DeviceDataStatisticItem deviceDataStatisticItem = deviceDataStatisticContainer.GetItemByIndex(i);

                if (first == false)
                {
                    newSection = new ReportSection(ReportSection.SectionStyle.Table, true);

                    str = Resource.GetString("IDS_L_CouplerStatistic");
                    newSection.Title = str;

                    newSection.TableOfContents = true;
                    parSection.AddSubSection(newSection);


                    newSectionRow = new ReportSectionRow();

                    newSectionRow.AddText(Resource.GetString("IDS_Amount"), true);
                    newSectionRow.AddText(Resource.GetString("IDS_GTIN"), true);
                    newSectionRow.AddText(Resource.GetString("IDS_ProductName"), true);
                    newSectionRow.AddText(Resource.GetString("IDS_FWVersion"), true);

                    newSection.AddRow(newSectionRow);

                    first = true;
                }

                newSectionRow = new ReportSectionRow();

                newSectionRow.AddText(deviceDataStatisticItem.Count.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

                // Items in the Virtual state show the word "Virtual" in the GTIN column instead of
                // a GTIN.
                if (deviceDataStatisticItem.State != TypeDeviceDataState.Virtual)
                {
                    newSectionRow.AddText(deviceDataStatisticItem.Gtin, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }
                else
                {
                    newSectionRow.AddText("Virtual", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }

                newSectionRow.AddText(deviceDataStatisticItem.Title, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

                newSectionRow.AddText(deviceDataStatisticItem.FirmwareVersion, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

                newSection.AddRow(newSectionRow);
            }
        }

        /// <summary>
        /// Adds one row per input coupler that has at least one qualifying channel. For each
        /// coupler it walks the input channels that use it, collects the first port, all short
        /// addresses and all zones, and notes whether any channel has a real address. Real couplers
        /// get their device data columns; purely virtual ones get "Virtual" and a product name
        /// looked up by GTIN. If no coupler qualifies, a chapter with the same title holds a single
        /// "none" row.
        /// </summary>
        public void FillReport_Dali_TableRealCouplerDevices(ReportSection parSection)
        {
            string str;
            bool first = false;
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;
            // canal, addresses and zones are shared across couplers and reset at the start of each
            // coupler, so no values carry over from the previous one.
            string canal = string.Empty;
            StringContainer addresses = new StringContainer();
            StringContainer zones = new StringContainer();
            var title = Resource.GetString("IDS_L_CouplerProperties");

            if (DeviceTitelContainer != null)
            {
                for (int iDeviceTitelEntry = 0; iDeviceTitelEntry < DeviceTitelContainer.Count; iDeviceTitelEntry++)
                {
                    DeviceTitel item = DeviceTitelContainer.GetElement(iDeviceTitelEntry) as DeviceTitel;

                    if (item != null)
                    {
                        if (item.deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
                        {
                            // found means at least one channel has a valid short address and port.
                            // virt means at least one channel counted only through its preselected
                            // port.
                            bool found = false;
                            bool virt = false;

                            int cnt = 0;
                            canal = string.Empty;
                            addresses.Clear();
                            zones.Clear();
                            while (true)
                            {
                                // Channels are fetched by increasing index cnt, and the loop stops
                                // at the first index that returns null. cnt is raised after every
                                // channel, including ones that don't qualify, so those channels
                                // are skipped rather than ending the walk.
                                DeviceTitel deviceTitelUserCoupler = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, item, cnt);
                                if (deviceTitelUserCoupler == null)
                                {
                                    break;
                                }

                                AppInput channelInput = deviceTitelUserCoupler.AppInput;
                                if (channelInput != null)
                                {
                                    // A channel counts if it has a real short address and port, or
                                    // a valid preselected port other than 255. Channels without an
                                    // AppInput, or meeting neither condition, add no port, address
                                    // or zone.
                                    if ((deviceTitelUserCoupler.shortAddress.Valid && deviceTitelUserCoupler.port.Valid) ||
                                        (channelInput.preselectPort.Valid && channelInput.preselectPort.Wert != 255))
                                    {
                                        // A real address wins over a preselection when both are
                                        // present, so such a channel sets found and not virt.
                                        if (deviceTitelUserCoupler.shortAddress.Valid && deviceTitelUserCoupler.port.Valid)
                                        {
                                            found = true;
                                            // The port column shows only the port of the first
                                            // qualifying channel; later channels do not change it.
                                            if (canal == string.Empty)
                                            {
                                                canal = DaliHelper.PortToString(deviceTitelUserCoupler.port.Wert);
                                            }

                                            // With the startWithOne option every address is shown
                                            // one higher. For example, short address 0 is listed
                                            // as "1", and 63 as "64".
                                            if (Options.GetOptionBool("startWithOne") == true)
                                            {
                                                addresses.Add((deviceTitelUserCoupler.shortAddress.Wert + 1).ToString());
                                            }
                                            else
                                            {
                                                addresses.Add((deviceTitelUserCoupler.shortAddress.Wert).ToString());
                                            }

                                        }
                                        else
                                        {
                                            virt = true;
                                            if (canal == string.Empty)
                                            {
                                                canal = DaliHelper.PortToString(channelInput.preselectPort.Wert);
                                            }
                                            // A virtual channel without a valid preselected short
                                            // address still sets the port, virt and its zones, but
                                            // adds no address.
                                            if (channelInput.preselectShortAddress.Valid)
                                            {
                                                if (Options.GetOptionBool("startWithOne") == true)
                                                {
                                                    addresses.Add((channelInput.preselectShortAddress.Wert + 1).ToString());
                                                }
                                                else
                                                {
                                                    addresses.Add((channelInput.preselectShortAddress.Wert).ToString());
                                                }
                                            }
                                        }

                                        // The zones of every qualifying channel, real or virtual,
                                        // are collected into this coupler's zone cell.
                                        StringContainer regionsInputCoupler = channelInput.GetConnectedRegions(false);
                                        zones.Add(regionsInputCoupler);
                                    }
                                }
                                cnt++;
                            }

                            // A coupler is listed if at least one channel qualified. A coupler
                            // whose channels all fail the test gets no row.
                            if (found || virt)
                            {
                                if (first == false)
                                {

                                    newSection = new ReportSection(ReportSection.SectionStyle.Table, true);

                                    newSection.Title = title;
                                    newSection.TitleWithNumber = true;

                                    newSection.TableOfContents = true;
                                    parSection.AddSubSection(newSection);


                                    newSectionRow = new ReportSectionRow();

                                    str = Resource.GetString("IDS_Title");
                                    newSectionRow.AddText(str, true);

                                    newSectionRow.AddText(Resource.GetString("IDS_Port"), true);
                                    newSectionRow.AddText(Resource.GetString("IDS_P_ShortAddress"), true);
                                    newSectionRow.AddText(Resource.GetString("IDS_P_UseInRegion"), true);
                                    newSectionRow.AddText(Resource.GetString("IDS_GTIN"), true);
                                    newSectionRow.AddText(Resource.GetString("IDS_ProductName"), true);
                                    newSectionRow.AddText(Resource.GetString("IDS_FWVersion"), true);
                                    newSectionRow.AddText(Resource.GetString("IDS_P_SerialNumber"), true);

                                    newSection.AddRow(newSectionRow);

                                    first = true;
                                }

                                newSectionRow = new ReportSectionRow();
                                HelperTableAddText(newSectionRow, item, "titel");

                                // Port, address list and zones are centred in the same order as
                                // the header columns Port, ShortAddress and UseInRegion.
                                newSectionRow.AddText(canal, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                newSectionRow.AddText(addresses.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                newSectionRow.AddText(zones.ToString(), false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

                                // The two branches never both run, because the second needs found
                                // to be false. Each adds four cells, so every row has eight cells
                                // like the header. A coupler with both real and virtual channels
                                // takes this branch.
                                if (found == true)
                                {
                                    HelperTableAddText(newSectionRow, item, "gtin", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                    HelperTableAddText(newSectionRow, item, "gtinInfo", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                    HelperTableAddText(newSectionRow, item, "firmwareVersion", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                    HelperTableAddText(newSectionRow, item, "serialNumber", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                }

                                if (virt == true && found == false)
                                {
                                    newSectionRow.AddText("Virtual", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                    // For a purely virtual coupler the product name comes from the
                                    // device data provider, looked up as an input device by the
                                    // coupler's xGtin text. The firmware and serial number cells
                                    // stay empty.
                                    str = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName",
                                                                                                                        DeviceDataProviderItem.DeviceClass.InputDevice,
                                                                                                                        item.xGtin.Text);
                                    newSectionRow.AddText(str, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                    newSectionRow.AddText(string.Empty, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                    newSectionRow.AddText(string.Empty, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                                }

                                newSection.AddRow(newSectionRow);
                            }
                        }
                    }
                }
            }

            // first is set only when the table was created, so this placeholder appears exactly
            // when no coupler row was written.
            if (!first)
            {
                var section = parSection.AddMakeChapter(title);
                var row = new ReportSectionRow();
                str = Resource.GetString("IDS_None");
                row.AddText(str);
                section.AddRow(row);
            }
        }

        /// <summary>
        /// Adds up to two tables: one for clock events (AppInput_ClockEvent) and one for clock
        /// ranges (AppInput_ClockRange). Each table is created with its first matching input. found
        /// is shared by both loops, so a single placeholder row goes directly into parSection only
        /// when neither kind exists.
        /// </summary>
        public void FillReport_RTC(ReportSection parSection)
        {
            string str;
            bool first = false;
            bool found = false;
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;

            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput_ClockEvent item = inputContainer.GetElement(i) as AppInput_ClockEvent;

                if (item != null)
                {
                    found = true;
                    if (first == false)
                    {
                        newSection = new ReportSection(ReportSection.SectionStyle.Table, true);

                        newSection.Title = Resource.GetString("IDS_L_RtcEvent");

                        newSection.TableOfContents = true;
                        newSection.TitleWithNumber = true;
                        parSection.AddSubSection(newSection);

                        newSectionRow = new ReportSectionRow();

                        newSectionRow.AddText(Resource.GetString("IDS_Title"), true);
                        newSectionRow.AddText(Resource.GetString("IDS_Time"), true);
                        newSectionRow.AddText(Resource.GetString("IDS_P_UseInRegion"), true);
                        newSectionRow.AddText(Resource.GetString("IDS_P_Comment"), true);

                        newSection.AddRow(newSectionRow);

                        first = true;
                    }

                    newSectionRow = new ReportSectionRow();
                    HelperTableAddText(newSectionRow, item, "titel");

                    // The time text comes from the event's own helper. If exception days are
                    // enabled, they are appended in parentheses after a <BR> line break within the
                    // same cell.
                    str = item.HelperTimeString();
                    if (item.exceptionDaysEnable.Wert == true)
                    {
                        str += "<BR>(" + Resource.GetString("IDS_L_Not") + ": " + item.HelperExeptionDays() + ")";
                    }

                    newSectionRow.AddText(str);
                    newSectionRow.AddText(item.GetConnectedRegionsString(false));

                    HelperTableAddText(newSectionRow, item, "comment");

                    newSection.AddRow(newSectionRow);
                }
            }

            // first is reset so the range loop creates its own table and header. found is kept, so
            // events alone are enough to suppress the placeholder.
            first = false;
            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput_ClockRange item = inputContainer.GetElement(i) as AppInput_ClockRange;

                if (item != null)
                {
                    found = true;
                    if (first == false)
                    {
                        newSection = new ReportSection(ReportSection.SectionStyle.Table, true);

                        newSection.Title = Resource.GetString("IDS_L_RtcSwitch");

                        newSection.TableOfContents = true;
                        newSection.TitleWithNumber = true;
                        parSection.AddSubSection(newSection);


                        newSectionRow = new ReportSectionRow();

                        newSectionRow.AddText(Resource.GetString("IDS_Title"), true);
                        newSectionRow.AddText((Resource.GetString("IDS_Time")) + " - " + (Resource.GetString("IDS_C_SwitchOn")), true);
                        newSectionRow.AddText((Resource.GetString("IDS_Time")) + " - " + (Resource.GetString("IDS_C_SwitchOff")), true);
                        newSectionRow.AddText(Resource.GetString("IDS_P_UseInRegion"), true);
                        newSectionRow.AddText(Resource.GetString("IDS_P_Comment"), true);

                        newSection.AddRow(newSectionRow);

                        first = true;
                    }

                    newSectionRow = new ReportSectionRow();

                    HelperTableAddText(newSectionRow, item, "titel");

                    // In only-minutes mode the cell shows just the minute value, for example
                    // onMinute 15 gives the label followed by ": 15 min". Otherwise it shows the
                    // on time with its week mask, plus the exception days if enabled.
                    if (item.onlyMinutes.Wert == true)
                    {
                        str = Resource.GetString("IDS_P_OnlyMinutes") + ": " + item.onMinute.Wert.ToString() + " min";
                    }
                    else
                    {
                        str = item.HelperTimeString(item.onTime.Wert, item.onWeekMask.Wert);

                        if (item.exceptionDaysEnable.Wert == true)
                        {
                            str += "<BR>(" + Resource.GetString("IDS_L_Not") + ": " + item.HelperExeptionDays() + ")";
                        }
                    }

                    newSectionRow.AddText(str);

                    // The off cell follows the same rules as the on cell, but uses offMinute,
                    // offTime and offWeekMask. Exception days are appended to both cells.
                    if (item.onlyMinutes.Wert == true)
                    {
                        str = Resource.GetString("IDS_P_OnlyMinutes") + ": " + item.offMinute.Wert.ToString() + " min";
                    }
                    else
                    {
                        str = item.HelperTimeString(item.offTime.Wert, item.offWeekMask.Wert);
                        if (item.exceptionDaysEnable.Wert == true)
                        {
                            str += "<BR>(" + Resource.GetString("IDS_L_Not") + ": " + item.HelperExeptionDays() + ")";
                        }
                    }

                    newSectionRow.AddText(str);
                    newSectionRow.AddText(item.GetConnectedRegionsString(false));

                    HelperTableAddText(newSectionRow, item, "comment");

                    newSection.AddRow(newSectionRow);
                }
            }

            if (found == false)
            {
                ReportSectionRow newSectionRow2 = new ReportSectionRow();
                newSectionRow2.AddText("Keine RTC Funktion vorhanden");
                parSection.AddRow(newSectionRow2);
            }
        }

        /// <summary>
        /// First adds a user profile table that is always created, even when empty, listing the
        /// title and password of each AppLanAccessData. Then, for each zone, it adds a table of the
        /// panel UDP inputs and outputs connected to that zone. The placeholder row is added to
        /// parSection only when no zone has any panel element, even though the profile table is
        /// already there.
        /// </summary>
        public void FillReport_Smartphone(ReportSection parSection)
        {
            string str;
            bool first = false;
            bool found = false;
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;

            newSection = new ReportSection(ReportSection.SectionStyle.Table, true);
            str = Resource.GetString("IDS_L_Userprofiles");
            newSection.Title = str;

            newSection.TableOfContents = true;
            parSection.AddSubSection(newSection);

            newSectionRow = new ReportSectionRow();

            str = Resource.GetString("IDS_Title");
            newSectionRow.AddText(str, true);

            str = Resource.GetString("IDS_P_PassWord");
            newSectionRow.AddText(str, true);

            newSection.AddRow(newSectionRow);

            for (int i = 0; i < lanAccessContainer.Count; i++)
            {
                AppLanAccessData item = lanAccessContainer.GetElement(i) as AppLanAccessData;

                if (item != null)
                {
                    newSectionRow = new ReportSectionRow();
                    HelperTableAddText(newSectionRow, item, "titel");
                    HelperTableAddText(newSectionRow, item, "passWord");

                    newSection.AddRow(newSectionRow);
                }
            }

            for (int i = 0; i < viewBoxRegionContainer.Count; i++)
            {
                ViewBoxes.ViewBoxRegion viewBoxRegin = viewBoxRegionContainer.GetElement(i) as ViewBoxes.ViewBoxRegion;

                if (viewBoxRegin != null)
                {
                    // The helper returns null when nothing in this zone matches, so zones without
                    // panel inputs or outputs get no table.
                    ElementContainer allControllerInTheRoom = GetAllPanelInputOutputInRoom(viewBoxRegin.titel.Text);
                    if (allControllerInTheRoom != null)
                    {
                        // found is set only on a non-null result. The helper returns non-null only
                        // after adding at least one element.
                        found = true;
                        // first is reset for each zone, so each zone that has elements gets its
                        // own table titled with the zone name.
                        first = false;
                        for (int j = 0; j < allControllerInTheRoom.Count; j++)
                        {
                            if (first==false)
                            {
                                newSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                                newSection.Title = Resource.GetString("IDS_Zone") + ": " + viewBoxRegin.titel.Text;
                                newSection.TableOfContents = true;
                                parSection.AddSubSection(newSection);

                                newSectionRow = new ReportSectionRow();
                                newSectionRow.AddText("Label", true);
                                newSectionRow.AddText("Type", true);
                                newSectionRow.AddText("In/Out", true);
                                newSectionRow.AddText(Resource.GetString("IDS_L_UserProfil"), true);
                                newSectionRow.AddText("Titel", true);
                                newSection.AddRow(newSectionRow);
                                first = true;
                            }
                            
                            // Inputs are marked "In" and outputs "Out". The helper only collects
                            // these two types, so every element produces a row.
                            AppInput_Udp input = allControllerInTheRoom[j] as AppInput_Udp;
                            if (input != null)
                            {
                                newSectionRow = new ReportSectionRow();
                                HelperTableAddText(newSectionRow, input, "label");
                                newSectionRow.AddText(input.ComType);
                                newSectionRow.AddText("In");
                                HelperTableAddText(newSectionRow, input, "lanAccessText");
                                HelperTableAddText(newSectionRow, input, "titel");
                                newSection.AddRow(newSectionRow);
                            }
                            else
                            {
                                AppOutput_UdpSender output = allControllerInTheRoom[j] as AppOutput_UdpSender;
                                if (output != null)
                                {
                                    newSectionRow = new ReportSectionRow();
                                    HelperTableAddText(newSectionRow, output, "label");
                                    newSectionRow.AddText(output.ComType);
                                    newSectionRow.AddText("Out");
                                    HelperTableAddText(newSectionRow, output, "lanAccessText");
                                    HelperTableAddText(newSectionRow, output, "titel");
                                    newSection.AddRow(newSectionRow);
                                }
                            }
                        }
                    }
                }
            }
            if (!found)
            {
                ReportSectionRow newSectionRow2 = new ReportSectionRow();
                newSectionRow2.AddText("Kein Smartphone Interface vorhanden");
                parSection.AddRow(newSectionRow2);
            }
        }
        /// <summary>
        /// Collects the panel-enabled AppInput_Udp inputs and AppOutput_UdpSender outputs whose
        /// connected regions contain the given zone name. Inputs come first, then outputs, each in
        /// container order. Returns null instead of an empty container when nothing matches, and
        /// callers use that null to skip the zone.
        /// </summary>
        private ElementContainer GetAllPanelInputOutputInRoom(string parRoom)
        {
            ElementContainer containerOnlyCoupler = null;

            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput_Udp appInput_Udp = inputContainer.GetElement(i) as AppInput_Udp;
                // Only UDP inputs with usePanel set are considered; all other inputs are ignored.
                if (appInput_Udp != null && appInput_Udp.usePanel.Wert)
                {
                    if (appInput_Udp.GetConnectedRegions(true).Exist(parRoom))
                    {
                        // The container is created only when the first match is found. This is
                        // what keeps the return value null when no element matches.
                        if (containerOnlyCoupler == null)
                        {
                            containerOnlyCoupler = new ElementContainer();
                        }

                        containerOnlyCoupler.Add(appInput_Udp);
                    }
                }
            }



            for (int i = 0; i < outputContainer.Count; i++)
            {
                AppOutput_UdpSender appOutput_UdpSender = outputContainer.GetElement(i) as AppOutput_UdpSender;
                // Outputs are filtered the same way, by usePanel and by zone membership, but their
                // regions are fetched through a different overload.
                if (appOutput_UdpSender != null && appOutput_UdpSender.usePanel.Wert)
                {
                    if (appOutput_UdpSender.GetConnectedRegions(false, true).Exist(parRoom))
                    {
                        if (containerOnlyCoupler == null)
                        {
                            containerOnlyCoupler = new ElementContainer();
                        }

                        containerOnlyCoupler.Add(appOutput_UdpSender);
                    }
                }
            }





            return containerOnlyCoupler;
        }

        /// <summary>
        /// For each zone, adds a table of the DALI-unit UDP inputs and outputs connected to it. The
        /// Connection column lists the full titles of the LAN elements linked to each one. All zone
        /// tables go under a "Connection in zones" chapter, which is created with the first zone
        /// that has elements. If any zone had elements, parSection is then passed to
        /// FillReportHelper_LanConnetionByDaliUnit; otherwise a single placeholder row is added
        /// instead.
        /// </summary>
        public void FillReport_LanConnetion(ReportSection parSection)
        {
            bool found = false;
            bool found2 = false;

            ReportSection LanConnectionSection = null;
            ReportSection newSection = null;
            ReportSectionRow newSectionRow = null;

            for (int i = 0; i < viewBoxRegionContainer.Count; i++)
            {
                ViewBoxes.ViewBoxRegion viewBoxRegin = viewBoxRegionContainer.GetElement(i) as ViewBoxes.ViewBoxRegion;

                if (viewBoxRegin != null)
                {

                    // A null result means this zone has no DALI-unit UDP inputs or outputs, so it
                    // gets no table.
                    ElementContainer allLanControllerInTheRoom = GetAllLanConnectioInputOutputInRoom(viewBoxRegin.titel.Text);
                    if (allLanControllerInTheRoom != null)
                    {
                        // found2 records that at least one zone produced a table. found is the
                        // per-zone flag that decides when the zone's table and header are created.
                        found2 = true;
                        found = false;
                        for (int j = 0; j < allLanControllerInTheRoom.Count; j++)
                        {

                            if (found == false)
                            {
                                // The chapter is created only once, with the first zone that has
                                // elements. Later zones add their tables to the same chapter.
                                if (LanConnectionSection == null)
                                {
                                    LanConnectionSection = parSection.AddMakeChapter("Connection in zones");
                                }
                                newSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                                newSection.Title = Resource.GetString("IDS_Zone") + ": " + viewBoxRegin.titel.Text;
                                newSection.TableOfContents = true;
                                LanConnectionSection.AddSubSection(newSection);

                                newSectionRow = new ReportSectionRow();
                                newSectionRow.AddText("Titel", true);
                                newSectionRow.AddText("Label", true);
                                newSectionRow.AddText("Type", true);
                                newSectionRow.AddText("In/Out", true);
                                newSectionRow.AddText("Connection", true);
                                newSection.AddRow(newSectionRow);

                                found = true;
                            }

                            AppInput_Udp input = allLanControllerInTheRoom[j] as AppInput_Udp;
                            if (input != null)
                            {
                                newSectionRow = new ReportSectionRow();
                                HelperTableAddText(newSectionRow, input, "titel");
                                HelperTableAddText(newSectionRow, input, "label");
                                newSectionRow.AddText(input.ComType);
                                newSectionRow.AddText("In");

                                // The connection cell joins the full titles of the input's
                                // AppLanOutput children with Environment.NewLine, with no trailing
                                // separator. For example, two outputs A and B give A, a newline,
                                // then B. Children of other types are skipped.
                                var connectedTitles = new StringBuilder();
                                for (int k = 0; k < input.Count; k++)
                                {
                                    AppLanOutput item = input.GetElement(k) as AppLanOutput;

                                    if (item != null)
                                    {
                                        if (connectedTitles.Length > 0)
                                        {
                                            connectedTitles.Append(System.Environment.NewLine);
                                        }
                                        connectedTitles.Append(item.TitelFull.Text);
                                    }
                                }

                                newSectionRow.AddText(connectedTitles.ToString());
                                newSection.AddRow(newSectionRow);
                            }
                            else
                            {
                                AppOutput_UdpSender output = allLanControllerInTheRoom[j] as AppOutput_UdpSender;
                                if (output != null)
                                {
                                    newSectionRow = new ReportSectionRow();
                                    HelperTableAddText(newSectionRow, output, "titel");
                                    HelperTableAddText(newSectionRow, output, "label");
                                    newSectionRow.AddText(output.ComType);
                                    newSectionRow.AddText("Out");

                                    // On the output side the children are AppLanInput elements,
                                    // joined in the same way.
                                    var connectedTitles = new StringBuilder();
                                    for (int k = 0; k < output.Count; k++)
                                    {
                                        AppLanInput item = output.GetElement(k) as AppLanInput;

                                        if (item != null)
                                        {
                                            if (connectedTitles.Length > 0)
                                            {
                                                connectedTitles.Append(System.Environment.NewLine);
                                            }
                                            connectedTitles.Append(item.TitelFull.Text);
                                        }
                                    }

                                    newSectionRow.AddText(connectedTitles.ToString());
                                    newSection.AddRow(newSectionRow);
                                }
                            }
                        }
                    }
                }
            }
            // FillReportHelper_LanConnetionByDaliUnit runs only when at least one zone table was
            // written.
            if (found2 == true)
            {
                FillReportHelper_LanConnetionByDaliUnit(parSection);
            }
            else
            {
                ReportSectionRow newSectionRow2 = new ReportSectionRow();
                newSectionRow2.AddText("Keine LAN Verbindungen zwischen Controller vorhanden.");
                parSection.AddRow(newSectionRow2);
            }
        }
        /// <summary>
        /// Works like GetAllPanelInputOutputInRoom, but filters on useDaliUnit instead of usePanel
        /// and uses other region overloads. It returns the matching inputs first, then the outputs,
        /// or null if nothing in the zone matches.
        /// </summary>
        private ElementContainer GetAllLanConnectioInputOutputInRoom(string parRoom)
        {
            ElementContainer containerOnlyCoupler = null;

            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput_Udp appInput_Udp = inputContainer.GetElement(i) as AppInput_Udp;
                if (appInput_Udp != null && appInput_Udp.useDaliUnit.Wert)
                {
                    // The zone test is an exact Exist lookup of the zone title in the connected
                    // region list.
                    if (appInput_Udp.GetConnectedRegions(false).Exist(parRoom))
                    {
                        if (containerOnlyCoupler == null)
                        {
                            containerOnlyCoupler = new ElementContainer();
                        }

                        containerOnlyCoupler.Add(appInput_Udp);
                    }
                }
            }



            for (int i = 0; i < outputContainer.Count; i++)
            {
                AppOutput_UdpSender appOutput_UdpSender = outputContainer.GetElement(i) as AppOutput_UdpSender;
                if (appOutput_UdpSender != null && appOutput_UdpSender.useDaliUnit.Wert)
                {
                    // Outputs use the parameterless region overload, unlike the panel helper,
                    // which passes two flags.
                    if (appOutput_UdpSender.GetConnectedRegions().Exist(parRoom))
                    {
                        if (containerOnlyCoupler == null)
                        {
                            containerOnlyCoupler = new ElementContainer();
                        }

                        containerOnlyCoupler.Add(appOutput_UdpSender);
                    }
                }
            }





            return containerOnlyCoupler;
        }

    }
}
