/*
 * Builds a borderless, non-top-level form in code, so that it can be hosted inside an editor
 * drop-down. Seven check boxes map by index to the Monday to Sunday properties; the caller sets
 * those, shows the form, then reads them back along with DialogResult. Texts start as resource ids
 * and are swapped for localized strings on Load. Closing by either button runs the Closed handler,
 * which hands control back through _wfes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PropertyGridEx
{
    /// <summary>
    /// Drop-down of UIWeekDayEditor: one check box per week day, OK and Cancel. OK sets
    /// DialogResult.OK; every way out closes the drop-down.
    /// </summary>
    public class frmWeekDay : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before the form closes, because the Closed handler calls CloseDropDown.
        /// </summary>
        public IWindowsFormsEditorService _wfes;

        /// <summary>
        /// Index 0 is Monday and index 6 is Sunday, in the same order as dayIds and the day
        /// properties.
        /// </summary>
        readonly CheckBox[] checkBoxes = new CheckBox[7];
        static readonly string[] dayIds = { "IDS_Monday", "IDS_Tuesday", "IDS_Wednesday", "IDS_Thursday", "IDS_Friday", "IDS_Saturday", "IDS_Sunday" };
        readonly Button button_OK = new Button();
        readonly Button button_Cancel = new Button();

        public bool Monday { get { return checkBoxes[0].Checked; } set { checkBoxes[0].Checked = value; } }
        public bool Tuesday { get { return checkBoxes[1].Checked; } set { checkBoxes[1].Checked = value; } }
        public bool Wednesday { get { return checkBoxes[2].Checked; } set { checkBoxes[2].Checked = value; } }
        public bool Thursday { get { return checkBoxes[3].Checked; } set { checkBoxes[3].Checked = value; } }
        public bool Friday { get { return checkBoxes[4].Checked; } set { checkBoxes[4].Checked = value; } }
        public bool Saturday { get { return checkBoxes[5].Checked; } set { checkBoxes[5].Checked = value; } }
        public bool Sunday { get { return checkBoxes[6].Checked; } set { checkBoxes[6].Checked = value; } }

        public frmWeekDay()
        {
            SuspendLayout();
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                checkBoxes[i] = new CheckBox();
                checkBoxes[i].AutoSize = true;
                checkBoxes[i].Location = new Point(12, 8 + i * 22);
                // The resource id is only a placeholder until Load replaces it with the localized
                // text.
                checkBoxes[i].Text = dayIds[i];
                Controls.Add(checkBoxes[i]);
            }
            button_OK.SetBounds(12, 166, 75, 23);
            button_OK.Text = "OK";
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel.SetBounds(93, 166, 75, 23);
            button_Cancel.Text = "Cancel";
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.Click += new EventHandler(button_Cancel_Click);
            Controls.Add(button_OK);
            Controls.Add(button_Cancel);
            ClientSize = new Size(180, 198);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Load += new EventHandler(frmWeekDay_Load);
            Closed += new EventHandler(frmWeekDay_Closed);
            ResumeLayout(false);
            PerformLayout();
            // Set after layout; a form that is not top-level can be placed inside another control,
            // as the drop-down host does.
            TopLevel = false;
        }

        private void frmWeekDay_Load(object sender, EventArgs e)
        {
            // If a resource lookup throws, the loop stops there and the remaining texts keep their
            // ids, while the form still opens.
            try
            {
                for (int i = 0; i < checkBoxes.Length; i++)
                {
                    checkBoxes[i].Text = Common.Resource.GetString(dayIds[i]);
                }
                button_OK.Text = Common.Resource.GetString("IDS_OK");
                button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            }
            catch
            {
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Set in code because button_OK, unlike button_Cancel, has no DialogResult of its own.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmWeekDay_Closed(object sender, EventArgs e)
        {
            if (_wfes != null)
            {
                // Without an editor service the form still closes, and only the drop-down call is
                // skipped.
                _wfes.CloseDropDown();
            }
        }
    }
}
