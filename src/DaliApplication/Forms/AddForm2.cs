/*
 * Builds one row per helper item in panel_Items when the form loads, and on OK writes the chosen
 * counts back and lets the helper create the elements. Category rows get a bold label and a null
 * entry in countControls, so countControls[i] always belongs to list[i]. instanceCreateHelper must
 * be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Shows the items of an InstanceCreateHelper: a heading per category and a count per item
    /// (from its default count up to its maximum). OK stores the counts and lets the helper create
    /// the elements.
    /// </summary>
    public partial class AddForm2 : Form
    {
        /// <summary>
        /// Set by the caller before Load; if it is null the form shows only its buttons.
        /// </summary>
        public InstanceCreateHelper instanceCreateHelper;
        /// <summary>
        /// Parallel to instanceCreateHelper.list, with null for category rows.
        /// </summary>
        private List<NumericUpDown> countControls = new List<NumericUpDown>();

        public AddForm2()
        {
            InitializeComponent();
        }

        private void AddForm2_Load(object sender, EventArgs e)
        {
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            if (instanceCreateHelper == null) return;
            if (!string.IsNullOrEmpty(instanceCreateHelper.text)) Text = instanceCreateHelper.text;

            // Rows are 28 px apart, so row k starts at 8 + 28k; the third row is at 64.
            int y = 8;
            foreach (InstanceCreateHelperItem item in instanceCreateHelper.list)
            {
                Label label = new Label();
                label.AutoSize = false;
                label.Location = new System.Drawing.Point(8, y + 2);
                label.Size = new System.Drawing.Size(item.itemType == InstanceCreateHelperItem.TypeCreateHelperItem.Category ? 390 : 300, 20);
                label.Text = item.text;
                if (item.itemType == InstanceCreateHelperItem.TypeCreateHelperItem.Category)
                {
                    label.Font = new System.Drawing.Font(label.Font, System.Drawing.FontStyle.Bold);
                    countControls.Add(null);
                }
                else
                {
                    NumericUpDown count = new NumericUpDown();
                    count.Location = new System.Drawing.Point(316, y);
                    count.Size = new System.Drawing.Size(80, 22);
                    count.Minimum = 0;
                    // A negative maximum is raised to 0.
                    count.Maximum = Math.Max(item.maxCount, 0);
                    // The default is clamped into the range: with maxCount 5, a default of 8 gives
                    // 5 and a default of -2 gives 0.
                    count.Value = Math.Min(Math.Max(item.defaultCount, 0), item.maxCount);
                    panel_Items.Controls.Add(count);
                    countControls.Add(count);
                }
                panel_Items.Controls.Add(label);
                y += 28;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (instanceCreateHelper != null)
            {
                // Stops at the shorter of the two lists.
                for (int i = 0; i < instanceCreateHelper.list.Count && i < countControls.Count; i++)
                {
                    // Category rows are skipped, so their count is not touched.
                    if (countControls[i] != null) instanceCreateHelper.list[i].count = (int)countControls[i].Value;
                }
                // Create runs before the dialog closes, using the counts just stored.
                instanceCreateHelper.Create();
            }
            // button_OK has no DialogResult of its own, so it is set here.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
