/*
 * A Windows Forms text box whose Text, EnabledSave and VisibleSave setters can be called from any
 * thread. When the caller is not on the thread that owns the control, each setter passes the new
 * value through Invoke to a private delegate method, which makes the same assignment on the owning
 * thread. Invoke blocks the caller until that assignment has run.
 */
using System.Windows.Forms;

//*****************************************************************************

namespace Common.Controls
{
    public class TextBoxControl : TextBox
    {
        public TextBoxControl()
        {
            InitializeComponent();
            VisibleSave = true;
        }

        //**************************************************************************

        public ValidString SetValidString
        {
            set
            {
                // An invalid ValidString clears the box instead of showing its Text, so a value
                // with Valid false always leaves Text as "".
                if (value.Valid)
                    Text = value.Text;
                else
                    Text = "";
            }
        }

        //**************************************************************************

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // The return after Invoke skips the direct assignment below, so the control is
                // written only on its owning thread.
                if (InvokeRequired)
                {
                    TypeDlgUpdate d = new TypeDlgUpdate(DlgUpdate);
                    Invoke(d, new object[] { value });
                    return;
                }

                base.Text = value;
            }
        }

        //**************************************************************************

        public bool EnabledSave
        {
            // Only the setter switches threads; the getter reads Enabled on whatever thread calls
            // it.
            get { return Enabled; }
            set
            {
                if (InvokeRequired)
                {
                    TypeDlgEnabled d = new TypeDlgEnabled(DlgEnabled);
                    Invoke(d, new object[] { value });
                    return;
                }

                Enabled = value;
            }
        }

        //**************************************************************************

        public bool VisibleSave
        {
            get { return Visible; }
            set
            {
                if (InvokeRequired)
                {
                    TypeDlgVisible d = new TypeDlgVisible(DlgVisible);
                    Invoke(d, new object[] { value });
                    return;
                }

                Visible = value;
            }
        }

        //**************************************************************************

        private delegate void TypeDlgUpdate(string s);
        private void DlgUpdate(string s)
        {
            // base.Text is used rather than Text, so the marshaled call does not enter the
            // overridden setter a second time.
            base.Text = s;
        }

        //**************************************************************************

        private delegate void TypeDlgEnabled(bool flag);
        private void DlgEnabled(bool flag)
        {
            Enabled = flag;
        }

        //**************************************************************************

        private delegate void TypeDlgVisible(bool flag);
        private void DlgVisible(bool flag)
        {
            Visible = flag;
        }

        //**************************************************************************

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only on explicit disposal; TextBox then releases its
        /// own resources in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    //**************************************************************************
}
