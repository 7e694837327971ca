/*
 * Shows a boolean as localized yes or no text in a label, with extra states for blank, a
 * multi-port notice and a maybe text; the flags pick the state in the order multi-port, invalid,
 * clear, value. SetReplay folds a series of replies: the first one after Clear decides the state,
 * and any further one switches to the multi-port notice. With ValidEnable on, Valid colours the
 * text green or red, and an invalid value shows ??.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace Common.Controls
{
    public partial class JaNeinControl : UserControl
    {
        bool wert;
        bool validEnable;
        bool valid;

        bool flagIsClear;
        bool flagIsInvalid;
        bool flagIsMultiPort;

        public Color TextBackColor
        {
            get { return text.BackColor; }
            set { text.BackColor = value; }
        }

        public bool Wert
        {
            get
            {
                // Reading after Clear() turns the blank into No.
                if (flagIsClear)
                {
                    flagIsClear = false;
                    wert = false;
                    UpdateText();
                }
                return wert;
            }
            set
            {
                // Setting a value leaves every special state.
                flagIsClear = false;
                flagIsInvalid = false;
                flagIsMultiPort = false;
                wert = value;
                UpdateText();
            }
        }

        public bool ValidEnable
        {
            get { return validEnable; }
            set
            {
                validEnable = value;
                UpdateText();
            }
        }

        public bool Valid
        {
            get { return valid; }
            set
            {
                valid = value;
                UpdateText();
            }
        }

        public ValidByte SetValidByte
        {
            set
            {
                // Valid is stored before Wert so the redraw triggered by the Wert setter already
                // uses it; only 0xFF counts as yes.
                valid = value.Valid;
                if (value.Wert != 0xFF)
                    Wert = false;
                else
                    Wert = true;
            }
        }

        public ValidBool SetValidBool
        {
            set
            {
                valid = value.Valid;
                Wert = value.Wert;
            }
        }

        public JaNeinControl()
        {
            InitializeComponent();
        }

        public void Clear()
        {
            flagIsClear = true;
            flagIsInvalid = false;
            flagIsMultiPort = false;
            UpdateText();
        }

        public void Invalid()
        {
            flagIsClear = false;
            flagIsInvalid = true;
            flagIsMultiPort = false;
            wert = false;
            UpdateText();
        }

        public void MultiPort()
        {
            flagIsClear = false;
            flagIsInvalid = false;
            flagIsMultiPort = true;
            wert = false;
            UpdateText();
        }

        public void SetReplay(TypeReply type, byte value)
        {
            switch (type)
            {
                case TypeReply.Value:
                    // Only the first reply after Clear() sets the state; flagIsClear is false
                    // afterwards, so a second reply of either kind shows the multi-port notice.
                    if (flagIsClear)
                    {
                        if (value == 0xFF)
                            Wert = true;
                        else
                            this.Invalid();
                    }
                    else
                        MultiPort();
                    break;
                case TypeReply.Invalid:
                    if (flagIsClear)
                        this.Invalid();
                    else
                        MultiPort();
                    break;
                case TypeReply.Timeout:
                    // A timeout shows No whatever earlier replies set.
                    Wert = false;
                    break;
            }
        }

        private void UpdateText()
        {
            if (text.InvokeRequired)
            {
                TypeDlgUpdate delegateUpdate = new TypeDlgUpdate(DlgUpdate);
                // Marshals the redraw to the UI thread so the setters and SetReplay can be called
                // from other threads.
                Invoke(delegateUpdate, null);
            }
            else
                DlgUpdate();
        }

        private void DlgUpdate()
        {
            if (flagIsMultiPort)
                text.Text = Resource.GetString("IDS_Ports") + "!";
            else if (flagIsInvalid)
                text.Text = Resource.GetString("IDS_Maybe");
            else if (flagIsClear)
                text.Text = "";
            else
            {
                // Without ValidEnable the value is always shown; with it, an invalid value shows
                // ?? instead.
                if ((validEnable == false) || (validEnable && valid))
                {
                    if (wert)
                        text.Text = Resource.GetString("IDS_Yes");
                    else
                        text.Text = Resource.GetString("IDS_No");
                }
                else
                {
                    text.Text = "??";
                }
                // The colour changes only while validity is enabled; otherwise the previous
                // ForeColor remains, including after ValidEnable is switched off.
                if (validEnable)
                {
                    if (valid)
                        text.ForeColor = Color.Green;
                    else
                        text.ForeColor = Color.Red;
                }
            }
        }
    }
}
