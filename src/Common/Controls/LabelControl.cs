/*
 * A Label whose Text, SetVisible, SaveBackColor and SaveEnabled setters can be called from any
 * thread. Each setter checks InvokeRequired; if it is true, the setter runs the matching private
 * Dlg method through Invoke, otherwise it calls that method directly. Both InvokeRequired and
 * Invoke go to HandleOwner, which is the label itself or its nearest ancestor that already has a
 * window handle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    public class LabelControl : Label
    {

        private delegate void TypeDlgBackColor(Color color);
        private delegate void TypeDlgEnabled(bool parEnabled);
        private delegate void TypeDlgUpdate(string s);
        private delegate void TypeDlgVisible(bool flag);

        private System.ComponentModel.IContainer components;

        public LabelControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// As on Windows: while the label has no handle (Mono makes none for a hidden control), the
        /// nearest parent with one decides and runs the call; Mono would answer false, or never run it.
        /// </summary>
        public new bool InvokeRequired
        {
            get { Control c = HandleOwner; return c != null && c.InvokeRequired; }
        }

        /// <summary>
        /// Like InvokeRequired, this hides the Control member only for callers holding a
        /// LabelControl reference. It blocks until the delegate has run on the owner's thread. It
        /// throws if no control in the parent chain has a handle, but the setters reach it only
        /// after InvokeRequired returned true, which needs such a control.
        /// </summary>
        public new object Invoke(System.Delegate method, object[] args)
        {
            return HandleOwner.Invoke(method, args);
        }

        Control HandleOwner
        {
            // Walks up Parent until it finds a control whose handle is created. It returns null
            // when neither the label nor any ancestor has one, and InvokeRequired is then false,
            // so the setters write directly.
            get { Control c = this; while (c != null && !c.IsHandleCreated) c = c.Parent; return c; }
        }

        /// <summary>
        /// The getter reads base.Text on the calling thread; only the setter switches threads.
        /// </summary>
        public override string Text
        {

            get
            {
                return base.Text;
            }

            set
            {
                if (InvokeRequired == true)
                {
                    TypeDlgUpdate dlg = DlgUpdate;
                    Invoke(dlg, new object[] { value });
                }
                else
                {
                    base.Text = value;
                }
            }

        }
        public void SetVisible(bool flag)
        {

            if (InvokeRequired == true)
            {
                TypeDlgVisible dlg = new TypeDlgVisible(DlgVisible);
                Invoke(dlg, new object[] { flag });
            }
            else
            {
                DlgVisible(flag);
            }

        }

        /// <summary>
        /// The getter reads BackColor on the calling thread; the setter marshals through
        /// SetBackColor.
        /// </summary>
        public Color SaveBackColor
        {

            get
            {
                return BackColor;
            }

            set
            {
                SetBackColor(value);
            }
        }

        private void SetBackColor(Color color)
        {

            if (InvokeRequired == true)
            {
                TypeDlgBackColor dlg = new TypeDlgBackColor(DlgBackColor);
                Invoke(dlg, new object[] { color });
            }
            else
            {
                DlgBackColor(color);
            }

        }
        /// <summary>
        /// Same pattern as SaveBackColor, applied to Enabled.
        /// </summary>
        public bool SaveEnabled
        {

            get
            {
                return Enabled;
            }

            set
            {
                SetEnabled(value);
            }

        }
        private void SetEnabled(bool parEnabled)
        {

            if (InvokeRequired == true)
            {
                TypeDlgEnabled dlg = DlgEnabled;
                Invoke(dlg, new object[] { parEnabled });
            }
            else
            {
                DlgEnabled(parEnabled);
            }

        }

        // **** DELEGATE ****
        private void DlgUpdate(string s)
        {
            base.Text = s;
        }
        private void DlgVisible(bool flag)
        {
            Visible = flag;
        }
        private void DlgBackColor(Color color)
        {
            BackColor = color;
        }
        private void DlgEnabled(bool parEnabled)
        {
            Enabled = parEnabled;
        }

        // **** INTERN ****
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
