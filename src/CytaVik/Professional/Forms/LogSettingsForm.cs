/*
 * Shows and edits a device's log settings: a 16-bit filter mask, of which bits 0, 1, 2, 5 and 9
 * are shown as checkboxes, plus a spy-file flag. SetData must run before the form loads, because
 * Load asks the stored unit for its settings and DlgGetLogSettings fills the checkboxes from the
 * reply. DlgRestGetLogSettingsResult can fill the same checkboxes from a REST reply's JSON
 * instead. Ok rebuilds the mask from the checkboxes, sends it with the spy flag through
 * SetLogSettings and closes the form; Cancel only closes it.
 */
using Common.Controls;
using System;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    public partial class LogSettingsForm : Form
    {
        /// <summary>
        /// Unit whose settings are read on load and written on Ok; set through SetData.
        /// </summary>
        private DaliUnit_Professional_2P daliUnitIoT;

        private System.ComponentModel.IContainer components;

        private Button btn_Cancel;

        private Button btn_Ok;

        private Label label1;

        private CheckBoxField checkBox_SpyEnable;

        private CheckBoxField checkBox_FilterBit_0;

        private CheckBoxField checkBox_FilterBit_1;

        private CheckBoxField checkBox_FilterBit_2;

        private CheckBoxField checkBox_FilterBit_5;

        private CheckBoxField checkBox_FilterBit_9;

        public LogSettingsForm()
        {
            InitializeComponent();
        }

        private void LogSettingsForm_Load(object sender, EventArgs e)
        {
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            btn_Ok.Text = Common.Resource.GetString("IDS_OK");
            GetLogSettings();
        }

        public void SetData(DaliUnit_Professional_2P parDaliUnitIoT)
        {
            daliUnitIoT = parDaliUnitIoT;
        }

        private void GetLogSettings()
        {
            daliUnitIoT.QueryLogSettings(DlgGetLogSettings);
        }

        /// <summary>
        /// Callback given to QueryLogSettings; each checkbox takes the state of its bit, so a
        /// filter of 33 (binary 100001) checks bits 0 and 5 only.
        /// </summary>
        private void DlgGetLogSettings(ushort parFilter, bool parSpyEnable)
        {
            checkBox_FilterBit_0.CheckedSave = Common.Binary.CheckBit(parFilter, 0);
            checkBox_FilterBit_1.CheckedSave = Common.Binary.CheckBit(parFilter, 1);
            checkBox_FilterBit_2.CheckedSave = Common.Binary.CheckBit(parFilter, 2);
            checkBox_FilterBit_5.CheckedSave = Common.Binary.CheckBit(parFilter, 5);
            checkBox_FilterBit_9.CheckedSave = Common.Binary.CheckBit(parFilter, 9);
            checkBox_SpyEnable.CheckedSave = parSpyEnable;
        }

        public void DlgRestGetLogSettingsResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            // Checkboxes are left unchanged unless the result exists, reports Ok and carries a
            // JSON body.
            if (parRestDeviceResult != null
                && parRestDeviceResult.result == (int)CloudEmma.RestDeviceResult.TypeResult.Ok
                && parRestDeviceResult.bodyAsJsonItem != null)
            {
                // If the properties are absent, 0 and false are passed as fallbacks, which leaves
                // every box unchecked.
                ushort Filter = (ushort)parRestDeviceResult.bodyAsJsonItem.GetPropertyInt("filter", 0);
                bool SpyEnable = parRestDeviceResult.bodyAsJsonItem.GetPropertyBool("spyFile", false);

                checkBox_FilterBit_0.CheckedSave = Common.Binary.CheckBit(Filter, 0);
                checkBox_FilterBit_1.CheckedSave = Common.Binary.CheckBit(Filter, 1);
                checkBox_FilterBit_2.CheckedSave = Common.Binary.CheckBit(Filter, 2);
                checkBox_FilterBit_5.CheckedSave = Common.Binary.CheckBit(Filter, 5);
                checkBox_FilterBit_9.CheckedSave = Common.Binary.CheckBit(Filter, 9);
                checkBox_SpyEnable.CheckedSave = SpyEnable;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Without a unit from SetData, Ok does nothing and the dialog stays open.
            if (daliUnitIoT != null)
            {
                // Starts from 0, so bits that have no checkbox (such as 3 or 4) are always sent
                // cleared. For example, checking only "UDP" and "Cloud data collection" gives 4 +
                // 512 = 516.
                uint Filter = 0;

                if (checkBox_FilterBit_0.Checked)
                    Common.Binary.SetBit(ref Filter, 0);

                if (checkBox_FilterBit_1.Checked)
                    Common.Binary.SetBit(ref Filter, 1);

                if (checkBox_FilterBit_2.Checked)
                    Common.Binary.SetBit(ref Filter, 2);

                if (checkBox_FilterBit_5.Checked)
                    Common.Binary.SetBit(ref Filter, 5);

                if (checkBox_FilterBit_9.Checked)
                    Common.Binary.SetBit(ref Filter, 9);

                // The highest bit set is 9 (512), so the value fits in a ushort.
                daliUnitIoT.SetLogSettings((ushort)Filter, checkBox_SpyEnable.Checked);
                Close();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
