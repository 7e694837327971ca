/*
 * Reads and writes the report timer and deadtime timer, and reads the switch position, of one
 * instance of the device chosen in the selector. Query clears the target field, sends one frame
 * addressed by selector.HighByteEins and the instance byte, and DlgQuery writes the reply into the
 * ByteControl that rode along as the frame's tag. Set sends the field's value in a value frame,
 * then the set opcode twice. The host must assign Selector, InstanceByteControl and
 * DaliPortContainer before any button is used, because Query and Set read all three.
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
	/// Part 302 (absolute input) page: report and deadtime timer, switch position. The opcodes are
	/// the ones ControlInstance302 uses (set 0x10/0x11 after the value frame 0xC1 0x30, queries 0x1D-0x1F).
	/// </summary>
	public partial class Part302ControlDeviceTerimalControl : UserControl
	{
		/// <summary>
		/// Shared by Query and Set; set only through the public properties below.
		/// </summary>
		private HighByteControl2 selector;
		private InstanceByteControl instanceByteControl;
		private DaliPortContainer daliPortContainer;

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

		public Part302ControlDeviceTerimalControl()
		{
			this.InitializeComponent();
			// All three fields start empty, so nothing is shown until a device has been read.
			byteControl_ReportTimer.Clear();
			byteControl_DeadtimeTimer.Clear();
			byteControl_Switch.Clear();
		}

		/// <summary>
		/// Sequence results are ignored here; only the per-frame reply handler DlgQuery updates the
		/// page.
		/// </summary>
		public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
		{
		}

		private void Query(ByteControl parControl, byte parOpcode)
		{
			// Cleared first, so a value left from an earlier read is never taken for the new
			// reply.
			parControl.Clear();
			DaliSequence sequence = new DaliSequence(DaliSequenceResult);
			// Passing the target control as the tag lets one DlgQuery serve all three queries.
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, parOpcode, DlgQuery, parControl);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Casts the tag back to ByteControl, so it only fits frames added by Query with a
		/// ByteControl tag.
		/// </summary>
		public void DlgQuery(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			((ByteControl)tag).SetReplay(replyType, replyValue);
		}

		private void Set(ByteControl parControl, byte parOpcode)
		{
			DaliSequence sequence = new DaliSequence(DaliSequenceResult);
			// The value frame first, then the set command twice (configuration commands act on a repeat).
			sequence.AddThreeByteCommand(0xC1, 0x30, parControl.Wert);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, parOpcode);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, parOpcode);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_QueryReportTimer_Click(object sender, EventArgs e) { Query(byteControl_ReportTimer, 0x1E); }

		private void btn_SetReportTimer_Click(object sender, EventArgs e) { Set(byteControl_ReportTimer, 0x10); }

		private void btn_QueryDeadtimeTimer_Click(object sender, EventArgs e) { Query(byteControl_DeadtimeTimer, 0x1D); }

		private void btn_SetDeadtimeTimer_Click(object sender, EventArgs e) { Set(byteControl_DeadtimeTimer, 0x11); }

		private void btn_QuerySwitch_Click(object sender, EventArgs e) { Query(byteControl_Switch, 0x1F); }
	}
}
