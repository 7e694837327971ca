/*
 * A user control that sends commands and queries to one instance of a DALI control device and
 * shows the replies. Each button handler builds a DaliSequence and hands it to the Selector, which
 * sends it through the DaliPortContainer. Every command is addressed with Selector.HighByteEins
 * and InstanceByteControl.InstanceByte. Query handlers first clear their display control, then
 * pass a reply delegate that writes the answered byte back into it. Selector, InstanceByteControl
 * and DaliPortContainer must be assigned before any button is clicked, because every handler
 * dereferences them.
 */
using System;
using System.Windows.Forms;

using Common;
using Common.Controls;

using DaliCommunication;
using DaliCommunication.Controls;

namespace DaliControlDevice.Controls
{
	public partial class Part303ControlDeviceTerimalControl : UserControl
	{
		/// <summary>
		/// Backing value for HighByte and HighByteEins; the command handlers read the selector's
		/// HighByteEins, not this field.
		/// </summary>
		byte highByte = 0x00;
		private const byte conDeviceType = 0x03;

        private HighByteControl2 selector;
        private InstanceByteControl instanceByteControl;
        private DaliPortContainer daliPortContainer;


        #region public properties

        public byte HighByte
        {
            get{return highByte;}
            set{highByte = value;}
        }

        /// <summary>
        /// The getter forces bit 0 on, so 0x40 and 0x41 both read as 0x41. The setter stores the
        /// value with bit 0 cleared, so setting 0x41 stores 0x40.
        /// </summary>
        public byte HighByteEins
        {
            get { return (byte)((highByte & 0xfe) | 0x01); }
            set { highByte = (byte)(value & 0xfe); }
        }

        /// <summary>
        /// Supplies the high byte for every command and does the actual sending; if it is null, any
        /// button click throws.
        /// </summary>
        public HighByteControl2 Selector
        {
            get { return selector; }
            set { selector = value; }
        }

        public InstanceByteControl InstanceByteControl
        {
            get { return instanceByteControl; }
            set { instanceByteControl = value; }
        }

        public DaliPortContainer DaliPortContainer
        {
            get { return daliPortContainer; }
            set { daliPortContainer = value; }
        }

		#endregion 
	
		#region konstruktors

		public Part303ControlDeviceTerimalControl()
		{
			this.InitializeComponent();

            // These Clear calls must follow InitializeComponent, because the controls only exist
            // once it has run.
            jaNein_QueryCatching.Clear();

            byteControl_HoldTimer.Clear();
            byteControl_ReportTimer.Clear();
            byteControl_DeadtimeTimer.Clear();

		}


		#endregion

        /// <summary>
        /// Completion callback given to every DaliSequence built in this control; its body is
        /// empty, so finishing a sequence causes nothing here.
        /// </summary>
        public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        { 
        }

        /// <summary>
        /// Called with false at the start of each handler; its body is empty.
        /// </summary>
        private void UpdateInfo(bool replyError)
        { 
        }


        #region general

