/*
 * Edits the daylight simulation sequences (lighting profiles) in a container. Each sequence is a
 * list of timed items, and each item has a time mode (absolute time, sunrise, sundown), a type
 * (level, scene, sun follow, regulation, scaled regulation), a level, a colour temperature and an
 * optional limit flag. The caller must run SetData before the form loads, because the Load handler
 * reads the fields it sets to fill the title combo box, choose the listView columns and draw the
 * first list through UpdateListView. Selecting a row makes its item selectItem and copies its
 * values into the editing controls. Each edit handler writes back into selectItem and calls
 * UpdateListView, which re-sorts the sequence and rebuilds every row. The self flag and
 * flagUpdateListView keep change events raised by the code itself from feeding back into the data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    public partial class EffecDaylightSimulationForm : Form
    {
        /// <summary>
        /// Container whose sequence objects are changed in place by every handler; the form keeps
        /// no copy to restore.
        /// </summary>
        private AppDaylightSimulationContainer daylightSimulationContainer = null;
        /// <summary>
        /// Sequence shown in listView. It is set from SetData's index, from the title combo box or
        /// by the add and copy buttons; while it is null the list stays empty and item edits do
        /// nothing.
        /// </summary>
        private AppDaylightSimulation selectDaylightSimulation = null;
        /// <summary>
        /// Item being edited, set only in listView_SelectedIndexChanged. Edit handlers skip writing
        /// while it is null, and UpdateListView reselects the row whose Tag is this object after
        /// each rebuild.
        /// </summary>
        private AppDaylightSimulationItem selectItem = null;

        /// <summary>
        /// Outputs that live updates go to; only entries that are AppOutput_MiredMix or
        /// AppOutput_BLGear produce change items.
        /// </summary>
        private Common.ElementContainer outputList = null;
        /// <summary>
        /// Element that opened the form; it is the source of the scene list and receives the change
        /// message on OK.
        /// </summary>
        private Common.Element callSource = null;

        private AppApplication application = null;
        private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        /// <summary>
        /// Found or created on the first live update and reused after that.
        /// </summary>
        private DaliCommunication.ConfigurationChangeManger configurationChangeManager = null;
        private AppScenesTitelList scenesTitelList = null;
        private bool onlyTemplate = false;

        /// <summary>
        /// True from a successful StartChangeAction until DlgShowActualSzene_ChangeResult runs;
        /// while true, UpdateLiveData only records the colour and starts nothing.
        /// </summary>
        private bool liveUpdateRunning = false;
        /// <summary>
        /// Colour temperature of the most recent live request, compared in the completion callback
        /// to see whether a newer colour still has to be sent.
        /// </summary>
        private double liveUpdateLastColor = 0;
        /// <summary>
        /// Set while code changes the title or scene selection, so
        /// comboBox_Title_SelectedIndexChanged and comboBoxElementControl_OnSelectionChange do not
        /// react to those changes.
        /// </summary>
        private bool self = false;

        /// <summary>
        /// Add item stops at 80 items per sequence; Add sequence stops at 20 sequences in the
        /// container.
        /// </summary>
        private const int conItemMaxCount = 80;
        private const int conSequenzMaxCount = 20;


        /// <summary>
        /// Default range for clamping typed colour temperatures; SetData replaces each bound only
        /// with a positive value.
        /// </summary>
        private double minColourTemp = 1000;
        private double maxColourTemp = 10000;

        /// <summary>
        /// Feature switches that decide which columns, radio buttons and editors are offered.
        /// Before SetData, level and colour temperature are off and scene, sun follow and
        /// regulation are on.
        /// </summary>
        private bool changeLevel = false;
        private bool changeColourTemp = false;
        private bool changeScene = true;
        private bool changeSunFollow = true;
        private bool changeRegulation = true;


        /// <summary>
        /// Only builds the designer controls; SetData has to be called before the form is shown.
        /// </summary>
        public EffecDaylightSimulationForm()
        {
            InitializeComponent();
        }

        private void EffectDaylightSimulationForm_Load(object sender, EventArgs e)
        {
            // Designer texts are replaced by localized resource strings when the form loads.
            this.Text = Common.Resource.GetString("IDS_L_DaylightSimulation");
            label_Mood.Text = Common.Resource.GetString("IDS_L_Mood");
            string labelTime = Common.Resource.GetString("IDS_P_Time");
            string labelColourTemperature = Common.Resource.GetString("IDS_ColourTemperature");
            string labelLevel = Common.Resource.GetString("IDS_P_Level");

            label_Time.Text = labelTime;
            checkBox_Limit.Text = Common.Resource.GetString("IDS_L_LimitAstro");
            label_ColourTemperature.Text = labelColourTemperature;
            radioButton_Direct.Text = labelLevel;
            radioButton_Scene.Text = Common.Resource.GetString("IDS_Scene");
            radioButton_SunFollow.Text = Common.Resource.GetString("IDS_L_SunFollow");
            radioButton_Regulation.Text = Common.Resource.GetString("IDS_Regulation");
            radioButton_RegulationScale.Text = Common.Resource.GetString("IDS_V_StartRegulationScaled");

            btn_Ok.Text = Common.Resource.GetString("IDS_OK");
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");

            // The location button is shown only for a unit that is not an IoT board; without a
            // unit it stays hidden.
            if ((daliUnit != null) &&  !daliUnit.IotBoard)
            {
                btn_Location.Visible = true;
            }

            // Each entry pairs a display text with the mode key stored in items, so SelectedValue
            // can be compared directly with an item's mode.
            Common.Controls.BoxDataList modeList = new Common.Controls.BoxDataList();
            modeList.Add(Common.Resource.GetString("IDS_V_Normal"), "absoluteTime");
            modeList.Add(Common.Resource.GetString("IDS_V_Sunrise"), "sunrise");
            modeList.Add(Common.Resource.GetString("IDS_V_Sundown"), "sundown");

            comboBox_Mode.ValueMember = Common.Controls.BoxData.ValueMember;
            comboBox_Mode.DisplayMember = Common.Controls.BoxData.DisplayMember;
            comboBox_Mode.DataSource = modeList.lst;
            comboBox_Mode.SelectedValue = "absoluteTime";


            if (daylightSimulationContainer != null)
            {
                // self keeps comboBox_Title_SelectedIndexChanged from redrawing for every title
                // added or set here; the list is drawn once further down.
                self = true;
                string lastTitel = string.Empty;
                for (int index = 0; index < daylightSimulationContainer.list.Count; index++)
                {
                    // Only used sequences with bioluxId 0 are listed, and lastTitel remembers the
                    // first of them as a fallback selection.
                    if (daylightSimulationContainer.list[index].used & daylightSimulationContainer.list[index].bioluxId == 0) //< Lighting Profile is not a biolux DT8 sequence
                    {
                        comboBox_Title.Items.Add(daylightSimulationContainer.list[index].title);
                        if (lastTitel == string.Empty)
                        {
                            lastTitel = daylightSimulationContainer.list[index].title;
                        }
                    }
                }


                // Keeps the sequence picked in SetData if it is a listed kind; otherwise the first
                // listed title becomes current. If nothing is listed, selectDaylightSimulation
                // keeps the value SetData gave it.
                if ((selectDaylightSimulation != null) && (selectDaylightSimulation.bioluxId == 0) && (comboBox_Title.Items.Count >= 1))
                {
                    comboBox_Title.Text = selectDaylightSimulation.title;
                }
                else if (lastTitel != string.Empty)
                {
                    comboBox_Title.Text = lastTitel;
                    selectDaylightSimulation = daylightSimulationContainer.GetItemByTitle(lastTitel);
                }
                self = false;
            }

            // Number, time and type columns are always present, then colour temperature, level and
            // scene only when enabled. UpdateListView adds sub-items under the same conditions and
            // in the same order, so the two must change together.
            listView.Columns.Add(Common.Resource.GetString("IDS_Number"), 90, HorizontalAlignment.Center);
            listView.Columns.Add(labelTime, 170, HorizontalAlignment.Center);
            listView.Columns.Add(Common.Resource.GetString("IDS_Type"), 120, HorizontalAlignment.Center);
            if (changeColourTemp == true)
            {
                listView.Columns.Add(labelColourTemperature, 120, HorizontalAlignment.Center);
            }
            if (changeLevel == true)
            {
                listView.Columns.Add(labelLevel, 70, HorizontalAlignment.Center);
            }
            if (changeScene == true)
            {
                listView.Columns.Add(Common.Resource.GetString("IDS_Scene"), 70, HorizontalAlignment.Center);
            }


            // self stays set over the scene setup and the first fill so selection events raised on
            // the way do not write into the data.
            self = true;

            // UpdateType(true) only sets control visibility from the radio buttons.
            // UpdateSceneList can still clear changeScene and disable scene mode when the caller
            // has no scenes.
            if (changeScene == true)
            {
                UpdateType(true);
                UpdateSceneList();
            }
            else
            {
                DisableSceneMode();
            }


            if (!changeSunFollow)
            {
                radioButton_SunFollow.Enabled = false;
            }
            if (!changeRegulation)
            {
                radioButton_Regulation.Enabled = false;
                radioButton_RegulationScale.Enabled = false;
            }

            // The first fill selects the last row, which raises listView_SelectedIndexChanged and
            // loads that item into the editors.
            UpdateListView(true, false);

            // The Live box is offered only when the unit is online with DALI voltage present at
            // load time.
            if ((daliUnit != null) && daliUnit.IsOnline() && daliUnit.IsDaliVoltageOk())
            {
                checkBox_Live.Visible = true;
            }

            self = false;


        }
        /// <summary>
        /// Stores everything Load and the handlers need and narrows the feature switches to what
        /// the unit and the application allow. Must run before the form is shown.
        /// </summary>
        public void SetData(AppDaylightSimulationContainer parDaylightSimulationContainer, int parSelectIndex
            , double parMinColourTemp, double parMaxColourTemp, bool parChangeLevel, bool parChangeColourTemp, bool parChangeScene 
            , bool parChangeSunFollow, bool parChangeRegulation, AppApplication parApplication, Common.ElementContainer parOutputList, Common.Element parCallSource)
        {

            daylightSimulationContainer = parDaylightSimulationContainer;
            if (daylightSimulationContainer != null)
            {
                selectDaylightSimulation = daylightSimulationContainer.GetItemByIndex(parSelectIndex);
            }

            // A value of zero or below keeps the defaults, so for example (0, 6500) gives a range
            // of 1000 to 6500.
            if (parMinColourTemp > 0)
            {
                minColourTemp = parMinColourTemp;
            }
            if (parMaxColourTemp > 0)
            {
                maxColourTemp = parMaxColourTemp;
            }

            application = parApplication;
            if (application != null)
            {
                daliUnit = application.DaliUnit;
                onlyTemplate = application.onlyTemplate.Wert;
                // With an application, colour temperature can be edited only when its tunable
                // white option is on; without one, the caller's flag is used as given.
                if (application.applicationOptions.visibleTunableWhite.Wert)
                {
                    changeColourTemp = parChangeColourTemp;
                }
                else
                {
                    changeColourTemp = false;
                }
            }
            else
            {
                changeColourTemp = parChangeColourTemp;
            }

            changeLevel = parChangeLevel;
            changeScene = parChangeScene;
            changeSunFollow = parChangeSunFollow;
            changeRegulation = parChangeRegulation;

            outputList = parOutputList;
            callSource = parCallSource;


            // Scene editing is dropped when the unit does not report support for daylight
            // simulation scenes.
            if (!IsSceneSupported)
            {
                changeScene = false;
            }

            // Sun follow and regulation need both the unit feature and level editing; for example
            // parChangeLevel false clears both even if the caller asked for them.
            if (!IsRegulationSunSupported || !changeLevel)
            {
                changeSunFollow = false;
                changeRegulation = false;
            }
        }
        /// <summary>
        /// True when there is no application or no unit to ask, so every feature counts as
        /// available in that case.
        /// </summary>
        private bool IsSceneSupported
        {
            get
            {
                return ((application == null) || (application.daliUnit == null) || application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.DaylightSimulationScenes));
            }
        }
        /// <summary>
        /// Same rule as IsSceneSupported, checked against the daylight simulation regulation
        /// feature.
        /// </summary>
        private bool IsRegulationSunSupported
        {
            get
            {
                return ((application == null) || (application.daliUnit == null) || application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.DaylightSimulationRegulation));
            }
        }

        /// <summary>
        /// Ignored while self is set. Otherwise it loads the sequence with the chosen title,
        /// selects its first row and allows deleting a sequence only while the container holds more
        /// than one.
        /// </summary>
        private void comboBox_Title_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self == false)
            {
                if (daylightSimulationContainer != null)
                {
                    selectDaylightSimulation = daylightSimulationContainer.GetItemByTitle(comboBox_Title.Text);
                    UpdateListView(false, true);

                    if (daylightSimulationContainer.GetCount() > 1)
                    {
                        btn_DeleteSequence.Enabled = true;
                    }
                    else
                    {
                        btn_DeleteSequence.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// After Rename the combo entry holding the old title is replaced by the title read back
        /// from the sequence, not by the dialog text. self keeps the title handler from reloading
        /// the list during the swap.
        /// </summary>
        private void btn_RenameSequence_Click(object sender, EventArgs e)
        {
            if ((daylightSimulationContainer != null) && (selectDaylightSimulation != null))
            {
                GroupTitleForm groupTitleForm = new GroupTitleForm();
                groupTitleForm.SetFormTitle("Rename");
                string oldTitle = selectDaylightSimulation.title;
                groupTitleForm.SetTitle(selectDaylightSimulation.title);
                if (groupTitleForm.ShowDialog() == DialogResult.OK)
                {
                    self = true;
                    daylightSimulationContainer.Rename(selectDaylightSimulation, groupTitleForm.GetTitle(), false);
                    for (int index = 0; index < comboBox_Title.Items.Count; index++)
                    {
                        if ((string)comboBox_Title.Items[index] == oldTitle)
                        {
                            comboBox_Title.Items[index] = selectDaylightSimulation.title;
                            break;
                        }
                    }
                    comboBox_Title.Text = selectDaylightSimulation.title;
                    self = false;
                }
            }
        }

        /// <summary>
        /// The new sequence's title is added and selected; UpdateListView then draws it with its
        /// first row selected.
        /// </summary>
        private void btn_AddSequence_Click(object sender, EventArgs e)
        {
            if (daylightSimulationContainer != null)
            {
                if (daylightSimulationContainer.Count < conSequenzMaxCount)
                {
                    selectDaylightSimulation = daylightSimulationContainer.MakeNewItem();
                    comboBox_Title.Items.Add(selectDaylightSimulation.title);
                    comboBox_Title.Text = selectDaylightSimulation.title;

                    UpdateListView(false, true);
                }
            }
        }
        /// <summary>
        /// MakeNewItem creates the sequence and SetByDaylightSimulation copies the old one's
        /// content into it; the combo box shows the title read after the copy.
        /// </summary>
        private void btn_CopySequence_Click(object sender, EventArgs e)
        {
            if ((daylightSimulationContainer != null) && (selectDaylightSimulation != null))
            {
                AppDaylightSimulation oldItem = selectDaylightSimulation;
                selectDaylightSimulation = daylightSimulationContainer.MakeNewItem();
                selectDaylightSimulation.SetByDaylightSimulation(oldItem, false);
                comboBox_Title.Items.Add(selectDaylightSimulation.title);
                comboBox_Title.Text = selectDaylightSimulation.title;
                UpdateListView(false, true);

            }
        }

        /// <summary>
        /// Needs more than one sequence in the container. The title is removed from the combo box
        /// before the sequence is deleted, and the first remaining entry is then selected, which
        /// runs the title handler to load it because self is false.
        /// </summary>
        private void btn_DeleteSequence_Click(object sender, EventArgs e)
        {
            if ((daylightSimulationContainer != null) && (daylightSimulationContainer.GetCount() > 1) && (selectDaylightSimulation != null))
            {
                comboBox_Title.Items.Remove(selectDaylightSimulation.title);
                daylightSimulationContainer.DeleteItem(selectDaylightSimulation.title);
                comboBox_Title.Text = (string)comboBox_Title.Items[0];
            }
        }


        /// <summary>
        /// A successful import can add sequences to the container; titles of used, non-biolux
        /// sequences not yet listed are appended, then the current sequence is redrawn.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {

            if (application != null)
            {
                if (application.HandlingImportOtherProjectData(daylightSimulationContainer, null, null))
                {
                    for (int index = 0; index < daylightSimulationContainer.Count; index++)
                    {
                        AppDaylightSimulation item = daylightSimulationContainer.GetItemByIndex(index);
                        if ((item != null) && item.used && (item.bioluxId == 0) && !comboBox_Title.Items.Contains(item.title))
                        {
                            comboBox_Title.Items.Add(item.title);
                        }
                    }
                    UpdateListView(false, false);
                }
            }
        }

        /// <summary>
        /// Set while UpdateListView runs. Nested calls made meanwhile, for example from selection
        /// handlers raised by the rows it selects, return at once without redrawing.
        /// </summary>
        private bool flagUpdateListView = false;
        /// <summary>
        /// Rebuilds all rows of the current sequence and restores a selection. parSelectLastItem
        /// wins over parSelectFirstItem; with both false, the row of selectItem is chosen, then the
        /// previously selected index, then the last row.
        /// </summary>
        private void UpdateListView(bool parSelectLastItem, bool parSelectFirstItem)
        {
            int selectIndex = -1;
            int listSelectIndex = -1;
            if (flagUpdateListView)
            {
                return;
            }
            else
            {
                flagUpdateListView = true;
            }

            if (selectDaylightSimulation != null)
            {
                // Sorting first keeps row numbers and positions equal to list indices, which
                // btn_Delete_Click, PositionUp and PositionDown depend on. The old index read next
                // may then point to a different item, so the selectItem match is tried before it.
                selectDaylightSimulation.Sort();

                if (listView.SelectedIndices.Count != 0)
                {
                    selectIndex = listView.SelectedIndices[0];
                }


                listView.Items.Clear();
                // The number column is added centred in Load and right-aligned here on each
                // redraw.
                listView.Columns[0].TextAlign = HorizontalAlignment.Right;

                for (int index = 0; index < selectDaylightSimulation.list.Count; index++)
                {
                    ListViewItem item = new ListViewItem((index + 1).ToString());

                    AppDaylightSimulationItem recipe = selectDaylightSimulation.list[index];

                    StringBuilder time = new StringBuilder();
                    // Absolute times are shown as a time string, in parentheses when the item is
                    // limited and a limit is possible at its index. Sunrise and sundown rows show
                    // the localized name plus the offset only when it is nonzero, so an offset of
                    // 0 shows the name alone; any other mode leaves the cell empty.
                    switch (recipe.mode)
                    {
                        case "absoluteTime":
                            if (selectDaylightSimulation.IfLimitPossible(index) && recipe.limit)
                            {
                                time.Append("(");
                                time.Append(Common.StringUtil.NumberMinutesToTimeString(recipe.time, true));
                                time.Append(") ");
                            }
                            else
                            {
                                time.Append(Common.StringUtil.NumberMinutesToTimeString(recipe.time, true));
                            }
                            break;
                        case "sunrise":
                            time.Append(Common.Resource.GetString("IDS_V_Sunrise"));
                            if (recipe.offsetTime != 0)
                            {
                                time.Append(" ");
                                time.Append(Common.StringUtil.NumberMinutesToTimeString(recipe.offsetTime, true));
                            }
                            break;
                        case "sundown":
                            time.Append(Common.Resource.GetString("IDS_V_Sundown"));
                            if (recipe.offsetTime != 0)
                            {
                                time.Append(" ");
                                time.Append(Common.StringUtil.NumberMinutesToTimeString(recipe.offsetTime, true));
                            }
                            break;
                    }
                    item.SubItems.Add(time.ToString());

                    string type = string.Empty;
                    // checkType shows types whose feature is switched off as level, without
                    // changing the stored type; for example a regulation item with
                    // changeRegulation false is shown as Level with its level value.
                    // listView_SelectedIndexChanged applies the same mapping.
                    string checkType = recipe.type;
                    if ((checkType == "scene") && !changeScene)
                    {
                        checkType = "level";
                    }
                    if ((checkType == "regulationScale") || (checkType == "regulation"))
                    {
                        if (!changeRegulation)
                        {
                            checkType = "level";
                        }
                    }
                    if ((checkType == "sunFollow") && !changeSunFollow)
                    {
                        checkType = "level";
                    }
                    // A limited item whose index allows a limit shows the limit text as its type,
                    // and every value column below is left empty for it.
                    if (selectDaylightSimulation.IfLimitPossible(index) && recipe.limit)
                    {
                        type = Common.Resource.GetString("IDS_L_LimitAstro");
                    }
                    else
                    {
                        switch (checkType)
                        {
                            case "level":
                                type = Common.Resource.GetString("IDS_P_Level");
                                break;
                            case "sunFollow":
                                type = Common.Resource.GetString("IDS_L_SunFollow");
                                break;
                            case "scene":
                                type = Common.Resource.GetString("IDS_Scene");
                                break;
                            case "regulationScale":
                                type = Common.Resource.GetString("IDS_V_StartRegulationScaled");
                                break;
                            case "regulation":
                                type = Common.Resource.GetString("IDS_Regulation");
                                break;
                        }
                    }
                    item.SubItems.Add(type);


                    // Colour temperature is shown for every type except scene.
                    if (changeColourTemp == true)
                    {
                        if (selectDaylightSimulation.IfLimitPossible(index) && recipe.limit)
                        {
                            item.SubItems.Add(string.Empty);
                        }
                        else
                        {
                            switch (checkType)
                            {
                                case "level":
                                case "sunFollow":
                                case "regulationScale":
                                case "regulation":
                                    item.SubItems.Add(Common.StringUtil.DoubleToColourTemperaturString(recipe.colourTemp));
                                    break;
                                case "scene":
                                    item.SubItems.Add(string.Empty);
                                    break;
                            }
                        }
                    }
                    // A level is shown only for level and scaled regulation items, with a percent
                    // sign appended.
                    if (changeLevel == true)
                    {
                        if ((selectDaylightSimulation.IfLimitPossible(index) && recipe.limit))
                        {
                            item.SubItems.Add(string.Empty);
                        }
                        else
                        {
                            switch (checkType)
                            {
                                case "level":
                                case "regulationScale":
                                    item.SubItems.Add(recipe.level.ToString() + " %");
                                    break;
                                case "scene":
                                case "regulation":
                                case "sunFollow":
                                    item.SubItems.Add(string.Empty);
                                    break;
                            }
                        }
                    }

                    // A scene item shows its scene's title, or nothing when no scene is assigned.
                    if (changeScene == true)
                    {
                        if ((selectDaylightSimulation.IfLimitPossible(index) && recipe.limit))
                        {
                            item.SubItems.Add(string.Empty);
                        }
                        else
                        {

                            switch (checkType)
                            {
                                case "scene":
                                    if (recipe.scene != null)
                                    {
                                        item.SubItems.Add(recipe.scene.Titel.Text);
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                    break;
                                case "level":
                                case "regulationScale":
                                case "regulation":
                                case "sunFollow":
                                    item.SubItems.Add(string.Empty);
                                    break;
                            }
                        }
                    }

                    // The Tag links the row to its item for the selection handler, and the row
                    // index of selectItem is noted for reselection.
                    item.Tag = recipe;
                    if (recipe == selectItem)
                    {
                        listSelectIndex = index;
                    }
                    listView.Items.Add(item);
                }

                // Exceptions raised while selecting are swallowed, so a failed selection still
                // leaves the rebuilt rows on screen.
                try
                {
                    if (parSelectLastItem == false)
                    {
                        if (parSelectFirstItem == false)
                        {
                            if (listSelectIndex >= 0 && listSelectIndex < listView.Items.Count)
                            {
                                try
                                {
                                    listView.Items[listSelectIndex].Selected = true;
                                }
                                catch
                                { }
                            }
                            else
                            {
                                if (selectIndex >= 0 && selectIndex < listView.Items.Count)
                                {
                                    listView.Items[selectIndex].Selected = true;
                                }
                                else
                                {
                                    if (listView.Items.Count > 0)
                                    {
                                        listView.Items[listView.Items.Count - 1].Selected = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (listView.Items.Count > 0)
                            {
                                listView.Items[0].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        if (listView.Items.Count > 0)
                        {
                            listView.Items[listView.Items.Count - 1].Selected = true;
                        }
                    }
                }
                catch
                { }
            }
            else
            {
                // Without a sequence the list is emptied; selectItem keeps its old value.
                listView.Items.Clear();
            }
            flagUpdateListView = false;
        }

        /// <summary>
        /// Loads the item of the selected row into the editing controls. When the selection is
        /// cleared, only UpdateLimit runs and selectItem keeps the previous item.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((listView.Items.Count != 0) && (listView.SelectedIndices.Count != 0))
            {
                int index = listView.SelectedIndices[0];
                selectItem = listView.Items[index].Tag as AppDaylightSimulationItem;


                if (selectItem != null)
                {
                    // Setting the value raises comboBox_Mode_SelectedIndexChanged; since
                    // selectItem already holds this mode, that handler only relabels the time
                    // field.
                    comboBox_Mode.SelectedValue = selectItem.mode;
                    comboBox_Mode.Enabled = true;
                     
                    UpdateMode();

                    // The time box shows the absolute time for absoluteTime items and the offset
                    // in minutes for the sunrise and sundown modes.
                    if (selectItem.mode == "absoluteTime")
                    {
                        textBox_Time.Text = Common.StringUtil.NumberMinutesToTimeString(selectItem.time, false);
                        textBox_Time.Enabled = true;
                    }
                    else
                    {
                        textBox_Time.Text = Common.StringUtil.NumberMinutesToTimeString(selectItem.offsetTime, false);
                        textBox_Time.Enabled = true;
                    }

                    textBox_ColourTemperature.Text = Common.StringUtil.DoubleToColourTemperaturString(selectItem.colourTemp);
                    // Level and colour boxes are filled even when UpdateType hides them, so
                    // switching type later shows current values.
                    textBox_Parameter.Text = selectItem.level.ToString() + " %";

                    string type = selectItem.type;
                    if ((type == "scene") && !changeScene)
                    {
                        type = "level";
                    }
                    if ((type == "regulationScale") || (type == "regulation"))
                    {
                        if (!changeRegulation)
                        {
                            type = "level";
                        }
                    }
                    if ((type == "sunFollow") && !changeSunFollow)
                    {
                        type = "level";
                    }
                    switch (type)
                    {
                        case "level":
                            radioButton_Direct.Checked = true;
                            break;
                        case "sunFollow":
                            radioButton_SunFollow.Checked = true;
                            break;
                        case "scene":
                            radioButton_Scene.Checked = true;
                            
                            // self keeps comboBoxElementControl_OnSelectionChange from writing the
                            // scene straight back into the item.
                            self = true;
                            comboBoxElementControl.SelectElement = selectItem.scene;
                            self = false;
                            break;
                        case "regulationScale":
                            radioButton_RegulationScale.Checked = true;
                            break;
                        case "regulation":
                            radioButton_Regulation.Checked = true;
                            break;
                    }
                    // Only refreshes visibility; passing true keeps the radio state from being
                    // written into the item.
                    UpdateType(true);

                    // The limit box is shown only where the sequence allows a limit at this index.
                    if (selectDaylightSimulation != null && selectDaylightSimulation.IfLimitPossible(index))
                    {
                        checkBox_Limit.Checked = selectItem.limit;
                        checkBox_Limit.Enabled = true;
                        checkBox_Limit.Visible = true;
                    }
                    else
                    {
                        checkBox_Limit.Enabled = false;
                        checkBox_Limit.Visible = false;
                    }

                    textBox_Label.Text = selectItem.label;

                    UpdateLiveData();
                }

                SetVisibleUpDownButton(index);
            }

            UpdateLimit();
        }





        /// <summary>
        /// Appends an item built with fixed constructor values and selects the last row. Since the
        /// list is sorted before drawing, the last row is the new item only when it sorts last.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            if ((selectDaylightSimulation != null) && (selectDaylightSimulation.list.Count < conItemMaxCount))
            {
                AppDaylightSimulationItem item = new AppDaylightSimulationItem(1439, 5000, 100);
                selectDaylightSimulation.list.Add(item);
                UpdateListView(true, false);
            }
        }

        /// <summary>
        /// The list view index equals the list index because each redraw follows the sorted list
        /// order. Exceptions are swallowed.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (selectDaylightSimulation != null)
                {
                    if (listView.SelectedIndices.Count != 0)
                    {
                        int index = listView.SelectedIndices[0];
                        if ((index >= 0) && (index < selectDaylightSimulation.list.Count))
                        {
                            selectDaylightSimulation.list.RemoveAt(index);
                            UpdateListView(false, false);
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Up is offered only when the previous item compares equal under CompareByTime and down
        /// only when the next one does, so manual ordering works only among items the sort leaves
        /// in place; a single item or an index of -1 hides both buttons.
        /// </summary>
        private void SetVisibleUpDownButton(int selectIndex)
        {
            bool up = false;
            bool down = false;

            if (selectDaylightSimulation != null)
            {
                //up 
                if (selectIndex > 0)
                {
                    if (AppDaylightSimulation.CompareByTime(selectDaylightSimulation.list[selectIndex - 1], selectDaylightSimulation.list[selectIndex], true) == 0)
                    {
                        up = true;
                    }
                }

                //down
                if ((selectIndex >= 0) && (selectIndex + 1 < selectDaylightSimulation.list.Count))
                {
                    if (AppDaylightSimulation.CompareByTime(selectDaylightSimulation.list[selectIndex], selectDaylightSimulation.list[selectIndex + 1], true) == 0)
                    {
                        down = true;
                    }
                }
            }
            btn_Up.Visible = up;
            btn_Down.Visible = down;
        }

        /// <summary>
        /// PositionUp returns true when it moved the item; the redraw then reselects selectItem at
        /// its new row.
        /// </summary>
        private void btn_Up_Click(object sender, EventArgs e)
        {
            if (selectDaylightSimulation != null)
            {
                if ((listView.Items.Count != 0) && (listView.SelectedIndices.Count != 0))
                {
                    int index = listView.SelectedIndices[0];
                    if (selectDaylightSimulation.PositionUp(index))
                    {
                        UpdateListView(false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of btn_Up_Click using PositionDown.
        /// </summary>
        private void btn_Down_Click(object sender, EventArgs e)
        {
            if (selectDaylightSimulation != null)
            {
                if ((listView.Items.Count != 0) && (listView.SelectedIndices.Count != 0))
                {
                    int index = listView.SelectedIndices[0];
                    if (selectDaylightSimulation.PositionDown(index))
                    {
                        UpdateListView(false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Relabels the time field, and writes the mode and redraws only when it differs from the
        /// item's, so reloading a row does not write into the data. Exceptions, such as a cast
        /// failure when SelectedValue is not a string, are swallowed.
        /// </summary>
        private void comboBox_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateMode();

            try
            {
                if (selectItem != null)
                {
                    string modeValue = (string)comboBox_Mode.SelectedValue;
                    if (selectItem.mode != modeValue)
                    {
                        selectItem.mode = modeValue;

                        UpdateListView(false, false);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The label reads Time for absoluteTime and offset time for the other modes.
        /// </summary>
        private void UpdateMode()
        {
            try
            {
                if ((string)comboBox_Mode.SelectedValue == "absoluteTime")
                {
                    label_Time.Text = Common.Resource.GetString("IDS_P_Time");
                }
                else
                {
                    label_Time.Text = Common.Resource.GetString("IDS_L_OffsetTime");
                }
            }
            catch
            { }
        }



        /// <summary>
        /// Shows the limit box when the current item's position in the sequence allows a limit,
        /// then runs UpdateLimit.
        /// </summary>
        private void UpdateLimitPossible()
        {
            if (selectDaylightSimulation != null && selectItem != null && selectDaylightSimulation.IfLimitPossible(selectDaylightSimulation.list.IndexOf(selectItem)))
            {
                checkBox_Limit.Visible = true;
            }
            else
            {
                checkBox_Limit.Visible = false;
            }
            UpdateLimit();
        }

        private void UpdateLimit()
        {
            if (checkBox_Limit.Visible)
            {
                if (selectItem != null)
                {
                    bool limit = selectItem.limit;
                }
            }
        }

        /// <summary>
        /// Leaving the box and pressing Return both commit the typed time.
        /// </summary>
        private void textBox_Time_Leave(object sender, EventArgs e)
        {
            UpdateTextTime();
        }

        private void textBox_Time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTextTime();
            }
        }
        /// <summary>
        /// The mode decides the target: absoluteTime stores unsigned minutes in time, the other
        /// modes store signed minutes in offsetTime. Each value starts at zero before parsing, and
        /// the box is rewritten in the standard format; with no item selected it is cleared.
        /// </summary>
        private void UpdateTextTime()
        {
            string text = string.Empty;
            if (selectItem != null)
            {
                if (selectItem.mode == "absoluteTime")
                {
                    uint time = 0;
                    Common.StringUtil.TimeStringToNumberMinutes(textBox_Time.Text, ref time);
                    text = Common.StringUtil.NumberMinutesToTimeString(time, false);
                    selectItem.time = time;
                }
                else
                {
                    int offsetTime = 0;
                    Common.StringUtil.TimeStringToNumberMinutes(textBox_Time.Text, ref offsetTime);
                    text = Common.StringUtil.NumberMinutesToTimeString(offsetTime, false);
                    selectItem.offsetTime = offsetTime;

                }
            }
            textBox_Time.Text = text;
            // A redraw is needed because a changed time can move the item when the sequence is
            // sorted again.
            UpdateListView(false, false);
        }

        private void textBox_OffsetTime_Leave(object sender, EventArgs e)
        {
            UpdateTextOffsetTime();
        }

        private void textBox_OffsetTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTextOffsetTime();
            }
        }
        private void UpdateTextOffsetTime()
        {

        }


        /// <summary>
        /// These handlers serve the colour temperature box: commit the value, then send it live if
        /// enabled.
        /// </summary>
        private void textBox_Mired_Leave(object sender, EventArgs e)
        {
            UpdateTextMired();
            UpdateLiveData();
        }

        private void textBox_Mired_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTextMired();
                UpdateLiveData();
            }
        }

        /// <summary>
        /// Parses the typed colour temperature and clamps it to the range from SetData; with the
        /// defaults, 500 becomes 1000 and 12000 becomes 10000. The box is always rewritten, while
        /// the item is updated and redrawn only when one is selected.
        /// </summary>
        private void UpdateTextMired()
        {

            double value = Common.StringUtil.ColourTemperaturStringToDouble(textBox_ColourTemperature.Text, true);
            if (value < minColourTemp)
            {
                value = minColourTemp;
            }
            if (value > maxColourTemp)
            {
                value = maxColourTemp;
            }
            textBox_ColourTemperature.Text = Common.StringUtil.DoubleToColourTemperaturString(value);

            if (selectItem != null)
            {
                selectItem.colourTemp = value;
                UpdateListView(false, false);
            }
        }

        /// <summary>
        /// Commit the level, then send it live if enabled.
        /// </summary>
        private void textBox_Level_Leave(object sender, EventArgs e)
        {
            UpdateTextLevel();
            UpdateLiveData();
        }

        private void textBox_Level_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTextLevel();
                UpdateLiveData();
            }
        }

        /// <summary>
        /// Percent signs are trimmed from both ends, then the number is rounded and clamped to 0 to
        /// 100, for example 105% becomes 100 %. Scaled regulation items get at least 10, so 4.4
        /// becomes 10. Math.Round rounds halves to even, so 2.5 gives 2.
        /// </summary>
        private void UpdateTextLevel()
        {
            string keyString = "%";
            string textString = textBox_Parameter.Text.Trim(keyString.ToCharArray());
            double value = Common.StringUtil.StringToDouble(textString);
            value = Math.Round(value);
            if (value < 0)
            {
                value = 0;
            }
            if (value > 100)
            {
                value = 100;
            }
            
            if (selectItem != null && selectItem.type == "regulationScale" && value < 10)
            {
                value = 10;
            }

            textString = value.ToString() + " %";
            textBox_Parameter.Text = textString;

            if (selectItem != null)
            {
                selectItem.level = value;
                UpdateListView(false, false);
            }
        }

        /// <summary>
        /// A limited item has its type and value columns blanked, so the list is redrawn after the
        /// flag changes.
        /// </summary>
        private void checkBox_Limit_Click(object sender, EventArgs e)
        {
            if (selectItem != null)
            {
                selectItem.limit = checkBox_Limit.Checked;
                UpdateLimit();
                UpdateListView(false, false);
            }
        }

        private void btn_Location_Click(object sender, EventArgs e)
        {
            if (application != null)
            {
                application.HandlingOpenLocationDialog();
            }
        }


        //OK
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; the caller element is then sent a
            // change message naming the daylight simulation container.
            DialogResult = DialogResult.OK;
            if(callSource != null)
            {
                callSource.SendMessage(new Common.ChangeMessage(callSource, "daylightSimulationContainer"));
            }
        }


        /// <summary>
        /// Asks before closing; answering No keeps the dialog open. Edits already made stay in the
        /// shared objects either way.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Common.Resource.GetString("IDS_L_DiscardChanges"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Cancel;
            }
        }


        private void checkBox_Live_Click(object sender, EventArgs e)
        {
            if (checkBox_Live.Checked)
            {
                UpdateLiveData();
            }
        }



        /// <summary>
        /// Sends the selected item's level and colour temperature to the outputs. It acts only when
        /// Live is checked, an item is selected, outputs exist and the unit is online with DALI
        /// voltage. While a request is running it only records the colour, so the completion
        /// callback can send the newer value.
        /// </summary>
        public void UpdateLiveData()
        {
            if (checkBox_Live.Checked && (selectItem != null) && (outputList != null) && (outputList.Count > 0) && (daliUnit != null) && daliUnit.IsOnline() && daliUnit.IsDaliVoltageOk())
            {
                liveUpdateLastColor = selectItem.colourTemp;

                if (!liveUpdateRunning)
                {
                    DaliCommunication.ChangeItemContainer changeItemContainer = null;
                    if (configurationChangeManager == null)
                    {
                        // A manager registered on the unit under its XML name is reused; otherwise
                        // one is created and added to the unit so later calls find it.
                        configurationChangeManager = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as DaliCommunication.ConfigurationChangeManger;
                        if (configurationChangeManager == null)
                        {
                            configurationChangeManager = new DaliCommunication.ConfigurationChangeManger(daliUnit);
                            daliUnit.Add(configurationChangeManager);
                        }
                    }
                    changeItemContainer = new DaliCommunication.ChangeItemContainer();

                    for (int index = 0; index < outputList.Count; index++)
                    {
                        // MiredMix outputs add their own change items. BL gear outputs get a fade
                        // time of 1, the level converted through InverseDimmkurvePercentToDali
                        // and, when the gear has a device type 8 element, the colour temperature
                        // converted to mired.
                        AppOutput_MiredMix outputMiredMix = outputList[index] as AppOutput_MiredMix;
                        if (outputMiredMix != null)
                        {
                            outputMiredMix.AddChangeItemForLevelAndColour(changeItemContainer, selectItem.level, selectItem.colourTemp);
                        }
                        else
                        {
                            AppOutput_BLGear outputBLGear = outputList[index] as AppOutput_BLGear;
                            if (outputBLGear != null)
                            {
                                DaliControlGear.ControlGear controlGear = outputBLGear.RealControlGear;


                                if (controlGear != null)
                                {
                                    byte dimmingLevelPercentToDali = Common.DaliUtil.InverseDimmkurvePercentToDali(selectItem.level);
                                    changeItemContainer.Add(new DaliCommunication.ChangeItem(controlGear, "fadeTime", 1, true));
                                    changeItemContainer.Add(new DaliCommunication.ChangeItem(controlGear, "level", dimmingLevelPercentToDali, true));


                                    DaliControlGear.ControlGear209 deviceType8 = controlGear.GetDeviceTypeElement(8) as DaliControlGear.ControlGear209;
                                    if (deviceType8 != null)
                                    {
                                        ushort actualMired = Common.DaliUtil.ColourTemperatureToMired(selectItem.colourTemp);
                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(controlGear, "p209_ActualMired", actualMired, true));
                                    }
                                }
                            }
                        }
                    }

                    // All change items go in one container on port 0, and the callback is
                    // registered before the action starts.
                    DaliCommunication.ChangeManagerAgentPorts changeManagerPortAgent = new DaliCommunication.ChangeManagerAgentPorts(daliUnit.PortSize, null);
                    changeManagerPortAgent.AddChangeItemContainer(0, changeItemContainer, false);
                    changeManagerPortAgent.InitChangeAction(configurationChangeManager, null, 0, DlgShowActualSzene_ChangeResult);
                    bool ret = changeManagerPortAgent.StartChangeAction();


                    // Stores the start result, so a failed start does not keep later requests from
                    // going out.
                    liveUpdateRunning = ret;
                }
            }
        }

        /// <summary>
        /// Completion callback for a live request: clears the running flag and sends again only if
        /// the colour temperature changed while the request was running; the check looks at colour
        /// temperature only.
        /// </summary>
        public void DlgShowActualSzene_ChangeResult(bool parCancel, Common.ErrorContainer parErrorContainer)
        {
            liveUpdateRunning = false;

            if (selectItem != null)
            {
                if (liveUpdateLastColor != selectItem.colourTemp)
                {
                    UpdateLiveData();
                }
            }
        }


        /// <summary>
        /// A radio click passes false so the chosen type is written into the selected item.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            UpdateType(false);
        }

        /// <summary>
        /// Derives the type from the radio buttons, checked in the order scene, regulation, scaled
        /// regulation, sun follow, and falls back to level. All editors are hidden first and then
        /// shown for that type. A limited item hides the type panel and returns before anything is
        /// written, even when parOnlyVisibility is false.
        /// </summary>
        private void UpdateType(bool parOnlyVisibility)
        {
            string type = "level";
            if (radioButton_Scene.Checked)
            {
                type = "scene";
            }
            else
            {
                if (radioButton_Regulation.Checked)
                {
                    type = "regulation";
                }
                else
                {
                    if (radioButton_RegulationScale.Checked)
                    {
                        type = "regulationScale";
                    }
                    else
                    {
                        if (radioButton_SunFollow.Checked)
                        {
                            type = "sunFollow";
                        }
                    }
                }
            }


            textBox_Parameter.Visible = false;
            label_ColourTemperature.Visible = false;
            textBox_ColourTemperature.Visible = false;

            label_Parameter.Visible = false;
            comboBoxElementControl.Visible = false;



            panel1.Visible = true;
            if (selectItem != null && selectItem.limit)
            {
                panel1.Visible = false;
                return;
            }



            switch (type)
            {
                case "level":
                    comboBoxElementControl.Visible = false;
                    // The level box is shown only when level editing is enabled; sun follow and
                    // regulation items have no editor here apart from colour temperature.
                    if (changeLevel)
                    {
                        textBox_Parameter.Visible = true;
                        label_Parameter.Visible = true;
                        label_Parameter.Text = Common.Resource.GetString("IDS_P_Level");
                    }
                    break;
                case "scene":
                    textBox_Parameter.Visible = false;
                    comboBoxElementControl.Visible = true;
                    label_Parameter.Visible = true;
                    label_Parameter.Text = Common.Resource.GetString("IDS_Scene");
                    break;
                case "regulationScale":
                    textBox_Parameter.Visible = true;
                    comboBoxElementControl.Visible = false;

                    label_Parameter.Visible = true;
                    label_Parameter.Text = "Scale";
                    break;
                default:
                    textBox_Parameter.Visible = false;
                    comboBoxElementControl.Visible = false;
                    label_Parameter.Visible = false;
                    break;
            }

            // Colour temperature is editable for every type except scene, and only when
            // changeColourTemp is set.
            if (type == "level" || type == "sunFollow" || type == "regulationScale" || type == "regulation")
            {
                if (changeColourTemp)
                {
                    label_ColourTemperature.Visible = true;
                    textBox_ColourTemperature.Visible = true;
                }
            }


            // Writes the type, and for scene items the element currently picked in the scene box
            // with its guid text; the guid becomes null when no scene is picked.
            if (parOnlyVisibility == false)
            {
                if (selectItem != null)
                {
                    selectItem.type = type;

                    if (type == "scene")
                    {
                        selectItem.scene = comboBoxElementControl.SelectElement as DaliCommunication.DeviceTitel;
                        if (selectItem.scene != null)
                        {
                            selectItem.sceneGuid = selectItem.scene.guid.Text;
                        }
                        else
                        {
                            selectItem.sceneGuid = null;
                        }
                    }

                    UpdateListView(false, false);
                }
            }
        }

        /// <summary>
        /// Blocks choosing scene as a type and hides the scene selector.
        /// </summary>
        private void DisableSceneMode()
        {
            radioButton_Scene.Enabled = false;
            comboBoxElementControl.Visible = false;
        }

        /// <summary>
        /// Fills the scene selector from the scenes related to callSource. When there are none,
        /// scene editing is switched off for the rest of the form's life; without a callSource
        /// nothing changes.
        /// </summary>
        private void UpdateSceneList()
        {
            if (callSource != null)
            {
                this.scenesTitelList = new AppScenesTitelList();
                this.scenesTitelList.SetSelectElement(callSource);

                this.scenesTitelList.Fill();
                if (this.scenesTitelList.Count > 0)
                {
                    comboBoxElementControl.SetContainer(this.scenesTitelList);
                }
                else
                {
                    this.changeScene = false;
                    DisableSceneMode();
                }
            }
        }

        /// <summary>
        /// Ignored while self is set. Otherwise a picked scene is stored on the selected item
        /// together with its guid text, and the list is redrawn with any exception swallowed.
        /// </summary>
        private void comboBoxElementControl_OnSelectionChange(Common.Element element)
        {
            if (!self)
            {
                DaliCommunication.DeviceTitel scene = element as DaliCommunication.DeviceTitel;
                if (scene != null && selectItem != null)
                {
                    selectItem.scene = scene;
                    selectItem.sceneGuid = scene.guid.Text;
                    try
                    {
                        this.UpdateListView(false, false);
                    }
                    catch {}
                }
            }
        }

    }
}
