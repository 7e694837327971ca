/*
 * Lets the user edit the emergency-light test profiles of a container handed in by SetData,
 * working on a copy list so nothing reaches the caller before OK. SetData builds the copies and
 * picks a start profile, Load fills the title combo box and shows that profile, and every control
 * change writes the whole control state back into the selected copy. The self flag is set around
 * every programmatic change so those writes are not triggered by the form's own updates. OK swaps
 * the copies into the caller's container and reports a change to the application only when
 * IsChanged finds a difference.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Edits the emergency-light test profiles of the default parameters. The form works on copies
    /// of the profiles; OK takes them over into the container and marks the project changed when
    /// they differ, Cancel leaves the container as it was.
    /// </summary>
    public partial class EmergencyLightProfilForm : Form
    {
        /// <summary>
        /// The caller's container; on OK its list is cleared and refilled with the edited objects,
        /// so the container object itself stays the one the caller holds.
        /// </summary>
        private AppEmergencyLightProfilContainer emergencyLightProfilContainer;

        /// <summary>
        /// Copies of the container's profiles (slot by slot, so the indexes the groups refer to
        /// stay the same), edited while the form is open.
        /// </summary>
        private AppEmergencyLightProfilContainer editContainer;

        /// <summary>
        /// The profile shown in the controls, always an item of editContainer; while it is null the
        /// controls are not filled and control changes are ignored.
        /// </summary>
        private AppEmergencyLightProfil selectEmergencyLightProfil;

        /// <summary>
        /// May be null; it is only used to report a changed parameter on OK.
        /// </summary>
        private AppApplication application;

        /// <summary>
        /// True while the form itself changes the controls, so their change events do not write
        /// back into the profile.
        /// </summary>
        private bool self;

        /// <summary>
        /// Start dates and times are kept as text in these forms.
        /// </summary>
        private const string conDateFormat = "yyyy-MM-dd";

        /// <summary>
        /// 24-hour invariant text, so a picker time of 2:05 pm is stored as "14:05" whatever the
        /// user's culture.
        /// </summary>
        private const string conTimeFormat = "HH:mm";

        /// <summary>
        /// Add and Copy do nothing once GetCount reaches this value.
        /// </summary>
        private const int conItemMaxCount = 20;

        public EmergencyLightProfilForm()
        {
            InitializeComponent();
        }

        private void EmergencyLightProfilForm_Load(object sender, EventArgs e)
        {
            // Texts are filled from resources at load time, so the designer's texts are only
            // placeholders.
            Text = Common.Resource.GetString("IDS_P_EmergencyLightProfile");
            label_Profil.Text = Common.Resource.GetString("IDS_P_EmergencyLightProfile");
            groupBox_FunctionTest.Text = Common.Resource.GetString("IDS_L_FunctionTests");
            groupBox_DurationTest.Text = Common.Resource.GetString("IDS_L_DurationTests");
            checkBox_FunctionTest.Text = Common.Resource.GetString("IDS_Active");
            checkBox_DurationTest.Text = Common.Resource.GetString("IDS_Active");
            label_FunctionTestInterval.Text = Common.Resource.GetString("IDS_L_Interval");
            label_DurationTestInterval.Text = Common.Resource.GetString("IDS_L_Interval");
            label_FunctionTestIntervalDays.Text = Common.Resource.GetString("IDS_Days");
            label_DurationTestIntervalDays.Text = Common.Resource.GetString("IDS_Days");
            checkBox_FunctionTestStart.Text = Common.Resource.GetString("IDS_P_DateStart");
            checkBox_DurationTestStart.Text = Common.Resource.GetString("IDS_P_DateStart");
            checkBox_TestWindow.Text = Common.Resource.GetString("IDS_L_DurationTestWindow");
            label_TestWindowHour.Text = Common.Resource.GetString("IDS_Hours");
            label_TestWindowMinute.Text = Common.Resource.GetString("IDS_Minutes");
            btn_Ok.Text = Common.Resource.GetString("IDS_OK");
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            // Without a prior SetData call only the texts are set and the combo box stays empty.
            if (editContainer != null)
            {
                // Filling the combo box and controls would otherwise fire control_ValueChanged and
                // write half-filled values into the profile.
                self = true;
                string text = string.Empty;
                // Only used profiles are listed; the first one is taken when the caller chose none.
                for (int i = 0; i < editContainer.list.Count; i++)
                {
                    if (editContainer.list[i].used)
                    {
                        comboBox_Title.Items.Add(editContainer.list[i].title);
                        if (text == string.Empty)
                        {
                            text = editContainer.list[i].title;
                        }
                    }
                }
                // A profile chosen through SetData wins; only when GetItemByIndex gave null is the
                // first listed title looked up again by name.
                if (selectEmergencyLightProfil != null)
                {
                    comboBox_Title.Text = selectEmergencyLightProfil.title;
                }
                else if (text != string.Empty)
                {
                    comboBox_Title.Text = text;
                    selectEmergencyLightProfil = editContainer.GetItemByTitle(text);
                }
                // UpdateControls returns at once when no profile could be chosen, leaving the
                // designer's values.
                UpdateControls();
                self = false;
            }
        }

        /// <summary>
        /// Call before showing the form. parSelectIndex is the profile shown first (-1: the first
        /// used one).
        /// </summary>
        public void SetData(AppEmergencyLightProfilContainer parEmergencyLightProfilContainer, int parSelectIndex, AppApplication parApplication)
        {
            emergencyLightProfilContainer = parEmergencyLightProfilContainer;
            application = parApplication;
            if (emergencyLightProfilContainer != null)
            {
                // The profile objects are new, so edits to them never touch the caller's profiles
                // until OK hands them over.
                editContainer = new AppEmergencyLightProfilContainer();
                for (int i = 0; i < emergencyLightProfilContainer.list.Count; i++)
                {
                    AppEmergencyLightProfil profil = new AppEmergencyLightProfil();
                    profil.SetByEmergencyLightProfil(emergencyLightProfilContainer.list[i], false);
                    editContainer.list.Add(profil);
                }
                // A null result is handled in Load, which then takes the first used profile.
                selectEmergencyLightProfil = editContainer.GetItemByIndex(parSelectIndex);
            }
        }

        /// <summary>
        /// True when a slot was added, taken, deleted, renamed or a used profile's test settings
        /// differ from the container's.
        /// </summary>
        private bool IsChanged()
        {
            // Slots are compared by position, so any add or delete that changes the count is a
            // change without looking further.
            if (editContainer.list.Count != emergencyLightProfilContainer.list.Count)
            {
                return true;
            }
            for (int i = 0; i < editContainer.list.Count; i++)
            {
                AppEmergencyLightProfil edit = editContainer.list[i];
                AppEmergencyLightProfil original = emergencyLightProfilContainer.list[i];
                // Used flag, title and guid are compared for every slot, used or not.
                if ((edit.used != original.used) || (edit.title != original.title) || (edit.guid != original.guid))
                {
                    return true;
                }
                // Test settings count only for used slots, so differences in an unused slot's
                // settings never mark the project changed.
                if (edit.used && !edit.Compare(original))
                {
                    return true;
                }
            }
            return false;
        }

        private void comboBox_Title_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Programmatic Text changes under self are skipped here; the code that set them
            // chooses the profile itself.
            if (!self && editContainer != null)
            {
                // Profiles are found by the displayed title, so the combo box text and the profile
                // titles must stay in step.
                selectEmergencyLightProfil = editContainer.GetItemByTitle(comboBox_Title.Text);
                self = true;
                UpdateControls();
                self = false;
            }
        }

        private void btn_RenameProfil_Click(object sender, EventArgs e)
        {
            if (editContainer == null || selectEmergencyLightProfil == null)
            {
                return;
            }
            GroupTitleForm groupTitleForm = new GroupTitleForm();
            groupTitleForm.SetFormTitle(Common.Resource.GetString("IDS_L_Rename"));
            // The old title is kept because the combo item still shows it after Rename has given
            // the profile its new title.
            string title = selectEmergencyLightProfil.title;
            groupTitleForm.SetTitle(selectEmergencyLightProfil.title);
            if (groupTitleForm.ShowDialog() == DialogResult.OK)
            {
                self = true;
                editContainer.Rename(selectEmergencyLightProfil, groupTitleForm.GetTitle(), false);
                // Only the first item with the old title is replaced, then the loop stops.
                for (int i = 0; i < comboBox_Title.Items.Count; i++)
                {
                    if ((string)comboBox_Title.Items[i] == title)
                    {
                        comboBox_Title.Items[i] = selectEmergencyLightProfil.title;
                        break;
                    }
                }
                // Runs under self, so no reload happens; the shown profile object is unchanged and
                // its controls stay valid.
                comboBox_Title.Text = selectEmergencyLightProfil.title;
                self = false;
            }
        }

        private void btn_AddProfil_Click(object sender, EventArgs e)
        {
            // Setting Text fires SelectedIndexChanged, which selects the new profile by its title.
            if (editContainer != null && editContainer.GetCount() < conItemMaxCount)
            {
                // self is not set here, so the Text assignment below reloads the controls for the
                // new profile through SelectedIndexChanged.
                selectEmergencyLightProfil = editContainer.MakeNewItem();
                comboBox_Title.Items.Add(selectEmergencyLightProfil.title);
                comboBox_Title.Text = selectEmergencyLightProfil.title;
            }
        }

        private void btn_CopyProfil_Click(object sender, EventArgs e)
        {
            if (editContainer != null && selectEmergencyLightProfil != null && editContainer.GetCount() < conItemMaxCount)
            {
                // The shown profile is kept as the source because selectEmergencyLightProfil is
                // replaced by the new item in the next step.
                AppEmergencyLightProfil source = selectEmergencyLightProfil;
                selectEmergencyLightProfil = editContainer.MakeNewItem();
                // Settings are copied into the new item before its title is read for the combo
                // box.
                selectEmergencyLightProfil.SetByEmergencyLightProfil(source, true);
                comboBox_Title.Items.Add(selectEmergencyLightProfil.title);
                comboBox_Title.Text = selectEmergencyLightProfil.title;
            }
        }

        private void btn_DeleteProfil_Click(object sender, EventArgs e)
        {
            // One profile always remains.
            if (editContainer != null && editContainer.GetCount() > 1 && selectEmergencyLightProfil != null)
            {
                // Removing the shown title changes the combo box's selection; the first remaining
                // profile is selected here.
                string title = selectEmergencyLightProfil.title;
                // Under self, the selection changes caused by Remove and by setting Text do not
                // run SelectedIndexChanged; the profile is chosen and shown by hand below.
                self = true;
                comboBox_Title.Items.Remove(title);
                // The profile is deleted by title, the same key the combo box uses.
                editContainer.DeleteItem(title);
                // Items[0] is read right after removal, so at least one other title must remain in
                // the list.
                comboBox_Title.Text = (string)comboBox_Title.Items[0];
                selectEmergencyLightProfil = editContainer.GetItemByTitle(comboBox_Title.Text);
                UpdateControls();
                self = false;
            }
        }

        /// <summary>
        /// Shows the selected profile. A start date or time that is empty or not in the form's
        /// format shows today / midnight until it is set.
        /// </summary>
        private void UpdateControls()
        {
            AppEmergencyLightProfil p = selectEmergencyLightProfil;
            if (p == null)
            {
                return;
            }
            checkBox_FunctionTest.Checked = p.functionTest;
            // A NumericUpDown throws when given a value outside its Minimum..Maximum, so stored
            // intervals must fit the designer's ranges.
            numericUpDown_FunctionTestInterval.Value = p.functionTestInterval;
            checkBox_FunctionTestStart.Checked = p.functionTestStartTimeEnabled;
            checkBox_FunctionTestFirstAuto.Checked = p.functionTestStartFirstAuto;
            // Date and time are joined into one DateTime so one parse serves both pickers.
            dateTimePicker_FunctionTestStartDate.Value = ParseDateTime(p.functionTestStartDate, p.functionTestStartTime);
            // The time picker gets the same value and shows its time part.
            dateTimePicker_FunctionTestStartTime.Value = dateTimePicker_FunctionTestStartDate.Value;

            checkBox_DurationTest.Checked = p.durationTest;
            numericUpDown_DurationTestIntervalMonth.Value = p.durationTestIntervalMonth;
            numericUpDown_DurationTestIntervalDays.Value = p.durationTestIntervalDays;
            // An hour outside 0..23, such as the -1 written when the window is off, means no test
            // window: the box is unchecked and the hour shows 0.
            bool window = (p.testWindowStartHour >= 0) && (p.testWindowStartHour < 24);
            checkBox_TestWindow.Checked = window;
            numericUpDown_TestWindowHour.Value = window ? p.testWindowStartHour : 0;
            // The minute is clamped into the box's range, so a stored minute above Maximum shows
            // as Maximum instead of throwing.
            numericUpDown_TestWindowMinute.Value = Math.Max(numericUpDown_TestWindowMinute.Minimum, Math.Min(numericUpDown_TestWindowMinute.Maximum, p.testWindowStartMinute));
            checkBox_DurationTestStart.Checked = p.durationTestStartTimeEnabled;
            checkBox_DurationTestFirstAuto.Checked = p.durationTestStartFirstAuto;
            dateTimePicker_DurationTestStartDate.Value = ParseDateTime(p.durationTestStartDate, p.durationTestStartTime);
            dateTimePicker_DurationTestStartTime.Value = dateTimePicker_DurationTestStartDate.Value;
            // Enabled states are set last because they follow the checkboxes just filled.
            UpdateEnabled();
        }

        private static DateTime ParseDateTime(string parDate, string parTime)
        {
            DateTime date;
            DateTime time;
            // Exact invariant parse; anything else, empty text included, falls back to today.
            if (!DateTime.TryParseExact(parDate, conDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                date = DateTime.Today;
            }
            // The parsed date's time part is midnight either way, so a time of "07:30" gives that
            // date at 07:30, while a bad time leaves midnight.
            if (DateTime.TryParseExact(parTime, conTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                date = date.Date + time.TimeOfDay;
            }
            return date;
        }

        /// <summary>
        /// Interval, start and window controls follow the flags that enable them.
        /// </summary>
        private void UpdateEnabled()
        {
            bool functionTest = checkBox_FunctionTest.Checked;
            numericUpDown_FunctionTestInterval.Enabled = functionTest;
            checkBox_FunctionTestStart.Enabled = functionTest;
            // A start date is only editable when the test itself is active and its start box is
            // checked.
            bool functionTestStart = functionTest && checkBox_FunctionTestStart.Checked;
            dateTimePicker_FunctionTestStartDate.Enabled = functionTestStart;
            dateTimePicker_FunctionTestStartTime.Enabled = functionTestStart;
            checkBox_FunctionTestFirstAuto.Enabled = functionTestStart;

            bool durationTest = checkBox_DurationTest.Checked;
            numericUpDown_DurationTestIntervalMonth.Enabled = durationTest;
            numericUpDown_DurationTestIntervalDays.Enabled = durationTest;
            checkBox_TestWindow.Enabled = durationTest;
            // Hour and minute need both the duration test and the window box.
            numericUpDown_TestWindowHour.Enabled = durationTest && checkBox_TestWindow.Checked;
            numericUpDown_TestWindowMinute.Enabled = durationTest && checkBox_TestWindow.Checked;
            checkBox_DurationTestStart.Enabled = durationTest;
            bool durationTestStart = durationTest && checkBox_DurationTestStart.Checked;
            dateTimePicker_DurationTestStartDate.Enabled = durationTestStart;
            dateTimePicker_DurationTestStartTime.Enabled = durationTestStart;
            checkBox_DurationTestFirstAuto.Enabled = durationTestStart;
        }

        /// <summary>
        /// Any control of the profile changed: its values go into the selected profile. The
        /// numeric boxes hold their values to the ranges of the profile's fields.
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e)
        {
            if (self || selectEmergencyLightProfil == null)
            {
                return;
            }
            AppEmergencyLightProfil p = selectEmergencyLightProfil;
            // Every field is rewritten from the controls, whatever control raised the event, so
            // one handler serves them all.
            p.functionTest = checkBox_FunctionTest.Checked;
            p.functionTestInterval = (byte)numericUpDown_FunctionTestInterval.Value;
            p.functionTestStartTimeEnabled = checkBox_FunctionTestStart.Checked;
            p.functionTestStartFirstAuto = checkBox_FunctionTestFirstAuto.Checked;
            // With the start box off the stored date and time texts are left as they were, so
            // switching it back on later shows the old values again.
            if (p.functionTestStartTimeEnabled)
            {
                // Date and time come from separate pickers: the date part of one and the time part
                // of the other.
                p.functionTestStartDate = dateTimePicker_FunctionTestStartDate.Value.ToString(conDateFormat, CultureInfo.InvariantCulture);
                p.functionTestStartTime = dateTimePicker_FunctionTestStartTime.Value.ToString(conTimeFormat, CultureInfo.InvariantCulture);
            }

            p.durationTest = checkBox_DurationTest.Checked;
            p.durationTestIntervalMonth = (byte)numericUpDown_DurationTestIntervalMonth.Value;
            p.durationTestIntervalDays = (byte)numericUpDown_DurationTestIntervalDays.Value;
            // With the window off only the hour is set to -1; the minute keeps its last value and
            // shows again when the window is turned back on.
            if (checkBox_TestWindow.Checked)
            {
                p.testWindowStartHour = (short)numericUpDown_TestWindowHour.Value;
                p.testWindowStartMinute = (short)numericUpDown_TestWindowMinute.Value;
            }
            else
            {
                p.testWindowStartHour = -1;
            }
            p.durationTestStartTimeEnabled = checkBox_DurationTestStart.Checked;
            p.durationTestStartFirstAuto = checkBox_DurationTestFirstAuto.Checked;
            if (p.durationTestStartTimeEnabled)
            {
                p.durationTestStartDate = dateTimePicker_DurationTestStartDate.Value.ToString(conDateFormat, CultureInfo.InvariantCulture);
                p.durationTestStartTime = dateTimePicker_DurationTestStartTime.Value.ToString(conTimeFormat, CultureInfo.InvariantCulture);
            }
            // Refreshing the enabled states here makes a checkbox change take effect on its
            // dependent controls at once.
            UpdateEnabled();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog.
            base.DialogResult = DialogResult.OK;
            // The result is set before copying, but the dialog only closes after this handler
            // returns, so the copy below still runs.
            if (emergencyLightProfilContainer != null && editContainer != null && IsChanged())
            {
                // The container takes the edit objects themselves; no further copy is made, so the
                // form must not change them after OK.
                emergencyLightProfilContainer.list.Clear();
                emergencyLightProfilContainer.list.AddRange(editContainer.list);
                if (application != null)
                {
                    // Called only when IsChanged found a difference, so pressing OK without edits
                    // leaves the project unchanged.
                    application.ChangedParameter();
                }
            }
        }

        /// <summary>
        /// Nothing is written back on Cancel; the edit copies are simply dropped with the form.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // On No the dialog stays open.
            if (MessageBox.Show(Common.Resource.GetString("IDS_L_DiscardChanges"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
