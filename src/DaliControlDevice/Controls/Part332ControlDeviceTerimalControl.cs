/*
 * Provides a Windows Forms panel that reads and writes feedback settings of one selected feature
 * instance over DALI, using three-byte commands. The host must assign Selector,
 * InstanceByteControl and DaliPortContainer before any button is used, because every handler reads
 * them without a null check. Each query handler clears its display, checks that an instance is
 * selected, and sends a one-command sequence whose reply callback writes into the matching
 * control. Each set handler sends a sequence that first carries the entered byte and then the same
 * instance command twice. The timing byte is also decoded into readable text whenever its value
 * changes.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;
using DaliCommunication.Controls;


namespace DaliControlDevice.Controls
{
	/// <summary>
	/// Offers four tabs (General, Light, Sound, Capability). Each button click builds a new
	/// DaliSequence and hands it to the selector to send; the control keeps no state of its own
	/// between clicks.
	/// </summary>
	public class Part332ControlDeviceTerimalControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Supplies HighByteEins, the first byte of every instance-addressed command, and performs
		/// the actual send through SendDaliSequence.
		/// </summary>
		private HighByteControl2 selector;
		public HighByteControl2 Selector { get { return selector; } set { selector = value; } }		
		/// <summary>
		/// Supplies InstanceByte, the second byte of every instance-addressed command, and
		/// IsFeatureOnInstanceSelected, which CheckIsFeatureSelected uses to decide whether
		/// anything may be sent.
		/// </summary>
		private InstanceByteControl instanceByteControl;
		public InstanceByteControl InstanceByteControl { get { return instanceByteControl; } set { instanceByteControl = value; } }
		/// <summary>
		/// The control never reads this value itself; it only passes it through to SendDaliSequence
		/// on each send.
		/// </summary>
		private DaliPortContainer daliPortContainer;
		public DaliPortContainer DaliPortContainer { get { return daliPortContainer; } set { daliPortContainer = value; } }		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_General;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox11;
		private IntControl decIntControl1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label5;
		private IntControl decIntControl2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox12;
		private JaNeinControl jaNeinControl1;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		private JaNeinControl jaNeinControl2;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.Button button10;
		private ByteControl byteControl1;
		private ByteControl byteControl_Timing;
		private Button btn_QueryTiming;
		private Button btn_SetTiming;
		private Label label2;
		private GroupBox groupBox2;
		private Button btn_QueryState;
		private Label label9;
		private LabelControl labelControl_Timing;
		private TabPage tabPage_Capability;
		private JaNeinControl jaNeinControl_QueryState;
		private GroupBox groupBox1;
		private CheckBox check_Capability_7;
		private CheckBox check_Capability_6;
		private CheckBox check_Capability_5;
		private CheckBox check_Capability_4;
		private CheckBox check_Capability_3;
		private CheckBox check_Capability_2;
		private CheckBox check_Capability_1;
		private CheckBox check_Capability_0;
		private Button btn_QueryCapability;
		private Button btn_StopFeedback;
		private Button btn_ActivateFeedback;
		private TabPage tabPage_Light;
		private GroupBox groupBox4;
		private LabelControl labelControl_InactiveColour;
		private LabelControl labelControl_ActiveColour;
		private ByteControl byteControl_InactiveColour;
		private Button btn_QueryInactiveColour;
		private Button btn_SetInactiveColour;
		private Label label10;
		private ByteControl byteControl_ActiveColour;
		private Button btn_QueryActiveColour;
		private Button btn_SetActiveColour;
		private Label label11;
		private GroupBox groupBox3;
		private ByteControl byteControl_InactiveBrightness;
		private Button btn_QueryInactiveBrightness;
		private Button btn_SetInactiveBrightness;
		private Label label1;
		private Button btn_QueryActiveBrightness;
		private Button btn_SetActiveBrightness;
		private Label label8;
		private TabPage tabPage_Sound;
		private GroupBox groupBox6;
		private ByteControl byteControl_Pitch;
		private Button btn_QueryActivePitch;
		private Button btn_SetActivePitch;
		private Label label13;
		private GroupBox groupBox7;
		private ByteControl byteControl_Volume;
		private Button btn_QueryActiveVolume;
		private Button btn_SetActiveVolume;
		private Label label16;
		private ByteControl byteControl_ActiveBrightness;

		/// <summary>
		/// The Clear calls must come after InitializeComponent, which creates these controls. They
		/// make each value display start out cleared instead of showing the designer value of 0.
		/// </summary>
		public Part332ControlDeviceTerimalControl()
		{
			InitializeComponent();
			jaNeinControl_QueryState.Clear();
			byteControl_Timing.Clear();
			byteControl_ActiveBrightness.Clear();
			byteControl_InactiveBrightness.Clear();
			byteControl_ActiveColour.Clear();
			byteControl_InactiveColour.Clear();
			byteControl_Volume.Clear();
			byteControl_Pitch.Clear();

		}

		/// <summary>
		/// Passed as the completion handler of every DaliSequence that this control builds;
		/// per-command replies arrive through the separate Dlg callbacks instead.
		/// </summary>
		public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
		{
		}

		private void UpdateInfo(bool replyError)
		{
		}

		/// <summary>
		/// Checked by every sending handler before it builds a sequence. When no instance is
		/// selected, it shows a message box and returns false, and the caller then returns without
		/// sending anything.
		/// </summary>
		private bool CheckIsFeatureSelected()
		{
			if(instanceByteControl.IsFeatureOnInstanceSelected == false)
			{
				MessageBox.Show("No feature instance byte selected");
				return(false);
			}
			return(true);
		}
		
		/// <summary>
		/// Sends the state query with opcode 46. Because 46 is written in decimal, it equals 0x2E
		/// and sits between the hex opcodes 0x2D and 0x2F used below.
		/// </summary>
		private void btn_QueryState_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
            // Clears the display before the selection check, so a stale answer disappears even
            // when the query is aborted.
            jaNeinControl_QueryState.Clear();
            if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 46, DlgQuerySwitch);
			selector.SendDaliSequence( daliPortContainer, s);
		}

		/// <summary>
		/// Reply callback for the state query. It hands the reply type and value straight to the
		/// yes/no control, which decides how to show no answer or an error. Unlike the capability
		/// reply, it does not marshal onto the UI thread first.
		/// </summary>
		public void DlgQuerySwitch(byte port, TypeReply replyType, byte replyValue, object tag)
		{
            jaNeinControl_QueryState.SetReplay( replyType, replyValue);	
		}
		
		/// <summary>
		/// Sends opcode 0x10 with a null callback, so no reply is processed. The display is not
		/// cleared here, unlike in the query handlers.
		/// </summary>
		private void btn_ActivateFeedback_Click(object sender, EventArgs e)
		{
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x10, null);
			selector.SendDaliSequence( daliPortContainer, s);
		}

		/// <summary>
		/// Mirrors the On button but sends opcode 0x11, also with no reply callback.
		/// </summary>
		private void btn_StopFeedback_Click(object sender, EventArgs e)
		{
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x11, null);
			selector.SendDaliSequence( daliPortContainer, s);
		}

		/// <summary>
		/// Sends opcode 0x2D and routes the one-byte reply into byteControl_Timing. That in turn
		/// raises OnWertChange and refreshes the decoded label.
		/// </summary>
		private void btn_QueryTiming_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_Timing.Clear();
			if (!CheckIsFeatureSelected())
				return;

			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2D,DlgQueryReportTimer);
			selector.SendDaliSequence( daliPortContainer, s);

		}

		public void DlgQueryReportTimer(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_Timing.SetReplay( replyType, replyValue);	
		}

		/// <summary>
		/// Sends three commands that must stay in this order. First comes the command carrying the
		/// entered byte, with the fixed first two bytes 0xC1 and 0x30. Then the instance command
		/// 0x12 follows twice in a row. The brightness, colour, volume and pitch set handlers below
		/// follow the same pattern with their own opcodes.
		/// </summary>
		private void btn_SetTiming_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			// The value is read from Wert at click time, so what is sent is whatever the field
			// holds when the button is pressed.
			s.AddThreeByteCommand(0xC1,0x30, byteControl_Timing.Wert);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x12);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x12);

			selector.SendDaliSequence( daliPortContainer, s);
		}

		/// <summary>
		/// Splits the timing byte into three bit fields and joins their texts with " - ". For
		/// example, 0x4B gives bits 0-2 = 3 → "4/8", bits 3-5 = (0x4B &amp; 0x38) &gt;&gt; 3 = 1 →
		/// "1,1 s", and bits 6-7 = (0x4B &amp; 0xC0) &gt;&gt; 6 = 1 → "1 c", so the label shows
		/// "4/8 - 1,1 s - 1 c".
		/// </summary>
		private void byteControl_Timing_OnWertChange(object sender, byte wert)
		{
			string s = string.Empty;
			// When the field holds no valid value, s stays empty and the label is blanked.
			if (byteControl_Timing.IsValid())
			{
				// Bits 0-2 give eighths as field value + 1, so 0 shows "1/8" and 7 shows "8/8".
				// Every one of the eight values has a case.
				switch (byteControl_Timing.Wert & 7)
				{
					case 0:
						s = "1/8";
						break;
					case 1:
						s = "2/8";
						break;
					case 2:
						s = "3/8";
						break;
					case 3:
						s = "4/8";
						break;
					case 4:
						s = "5/8";
						break;
					case 5:
						s = "6/8";
						break;
					case 6:
						s = "7/8";
						break;
					case 7:
						s = "8/8";
						break;

				}
				s += " - ";
				// Bits 3-5 select one of eight fixed duration texts. Masking with 0x38 and
				// shifting by 3 keeps the index within 0-7, so every index has a case.
				switch ((byteControl_Timing.Wert & 0x38) >> 3)
				{
					case 0:
						s += "0,6 s";
						break;
					case 1:
						s += "1,1 s";
						break;
					case 2:
						s += "1,6 s";
						break;
					case 3:
						s += "2,1 s";
						break;
					case 4:
						s += "2,7 s";
						break;
					case 5:
						s += "3,2 s";
						break;
					case 6:
						s += "3,7 s";
						break;
					case 7:
						s += "4,2 s";
						break;

				}
				s += " - ";
				// Bits 6-7 select one of four texts. After masking with 0xC0 and shifting by 6,
				// the index can only be 0-3.
				switch ((byteControl_Timing.Wert & 0xC0) >> 6)
				{
					case 0:
						s += "0 c";
						break;
					case 1:
						s += "1 c";
						break;
					case 2:
						s += "s c";
						break;
					case 3:
						s += "e c";
						break;

				}
				
			}
			// Assigned on every path, including the invalid case, so the label never keeps text
			// from an earlier value.
			labelControl_Timing.Text = s;
		}

		private void btn_QueryActiveBrightness_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_ActiveBrightness.Clear();
			if (!CheckIsFeatureSelected())
				return;

			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			// Opcode 0x2C reads the active brightness, and the matching set handler writes it with
			// 0x13.
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2C,DlgQueryActiveBrightness);
			selector.SendDaliSequence( daliPortContainer, s);

		}

		public void DlgQueryActiveBrightness(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_ActiveBrightness.SetReplay( replyType, replyValue);	
		}

		private void btn_SetActiveBrightness_Click(object sender, EventArgs e)
		{
		UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(0xC1,0x30, byteControl_ActiveBrightness.Wert);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x13);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x13);
			selector.SendDaliSequence( daliPortContainer, s);
		}


			/// <summary>
			/// Inactive brightness uses opcode 0x2A to read it and 0x15 to write it.
			/// </summary>
			private void btn_QueryInactiveBrightness_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_InactiveBrightness.Clear();
			if (!CheckIsFeatureSelected())
				return;

			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2A,DlgQueryInactiveBrightness);
			selector.SendDaliSequence( daliPortContainer, s);

		}

		public void DlgQueryInactiveBrightness(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_InactiveBrightness.SetReplay( replyType, replyValue);	
		}

		private void btn_SetInactiveBrightness_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(0xC1,0x30, byteControl_InactiveBrightness.Wert);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x15);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x15);
			selector.SendDaliSequence( daliPortContainer, s);
		}

		/// <summary>
		/// Active colour uses opcode 0x2B to read it and 0x14 to write it.
		/// </summary>
		private void btn_QueryActiveColour_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_ActiveColour.Clear();
			if (!CheckIsFeatureSelected())
				return;

			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2B,DlgQueryActiveColour);
			selector.SendDaliSequence( daliPortContainer, s);

		}

		public void DlgQueryActiveColour(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_ActiveColour.SetReplay( replyType, replyValue);	
		}

		private void btn_SetActiveColour_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(0xC1,0x30, byteControl_ActiveColour.Wert);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x14);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x14);
			selector.SendDaliSequence( daliPortContainer, s);
		}


		/// <summary>
		/// Inactive colour uses opcode 0x29 to read it and 0x16 to write it.
		/// </summary>
		private void btn_QueryInactiveColour_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_InactiveColour.Clear();
			if (!CheckIsFeatureSelected())
				return;

			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x29,DlgQueryInactiveColour);
			selector.SendDaliSequence( daliPortContainer, s);

		}

		public void DlgQueryInactiveColour(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_InactiveColour.SetReplay( replyType, replyValue);	
		}

		private void btn_SetInactiveColour_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(0xC1,0x30, byteControl_InactiveColour.Wert);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x16);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x16);
			selector.SendDaliSequence( daliPortContainer, s);
		}

		/// <summary>
		/// Volume uses opcode 0x28 to read it and 0x17 to write it. The "Volumen" handler names are
		/// the ones wired in InitializeComponent, so renaming them means changing the Click
		/// subscriptions there too.
		/// </summary>
		private void btn_QueryActiveVolumen_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_Volume.Clear();
			if (!CheckIsFeatureSelected())
				return;

			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x28,DlgQueryVolume);
			selector.SendDaliSequence( daliPortContainer, s);

		}

		public void DlgQueryVolume(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_Volume.SetReplay( replyType, replyValue);	
		}

		private void btn_SetActiveVolumen_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(0xC1,0x30, byteControl_Volume.Wert);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x17);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x17);
			
			selector.SendDaliSequence( daliPortContainer, s);

		}


		/// <summary>
		/// Pitch uses opcode 0x27 to read it and 0x18 to write it.
		/// </summary>
		private void btn_QueryActivePitch_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_Pitch.Clear();
			if (!CheckIsFeatureSelected())
				return;

			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x27,DlgQueryPitch);
			selector.SendDaliSequence( daliPortContainer, s);
		}

		public void DlgQueryPitch(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_Pitch.SetReplay( replyType, replyValue);	
		}

		private void btn_SetActivePitch_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(0xC1,0x30, byteControl_Pitch.Wert);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x18);
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x18);
			
			selector.SendDaliSequence( daliPortContainer, s);

		}



		/// <summary>
		/// Sends opcode 0x2F. The checkboxes are not cleared here; DlgUpdateFeedbackCapability
		/// resets them when the reply is handled.
		/// </summary>
		private void btn_QueryFeedbackCapability_Click(object sender, EventArgs e)
		{			
			UpdateInfo(false);
			if (!CheckIsFeatureSelected())
			{
				return;
			}
			DaliSequence s = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			s.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x2F,DlgQueryFeedbackCapability);
			selector.SendDaliSequence( daliPortContainer, s);
		}

		/// <summary>
		/// Forwards to UpdateFeedbackCapability, which takes care of the thread change before any
		/// checkbox is touched.
		/// </summary>
		public void DlgQueryFeedbackCapability(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			UpdateFeedbackCapability(replyType, replyValue);	
		}

		/// <summary>
		/// Checks InvokeRequired on one checkbox as a proxy for the whole control. If the reply
		/// arrives off the UI thread, Invoke runs the update on the UI thread and blocks until it
		/// has finished.
		/// </summary>
		private void UpdateFeedbackCapability(TypeReply replyType, byte replyValue)
		{
			if (check_Capability_0.InvokeRequired)
			{
				TypeDlgUpdateFeedbackCapability d = new TypeDlgUpdateFeedbackCapability(DlgUpdateFeedbackCapability);
				Invoke(d, new object []{replyType, replyValue});
			}
			else
			{
				DlgUpdateFeedbackCapability(replyType, replyValue);
			}
		}

		/// <summary>
		/// Delegate type used only to wrap DlgUpdateFeedbackCapability for Invoke.
		/// </summary>
		private delegate void TypeDlgUpdateFeedbackCapability(TypeReply replyType, byte replyValue);
		/// <summary>
		/// Clears all eight boxes first, so any reply other than TypeReply.Value (such as no
		/// answer) leaves them all unchecked. Box n is then set from bit n. For example, 0x29 sets
		/// bits 0, 3 and 5, which checks visible feedback, audible feedback and pitch.
		/// </summary>
		private void DlgUpdateFeedbackCapability(TypeReply replyType, byte replyValue)
		{
			check_Capability_0.Checked = false;
			check_Capability_1.Checked = false;
			check_Capability_2.Checked = false;
			check_Capability_3.Checked = false;
			check_Capability_4.Checked = false;
			check_Capability_5.Checked = false;
			check_Capability_6.Checked = false;
			check_Capability_7.Checked = false;
			if (replyType == TypeReply.Value)
			{
				check_Capability_0.Checked = ((replyValue & 0x01) != 0);
				check_Capability_1.Checked = ((replyValue & 0x02) != 0);
				check_Capability_2.Checked = ((replyValue & 0x04) != 0);
				check_Capability_3.Checked = ((replyValue & 0x08) != 0);
				check_Capability_4.Checked = ((replyValue & 0x10) != 0);
				check_Capability_5.Checked = ((replyValue & 0x20) != 0);
				check_Capability_6.Checked = ((replyValue & 0x40) != 0);
				check_Capability_7.Checked = ((replyValue & 0x80) != 0);



			}
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer components container. The base class
			// handles the child controls in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_General = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btn_StopFeedback = new System.Windows.Forms.Button();
			this.jaNeinControl_QueryState = new Common.Controls.JaNeinControl();
			this.btn_ActivateFeedback = new System.Windows.Forms.Button();
			this.btn_QueryState = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.labelControl_Timing = new Common.Controls.LabelControl();
			this.byteControl_Timing = new Common.Controls.ByteControl();
			this.btn_QueryTiming = new System.Windows.Forms.Button();
			this.btn_SetTiming = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPage_Light = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.labelControl_InactiveColour = new Common.Controls.LabelControl();
			this.labelControl_ActiveColour = new Common.Controls.LabelControl();
			this.byteControl_InactiveColour = new Common.Controls.ByteControl();
			this.btn_QueryInactiveColour = new System.Windows.Forms.Button();
			this.btn_SetInactiveColour = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.byteControl_ActiveColour = new Common.Controls.ByteControl();
			this.btn_QueryActiveColour = new System.Windows.Forms.Button();
			this.btn_SetActiveColour = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.byteControl_ActiveBrightness = new Common.Controls.ByteControl();
			this.byteControl_InactiveBrightness = new Common.Controls.ByteControl();
			this.btn_QueryInactiveBrightness = new System.Windows.Forms.Button();
			this.btn_SetInactiveBrightness = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_QueryActiveBrightness = new System.Windows.Forms.Button();
			this.btn_SetActiveBrightness = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.tabPage_Sound = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.byteControl_Pitch = new Common.Controls.ByteControl();
			this.btn_QueryActivePitch = new System.Windows.Forms.Button();
			this.btn_SetActivePitch = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.byteControl_Volume = new Common.Controls.ByteControl();
			this.btn_QueryActiveVolume = new System.Windows.Forms.Button();
			this.btn_SetActiveVolume = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.tabPage_Capability = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.check_Capability_7 = new System.Windows.Forms.CheckBox();
			this.check_Capability_6 = new System.Windows.Forms.CheckBox();
			this.check_Capability_5 = new System.Windows.Forms.CheckBox();
			this.check_Capability_4 = new System.Windows.Forms.CheckBox();
			this.check_Capability_3 = new System.Windows.Forms.CheckBox();
			this.check_Capability_2 = new System.Windows.Forms.CheckBox();
			this.check_Capability_1 = new System.Windows.Forms.CheckBox();
			this.check_Capability_0 = new System.Windows.Forms.CheckBox();
			this.btn_QueryCapability = new System.Windows.Forms.Button();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.decIntControl1 = new Common.Controls.IntControl();
			this.label4 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.decIntControl2 = new Common.Controls.IntControl();
			this.label6 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.jaNeinControl1 = new Common.Controls.JaNeinControl();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.jaNeinControl2 = new Common.Controls.JaNeinControl();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.button10 = new System.Windows.Forms.Button();
			this.byteControl1 = new Common.Controls.ByteControl();
			this.tabControl1.SuspendLayout();
			this.tabPage_General.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPage_Light.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage_Sound.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPage_Capability.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_General);
			this.tabControl1.Controls.Add(this.tabPage_Light);
			this.tabControl1.Controls.Add(this.tabPage_Sound);
			this.tabControl1.Controls.Add(this.tabPage_Capability);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(354, 417);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage_General
			// 
			this.tabPage_General.Controls.Add(this.groupBox2);
			this.tabPage_General.Controls.Add(this.groupBox5);
			this.tabPage_General.Location = new System.Drawing.Point(4, 22);
			this.tabPage_General.Name = "tabPage_General";
			this.tabPage_General.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_General.Size = new System.Drawing.Size(346, 391);
			this.tabPage_General.TabIndex = 0;
			this.tabPage_General.Text = "General";
			this.tabPage_General.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btn_StopFeedback);
			this.groupBox2.Controls.Add(this.jaNeinControl_QueryState);
			this.groupBox2.Controls.Add(this.btn_ActivateFeedback);
			this.groupBox2.Controls.Add(this.btn_QueryState);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Location = new System.Drawing.Point(4, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(336, 65);
			this.groupBox2.TabIndex = 174;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Active";
			// 
			// btn_StopFeedback
			// 
			this.btn_StopFeedback.Location = new System.Drawing.Point(272, 29);
			this.btn_StopFeedback.Name = "btn_StopFeedback";
			this.btn_StopFeedback.Size = new System.Drawing.Size(45, 21);
			this.btn_StopFeedback.TabIndex = 176;
			this.btn_StopFeedback.Text = "Off";
			this.btn_StopFeedback.Click += new System.EventHandler(this.btn_StopFeedback_Click);
			// 
			// jaNeinControl_QueryState
			// 
			this.jaNeinControl_QueryState.Location = new System.Drawing.Point(133, 29);
			this.jaNeinControl_QueryState.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl_QueryState.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl_QueryState.Name = "jaNeinControl_QueryState";
			this.jaNeinControl_QueryState.Size = new System.Drawing.Size(48, 21);
			this.jaNeinControl_QueryState.TabIndex = 286;
			this.jaNeinControl_QueryState.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl_QueryState.Valid = false;
			this.jaNeinControl_QueryState.ValidEnable = false;
			this.jaNeinControl_QueryState.Wert = false;
			// 
			// btn_ActivateFeedback
			// 
			this.btn_ActivateFeedback.Location = new System.Drawing.Point(212, 29);
			this.btn_ActivateFeedback.Name = "btn_ActivateFeedback";
			this.btn_ActivateFeedback.Size = new System.Drawing.Size(46, 21);
			this.btn_ActivateFeedback.TabIndex = 175;
			this.btn_ActivateFeedback.Text = "On";
			this.btn_ActivateFeedback.Click += new System.EventHandler(this.btn_ActivateFeedback_Click);
			// 
			// btn_QueryState
			// 
			this.btn_QueryState.Location = new System.Drawing.Point(17, 29);
			this.btn_QueryState.Name = "btn_QueryState";
			this.btn_QueryState.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryState.TabIndex = 76;
			this.btn_QueryState.Text = "State?";
			this.btn_QueryState.Click += new System.EventHandler(this.btn_QueryState_Click);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label9.Location = new System.Drawing.Point(13, 33);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(310, 12);
			this.label9.TabIndex = 79;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.labelControl_Timing);
			this.groupBox5.Controls.Add(this.byteControl_Timing);
			this.groupBox5.Controls.Add(this.btn_QueryTiming);
			this.groupBox5.Controls.Add(this.btn_SetTiming);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Location = new System.Drawing.Point(4, 77);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(336, 96);
			this.groupBox5.TabIndex = 173;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Timing";
			// 
			// labelControl_Timing
			// 
			this.labelControl_Timing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_Timing.Location = new System.Drawing.Point(113, 59);
			this.labelControl_Timing.Name = "labelControl_Timing";
			this.labelControl_Timing.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_Timing.SaveEnabled = true;
			this.labelControl_Timing.Size = new System.Drawing.Size(106, 20);
			this.labelControl_Timing.TabIndex = 266;
			this.labelControl_Timing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// byteControl_Timing
			// 
			this.byteControl_Timing.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Timing.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Timing.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Timing.DefaultWert = ((byte)(0));
			this.byteControl_Timing.IgnoreInvalidValues = false;
			this.byteControl_Timing.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Timing.InputMask = false;
			this.byteControl_Timing.InputMaskEnable = false;
			this.byteControl_Timing.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Timing.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Timing.Location = new System.Drawing.Point(129, 36);
			this.byteControl_Timing.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Timing.MaxWert = ((byte)(255));
			this.byteControl_Timing.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Timing.MinWert = ((byte)(0));
			this.byteControl_Timing.Name = "byteControl_Timing";
			this.byteControl_Timing.ReadOnly = false;
			this.byteControl_Timing.ShowDisableForMask = false;
			this.byteControl_Timing.ShowInvalid = false;
			this.byteControl_Timing.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Timing.StartWithOne = false;
			this.byteControl_Timing.TabIndex = 89;
			this.byteControl_Timing.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Timing.Valid = false;
			this.byteControl_Timing.ValidEnable = false;
			this.byteControl_Timing.Wert = ((byte)(0));
			this.byteControl_Timing.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_Timing_OnWertChange);
			// 
			// btn_QueryTiming
			// 
			this.btn_QueryTiming.Location = new System.Drawing.Point(17, 35);
			this.btn_QueryTiming.Name = "btn_QueryTiming";
			this.btn_QueryTiming.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryTiming.TabIndex = 86;
			this.btn_QueryTiming.Text = "Query Timing?";
			this.btn_QueryTiming.Click += new System.EventHandler(this.btn_QueryTiming_Click);
			// 
			// btn_SetTiming
			// 
			this.btn_SetTiming.Location = new System.Drawing.Point(211, 35);
			this.btn_SetTiming.Name = "btn_SetTiming";
			this.btn_SetTiming.Size = new System.Drawing.Size(106, 21);
			this.btn_SetTiming.TabIndex = 87;
			this.btn_SetTiming.Text = "-->  Set Timing";
			this.btn_SetTiming.Click += new System.EventHandler(this.btn_SetTiming_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label2.Location = new System.Drawing.Point(13, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(308, 12);
			this.label2.TabIndex = 88;
			// 
			// tabPage_Light
			// 
			this.tabPage_Light.Controls.Add(this.groupBox4);
			this.tabPage_Light.Controls.Add(this.groupBox3);
			this.tabPage_Light.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Light.Margin = new System.Windows.Forms.Padding(2);
			this.tabPage_Light.Name = "tabPage_Light";
			this.tabPage_Light.Padding = new System.Windows.Forms.Padding(2);
			this.tabPage_Light.Size = new System.Drawing.Size(346, 391);
			this.tabPage_Light.TabIndex = 2;
			this.tabPage_Light.Text = "Light";
			this.tabPage_Light.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.labelControl_InactiveColour);
			this.groupBox4.Controls.Add(this.labelControl_ActiveColour);
			this.groupBox4.Controls.Add(this.byteControl_InactiveColour);
			this.groupBox4.Controls.Add(this.btn_QueryInactiveColour);
			this.groupBox4.Controls.Add(this.btn_SetInactiveColour);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.byteControl_ActiveColour);
			this.groupBox4.Controls.Add(this.btn_QueryActiveColour);
			this.groupBox4.Controls.Add(this.btn_SetActiveColour);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Location = new System.Drawing.Point(3, 125);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(336, 150);
			this.groupBox4.TabIndex = 175;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Colour";
			// 
			// labelControl_InactiveColour
			// 
			this.labelControl_InactiveColour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_InactiveColour.Location = new System.Drawing.Point(130, 118);
			this.labelControl_InactiveColour.Name = "labelControl_InactiveColour";
			this.labelControl_InactiveColour.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_InactiveColour.SaveEnabled = true;
			this.labelControl_InactiveColour.Size = new System.Drawing.Size(76, 20);
			this.labelControl_InactiveColour.TabIndex = 267;
			this.labelControl_InactiveColour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_ActiveColour
			// 
			this.labelControl_ActiveColour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_ActiveColour.Location = new System.Drawing.Point(129, 59);
			this.labelControl_ActiveColour.Name = "labelControl_ActiveColour";
			this.labelControl_ActiveColour.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_ActiveColour.SaveEnabled = true;
			this.labelControl_ActiveColour.Size = new System.Drawing.Size(76, 20);
			this.labelControl_ActiveColour.TabIndex = 266;
			this.labelControl_ActiveColour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// byteControl_InactiveColour
			// 
			this.byteControl_InactiveColour.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_InactiveColour.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_InactiveColour.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_InactiveColour.DefaultWert = ((byte)(0));
			this.byteControl_InactiveColour.IgnoreInvalidValues = false;
			this.byteControl_InactiveColour.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_InactiveColour.InputMask = false;
			this.byteControl_InactiveColour.InputMaskEnable = false;
			this.byteControl_InactiveColour.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_InactiveColour.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_InactiveColour.Location = new System.Drawing.Point(130, 95);
			this.byteControl_InactiveColour.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_InactiveColour.MaxWert = ((byte)(255));
			this.byteControl_InactiveColour.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_InactiveColour.MinWert = ((byte)(0));
			this.byteControl_InactiveColour.Name = "byteControl_InactiveColour";
			this.byteControl_InactiveColour.ReadOnly = false;
			this.byteControl_InactiveColour.ShowDisableForMask = false;
			this.byteControl_InactiveColour.ShowInvalid = false;
			this.byteControl_InactiveColour.Size = new System.Drawing.Size(76, 20);
			this.byteControl_InactiveColour.StartWithOne = false;
			this.byteControl_InactiveColour.TabIndex = 93;
			this.byteControl_InactiveColour.TextBackColor = System.Drawing.Color.White;
			this.byteControl_InactiveColour.Valid = false;
			this.byteControl_InactiveColour.ValidEnable = false;
			this.byteControl_InactiveColour.Wert = ((byte)(0));
			// 
			// btn_QueryInactiveColour
			// 
			this.btn_QueryInactiveColour.Location = new System.Drawing.Point(18, 94);
			this.btn_QueryInactiveColour.Name = "btn_QueryInactiveColour";
			this.btn_QueryInactiveColour.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryInactiveColour.TabIndex = 90;
			this.btn_QueryInactiveColour.Text = "Inactive?";
			this.btn_QueryInactiveColour.Click += new System.EventHandler(this.btn_QueryInactiveColour_Click);
			// 
			// btn_SetInactiveColour
			// 
			this.btn_SetInactiveColour.Location = new System.Drawing.Point(212, 94);
			this.btn_SetInactiveColour.Name = "btn_SetInactiveColour";
			this.btn_SetInactiveColour.Size = new System.Drawing.Size(106, 21);
			this.btn_SetInactiveColour.TabIndex = 91;
			this.btn_SetInactiveColour.Text = "-->  Inactive";
			this.btn_SetInactiveColour.Click += new System.EventHandler(this.btn_SetInactiveColour_Click);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label10.Location = new System.Drawing.Point(14, 98);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(308, 12);
			this.label10.TabIndex = 92;
			// 
			// byteControl_ActiveColour
			// 
			this.byteControl_ActiveColour.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_ActiveColour.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_ActiveColour.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_ActiveColour.DefaultWert = ((byte)(0));
			this.byteControl_ActiveColour.IgnoreInvalidValues = false;
			this.byteControl_ActiveColour.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_ActiveColour.InputMask = false;
			this.byteControl_ActiveColour.InputMaskEnable = false;
			this.byteControl_ActiveColour.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_ActiveColour.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_ActiveColour.Location = new System.Drawing.Point(129, 36);
			this.byteControl_ActiveColour.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ActiveColour.MaxWert = ((byte)(255));
			this.byteControl_ActiveColour.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ActiveColour.MinWert = ((byte)(0));
			this.byteControl_ActiveColour.Name = "byteControl_ActiveColour";
			this.byteControl_ActiveColour.ReadOnly = false;
			this.byteControl_ActiveColour.ShowDisableForMask = false;
			this.byteControl_ActiveColour.ShowInvalid = false;
			this.byteControl_ActiveColour.Size = new System.Drawing.Size(76, 20);
			this.byteControl_ActiveColour.StartWithOne = false;
			this.byteControl_ActiveColour.TabIndex = 89;
			this.byteControl_ActiveColour.TextBackColor = System.Drawing.Color.White;
			this.byteControl_ActiveColour.Valid = false;
			this.byteControl_ActiveColour.ValidEnable = false;
			this.byteControl_ActiveColour.Wert = ((byte)(0));
			// 
			// btn_QueryActiveColour
			// 
			this.btn_QueryActiveColour.Location = new System.Drawing.Point(17, 35);
			this.btn_QueryActiveColour.Name = "btn_QueryActiveColour";
			this.btn_QueryActiveColour.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryActiveColour.TabIndex = 86;
			this.btn_QueryActiveColour.Text = "Active?";
			this.btn_QueryActiveColour.Click += new System.EventHandler(this.btn_QueryActiveColour_Click);
			// 
			// btn_SetActiveColour
			// 
			this.btn_SetActiveColour.Location = new System.Drawing.Point(211, 35);
			this.btn_SetActiveColour.Name = "btn_SetActiveColour";
			this.btn_SetActiveColour.Size = new System.Drawing.Size(106, 21);
			this.btn_SetActiveColour.TabIndex = 87;
			this.btn_SetActiveColour.Text = "-->  Active";
			this.btn_SetActiveColour.Click += new System.EventHandler(this.btn_SetActiveColour_Click);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label11.Location = new System.Drawing.Point(13, 39);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(308, 12);
			this.label11.TabIndex = 88;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.byteControl_ActiveBrightness);
			this.groupBox3.Controls.Add(this.byteControl_InactiveBrightness);
			this.groupBox3.Controls.Add(this.btn_QueryInactiveBrightness);
			this.groupBox3.Controls.Add(this.btn_SetInactiveBrightness);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.btn_QueryActiveBrightness);
			this.groupBox3.Controls.Add(this.btn_SetActiveBrightness);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Location = new System.Drawing.Point(3, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 113);
			this.groupBox3.TabIndex = 174;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Brightness";
			// 
			// byteControl_InactiveBrightness
			// 
			this.byteControl_InactiveBrightness.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_InactiveBrightness.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_InactiveBrightness.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_InactiveBrightness.DefaultWert = ((byte)(0));
			this.byteControl_InactiveBrightness.IgnoreInvalidValues = false;
			this.byteControl_InactiveBrightness.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_InactiveBrightness.InputMask = false;
			this.byteControl_InactiveBrightness.InputMaskEnable = false;
			this.byteControl_InactiveBrightness.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_InactiveBrightness.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_InactiveBrightness.Location = new System.Drawing.Point(130, 71);
			this.byteControl_InactiveBrightness.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_InactiveBrightness.MaxWert = ((byte)(255));
			this.byteControl_InactiveBrightness.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_InactiveBrightness.MinWert = ((byte)(0));
			this.byteControl_InactiveBrightness.Name = "byteControl_InactiveBrightness";
			this.byteControl_InactiveBrightness.ReadOnly = false;
			this.byteControl_InactiveBrightness.ShowDisableForMask = false;
			this.byteControl_InactiveBrightness.ShowInvalid = false;
			this.byteControl_InactiveBrightness.Size = new System.Drawing.Size(76, 20);
			this.byteControl_InactiveBrightness.StartWithOne = false;
			this.byteControl_InactiveBrightness.TabIndex = 93;
			this.byteControl_InactiveBrightness.TextBackColor = System.Drawing.Color.White;
			this.byteControl_InactiveBrightness.Valid = false;
			this.byteControl_InactiveBrightness.ValidEnable = false;
			this.byteControl_InactiveBrightness.Wert = ((byte)(0));
			// 
			// btn_QueryInactiveBrightness
			// 
			this.btn_QueryInactiveBrightness.Location = new System.Drawing.Point(18, 70);
			this.btn_QueryInactiveBrightness.Name = "btn_QueryInactiveBrightness";
			this.btn_QueryInactiveBrightness.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryInactiveBrightness.TabIndex = 90;
			this.btn_QueryInactiveBrightness.Text = "Inactive?";
			this.btn_QueryInactiveBrightness.Click += new System.EventHandler(this.btn_QueryInactiveBrightness_Click);
			// 
			// btn_SetInactiveBrightness
			// 
			this.btn_SetInactiveBrightness.Location = new System.Drawing.Point(212, 70);
			this.btn_SetInactiveBrightness.Name = "btn_SetInactiveBrightness";
			this.btn_SetInactiveBrightness.Size = new System.Drawing.Size(106, 21);
			this.btn_SetInactiveBrightness.TabIndex = 91;
			this.btn_SetInactiveBrightness.Text = "-->  Inactive";
			this.btn_SetInactiveBrightness.Click += new System.EventHandler(this.btn_SetInactiveBrightness_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label1.Location = new System.Drawing.Point(14, 74);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(308, 12);
			this.label1.TabIndex = 92;
			// 
			// btn_QueryActiveBrightness
			// 
			this.btn_QueryActiveBrightness.Location = new System.Drawing.Point(17, 35);
			this.btn_QueryActiveBrightness.Name = "btn_QueryActiveBrightness";
			this.btn_QueryActiveBrightness.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryActiveBrightness.TabIndex = 86;
			this.btn_QueryActiveBrightness.Text = "Active?";
			this.btn_QueryActiveBrightness.Click += new System.EventHandler(this.btn_QueryActiveBrightness_Click);
			// 
			// btn_SetActiveBrightness
			// 
			this.btn_SetActiveBrightness.Location = new System.Drawing.Point(211, 35);
			this.btn_SetActiveBrightness.Name = "btn_SetActiveBrightness";
			this.btn_SetActiveBrightness.Size = new System.Drawing.Size(106, 21);
			this.btn_SetActiveBrightness.TabIndex = 87;
			this.btn_SetActiveBrightness.Text = "-->  Active";
			this.btn_SetActiveBrightness.Click += new System.EventHandler(this.btn_SetActiveBrightness_Click);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label8.Location = new System.Drawing.Point(13, 39);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(308, 12);
			this.label8.TabIndex = 88;
			// 
			// tabPage_Sound
			// 
			this.tabPage_Sound.Controls.Add(this.groupBox6);
			this.tabPage_Sound.Controls.Add(this.groupBox7);
			this.tabPage_Sound.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Sound.Margin = new System.Windows.Forms.Padding(2);
			this.tabPage_Sound.Name = "tabPage_Sound";
			this.tabPage_Sound.Padding = new System.Windows.Forms.Padding(2);
			this.tabPage_Sound.Size = new System.Drawing.Size(346, 391);
			this.tabPage_Sound.TabIndex = 3;
			this.tabPage_Sound.Text = "Sound";
			this.tabPage_Sound.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.byteControl_Pitch);
			this.groupBox6.Controls.Add(this.btn_QueryActivePitch);
			this.groupBox6.Controls.Add(this.btn_SetActivePitch);
			this.groupBox6.Controls.Add(this.label13);
			this.groupBox6.Location = new System.Drawing.Point(3, 84);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(336, 75);
			this.groupBox6.TabIndex = 177;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Pitch";
			// 
			// byteControl_Pitch
			// 
			this.byteControl_Pitch.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Pitch.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Pitch.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Pitch.DefaultWert = ((byte)(0));
			this.byteControl_Pitch.IgnoreInvalidValues = false;
			this.byteControl_Pitch.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Pitch.InputMask = false;
			this.byteControl_Pitch.InputMaskEnable = false;
			this.byteControl_Pitch.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Pitch.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Pitch.Location = new System.Drawing.Point(129, 36);
			this.byteControl_Pitch.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Pitch.MaxWert = ((byte)(255));
			this.byteControl_Pitch.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Pitch.MinWert = ((byte)(0));
			this.byteControl_Pitch.Name = "byteControl_Pitch";
			this.byteControl_Pitch.ReadOnly = false;
			this.byteControl_Pitch.ShowDisableForMask = false;
			this.byteControl_Pitch.ShowInvalid = false;
			this.byteControl_Pitch.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Pitch.StartWithOne = false;
			this.byteControl_Pitch.TabIndex = 89;
			this.byteControl_Pitch.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Pitch.Valid = false;
			this.byteControl_Pitch.ValidEnable = false;
			this.byteControl_Pitch.Wert = ((byte)(0));
			// 
			// btn_QueryActivePitch
			// 
			this.btn_QueryActivePitch.Location = new System.Drawing.Point(17, 35);
			this.btn_QueryActivePitch.Name = "btn_QueryActivePitch";
			this.btn_QueryActivePitch.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryActivePitch.TabIndex = 86;
			this.btn_QueryActivePitch.Text = "Active?";
			this.btn_QueryActivePitch.Click += new System.EventHandler(this.btn_QueryActivePitch_Click);
			// 
			// btn_SetActivePitch
			// 
			this.btn_SetActivePitch.Location = new System.Drawing.Point(211, 35);
			this.btn_SetActivePitch.Name = "btn_SetActivePitch";
			this.btn_SetActivePitch.Size = new System.Drawing.Size(106, 21);
			this.btn_SetActivePitch.TabIndex = 87;
			this.btn_SetActivePitch.Text = "-->  Active";
			this.btn_SetActivePitch.Click += new System.EventHandler(this.btn_SetActivePitch_Click);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label13.Location = new System.Drawing.Point(13, 39);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(308, 12);
			this.label13.TabIndex = 88;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.byteControl_Volume);
			this.groupBox7.Controls.Add(this.btn_QueryActiveVolume);
			this.groupBox7.Controls.Add(this.btn_SetActiveVolume);
			this.groupBox7.Controls.Add(this.label16);
			this.groupBox7.Location = new System.Drawing.Point(3, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(336, 72);
			this.groupBox7.TabIndex = 176;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Volume";
			// 
			// byteControl_Volume
			// 
			this.byteControl_Volume.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Volume.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Volume.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Volume.DefaultWert = ((byte)(0));
			this.byteControl_Volume.IgnoreInvalidValues = false;
			this.byteControl_Volume.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Volume.InputMask = false;
			this.byteControl_Volume.InputMaskEnable = false;
			this.byteControl_Volume.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Volume.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Volume.Location = new System.Drawing.Point(129, 36);
			this.byteControl_Volume.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Volume.MaxWert = ((byte)(255));
			this.byteControl_Volume.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Volume.MinWert = ((byte)(0));
			this.byteControl_Volume.Name = "byteControl_Volume";
			this.byteControl_Volume.ReadOnly = false;
			this.byteControl_Volume.ShowDisableForMask = false;
			this.byteControl_Volume.ShowInvalid = false;
			this.byteControl_Volume.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Volume.StartWithOne = false;
			this.byteControl_Volume.TabIndex = 89;
			this.byteControl_Volume.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Volume.Valid = false;
			this.byteControl_Volume.ValidEnable = false;
			this.byteControl_Volume.Wert = ((byte)(0));
			// 
			// btn_QueryActiveVolume
			// 
			this.btn_QueryActiveVolume.Location = new System.Drawing.Point(17, 35);
			this.btn_QueryActiveVolume.Name = "btn_QueryActiveVolume";
			this.btn_QueryActiveVolume.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryActiveVolume.TabIndex = 86;
			this.btn_QueryActiveVolume.Text = "Active?";
			this.btn_QueryActiveVolume.Click += new System.EventHandler(this.btn_QueryActiveVolumen_Click);
			// 
			// btn_SetActiveVolume
			// 
			this.btn_SetActiveVolume.Location = new System.Drawing.Point(211, 35);
			this.btn_SetActiveVolume.Name = "btn_SetActiveVolume";
			this.btn_SetActiveVolume.Size = new System.Drawing.Size(106, 21);
			this.btn_SetActiveVolume.TabIndex = 87;
			this.btn_SetActiveVolume.Text = "-->  Active";
			this.btn_SetActiveVolume.Click += new System.EventHandler(this.btn_SetActiveVolumen_Click);
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label16.Location = new System.Drawing.Point(13, 39);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(308, 12);
			this.label16.TabIndex = 88;
			// 
			// tabPage_Capability
			// 
			this.tabPage_Capability.Controls.Add(this.groupBox1);
			this.tabPage_Capability.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Capability.Name = "tabPage_Capability";
			this.tabPage_Capability.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Capability.Size = new System.Drawing.Size(346, 391);
			this.tabPage_Capability.TabIndex = 1;
			this.tabPage_Capability.Text = "Capability";
			this.tabPage_Capability.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.check_Capability_7);
			this.groupBox1.Controls.Add(this.check_Capability_6);
			this.groupBox1.Controls.Add(this.check_Capability_5);
			this.groupBox1.Controls.Add(this.check_Capability_4);
			this.groupBox1.Controls.Add(this.check_Capability_3);
			this.groupBox1.Controls.Add(this.check_Capability_2);
			this.groupBox1.Controls.Add(this.check_Capability_1);
			this.groupBox1.Controls.Add(this.check_Capability_0);
			this.groupBox1.Controls.Add(this.btn_QueryCapability);
			this.groupBox1.Location = new System.Drawing.Point(4, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 212);
			this.groupBox1.TabIndex = 158;
			this.groupBox1.TabStop = false;
			// 
			// check_Capability_7
			// 
			this.check_Capability_7.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_7.Location = new System.Drawing.Point(8, 184);
			this.check_Capability_7.Name = "check_Capability_7";
			this.check_Capability_7.Size = new System.Drawing.Size(308, 20);
			this.check_Capability_7.TabIndex = 136;
			this.check_Capability_7.Text = "reserved";
			this.check_Capability_7.UseVisualStyleBackColor = false;
			// 
			// check_Capability_6
			// 
			this.check_Capability_6.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_6.Location = new System.Drawing.Point(8, 164);
			this.check_Capability_6.Name = "check_Capability_6";
			this.check_Capability_6.Size = new System.Drawing.Size(308, 20);
			this.check_Capability_6.TabIndex = 135;
			this.check_Capability_6.Text = "reserved";
			this.check_Capability_6.UseVisualStyleBackColor = false;
			// 
			// check_Capability_5
			// 
			this.check_Capability_5.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_5.Location = new System.Drawing.Point(8, 144);
			this.check_Capability_5.Name = "check_Capability_5";
			this.check_Capability_5.Size = new System.Drawing.Size(308, 20);
			this.check_Capability_5.TabIndex = 134;
			this.check_Capability_5.Text = "Feedback pitch supported";
			this.check_Capability_5.UseVisualStyleBackColor = false;
			// 
			// check_Capability_4
			// 
			this.check_Capability_4.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_4.Location = new System.Drawing.Point(8, 124);
			this.check_Capability_4.Name = "check_Capability_4";
			this.check_Capability_4.Size = new System.Drawing.Size(308, 20);
			this.check_Capability_4.TabIndex = 133;
			this.check_Capability_4.Text = "Feedback volume supported ";
			this.check_Capability_4.UseVisualStyleBackColor = false;
			// 
			// check_Capability_3
			// 
			this.check_Capability_3.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_3.Location = new System.Drawing.Point(8, 100);
			this.check_Capability_3.Name = "check_Capability_3";
			this.check_Capability_3.Size = new System.Drawing.Size(203, 20);
			this.check_Capability_3.TabIndex = 132;
			this.check_Capability_3.Text = "Audible feedback supported";
			this.check_Capability_3.UseVisualStyleBackColor = false;
			// 
			// check_Capability_2
			// 
			this.check_Capability_2.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_2.Location = new System.Drawing.Point(8, 80);
			this.check_Capability_2.Name = "check_Capability_2";
			this.check_Capability_2.Size = new System.Drawing.Size(178, 20);
			this.check_Capability_2.TabIndex = 131;
			this.check_Capability_2.Text = "Feedback colour supported";
			this.check_Capability_2.UseVisualStyleBackColor = false;
			// 
			// check_Capability_1
			// 
			this.check_Capability_1.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_1.Location = new System.Drawing.Point(8, 60);
			this.check_Capability_1.Name = "check_Capability_1";
			this.check_Capability_1.Size = new System.Drawing.Size(203, 20);
			this.check_Capability_1.TabIndex = 130;
			this.check_Capability_1.Text = "Feedback brightness supported ";
			this.check_Capability_1.UseVisualStyleBackColor = false;
			// 
			// check_Capability_0
			// 
			this.check_Capability_0.BackColor = System.Drawing.Color.Transparent;
			this.check_Capability_0.Location = new System.Drawing.Point(8, 40);
			this.check_Capability_0.Name = "check_Capability_0";
			this.check_Capability_0.Size = new System.Drawing.Size(212, 20);
			this.check_Capability_0.TabIndex = 129;
			this.check_Capability_0.Text = "Visible feedback supported";
			this.check_Capability_0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryCapability
			// 
			this.btn_QueryCapability.Location = new System.Drawing.Point(8, 12);
			this.btn_QueryCapability.Name = "btn_QueryCapability";
			this.btn_QueryCapability.Size = new System.Drawing.Size(132, 21);
			this.btn_QueryCapability.TabIndex = 126;
			this.btn_QueryCapability.Text = "Query Capability";
			this.btn_QueryCapability.Click += new System.EventHandler(this.btn_QueryFeedbackCapability_Click);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.button1);
			this.groupBox10.Controls.Add(this.label3);
			this.groupBox10.Location = new System.Drawing.Point(4, 264);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(336, 64);
			this.groupBox10.TabIndex = 174;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Diming Curve";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(16, 20);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 21);
			this.button1.TabIndex = 81;
			this.button1.Text = "Dimming Curve?";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label3.Location = new System.Drawing.Point(14, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(308, 12);
			this.label3.TabIndex = 80;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.decIntControl1);
			this.groupBox11.Controls.Add(this.label4);
			this.groupBox11.Controls.Add(this.button2);
			this.groupBox11.Controls.Add(this.label5);
			this.groupBox11.Controls.Add(this.decIntControl2);
			this.groupBox11.Controls.Add(this.label6);
			this.groupBox11.Controls.Add(this.button3);
			this.groupBox11.Controls.Add(this.button4);
			this.groupBox11.Controls.Add(this.label7);
			this.groupBox11.Location = new System.Drawing.Point(4, 148);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(336, 108);
			this.groupBox11.TabIndex = 173;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Fast Fade Time";
			// 
			// decIntControl1
			// 
			this.decIntControl1.DefaultWert = ((byte)(0));
			this.decIntControl1.Dtr1 = ((byte)(27));
			this.decIntControl1.Dtr2 = ((byte)(0));
			this.decIntControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.decIntControl1.InputMask = true;
			this.decIntControl1.InputMaskEnable = true;
			this.decIntControl1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.decIntControl1.Location = new System.Drawing.Point(122, 72);
			this.decIntControl1.MaximumSize = new System.Drawing.Size(300, 20);
			this.decIntControl1.MaxWert = ((byte)(27));
			this.decIntControl1.MinimumSize = new System.Drawing.Size(20, 20);
			this.decIntControl1.MinWert = ((byte)(0));
			this.decIntControl1.Name = "decIntControl1";
			this.decIntControl1.ReadOnly = false;
			this.decIntControl1.Size = new System.Drawing.Size(28, 20);
			this.decIntControl1.TabIndex = 82;
			this.decIntControl1.TextBackColor = System.Drawing.Color.White;
			this.decIntControl1.Wert = ((byte)(27));
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label4.Location = new System.Drawing.Point(154, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(52, 20);
			this.label4.TabIndex = 84;
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(16, 72);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(100, 21);
			this.button2.TabIndex = 81;
			this.button2.Text = "Min Time?";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label5.Location = new System.Drawing.Point(12, 76);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 12);
			this.label5.TabIndex = 83;
			// 
			// decIntControl2
			// 
			this.decIntControl2.DefaultWert = ((byte)(0));
			this.decIntControl2.Dtr1 = ((byte)(27));
			this.decIntControl2.Dtr2 = ((byte)(0));
			this.decIntControl2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.decIntControl2.InputMask = true;
			this.decIntControl2.InputMaskEnable = true;
			this.decIntControl2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.decIntControl2.Location = new System.Drawing.Point(122, 40);
			this.decIntControl2.MaximumSize = new System.Drawing.Size(300, 20);
			this.decIntControl2.MaxWert = ((byte)(27));
			this.decIntControl2.MinimumSize = new System.Drawing.Size(20, 20);
			this.decIntControl2.MinWert = ((byte)(0));
			this.decIntControl2.Name = "decIntControl2";
			this.decIntControl2.ReadOnly = false;
			this.decIntControl2.Size = new System.Drawing.Size(28, 20);
			this.decIntControl2.TabIndex = 77;
			this.decIntControl2.TextBackColor = System.Drawing.Color.White;
			this.decIntControl2.Wert = ((byte)(27));
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label6.Location = new System.Drawing.Point(154, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 20);
			this.label6.TabIndex = 80;
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(16, 40);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(100, 21);
			this.button3.TabIndex = 76;
			this.button3.Text = "Fast Fade Time?";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(210, 40);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(106, 21);
			this.button4.TabIndex = 78;
			this.button4.Text = "-->  Fast Fade Time";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label7.Location = new System.Drawing.Point(12, 44);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(308, 12);
			this.label7.TabIndex = 79;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.jaNeinControl1);
			this.groupBox12.Controls.Add(this.button5);
			this.groupBox12.Controls.Add(this.button6);
			this.groupBox12.Controls.Add(this.button7);
			this.groupBox12.Location = new System.Drawing.Point(4, 64);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(336, 80);
			this.groupBox12.TabIndex = 172;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Current Protector";
			// 
			// jaNeinControl1
			// 
			this.jaNeinControl1.Location = new System.Drawing.Point(280, 20);
			this.jaNeinControl1.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl1.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl1.Name = "jaNeinControl1";
			this.jaNeinControl1.Size = new System.Drawing.Size(40, 21);
			this.jaNeinControl1.TabIndex = 191;
			this.jaNeinControl1.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl1.Valid = false;
			this.jaNeinControl1.ValidEnable = false;
			this.jaNeinControl1.Wert = false;
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(12, 48);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(96, 21);
			this.button5.TabIndex = 115;
			this.button5.Text = "Disable";
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(132, 20);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(144, 22);
			this.button6.TabIndex = 190;
			this.button6.Text = "Protector Enabled?";
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(12, 20);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(96, 21);
			this.button7.TabIndex = 58;
			this.button7.Text = "Enable";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.button8);
			this.groupBox13.Controls.Add(this.button9);
			this.groupBox13.Controls.Add(this.jaNeinControl2);
			this.groupBox13.Location = new System.Drawing.Point(4, 8);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(336, 52);
			this.groupBox13.TabIndex = 171;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "System Power";
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(16, 20);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(96, 21);
			this.button8.TabIndex = 58;
			this.button8.Text = "Reference";
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(136, 20);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(144, 22);
			this.button9.TabIndex = 188;
			this.button9.Text = "Reference Running?";
			// 
			// jaNeinControl2
			// 
			this.jaNeinControl2.Location = new System.Drawing.Point(284, 20);
			this.jaNeinControl2.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl2.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl2.Name = "jaNeinControl2";
			this.jaNeinControl2.Size = new System.Drawing.Size(40, 21);
			this.jaNeinControl2.TabIndex = 189;
			this.jaNeinControl2.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl2.Valid = false;
			this.jaNeinControl2.ValidEnable = false;
			this.jaNeinControl2.Wert = false;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.button10);
			this.groupBox14.Controls.Add(this.byteControl1);
			this.groupBox14.Location = new System.Drawing.Point(4, 332);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(112, 72);
			this.groupBox14.TabIndex = 170;
			this.groupBox14.TabStop = false;
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(8, 16);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(96, 21);
			this.button10.TabIndex = 128;
			this.button10.Text = "Query Version";
			// 
			// byteControl1
			// 
			this.byteControl1.BackColor = System.Drawing.Color.Transparent;
			this.byteControl1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl1.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl1.DefaultWert = ((byte)(0));
			this.byteControl1.IgnoreInvalidValues = false;
			this.byteControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl1.InputMask = false;
			this.byteControl1.InputMaskEnable = false;
			this.byteControl1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl1.Location = new System.Drawing.Point(36, 44);
			this.byteControl1.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl1.MaxWert = ((byte)(255));
			this.byteControl1.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl1.MinWert = ((byte)(0));
			this.byteControl1.Name = "byteControl1";
			this.byteControl1.ReadOnly = true;
			this.byteControl1.ShowDisableForMask = false;
			this.byteControl1.ShowInvalid = false;
			this.byteControl1.Size = new System.Drawing.Size(44, 20);
			this.byteControl1.StartWithOne = false;
			this.byteControl1.TabIndex = 174;
			this.byteControl1.TextBackColor = System.Drawing.Color.White;
			this.byteControl1.Valid = false;
			this.byteControl1.ValidEnable = false;
			this.byteControl1.Wert = ((byte)(0));
			// 
			// byteControl_ActiveBrightness
			// 
			this.byteControl_ActiveBrightness.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_ActiveBrightness.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_ActiveBrightness.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_ActiveBrightness.DefaultWert = ((byte)(0));
			this.byteControl_ActiveBrightness.IgnoreInvalidValues = false;
			this.byteControl_ActiveBrightness.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_ActiveBrightness.InputMask = false;
			this.byteControl_ActiveBrightness.InputMaskEnable = false;
			this.byteControl_ActiveBrightness.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_ActiveBrightness.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_ActiveBrightness.Location = new System.Drawing.Point(129, 35);
			this.byteControl_ActiveBrightness.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ActiveBrightness.MaxWert = ((byte)(255));
			this.byteControl_ActiveBrightness.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ActiveBrightness.MinWert = ((byte)(0));
			this.byteControl_ActiveBrightness.Name = "byteControl_ActiveBrightness";
			this.byteControl_ActiveBrightness.ReadOnly = false;
			this.byteControl_ActiveBrightness.ShowDisableForMask = false;
			this.byteControl_ActiveBrightness.ShowInvalid = false;
			this.byteControl_ActiveBrightness.Size = new System.Drawing.Size(76, 20);
			this.byteControl_ActiveBrightness.StartWithOne = false;
			this.byteControl_ActiveBrightness.TabIndex = 176;
			this.byteControl_ActiveBrightness.TextBackColor = System.Drawing.Color.White;
			this.byteControl_ActiveBrightness.Valid = false;
			this.byteControl_ActiveBrightness.ValidEnable = false;
			this.byteControl_ActiveBrightness.Wert = ((byte)(0));
			// 
			// Part332ControlDeviceTerimalControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "Part332ControlDeviceTerimalControl";
			this.Size = new System.Drawing.Size(354, 466);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_General.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.tabPage_Light.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabPage_Sound.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.tabPage_Capability.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
