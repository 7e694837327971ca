/*
 * Shows a controller's components list read-only, with the serial number added to the title when
 * one is given. SetData must come before Load, which copies the text into the box and converts its
 * line ends.
 */
using Common;
using System;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    /// <summary>
    /// Shows the components list text that an IoT controller sends.
    /// </summary>
    public partial class ComponentsListForm : Form
    {
        private string componentsList = string.Empty;
        private string serialNumber = null;

        public ComponentsListForm()
        {
            InitializeComponent();
        }

        public void SetData(string parComponentsList, string parSerialNumber)
        {
            componentsList = parComponentsList;
            serialNumber = parSerialNumber;
        }

        private void ComponentsListForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_ComponentsList");
            if (!String.IsNullOrEmpty(serialNumber))
            {
                Text += " (" + serialNumber + ")";
            }
            btn_Close.Text = Resource.GetString("IDS_B_Close");
            // Device text may use bare LF line ends.
            textBox_ComponentsList.Text = (componentsList ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            textBox_ComponentsList.SelectionStart = 0;
        }
    }
}
