/*
 * Parses the frame text into two bytes and queues them as a one-command DaliSequence on the
 * selected port. The answer arrives later through DlgReply and is listed newest first. SetData
 * must come before Load, because Load fills the port list from the unit's port container. Without
 * a unit the list stays empty and Send does nothing after parsing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Common;
using DaliCommunication;

namespace CytaVik.Professional.Forms
{
    /// <summary>
    /// Sends one 16-bit DALI frame (two hex bytes, default broadcast QUERY CONTROL GEAR PRESENT)
    /// on a port of the unit and lists the answer: value, no answer (timeout) or invalid
    /// (collision).
    /// </summary>
    public partial class DaliTestForm : Form
    {
        private DaliUnit_Professional_2P daliUnit;

        public DaliTestForm()
        {
            InitializeComponent();
        }

        public void SetData(DaliUnit_Professional_2P parDaliUnit)
        {
            daliUnit = parDaliUnit;
        }

        private void DaliTestForm_Load(object sender, EventArgs e)
        {
            label_Port.Text = Resource.GetString("IDS_Port");
            button_Send.Text = Resource.GetString("IDS_Start");
            button_Close.Text = Resource.GetString("IDS_B_Close");
            CancelButton = button_Close;
            if (daliUnit == null) return;
            // Combo index i stands for port i, and button_Send_Click relies on this when it passes
            // SelectedIndex to GetElement.
            for (int i = 0; i < daliUnit.daliPortContainer.Count; i++) comboBox_Port.Items.Add(DaliHelper.PortToString((byte)i));
            if (comboBox_Port.Items.Count > 0) comboBox_Port.SelectedIndex = 0;
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            // The two bytes must be separated by spaces. "FF 91" gives 0xFF and 0x91, and extra
            // spaces are dropped, but "FF91" is one part and is rejected.
            string[] parts = textBox_Frame.Text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte highByte = 0, lowByte = 0;
            if (parts.Length != 2
                || !byte.TryParse(parts[0], NumberStyles.HexNumber, null, out highByte)
                || !byte.TryParse(parts[1], NumberStyles.HexNumber, null, out lowByte))
            {
                MessageBox.Show(Resource.GetString("IDS_Error") + ": " + textBox_Frame.Text);
                return;
            }
            // A well-formed frame is not sent, and no message appears, when the unit is offline or
            // no port is selected.
            if (daliUnit == null || !daliUnit.IsOnline() || comboBox_Port.SelectedIndex < 0) return;
            DaliPort daliPort = daliUnit.daliPortContainer.GetElement(comboBox_Port.SelectedIndex) as DaliPort;
            if (daliPort == null) return;
            DaliSequence sequence = new DaliSequence();
            // The tag is the frame as hex text, which DlgReply repeats in its result line.
            sequence.AddTwoByteCommand(highByte, lowByte, DlgReply, highByte.ToString("X2") + " " + lowByte.ToString("X2"));
            daliPort.SendSequence(sequence);
        }

        /// <summary>Comes on the communication thread.</summary>
        private void DlgReply(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            string text = DaliHelper.PortToString(port) + ": " + tag + " -> " + replyType.ToString()
                + (replyType == TypeReply.Value ? " " + replyValue.ToString("X2") : string.Empty);
            // BeginInvoke hands the insert to the UI thread without waiting. Index 0 keeps the
            // newest answer at the top.
            if (InvokeRequired) BeginInvoke(new Action(() => listBox_Result.Items.Insert(0, text)));
            else listBox_Result.Items.Insert(0, text);
        }
    }
}
