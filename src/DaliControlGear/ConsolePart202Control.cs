/*
 * Drives the device-type-1 commands of a DALI bus from a tabbed WinForms panel. Each button builds
 * a DaliSequence of two-byte frames and passes it to selector.SendDaliSequence together with
 * daliPortContainer. Query buttons first clear their display field, then attach a reply handler to
 * the last frame. That handler writes the raw byte into a numeric field and a readable text into a
 * label. The four status and feature bytes are spread over eight check boxes, marshalled to the UI
 * thread through Invoke. Selector and DaliPortContainer must both be assigned before any button or
 * the context menu is used.
 */
using DaliCommunication;
using DaliCommunication.Controls;
using System;
using System.Windows.Forms;

namespace DaliControlGear
{
	/// <summary>
	/// Every command in this control goes out as a small DaliSequence. The only state kept between
	/// calls is the two injected references and the values shown in the child controls.
	/// </summary>
	public class ConsolePart202Control : UserControl
	{
		/// <summary>
		/// These four delegate types match the DlgUpdate* bit-field painters so those painters can
		/// be passed to Control.Invoke. Each takes the raw reply byte and returns nothing.
		/// </summary>
		private delegate void
		TypeDlgUpdateFailureStatus(byte wert);

		private delegate void
		TypeDlgUpdateEmergencyStatus(byte wert);

		private delegate void
		TypeDlgUpdateOperatingModes(byte wert);

		private delegate void
		TypeDlgUpdateFeature(byte wert);
		
		/// <summary>
		/// This byte is sent after 0xC1 as the first frame of every sequence, ahead of each block
		/// of device-type commands.
		/// </summary>
		private const byte conDeviceType = 1;

		/// <summary>
		/// Set from outside through Selector. Every handler reads HighByteEins from it as the first
		/// byte of a command frame and calls SendDaliSequence on it, so a null selector throws
		/// NullReferenceException on the first click.
		/// </summary>
		private HighByteControl2 selector;

		/// <summary>
		/// This is a plain pass-through with no validation. Assigning a new selector affects only
		/// sequences built after the assignment.
		/// </summary>
		public HighByteControl2 Selector {
			get { return selector; }
			set { selector = value; }
		}

		/// <summary>
		/// This is the port container handed to selector.SendDaliSequence with each sequence. The
		/// control never opens or disposes it; it only forwards the reference.
		/// </summary>
		private DaliPortContainer	daliPortContainer;

		/// <summary>
		/// The property stores whatever reference it is given, including null. That value reaches
		/// SendDaliSequence unchanged.
		/// </summary>
		public DaliPortContainer DaliPortContainer
		{
			get	{ return daliPortContainer; }
			set	{ daliPortContainer = value; }
		}

		/// <summary>
		/// This container owns the context menu created in InitializeComponent and is disposed in
		/// Dispose(bool).
		/// </summary>
		private System.ComponentModel.IContainer			components;
		private System.Windows.Forms.TabControl				tabControl1;
        private System.Windows.Forms.TabPage				tabPage1;
        private System.Windows.Forms.GroupBox				groupBox2;
        private Common.Controls.ByteControl					byte_Version;
		private System.Windows.Forms.Button					btn_QueryVersion;
        private System.Windows.Forms.Button btn_ReLightResetInhibit;
        private System.Windows.Forms.Button btn_Inhibit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Rest;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_ResetLampTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label8;
        private Common.Controls.ByteControl byteControl_FunctionTestIntervall;
        private System.Windows.Forms.Button btn_StoreFunctionTestIntervall;
        private System.Windows.Forms.Button btn_QueryFunctionTestIntervall;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_ResetFunctionTestDoneFlag;
        private System.Windows.Forms.Button btn_FunctionTestStart;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btn_QueryUntilNextFunctionTest;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox12;
        private Common.Controls.ByteControl byteControl_MinEmergencyLevel;
        private Common.Controls.ByteControl byteControl_MaxEmergencyLevel;
        private System.Windows.Forms.Button btn_QueryMinEmergencyLevel;
        private System.Windows.Forms.Button btn_QueryMaxEmergencyLevel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private Common.Controls.ByteControl byteControl_EmergencyLevel;
        private System.Windows.Forms.Button btn_QueryEmergencyLevel;
        private System.Windows.Forms.Button btn_SetEmergencyLevel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox check_Feature7;
        private System.Windows.Forms.CheckBox check_Feature6;
        private System.Windows.Forms.CheckBox check_Feature5;
        private System.Windows.Forms.CheckBox check_Feature4;
        private System.Windows.Forms.CheckBox check_Feature3;
        private System.Windows.Forms.CheckBox check_Feature2;
        private System.Windows.Forms.CheckBox check_Feature1;
        private System.Windows.Forms.CheckBox check_Feature0;
        private System.Windows.Forms.Button btn_QueryFeatures;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox check_FailureStatus7;
        private System.Windows.Forms.CheckBox check_FailureStatus6;
        private System.Windows.Forms.CheckBox check_FailureStatus5;
        private System.Windows.Forms.CheckBox check_FailureStatus4;
        private System.Windows.Forms.CheckBox check_FailureStatus3;
        private System.Windows.Forms.CheckBox check_FailureStatus2;
        private System.Windows.Forms.CheckBox check_FailureStatus1;
        private System.Windows.Forms.CheckBox check_FailureStatus0;
        private System.Windows.Forms.Button btn_QueryFailureStatus;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox check_Modes7;
        private System.Windows.Forms.CheckBox check_Modes6;
        private System.Windows.Forms.CheckBox check_Modes5;
        private System.Windows.Forms.CheckBox check_Modes4;
        private System.Windows.Forms.CheckBox check_Modes3;
        private System.Windows.Forms.CheckBox check_Modes2;
        private System.Windows.Forms.CheckBox check_Modes1;
        private System.Windows.Forms.CheckBox check_Modes0;
        private System.Windows.Forms.Button btn_QueryOperatingModes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox check_EmergencyStatus7;
        private System.Windows.Forms.CheckBox check_EmergencyStatus6;
        private System.Windows.Forms.CheckBox check_EmergencyStatus5;
        private System.Windows.Forms.CheckBox check_EmergencyStatus4;
        private System.Windows.Forms.CheckBox check_EmergencyStatus3;
        private System.Windows.Forms.CheckBox check_EmergencyStatus2;
        private System.Windows.Forms.CheckBox check_EmergencyStatus1;
        private System.Windows.Forms.CheckBox check_EmergencyStatus0;
        private System.Windows.Forms.Button btn_QueryEmergencyStatus;
        private System.Windows.Forms.Button btn_TestsStop;
        /// <summary>
        /// This field receives the remaining time to the next function test in two steps: the reply
        /// for DTR 0 goes into Dtr2 and the reply for DTR 1 goes into Dtr1. Its Wert is then shown
        /// in quarter hours.
        /// </summary>
        private Common.Controls.IntControl intControl_NextFunctionTest;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Button btn_QueryOperationTime;
		private Common.Controls.ByteControl byteControl_OperationTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_QueryEmergencyTime;
        private Common.Controls.ByteControl byteControl_EmergencyTime;
        private System.Windows.Forms.Label label4;
        private Common.Controls.LabelControl labelControl_EmergencyTime;
        private Common.Controls.LabelControl labelControl_OperationTime;
        private System.Windows.Forms.GroupBox groupBox8;
        private Common.Controls.LabelControl labelControl_NextFunctionTest;
        private Common.Controls.LabelControl labelControl_FunctionTestIntervall;
        private Common.Controls.LabelControl labelControl_FunctionTestDelay;
        /// <summary>
        /// The delay is entered as one ushort. The store handler writes it to the device as two
        /// bytes, Dtr2 first and then Dtr1, each through its own DTR load.
        /// </summary>
        private Common.Controls.UShortControl uShortControl_FunctionTestDelay;
        private System.Windows.Forms.GroupBox groupBox9;
        private Common.Controls.UShortControl uShortControl_DurationTestDelay;
        private Common.Controls.LabelControl labelControl_DurationTestDelay;
        private Common.Controls.LabelControl labelControl_DurationTestIntervall;
        private Common.Controls.LabelControl labelControl_NextDurationTest;
        private Common.Controls.IntControl intControl_NextDurationTest;
        private System.Windows.Forms.Button btn_TestsStop2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_QueryUntilNextDurationTest;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_ResetDurationTestDoneFlag;
        private System.Windows.Forms.Button btn_DurationTestStart;
        private System.Windows.Forms.Button btn_QueryDurationTestIntervall;
        private System.Windows.Forms.Button btn_StoreDurationTestIntervall;
        private Common.Controls.ByteControl byteControl_DurationTestIntervall;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private Common.Controls.LabelControl labelControl_ProlongTime;
        private System.Windows.Forms.Button btn_QueryProlongTime;
        private System.Windows.Forms.Button btn_SetProlongTime;
        private Common.Controls.ByteControl byteControl_ProlongTime;
        private System.Windows.Forms.Label label17;
        private Common.Controls.LabelControl labelControl_FunctionTestTimeout;
        private System.Windows.Forms.Button btn_QueryFunctionTestTimeout;
        private System.Windows.Forms.Button btn_StoreFunctionTestTimeout;
        private Common.Controls.ByteControl byteControl_FunctionTestTimeout;
        private System.Windows.Forms.Label label5;
        private Common.Controls.LabelControl labelControl_DurationTestTimeout;
        private System.Windows.Forms.Button btn_QueryDurationTestTimeout;
        private System.Windows.Forms.Button btn_StoreDurationTestTimeout;
        private Common.Controls.ByteControl byteControl_DurationTestTimeout;
        private System.Windows.Forms.Label label25;
        private Common.Controls.LabelControl labelControl_RatedDuration;
        private System.Windows.Forms.Button btn_QueryRatedDuration;
        private Common.Controls.ByteControl byteControl_RatedDuration;
        private System.Windows.Forms.Label label27;
        private Common.Controls.LabelControl labelControl_DurationTestResult;
        private System.Windows.Forms.Button btn_QueryDurationTestResult;
        private Common.Controls.ByteControl byteControl_DurationTestResult;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btn_StartIdentification;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox10;
        private Common.Controls.LabelControl labelControl_BatteryCharge;
        private System.Windows.Forms.Button btn_QueryBatteryCharge;
        private Common.Controls.ByteControl byteControl_BatteryCharge;
        private System.Windows.Forms.Label label30;
		/// <summary>
		/// This menu is attached as the control's ContextMenuStrip. It offers a read of every
		/// queryable value and a Clear that resets the numeric fields.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem menuItem_ReadlDeviceTypeParameter;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Clear;
		
		/// <summary>
		/// InitializeComponent must run first, because ClearFields calls methods on child controls
		/// that exist only after it.
		/// </summary>
		public ConsolePart202Control()
		{
			InitializeComponent();

			ClearFields();
		}

		/// <summary>
		/// Clear is called on every numeric field, the byte, ushort and int controls. The text
		/// labels and the eight-bit check-box groups are left untouched, so stale label text stays
		/// until its next query.
		/// </summary>
		private void ClearFields()
		{
			byteControl_OperationTime.Clear();
			byteControl_EmergencyTime.Clear();
			byteControl_BatteryCharge.Clear();
			byte_Version.Clear();
			byteControl_EmergencyLevel.Clear();			
			byteControl_MaxEmergencyLevel.Clear();
			byteControl_MinEmergencyLevel.Clear();
			uShortControl_FunctionTestDelay.Clear();
			byteControl_FunctionTestIntervall.Clear();
			byteControl_ProlongTime.Clear();
			byteControl_FunctionTestTimeout.Clear();
			intControl_NextFunctionTest.Clear();
			uShortControl_DurationTestDelay.Clear();
			byteControl_DurationTestIntervall.Clear();
			byteControl_DurationTestTimeout.Clear();
			intControl_NextDurationTest.Clear();
			byteControl_DurationTestResult.Clear();
			byteControl_RatedDuration.Clear();
		}


		/// <summary>
		/// Every sequence built here reports its overall result to this method with the port,
		/// result and sequence. It does nothing with them, so only the per-frame reply handlers
		/// change the display.
		/// </summary>
		public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence )
		{		
		}

		private void UpdateInfo( bool replyError )
		{
		}
		
