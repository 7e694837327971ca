/*
 * Wraps a Windows Forms check box so its checked, check-state, enabled and visible values can be
 * set from any thread, and maps them to single bits of a uint mask. The "Save" setters and
 * SetVisible use a blocking Invoke onto the UI thread when called from another thread. SetField
 * and SetEnabled copy one bit into the control, GetField and GetEnabled write it back into the
 * caller's mask, and a ValueRange overload derives a three-state value from wertMin and wertMax.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Controls
{
    public class CheckBoxField : CheckBox
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        public CheckBoxField()
        {
            InitializeComponent();
        }

        private delegate void TypeDlgChecked(bool flag);

        public bool CheckedSave
        {
            get { return this.Checked; }
            set
            {
                // Invoke runs the assignment on the UI thread and waits for it; the return stops
                // the property from also being set on the calling thread.
                if (InvokeRequired)
                {
                    TypeDlgChecked tdc = new TypeDlgChecked(DlgChecked);
                    this.Invoke(tdc, new object[] { value });
                    return;
                }
                this.Checked = value;
            }
        }

        private void DlgChecked(bool flag)
        {
            this.Checked = flag;
        }

        private delegate void TypeDlgCheckState(CheckState state);

        public CheckState CheckStateSave
        {
            get { return this.CheckState; }
            set
            {
                if (InvokeRequired)
                {
                    TypeDlgCheckState dcs = new TypeDlgCheckState(DlgCheckState);
                    this.Invoke(dcs, new object[] { value });
                    return;
                }
                this.CheckState = value;
            }
        }

        private void DlgCheckState(CheckState state)
        {
            this.CheckState = state;
        }

        private delegate void TypeDlgEnabled(bool flag);

        public bool EnabledSave
        {
            get { return this.Enabled; }
            set
            {
                if (InvokeRequired)
                {
                    TypeDlgEnabled tde = new TypeDlgEnabled(DlgEnabled);
                    this.Invoke(tde, new object[] { value });
                    return;
                }
                this.Enabled = value;
            }
        }

        private void DlgEnabled(bool flag)
        {
            this.Enabled = flag;
        }

        public void SetEnabled(uint value, byte bit)
        {
            // The mask comes from an int shift, so C# uses only the low five bits of bit; for
            // example bit 3 tests 0x8, and bit 35 tests that same bit.
            if ((value & (1 << bit)) == 0)
            {
                this.EnabledSave = false;
                return;
            }
            this.EnabledSave = true;
        }

        /// <summary>
        /// Only the chosen bit changes; for example value 0x5 with bit 1 becomes 0x7 when the box
        /// is enabled and stays 0x5 when it is disabled.
        /// </summary>
        public void GetEnabled(ref uint value, byte bit)
        {
            if (this.Enabled)
            {
                value |= (uint)(1 << bit);
                return;
            }
            value &= (uint)~(1 << bit);
        }

        public void SetField(uint value, byte bit)
        {
            if ((value & (1 << bit)) == 0)
            {
                this.CheckedSave = false;
                return;
            }
            this.CheckedSave = true;
        }

        public void GetField(ref uint value, byte bit)
        {
            if (this.Checked)
            {
                value |= (uint)(1 << bit);
                return;
            }
            value &= (uint)~(1 << bit);
        }

        public void SetField(ValueRange valueRange, byte bit)
        {
            // A null or Invalid range shows the indeterminate state before any bit is read.
            if (valueRange == null || valueRange.State == ValueRange.TypeValueRangeState.Invalid)
            {
                this.CheckStateSave = CheckState.Indeterminate;
                return;
            }
            // The bit set in both wertMax and wertMin gives Checked, set only in wertMax gives
            // Indeterminate, and clear in wertMax gives Unchecked whatever wertMin holds.
            if ((valueRange.wertMax & (1 << bit)) != 0)
            {
                if ((valueRange.wertMin & (1 << bit)) != 0)
                {
                    this.CheckStateSave = CheckState.Checked; return;
                }
                else
                {
                    this.CheckStateSave = CheckState.Indeterminate; return;
                }
            }
            else
            {
                this.CheckStateSave = CheckState.Unchecked;
            }
        }

        private delegate void TypeDlgVisible(bool flag);

        public void SetVisible(bool flag)
        {
            if (this.InvokeRequired)
            {
                TypeDlgVisible tdv = new TypeDlgVisible(DlgVisible);
                this.Invoke(tdv, new object[] { flag });
                return;
            }
            this.DlgVisible(flag);
        }


        private void DlgVisible(bool flag)
        {
            this.Visible = flag;
        }


        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true; the base call then disposes
            // the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
