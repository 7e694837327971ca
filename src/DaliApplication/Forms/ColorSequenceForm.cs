/*
 * Edits colour sequences in a modal dialog. A combo box picks one sequence from a shared
 * container. A list view shows that sequence's steps with hold time, delay, colour and level, and
 * the text boxes and the colour wheel write each edit back into every selected step.
 * UpdateListView rebuilds the rows and restores the selection, which fires
 * listView_SelectedIndexChanged; that handler fills multiSelectItem and selectItem, and every edit
 * handler then acts on them. The self flag mutes the combo box handler while the code fills or
 * renames its entries itself, and SetData must run before Load. With Live checked and a DALI unit
 * online, UpdateLiveData sends the current step to the outputs one transfer at a time, and the
 * completion callback resends if the colour changed in the meantime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    public partial class ColorSequenceForm : Form
    {
        /// <summary>
        /// All sequences of the project. Edits change these objects in place, so the caller sees
        /// every change made while the dialog is open.
        /// </summary>
        AppColorSequenceContainer colorSequenceContainer = null;

        /// <summary>
        /// The sequence shown in the list view, and the target of add, delete, move and copy. It is
        /// null when there is no container or no used sequence.
        /// </summary>
        AppColorSequence selectColorSequence = null;

        // Parameter für die Ansicht
        List<AppColorSequenceItem> multiSelectItem = new List<AppColorSequenceItem>();
        /// <summary>
        /// Snapshot of multiSelectItem taken by UpdateListView. Setting Selected on a rebuilt row
        /// fires listView_SelectedIndexChanged, which clears multiSelectItem, so the reselect loop
        /// cannot read the live list.
        /// </summary>
        List<AppColorSequenceItem> tempMultiSelectItem = new List<AppColorSequenceItem>();

        /// <summary>
        /// Set by DlgRgbChange after a colour change. The next selection change then redraws the
        /// RGB cells of the selected rows once and clears the flag.
        /// </summary>
        bool flagUpdateColor = false;

        /// <summary>
        /// Last step in index order among the selected rows, or null with no selection. The live
        /// preview and the text restore in the time handlers read from it.
        /// </summary>
        AppColorSequenceItem selectItem = null;

        /// <summary>
        /// Sub-item positions in each row: 0 number, 1 hold, 2 delay, 3 colour, 4 level. The level
        /// sub-item is added even when its column is hidden.
        /// </summary>
        const int conSubIndex_Rgb = 3;
        const int conSubIndex_Level = 4;

        /// <summary>
        /// When false, the level column and the level input are hidden, and DlgRgbChange does not
        /// write the level computed by the colour wheel.
        /// </summary>
        bool changeLevel = true;

        /// <summary>
        /// Outputs driven by the live preview. Only AppOutput_RgbMix entries and AppOutput_BLGear
        /// entries with RGB or RGBW scene support get change items.
        /// </summary>
        Common.ElementContainer outputList = null;
		/// <summary>
		/// Receives a change message when OK is pressed.
		/// </summary>
		Common.Element callSource = null;
        AppApplication application = null;
        DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        DaliCommunication.ConfigurationChangeManger configurationChangeManager = null;

        /// <summary>
        /// True while a live transfer is under way. UpdateLiveData sends nothing new until
        /// DlgShowActualSzene_ChangeResult clears it.
        /// </summary>
        bool liveUpdateRunning = false;
        /// <summary>
        /// Colour of the step at the most recent live request. The completion callback compares it
        /// with the current colour to decide whether to send again.
        /// </summary>
        uint liveUpdateLastColor = 0;

        /// <summary>
        /// When true, the stored colour number is split into four channels, R, G, B and W, instead
        /// of three.
        /// </summary>
        bool rgbwMode = false;

        /// <summary>
        /// Guards comboBox_Title_SelectedIndexChanged while the code changes the combo box itself,
        /// so those changes do not reload the sequence.
        /// </summary>
        bool self = false;

        /// <summary>
        /// Limits: at most 50 steps per sequence, checked in btn_Add_Click, and at most 10
        /// sequences, checked before adding or copying one.
        /// </summary>
        const int conItemMaxCount = 50;
        const int conSequenzMaxCount = 10;

        public ColorSequenceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Localises the texts, fills the combo box with the titles of used sequences, builds the
        /// columns, and draws the first list. The slider handler is attached only after the first
        /// UpdateListView, so building the list does not reach DlgRgbChange.
        /// </summary>
        private void ColorSequenceForm_Load(object sender, EventArgs e)
        {
            this.Text = Common.Resource.GetString("IDS_L_ColourSequences");

            label_Mood.Text = Common.Resource.GetString("IDS_L_Mood");

            sliderRGBCircle.TextEditInColor = true;

            string title_TimeHold = Common.Resource.GetString("IDS_P_TimeHoldSequence");
            string title_TimeDelay = Common.Resource.GetString("IDS_P_TimeDelaySequence");
            string title_RGB = Common.Resource.GetString("IDS_P_Rgb");
            string title_Level = Common.Resource.GetString("IDS_P_Level");

            btn_Ok.Text = Common.Resource.GetString("IDS_OK");
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");

            label_TimeHold.Text = title_TimeHold;
            label_TimeDelay.Text = title_TimeDelay;

			sliderRGBCircle.RgbwMode = rgbwMode;

            if (colorSequenceContainer != null)
            {
                // Setting comboBox_Title.Text below would otherwise fire the selection handler and
                // reload the list before its columns exist.
                self = true;

                for (int i = 0; i < colorSequenceContainer.list.Count; i++)
                {
                    if (colorSequenceContainer.list[i].used)
                    {
                        comboBox_Title.Items.Add(colorSequenceContainer.list[i].title);

                        // With no sequence passed in, the first used sequence becomes the
                        // selection. Example: if list[0] is unused and list[1] is used, list[1] is
                        // chosen, because it is the first title added.
                        if ((selectColorSequence == null) && (comboBox_Title.Items.Count == 1))
                        {
                            comboBox_Title.Text = colorSequenceContainer.list[i].title;
                            selectColorSequence = colorSequenceContainer.GetItemByTitle(comboBox_Title.Text);
                        }
                    }
                }

                // A sequence passed in by index was not selected by the loop, so its title is
                // selected in the combo box here.
                if ((selectColorSequence != null) && (comboBox_Title.Items.Count >= 1) && (String.IsNullOrEmpty(comboBox_Title.Text)))
                {
                    comboBox_Title.Text = selectColorSequence.title;
                }

                self = false;
            }

            // Column widths in pixels. The level column exists only when changeLevel is set, which
            // matches conSubIndex_Level = 4.
            listView.Columns.Add("Nr", 30, HorizontalAlignment.Center);
            listView.Columns.Add(title_TimeHold, 70, HorizontalAlignment.Center);
            listView.Columns.Add(title_TimeDelay, 70, HorizontalAlignment.Center);
            listView.Columns.Add(title_RGB, 120, HorizontalAlignment.Center);
            if (changeLevel)
            {
                listView.Columns.Add(title_Level, 70, HorizontalAlignment.Center);
            }
            else
            {
                label_Level.Visible = false;
                textBox_Level.Visible = false;
            }

            UpdateListView(false);

            sliderRGBCircle.OnRgbChangeEventHandler += new NewLib.Controls.SliderRGBWCircle.RgbChangeEventHandler(DlgRgbChange);

            // The live checkbox is shown only if a DALI unit is online with bus voltage when the
            // form loads. It is not rechecked later.
            if ((daliUnit != null) && daliUnit.IsOnline() && daliUnit.IsDaliVoltageOk())
            {
                checkBox_Live.Visible = true;
            }
        }

        /// <summary>
        /// Short form that sets only the container. Selection, level editing and live output then
        /// keep their field defaults.
        /// </summary>
        public void SetData(AppColorSequenceContainer parColorSequenceContainer)
        {
			colorSequenceContainer = parColorSequenceContainer;
        }

		/// <summary>
		/// Must be called before the form is shown, because Load reads these fields. parSelectIndex
		/// is resolved through GetItemByIndex. The DALI unit is taken from the application, so live
		/// preview needs a non-null parApplication.
		/// </summary>
		public void SetData(AppColorSequenceContainer parColorSequenceContainer, int parSelectIndex, bool parChangeLevel, bool parRgbwMode, AppApplication parApplication, Common.ElementContainer parOutputList, Common.Element parCallSource)
		{
			colorSequenceContainer = parColorSequenceContainer;
			if (colorSequenceContainer != null)
			{
				selectColorSequence = colorSequenceContainer.GetItemByIndex(parSelectIndex);
			}
            changeLevel = parChangeLevel;
			rgbwMode = parRgbwMode;
			application = parApplication;
            if (application != null)
            {
                daliUnit = application.daliUnit;
            }
			outputList = parOutputList;
            callSource = parCallSource;
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the list for the newly chosen title. Delete stays disabled while the container
        /// holds one sequence or fewer, so at least one sequence always remains.
        /// </summary>
        private void comboBox_Title_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!self && (colorSequenceContainer != null))
            {
                selectColorSequence = colorSequenceContainer.GetItemByTitle(comboBox_Title.Text);

                UpdateListView(false);

                if (colorSequenceContainer.GetCount() > 1)
                {
                    btn_DeleteSequence.Enabled = true;
                }
                else
                {
                    btn_DeleteSequence.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Renames the current sequence through GroupTitleForm. The combo entry is found by the old
        /// title string and replaced in place, so the selected sequence object stays the same.
        /// </summary>
        private void btn_RenameSequence_Click(object sender, EventArgs e)
        {
            if ((colorSequenceContainer != null) && (selectColorSequence != null))
            {
                GroupTitleForm form = new GroupTitleForm();

                form.SetFormTitle("Rename");

                string oldTitle = selectColorSequence.title;
                form.SetTitle(selectColorSequence.title);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Replacing a combo item and setting Text both fire SelectedIndexChanged.
                    // selectColorSequence is already correct, so the reload is suppressed.
                    self = true;

                    colorSequenceContainer.Rename(selectColorSequence, form.GetTitle(), false);

                    // Neu im Title-Auswahl eintragen
                    for (int i = 0; i < comboBox_Title.Items.Count; i++)
                    {
                        if ((string)comboBox_Title.Items[i] == oldTitle)
                        {
                            comboBox_Title.Items[i] = selectColorSequence.title;
                            break;
                        }
                    }

                    comboBox_Title.Text = selectColorSequence.title;

                    self = false;
                }
            }
        }

        /// <summary>
        /// Creates a new empty sequence and selects it. Setting Text fires the combo handler, which
        /// looks the sequence up by title and redraws the list; the explicit UpdateListView then
        /// redraws it once more.
        /// </summary>
        private void btn_AddSequence_Click(object sender, EventArgs e)
        {
            if ((colorSequenceContainer != null) && (colorSequenceContainer.Count < conSequenzMaxCount))
            {
                selectColorSequence = colorSequenceContainer.MakeNewItem();

                comboBox_Title.Items.Add(selectColorSequence.title);
                comboBox_Title.Text = selectColorSequence.title;

                UpdateListView(false);
            }
        }

        /// <summary>
        /// copyColor keeps the source, because selectColorSequence is overwritten with the new item
        /// before the content is copied into it.
        /// </summary>
        private void btn_CopySequence_Click(object sender, EventArgs e)
        {
            if ((colorSequenceContainer != null) && (selectColorSequence != null) && (colorSequenceContainer.Count < conSequenzMaxCount))
            {
                AppColorSequence copyColor = selectColorSequence;

                selectColorSequence = colorSequenceContainer.MakeNewItem();
                selectColorSequence.SetByColorSequence(copyColor, false);

                comboBox_Title.Items.Add(selectColorSequence.title);
                comboBox_Title.Text = selectColorSequence.title;

                UpdateListView(false);
            }
        }

        /// <summary>
        /// Removes the current sequence from the combo box and the container, then selects the
        /// first remaining title. That assignment fires the combo handler, which sets
        /// selectColorSequence to the new sequence and redraws the list; without it the field would
        /// still point to the deleted sequence.
        /// </summary>
        private void btn_DeleteSequence_Click(object sender, EventArgs e)
        {
            if ((colorSequenceContainer != null) && (colorSequenceContainer.GetCount() > 1) && (selectColorSequence != null))
            {
                comboBox_Title.Items.Remove(selectColorSequence.title);

                colorSequenceContainer.DeleteItem(selectColorSequence.title);

                comboBox_Title.Text = (string)comboBox_Title.Items[0];
            }
        }

		/// <summary>
		/// Runs the application's import for colour sequences only. On success it adds the titles
		/// of used sequences that are not yet listed, without changing the current selection.
		/// </summary>
		private void btn_Import_Click(object sender, EventArgs e)
		{
            if ((application != null) && application.HandlingImportOtherProjectData(null, colorSequenceContainer, null))
            {
                for (int i = 0; i < colorSequenceContainer.Count; i++)
                {
                    AppColorSequence item = colorSequenceContainer.GetItemByIndex(i);
                    if ((item != null) && item.used && !comboBox_Title.Items.Contains(item.title))
                    {
                        comboBox_Title.Items.Add(item.title);
                    }
                }

                UpdateListView(false);
            }
		}

        /// <summary>
        /// Rebuilds all rows from selectColorSequence and restores the selection. First choice is
        /// rows whose Tag is one of the previously selected steps, compared by reference. Next is
        /// the old first selected index, if it still exists, and last the final row.
        /// parSelectLastItem forces the final row, which puts a newly added step in focus.
        /// </summary>
        private void UpdateListView(bool parSelectLastItem)
        {
            // Zuvor die Position merken
            int previousPosition = -1;
            if (selectColorSequence != null)
            {
                // Zuvor selektierten Eintrag aus der Listview holen
                if (listView.SelectedIndices.Count > 0)
                {
                    // Example: with rows 2 and 4 selected, and row 2 then deleted, no step object
                    // survives, so index 2 is selected again. That is the row that followed the
                    // deleted one.
                    previousPosition = listView.SelectedIndices[0];  // Position des ersten selektierten Eintrags holen
                }

                // Die alte Multiselect-Liste merken.
                tempMultiSelectItem.Clear();
                for (int i = 0; i < multiSelectItem.Count; i++)
                {
                    tempMultiSelectItem.Add(multiSelectItem[i]);
                }

                listView.Items.Clear();
                listView.Columns[0].TextAlign = HorizontalAlignment.Right;

                for (int i = 0; i < selectColorSequence.list.Count; i++)
                {
                    AppColorSequenceItem item = selectColorSequence.list[i];

                    string text = (i + 1).ToString();
                    ListViewItem li = new ListViewItem(text);

                    text = Common.StringUtil.NumberToTimeString(item.timeHold);
                    li.SubItems.Add(text);

                    // Needed so the colour cell below keeps its own BackColor instead of taking
                    // the row style.
                    li.UseItemStyleForSubItems = false;

                    text = Common.StringUtil.NumberToTimeString(item.timeDelay);
                    li.SubItems.Add(text);

                    int newR = 0;
                    int newG = 0;
                    int newB = 0;
					int newW = 0;
					// In RGBW mode the text shows all four channels. The cell background needs
					// plain RGB, so the channels are converted with RgbwToRgb before
					// Color.FromArgb.
					if (rgbwMode)
					{
						Common.ColorUtil.LongColorNumberToRgbw(item.rgb, ref newR, ref newG, ref newB, ref newW);
						text = newR.ToString() + ", " + newG.ToString() + ", " + newB.ToString() + ", " + newW.ToString();
						Common.ColorUtil.RgbwToRgb(newR, newG, newB, newW, ref newR, ref newG, ref newB);
					}
					else
					{
						Common.ColorUtil.LongColorNumberToRgb(item.rgb, ref newR, ref newG, ref newB);
						text = newR.ToString() + ", " + newG.ToString() + ", " + newB.ToString();
					}

                    ListViewItem.ListViewSubItem sui = new ListViewItem.ListViewSubItem();
                    sui.BackColor = Color.FromArgb(newR, newG, newB);
                    sui.Text = text;
                    li.SubItems.Add(sui);

                    text = item.level.ToString() + " %";
                    li.SubItems.Add(text);

                    // Referenz auf das AppColorSequenceItem
                    li.Tag = item;

                    listView.Items.Add(li);
                }

                // Each Selected = true below fires listView_SelectedIndexChanged, which rebuilds
                // multiSelectItem, so by the end it matches the restored rows.
                bool flagListEntryFound = false;
                if (parSelectLastItem == false)
                {

                    for (int i = 0; i < listView.Items.Count; i++)
                    {
                        for (int j = 0; j < tempMultiSelectItem.Count; j++)
                        {
                            ListViewItem listViewItem = listView.Items[i];
                            if (listViewItem.Tag == tempMultiSelectItem[j])
                            {
                                listViewItem.Selected = true;
                                flagListEntryFound = true;
                                break;
                            }
                        }
                    }

                    if (flagListEntryFound == false)
                    {
						if ((previousPosition >= 0) && (previousPosition < listView.Items.Count))
						{
							listView.Items[previousPosition].Selected = true;
						}
						else if (listView.Items.Count > 0)
						{
							listView.Items[listView.Items.Count - 1].Selected = true;
						}
                    }
                }
                else if (listView.Items.Count > 0)
                {
                    listView.Items[listView.Items.Count - 1].Selected = true;
                }
            }
            else
            {
                listView.Items.Clear();
            }
        }

        /// <summary>
        /// Collects the selected steps and shows their common values. A field whose value differs
        /// between selected steps is shown empty, so a later edit of that field sets it on all of
        /// them at once.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wenn Farbanzeige aktualisiert werden soll, dann das hier tun
            if (flagUpdateColor)
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    if (listView.Items[i].Selected == true)
                    {
                        int newR = 0;
                        int newG = 0;
                        int newB = 0;
						int newW = 0;

                        string text = string.Empty;
						if (rgbwMode)
						{
							Common.ColorUtil.LongColorNumberToRgbw(selectItem.rgb, ref newR, ref newG, ref newB, ref newW);
							text = newR.ToString() + ", " + newG.ToString() + ", " + newB.ToString() + ", " + newW.ToString();
							Common.ColorUtil.RgbwToRgb(newR, newG, newB, newW, ref newR, ref newG, ref newB);
						}
						else
						{
							Common.ColorUtil.LongColorNumberToRgb(selectItem.rgb, ref newR, ref newG, ref newB);
	                        text = newR.ToString() + ", " + newG.ToString() + ", " + newB.ToString();
						}

                        listView.Items[i].SubItems[conSubIndex_Rgb].Text = text;
                        listView.Items[i].SubItems[conSubIndex_Rgb].BackColor = Color.FromArgb(newR, newG, newB);
                    }
                }

                flagUpdateColor = false;
            }

            multiSelectItem.Clear();

            selectItem = null;

            if ((listView.Items.Count > 0) &&
                (listView.SelectedIndices.Count > 0))
            {
                // -1 marks a value not yet taken, because hold, delay and level are never
                // negative. Example: holds 10, 10, 20 keep equal_TimeHold true after the second
                // step and set it false at the third, so the box is left empty.
                double value_TimeHold = -1;
                bool equal_TimeHold = false;

                double value_TimeDelay = -1;
                bool equal_TimeDelay = false;

                double value_Level = -1;
                bool equal_Level = false;

                uint value_Rgb = 0;
                bool equal_Rgb = false;

                for (int i = 0; i < listView.SelectedIndices.Count; i++)
                {
                    int index = listView.SelectedIndices[i];
                    selectItem = listView.Items[index].Tag as AppColorSequenceItem;
                    if (selectItem != null)
                    {
                        multiSelectItem.Add(selectItem);

                        // Time-Hold
                        if (value_TimeHold < 0)
                        {
                            value_TimeHold = selectItem.timeHold;
                            equal_TimeHold = true;
                        }
                        else if (equal_TimeHold)
                        {
                            if (value_TimeHold != selectItem.timeHold)
                            {
                                equal_TimeHold = false;
                            }
                        }

                        // Time-Delay
                        if (value_TimeDelay < 0)
                        {
                            value_TimeDelay = selectItem.timeDelay;
                            equal_TimeDelay = true;
                        }
                        else if (equal_TimeDelay)
                        {
                            if (value_TimeDelay != selectItem.timeDelay)
                            {
                                equal_TimeDelay = false;
                            }
                        }

                        // Level
                        if (value_Level < 0)
                        {
                            value_Level = selectItem.level;
                            equal_Level = true;
                        }
                        else if (equal_Level)
                        {
                            if (value_Level != selectItem.level)
                            {
                                equal_Level = false;
                            }
                        }

                        // Rgb
                        if (value_Rgb == 0)
                        {
                            value_Rgb = selectItem.rgb;
                            equal_Rgb = true;
                        }
                        else if (equal_Rgb)
                        {
                            if (value_Rgb != selectItem.rgb)
                            {
                                equal_Rgb = false;
                            }
                        }
                    }
                }

                if (equal_TimeHold)
                {
                    textBox_TimeHold.Text = Common.StringUtil.NumberToTimeString(value_TimeHold);
                }
                else
                {
                    textBox_TimeHold.Text = string.Empty;
                }

                textBox_TimeHold.Enabled = true;

                if (equal_TimeDelay)
                {
                    textBox_TimeDelay.Text = Common.StringUtil.NumberToTimeString(value_TimeDelay);
                }
                else
                {
                    textBox_TimeDelay.Text = string.Empty;
                }

                textBox_TimeDelay.Enabled = true;

                if (equal_Level)
                {
                    textBox_Level.Text = value_Level.ToString() + " %";
                }
                else
                {
                    textBox_Level.Text = string.Empty;
                }

                textBox_Level.Enabled = true;

                // Bei Rgb ist der Init-Wert von value_Rgb = 0
                // Falls equal_Rgb nicht gesetzt ist, dann wird default auf weiss gesetzt.
                if (equal_Rgb)
                {
                    sliderRGBCircle.SetLongColorNumber(value_Rgb);
                }
                else
                {
                    // With mixed colours the wheel shows white. Any move of the wheel then sets
                    // that colour on every selected step through DlgRgbChange.
                    sliderRGBCircle.SetLongColorNumber(0xFFFFFF);
                }
                sliderRGBCircle.Enabled = true;

                UpdateLiveData();

                // Move buttons and delete act on one step, so they are shown only for a single
                // selection.
                if (listView.SelectedIndices.Count == 1)
                {
                    SetVisibleUpDownButton(listView.SelectedIndices[0]);
                }
                else
                {
                    SetVisibleUpDownButton(-1);
                }
            }
            else
            {
                // No selection: inputs are disabled and reset to defaults. Their Leave handlers
                // then find multiSelectItem empty and change no step.
                textBox_TimeHold.Enabled = false;
                textBox_TimeHold.Text = "0:00";

                textBox_TimeDelay.Enabled = false;
                textBox_TimeDelay.Text = "0:00";

                textBox_Level.Text = "100 %";
                textBox_Level.Enabled = false;

                sliderRGBCircle.Enabled = false;
                sliderRGBCircle.SetLongColorNumber(0xFFFFFF);

                SetVisibleUpDownButton(-1);
            }
        }

        /// <summary>
        /// Appends a red step, 0xFF0000, using the values in the input boxes. Hold and delay fall
        /// back to 10 when empty or not parsable. Level is 0 when the box is empty and 100 when it
        /// lies outside 0 to 100. Example: "150 %" gives level 100.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            if ((selectColorSequence != null) &&
                (selectColorSequence.list.Count < conItemMaxCount))
            {
                uint timeHold = 10;
                if (!String.IsNullOrEmpty(textBox_TimeHold.Text))
                {
                    if (!Common.StringUtil.TimeStringToNumber(textBox_TimeHold.Text, ref timeHold))
                    {
                        timeHold = 10;
                    }
                }

                uint timeDelay = 10;
                if (!String.IsNullOrEmpty(textBox_TimeDelay.Text))
                {
                    if (!Common.StringUtil.TimeStringToNumber(textBox_TimeDelay.Text, ref timeDelay))
                    {
                        timeDelay = 10;
                    }
                }

                double level = 0;
                if (!String.IsNullOrEmpty(textBox_Level.Text))
                {
                    string unit = "%";
                    // Trim removes '%' characters only at the two ends. Example: "80 %" becomes
                    // "80 " before parsing.
                    level = Common.StringUtil.StringToDouble(textBox_Level.Text.Trim(unit.ToCharArray()));
                    if ((level < 0) || (level > 100))
                    {
                        level = 100;
                    }
                }

                AppColorSequenceItem item = new AppColorSequenceItem(0xFF0000, timeHold, timeDelay, level);

                selectColorSequence.list.Add(item);
                UpdateListView(true);
            }
        }

        /// <summary>
        /// Removes only the first selected step. The index is checked against the sequence, because
        /// the list view and the list must have the same order for the index to match.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if ((selectColorSequence != null) &&
                    (listView.SelectedIndices.Count > 0))
                {
                    int index = listView.SelectedIndices[0];
                    if ((index >= 0) && (index < selectColorSequence.list.Count))
                    {
                        selectColorSequence.list.RemoveAt(index);
                        UpdateListView(false);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Example with three steps: index 0 shows down only, index 1 shows up and down, index 2
        /// shows up only. -1 hides all three buttons.
        /// </summary>
        private void SetVisibleUpDownButton(int selectIndex)
        {
            bool upVisible = false;
            bool downVisible = false;

            bool deleteVisible = false;

            if ((selectColorSequence != null) && (selectIndex >= 0))
            {
                if (selectIndex > 0)
                {
                    upVisible = true;
                }

                if ((selectIndex < (selectColorSequence.list.Count - 1)) && (selectColorSequence.list.Count >= 2))
                {
                    downVisible = true;
                }

                deleteVisible = true;
            }
            
            btn_Up.Visible = upVisible;
            btn_Down.Visible = downVisible;
            btn_Delete.Visible = deleteVisible;
        }

        /// <summary>
        /// PositionUp returns whether the step moved. Only then is the list rebuilt, and the moved
        /// step stays selected because the selection is restored by Tag.
        /// </summary>
        private void btn_Up_Click(object sender, EventArgs e)
        {
            if ((selectColorSequence != null) && (listView.Items.Count > 0) && (listView.SelectedIndices.Count > 0))
            {
                int selectIndex = listView.SelectedIndices[0];

                if (selectColorSequence.PositionUp(selectIndex))
                {
                    UpdateListView(false);
                }
            }
        }

        private void btn_Down_Click(object sender, EventArgs e)
        {
            if ((selectColorSequence != null) && (listView.Items.Count > 0) && (listView.SelectedIndices.Count > 0))
            {
                int selectIndex = listView.SelectedIndices[0];

                if (selectColorSequence.PositionDown(selectIndex))
                {
                    UpdateListView(false);
                }
            }
        }

        private void textBox_TimeHold_Leave(object sender, EventArgs e)
        {
            UpdateTextTimeHold();
        }

        private void textBox_TimeHold_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTextTimeHold();
            }
        }

        /// <summary>
        /// A valid time is written back in normalised form and set on every selected step. An
        /// invalid entry is replaced by the hold time of selectItem. If nothing is selected, the
        /// text is left as typed.
        /// </summary>
        private void UpdateTextTimeHold()
        {
            uint newValue = 0;
            if (Common.StringUtil.TimeStringToNumber(textBox_TimeHold.Text, ref newValue))
            {
                textBox_TimeHold.Text = Common.StringUtil.NumberToTimeString(newValue);

                if (multiSelectItem.Count > 0)
                {
                    for (int i = 0; i < multiSelectItem.Count; i++)
                    {
                        multiSelectItem[i].timeHold = newValue;
                    }

                    UpdateListView(false);
                }
            }
            else if (selectItem != null)
            {
                textBox_TimeHold.Text = Common.StringUtil.NumberToTimeString(selectItem.timeHold);
            }
        }

        private void textBox_TimeDelay_Leave(object sender, EventArgs e)
        {
            UpdateTextTimeDelay();
        }

        private void textBox_TimeDelay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTextTimeDelay();
            }
        }

        /// <summary>
        /// Same flow as UpdateTextTimeHold, for the delay field.
        /// </summary>
        private void UpdateTextTimeDelay()
        {
            uint newValue = 0;
            if (Common.StringUtil.TimeStringToNumber(textBox_TimeDelay.Text, ref newValue))
            {
                textBox_TimeDelay.Text = Common.StringUtil.NumberToTimeString(newValue);

                if (multiSelectItem.Count > 0)
                {
                    for (int i = 0; i < multiSelectItem.Count; i++)
                    {
                        multiSelectItem[i].timeDelay = newValue;
                    }

                    UpdateListView(false);
                }
            }
            else if (selectItem != null)
            {
                textBox_TimeDelay.Text = Common.StringUtil.NumberToTimeString(selectItem.timeDelay);
            }
        }

        /// <summary>
        /// After a level change the live preview is refreshed, because the preview reads its level
        /// from this text box.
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
        /// Reads the level box, rounds it to a whole percent, clamps it to 0 to 100, and writes the
        /// normalised text back as a side effect. Example: "123.6 %" rounds to 124, is clamped to
        /// 100, and shows as "100 %". Math.Round rounds halves to even, so 2.5 gives 2.
        /// </summary>
        private double GetTextLevelValue()
        {
            string unit = "%";
            string text = textBox_Level.Text.Trim(unit.ToCharArray());
            double bufferD = Common.StringUtil.StringToDouble(text);
            bufferD = Math.Round(bufferD);
            if (bufferD < 0)
            {
                bufferD = 0;
            }
            if (bufferD > 100)
            {
                bufferD = 100;
            }

            text = bufferD.ToString() + " " + unit;
            textBox_Level.Text = text;

            return bufferD;
        }

        /// <summary>
        /// Unlike the time fields, the level is always accepted, because GetTextLevelValue clamps
        /// any input into range.
        /// </summary>
        private void UpdateTextLevel()
        {
            double newValue = GetTextLevelValue();

            if (multiSelectItem.Count > 0)
            {
                for (int i = 0; i < multiSelectItem.Count; i++)
                {
                    multiSelectItem[i].level = newValue;
                }

                UpdateListView(false);
            }
        }

        /// <summary>
        /// Called by the colour wheel. Sets the new colour on every selected step and redraws only
        /// the colour cells instead of rebuilding the whole list. selectItem is one of those steps,
        /// so its rgb already equals parRgb when it is read for each row.
        /// </summary>
        private void DlgRgbChange(uint parRgb, double parCalculatedLevel)
        {
            if (multiSelectItem.Count > 0)
            {
                for (int i = 0; i < multiSelectItem.Count; i++)
                {
                    multiSelectItem[i].rgb = parRgb;
                }

                flagUpdateColor = true;

                for (int i = 0; i < listView.Items.Count; i++)
                {
                    if (listView.Items[i].Selected == true)
                    {
                        int newR = 0;
                        int newG = 0;
                        int newB = 0;
						int newW = 0;

                        string text = string.Empty;
						if (rgbwMode)
						{
							Common.ColorUtil.LongColorNumberToRgbw(selectItem.rgb, ref newR, ref newG, ref newB, ref newW);
							text = newR.ToString() + ", " + newG.ToString() + ", " + newB.ToString() + ", " + newW.ToString();
							Common.ColorUtil.RgbwToRgb(newR, newG, newB, newW, ref newR, ref newG, ref newB);
						}
						else
						{
							Common.ColorUtil.LongColorNumberToRgb(selectItem.rgb, ref newR, ref newG, ref newB);
	                        text = newR.ToString() + ", " + newG.ToString() + ", " + newB.ToString();
						}
                        listView.Items[i].SubItems[conSubIndex_Rgb].Text = text;
                        listView.Items[i].SubItems[conSubIndex_Rgb].BackColor = Color.FromArgb(newR, newG, newB);

                        if (changeLevel)
                        {
                            // The level computed by the wheel is shown only when below 100. Only
                            // the texts change here; the steps' level fields are written when
                            // UpdateTextLevel runs on Leave or Return.
                            if (parCalculatedLevel < 100)
                            {
                                text = parCalculatedLevel.ToString() + " %";
                                textBox_Level.Text = text;
                                listView.Items[i].SubItems[conSubIndex_Level].Text = text;
                            }
                        }
                    }
                }

                UpdateLiveData();
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal form. The edits are already in the container, so
        /// the caller is only sent a change message naming the container.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            if (callSource != null)
            {
                // Aktuallisieren
                callSource.SendMessage(new Common.ChangeMessage(callSource, "colourSequenceContainer"));
            }
        }

        /// <summary>
        /// Answering No leaves the form open, and the steps stay as edited.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Common.Resource.GetString("IDS_L_DiscardChanges"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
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
        /// Sends the colour of selectItem and the level from the text box to every usable output,
        /// but only while Live is checked, a step is selected, and the unit is online with bus
        /// voltage. At most one transfer runs at a time. Calls made during a transfer only update
        /// liveUpdateLastColor, and the callback resends when that differs from the current colour.
        /// </summary>
        public void UpdateLiveData()
        {
            if (checkBox_Live.Checked && (selectItem != null) && (outputList != null) && (outputList.Count > 0) &&
                (daliUnit != null) && daliUnit.IsOnline() && daliUnit.IsDaliVoltageOk())
            {
                liveUpdateLastColor = selectItem.rgb;

                if (!liveUpdateRunning)
                {
                    DaliCommunication.ChangeItemContainer changeItemContainer = null;

                    // The change manager is looked up once on the unit by its XML name, created
                    // and added if it is missing, and then kept in the field for later sends.
                    if(configurationChangeManager == null)
                    {
                        configurationChangeManager = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as DaliCommunication.ConfigurationChangeManger;
                        if (configurationChangeManager == null)
                        {
                            configurationChangeManager = new DaliCommunication.ConfigurationChangeManger(daliUnit);
                            daliUnit.Add(configurationChangeManager);
                        }
                    }

                    changeItemContainer = new DaliCommunication.ChangeItemContainer();

                    for (int i = 0; i < outputList.Count; i++)
                    {
                        AppOutput_RgbMix outputRgbMix = outputList[i] as AppOutput_RgbMix;
                        if (outputRgbMix != null)
                        {
                            int r = 0;
                            int g = 0;
                            int b = 0;
							int w = 0;
							// In RGB mode w stays 0, so the mix output receives a white channel of
							// zero.
							if (rgbwMode)
							{
								Common.ColorUtil.LongColorNumberToRgbw(selectItem.rgb, ref r, ref g, ref b, ref w);
							}
							else
							{
								Common.ColorUtil.LongColorNumberToRgb(selectItem.rgb, ref r, ref g, ref b);
							}

							double level = GetTextLevelValue();

                            outputRgbMix.AddChangeItemForLevelAndColour(changeItemContainer, level, (byte)r, (byte)g, (byte)b, (byte) w);
                        }
                        else
                        {
                            AppOutput_BLGear outputGear = outputList[i] as AppOutput_BLGear;

                            if (outputGear != null)
                            {
                                // RGB support is checked first, so gear that reports both RGB and
                                // RGBW goes down the RGB path. The level percentage is converted
                                // to a DALI arc value, and fadeTime is set to 1 together with it.
                                if ((outputGear.SupportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB)
                                {
                                    DaliControlGear.ControlGear gear = outputGear.RealControlGear;
                                    if (gear != null)
                                    {
                                        byte level = Common.DaliUtil.InverseDimmkurvePercentToDali((double)GetTextLevelValue());

                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(gear, "fadeTime", 1, true));
                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(gear, "level", level, true));
                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(gear, "p209_ActualRgb", (int)selectItem.rgb, true));
                                    }
                                }
                                else if ((outputGear.SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
                                {
                                    DaliControlGear.ControlGear gear = outputGear.RealControlGear;
                                    if (gear != null)
                                    {
                                        byte level = Common.DaliUtil.InverseDimmkurvePercentToDali((double)GetTextLevelValue());

                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(gear, "fadeTime", 1, true));
                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(gear, "level", level, true));
                                        changeItemContainer.Add(new DaliCommunication.ChangeItem(gear, "p209_ActualRgbw", (int)selectItem.rgb, true));
                                    }
                                }
                            }
                        }
                    }

                    // All change items go in as one container on port 0.
                    // DlgShowActualSzene_ChangeResult is registered as the completion callback.
                    DaliCommunication.ChangeManagerAgentPorts changeAgent = new DaliCommunication.ChangeManagerAgentPorts(daliUnit.PortSize, null);

                    changeAgent.AddChangeItemContainer(0, changeItemContainer, false);

                    changeAgent.InitChangeAction(configurationChangeManager, null, 0, DlgShowActualSzene_ChangeResult);
                    bool result = changeAgent.StartChangeAction();

                    // If the start fails, no transfer is marked as running, so the next call tries
                    // again straight away.
                    liveUpdateRunning = result;
                }
            }
        }

        /// <summary>
        /// Completion callback of a live transfer. It frees the send slot and resends when the
        /// step's colour differs from the one recorded at the last request. A change to the level
        /// alone during a transfer is not resent here.
        /// </summary>
        public void DlgShowActualSzene_ChangeResult(bool parCancel, Common.ErrorContainer parErrorContainer)
        {
            liveUpdateRunning = false;

            if (selectItem != null)
            {
                if (liveUpdateLastColor != selectItem.rgb)
                {
                    UpdateLiveData();
                }
            }
        }

        private void btn_Test_Click(object sender, EventArgs e)
        {
            UpdateLiveData();
        }
    }
}
