/*
 * A WinForms user control for reading and writing the button timers and the event filter byte of
 * one control-device instance over a DALI port. Each query button clears its field and builds a
 * DaliSequence with one three-byte command made of the selector's HighByteEins, the chosen
 * instance byte and an opcode. It sends the sequence through the selector and the port container,
 * and the reply delegate passes the answer to the field's SetReplay. For the timer fields, that
 * field's OnWertChange handler then shows the value as seconds in the matching label. Each set
 * button queues the entered byte under 0xC1/0x30, followed by two identical commands to the
 * selected instance. The Selector, InstanceByteControl and DaliPortContainer properties must be
 * assigned by the host before any button is clicked, because every send dereferences them.
 */
using System;
using System.Windows.Forms;


namespace DaliControlDevice.Controls
{
    public partial class Part301ControlDeviceTerimalControl : UserControl
    {
        private const byte conDeviceType = 0X01;
        /// <summary>
        /// Supplies the address byte (HighByteEins) and the SendDaliSequence call for every
        /// command; it is set only through the Selector property.
        /// </summary>
        private DaliCommunication.Controls.HighByteControl2 selector;
        /// <summary>
        /// Supplies the instance byte put into each command; read fresh on every click, so changing
        /// it between clicks retargets the next command.
        /// </summary>
        private DaliCommunication.Controls.InstanceByteControl instanceByteControl;
        /// <summary>
        /// Passed unchanged to selector.SendDaliSequence; this control never reads it.
        /// </summary>
        private DaliCommunication.DaliPortContainer daliPortContainer;

        /// <summary>
        /// Plain pass-through with no validation; a null assigned here only surfaces on the next
        /// button click.
        /// </summary>
        public DaliCommunication.Controls.HighByteControl2 Selector
        {
            get { return selector; }
            set { selector = value; }
        }

        public DaliCommunication.Controls.InstanceByteControl InstanceByteControl
        {
            get { return instanceByteControl; }
            set { instanceByteControl = value; }
        }

        public DaliCommunication.DaliPortContainer DaliPortContainer
        {
            get { return daliPortContainer; }
            set { daliPortContainer = value; }
        }

        /// <summary>
        /// Builds the layout, then clears the six timer fields so they start blank instead of
        /// showing the designer default of 0; the event filter field is not cleared and starts at
        /// 0.
        /// </summary>
        public Part301ControlDeviceTerimalControl()
        {
            InitializeComponent();

            byteControl_ShortTimer.Clear();
            byteControl_ShortTimerMin.Clear();
            byteControl_DoubleTimer.Clear();
            byteControl_DoubleTimerMin.Clear();
            byteControl_RepeatTimer.Clear();
            byteControl_StuckTimer.Clear();
        }

        public void DaliSequenceResult(byte port, DaliCommunication.TypeSequenceResult result, DaliCommunication.DaliSequence sequence)
        {
        }

        private void UpdateInfo(bool replyError)
        {
        }

        #region Button Timer
        private void btn_QueryShortTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            // Clearing before the send means that, if no usable reply arrives, the field does not
            // keep showing a stale value from an earlier query.
            byteControl_ShortTimer.Clear();

            DaliCommunication.DaliSequence sequence;
            // Every sequence built in this control uses the same result handler,
            // DaliSequenceResult; only the per-command reply delegates differ.
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x0A,// Query Short Timer,                                
                    new DaliCommunication.DaliSequenceReplyEventHandler(DlgQueryShortTimer));// dlgReply
            // The reply is handled later by DlgQueryShortTimer; this method returns right after
            // queuing the sequence.
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Called with the reply of the 0x0A query; SetReplay receives both the reply type and the
        /// value, so the field can tell a real value from other reply kinds.
        /// </summary>
        public void DlgQueryShortTimer(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_ShortTimer.SetReplay(replyType, replyValue);
        }

        private void btn_SetShortTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            // The entered byte is sent first under fixed address 0xC1 and instance 0x30, and the
            // two instance commands that follow come after it in the same sequence. The order must
            // stay as it is.
            sequence.AddThreeByteCommand(
                    0xC1,// addressByte,
                    0x30,// instanceByte,
                    byteControl_ShortTimer.Wert,// dataByte,                                
                    null);// dlgReply

