/*
 * Shows up to four port checkboxes and sends a DALI sequence to each checked port. PortSize sets
 * how many boxes are shown and counted. GetPort, SetPort, PortMask, MostSelectPort and
 * SendDaliSequence all ignore indices at or above it.
 */
using System;
using System.Windows.Forms;

namespace DaliCommunication.Controls
{
    public partial class DaliPortSelector : UserControl
    {
        /// <summary>
        /// Starts at 1, so only checkBox_0 counts until PortSize is set, even though the designer
        /// leaves the hidden boxes checked.
        /// </summary>
        private byte portSize = 1;

        public byte PortSize
        {
            get { return portSize; }
            set
            {
                // Values outside 1..4 are ignored, and size and selection stay as they were.
                if (value >= 1 && value <= 4)
                {
                    if (portSize != value)
                    {
                        if (value >= 2)
                            checkBox_1.Visible = true;
                        else
                            checkBox_1.Visible = false;

                        if (value >= 3)
                            checkBox_2.Visible = true;
                        else
                            checkBox_2.Visible = false;

                        if (value >= 4)
                            checkBox_3.Visible = true;
                        else
                            checkBox_3.Visible = false;
                    }

                    // Assigned before the SetPort calls, because SetPort skips indices at or above
                    // portSize. The selection resets to port 0 alone even when the size is
                    // unchanged.
                    portSize = value;

                    SetPort(0, true);
                    SetPort(1, false);
                    SetPort(2, false);
                    SetPort(3, false);
                }
            }
        }

        /// <summary>
        /// Returns the highest checked index, or -1 if none is checked; with ports 0 and 2 checked
        /// it returns 2.
        /// </summary>
        public int MostSelectPort
        {
            get
            {
                int Return = -1;

                for (byte port = 0; port < portSize; port++)
                {
                    if (GetPort(port)) Return = port;
                }

                return Return;
            }
        }

        public UInt32 PortMask
        {
            get
            {
                UInt32 Return = 0;

                for (byte port = 0; port < portSize; port++)
                {
                    // Bit n stands for port n, so ports 0 and 2 give 1 | 4 = 5.
                    if (GetPort(port)) Return |= (UInt32)(1 << port);
                }

                return Return;
            }

            set
            {
                // Bits at or above portSize are dropped, so mask 0xF on size 2 checks only ports 0
                // and 1.
                for (byte port = 0; port < portSize; port++)
                {
                    if ((value & (UInt32)(1 << port)) != 0) SetPort(port, true);
                    else SetPort(port, false);
                }
            }
        }

        public DaliPortSelector() : base()
        {
            InitializeComponent();
        }

        public void SetPort(byte index, bool select)
        {
            if (index < portSize)
            {
                switch (index)
                {
                    case 0: checkBox_0.Checked = select; break;
                    case 1: checkBox_1.Checked = select; break;
                    case 2: checkBox_2.Checked = select; break;
                    case 3: checkBox_3.Checked = select; break;
                }
            }
        }

        public bool GetPort(byte index)
        {
            if (index < portSize)
                switch (index)
                {
                    case 0: return checkBox_0.Checked;
                    case 1: return checkBox_1.Checked;
                    case 2: return checkBox_2.Checked;
                    case 3: return checkBox_3.Checked;
                }

            // Out-of-range indices read as not selected.
            return false;
        }

        public void SendDaliSequence(DaliPortContainer daliPortContainer, DaliSequence daliSequence)
        {
            byte selectCount = 0;

            for (byte i = 0; i < portSize; i++)
            {
                if (GetPort(i))
                {
                    DaliSequence send_sequence;

                    // The first checked port gets the caller's sequence itself, and each later one
                    // gets its own MakeCopy result.
                    if (selectCount == 0)
                        send_sequence = daliSequence;
                    else
                        send_sequence = daliSequence.MakeCopy();

                    selectCount++;

                    var port = (DaliPort)daliPortContainer.GetElement(i);

                    // A null port is skipped but still counted, so the caller's own sequence may
                    // go unsent.
                    if (port != null) 
                        port.SendSequence(send_sequence);
                }
            }
        }
    }
}