		/// <summary>
		/// This sequence has the form shared by the action buttons: the 0xC1/conDeviceType prefix
		/// with no reply handler, then the same command frame added twice. The same form is used
		/// for 0xE1, 0xE2, 0xE3, 0xE4, 0xE5, 0xE6, 0xE7, 0xE8 and 0xF0 below.
		/// </summary>
		private void btn_Rest_Click(object sender, System.EventArgs e)
		{
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			// The explicit null means no reply handler is attached, so any answer to this frame is
			// not shown.
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			// The second, identical frame is part of the sequence. Query commands elsewhere in
			// this control are added only once.
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE0);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE0);
			selector.SendDaliSequence( daliPortContainer, Sequence);
		}

        /// <summary>
        /// The sequence is built like btn_Rest_Click, but the repeated command byte is 0xE1.
        /// </summary>
        private void btn_Inhibit_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE1);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE1);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// The sequence is built like btn_Rest_Click, but the repeated command byte is 0xE2.
        /// </summary>
        private void btn_ReLightResetInhibit_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE2);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE2);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// The byte field and the label are cleared before sending. A failed or missing reply
        /// therefore leaves both blank instead of showing the previous reading.
        /// </summary>
        private void btn_QueryEmergencyTime_Click(object sender, System.EventArgs e)
        {
            byteControl_EmergencyTime.Clear();
            labelControl_EmergencyTime.Text = "";
            
            DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            Sequence.AddTwoByteCommand(0xC1, conDeviceType, null);
            // The reply to 0xF4 is routed to DlgQueryEmergencyTime. Only this last frame carries a
            // handler.
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF4, new DaliSequenceReplyEventHandler(DlgQueryEmergencyTime));
            selector.SendDaliSequence(daliPortContainer, Sequence);
        }

        /// <summary>
        /// The reply type and value are always passed to the byte field, but the label is filled
        /// only for TypeReply.Value. For any other reply type the label keeps the empty text set by
        /// the click handler.
        /// </summary>
        public void DlgQueryEmergencyTime(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_EmergencyTime.SetReplay(replyType, replyValue);

            if (replyType == Common.TypeReply.Value)
            {
                // 0xFF is shown as "> 254 h"; any other byte is shown directly as hours. For
                // example, 37 becomes "37 h".
                if (replyValue == 0xFF)
                    labelControl_EmergencyTime.Text = "> 254 h";
                else
                    labelControl_EmergencyTime.Text = replyValue.ToString() + " h";
            }
        }

        /// <summary>
        /// This has the same clear, prefix and single query pattern as the emergency time query.
        /// Here the command byte is 0xF5 and the handler is DlgQueryOperationTime.
        /// </summary>
        private void btn_QueryOperationTime_Click(object sender, System.EventArgs e)
        {
            byteControl_OperationTime.Clear();
            labelControl_OperationTime.Text = "";

            DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            Sequence.AddTwoByteCommand(0xC1, conDeviceType, null);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF5, new DaliSequenceReplyEventHandler(DlgQueryOperationTime));
            selector.SendDaliSequence(daliPortContainer, Sequence);
        }
       
        
         /// <summary>
         /// The reply byte counts 4-hour steps. The byte field shows the raw count and the label
         /// shows hours.
         /// </summary>
         public void DlgQueryOperationTime(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
	    	byteControl_OperationTime.SetReplay(replyType, replyValue);

			if (replyType == Common.TypeReply.Value)
			{
				// 0xFF is treated as an overflow marker. The largest plain value, 254, already
				// gives 254 × 4 = 1016 h, hence "> 1016 h".
				if (replyValue == 0xFF)
					labelControl_OperationTime.Text = "> 1016 h";
				else
				{
					// The multiplication is done in int, so 254 × 4 cannot overflow a byte. For
					// example, a reply of 100 shows "400 h".
					labelControl_OperationTime.Text = (replyValue * 4).ToString() + " h";
				}
			}
         }

        /// <summary>
        /// The repeated command byte here is 0xE8. No reply is read, so the operation-time display
        /// is not refreshed until it is queried again.
        /// </summary>
        private void btn_ResetLampTime_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE8);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE8);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// The label is cleared together with the byte field so that a non-Value reply leaves no
        /// old percentage visible.
        /// </summary>
        private void btn_QueryBatteryCharge_Click(object sender, System.EventArgs e)
        {
            byteControl_BatteryCharge.Clear();
            labelControl_BatteryCharge.Text = "";
 
            DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            Sequence.AddTwoByteCommand(0xC1, conDeviceType, null);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF1, new DaliSequenceReplyEventHandler(DlgQueryBatteryCharge));
            selector.SendDaliSequence(daliPortContainer, Sequence);
        }

        /// <summary>
        /// The raw byte is shown unchanged. The label turns it into a percentage of 255, or into
        /// the text MASK for 0xFF.
        /// </summary>
        public void DlgQueryBatteryCharge(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_BatteryCharge.SetReplay(replyType, replyValue);

            if (replyType == Common.TypeReply.Value)
            {
                if (replyValue == 0xFF)
					labelControl_BatteryCharge.Text = "MASK";
                else
                {
                    // Math.Round to one decimal uses its default midpoint rule. For example, 128 ×
                    // 100 / 255 = 50.196… gives "50.2 %", and 254 gives "99.6 %".
                    double h = Math.Round(replyValue * 100.0 / 255.0 , 1);
                    labelControl_BatteryCharge.Text = h.ToString() + " %";
                }
            }
        }

        /// <summary>
        /// The repeated command byte is 0xF0 and no reply is read.
        /// </summary>
        private void btn_StartIdentification_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xF0);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xF0);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

		/// <summary>
		/// Only the byte field is cleared, because the version has no text label.
		/// </summary>
		private void btn_QueryVersion_Click(object sender, System.EventArgs e)
		{
			byte_Version.Clear();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			// The 0xFF frame is the query whose reply DlgQueryVersion receives.
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xFF, new DaliSequenceReplyEventHandler(DlgQueryVersion) );
			selector.SendDaliSequence( daliPortContainer, Sequence);
		}
		
		/// <summary>
		/// The reply goes straight into byte_Version with no formatting and no filtering of
		/// non-Value replies.
		/// </summary>
		public void DlgQueryVersion(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byte_Version.SetReplay(replyType, replyValue);
		}

        /// <summary>
        /// This is the read half of the emergency level pair. Its result lands in the same editable
        /// field that btn_SetEmergencyLevel_Click sends back.
        /// </summary>
        private void btn_QueryEmergencyLevel_Click(object sender, System.EventArgs e)
        {
			byteControl_EmergencyLevel.Clear();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF6, new DaliSequenceReplyEventHandler(DlgQueryEmergencyLevel));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// The raw reply is handed to the editable field, where the user can change it before
		/// storing.
		/// </summary>
		public void DlgQueryEmergencyLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byteControl_EmergencyLevel.SetReplay(replyType, replyValue);
		}

        /// <summary>
        /// The value typed in byteControl_EmergencyLevel is loaded first, and then the device-type
        /// command 0xE9 is sent twice. The order matters: the DTR load must come before the prefix
        /// and command pair, which use the value that was loaded.
        /// </summary>
        private void btn_SetEmergencyLevel_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			// Wert is read at click time. The field holds either whatever the user typed or the
			// last queried level.
			Sequence.AddTwoByteCommand( 0xA3, byteControl_EmergencyLevel.Wert );   // DTR

			// The prefix follows the DTR load, so the device-type block remains a contiguous unit
			// of three frames.
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE9);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE9);

			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// This reads a value that is displayed in a read-only field. No set counterpart exists in
        /// this control.
        /// </summary>
        private void btn_QueryMaxEmergencyLevel_Click(object sender, System.EventArgs e)
        {
			byteControl_MaxEmergencyLevel.Clear();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF8, new DaliSequenceReplyEventHandler(DlgQueryMaxEmergencyLevel));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// The raw reply is passed to the read-only field.
		/// </summary>
		public void DlgQueryMaxEmergencyLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byteControl_MaxEmergencyLevel.SetReplay(replyType, replyValue);
		}

        /// <summary>
        /// This works like the max query but sends 0xF7 and fills byteControl_MinEmergencyLevel.
        /// </summary>
        private void btn_QueryMinEmergencyLevel_Click(object sender, System.EventArgs e)
        {
			byteControl_MinEmergencyLevel.Clear();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF7, new DaliSequenceReplyEventHandler(DlgQueryMinEmergencyLevel));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// The raw reply is passed to the read-only field.
		/// </summary>
		public void DlgQueryMinEmergencyLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byteControl_MinEmergencyLevel.SetReplay(replyType, replyValue);
		}

        /// <summary>
        /// Several values are read through the same 0xF2 query, with the DTR loaded just before
        /// choosing which one. In this control, DTR 0 and 1 give the next function test, 2 and 3
        /// the next duration test, 4 and 5 the two intervals, 6 the timeout and 7 the prolong time.
        /// </summary>
        private void btn_QueryFunctionTestIntervall_Click(object sender, System.EventArgs e)
        {
			byteControl_FunctionTestIntervall.Clear();
			labelControl_FunctionTestIntervall.Text = "";
            
            DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			// The DTR load has to precede the prefix and the 0xF2 query, or the reply would belong
			// to whatever the DTR last held.
			Sequence.AddTwoByteCommand( 0xA3, 4);   // DTR 4 = function test intervall
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryFunctionTestIntervall));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// After the raw reply is stored, the label is rebuilt from the field's Wert rather than
		/// from replyValue. The text therefore always matches what the field now holds.
		/// </summary>
		public void DlgQueryFunctionTestIntervall(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byteControl_FunctionTestIntervall.SetReplay(replyType, replyValue);
            if (replyType == Common.TypeReply.Value)
            {
                UpdateFunctionTestIntervall();
            }
		}

        /// <summary>
        /// Both labels are refreshed first so they show exactly the values about to be written.
        /// Three store blocks follow: the delay's Dtr2 byte with 0xEA, the delay's Dtr1 byte with
        /// 0xEB, and the interval with 0xEC. Each block is DTR load, prefix, then the command
        /// twice.
        /// </summary>
        private void btn_StoreFunctionTestIntervall_Click(object sender, System.EventArgs e)
        {
            UpdateFunctionTestIntervall();
            UpdateFunctionTestDelay();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
            // The two-argument overload is used for the prefix here, so no reply handler is
            // passed. This differs only in form from the explicit null used elsewhere.
            Sequence.AddTwoByteCommand(0xA3, uShortControl_FunctionTestDelay.Dtr2);   // DTR
            Sequence.AddTwoByteCommand(0xC1, conDeviceType);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEA);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEA);   

            // The second byte of the delay is written in its own block. Each block reloads the
            // DTR, because that register holds one byte at a time.
            Sequence.AddTwoByteCommand(0xA3, uShortControl_FunctionTestDelay.Dtr1);   // DTR
            Sequence.AddTwoByteCommand(0xC1, conDeviceType);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEB);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEB);   

			// The interval byte is stored last, after both delay bytes.
			Sequence.AddTwoByteCommand( 0xA3, byteControl_FunctionTestIntervall.Wert);   // DTR
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xEC);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xEC);

			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

		/// <summary>
		/// Pressing Enter in the delay field only refreshes its hour label. Nothing is sent to the
		/// bus until the store button is clicked.
		/// </summary>
		private void uShortControl_FunctionTestDelay_OnKeyEnter(object sender)
		{
			UpdateFunctionTestDelay(); 
		}

		/// <summary>
		/// Pressing Enter refreshes the interval label only and sends nothing.
		/// </summary>
		private void byteControl_FunctionTestIntervall_OnKeyEnter(object sender)
		{
			UpdateFunctionTestIntervall(); 
		}

		/// <summary>
		/// Wert counts quarter hours. For example, 10 shows "2.5 h" and 65535 shows "16383.75 h",
		/// using the current culture's decimal separator.
		/// </summary>
		private void UpdateFunctionTestDelay()
		{
			labelControl_FunctionTestDelay.Text = (uShortControl_FunctionTestDelay.Wert / 4.0).ToString()+ " h";
		}
		
        /// <summary>
        /// Zero is shown as "off" and any other value as whole days. For example, 7 becomes "7 d".
        /// </summary>
        private void UpdateFunctionTestIntervall()
		{
			if( byteControl_FunctionTestIntervall.Wert == 0 )
				labelControl_FunctionTestIntervall.Text = "off";
			else
				labelControl_FunctionTestIntervall.Text = byteControl_FunctionTestIntervall.Wert.ToString() + " d";
        }

        /// <summary>
        /// DTR 6 is loaded before the 0xF2 query. The duration-test timeout query below loads the
        /// same DTR 6, so both tabs read the same device value.
        /// </summary>
        private void btn_QueryFunctionTestTimeout_Click(object sender, System.EventArgs e)
        {
			byteControl_FunctionTestTimeout.Clear();
			labelControl_FunctionTestTimeout.Text = "";
            
            DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            Sequence.AddTwoByteCommand(0xA3, 6);   // DTR 6 = test timeout
            Sequence.AddTwoByteCommand(0xC1, conDeviceType, null);
            // The reply handler attached to this 0xF2 query is DlgQueryFunctionTestTimeout.
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryFunctionTestTimeout));
            selector.SendDaliSequence(daliPortContainer, Sequence);
        }

        /// <summary>
        /// Only a Value reply rebuilds the label. It is rebuilt from the byte field, so its text
        /// follows whatever the field holds after SetReplay.
        /// </summary>
        public void DlgQueryFunctionTestTimeout(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_FunctionTestTimeout.SetReplay(replyType, replyValue);
            if (replyType == Common.TypeReply.Value)
            {
                UpdateFunctionTestTimeout();
            }
        }

        /// <summary>
        /// The label is refreshed first, then the timeout byte is stored with 0xEE sent twice. The
        /// duration-test store button uses the same 0xEE command, so either button writes the same
        /// device value.
        /// </summary>
        private void btn_StoreFunctionTestTimeout_Click(object sender, System.EventArgs e)
        {
            UpdateFunctionTestTimeout();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
            // Wert is taken at click time from the editable field.
            Sequence.AddTwoByteCommand(0xA3, byteControl_FunctionTestTimeout.Wert);   // DTR
            Sequence.AddTwoByteCommand(0xC1, conDeviceType, null);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEE);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEE);
            selector.SendDaliSequence(daliPortContainer, Sequence);
        }

		/// <summary>
		/// Pressing Enter refreshes the label only and sends nothing.
		/// </summary>
		private void byteControl_FunctionTestTimeout_OnKeyEnter(object sender)
		{
			UpdateFunctionTestTimeout(); 
		}

		/// <summary>
		/// Zero is shown as "15 min"; any other value is shown as days. For example, 2 becomes "2
		/// d".
		/// </summary>
		private void UpdateFunctionTestTimeout()
		{
			if( byteControl_FunctionTestTimeout.Wert == 0 )
				labelControl_FunctionTestTimeout.Text = "15 min";
			else
				labelControl_FunctionTestTimeout.Text = byteControl_FunctionTestTimeout.Wert.ToString() + " d";
		}
		
        /// <summary>
        /// This follows the same DTR-then-0xF2 read used for the other stored values.
        /// </summary>
        private void btn_QueryPrologTime_Click(object sender, System.EventArgs e)
        {
			byteControl_ProlongTime.Clear();
			labelControl_ProlongTime.Text = "";
			
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xA3, 7);   // DTR 7 = prolong time
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryPrologTime));
            selector.SendDaliSequence(daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// Only a Value reply updates the label. Other reply types leave it blank, as cleared by
		/// the click handler.
		/// </summary>
		public void DlgQueryPrologTime(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byteControl_ProlongTime.SetReplay(replyType, replyValue);
            
			if (replyType == Common.TypeReply.Value)
			{
                UpdatePrologTime();
			}
		}

        /// <summary>
        /// The label is refreshed first, then the byte is stored through a DTR load followed by
        /// 0xEF sent twice.
        /// </summary>
        private void btn_SetPrologTime_Click(object sender, System.EventArgs e)
        {
            UpdatePrologTime();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xA3, byteControl_ProlongTime.Wert);   // DTR
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xEF);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xEF);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// Pressing Enter updates the label only and sends nothing.
        /// </summary>
        private void byteControl_PrologTime_OnKeyEnter(object sender)
        {
            UpdatePrologTime();
        }

        /// <summary>
        /// Wert counts half minutes. For example, 3 shows "1.5 min" and 255 shows "127.5 min".
        /// </summary>
        private void UpdatePrologTime()
        {
            labelControl_ProlongTime.Text = (byteControl_ProlongTime.Wert / 2.0).ToString() + " min";
        }


        /// <summary>
        /// The 16-bit remaining time is read in two chained sequences. This click sends only the
        /// high-byte query, and its reply handler sends the low-byte query.
        /// </summary>
        private void btn_QueryUntilNextFunctionTest_Click(object sender, System.EventArgs e)
        {
            intControl_NextFunctionTest.Clear();
            labelControl_NextFunctionTest.Text = "";

            DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // DTR 0 selects the high byte. The low byte is requested only after this reply
            // arrives.
            Sequence.AddTwoByteCommand( 0xA3, 0);   // DTR 0 = next function test, high byte
            Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryUntilNextFunctionTestHigh));
            selector.SendDaliSequence(daliPortContainer, Sequence);
        }

        /// <summary>
        /// Runs on each reply to the high-byte query. A non-Value reply stops the chain here, so no
        /// low-byte query is sent and the int field stays as cleared.
        /// </summary>
        public void DlgQueryUntilNextFunctionTestHigh(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value)
            {
                // The high byte goes into Dtr2, matching the convention of the store handlers,
                // which send Dtr2 first.
                intControl_NextFunctionTest.Dtr2 = replyValue;

                // The second sequence is built and sent from inside this reply handler, so the two
                // bytes always reach the device in high-then-low order.
                DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
                Sequence.AddTwoByteCommand( 0xA3, 1);   // DTR 1 = next function test, low byte
                Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null);
                Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryUntilNextFunctionTestLow));
                selector.SendDaliSequence(daliPortContainer, Sequence);

                // This label is an interim reading made before the low byte has arrived. At this
                // point Dtr1 still holds whatever Clear left in it, so the text changes again when
                // the low byte comes back.
                labelControl_NextFunctionTest.Text = (intControl_NextFunctionTest.Wert / 4.0).ToString() + " h";
            }
        }

        /// <summary>
        /// Completes the pair started in the high-byte handler. Only a Value reply changes the
        /// field and the label.
        /// </summary>
        public void DlgQueryUntilNextFunctionTestLow(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value)
            {
                // Dtr1 receives the low byte, and Wert then covers both bytes.
                intControl_NextFunctionTest.Dtr1 = replyValue;

                // Wert counts quarter hours. For example, a Wert of 288 shows "72 h".
                labelControl_NextFunctionTest.Text = (intControl_NextFunctionTest.Wert / 4.0).ToString() + " h";
            }
        }

        /// <summary>
        /// The repeated command byte is 0xE3 and no reply is read.
        /// </summary>
        private void btn_FunctionTestStart_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE3);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE3);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// 0xE5 is sent twice. btn_TestsStop2_Click on the duration tab builds the identical
        /// sequence.
        /// </summary>
        private void btn_TestsStop_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE5);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE5);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// The repeated command byte is 0xE6.
        /// </summary>
        private void btn_ResetFunctionTestDoneFlag_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE6);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE6);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// DTR 5 is loaded before the 0xF2 query; otherwise this mirrors the function-test interval
        /// read.
        /// </summary>
        private void btn_QueryDurationTestIntervall_Click(object sender, System.EventArgs e)
        {
			byteControl_DurationTestIntervall.Clear();
			labelControl_DurationTestIntervall.Text = "";
            
            DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xA3, 5);   // DTR 5 = duration test intervall
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryDurationTestIntervall));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// Only a Value reply rebuilds the label, and it is rebuilt from the byte field's Wert.
		/// </summary>
		public void DlgQueryDurationTestIntervall(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byteControl_DurationTestIntervall.SetReplay(replyType, replyValue);
            if (replyType == Common.TypeReply.Value)
            {
                UpdateDurationTestIntervall();
            }
		}

        /// <summary>
        /// This writes the delay through the same 0xEA and 0xEB block pair as the function-test
        /// store, then the interval with 0xED. Both tabs therefore write one shared delay, and the
        /// store run last determines it.
        /// </summary>
        private void btn_StoreDurationTestIntervall_Click(object sender, System.EventArgs e)
        {
            UpdateDurationTestIntervall();
            UpdateDurationTestDelay();
            
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
            // Dtr2 is sent first, then Dtr1, the same byte order the function-test store uses.
            Sequence.AddTwoByteCommand(0xA3, uShortControl_DurationTestDelay.Dtr2);   // DTR
            Sequence.AddTwoByteCommand(0xC1, conDeviceType);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEA);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEA);   

            Sequence.AddTwoByteCommand(0xA3, uShortControl_DurationTestDelay.Dtr1);   // DTR
            Sequence.AddTwoByteCommand(0xC1, conDeviceType);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEB);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xEB);   

			// The interval is stored last with 0xED, after both delay bytes.
			Sequence.AddTwoByteCommand( 0xA3, byteControl_DurationTestIntervall.Wert);   // DTR
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xED);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xED);

			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

		/// <summary>
		/// Pressing Enter refreshes the label only and sends nothing.
		/// </summary>
		private void uShortControl_DurationTestDelay_OnKeyEnter(object sender)
		{
			UpdateDurationTestDelay(); 
		}

		/// <summary>
		/// Pressing Enter refreshes the label only and sends nothing.
		/// </summary>
		private void byteControl_DurationTestIntervall_OnKeyEnter(object sender)
		{
			UpdateDurationTestIntervall(); 
		}

		/// <summary>
		/// The value is in quarter hours, converted the same way as UpdateFunctionTestDelay. For
		/// example, 6 becomes "1.5 h".
		/// </summary>
		private void UpdateDurationTestDelay()
		{
			labelControl_DurationTestDelay.Text = (uShortControl_DurationTestDelay.Wert / 4.0).ToString()+ " h";
		}
		
        /// <summary>
        /// Zero is shown as "off"; any other value is shown as weeks rather than days. For example,
        /// 52 becomes "52 w".
        /// </summary>
        private void UpdateDurationTestIntervall()
		{
			if( byteControl_DurationTestIntervall.Wert == 0 )
				labelControl_DurationTestIntervall.Text = "off";
			else
				labelControl_DurationTestIntervall.Text = byteControl_DurationTestIntervall.Wert.ToString() + " w";
        }

        /// <summary>
        /// This loads DTR 6, the same value read by the function-test timeout query.
        /// </summary>
        private void btn_QueryDurationTestTimeout_Click(object sender, System.EventArgs e)
        {
			byteControl_DurationTestTimeout.Clear();
			labelControl_DurationTestTimeout.Text = "";
			
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xA3, 6);   // DTR 6 = test timeout
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryDurationTestTimeout));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// Only a Value reply refreshes the label.
		/// </summary>
		public void DlgQueryDurationTestTimeout(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{	
			byteControl_DurationTestTimeout.SetReplay(replyType, replyValue);
            if (replyType == Common.TypeReply.Value)
            {
                UpdateDurationTestTimeout();
            }
		}

        /// <summary>
        /// The timeout is stored with 0xEE, the same command as the function-test timeout store.
        /// </summary>
        private void btn_StoreDurationTestTimeout_Click(object sender, System.EventArgs e)
        {
            UpdateDurationTestTimeout();

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xA3, byteControl_DurationTestTimeout.Wert);   // DTR
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xEE);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xEE);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

		/// <summary>
		/// Pressing Enter refreshes the label only and sends nothing.
		/// </summary>
		private void byteControl_DurationTestTimeout_OnKeyEnter(object sender)
		{
			UpdateDurationTestTimeout(); 
		}

		/// <summary>
		/// The mapping is identical to UpdateFunctionTestTimeout: 0 gives "15 min", any other value
		/// gives "n d".
		/// </summary>
		private void UpdateDurationTestTimeout()
		{
			if( byteControl_DurationTestTimeout.Wert == 0 )
				labelControl_DurationTestTimeout.Text = "15 min";
			else
				labelControl_DurationTestTimeout.Text = byteControl_DurationTestTimeout.Wert.ToString() + " d";
		}
		
        /// <summary>
        /// This reads the time to the next duration test with the same two-step chain as the
        /// function-test countdown, starting with the DTR 2 high byte.
        /// </summary>
        private void btn_QueryUntilNextDurationTest_Click(object sender, System.EventArgs e)
        {
            intControl_NextDurationTest.Clear();
            labelControl_NextDurationTest.Text = "";
            
            DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            Sequence.AddTwoByteCommand(0xA3, 2);   // DTR 2 = next duration test, high byte
            Sequence.AddTwoByteCommand(0xC1, conDeviceType, null);
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryUntilNextDurationTestHigh));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// A non-Value reply stops the chain, and the low-byte query for DTR 3 is never sent.
        /// </summary>
        public void DlgQueryUntilNextDurationTestHigh(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
            if (replyType == Common.TypeReply.Value)
            {
                // Dtr2 takes the high byte.
                intControl_NextDurationTest.Dtr2 = replyValue;

                DaliSequence Sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
                Sequence.AddTwoByteCommand(0xA3, 3);   // DTR 3 = next duration test, low byte
                Sequence.AddTwoByteCommand(0xC1, conDeviceType, null);
                Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryUntilNextDurationTestLow));
                selector.SendDaliSequence(daliPortContainer, Sequence);

                // This is an interim label before the low byte arrives;
                // DlgQueryUntilNextDurationTestLow overwrites it.
                labelControl_NextDurationTest.Text = (intControl_NextDurationTest.Wert / 4.0).ToString() + " h";
            }
		}

        /// <summary>
        /// Stores the low byte and shows the combined count in quarter hours.
        /// </summary>
        public void DlgQueryUntilNextDurationTestLow(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value)
            {
                intControl_NextDurationTest.Dtr1 = replyValue;

                labelControl_NextDurationTest.Text = (intControl_NextDurationTest.Wert / 4.0).ToString() + " h";
            }
        }

        /// <summary>
        /// The repeated command byte is 0xE4.
        /// </summary>
        private void btn_DurationTestStart_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE4);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE4);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// This is identical to btn_TestsStop_Click. It gives the duration tab its own stop button
        /// for the same command.
        /// </summary>
        private void btn_TestsStop2_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE5);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE5);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// The repeated command byte is 0xE7.
        /// </summary>
        private void btn_ResetDurationTestDoneFlag_Click(object sender, System.EventArgs e)
        {
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE7);
			Sequence.AddTwoByteCommand( selector.HighByteEins, 0xE7);
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }

        /// <summary>
        /// No DTR load is needed because 0xF3 is a query of its own.
        /// </summary>
        private void btn_QueryDurationTestResult_Click(object sender, System.EventArgs e)
        {
			byteControl_DurationTestResult.Clear();
			labelControl_DurationTestResult.Text = "";
			
			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF3, new DaliSequenceReplyEventHandler(DlgQueryDurationTestResult));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// SetReplay is not used here. Only a Value reply writes the field, so other reply types
		/// leave both the field and the label as cleared.
		/// </summary>
		public void DlgQueryDurationTestResult(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			if (replyType == Common.TypeReply.Value)
			{
                byteControl_DurationTestResult.Wert = replyValue;
                // The comparison reads back Wert after the assignment, so it tests the value the
                // field actually accepted.
                if (byteControl_DurationTestResult.Wert == 0xFF)
                    labelControl_DurationTestResult.Text = "> 8.5 h";
                else
                {
                    // The value counts 2-minute steps, so dividing by 30 gives hours with two
                    // decimals. For example, 45 shows "1.50 h", and 254 shows "8.47 h", which is
                    // why 0xFF is shown as "> 8.5 h".
                    labelControl_DurationTestResult.Text = (byteControl_DurationTestResult.Wert / 30.0).ToString("0.00") + " h";
                }
            }
        }

        /// <summary>
        /// 0xF9 is queried directly without a DTR load.
        /// </summary>
        private void btn_QueryRatedDuration_Click(object sender, System.EventArgs e)
        {
			byteControl_RatedDuration.Clear();
			labelControl_RatedDuration.Text = "";

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xF9, new DaliSequenceReplyEventHandler(DlgQueryRatedDuration));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// This uses the same decoding as the duration test result: the byte divided by 30, in
		/// hours, with 0xFF shown as "&gt; 8.5 h".
		/// </summary>
		public void DlgQueryRatedDuration(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			if (replyType == Common.TypeReply.Value)
			{
				byteControl_RatedDuration.Wert = replyValue;
                if (byteControl_RatedDuration.Wert == 0xFF)
                    labelControl_RatedDuration.Text = "> 8.5 h";
                else
                {
                    labelControl_RatedDuration.Text = (byteControl_RatedDuration.Wert / 30.0).ToString("0.00") + " h";
                }
			}
        }

        /// <summary>
        /// All eight boxes are unchecked first, so that a failed reply leaves a visibly empty state
        /// rather than the previous modes.
        /// </summary>
        private void btn_QueryOperatingModes_Click(object sender, System.EventArgs e)
        {
            DlgUpdateOperatingModes(0);

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, new DaliSequenceReplyEventHandler(DlgQueryOperatingModes));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
		
		/// <summary>
		/// A non-Value reply changes nothing, and the boxes stay unchecked from the click. A Value
		/// reply is painted on the UI thread, either directly or through Invoke.
		/// </summary>
		public void DlgQueryOperatingModes(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			if (replyType == Common.TypeReply.Value)
			{
                // check_Modes0 stands in for the whole group when testing thread affinity. All
                // eight boxes are created on the same thread in InitializeComponent.
                if (check_Modes0.InvokeRequired)
                {
                    TypeDlgUpdateOperatingModes d = new TypeDlgUpdateOperatingModes(DlgUpdateOperatingModes);
                    // Control.Invoke blocks the calling thread until DlgUpdateOperatingModes has
                    // run on the UI thread.
                    this.Invoke(d, new object[] { replyValue });
                } 
                else
                {
                    DlgUpdateOperatingModes(replyValue);
                }
            }
 		}

        /// <summary>
        /// Each box shows one bit of the byte, with box n bound to bit n. For example, 0x05 checks
        /// boxes 0 and 2, and 0 clears all eight.
        /// </summary>
        public void DlgUpdateOperatingModes(byte wert)
        {
            check_Modes0.Checked = 0 != (wert & 1);       
            check_Modes1.Checked = 0 != (wert & 2);       
            check_Modes2.Checked = 0 != (wert & 4);       
            check_Modes3.Checked = 0 != (wert & 8);       
            check_Modes4.Checked = 0 != (wert & 0x10);    
            check_Modes5.Checked = 0 != (wert & 0x20);    
            check_Modes6.Checked = 0 != (wert & 0x40);    
            check_Modes7.Checked = 0 != (wert & 0x80);    
        }

        /// <summary>
        /// The feature boxes are reset to zero, then 0xFB is queried and the reply goes to
        /// DlgQueryFeature.
        /// </summary>
        private void btn_QueryFeatures_Click(object sender, System.EventArgs e)
        {
            DlgUpdateFeature(0);

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xFB, new DaliSequenceReplyEventHandler(DlgQueryFeature));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
        
         /// <summary>
         /// Only a Value reply is painted, marshalled to the UI thread if needed, in the same way
         /// as DlgQueryOperatingModes.
         /// </summary>
         public void DlgQueryFeature(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value)
            {
                if (check_Feature0.InvokeRequired)
                {
                    TypeDlgUpdateFeature d = new TypeDlgUpdateFeature(DlgUpdateFeature);
                    this.Invoke(d, new object[] { replyValue });
                }
                else
                {
                    DlgUpdateFeature(replyValue);
                }
            }
         }

        /// <summary>
        /// This uses the same bit-to-box mapping as DlgUpdateOperatingModes. For example, 0x18
        /// checks boxes 3 and 4.
        /// </summary>
        public void DlgUpdateFeature(byte wert)
        {
            check_Feature0.Checked = 0 != (wert & 1);
            check_Feature1.Checked = 0 != (wert & 2);
            check_Feature2.Checked = 0 != (wert & 4);
            check_Feature3.Checked = 0 != (wert & 8);
            check_Feature4.Checked = 0 != (wert & 0x10);
            check_Feature5.Checked = 0 != (wert & 0x20);
            check_Feature6.Checked = 0 != (wert & 0x40);
            check_Feature7.Checked = 0 != (wert & 0x80);
        }

        /// <summary>
        /// The failure boxes are reset to zero, then 0xFC is queried and the reply goes to
        /// DlgQueryFailureStatus.
        /// </summary>
        private void btn_QueryFailureStatus_Click(object sender, System.EventArgs e)
        {
            DlgUpdateFailureStatus(0);

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xFC, new DaliSequenceReplyEventHandler(DlgQueryFailureStatus));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
        
         /// <summary>
         /// Only a Value reply is painted, with Invoke used when the caller is not on the UI
         /// thread.
         /// </summary>
         public void DlgQueryFailureStatus(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value)
            {
                if (check_FailureStatus0.InvokeRequired)
                {
                    TypeDlgUpdateFailureStatus d = new TypeDlgUpdateFailureStatus(DlgUpdateFailureStatus);
                    this.Invoke(d, new object[] { replyValue });
                }
                else
                {
                    DlgUpdateFailureStatus(replyValue);
                }
            }
        }

        /// <summary>
        /// Box n reflects bit n. For example, 0xC0 checks boxes 6 and 7 only.
        /// </summary>
        public void DlgUpdateFailureStatus(byte wert)
        {
            check_FailureStatus0.Checked = 0 != (wert & 1);
            check_FailureStatus1.Checked = 0 != (wert & 2);
            check_FailureStatus2.Checked = 0 != (wert & 4);
            check_FailureStatus3.Checked = 0 != (wert & 8);
            check_FailureStatus4.Checked = 0 != (wert & 0x10);
            check_FailureStatus5.Checked = 0 != (wert & 0x20);
            check_FailureStatus6.Checked = 0 != (wert & 0x40);
            check_FailureStatus7.Checked = 0 != (wert & 0x80);
        }

        /// <summary>
        /// The status boxes are reset to zero, then 0xFD is queried and the reply goes to
        /// DlgQueryEmergencyStatus.
        /// </summary>
        private void btn_QueryEmergencyStatus_Click(object sender, System.EventArgs e)
        {
            DlgUpdateEmergencyStatus(0);

			DaliSequence Sequence = new DaliSequence( new DaliSequenceResultEventHandler( DaliSequenceResult ) );
			Sequence.AddTwoByteCommand( 0xC1, conDeviceType, null );
            Sequence.AddTwoByteCommand(selector.HighByteEins, 0xFD, new DaliSequenceReplyEventHandler(DlgQueryEmergencyStatus));
			selector.SendDaliSequence( daliPortContainer, Sequence);
        }
        
         /// <summary>
         /// Only a Value reply is painted, marshalled to the UI thread when required.
         /// </summary>
         public void DlgQueryEmergencyStatus(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value)
            {
                if (check_EmergencyStatus0.InvokeRequired)
                {
                    TypeDlgUpdateEmergencyStatus d = new TypeDlgUpdateEmergencyStatus(DlgUpdateEmergencyStatus);
                    this.Invoke(d, new object[] { replyValue });
                }
                else
                {
                    DlgUpdateEmergencyStatus(replyValue);
                }
            }
        }

        /// <summary>
        /// Box n mirrors bit n. For example, 0x01 checks box 0 and unchecks the other seven.
        /// </summary>
        public void DlgUpdateEmergencyStatus(byte wert)
        {
            check_EmergencyStatus0.Checked = 0 != (wert & 1);
            check_EmergencyStatus1.Checked = 0 != (wert & 2);
            check_EmergencyStatus2.Checked = 0 != (wert & 4);
            check_EmergencyStatus3.Checked = 0 != (wert & 8);
            check_EmergencyStatus4.Checked = 0 != (wert & 0x10);
            check_EmergencyStatus5.Checked = 0 != (wert & 0x20);
            check_EmergencyStatus6.Checked = 0 != (wert & 0x40);
            check_EmergencyStatus7.Checked = 0 != (wert & 0x80);
        }

		/// <summary>
		/// Each query click handler is called in turn with null arguments; none of them reads
		/// sender or e. Every call builds and sends its own independent sequence, so replies arrive
		/// through their own handlers as they come back. Values that are not queries, and the set
		/// buttons, are not touched.
		/// </summary>
		private void menuItem_ReadlDeviceTypeParameter_Click(object sender, System.EventArgs e)
		{
			// The order of these calls sets the order in which the sequences are handed to
			// SendDaliSequence.
			btn_QueryOperationTime_Click(null, null);
			btn_QueryEmergencyTime_Click(null, null);
			
			btn_QueryBatteryCharge_Click(null, null);
			btn_QueryVersion_Click(null, null);
			btn_QueryEmergencyLevel_Click(null, null);
			btn_QueryMaxEmergencyLevel_Click(null, null);
			btn_QueryMinEmergencyLevel_Click(null, null);
			
			btn_QueryFunctionTestIntervall_Click(null, null);
			btn_QueryFunctionTestTimeout_Click(null, null);
			btn_QueryPrologTime_Click(null, null);
			// Only the high-byte query is sent here. The low-byte query is sent later from its
			// reply handler, so it follows after the sequences queued by this method.
			btn_QueryUntilNextFunctionTest_Click(null, null);

			btn_QueryDurationTestResult_Click(null, null);
			btn_QueryRatedDuration_Click(null, null); 
			btn_QueryDurationTestIntervall_Click(null, null);
			btn_QueryDurationTestTimeout_Click(null, null);
			btn_QueryUntilNextDurationTest_Click(null, null);
			
			btn_QueryOperatingModes_Click(null, null);
			btn_QueryFeatures_Click(null, null);
			btn_QueryFailureStatus_Click(null, null);
			btn_QueryEmergencyStatus_Click(null, null);
		}

		/// <summary>
		/// This resets only the numeric fields, through ClearFields. Labels and check boxes keep
		/// their current state.
		/// </summary>
		private void menuItem_Clear_Click(object sender, System.EventArgs e)
		{
			ClearFields();
		}


		/// <summary>
		/// The designer container is disposed only on an explicit Dispose. The base class handles
		/// the child controls in both paths.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs whether or not disposing is true, so the UserControl always
			// completes its own cleanup.
			base.Dispose( disposing );
		}


		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.labelControl_BatteryCharge = new Common.Controls.LabelControl();
			this.btn_QueryBatteryCharge = new System.Windows.Forms.Button();
			this.byteControl_BatteryCharge = new Common.Controls.ByteControl();
			this.label30 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.labelControl_OperationTime = new Common.Controls.LabelControl();
			this.labelControl_EmergencyTime = new Common.Controls.LabelControl();
			this.btn_QueryOperationTime = new System.Windows.Forms.Button();
			this.byteControl_OperationTime = new Common.Controls.ByteControl();
			this.label6 = new System.Windows.Forms.Label();
			this.btn_QueryEmergencyTime = new System.Windows.Forms.Button();
			this.byteControl_EmergencyTime = new Common.Controls.ByteControl();
			this.label4 = new System.Windows.Forms.Label();
			this.btn_ResetLampTime = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btn_ReLightResetInhibit = new System.Windows.Forms.Button();
			this.btn_Inhibit = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_Rest = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btn_StartIdentification = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.byte_Version = new Common.Controls.ByteControl();
			this.btn_QueryVersion = new System.Windows.Forms.Button();
			this.label28 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.byteControl_EmergencyLevel = new Common.Controls.ByteControl();
			this.btn_QueryEmergencyLevel = new System.Windows.Forms.Button();
			this.btn_SetEmergencyLevel = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.byteControl_MinEmergencyLevel = new Common.Controls.ByteControl();
			this.byteControl_MaxEmergencyLevel = new Common.Controls.ByteControl();
			this.btn_QueryMinEmergencyLevel = new System.Windows.Forms.Button();
			this.btn_QueryMaxEmergencyLevel = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelControl_FunctionTestTimeout = new Common.Controls.LabelControl();
			this.btn_QueryFunctionTestTimeout = new System.Windows.Forms.Button();
			this.btn_StoreFunctionTestTimeout = new System.Windows.Forms.Button();
			this.byteControl_FunctionTestTimeout = new Common.Controls.ByteControl();
			this.label5 = new System.Windows.Forms.Label();
			this.uShortControl_FunctionTestDelay = new Common.Controls.UShortControl();
			this.labelControl_FunctionTestDelay = new Common.Controls.LabelControl();
			this.labelControl_ProlongTime = new Common.Controls.LabelControl();
			this.labelControl_FunctionTestIntervall = new Common.Controls.LabelControl();
			this.labelControl_NextFunctionTest = new Common.Controls.LabelControl();
			this.intControl_NextFunctionTest = new Common.Controls.IntControl();
			this.btn_TestsStop = new System.Windows.Forms.Button();
			this.btn_QueryProlongTime = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.btn_SetProlongTime = new System.Windows.Forms.Button();
			this.byteControl_ProlongTime = new Common.Controls.ByteControl();
			this.label8 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.btn_QueryUntilNextFunctionTest = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.btn_ResetFunctionTestDoneFlag = new System.Windows.Forms.Button();
			this.btn_FunctionTestStart = new System.Windows.Forms.Button();
			this.btn_QueryFunctionTestIntervall = new System.Windows.Forms.Button();
			this.btn_StoreFunctionTestIntervall = new System.Windows.Forms.Button();
			this.byteControl_FunctionTestIntervall = new Common.Controls.ByteControl();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.labelControl_RatedDuration = new Common.Controls.LabelControl();
			this.btn_QueryRatedDuration = new System.Windows.Forms.Button();
			this.byteControl_RatedDuration = new Common.Controls.ByteControl();
			this.label27 = new System.Windows.Forms.Label();
			this.labelControl_DurationTestResult = new Common.Controls.LabelControl();
			this.btn_QueryDurationTestResult = new System.Windows.Forms.Button();
			this.byteControl_DurationTestResult = new Common.Controls.ByteControl();
			this.label26 = new System.Windows.Forms.Label();
			this.labelControl_DurationTestTimeout = new Common.Controls.LabelControl();
			this.btn_QueryDurationTestTimeout = new System.Windows.Forms.Button();
			this.btn_StoreDurationTestTimeout = new System.Windows.Forms.Button();
			this.byteControl_DurationTestTimeout = new Common.Controls.ByteControl();
			this.label25 = new System.Windows.Forms.Label();
			this.uShortControl_DurationTestDelay = new Common.Controls.UShortControl();
			this.labelControl_DurationTestDelay = new Common.Controls.LabelControl();
			this.labelControl_DurationTestIntervall = new Common.Controls.LabelControl();
			this.labelControl_NextDurationTest = new Common.Controls.LabelControl();
			this.intControl_NextDurationTest = new Common.Controls.IntControl();
			this.btn_TestsStop2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btn_QueryUntilNextDurationTest = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.btn_ResetDurationTestDoneFlag = new System.Windows.Forms.Button();
			this.btn_DurationTestStart = new System.Windows.Forms.Button();
			this.btn_QueryDurationTestIntervall = new System.Windows.Forms.Button();
			this.btn_StoreDurationTestIntervall = new System.Windows.Forms.Button();
			this.byteControl_DurationTestIntervall = new Common.Controls.ByteControl();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.check_Modes7 = new System.Windows.Forms.CheckBox();
			this.check_Modes6 = new System.Windows.Forms.CheckBox();
			this.check_Modes5 = new System.Windows.Forms.CheckBox();
			this.check_Modes4 = new System.Windows.Forms.CheckBox();
			this.check_Modes3 = new System.Windows.Forms.CheckBox();
			this.check_Modes2 = new System.Windows.Forms.CheckBox();
			this.check_Modes1 = new System.Windows.Forms.CheckBox();
			this.check_Modes0 = new System.Windows.Forms.CheckBox();
			this.btn_QueryOperatingModes = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.check_Feature7 = new System.Windows.Forms.CheckBox();
			this.check_Feature6 = new System.Windows.Forms.CheckBox();
			this.check_Feature5 = new System.Windows.Forms.CheckBox();
			this.check_Feature4 = new System.Windows.Forms.CheckBox();
			this.check_Feature3 = new System.Windows.Forms.CheckBox();
			this.check_Feature2 = new System.Windows.Forms.CheckBox();
			this.check_Feature1 = new System.Windows.Forms.CheckBox();
			this.check_Feature0 = new System.Windows.Forms.CheckBox();
			this.btn_QueryFeatures = new System.Windows.Forms.Button();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.check_EmergencyStatus7 = new System.Windows.Forms.CheckBox();
			this.check_EmergencyStatus6 = new System.Windows.Forms.CheckBox();
			this.check_EmergencyStatus5 = new System.Windows.Forms.CheckBox();
			this.check_EmergencyStatus4 = new System.Windows.Forms.CheckBox();
			this.check_EmergencyStatus3 = new System.Windows.Forms.CheckBox();
			this.check_EmergencyStatus2 = new System.Windows.Forms.CheckBox();
			this.check_EmergencyStatus1 = new System.Windows.Forms.CheckBox();
			this.check_EmergencyStatus0 = new System.Windows.Forms.CheckBox();
			this.btn_QueryEmergencyStatus = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.check_FailureStatus7 = new System.Windows.Forms.CheckBox();
			this.check_FailureStatus6 = new System.Windows.Forms.CheckBox();
			this.check_FailureStatus5 = new System.Windows.Forms.CheckBox();
			this.check_FailureStatus4 = new System.Windows.Forms.CheckBox();
			this.check_FailureStatus3 = new System.Windows.Forms.CheckBox();
			this.check_FailureStatus2 = new System.Windows.Forms.CheckBox();
			this.check_FailureStatus1 = new System.Windows.Forms.CheckBox();
			this.check_FailureStatus0 = new System.Windows.Forms.CheckBox();
			this.btn_QueryFailureStatus = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_ReadlDeviceTypeParameter = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Clear = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(354, 478);
			this.tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox10);
			this.tabPage1.Controls.Add(this.groupBox8);
			this.tabPage1.Controls.Add(this.groupBox7);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(346, 452);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Misc";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.labelControl_BatteryCharge);
			this.groupBox10.Controls.Add(this.btn_QueryBatteryCharge);
			this.groupBox10.Controls.Add(this.byteControl_BatteryCharge);
			this.groupBox10.Controls.Add(this.label30);
			this.groupBox10.Location = new System.Drawing.Point(4, 232);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(336, 60);
			this.groupBox10.TabIndex = 221;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Battery Charge";
			// 
			// labelControl_BatteryCharge
			// 
			this.labelControl_BatteryCharge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_BatteryCharge.Location = new System.Drawing.Point(179, 25);
			this.labelControl_BatteryCharge.Name = "labelControl_BatteryCharge";
			this.labelControl_BatteryCharge.Size = new System.Drawing.Size(65, 20);
			this.labelControl_BatteryCharge.TabIndex = 223;
			this.labelControl_BatteryCharge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryBatteryCharge
			// 
			this.btn_QueryBatteryCharge.Location = new System.Drawing.Point(12, 24);
			this.btn_QueryBatteryCharge.Name = "btn_QueryBatteryCharge";
			this.btn_QueryBatteryCharge.Size = new System.Drawing.Size(104, 21);
			this.btn_QueryBatteryCharge.TabIndex = 0;
			this.btn_QueryBatteryCharge.Text = "Battery Charge?";
			this.btn_QueryBatteryCharge.Click += new System.EventHandler(this.btn_QueryBatteryCharge_Click);
			// 
			// byteControl_BatteryCharge
			// 
			this.byteControl_BatteryCharge.DefaultWert = ((byte)(0));
			this.byteControl_BatteryCharge.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_BatteryCharge.InputMask = false;
			this.byteControl_BatteryCharge.InputMaskEnable = false;
			this.byteControl_BatteryCharge.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_BatteryCharge.Location = new System.Drawing.Point(125, 24);
			this.byteControl_BatteryCharge.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_BatteryCharge.MaxWert = ((byte)(255));
			this.byteControl_BatteryCharge.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_BatteryCharge.MinWert = ((byte)(0));
			this.byteControl_BatteryCharge.Name = "byteControl_BatteryCharge";
			this.byteControl_BatteryCharge.ReadOnly = false;
			this.byteControl_BatteryCharge.Size = new System.Drawing.Size(48, 20);
			this.byteControl_BatteryCharge.TabIndex = 1;
			this.byteControl_BatteryCharge.TextBackColor = System.Drawing.Color.White;
			this.byteControl_BatteryCharge.Valid = false;
			this.byteControl_BatteryCharge.ValidEnable = false;
			this.byteControl_BatteryCharge.Wert = ((byte)(0));
			// 
			// label30
			// 
			this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label30.Location = new System.Drawing.Point(8, 29);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(240, 12);
			this.label30.TabIndex = 220;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.labelControl_OperationTime);
			this.groupBox8.Controls.Add(this.labelControl_EmergencyTime);
			this.groupBox8.Controls.Add(this.btn_QueryOperationTime);
			this.groupBox8.Controls.Add(this.byteControl_OperationTime);
			this.groupBox8.Controls.Add(this.label6);
			this.groupBox8.Controls.Add(this.btn_QueryEmergencyTime);
			this.groupBox8.Controls.Add(this.byteControl_EmergencyTime);
			this.groupBox8.Controls.Add(this.label4);
			this.groupBox8.Controls.Add(this.btn_ResetLampTime);
			this.groupBox8.Controls.Add(this.label7);
			this.groupBox8.Location = new System.Drawing.Point(4, 96);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(336, 132);
			this.groupBox8.TabIndex = 220;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Lamp Times";
			// 
			// labelControl_OperationTime
			// 
			this.labelControl_OperationTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_OperationTime.Location = new System.Drawing.Point(179, 25);
			this.labelControl_OperationTime.Name = "labelControl_OperationTime";
			this.labelControl_OperationTime.Size = new System.Drawing.Size(65, 20);
			this.labelControl_OperationTime.TabIndex = 219;
			this.labelControl_OperationTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_EmergencyTime
			// 
			this.labelControl_EmergencyTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_EmergencyTime.Location = new System.Drawing.Point(179, 61);
			this.labelControl_EmergencyTime.Name = "labelControl_EmergencyTime";
			this.labelControl_EmergencyTime.Size = new System.Drawing.Size(65, 20);
			this.labelControl_EmergencyTime.TabIndex = 218;
			this.labelControl_EmergencyTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryOperationTime
			// 
			this.btn_QueryOperationTime.Location = new System.Drawing.Point(12, 24);
			this.btn_QueryOperationTime.Name = "btn_QueryOperationTime";
			this.btn_QueryOperationTime.Size = new System.Drawing.Size(104, 21);
			this.btn_QueryOperationTime.TabIndex = 0;
			this.btn_QueryOperationTime.Text = "Operation Time?";
			this.btn_QueryOperationTime.Click += new System.EventHandler(this.btn_QueryOperationTime_Click);
			// 
			// byteControl_OperationTime
			// 
			this.byteControl_OperationTime.DefaultWert = ((byte)(0));
			this.byteControl_OperationTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_OperationTime.InputMask = false;
			this.byteControl_OperationTime.InputMaskEnable = false;
			this.byteControl_OperationTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_OperationTime.Location = new System.Drawing.Point(125, 24);
			this.byteControl_OperationTime.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_OperationTime.MaxWert = ((byte)(255));
			this.byteControl_OperationTime.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_OperationTime.MinWert = ((byte)(0));
			this.byteControl_OperationTime.Name = "byteControl_OperationTime";
			this.byteControl_OperationTime.ReadOnly = false;
			this.byteControl_OperationTime.Size = new System.Drawing.Size(48, 20);
			this.byteControl_OperationTime.TabIndex = 1;
			this.byteControl_OperationTime.TextBackColor = System.Drawing.Color.White;
			this.byteControl_OperationTime.Valid = false;
			this.byteControl_OperationTime.ValidEnable = false;
			this.byteControl_OperationTime.Wert = ((byte)(0));
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label6.Location = new System.Drawing.Point(8, 29);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(240, 12);
			this.label6.TabIndex = 214;
			// 
			// btn_QueryEmergencyTime
			// 
			this.btn_QueryEmergencyTime.Location = new System.Drawing.Point(12, 60);
			this.btn_QueryEmergencyTime.Name = "btn_QueryEmergencyTime";
			this.btn_QueryEmergencyTime.Size = new System.Drawing.Size(104, 21);
			this.btn_QueryEmergencyTime.TabIndex = 2;
			this.btn_QueryEmergencyTime.Text = "Emergency Time?";
			this.btn_QueryEmergencyTime.Click += new System.EventHandler(this.btn_QueryEmergencyTime_Click);
			// 
			// byteControl_EmergencyTime
			// 
			this.byteControl_EmergencyTime.DefaultWert = ((byte)(0));
			this.byteControl_EmergencyTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_EmergencyTime.InputMask = false;
			this.byteControl_EmergencyTime.InputMaskEnable = false;
			this.byteControl_EmergencyTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_EmergencyTime.Location = new System.Drawing.Point(125, 60);
			this.byteControl_EmergencyTime.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_EmergencyTime.MaxWert = ((byte)(255));
			this.byteControl_EmergencyTime.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_EmergencyTime.MinWert = ((byte)(0));
			this.byteControl_EmergencyTime.Name = "byteControl_EmergencyTime";
			this.byteControl_EmergencyTime.ReadOnly = false;
			this.byteControl_EmergencyTime.Size = new System.Drawing.Size(48, 20);
			this.byteControl_EmergencyTime.TabIndex = 3;
			this.byteControl_EmergencyTime.TextBackColor = System.Drawing.Color.White;
			this.byteControl_EmergencyTime.Valid = false;
			this.byteControl_EmergencyTime.ValidEnable = false;
			this.byteControl_EmergencyTime.Wert = ((byte)(0));
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label4.Location = new System.Drawing.Point(8, 65);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(240, 12);
			this.label4.TabIndex = 210;
			// 
			// btn_ResetLampTime
			// 
			this.btn_ResetLampTime.Location = new System.Drawing.Point(12, 95);
			this.btn_ResetLampTime.Name = "btn_ResetLampTime";
			this.btn_ResetLampTime.Size = new System.Drawing.Size(104, 21);
			this.btn_ResetLampTime.TabIndex = 4;
			this.btn_ResetLampTime.Text = "Reset Lamp Time";
			this.btn_ResetLampTime.Click += new System.EventHandler(this.btn_ResetLampTime_Click);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label7.Location = new System.Drawing.Point(8, 99);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 12);
			this.label7.TabIndex = 206;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btn_ReLightResetInhibit);
			this.groupBox7.Controls.Add(this.btn_Inhibit);
			this.groupBox7.Controls.Add(this.label1);
			this.groupBox7.Controls.Add(this.btn_Rest);
			this.groupBox7.Controls.Add(this.label9);
			this.groupBox7.Location = new System.Drawing.Point(3, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(337, 81);
			this.groupBox7.TabIndex = 209;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Rest - Inhibit";
			// 
			// btn_ReLightResetInhibit
			// 
			this.btn_ReLightResetInhibit.Location = new System.Drawing.Point(145, 19);
			this.btn_ReLightResetInhibit.Name = "btn_ReLightResetInhibit";
			this.btn_ReLightResetInhibit.Size = new System.Drawing.Size(96, 48);
			this.btn_ReLightResetInhibit.TabIndex = 2;
			this.btn_ReLightResetInhibit.Text = "   Re-Light    Reset Inhibit";
			this.btn_ReLightResetInhibit.Click += new System.EventHandler(this.btn_ReLightResetInhibit_Click);
			// 
			// btn_Inhibit
			// 
			this.btn_Inhibit.Location = new System.Drawing.Point(13, 47);
			this.btn_Inhibit.Name = "btn_Inhibit";
			this.btn_Inhibit.Size = new System.Drawing.Size(103, 21);
			this.btn_Inhibit.TabIndex = 1;
			this.btn_Inhibit.Text = "Inhibit";
			this.btn_Inhibit.Click += new System.EventHandler(this.btn_Inhibit_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label1.Location = new System.Drawing.Point(9, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(236, 12);
			this.label1.TabIndex = 194;
			// 
			// btn_Rest
			// 
			this.btn_Rest.Location = new System.Drawing.Point(13, 19);
			this.btn_Rest.Name = "btn_Rest";
			this.btn_Rest.Size = new System.Drawing.Size(103, 21);
			this.btn_Rest.TabIndex = 0;
			this.btn_Rest.Text = "Rest";
			this.btn_Rest.Click += new System.EventHandler(this.btn_Rest_Click);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label9.Location = new System.Drawing.Point(9, 23);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(236, 12);
			this.label9.TabIndex = 192;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btn_StartIdentification);
			this.groupBox2.Controls.Add(this.label29);
			this.groupBox2.Controls.Add(this.byte_Version);
			this.groupBox2.Controls.Add(this.btn_QueryVersion);
			this.groupBox2.Controls.Add(this.label28);
			this.groupBox2.Location = new System.Drawing.Point(4, 340);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(336, 100);
			this.groupBox2.TabIndex = 170;
			this.groupBox2.TabStop = false;
			// 
			// btn_StartIdentification
			// 
			this.btn_StartIdentification.Location = new System.Drawing.Point(12, 20);
			this.btn_StartIdentification.Name = "btn_StartIdentification";
			this.btn_StartIdentification.Size = new System.Drawing.Size(104, 21);
			this.btn_StartIdentification.TabIndex = 0;
			this.btn_StartIdentification.Text = "Start Identification";
			this.btn_StartIdentification.Click += new System.EventHandler(this.btn_StartIdentification_Click);
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label29.Location = new System.Drawing.Point(8, 24);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(112, 12);
			this.label29.TabIndex = 223;
			// 
			// byte_Version
			// 
			this.byte_Version.DefaultWert = ((byte)(0));
			this.byte_Version.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byte_Version.InputMask = false;
			this.byte_Version.InputMaskEnable = false;
			this.byte_Version.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byte_Version.Location = new System.Drawing.Point(128, 60);
			this.byte_Version.MaximumSize = new System.Drawing.Size(150, 20);
			this.byte_Version.MaxWert = ((byte)(255));
			this.byte_Version.MinimumSize = new System.Drawing.Size(20, 20);
			this.byte_Version.MinWert = ((byte)(0));
			this.byte_Version.Name = "byte_Version";
			this.byte_Version.ReadOnly = true;
			this.byte_Version.Size = new System.Drawing.Size(44, 20);
			this.byte_Version.TabIndex = 2;
			this.byte_Version.TextBackColor = System.Drawing.Color.White;
			this.byte_Version.Valid = false;
			this.byte_Version.ValidEnable = false;
			this.byte_Version.Wert = ((byte)(0));
			// 
			// btn_QueryVersion
			// 
			this.btn_QueryVersion.Location = new System.Drawing.Point(12, 60);
			this.btn_QueryVersion.Name = "btn_QueryVersion";
			this.btn_QueryVersion.Size = new System.Drawing.Size(104, 21);
			this.btn_QueryVersion.TabIndex = 1;
			this.btn_QueryVersion.Text = "Query Version";
			this.btn_QueryVersion.Click += new System.EventHandler(this.btn_QueryVersion_Click);
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label28.Location = new System.Drawing.Point(8, 64);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(168, 12);
			this.label28.TabIndex = 221;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox12);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(346, 452);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Level";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.byteControl_EmergencyLevel);
			this.groupBox12.Controls.Add(this.btn_QueryEmergencyLevel);
			this.groupBox12.Controls.Add(this.btn_SetEmergencyLevel);
			this.groupBox12.Controls.Add(this.label20);
			this.groupBox12.Controls.Add(this.byteControl_MinEmergencyLevel);
			this.groupBox12.Controls.Add(this.byteControl_MaxEmergencyLevel);
			this.groupBox12.Controls.Add(this.btn_QueryMinEmergencyLevel);
			this.groupBox12.Controls.Add(this.btn_QueryMaxEmergencyLevel);
			this.groupBox12.Controls.Add(this.label18);
			this.groupBox12.Controls.Add(this.label19);
			this.groupBox12.Location = new System.Drawing.Point(4, 8);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(336, 136);
			this.groupBox12.TabIndex = 76;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Direkt";
			// 
			// byteControl_EmergencyLevel
			// 
			this.byteControl_EmergencyLevel.DefaultWert = ((byte)(0));
			this.byteControl_EmergencyLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_EmergencyLevel.InputMask = true;
			this.byteControl_EmergencyLevel.InputMaskEnable = true;
			this.byteControl_EmergencyLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_EmergencyLevel.Location = new System.Drawing.Point(116, 20);
			this.byteControl_EmergencyLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_EmergencyLevel.MaxWert = ((byte)(255));
			this.byteControl_EmergencyLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_EmergencyLevel.MinWert = ((byte)(0));
			this.byteControl_EmergencyLevel.Name = "byteControl_EmergencyLevel";
			this.byteControl_EmergencyLevel.ReadOnly = false;
			this.byteControl_EmergencyLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_EmergencyLevel.TabIndex = 74;
			this.byteControl_EmergencyLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_EmergencyLevel.Valid = false;
			this.byteControl_EmergencyLevel.ValidEnable = false;
			this.byteControl_EmergencyLevel.Wert = ((byte)(0));
			// 
			// btn_QueryEmergencyLevel
			// 
			this.btn_QueryEmergencyLevel.Location = new System.Drawing.Point(12, 20);
			this.btn_QueryEmergencyLevel.Name = "btn_QueryEmergencyLevel";
			this.btn_QueryEmergencyLevel.Size = new System.Drawing.Size(96, 21);
			this.btn_QueryEmergencyLevel.TabIndex = 73;
			this.btn_QueryEmergencyLevel.Text = "Emerg. Level?";
			this.btn_QueryEmergencyLevel.Click += new System.EventHandler(this.btn_QueryEmergencyLevel_Click);
			// 
			// btn_SetEmergencyLevel
			// 
			this.btn_SetEmergencyLevel.Location = new System.Drawing.Point(200, 20);
			this.btn_SetEmergencyLevel.Name = "btn_SetEmergencyLevel";
			this.btn_SetEmergencyLevel.Size = new System.Drawing.Size(96, 21);
			this.btn_SetEmergencyLevel.TabIndex = 75;
			this.btn_SetEmergencyLevel.Text = "--> Emerg. Level";
			this.btn_SetEmergencyLevel.Click += new System.EventHandler(this.btn_SetEmergencyLevel_Click);
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label20.Location = new System.Drawing.Point(8, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(292, 12);
			this.label20.TabIndex = 76;
			// 
			// byteControl_MinEmergencyLevel
			// 
			this.byteControl_MinEmergencyLevel.DefaultWert = ((byte)(0));
			this.byteControl_MinEmergencyLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_MinEmergencyLevel.InputMask = true;
			this.byteControl_MinEmergencyLevel.InputMaskEnable = true;
			this.byteControl_MinEmergencyLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_MinEmergencyLevel.Location = new System.Drawing.Point(116, 84);
			this.byteControl_MinEmergencyLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_MinEmergencyLevel.MaxWert = ((byte)(255));
			this.byteControl_MinEmergencyLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_MinEmergencyLevel.MinWert = ((byte)(0));
			this.byteControl_MinEmergencyLevel.Name = "byteControl_MinEmergencyLevel";
			this.byteControl_MinEmergencyLevel.ReadOnly = true;
			this.byteControl_MinEmergencyLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_MinEmergencyLevel.TabIndex = 7;
			this.byteControl_MinEmergencyLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_MinEmergencyLevel.Valid = false;
			this.byteControl_MinEmergencyLevel.ValidEnable = false;
			this.byteControl_MinEmergencyLevel.Wert = ((byte)(0));
			// 
			// byteControl_MaxEmergencyLevel
			// 
			this.byteControl_MaxEmergencyLevel.DefaultWert = ((byte)(0));
			this.byteControl_MaxEmergencyLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_MaxEmergencyLevel.InputMask = true;
			this.byteControl_MaxEmergencyLevel.InputMaskEnable = true;
			this.byteControl_MaxEmergencyLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_MaxEmergencyLevel.Location = new System.Drawing.Point(116, 52);
			this.byteControl_MaxEmergencyLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_MaxEmergencyLevel.MaxWert = ((byte)(255));
			this.byteControl_MaxEmergencyLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_MaxEmergencyLevel.MinWert = ((byte)(0));
			this.byteControl_MaxEmergencyLevel.Name = "byteControl_MaxEmergencyLevel";
			this.byteControl_MaxEmergencyLevel.ReadOnly = true;
			this.byteControl_MaxEmergencyLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_MaxEmergencyLevel.TabIndex = 3;
			this.byteControl_MaxEmergencyLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_MaxEmergencyLevel.Valid = false;
			this.byteControl_MaxEmergencyLevel.ValidEnable = false;
			this.byteControl_MaxEmergencyLevel.Wert = ((byte)(0));
			// 
			// btn_QueryMinEmergencyLevel
			// 
			this.btn_QueryMinEmergencyLevel.Location = new System.Drawing.Point(12, 84);
			this.btn_QueryMinEmergencyLevel.Name = "btn_QueryMinEmergencyLevel";
			this.btn_QueryMinEmergencyLevel.Size = new System.Drawing.Size(96, 22);
			this.btn_QueryMinEmergencyLevel.TabIndex = 6;
			this.btn_QueryMinEmergencyLevel.Text = "Min Em. Level?";
			this.btn_QueryMinEmergencyLevel.Click += new System.EventHandler(this.btn_QueryMinEmergencyLevel_Click);
			// 
			// btn_QueryMaxEmergencyLevel
			// 
			this.btn_QueryMaxEmergencyLevel.Location = new System.Drawing.Point(12, 52);
			this.btn_QueryMaxEmergencyLevel.Name = "btn_QueryMaxEmergencyLevel";
			this.btn_QueryMaxEmergencyLevel.Size = new System.Drawing.Size(96, 21);
			this.btn_QueryMaxEmergencyLevel.TabIndex = 2;
			this.btn_QueryMaxEmergencyLevel.Text = "Max EM. Level?";
			this.btn_QueryMaxEmergencyLevel.Click += new System.EventHandler(this.btn_QueryMaxEmergencyLevel_Click);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label18.Location = new System.Drawing.Point(8, 56);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(188, 12);
			this.label18.TabIndex = 71;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label19.Location = new System.Drawing.Point(8, 88);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(188, 12);
			this.label19.TabIndex = 72;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(346, 452);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Function Te.";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelControl_FunctionTestTimeout);
			this.groupBox1.Controls.Add(this.btn_QueryFunctionTestTimeout);
			this.groupBox1.Controls.Add(this.btn_StoreFunctionTestTimeout);
			this.groupBox1.Controls.Add(this.byteControl_FunctionTestTimeout);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.uShortControl_FunctionTestDelay);
			this.groupBox1.Controls.Add(this.labelControl_FunctionTestDelay);
			this.groupBox1.Controls.Add(this.labelControl_ProlongTime);
			this.groupBox1.Controls.Add(this.labelControl_FunctionTestIntervall);
			this.groupBox1.Controls.Add(this.labelControl_NextFunctionTest);
			this.groupBox1.Controls.Add(this.intControl_NextFunctionTest);
			this.groupBox1.Controls.Add(this.btn_TestsStop);
			this.groupBox1.Controls.Add(this.btn_QueryProlongTime);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.btn_SetProlongTime);
			this.groupBox1.Controls.Add(this.byteControl_ProlongTime);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.btn_QueryUntilNextFunctionTest);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.btn_ResetFunctionTestDoneFlag);
			this.groupBox1.Controls.Add(this.btn_FunctionTestStart);
			this.groupBox1.Controls.Add(this.btn_QueryFunctionTestIntervall);
			this.groupBox1.Controls.Add(this.btn_StoreFunctionTestIntervall);
			this.groupBox1.Controls.Add(this.byteControl_FunctionTestIntervall);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 312);
			this.groupBox1.TabIndex = 176;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Function Test";
			// 
			// labelControl_FunctionTestTimeout
			// 
			this.labelControl_FunctionTestTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_FunctionTestTimeout.Location = new System.Drawing.Point(160, 88);
			this.labelControl_FunctionTestTimeout.Name = "labelControl_FunctionTestTimeout";
			this.labelControl_FunctionTestTimeout.Size = new System.Drawing.Size(68, 20);
			this.labelControl_FunctionTestTimeout.TabIndex = 229;
			this.labelControl_FunctionTestTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryFunctionTestTimeout
			// 
			this.btn_QueryFunctionTestTimeout.Location = new System.Drawing.Point(12, 88);
			this.btn_QueryFunctionTestTimeout.Name = "btn_QueryFunctionTestTimeout";
			this.btn_QueryFunctionTestTimeout.Size = new System.Drawing.Size(92, 21);
			this.btn_QueryFunctionTestTimeout.TabIndex = 226;
			this.btn_QueryFunctionTestTimeout.Text = "Timeout?";
			this.btn_QueryFunctionTestTimeout.Click += new System.EventHandler(this.btn_QueryFunctionTestTimeout_Click);
			// 
			// btn_StoreFunctionTestTimeout
			// 
			this.btn_StoreFunctionTestTimeout.Location = new System.Drawing.Point(232, 88);
			this.btn_StoreFunctionTestTimeout.Name = "btn_StoreFunctionTestTimeout";
			this.btn_StoreFunctionTestTimeout.Size = new System.Drawing.Size(92, 21);
			this.btn_StoreFunctionTestTimeout.TabIndex = 227;
			this.btn_StoreFunctionTestTimeout.Text = "-> Timeout";
			this.btn_StoreFunctionTestTimeout.Click += new System.EventHandler(this.btn_StoreFunctionTestTimeout_Click);
			// 
			// byteControl_FunctionTestTimeout
			// 
			this.byteControl_FunctionTestTimeout.DefaultWert = ((byte)(0));
			this.byteControl_FunctionTestTimeout.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_FunctionTestTimeout.InputMask = false;
			this.byteControl_FunctionTestTimeout.InputMaskEnable = false;
			this.byteControl_FunctionTestTimeout.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_FunctionTestTimeout.Location = new System.Drawing.Point(107, 88);
			this.byteControl_FunctionTestTimeout.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_FunctionTestTimeout.MaxWert = ((byte)(255));
			this.byteControl_FunctionTestTimeout.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_FunctionTestTimeout.MinWert = ((byte)(0));
			this.byteControl_FunctionTestTimeout.Name = "byteControl_FunctionTestTimeout";
			this.byteControl_FunctionTestTimeout.ReadOnly = false;
			this.byteControl_FunctionTestTimeout.Size = new System.Drawing.Size(49, 20);
			this.byteControl_FunctionTestTimeout.TabIndex = 228;
			this.byteControl_FunctionTestTimeout.TextBackColor = System.Drawing.Color.White;
			this.byteControl_FunctionTestTimeout.Valid = false;
			this.byteControl_FunctionTestTimeout.ValidEnable = false;
			this.byteControl_FunctionTestTimeout.Wert = ((byte)(0));
			this.byteControl_FunctionTestTimeout.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_FunctionTestTimeout_OnKeyEnter);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label5.Location = new System.Drawing.Point(8, 93);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(320, 12);
			this.label5.TabIndex = 225;
			// 
			// uShortControl_FunctionTestDelay
			// 
			this.uShortControl_FunctionTestDelay.DefaultWert = 0;
			this.uShortControl_FunctionTestDelay.Dtr1 = ((byte)(0));
			this.uShortControl_FunctionTestDelay.Dtr2 = ((byte)(0));
			this.uShortControl_FunctionTestDelay.InputMask = false;
			this.uShortControl_FunctionTestDelay.InputMaskEnable = false;
			this.uShortControl_FunctionTestDelay.InputMode = Common.Controls.TypUShortFormatInputMode.Decimal;
			this.uShortControl_FunctionTestDelay.Location = new System.Drawing.Point(96, 24);
			this.uShortControl_FunctionTestDelay.MaximumSize = new System.Drawing.Size(150, 20);
			this.uShortControl_FunctionTestDelay.MaxWert = ((ushort)(65535));
			this.uShortControl_FunctionTestDelay.MinimumSize = new System.Drawing.Size(20, 20);
			this.uShortControl_FunctionTestDelay.MinWert = ((ushort)(0));
			this.uShortControl_FunctionTestDelay.Name = "uShortControl_FunctionTestDelay";
			this.uShortControl_FunctionTestDelay.ReadOnly = false;
			this.uShortControl_FunctionTestDelay.Size = new System.Drawing.Size(60, 20);
			this.uShortControl_FunctionTestDelay.TabIndex = 224;
			this.uShortControl_FunctionTestDelay.TextBackColor = System.Drawing.Color.White;
			this.uShortControl_FunctionTestDelay.Wert = ((ushort)(0));
			this.uShortControl_FunctionTestDelay.OnKeyEnter += new Common.Controls.EnterEventHandler(this.uShortControl_FunctionTestDelay_OnKeyEnter);
			// 
			// labelControl_FunctionTestDelay
			// 
			this.labelControl_FunctionTestDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_FunctionTestDelay.Location = new System.Drawing.Point(160, 24);
			this.labelControl_FunctionTestDelay.Name = "labelControl_FunctionTestDelay";
			this.labelControl_FunctionTestDelay.Size = new System.Drawing.Size(68, 20);
			this.labelControl_FunctionTestDelay.TabIndex = 223;
			this.labelControl_FunctionTestDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_ProlongTime
			// 
			this.labelControl_ProlongTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_ProlongTime.Location = new System.Drawing.Point(160, 120);
			this.labelControl_ProlongTime.Name = "labelControl_ProlongTime";
			this.labelControl_ProlongTime.Size = new System.Drawing.Size(68, 20);
			this.labelControl_ProlongTime.TabIndex = 222;
			this.labelControl_ProlongTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_FunctionTestIntervall
			// 
			this.labelControl_FunctionTestIntervall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_FunctionTestIntervall.Location = new System.Drawing.Point(160, 57);
			this.labelControl_FunctionTestIntervall.Name = "labelControl_FunctionTestIntervall";
			this.labelControl_FunctionTestIntervall.Size = new System.Drawing.Size(68, 20);
			this.labelControl_FunctionTestIntervall.TabIndex = 221;
			this.labelControl_FunctionTestIntervall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_NextFunctionTest
			// 
			this.labelControl_NextFunctionTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_NextFunctionTest.Location = new System.Drawing.Point(206, 198);
			this.labelControl_NextFunctionTest.Name = "labelControl_NextFunctionTest";
			this.labelControl_NextFunctionTest.Size = new System.Drawing.Size(58, 20);
			this.labelControl_NextFunctionTest.TabIndex = 220;
			this.labelControl_NextFunctionTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// intControl_NextFunctionTest
			// 
			this.intControl_NextFunctionTest.DefaultWert = 0;
			this.intControl_NextFunctionTest.Dtr1 = 0;
			this.intControl_NextFunctionTest.Dtr2 = 0;
			this.intControl_NextFunctionTest.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.intControl_NextFunctionTest.InputMask = true;
			this.intControl_NextFunctionTest.InputMaskEnable = true;
			this.intControl_NextFunctionTest.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.intControl_NextFunctionTest.Location = new System.Drawing.Point(124, 198);
			this.intControl_NextFunctionTest.MaximumSize = new System.Drawing.Size(150, 20);
			this.intControl_NextFunctionTest.MaxWert = 65535;
			this.intControl_NextFunctionTest.MinimumSize = new System.Drawing.Size(20, 20);
			this.intControl_NextFunctionTest.MinWert = 0;
			this.intControl_NextFunctionTest.Name = "intControl_NextFunctionTest";
			this.intControl_NextFunctionTest.ReadOnly = true;
			this.intControl_NextFunctionTest.Size = new System.Drawing.Size(76, 20);
			this.intControl_NextFunctionTest.TabIndex = 206;
			this.intControl_NextFunctionTest.TextBackColor = System.Drawing.Color.White;
			this.intControl_NextFunctionTest.Wert = 0;
			// 
			// btn_TestsStop
			// 
			this.btn_TestsStop.Location = new System.Drawing.Point(124, 164);
			this.btn_TestsStop.Name = "btn_TestsStop";
			this.btn_TestsStop.Size = new System.Drawing.Size(100, 21);
			this.btn_TestsStop.TabIndex = 204;
			this.btn_TestsStop.Text = "Stop Tests";
			this.btn_TestsStop.Click += new System.EventHandler(this.btn_TestsStop_Click);
			// 
			// btn_QueryProlongTime
			// 
			this.btn_QueryProlongTime.Location = new System.Drawing.Point(12, 120);
			this.btn_QueryProlongTime.Name = "btn_QueryProlongTime";
			this.btn_QueryProlongTime.Size = new System.Drawing.Size(92, 21);
			this.btn_QueryProlongTime.TabIndex = 201;
			this.btn_QueryProlongTime.Text = "Prolong Time?";
			this.btn_QueryProlongTime.Click += new System.EventHandler(this.btn_QueryPrologTime_Click);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label14.Location = new System.Drawing.Point(28, 24);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 20);
			this.label14.TabIndex = 197;
			this.label14.Text = "Delay";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_SetProlongTime
			// 
			this.btn_SetProlongTime.Location = new System.Drawing.Point(232, 120);
			this.btn_SetProlongTime.Name = "btn_SetProlongTime";
			this.btn_SetProlongTime.Size = new System.Drawing.Size(92, 21);
			this.btn_SetProlongTime.TabIndex = 202;
			this.btn_SetProlongTime.Text = "-> Prolong Time";
			this.btn_SetProlongTime.Click += new System.EventHandler(this.btn_SetPrologTime_Click);
			// 
			// byteControl_ProlongTime
			// 
			this.byteControl_ProlongTime.DefaultWert = ((byte)(0));
			this.byteControl_ProlongTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_ProlongTime.InputMask = false;
			this.byteControl_ProlongTime.InputMaskEnable = false;
			this.byteControl_ProlongTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_ProlongTime.Location = new System.Drawing.Point(107, 120);
			this.byteControl_ProlongTime.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ProlongTime.MaxWert = ((byte)(255));
			this.byteControl_ProlongTime.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ProlongTime.MinWert = ((byte)(0));
			this.byteControl_ProlongTime.Name = "byteControl_ProlongTime";
			this.byteControl_ProlongTime.ReadOnly = false;
			this.byteControl_ProlongTime.Size = new System.Drawing.Size(49, 20);
			this.byteControl_ProlongTime.TabIndex = 203;
			this.byteControl_ProlongTime.TextBackColor = System.Drawing.Color.White;
			this.byteControl_ProlongTime.Valid = false;
			this.byteControl_ProlongTime.ValidEnable = false;
			this.byteControl_ProlongTime.Wert = ((byte)(0));
			this.byteControl_ProlongTime.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_PrologTime_OnKeyEnter);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label8.Location = new System.Drawing.Point(80, 28);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(192, 12);
			this.label8.TabIndex = 80;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label17.Location = new System.Drawing.Point(8, 125);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(320, 12);
			this.label17.TabIndex = 200;
			// 
			// btn_QueryUntilNextFunctionTest
			// 
			this.btn_QueryUntilNextFunctionTest.Location = new System.Drawing.Point(12, 196);
			this.btn_QueryUntilNextFunctionTest.Name = "btn_QueryUntilNextFunctionTest";
			this.btn_QueryUntilNextFunctionTest.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryUntilNextFunctionTest.TabIndex = 91;
			this.btn_QueryUntilNextFunctionTest.Text = "Until Next?";
			this.btn_QueryUntilNextFunctionTest.Click += new System.EventHandler(this.btn_QueryUntilNextFunctionTest_Click);
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label12.Location = new System.Drawing.Point(8, 202);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(260, 12);
			this.label12.TabIndex = 90;
			// 
			// btn_ResetFunctionTestDoneFlag
			// 
			this.btn_ResetFunctionTestDoneFlag.Location = new System.Drawing.Point(12, 228);
			this.btn_ResetFunctionTestDoneFlag.Name = "btn_ResetFunctionTestDoneFlag";
			this.btn_ResetFunctionTestDoneFlag.Size = new System.Drawing.Size(100, 21);
			this.btn_ResetFunctionTestDoneFlag.TabIndex = 89;
			this.btn_ResetFunctionTestDoneFlag.Text = "Reset Done Flag";
			this.btn_ResetFunctionTestDoneFlag.Click += new System.EventHandler(this.btn_ResetFunctionTestDoneFlag_Click);
			// 
			// btn_FunctionTestStart
			// 
			this.btn_FunctionTestStart.Location = new System.Drawing.Point(12, 164);
			this.btn_FunctionTestStart.Name = "btn_FunctionTestStart";
			this.btn_FunctionTestStart.Size = new System.Drawing.Size(100, 21);
			this.btn_FunctionTestStart.TabIndex = 88;
			this.btn_FunctionTestStart.Text = "Start";
			this.btn_FunctionTestStart.Click += new System.EventHandler(this.btn_FunctionTestStart_Click);
			// 
			// btn_QueryFunctionTestIntervall
			// 
			this.btn_QueryFunctionTestIntervall.Location = new System.Drawing.Point(12, 56);
			this.btn_QueryFunctionTestIntervall.Name = "btn_QueryFunctionTestIntervall";
			this.btn_QueryFunctionTestIntervall.Size = new System.Drawing.Size(92, 21);
			this.btn_QueryFunctionTestIntervall.TabIndex = 85;
			this.btn_QueryFunctionTestIntervall.Text = "Intervall?";
			this.btn_QueryFunctionTestIntervall.Click += new System.EventHandler(this.btn_QueryFunctionTestIntervall_Click);
			// 
			// btn_StoreFunctionTestIntervall
			// 
			this.btn_StoreFunctionTestIntervall.Location = new System.Drawing.Point(232, 56);
			this.btn_StoreFunctionTestIntervall.Name = "btn_StoreFunctionTestIntervall";
			this.btn_StoreFunctionTestIntervall.Size = new System.Drawing.Size(92, 21);
			this.btn_StoreFunctionTestIntervall.TabIndex = 86;
			this.btn_StoreFunctionTestIntervall.Text = "-> Intervall";
			this.btn_StoreFunctionTestIntervall.Click += new System.EventHandler(this.btn_StoreFunctionTestIntervall_Click);
			// 
			// byteControl_FunctionTestIntervall
			// 
			this.byteControl_FunctionTestIntervall.DefaultWert = ((byte)(0));
			this.byteControl_FunctionTestIntervall.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_FunctionTestIntervall.InputMask = false;
			this.byteControl_FunctionTestIntervall.InputMaskEnable = false;
			this.byteControl_FunctionTestIntervall.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_FunctionTestIntervall.Location = new System.Drawing.Point(107, 57);
			this.byteControl_FunctionTestIntervall.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_FunctionTestIntervall.MaxWert = ((byte)(255));
			this.byteControl_FunctionTestIntervall.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_FunctionTestIntervall.MinWert = ((byte)(0));
			this.byteControl_FunctionTestIntervall.Name = "byteControl_FunctionTestIntervall";
			this.byteControl_FunctionTestIntervall.ReadOnly = false;
			this.byteControl_FunctionTestIntervall.Size = new System.Drawing.Size(49, 20);
			this.byteControl_FunctionTestIntervall.TabIndex = 87;
			this.byteControl_FunctionTestIntervall.TextBackColor = System.Drawing.Color.White;
			this.byteControl_FunctionTestIntervall.Valid = false;
			this.byteControl_FunctionTestIntervall.ValidEnable = false;
			this.byteControl_FunctionTestIntervall.Wert = ((byte)(0));
			this.byteControl_FunctionTestIntervall.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_FunctionTestIntervall_OnKeyEnter);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label11.Location = new System.Drawing.Point(8, 62);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(320, 12);
			this.label11.TabIndex = 84;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label13.Location = new System.Drawing.Point(8, 232);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(108, 12);
			this.label13.TabIndex = 93;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label15.Location = new System.Drawing.Point(252, 28);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(20, 40);
			this.label15.TabIndex = 198;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label16.Location = new System.Drawing.Point(8, 168);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(220, 12);
			this.label16.TabIndex = 199;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.groupBox9);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(346, 452);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "Duration Te.";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.labelControl_RatedDuration);
			this.groupBox9.Controls.Add(this.btn_QueryRatedDuration);
			this.groupBox9.Controls.Add(this.byteControl_RatedDuration);
			this.groupBox9.Controls.Add(this.label27);
			this.groupBox9.Controls.Add(this.labelControl_DurationTestResult);
			this.groupBox9.Controls.Add(this.btn_QueryDurationTestResult);
			this.groupBox9.Controls.Add(this.byteControl_DurationTestResult);
			this.groupBox9.Controls.Add(this.label26);
			this.groupBox9.Controls.Add(this.labelControl_DurationTestTimeout);
			this.groupBox9.Controls.Add(this.btn_QueryDurationTestTimeout);
			this.groupBox9.Controls.Add(this.btn_StoreDurationTestTimeout);
			this.groupBox9.Controls.Add(this.byteControl_DurationTestTimeout);
			this.groupBox9.Controls.Add(this.label25);
			this.groupBox9.Controls.Add(this.uShortControl_DurationTestDelay);
			this.groupBox9.Controls.Add(this.labelControl_DurationTestDelay);
			this.groupBox9.Controls.Add(this.labelControl_DurationTestIntervall);
			this.groupBox9.Controls.Add(this.labelControl_NextDurationTest);
			this.groupBox9.Controls.Add(this.intControl_NextDurationTest);
			this.groupBox9.Controls.Add(this.btn_TestsStop2);
			this.groupBox9.Controls.Add(this.label2);
			this.groupBox9.Controls.Add(this.label3);
			this.groupBox9.Controls.Add(this.btn_QueryUntilNextDurationTest);
			this.groupBox9.Controls.Add(this.label10);
			this.groupBox9.Controls.Add(this.btn_ResetDurationTestDoneFlag);
			this.groupBox9.Controls.Add(this.btn_DurationTestStart);
			this.groupBox9.Controls.Add(this.btn_QueryDurationTestIntervall);
			this.groupBox9.Controls.Add(this.btn_StoreDurationTestIntervall);
			this.groupBox9.Controls.Add(this.byteControl_DurationTestIntervall);
			this.groupBox9.Controls.Add(this.label21);
			this.groupBox9.Controls.Add(this.label22);
			this.groupBox9.Controls.Add(this.label23);
			this.groupBox9.Controls.Add(this.label24);
			this.groupBox9.Location = new System.Drawing.Point(4, 4);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(336, 332);
			this.groupBox9.TabIndex = 177;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Duration Test";
			// 
			// labelControl_RatedDuration
			// 
			this.labelControl_RatedDuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_RatedDuration.Location = new System.Drawing.Point(184, 300);
			this.labelControl_RatedDuration.Name = "labelControl_RatedDuration";
			this.labelControl_RatedDuration.Size = new System.Drawing.Size(68, 20);
			this.labelControl_RatedDuration.TabIndex = 243;
			this.labelControl_RatedDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryRatedDuration
			// 
			this.btn_QueryRatedDuration.Location = new System.Drawing.Point(12, 300);
			this.btn_QueryRatedDuration.Name = "btn_QueryRatedDuration";
			this.btn_QueryRatedDuration.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryRatedDuration.TabIndex = 241;
			this.btn_QueryRatedDuration.Text = "Rated Duration?";
			this.btn_QueryRatedDuration.Click += new System.EventHandler(this.btn_QueryRatedDuration_Click);
			// 
			// byteControl_RatedDuration
			// 
			this.byteControl_RatedDuration.DefaultWert = ((byte)(0));
			this.byteControl_RatedDuration.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_RatedDuration.InputMask = false;
			this.byteControl_RatedDuration.InputMaskEnable = false;
			this.byteControl_RatedDuration.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_RatedDuration.Location = new System.Drawing.Point(124, 300);
			this.byteControl_RatedDuration.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_RatedDuration.MaxWert = ((byte)(255));
			this.byteControl_RatedDuration.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_RatedDuration.MinWert = ((byte)(0));
			this.byteControl_RatedDuration.Name = "byteControl_RatedDuration";
			this.byteControl_RatedDuration.ReadOnly = false;
			this.byteControl_RatedDuration.Size = new System.Drawing.Size(49, 20);
			this.byteControl_RatedDuration.TabIndex = 242;
			this.byteControl_RatedDuration.TextBackColor = System.Drawing.Color.White;
			this.byteControl_RatedDuration.Valid = false;
			this.byteControl_RatedDuration.ValidEnable = false;
			this.byteControl_RatedDuration.Wert = ((byte)(0));
			// 
			// label27
			// 
			this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label27.Location = new System.Drawing.Point(8, 305);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(248, 12);
			this.label27.TabIndex = 240;
			// 
			// labelControl_DurationTestResult
			// 
			this.labelControl_DurationTestResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_DurationTestResult.Location = new System.Drawing.Point(184, 268);
			this.labelControl_DurationTestResult.Name = "labelControl_DurationTestResult";
			this.labelControl_DurationTestResult.Size = new System.Drawing.Size(68, 20);
			this.labelControl_DurationTestResult.TabIndex = 239;
			this.labelControl_DurationTestResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryDurationTestResult
			// 
			this.btn_QueryDurationTestResult.Location = new System.Drawing.Point(12, 268);
			this.btn_QueryDurationTestResult.Name = "btn_QueryDurationTestResult";
			this.btn_QueryDurationTestResult.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryDurationTestResult.TabIndex = 236;
			this.btn_QueryDurationTestResult.Text = "Test Result?";
			this.btn_QueryDurationTestResult.Click += new System.EventHandler(this.btn_QueryDurationTestResult_Click);
			// 
			// byteControl_DurationTestResult
			// 
			this.byteControl_DurationTestResult.DefaultWert = ((byte)(0));
			this.byteControl_DurationTestResult.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_DurationTestResult.InputMask = false;
			this.byteControl_DurationTestResult.InputMaskEnable = false;
			this.byteControl_DurationTestResult.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DurationTestResult.Location = new System.Drawing.Point(124, 268);
			this.byteControl_DurationTestResult.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DurationTestResult.MaxWert = ((byte)(255));
			this.byteControl_DurationTestResult.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DurationTestResult.MinWert = ((byte)(0));
			this.byteControl_DurationTestResult.Name = "byteControl_DurationTestResult";
			this.byteControl_DurationTestResult.ReadOnly = false;
			this.byteControl_DurationTestResult.Size = new System.Drawing.Size(49, 20);
			this.byteControl_DurationTestResult.TabIndex = 238;
			this.byteControl_DurationTestResult.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DurationTestResult.Valid = false;
			this.byteControl_DurationTestResult.ValidEnable = false;
			this.byteControl_DurationTestResult.Wert = ((byte)(0));
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label26.Location = new System.Drawing.Point(8, 273);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(248, 12);
			this.label26.TabIndex = 235;
			// 
			// labelControl_DurationTestTimeout
			// 
			this.labelControl_DurationTestTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_DurationTestTimeout.Location = new System.Drawing.Point(160, 88);
			this.labelControl_DurationTestTimeout.Name = "labelControl_DurationTestTimeout";
			this.labelControl_DurationTestTimeout.Size = new System.Drawing.Size(68, 20);
			this.labelControl_DurationTestTimeout.TabIndex = 234;
			this.labelControl_DurationTestTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryDurationTestTimeout
			// 
			this.btn_QueryDurationTestTimeout.Location = new System.Drawing.Point(12, 88);
			this.btn_QueryDurationTestTimeout.Name = "btn_QueryDurationTestTimeout";
			this.btn_QueryDurationTestTimeout.Size = new System.Drawing.Size(92, 21);
			this.btn_QueryDurationTestTimeout.TabIndex = 231;
			this.btn_QueryDurationTestTimeout.Text = "Timeout?";
			this.btn_QueryDurationTestTimeout.Click += new System.EventHandler(this.btn_QueryDurationTestTimeout_Click);
			// 
			// btn_StoreDurationTestTimeout
			// 
			this.btn_StoreDurationTestTimeout.Location = new System.Drawing.Point(232, 88);
			this.btn_StoreDurationTestTimeout.Name = "btn_StoreDurationTestTimeout";
			this.btn_StoreDurationTestTimeout.Size = new System.Drawing.Size(92, 21);
			this.btn_StoreDurationTestTimeout.TabIndex = 232;
			this.btn_StoreDurationTestTimeout.Text = "-> Timeout";
			this.btn_StoreDurationTestTimeout.Click += new System.EventHandler(this.btn_StoreDurationTestTimeout_Click);
			// 
			// byteControl_DurationTestTimeout
			// 
			this.byteControl_DurationTestTimeout.DefaultWert = ((byte)(0));
			this.byteControl_DurationTestTimeout.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.byteControl_DurationTestTimeout.InputMask = false;
			this.byteControl_DurationTestTimeout.InputMaskEnable = false;
			this.byteControl_DurationTestTimeout.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DurationTestTimeout.Location = new System.Drawing.Point(107, 88);
			this.byteControl_DurationTestTimeout.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DurationTestTimeout.MaxWert = ((byte)(255));
			this.byteControl_DurationTestTimeout.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DurationTestTimeout.MinWert = ((byte)(0));
			this.byteControl_DurationTestTimeout.Name = "byteControl_DurationTestTimeout";
			this.byteControl_DurationTestTimeout.ReadOnly = false;
			this.byteControl_DurationTestTimeout.Size = new System.Drawing.Size(49, 20);
			this.byteControl_DurationTestTimeout.TabIndex = 233;
			this.byteControl_DurationTestTimeout.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DurationTestTimeout.Valid = false;
			this.byteControl_DurationTestTimeout.ValidEnable = false;
			this.byteControl_DurationTestTimeout.Wert = ((byte)(0));
			this.byteControl_DurationTestTimeout.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_DurationTestTimeout_OnKeyEnter);
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label25.Location = new System.Drawing.Point(8, 93);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(320, 12);
			this.label25.TabIndex = 230;
			// 
			// uShortControl_DurationTestDelay
			// 
			this.uShortControl_DurationTestDelay.DefaultWert = 0;
			this.uShortControl_DurationTestDelay.Dtr1 = ((byte)(0));
			this.uShortControl_DurationTestDelay.Dtr2 = ((byte)(0));
			this.uShortControl_DurationTestDelay.InputMask = false;
			this.uShortControl_DurationTestDelay.InputMaskEnable = false;
			this.uShortControl_DurationTestDelay.InputMode = Common.Controls.TypUShortFormatInputMode.Decimal;
			this.uShortControl_DurationTestDelay.Location = new System.Drawing.Point(96, 24);
			this.uShortControl_DurationTestDelay.MaximumSize = new System.Drawing.Size(150, 20);
			this.uShortControl_DurationTestDelay.MaxWert = ((ushort)(65535));
			this.uShortControl_DurationTestDelay.MinimumSize = new System.Drawing.Size(20, 20);
			this.uShortControl_DurationTestDelay.MinWert = ((ushort)(0));
			this.uShortControl_DurationTestDelay.Name = "uShortControl_DurationTestDelay";
			this.uShortControl_DurationTestDelay.ReadOnly = false;
			this.uShortControl_DurationTestDelay.Size = new System.Drawing.Size(60, 20);
			this.uShortControl_DurationTestDelay.TabIndex = 224;
			this.uShortControl_DurationTestDelay.TextBackColor = System.Drawing.Color.White;
			this.uShortControl_DurationTestDelay.Wert = ((ushort)(0));
			this.uShortControl_DurationTestDelay.OnKeyEnter += new Common.Controls.EnterEventHandler(this.uShortControl_DurationTestDelay_OnKeyEnter);
			// 
			// labelControl_DurationTestDelay
			// 
			this.labelControl_DurationTestDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_DurationTestDelay.Location = new System.Drawing.Point(160, 24);
			this.labelControl_DurationTestDelay.Name = "labelControl_DurationTestDelay";
			this.labelControl_DurationTestDelay.Size = new System.Drawing.Size(68, 20);
			this.labelControl_DurationTestDelay.TabIndex = 223;
			this.labelControl_DurationTestDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_DurationTestIntervall
			// 
			this.labelControl_DurationTestIntervall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_DurationTestIntervall.Location = new System.Drawing.Point(160, 57);
			this.labelControl_DurationTestIntervall.Name = "labelControl_DurationTestIntervall";
			this.labelControl_DurationTestIntervall.Size = new System.Drawing.Size(68, 20);
			this.labelControl_DurationTestIntervall.TabIndex = 221;
			this.labelControl_DurationTestIntervall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_NextDurationTest
			// 
			this.labelControl_NextDurationTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_NextDurationTest.Location = new System.Drawing.Point(208, 198);
			this.labelControl_NextDurationTest.Name = "labelControl_NextDurationTest";
			this.labelControl_NextDurationTest.Size = new System.Drawing.Size(64, 20);
			this.labelControl_NextDurationTest.TabIndex = 220;
			this.labelControl_NextDurationTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// intControl_NextDurationTest
			// 
			this.intControl_NextDurationTest.DefaultWert = 0;
			this.intControl_NextDurationTest.Dtr1 = 0;
			this.intControl_NextDurationTest.Dtr2 = 0;
			this.intControl_NextDurationTest.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.intControl_NextDurationTest.InputMask = true;
			this.intControl_NextDurationTest.InputMaskEnable = true;
			this.intControl_NextDurationTest.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.intControl_NextDurationTest.Location = new System.Drawing.Point(124, 198);
			this.intControl_NextDurationTest.MaximumSize = new System.Drawing.Size(150, 20);
			this.intControl_NextDurationTest.MaxWert = 65535;
			this.intControl_NextDurationTest.MinimumSize = new System.Drawing.Size(20, 20);
			this.intControl_NextDurationTest.MinWert = 0;
			this.intControl_NextDurationTest.Name = "intControl_NextDurationTest";
			this.intControl_NextDurationTest.ReadOnly = true;
			this.intControl_NextDurationTest.Size = new System.Drawing.Size(76, 20);
			this.intControl_NextDurationTest.TabIndex = 206;
			this.intControl_NextDurationTest.TextBackColor = System.Drawing.Color.White;
			this.intControl_NextDurationTest.Wert = 0;
			// 
			// btn_TestsStop2
			// 
			this.btn_TestsStop2.Location = new System.Drawing.Point(124, 164);
			this.btn_TestsStop2.Name = "btn_TestsStop2";
			this.btn_TestsStop2.Size = new System.Drawing.Size(100, 21);
			this.btn_TestsStop2.TabIndex = 204;
			this.btn_TestsStop2.Text = "Stop Tests";
			this.btn_TestsStop2.Click += new System.EventHandler(this.btn_TestsStop2_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label2.Location = new System.Drawing.Point(28, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 20);
			this.label2.TabIndex = 197;
			this.label2.Text = "Delay";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label3.Location = new System.Drawing.Point(80, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(192, 12);
			this.label3.TabIndex = 80;
			// 
			// btn_QueryUntilNextDurationTest
			// 
			this.btn_QueryUntilNextDurationTest.Location = new System.Drawing.Point(12, 196);
			this.btn_QueryUntilNextDurationTest.Name = "btn_QueryUntilNextDurationTest";
			this.btn_QueryUntilNextDurationTest.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryUntilNextDurationTest.TabIndex = 91;
			this.btn_QueryUntilNextDurationTest.Text = "Until Next?";
			this.btn_QueryUntilNextDurationTest.Click += new System.EventHandler(this.btn_QueryUntilNextDurationTest_Click);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label10.Location = new System.Drawing.Point(9, 202);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(267, 12);
			this.label10.TabIndex = 90;
			// 
			// btn_ResetDurationTestDoneFlag
			// 
			this.btn_ResetDurationTestDoneFlag.Location = new System.Drawing.Point(12, 228);
			this.btn_ResetDurationTestDoneFlag.Name = "btn_ResetDurationTestDoneFlag";
			this.btn_ResetDurationTestDoneFlag.Size = new System.Drawing.Size(100, 21);
			this.btn_ResetDurationTestDoneFlag.TabIndex = 89;
			this.btn_ResetDurationTestDoneFlag.Text = "Reset Done Flag";
			this.btn_ResetDurationTestDoneFlag.Click += new System.EventHandler(this.btn_ResetDurationTestDoneFlag_Click);
			// 
			// btn_DurationTestStart
			// 
			this.btn_DurationTestStart.Location = new System.Drawing.Point(12, 164);
			this.btn_DurationTestStart.Name = "btn_DurationTestStart";
			this.btn_DurationTestStart.Size = new System.Drawing.Size(100, 21);
			this.btn_DurationTestStart.TabIndex = 88;
			this.btn_DurationTestStart.Text = "Start";
			this.btn_DurationTestStart.Click += new System.EventHandler(this.btn_DurationTestStart_Click);
			// 
			// btn_QueryDurationTestIntervall
			// 
			this.btn_QueryDurationTestIntervall.Location = new System.Drawing.Point(12, 56);
			this.btn_QueryDurationTestIntervall.Name = "btn_QueryDurationTestIntervall";
			this.btn_QueryDurationTestIntervall.Size = new System.Drawing.Size(92, 21);
			this.btn_QueryDurationTestIntervall.TabIndex = 85;
			this.btn_QueryDurationTestIntervall.Text = "Intervall?";
			this.btn_QueryDurationTestIntervall.Click += new System.EventHandler(this.btn_QueryDurationTestIntervall_Click);
			// 
			// btn_StoreDurationTestIntervall
			// 
			this.btn_StoreDurationTestIntervall.Location = new System.Drawing.Point(232, 56);
			this.btn_StoreDurationTestIntervall.Name = "btn_StoreDurationTestIntervall";
			this.btn_StoreDurationTestIntervall.Size = new System.Drawing.Size(92, 21);
			this.btn_StoreDurationTestIntervall.TabIndex = 86;
			this.btn_StoreDurationTestIntervall.Text = "-> Intervall";
			this.btn_StoreDurationTestIntervall.Click += new System.EventHandler(this.btn_StoreDurationTestIntervall_Click);
			// 
			// byteControl_DurationTestIntervall
			// 
			this.byteControl_DurationTestIntervall.DefaultWert = ((byte)(0));
			this.byteControl_DurationTestIntervall.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_DurationTestIntervall.InputMask = false;
			this.byteControl_DurationTestIntervall.InputMaskEnable = false;
			this.byteControl_DurationTestIntervall.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DurationTestIntervall.Location = new System.Drawing.Point(107, 57);
			this.byteControl_DurationTestIntervall.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DurationTestIntervall.MaxWert = ((byte)(255));
			this.byteControl_DurationTestIntervall.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DurationTestIntervall.MinWert = ((byte)(0));
			this.byteControl_DurationTestIntervall.Name = "byteControl_DurationTestIntervall";
			this.byteControl_DurationTestIntervall.ReadOnly = false;
			this.byteControl_DurationTestIntervall.Size = new System.Drawing.Size(49, 20);
			this.byteControl_DurationTestIntervall.TabIndex = 87;
			this.byteControl_DurationTestIntervall.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DurationTestIntervall.Valid = false;
			this.byteControl_DurationTestIntervall.ValidEnable = false;
			this.byteControl_DurationTestIntervall.Wert = ((byte)(0));
			this.byteControl_DurationTestIntervall.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_DurationTestIntervall_OnKeyEnter);
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label21.Location = new System.Drawing.Point(8, 62);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(320, 12);
			this.label21.TabIndex = 84;
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label22.Location = new System.Drawing.Point(9, 232);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(108, 12);
			this.label22.TabIndex = 93;
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label23.Location = new System.Drawing.Point(252, 28);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(20, 40);
			this.label23.TabIndex = 198;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label24.Location = new System.Drawing.Point(9, 168);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(220, 12);
			this.label24.TabIndex = 199;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox4);
			this.tabPage4.Controls.Add(this.groupBox6);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(346, 452);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Mode/Feature";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.check_Modes7);
			this.groupBox4.Controls.Add(this.check_Modes6);
			this.groupBox4.Controls.Add(this.check_Modes5);
			this.groupBox4.Controls.Add(this.check_Modes4);
			this.groupBox4.Controls.Add(this.check_Modes3);
			this.groupBox4.Controls.Add(this.check_Modes2);
			this.groupBox4.Controls.Add(this.check_Modes1);
			this.groupBox4.Controls.Add(this.check_Modes0);
			this.groupBox4.Controls.Add(this.btn_QueryOperatingModes);
			this.groupBox4.Location = new System.Drawing.Point(4, 4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(332, 220);
			this.groupBox4.TabIndex = 161;
			this.groupBox4.TabStop = false;
			// 
			// check_Modes7
			// 
			this.check_Modes7.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes7.Location = new System.Drawing.Point(8, 191);
			this.check_Modes7.Name = "check_Modes7";
			this.check_Modes7.Size = new System.Drawing.Size(220, 20);
			this.check_Modes7.TabIndex = 144;
			this.check_Modes7.Text = "hardwired switched mains power on";
			this.check_Modes7.UseVisualStyleBackColor = false;
			// 
			// check_Modes6
			// 
			this.check_Modes6.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes6.Location = new System.Drawing.Point(8, 171);
			this.check_Modes6.Name = "check_Modes6";
			this.check_Modes6.Size = new System.Drawing.Size(152, 20);
			this.check_Modes6.TabIndex = 143;
			this.check_Modes6.Text = "hardwired inhibit active";
			this.check_Modes6.UseVisualStyleBackColor = false;
			// 
			// check_Modes5
			// 
			this.check_Modes5.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes5.Location = new System.Drawing.Point(8, 151);
			this.check_Modes5.Name = "check_Modes5";
			this.check_Modes5.Size = new System.Drawing.Size(144, 20);
			this.check_Modes5.TabIndex = 142;
			this.check_Modes5.Text = "duration test in progress";
			this.check_Modes5.UseVisualStyleBackColor = false;
			// 
			// check_Modes4
			// 
			this.check_Modes4.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes4.Location = new System.Drawing.Point(8, 131);
			this.check_Modes4.Name = "check_Modes4";
			this.check_Modes4.Size = new System.Drawing.Size(208, 20);
			this.check_Modes4.TabIndex = 141;
			this.check_Modes4.Text = "function test in progress";
			this.check_Modes4.UseVisualStyleBackColor = false;
			// 
			// check_Modes3
			// 
			this.check_Modes3.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes3.Location = new System.Drawing.Point(8, 99);
			this.check_Modes3.Name = "check_Modes3";
			this.check_Modes3.Size = new System.Drawing.Size(248, 20);
			this.check_Modes3.TabIndex = 140;
			this.check_Modes3.Text = "extended emergency after mains power return";
			this.check_Modes3.UseVisualStyleBackColor = false;
			// 
			// check_Modes2
			// 
			this.check_Modes2.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes2.Location = new System.Drawing.Point(8, 79);
			this.check_Modes2.Name = "check_Modes2";
			this.check_Modes2.Size = new System.Drawing.Size(172, 20);
			this.check_Modes2.TabIndex = 139;
			this.check_Modes2.Text = "emergency operation mode";
			this.check_Modes2.UseVisualStyleBackColor = false;
			// 
			// check_Modes1
			// 
			this.check_Modes1.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes1.Location = new System.Drawing.Point(8, 59);
			this.check_Modes1.Name = "check_Modes1";
			this.check_Modes1.Size = new System.Drawing.Size(252, 20);
			this.check_Modes1.TabIndex = 138;
			this.check_Modes1.Text = "emergency standby mode (standard operation)";
			this.check_Modes1.UseVisualStyleBackColor = false;
			// 
			// check_Modes0
			// 
			this.check_Modes0.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes0.Location = new System.Drawing.Point(8, 39);
			this.check_Modes0.Name = "check_Modes0";
			this.check_Modes0.Size = new System.Drawing.Size(152, 20);
			this.check_Modes0.TabIndex = 137;
			this.check_Modes0.Text = "rest mode";
			this.check_Modes0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryOperatingModes
			// 
			this.btn_QueryOperatingModes.Location = new System.Drawing.Point(8, 12);
			this.btn_QueryOperatingModes.Name = "btn_QueryOperatingModes";
			this.btn_QueryOperatingModes.Size = new System.Drawing.Size(136, 21);
			this.btn_QueryOperatingModes.TabIndex = 125;
			this.btn_QueryOperatingModes.Text = "Query Modes";
			this.btn_QueryOperatingModes.Click += new System.EventHandler(this.btn_QueryOperatingModes_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.check_Feature7);
			this.groupBox6.Controls.Add(this.check_Feature6);
			this.groupBox6.Controls.Add(this.check_Feature5);
			this.groupBox6.Controls.Add(this.check_Feature4);
			this.groupBox6.Controls.Add(this.check_Feature3);
			this.groupBox6.Controls.Add(this.check_Feature2);
			this.groupBox6.Controls.Add(this.check_Feature1);
			this.groupBox6.Controls.Add(this.check_Feature0);
			this.groupBox6.Controls.Add(this.btn_QueryFeatures);
			this.groupBox6.Location = new System.Drawing.Point(4, 228);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(332, 212);
			this.groupBox6.TabIndex = 156;
			this.groupBox6.TabStop = false;
			// 
			// check_Feature7
			// 
			this.check_Feature7.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature7.Location = new System.Drawing.Point(8, 184);
			this.check_Feature7.Name = "check_Feature7";
			this.check_Feature7.Size = new System.Drawing.Size(176, 20);
			this.check_Feature7.TabIndex = 144;
			this.check_Feature7.Text = "bit 7 (Reserved)";
			this.check_Feature7.UseVisualStyleBackColor = false;
			// 
			// check_Feature6
			// 
			this.check_Feature6.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature6.Location = new System.Drawing.Point(8, 164);
			this.check_Feature6.Name = "check_Feature6";
			this.check_Feature6.Size = new System.Drawing.Size(192, 20);
			this.check_Feature6.TabIndex = 143;
			this.check_Feature6.Text = "physical selection supported";
			this.check_Feature6.UseVisualStyleBackColor = false;
			// 
			// check_Feature5
			// 
			this.check_Feature5.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature5.Location = new System.Drawing.Point(8, 144);
			this.check_Feature5.Name = "check_Feature5";
			this.check_Feature5.Size = new System.Drawing.Size(156, 20);
			this.check_Feature5.TabIndex = 142;
			this.check_Feature5.Text = "hardwired inhibit supported";
			this.check_Feature5.UseVisualStyleBackColor = false;
			// 
			// check_Feature4
			// 
			this.check_Feature4.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature4.Location = new System.Drawing.Point(8, 124);
			this.check_Feature4.Name = "check_Feature4";
			this.check_Feature4.Size = new System.Drawing.Size(192, 20);
			this.check_Feature4.TabIndex = 141;
			this.check_Feature4.Text = "adjustable emergency level";
			this.check_Feature4.UseVisualStyleBackColor = false;
			// 
			// check_Feature3
			// 
			this.check_Feature3.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature3.Location = new System.Drawing.Point(8, 100);
			this.check_Feature3.Name = "check_Feature3";
			this.check_Feature3.Size = new System.Drawing.Size(188, 20);
			this.check_Feature3.TabIndex = 140;
			this.check_Feature3.Text = "auto test capability";
			this.check_Feature3.UseVisualStyleBackColor = false;
			// 
			// check_Feature2
			// 
			this.check_Feature2.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature2.Location = new System.Drawing.Point(8, 80);
			this.check_Feature2.Name = "check_Feature2";
			this.check_Feature2.Size = new System.Drawing.Size(196, 20);
			this.check_Feature2.TabIndex = 139;
			this.check_Feature2.Text = "switched maintained control gear";
			this.check_Feature2.UseVisualStyleBackColor = false;
			// 
			// check_Feature1
			// 
			this.check_Feature1.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature1.Location = new System.Drawing.Point(8, 60);
			this.check_Feature1.Name = "check_Feature1";
			this.check_Feature1.Size = new System.Drawing.Size(164, 20);
			this.check_Feature1.TabIndex = 138;
			this.check_Feature1.Text = "maintained control gear";
			this.check_Feature1.UseVisualStyleBackColor = false;
			// 
			// check_Feature0
			// 
			this.check_Feature0.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature0.Location = new System.Drawing.Point(8, 40);
			this.check_Feature0.Name = "check_Feature0";
			this.check_Feature0.Size = new System.Drawing.Size(220, 20);
			this.check_Feature0.TabIndex = 137;
			this.check_Feature0.Text = "integrated emergency control gear";
			this.check_Feature0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryFeatures
			// 
			this.btn_QueryFeatures.Location = new System.Drawing.Point(8, 12);
			this.btn_QueryFeatures.Name = "btn_QueryFeatures";
			this.btn_QueryFeatures.Size = new System.Drawing.Size(96, 21);
			this.btn_QueryFeatures.TabIndex = 125;
			this.btn_QueryFeatures.Text = "Query Features";
			this.btn_QueryFeatures.Click += new System.EventHandler(this.btn_QueryFeatures_Click);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBox3);
			this.tabPage5.Controls.Add(this.groupBox5);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(346, 452);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Status";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.check_EmergencyStatus7);
			this.groupBox3.Controls.Add(this.check_EmergencyStatus6);
			this.groupBox3.Controls.Add(this.check_EmergencyStatus5);
			this.groupBox3.Controls.Add(this.check_EmergencyStatus4);
			this.groupBox3.Controls.Add(this.check_EmergencyStatus3);
			this.groupBox3.Controls.Add(this.check_EmergencyStatus2);
			this.groupBox3.Controls.Add(this.check_EmergencyStatus1);
			this.groupBox3.Controls.Add(this.check_EmergencyStatus0);
			this.groupBox3.Controls.Add(this.btn_QueryEmergencyStatus);
			this.groupBox3.Location = new System.Drawing.Point(4, 224);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 212);
			this.groupBox3.TabIndex = 158;
			this.groupBox3.TabStop = false;
			// 
			// check_EmergencyStatus7
			// 
			this.check_EmergencyStatus7.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus7.Location = new System.Drawing.Point(8, 184);
			this.check_EmergencyStatus7.Name = "check_EmergencyStatus7";
			this.check_EmergencyStatus7.Size = new System.Drawing.Size(308, 20);
			this.check_EmergencyStatus7.TabIndex = 136;
			this.check_EmergencyStatus7.Text = "selected (pointed)";
			this.check_EmergencyStatus7.UseVisualStyleBackColor = false;
			// 
			// check_EmergencyStatus6
			// 
			this.check_EmergencyStatus6.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus6.Location = new System.Drawing.Point(8, 164);
			this.check_EmergencyStatus6.Name = "check_EmergencyStatus6";
			this.check_EmergencyStatus6.Size = new System.Drawing.Size(308, 20);
			this.check_EmergencyStatus6.TabIndex = 135;
			this.check_EmergencyStatus6.Text = "identification active";
			this.check_EmergencyStatus6.UseVisualStyleBackColor = false;
			// 
			// check_EmergencyStatus5
			// 
			this.check_EmergencyStatus5.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus5.Location = new System.Drawing.Point(8, 144);
			this.check_EmergencyStatus5.Name = "check_EmergencyStatus5";
			this.check_EmergencyStatus5.Size = new System.Drawing.Size(308, 20);
			this.check_EmergencyStatus5.TabIndex = 134;
			this.check_EmergencyStatus5.Text = "duration test request pending";
			this.check_EmergencyStatus5.UseVisualStyleBackColor = false;
			// 
			// check_EmergencyStatus4
			// 
			this.check_EmergencyStatus4.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus4.Location = new System.Drawing.Point(8, 124);
			this.check_EmergencyStatus4.Name = "check_EmergencyStatus4";
			this.check_EmergencyStatus4.Size = new System.Drawing.Size(308, 20);
			this.check_EmergencyStatus4.TabIndex = 133;
			this.check_EmergencyStatus4.Text = "function test request pending";
			this.check_EmergencyStatus4.UseVisualStyleBackColor = false;
			// 
			// check_EmergencyStatus3
			// 
			this.check_EmergencyStatus3.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus3.Location = new System.Drawing.Point(8, 100);
			this.check_EmergencyStatus3.Name = "check_EmergencyStatus3";
			this.check_EmergencyStatus3.Size = new System.Drawing.Size(144, 20);
			this.check_EmergencyStatus3.TabIndex = 132;
			this.check_EmergencyStatus3.Text = "battery charging ready";
			this.check_EmergencyStatus3.UseVisualStyleBackColor = false;
			// 
			// check_EmergencyStatus2
			// 
			this.check_EmergencyStatus2.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus2.Location = new System.Drawing.Point(8, 80);
			this.check_EmergencyStatus2.Name = "check_EmergencyStatus2";
			this.check_EmergencyStatus2.Size = new System.Drawing.Size(192, 20);
			this.check_EmergencyStatus2.TabIndex = 131;
			this.check_EmergencyStatus2.Text = "duration test done and result valid";
			this.check_EmergencyStatus2.UseVisualStyleBackColor = false;
			// 
			// check_EmergencyStatus1
			// 
			this.check_EmergencyStatus1.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus1.Location = new System.Drawing.Point(8, 60);
			this.check_EmergencyStatus1.Name = "check_EmergencyStatus1";
			this.check_EmergencyStatus1.Size = new System.Drawing.Size(208, 20);
			this.check_EmergencyStatus1.TabIndex = 130;
			this.check_EmergencyStatus1.Text = "function test done and result valid";
			this.check_EmergencyStatus1.UseVisualStyleBackColor = false;
			// 
			// check_EmergencyStatus0
			// 
			this.check_EmergencyStatus0.BackColor = System.Drawing.Color.Transparent;
			this.check_EmergencyStatus0.Location = new System.Drawing.Point(8, 40);
			this.check_EmergencyStatus0.Name = "check_EmergencyStatus0";
			this.check_EmergencyStatus0.Size = new System.Drawing.Size(108, 20);
			this.check_EmergencyStatus0.TabIndex = 129;
			this.check_EmergencyStatus0.Text = "inhibit mode";
			this.check_EmergencyStatus0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryEmergencyStatus
			// 
			this.btn_QueryEmergencyStatus.Location = new System.Drawing.Point(8, 12);
			this.btn_QueryEmergencyStatus.Name = "btn_QueryEmergencyStatus";
			this.btn_QueryEmergencyStatus.Size = new System.Drawing.Size(132, 21);
			this.btn_QueryEmergencyStatus.TabIndex = 126;
			this.btn_QueryEmergencyStatus.Text = "Query Emergency Status";
			this.btn_QueryEmergencyStatus.Click += new System.EventHandler(this.btn_QueryEmergencyStatus_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.check_FailureStatus7);
			this.groupBox5.Controls.Add(this.check_FailureStatus6);
			this.groupBox5.Controls.Add(this.check_FailureStatus5);
			this.groupBox5.Controls.Add(this.check_FailureStatus4);
			this.groupBox5.Controls.Add(this.check_FailureStatus3);
			this.groupBox5.Controls.Add(this.check_FailureStatus2);
			this.groupBox5.Controls.Add(this.check_FailureStatus1);
			this.groupBox5.Controls.Add(this.check_FailureStatus0);
			this.groupBox5.Controls.Add(this.btn_QueryFailureStatus);
			this.groupBox5.Location = new System.Drawing.Point(4, 4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(336, 212);
			this.groupBox5.TabIndex = 157;
			this.groupBox5.TabStop = false;
			// 
			// check_FailureStatus7
			// 
			this.check_FailureStatus7.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus7.Location = new System.Drawing.Point(8, 184);
			this.check_FailureStatus7.Name = "check_FailureStatus7";
			this.check_FailureStatus7.Size = new System.Drawing.Size(308, 20);
			this.check_FailureStatus7.TabIndex = 136;
			this.check_FailureStatus7.Text = "duration test failed";
			this.check_FailureStatus7.UseVisualStyleBackColor = false;
			// 
			// check_FailureStatus6
			// 
			this.check_FailureStatus6.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus6.Location = new System.Drawing.Point(8, 164);
			this.check_FailureStatus6.Name = "check_FailureStatus6";
			this.check_FailureStatus6.Size = new System.Drawing.Size(308, 20);
			this.check_FailureStatus6.TabIndex = 135;
			this.check_FailureStatus6.Text = "function test failed";
			this.check_FailureStatus6.UseVisualStyleBackColor = false;
			// 
			// check_FailureStatus5
			// 
			this.check_FailureStatus5.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus5.Location = new System.Drawing.Point(8, 144);
			this.check_FailureStatus5.Name = "check_FailureStatus5";
			this.check_FailureStatus5.Size = new System.Drawing.Size(308, 20);
			this.check_FailureStatus5.TabIndex = 134;
			this.check_FailureStatus5.Text = "duration test max. delay exceeded failure";
			this.check_FailureStatus5.UseVisualStyleBackColor = false;
			// 
			// check_FailureStatus4
			// 
			this.check_FailureStatus4.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus4.Location = new System.Drawing.Point(8, 124);
			this.check_FailureStatus4.Name = "check_FailureStatus4";
			this.check_FailureStatus4.Size = new System.Drawing.Size(308, 20);
			this.check_FailureStatus4.TabIndex = 133;
			this.check_FailureStatus4.Text = "function test max. delay exceeded failure";
			this.check_FailureStatus4.UseVisualStyleBackColor = false;
			// 
			// check_FailureStatus3
			// 
			this.check_FailureStatus3.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus3.Location = new System.Drawing.Point(8, 100);
			this.check_FailureStatus3.Name = "check_FailureStatus3";
			this.check_FailureStatus3.Size = new System.Drawing.Size(144, 20);
			this.check_FailureStatus3.TabIndex = 132;
			this.check_FailureStatus3.Text = "emergency lamp failure";
			this.check_FailureStatus3.UseVisualStyleBackColor = false;
			// 
			// check_FailureStatus2
			// 
			this.check_FailureStatus2.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus2.Location = new System.Drawing.Point(8, 80);
			this.check_FailureStatus2.Name = "check_FailureStatus2";
			this.check_FailureStatus2.Size = new System.Drawing.Size(160, 20);
			this.check_FailureStatus2.TabIndex = 131;
			this.check_FailureStatus2.Text = "battery failure";
			this.check_FailureStatus2.UseVisualStyleBackColor = false;
			// 
			// check_FailureStatus1
			// 
			this.check_FailureStatus1.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus1.Location = new System.Drawing.Point(8, 60);
			this.check_FailureStatus1.Name = "check_FailureStatus1";
			this.check_FailureStatus1.Size = new System.Drawing.Size(148, 20);
			this.check_FailureStatus1.TabIndex = 130;
			this.check_FailureStatus1.Text = "battery duration failure";
			this.check_FailureStatus1.UseVisualStyleBackColor = false;
			// 
			// check_FailureStatus0
			// 
			this.check_FailureStatus0.BackColor = System.Drawing.Color.Transparent;
			this.check_FailureStatus0.Location = new System.Drawing.Point(8, 40);
			this.check_FailureStatus0.Name = "check_FailureStatus0";
			this.check_FailureStatus0.Size = new System.Drawing.Size(108, 20);
			this.check_FailureStatus0.TabIndex = 129;
			this.check_FailureStatus0.Text = "circuit failure";
			this.check_FailureStatus0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryFailureStatus
			// 
			this.btn_QueryFailureStatus.Location = new System.Drawing.Point(8, 12);
			this.btn_QueryFailureStatus.Name = "btn_QueryFailureStatus";
			this.btn_QueryFailureStatus.Size = new System.Drawing.Size(132, 21);
			this.btn_QueryFailureStatus.TabIndex = 126;
			this.btn_QueryFailureStatus.Text = "Query Failure Status";
			this.btn_QueryFailureStatus.Click += new System.EventHandler(this.btn_QueryFailureStatus_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_ReadlDeviceTypeParameter,
            this.menuItem_Clear});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(226, 48);
			// 
			// menuItem_ReadlDeviceTypeParameter
			// 
			this.menuItem_ReadlDeviceTypeParameter.Name = "menuItem_ReadlDeviceTypeParameter";
			this.menuItem_ReadlDeviceTypeParameter.Size = new System.Drawing.Size(225, 22);
			this.menuItem_ReadlDeviceTypeParameter.Text = "Read Device Type Parameter";
			this.menuItem_ReadlDeviceTypeParameter.Click += new System.EventHandler(this.menuItem_ReadlDeviceTypeParameter_Click);
			// 
			// menuItem_Clear
			// 
			this.menuItem_Clear.Name = "menuItem_Clear";
			this.menuItem_Clear.Size = new System.Drawing.Size(225, 22);
			this.menuItem_Clear.Text = "Clear";
			this.menuItem_Clear.Click += new System.EventHandler(this.menuItem_Clear_Click);
			// 
			// ConsolePart202Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.contextMenu;
			this.Controls.Add(this.tabControl1);
			this.Name = "DeviceTyp1Control";
			this.Size = new System.Drawing.Size(354, 478);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	} // class
} // namespace
