/*
 * Builds the settings dialog at load time from a fixed list of option names. Each option item from
 * Options.PropOptionData gets a fitting control: a check box for a bool, a number box for a byte,
 * or a text box for a string. Each item is paired with its control in a shared map. OK reads that
 * map and writes every control's value back into its item, so the dialog must have loaded before
 * OK can store anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Forms
{
    /// <summary>
    /// Tools > Settings: edits the program options of Options.PropOptionData that are stored in
    /// the settings file. The access right is not editable here (see AboutPage_ServiceMode).
    /// </summary>
    public partial class OptionForm : Form
    {
        /// <summary>
        /// Options are listed in this order, one row each; a name whose item is null or not a bool,
        /// byte or string gets no row.
        /// </summary>
        private static readonly string[] optionNames =
        {
            OptionID.UseLan, OptionID.BackgroundLight, OptionID.ShowOnlyEditDevies, OptionID.BlinkBackground,
            OptionID.StartWithOne, OptionID.SimplifyTestFunction, OptionID.AutoOpenLastFile,
            OptionID.KnxDeviceAutoGeneration, OptionID.DefaultProjectType, OptionID.TwilightSensorInterval,
            OptionID.NotOnlyRest, OptionID.OverwriteDaliData, OptionID.DefaultUserName, OptionID.DefaultPassword,
            OptionID.DefaultMobileUserName, OptionID.DefaultMobilePassword
        };

        private readonly Dictionary<ValidBase, Control> editors = new Dictionary<ValidBase, Control>();

        public OptionForm()
        {
            InitializeComponent();
        }

        private void OptionForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_M_Settings");
            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");

            OptionData data = Options.PropOptionData;
            foreach (string name in optionNames)
            {
                ValidBase item = data.GetParameterByName(name);
                Control editor = null;
                if (item is ValidBool)
                {
                    editor = new CheckBox { Checked = ((ValidBool)item).Wert };
                }
                else if (item is ValidByte)
                {
                    // Without a number editor on the data item, the range is the full byte range
                    // 0..255.
                    NumericUpDown num = new NumericUpDown { Minimum = 0, Maximum = 255 };
                    DataItemEditor_Number range = item.DataItem.DataItemEditor as DataItemEditor_Number;
                    if (range != null)
                    {
                        num.Minimum = (decimal)range.MinValue;
                        num.Maximum = (decimal)range.MaxValue;
                    }
                    // The stored value is clamped into the range, because NumericUpDown.Value
                    // throws outside it; with a range of 1..60, a stored 0 shows as 1.
                    num.Value = Math.Min(num.Maximum, Math.Max(num.Minimum, ((ValidByte)item).Wert));
                    editor = num;
                }
                else if (item is ValidString)
                {
                    // An invalid string shows as an empty box.
                    TextBox text = new TextBox { Text = item.Valid ? ((ValidString)item).Text : string.Empty };
                    text.UseSystemPasswordChar = name == OptionID.DefaultPassword || name == OptionID.DefaultMobilePassword;
                    editor = text;
                }
                if (editor == null)
                    continue;

                editor.Dock = DockStyle.Fill;
                editors.Add(item, editor);
                // The label is added before its editor, so the two-column table puts it in the 60
                // % column and the editor beside it in the 40 % column of the same row.
                tableLayoutPanel_Options.Controls.Add(new Label { Text = Resource.GetString(item.DataItem.Text), Dock = DockStyle.Fill, AutoSize = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
                tableLayoutPanel_Options.Controls.Add(editor);
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<ValidBase, Control> pair in editors)
            {
                if (pair.Key is ValidBool)
                    ((ValidBool)pair.Key).ValidWert = ((CheckBox)pair.Value).Checked;
                else if (pair.Key is ValidByte)
                    ((ValidByte)pair.Key).ValidWert = (byte)((NumericUpDown)pair.Value).Value;
                else if (pair.Key is ValidString)
                    ((ValidString)pair.Key).ValidText = pair.Value.Text;
            }
            // The OK button has no DialogResult of its own, so it is set here; Cancel closes
            // through its DialogResult and writes nothing back.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
