/*
 * Lets the user pick regions, daylight simulations and colour sequences from a project file and
 * copy them into the current application. SetData has to be called before the form loads: it
 * stores the target application, the file and the optional target containers, and decides which of
 * the three kinds are offered. On load the file is read into the global application container, and
 * that new entry becomes the source. Each offered kind then fills its list view with the source
 * titles, and the tabs of kinds that are not offered are removed. OK copies every checked item
 * into the targets, and closing the form either way destroys the loaded source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Common;
using ViewBoxes;

namespace DaliApplication.Forms
{
    public partial class ImportProjectForm : Form
    {
        /// <summary>
        /// The target application that receives the imported regions.
        /// </summary>
        AppApplication application;
        string fileName;
        /// <summary>
        /// The application built from fileName during Load; this form destroys it in FormClosed.
        /// </summary>
        AppApplication sourceApplication;
        /// <summary>
        /// The target for imported daylight simulations; when it is still null at load time and
        /// daylight is offered, the target application's default container is used.
        /// </summary>
        AppDaylightSimulationContainer daylightSimulationContainer;
        AppColorSequenceContainer colorSequenceContainer;
        /// <summary>
        /// An optional area that also receives each copied region.
        /// </summary>
        ViewBoxes.Area area;
        /// <summary>
        /// Which of the three kinds are offered; all start true and SetData narrows them.
        /// </summary>
        bool flagImportRegion = true;
        bool flagImportDaylight = true;
        bool flagImportColour = true;

        public ImportProjectForm()
        {
            InitializeComponent();
        }
        private void ImportProjectForm_Load(object sender, EventArgs e)
        {
            // This string becomes the single column header of every list view.
            string string_Title = Resource.GetString("IDS_Title");

            Text = Resource.GetString("IDS_Import");
            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            tabPage_Region.Text = Resource.GetString("IDS_Zones");
            tabPage_Daylight.Text = Resource.GetString("IDS_L_DaylightSimulation");
            tabPage_Colour.Text = Resource.GetString("IDS_N_ActionEffectRgb");

            // Without a target application or a file name the lists stay empty, so OK copies
            // nothing.
            if (application != null)
            {
                if (!String.IsNullOrEmpty(fileName))
                {
                    // The count before reading is used as the index of the loaded project: with 2
                    // applications already held, element 2 becomes the source after the read.
                    int numberZero = AppApplicationCenter.applicationContainer.Count;
                    // If the read reports failure, no source is set, no message is shown and the
                    // lists stay empty.
                    if (AppApplicationCenter.applicationContainer.ReadXmlFile(fileName, false, false, false))
                    {
                        sourceApplication = AppApplicationCenter.applicationContainer.GetElement(numberZero) as AppApplication;
                        if (sourceApplication != null)
                        {
                            if (flagImportRegion)
                            {
                                // Regions are listed without filtering, by their title text; OK
                                // finds each one again by this text.
                                listView_Regions.Columns.Add(string_Title, 300, HorizontalAlignment.Center);

                                for (int i = 0; i < sourceApplication.viewBoxRegionContainer.Count; i++)
                                {
                                    ViewBoxRegion viewBoxRegion = sourceApplication.viewBoxRegionContainer.GetElement(i) as ViewBoxRegion;
                                    ListViewItem lvItem = new ListViewItem(viewBoxRegion.titel.Text);
                                    listView_Regions.Items.Add(lvItem);
                                }
                            }
                            else
                            {
                                tabControl.TabPages.Remove(tabPage_Region);
                            }

                            if (flagImportDaylight)
                            {
                                // Falls back to the target application's own container when
                                // SetData got none, so OK has a container to copy into.
                                if (daylightSimulationContainer == null)
                                {
                                    daylightSimulationContainer = application.defaultParameter.daylightSimulationContainer;
                                }
                                listView_DaylightSimulation.Columns.Add(string_Title, 300, HorizontalAlignment.Center);

                                for (int i = 0; i < sourceApplication.defaultParameter.daylightSimulationContainer.Count; i++)
                                {
                                    AppDaylightSimulation daylightSimulation = sourceApplication.defaultParameter.daylightSimulationContainer.GetItemByIndex(i);
                                    // Only entries flagged as used are offered; null or unused
                                    // slots are skipped.
                                    if (daylightSimulation != null && daylightSimulation.used)
                                    {
                                        ListViewItem lvItem = new ListViewItem(daylightSimulation.title);
                                        listView_DaylightSimulation.Items.Add(lvItem);
                                    }
                                }
                            }
                            else
                            {
                                tabControl.TabPages.Remove(tabPage_Daylight);
                            }

                            if (flagImportColour)
                            {
                                // The same fallback as for daylight simulations, using the
                                // application's colour sequence container.
                                if (colorSequenceContainer == null)
                                {
                                    colorSequenceContainer = application.defaultParameter.colorSequenceContainer;
                                }
                                listView_ColourSequence.Columns.Add(string_Title, 300, HorizontalAlignment.Center);

                                for (int i = 0; i < sourceApplication.defaultParameter.colorSequenceContainer.Count; i++)
                                {
                                    AppColorSequence colorSequence = sourceApplication.defaultParameter.colorSequenceContainer.GetItemByIndex(i);
                                    // The same filter as for daylight simulations.
                                    if (colorSequence != null && colorSequence.used)
                                    {
                                        ListViewItem lvItem = new ListViewItem(colorSequence.title);
                                        listView_ColourSequence.Items.Add(lvItem);
                                    }
                                }
                            }
                            else
                            {
                                tabControl.TabPages.Remove(tabPage_Colour);
                            }
                        }
                        else
                        {
                            // The read succeeded but the element at that index is not an
                            // application, so OK is disabled and nothing can be copied.
                            MessageBox.Show("No valid project found");
                            btn_Ok.Enabled = false;
                        }
                    }
                }
            }
        }
        private void ImportProjectForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both OK and Cancel, so the loaded source project is released either way;
            // the imported items are copies made in btn_Ok_Click.
            if (sourceApplication != null)
            {
                sourceApplication.Destroy();
            }
        }

        /// <summary>
        /// Must run before the form loads, because Load reads these fields to decide what to list.
        /// </summary>
        public void SetData(AppApplication parApplication, string parFileName,
            AppDaylightSimulationContainer parDaylightSimulationContainer, AppColorSequenceContainer parColorSequenceContainer,
            ViewBoxes.Area parArea)
        {
            application = parApplication;
            fileName = parFileName;
            daylightSimulationContainer = parDaylightSimulationContainer;
            colorSequenceContainer = parColorSequenceContainer;
            area = parArea;

            // Passing a daylight container limits the import to daylight simulations.
            if (daylightSimulationContainer != null)
            {
                // Import Tageslichtsimulationen
                flagImportRegion = false;
                flagImportColour = false;
            }

            // A colour container takes precedence: when both containers are passed, only colour
            // sequences stay offered, because this block turns daylight off again.
            if (colorSequenceContainer != null)
            {
                // Import Farbszenenabfolge
                flagImportRegion = false;
                flagImportDaylight = false;
                flagImportColour = true;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            bool changed = false;
            for (int i = 0; i < listView_Regions.Items.Count; i++)
            {
                if (listView_Regions.Items[i].Checked)
                {
                    // List items carry only text, so the source region is looked up again by its
                    // title.
                    ViewBoxRegion viewBoxRegionSource = sourceApplication.viewBoxRegionContainer.GetElementByTitle(listView_Regions.Items[i].Text);
                    
                    string title = "Import";
                    // The copy is made inside the target application under the title "Import", and
                    // it is added to the area only when both the copy and the area exist.
                    ViewBoxRegion viewBoxRegionTarget = sourceApplication.CopyViewBoxRegion(viewBoxRegionSource, application, title);
                    if (viewBoxRegionTarget != null)
                    {
                        if (area != null)
                        {
                            area.Add(viewBoxRegionTarget);
                        }
                    }

                    // Set for every checked region, even when the copy came back null.
                    changed = true;
                }
            }
            
            if (changed)
            {
                // After a region import, each of the divider, sequencer and Knx views is switched
                // on through ValidWert if the application now has configuration for it and its
                // Wert is still false.
                if (application.ExistConfigurationToDivider() && !application.applicationOptions.visibleDivider.Wert)
                {
                    application.applicationOptions.visibleDivider.ValidWert = true;
                }
                if (application.ExistConfigurationToSequencer() && !application.applicationOptions.visibleSequenzer.Wert)
                {
                    application.applicationOptions.visibleSequenzer.ValidWert = true;
                }
                if (application.ExistConfigurationToKnx() && !application.applicationOptions.visibleKnx.Wert)
                {
                    application.applicationOptions.visibleKnx.ValidWert = true;
                }
            }

            for (int i = 0; i < listView_DaylightSimulation.Items.Count; i++)
            {
                if (listView_DaylightSimulation.Items[i].Checked)
                {
                    // Looked up by the title shown in the list; a title with no match is skipped.
                    AppDaylightSimulation daylightSimulationSource = sourceApplication.defaultParameter.daylightSimulationContainer.GetItemByTitle(listView_DaylightSimulation.Items[i].Text);
                    if (daylightSimulationSource != null)
                    {
                        // A new item is made in the target container, filled from the source, and
                        // then given the source title through Rename.
                        AppDaylightSimulation daylightSimulationNew = daylightSimulationContainer.MakeNewItem();
                        daylightSimulationNew.SetByDaylightSimulation(daylightSimulationSource, false);
                        daylightSimulationContainer.Rename(daylightSimulationNew, daylightSimulationSource.title, false);
                    }
                }
            }

            for (int i = 0; i < listView_ColourSequence.Items.Count; i++)
            {
                if (listView_ColourSequence.Items[i].Checked)
                {
                    AppColorSequence colorSequenceSource = sourceApplication.defaultParameter.colorSequenceContainer.GetItemByTitle(listView_ColourSequence.Items[i].Text);
                    if (colorSequenceSource != null)
                    {
                        // Colour sequences follow the same make, copy and rename steps as daylight
                        // simulations.
                        AppColorSequence colorSequenceNew = colorSequenceContainer.MakeNewItem();
                        colorSequenceNew.SetByColorSequence(colorSequenceSource, false);
                        colorSequenceContainer.Rename(colorSequenceNew, colorSequenceSource.title, false);
                    }
                }
            }

            DialogResult = DialogResult.OK;
            // Closing raises FormClosed, which destroys the source application once all copies are
            // made.
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied, but FormClosed still destroys the loaded source.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