            // This command and the next one are identical, both with data 0x00. When changing the
            // opcode, change both so the pair stays the same.
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x00,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x00,// dataByte,                                
                    null);// dlgReply
            

            // No reply delegate is attached, so the field is not refreshed from the device; use
            // the query button to read back what was stored.
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Turns the raw byte into seconds at 0.02 s per step, for example 25 gives "0.5 s" and 255
        /// gives "5.1 s". The number is formatted with the current culture, so the decimal
        /// separator can differ. If the field is not valid, the label is emptied.
        /// </summary>
        private void byteControl_ShortTimer_OnWertChange(object sender, byte wert)
        {
            string ergebnis = string.Empty;
            if (byteControl_ShortTimer.IsValid() == true)
            {
                ergebnis = (0.02 * byteControl_ShortTimer.Wert).ToString() + " s";
            }
            labelControl_ShortTimer.Text = ergebnis;
        }

        /// <summary>
        /// Same query pattern as the short timer, with opcode 0x0B. The field is read-only in the
        /// designer, so it is filled only by replies.
        /// </summary>
        private void btn_QueryShortTimerMin_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_ShortTimerMin.Clear();

            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x0B,// Query Short Timer Min,                                
                    new DaliCommunication.DaliSequenceReplyEventHandler(DlgQueryShortTimerMin));// dlgReply
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryShortTimerMin(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_ShortTimerMin.SetReplay(replyType, replyValue);
        }

        /// <summary>
        /// Uses the same 0.02 s scale as the short timer, so 10 shows as "0.2 s".
        /// </summary>
        private void byteControl_ShortTimerMin_OnWertChange(object sender, byte wert)
        {
            string ergebnis = string.Empty;
            if (byteControl_ShortTimerMin.IsValid() == true)
            {
                ergebnis = (0.02 * byteControl_ShortTimerMin.Wert).ToString() + " s";
            }
            labelControl_ShortTimerMin.Text = ergebnis;
        }

        /// <summary>
        /// Same query pattern, with opcode 0x0C and DlgQueryDoubleTimer as the reply target.
        /// </summary>
        private void btn_QueryDoubleTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_DoubleTimer.Clear();

            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x0C,// Query Double Timer,                                
                    new DaliCommunication.DaliSequenceReplyEventHandler(DlgQueryDoubleTimer));// dlgReply
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryDoubleTimer(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_DoubleTimer.SetReplay(replyType, replyValue);
        }

        /// <summary>
        /// Same three-step write as the short timer, except that the two instance commands carry
        /// data 0x01.
        /// </summary>
        private void btn_SetDoubleTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            sequence.AddThreeByteCommand(
                    0xC1,// addressByte,
                    0x30,// instanceByte,
                    byteControl_DoubleTimer.Wert,// dataByte,                                
                    null);// dlgReply

            // Identical to the next entry; keep the two in step.
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x01,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x01,// dataByte,                                
                    null);// dlgReply

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Same 0.02 s scale, for example 50 gives "1 s".
        /// </summary>
        private void byteControl_DoubleTimer_OnWertChange(object sender, byte wert)
        {
            string ergebnis = string.Empty;
            if (byteControl_DoubleTimer.IsValid() == true)
            {
                ergebnis = (0.02 * byteControl_DoubleTimer.Wert).ToString() + " s";
            }
            labelControl_DoubleTimer.Text = ergebnis;
        }

        /// <summary>
        /// Same query pattern, with opcode 0x0D. Like the short timer minimum, this field is
        /// read-only and has no set button.
        /// </summary>
        private void btn_QueryDoubleTimerMin_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_DoubleTimerMin.Clear();

            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x0D,// Query Double Timer Min            
                    new DaliCommunication.DaliSequenceReplyEventHandler(DlgQueryDoubleTimerMin));// dlgReply
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryDoubleTimerMin(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_DoubleTimerMin.SetReplay(replyType, replyValue);
        }

        /// <summary>
        /// Same 0.02 s scale applied to the minimum value.
        /// </summary>
        private void byteControl_DoubleTimerMin_OnWertChange(object sender, byte wert)
        {
            string ergebnis = string.Empty;
            if (byteControl_DoubleTimerMin.IsValid() == true)
            {
                ergebnis = (0.02 * byteControl_DoubleTimerMin.Wert).ToString() + " s";
            }
            labelControl_DoubleTimerMin.Text = ergebnis;
        }

        /// <summary>
        /// Same query pattern, with opcode 0x0E and DlgQueryRepeatTimer as the reply target.
        /// </summary>
        private void btn_QueryRepeatTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_RepeatTimer.Clear();

            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x0E,// Query Repeat Timer,                                
                    new DaliCommunication.DaliSequenceReplyEventHandler(DlgQueryRepeatTimer));// dlgReply
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryRepeatTimer(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_RepeatTimer.SetReplay(replyType, replyValue);
        }

        /// <summary>
        /// Same three-step write, with both instance commands carrying data 0x02.
        /// </summary>
        private void btn_SetRepeatTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            sequence.AddThreeByteCommand(
                    0xC1,// addressByte,
                    0x30,// instanceByte,
                    byteControl_RepeatTimer.Wert,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x02,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x02,// dataByte,                                
                    null);// dlgReply

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Same 0.02 s scale, for example 5 gives "0.1 s".
        /// </summary>
        private void byteControl_RepeatTimer_OnWertChange(object sender, byte wert)
        {
            string ergebnis = string.Empty;
            if (byteControl_RepeatTimer.IsValid() == true)
            {
                ergebnis = (0.02 * byteControl_RepeatTimer.Wert).ToString() + " s";
            }
            labelControl_RepeatTimer.Text = ergebnis;
        }

        /// <summary>
        /// Same query pattern, with opcode 0x0F and DlgQueryStuckTimer as the reply target.
        /// </summary>
        private void btn_QueryStuckTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_StuckTimer.Clear();

            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x0F,// Query Stuck Timer,                                
                    new DaliCommunication.DaliSequenceReplyEventHandler(DlgQueryStuckTimer));// dlgReply
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryStuckTimer(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_StuckTimer.SetReplay(replyType, replyValue);
        }

        /// <summary>
        /// Same three-step write, with both instance commands carrying data 0x03.
        /// </summary>
        private void btn_SetStuckTimer_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            sequence.AddThreeByteCommand(
                    0xC1,// addressByte,
                    0x30,// instanceByte,
                    byteControl_StuckTimer.Wert,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x03,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x03,// dataByte,                                
                    null);// dlgReply

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Unlike the other timers, the byte is shown as whole seconds with no scaling, so 20 shows
        /// as "20 s".
        /// </summary>
        private void byteControl_StuckTimer_OnWertChange(object sender, byte wert)
        {
            string ergebnis = string.Empty;
            if (byteControl_StuckTimer.IsValid() == true)
            {
                ergebnis = ((int)byteControl_StuckTimer.Wert).ToString() + " s";
            }
            labelControl_StuckTimer.Text = ergebnis;
        }
        #endregion

        #region Button Event Filter
        /// <summary>
        /// Same query pattern, with opcode 0x90. The reply updates both the byte field and the
        /// eight bit checkboxes.
        /// </summary>
        private void btn_QueryEventFilter_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byteControl_EventFilter.Clear();

            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x90,// Query Event Filter                                
                    new DaliCommunication.DaliSequenceReplyEventHandler(DlgQueryEventFilter));// dlgReply
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Writes the byte field first and then the checkboxes, so after a Value reply both views
        /// show the same value.
        /// </summary>
        public void DlgQueryEventFilter(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_EventFilter.SetReplay(replyType, replyValue);
            UpdateEventFilter(replyType, replyValue);
        }

        /// <summary>
        /// The reply may arrive on a thread other than the one that created the checkboxes. In that
        /// case InvokeRequired is true and Invoke runs the update on the UI thread, waiting until
        /// it finishes. Checking one checkbox stands for all eight, since they share one owner.
        /// </summary>
        private void UpdateEventFilter(Common.TypeReply replyType, byte replyValue)
        {
            if (checkBox_Bit0.InvokeRequired)
            {
                TypeDlgUpdateEventFilter delegateFunction = DlgUpdateEventFilter;
                Invoke(delegateFunction, new object[] { replyType, replyValue });
            }
            else
            {
                DlgUpdateEventFilter(replyType, replyValue);
            }
        }

        private delegate void TypeDlgUpdateEventFilter(Common.TypeReply replyType, byte replyValue);

        /// <summary>
        /// All eight boxes are reset first, so any reply type other than Value leaves them all
        /// unchecked. For a Value reply of 0x05, only Bit0 and Bit2 end up checked. Setting Checked
        /// in code does not raise Click, so this never triggers checkBox_Bit_Click or rewrites the
        /// byte field.
        /// </summary>
        private void DlgUpdateEventFilter(Common.TypeReply replyType, byte replyValue)
        {
            checkBox_Bit0.Checked = false;
            checkBox_Bit1.Checked = false;
            checkBox_Bit2.Checked = false;
            checkBox_Bit3.Checked = false;
            checkBox_Bit4.Checked = false;
            checkBox_Bit5.Checked = false;
            checkBox_Bit6.Checked = false;
            checkBox_Bit7.Checked = false;
            if (replyType == Common.TypeReply.Value)
            {
                if ((replyValue & 0x01) != 0)
                    checkBox_Bit0.Checked = true;
                if ((replyValue & 0x02) != 0)
                    checkBox_Bit1.Checked = true;
                if ((replyValue & 0x04) != 0)
                    checkBox_Bit2.Checked = true;
                if ((replyValue & 0x08) != 0)
                    checkBox_Bit3.Checked = true;
                if ((replyValue & 0x10) != 0)
                    checkBox_Bit4.Checked = true;
                if ((replyValue & 0x20) != 0)
                    checkBox_Bit5.Checked = true;
                if ((replyValue & 0x40) != 0)
                    checkBox_Bit6.Checked = true;
                if ((replyValue & 0x80) != 0)
                    checkBox_Bit7.Checked = true;
            }
        }

        /// <summary>
        /// Sends whatever byte the field shows, whether typed or built from the checkboxes. The
        /// byte goes under 0xC1/0x30, then 0x00 under 0xC1/0x31 and 0xC1/0x32, then the 0x68
        /// command to the instance twice.
        /// </summary>
        private void btn_SetEventFilter_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliCommunication.DaliSequence sequence;
            sequence = new DaliCommunication.DaliSequence(new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            sequence.AddThreeByteCommand(
                    0xC1,// addressByte,
                    0x30,// instanceByte,
                    byteControl_EventFilter.Wert,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    0xC1,// addressByte,
                    0x31,// instanceByte,
                    0x00,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    0xC1,// addressByte,
                    0x32,// instanceByte,
                    0x00,// dataByte,                                
                    null);// dlgReply

            // This entry and the next are identical, with opcode 0x68. Keep them paired.
            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x68,// dataByte,                                
                    null);// dlgReply

            sequence.AddThreeByteCommand(
                    selector.HighByteEins,// addressByte,
                    instanceByteControl.InstanceByte,// instanceByte,
                    0x68,// dataByte,                                
                    null);// dlgReply

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Shared Click handler of all eight checkboxes. It rebuilds the whole byte from every box
        /// instead of toggling one bit, so any value typed into the field before is overwritten.
        /// For example, Bit1 and Bit7 checked give 0x82, which is 130. For a CheckBox, Checked is
        /// already toggled when Click fires, so the new state is the one read here.
        /// </summary>
        private void checkBox_Bit_Click(object sender, EventArgs e)
        {
            byte wert = 0x00;
            if (checkBox_Bit0.Checked == true)
                wert |= 0x01;
            if (checkBox_Bit1.Checked == true)
                wert |= 0x02;
            if (checkBox_Bit2.Checked == true)
                wert |= 0x04;
            if (checkBox_Bit3.Checked == true)
                wert |= 0x08;
            if (checkBox_Bit4.Checked == true)
                wert |= 0x10;
            if (checkBox_Bit5.Checked == true)
                wert |= 0x20;
            if (checkBox_Bit6.Checked == true)
                wert |= 0x40;
            if (checkBox_Bit7.Checked == true)
                wert |= 0x80;

            // This direction only goes from the checkboxes to the field. The field has no change
            // handler, so typing a value does not update the checkboxes.
            byteControl_EventFilter.Wert = wert;
        }
        #endregion
    }
}