        private void btn_CatchMovement_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            // No reply delegate is passed, so nothing on screen changes after this command is
            // sent.
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x20);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }


        private void btn_QueryCatching_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            // Cleared before sending, so a value from an earlier query is not shown while the new
            // reply is pending.
            jaNein_QueryCatching.Clear();

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2f, DlgQueryCatching);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Reply callback for the 0x2f query; SetReplay receives both the reply type and the byte,
        /// so a missing or faulty reply can be shown differently from a real value.
        /// </summary>
        public void DlgQueryCatching(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryCatching.SetReplay(replyType, replyValue);
        }


        #endregion general
        #region Timer

        private void btn_QueryHoldTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_HoldTimer.Clear();

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2d, DlgQueryHoldTimer);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryHoldTimer(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_HoldTimer.SetReplay(replyType, replyValue );
        }

        private void btn_SetHoldTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            // The entered byte goes out in its own command ahead of the two 0x21 instance commands
            // in the same sequence. The sequence keeps this order, so the value is sent before the
            // instance commands.
            sequence.AddThreeByteCommand(0xc1, 0x30, byteControl_HoldTimer.Wert);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x21);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x21);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Turns the raw hold timer byte into seconds for the label next to it. 0 shows as "1 s",
        /// and any other value is multiplied by 10, so 6 shows as "60 s". If the value is invalid,
        /// the label is set to an empty string.
        /// </summary>
        private void byteControl_HoldTimer_OnWertChange(object sender, byte wert)
        {
            String anzeige = String.Empty;

            if (byteControl_HoldTimer.IsValid())
            {
                if (byteControl_HoldTimer.Wert == 0)
                {
                    anzeige = "1 s";
                }
                else
                {
                    anzeige = (byteControl_HoldTimer.Wert * 10).ToString() + " s";
                }
            }
            labelControl_HoldTime.Text = anzeige;
        }

        #region

        /// <summary>
        /// Same pattern as the hold timer query, using opcode 0x2e and its own byte control.
        /// </summary>
        private void btn_QueryReportTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_ReportTimer.Clear();

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2e, DlgQueryReportTimer);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryReportTimer(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_ReportTimer.SetReplay(replyType, replyValue);
        }

        private void btn_SetReportTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            // The value command is followed by opcode 0x22 sent twice, the same layout as the hold
            // timer setter.
            sequence.AddThreeByteCommand(0xc1, 0x30, byteControl_ReportTimer.Wert);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x22);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x22);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// The report timer is shown one-to-one in seconds, so 30 shows as "30 s". Zero gets a
        /// suffix and reads "0 s-disabled".
        /// </summary>
        private void byteControl_ReportTimer_OnWertChange(object sender, byte wert)
        {
            String anzeige = String.Empty;

            if (byteControl_ReportTimer.IsValid())
            {
                int wert16 = byteControl_ReportTimer.Wert;
                anzeige    = wert16.ToString() + " s";

                if (byteControl_ReportTimer.Wert == 0)
                {
                    anzeige += "-disabled";
                }
            }
            labelControl_ReportTimer.Text = anzeige;
        }

        private void btn_QueryDeadtimeTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_DeadtimeTimer.Clear();

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2c, DlgQueryDeadtimeTimer);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryDeadtimeTimer(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_DeadtimeTimer.SetReplay(replyType, replyValue);
        }

        private void btn_SetDeadtimeTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            // The value command is followed by opcode 0x23 sent twice.
            sequence.AddThreeByteCommand(0xc1, 0x30, byteControl_DeadtimeTimer.Wert);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x23);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x23);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Each step is 0.05 s, so 10 shows as "0.5 s"; the double is formatted with the current
        /// culture, so the decimal separator can differ. Zero reads "0 s-disabled".
        /// </summary>
        private void byteControl_DeadtimeTimer_OnWertChange(object sender, byte wert)
        {
            String anzeige = String.Empty;

            if (byteControl_DeadtimeTimer.IsValid())
            {
                anzeige = (byteControl_DeadtimeTimer.Wert * 0.05).ToString() + " s";

                if (byteControl_DeadtimeTimer.Wert == 0)
                {
                    anzeige += "-disabled";
                }
            }
            labelControl_DeadtimeTimer.Text = anzeige;
        }

  
        /// <summary>
        /// Sends opcode 0x24 with no value and no reply delegate.
        /// </summary>
        private void btn_CancelHoldTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x24);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        #endregion

 
        #endregion Timer
            #region EventFilter



        private void btn_QueryEventFilter_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_EventFilter.Clear();

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x90, DlgQueryEventFilter);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Reply callback for the 0x90 query; it updates both the numeric field and the five check
        /// boxes.
        /// </summary>
        public void DlgQueryEventFilter(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_EventFilter.SetReplay(replyType, replyValue );
            UpdateEventFilter(replyType, replyValue);
        }

        delegate void TypeDlgUpdateEventFilter(TypeReply replyType, byte replyValue);
        /// <summary>
        /// The reply can arrive on a thread other than the UI thread, so the check boxes are
        /// updated through Invoke when InvokeRequired is true. Otherwise they are updated directly.
        /// </summary>
        private void UpdateEventFilter(TypeReply replyType, byte replyValue)
        {
            if (checkBox_Bit0.InvokeRequired)
            {
                TypeDlgUpdateEventFilter dlgUpdateEventFilter = new TypeDlgUpdateEventFilter(DlgUpdateEventFilter);
                this.Invoke(dlgUpdateEventFilter, new object[] { replyType, replyValue });
            }
            else
            {
                DlgUpdateEventFilter(replyType, replyValue);
            }
        }

        /// <summary>
        /// All five boxes are unchecked first, so any reply that is not TypeReply.Value leaves them
        /// all cleared. Only bits 0 to 4 are mapped; bits 5 to 7 of the reply do not appear on any
        /// box.
        /// </summary>
        private void DlgUpdateEventFilter(TypeReply replyType, byte replyValue)
        {
            checkBox_Bit0.Checked = false;
            checkBox_Bit1.Checked = false;
            checkBox_Bit2.Checked = false;
            checkBox_Bit3.Checked = false;
            checkBox_Bit4.Checked = false;

            // Example: a reply of 0x0A (binary 01010) checks Bit1 and Bit3 and leaves the others
            // cleared.
            if (replyType == TypeReply.Value)
            {
                if ((replyValue & 0x01) != 0)
                {
                    checkBox_Bit0.Checked = true;
                }
                if ((replyValue & 0x02) != 0)
                {
                    checkBox_Bit1.Checked = true;
                }
                if ((replyValue & 0x04) != 0)
                {
                    checkBox_Bit2.Checked = true;
                }
                if ((replyValue & 0x08) != 0)
                {
                    checkBox_Bit3.Checked = true;
                }
                if ((replyValue & 0x10) != 0)
                {
                    checkBox_Bit4.Checked = true;
                }
            }
        }

        private void btn_SetEventFilter_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            // The filter byte is sent first, then two more 0xc1 commands with second bytes 0x31
            // and 0x32 and a value of 0, then opcode 0x68 twice. All five commands go out in this
            // order within one sequence.
            sequence.AddThreeByteCommand(0xc1, 0x30, byteControl_EventFilter.Wert);
            sequence.AddThreeByteCommand(0xc1, 0x31, 0);
            sequence.AddThreeByteCommand(0xc1, 0x32, 0);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x68);
            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x68);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Shared Click handler for all five check boxes. It rebuilds the whole byte from their
        /// current states instead of toggling one bit; for example, Bit0 and Bit4 checked gives
        /// 0x11. Any bits 5 to 7 typed into the byte control beforehand are lost when a box is
        /// clicked.
        /// </summary>
        private void checkBox_Bit_Click(object sender, EventArgs e)
        {
            byte newEventFilter = 0x00;

            if( checkBox_Bit0.Checked               ) newEventFilter |= 0x01;
            if( checkBox_Bit1.Checked               ) newEventFilter |= 0x02; 
            if( checkBox_Bit2.Checked               ) newEventFilter |= 0x04; 
            if( checkBox_Bit3.Checked               ) newEventFilter |= 0x08; 
            if( checkBox_Bit4.Checked               ) newEventFilter |= 0x10; 

            byteControl_EventFilter.Wert = newEventFilter;
        }
         
           #endregion
         #region capabilitys
        /// <summary>
        /// Same query pattern, using opcode 0x29; the answer appears only in the byte control, with
        /// no per-bit display.
        /// </summary>
        private void btn_QueryCapabilities_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_Capabilities.Clear();

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x29, DlgQueryCapabilities);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryCapabilities(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_Capabilities.SetReplay(replyType, replyValue);
        }

        #endregion
    }
}
