/*
 * Provides a tabbed panel for reading and writing a DALI device's switch thresholds, error
 * hold-off time and referencing, and for reading its feature, status, type and version bytes. Each
 * button handler follows the same path: it blanks the matching display, builds a DaliSequence with
 * the device-type prefix, appends the device command addressed through selector.HighByteEins, and
 * hands the sequence to selector for sending on daliPortContainer. Query commands carry a Dlg*
 * reply delegate that later writes the returned byte or reply type into the display. Store
 * commands take the value from the edit control and attach no reply delegate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using Common;
using DaliCommunication;
using DaliCommunication.Controls;

namespace DaliControlGear
{
	/// <summary>
	/// Selector and DaliPortContainer must both be assigned before any button is clicked, because
	/// every handler dereferences them without a null check.
	/// </summary>
	public class ConsolePart208Control : UserControl
	{
		/// <summary>
		/// Data byte sent with command byte 0xc1 at the start of every sequence in this class, so
		/// each following command is read for this device type.
		/// </summary>
		private const byte conDeviceType = 7;

		#region Selector

		/// <summary>
		/// Supplies the address byte (HighByteEins) for every device command and performs the
		/// actual send, so it decides which gear each button reaches.
		/// </summary>
		private HighByteControl2 selector; public HighByteControl2 Selector { get { return selector; } set { selector = value; } }

		#endregion
		#region DaliPort

		/// <summary>
		/// Port holder passed on unchanged to selector.SendDaliSequence; it is never read in this
		/// class.
		/// </summary>
		private DaliPortContainer daliPortContainer; public DaliPortContainer DaliPortContainer { get { return daliPortContainer; } set { daliPortContainer = value; } }

		#endregion

		#region Designer

		/// <summary>
		/// Filled in only by designer code; Dispose releases it when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;

		private Button btn_QueryVersion;
		private Common.Controls.ByteControl byteControl_Version;
		private Label label42;
		private GroupBox groupBox16;
		private Common.Controls.ByteControl byteControl_UpThresholdOff;
		private Common.Controls.ByteControl byteControl_UpThresholdOn;
		private Button btn_StoreUpThresholdOff;
		private Button btn_QueryUpThresholdOff;
		private Button btn_StoreUpThresholdOn;
		private Button btn_QueryUpThresholdOn;
		private Label label29;
		private Label label40;
		private GroupBox groupBox1;
		private Common.Controls.ByteControl byteControl_DownThresholdOff;
		private Common.Controls.ByteControl byteControl_DownThresholdOn;
		private Button btn_StoreDownThresholdOff;
		private Button btn_QueryDownThresholdOff;
		private Button btn_StoreDownThresholdOn;
		private Button btn_QueryDownThresholdOn;
		private Label label1;
		private Label label2;
		private GroupBox groupBox2;
		private Button btn_Referencing;
		private Label label3;
		private GroupBox groupBox6;
		private Common.Controls.CheckBoxField check_Feature7;
		private Common.Controls.CheckBoxField check_Feature6;
		private Common.Controls.CheckBoxField check_Feature5;
		private Common.Controls.CheckBoxField check_Feature4;
		private Common.Controls.CheckBoxField check_Feature3;
		private Common.Controls.CheckBoxField check_Feature2;
		private Common.Controls.CheckBoxField check_Feature1;
		private Common.Controls.CheckBoxField check_Feature0;
		private Button btn_QueryFeatures;
		private TabPage tabPage3;
		private GroupBox groupBox3;
		private Common.Controls.CheckBoxField check_Status7;
		private Common.Controls.CheckBoxField check_Status6;
		private Common.Controls.CheckBoxField check_Status5;
		private Common.Controls.CheckBoxField check_Status4;
		private Common.Controls.CheckBoxField check_Status3;
		private Common.Controls.CheckBoxField check_Status2;
		private Common.Controls.CheckBoxField check_Status1;
		private Common.Controls.CheckBoxField check_Status0;
		private Button btn_QueryStatus;
		private GroupBox groupBox5;
		private Common.Controls.ByteControl byteControl_Time;
		private Button btn_QueryReferencingRunning;
		private Button btn_StoreTime;
		private Button btn_QueryTime;
		private Label label4;
		private Label label5;
		private TabPage tabPage4;
		private GroupBox groupBox4;
		private Button btn_QueryReferencingFailed;
		private Label label6;
		private Common.Controls.JaNeinControl jaNeinControl_ReferencingFailed;
		private Common.Controls.JaNeinControl jaNeinControl_ReferencingRunning;
		private Common.Controls.LabelControl labelControl_SwitchStatus;
		private TabPage tabPage5;
		private GroupBox groupBox7;
		private Common.Controls.CheckBoxField check_Type7;
		private Common.Controls.CheckBoxField check_Type6;
		private Common.Controls.CheckBoxField check_Type5;
		private Common.Controls.CheckBoxField check_Type4;
		private Common.Controls.CheckBoxField check_Type3;
		private Common.Controls.CheckBoxField check_Type2;
		private Common.Controls.CheckBoxField check_Type1;
		private Common.Controls.CheckBoxField check_Type0;
		private Button btn_QueryType;

		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent must run first, since every later line uses controls it creates.
		/// </summary>
		public ConsolePart208Control()
		{
			InitializeComponent();
			byteControl_UpThresholdOn.Clear();
			byteControl_UpThresholdOff.Clear();
			byteControl_DownThresholdOn.Clear();
			byteControl_DownThresholdOff.Clear();
			byteControl_Time.Clear();
			jaNeinControl_ReferencingRunning.Clear();
			jaNeinControl_ReferencingFailed.Clear();
			// A zero byte clears all eight feature check boxes; status and type are reset the same
			// way below.
			UpdateFeatureBits(0x00);
			UpdateStatusBits(0x00);
			// UpdateStatusBits(0x00) has just set the label to "Up Switch-On", because bits 2 and
			// 3 of zero decode to case 0, so the label is blanked again here.
			labelControl_SwitchStatus.Text = "";
			byteControl_Version.Clear();
			UpdateTypeBits(0x00);
		}

		#endregion

		#region Events

		/// <summary>
		/// Every sequence built in this class passes this as its result handler, and its body is
		/// empty, so completion results are not acted on here.
		/// </summary>
		public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
		{
		}

		/// <summary>
		/// Called with false at the start of every handler; its body is empty.
		/// </summary>
		private void UpdateInfo(bool replyError)
		{
		}

		#region btn_QueryUpThresholdOn

		//---------------------------------------------------------------------------
		private void btn_QueryUpThresholdOn_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Cleared before sending so a value left from an earlier query is not shown if no
			// reply arrives.
			byteControl_UpThresholdOn.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			// The device-type prefix comes first and must stay directly ahead of the device
			// command it qualifies.
			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			// Only this command carries a reply delegate, so only its answer reaches
			// DlgUpThresholdOn.
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf2, new DaliSequenceReplyEventHandler(DlgUpThresholdOn));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		/// <summary>
		/// Invoked with the reply type and byte; SetReplay receives both, so a missing or invalid
		/// answer is handled by the control rather than here.
		/// </summary>
		public void DlgUpThresholdOn(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_UpThresholdOn.SetReplay(replyType, replyValue);
		}

		#endregion
		#region btn_StoreUpThresholdOn

		private void btn_StoreUpThresholdOn_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			// The typed byte is sent first under 0xa3, ahead of the device-type prefix and the
			// store command that follows.
			dsq.AddTwoByteCommand(0xa3, byteControl_UpThresholdOn.Wert, null);

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			// The store command is queued twice in a row because DALI configuration commands take
			// effect only when received twice; removing one copy would leave the setting
			// unchanged.
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe1, null);
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe1, null);
			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		#endregion
		#region btn_QueryUpThresholdOff

		//---------------------------------------------------------------------------
		private void btn_QueryUpThresholdOff_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Same flow as the up threshold-on query, with device command 0xf3 and its own
			// display.
			byteControl_UpThresholdOff.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf3, new DaliSequenceReplyEventHandler(DlgUpThresholdOff));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		public void DlgUpThresholdOff(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_UpThresholdOff.SetReplay(replyType, replyValue);
		}

		#endregion
		#region btn_StoreUpThresholdOff

		/// <summary>
		/// Same three steps as the up threshold-on store, with 0xe2 as the doubled command.
		/// </summary>
		private void btn_StoreUpThresholdOff_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xa3, byteControl_UpThresholdOff.Wert, null);

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe2, null);
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe2, null);
			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		#endregion
		#region btn_QueryDownThresholdOn

		//---------------------------------------------------------------------------
		private void btn_QueryDownThresholdOn_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Same flow as the other threshold queries, with command 0xf4.
			byteControl_DownThresholdOn.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf4, new DaliSequenceReplyEventHandler(DlgDownThresholdOn));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		public void DlgDownThresholdOn(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_DownThresholdOn.SetReplay(replyType, replyValue);
		}

		#endregion
		#region btn_StoreDownThresholdOn

		/// <summary>
		/// Stores the down threshold-on value with doubled command 0xe3.
		/// </summary>
		private void btn_StoreDownThresholdOn_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xa3, byteControl_DownThresholdOn.Wert, null);

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe3, null);
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe3, null);
			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		#endregion
		#region btn_QueryDownThresholdOff

		//---------------------------------------------------------------------------
		private void btn_QueryDownThresholdOff_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Queries the down threshold-off value with command 0xf5.
			byteControl_DownThresholdOff.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf5, new DaliSequenceReplyEventHandler(DlgDownThresholdOff));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		public void DlgDownThresholdOff(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_DownThresholdOff.SetReplay(replyType, replyValue);
		}

		#endregion
		#region btn_StoreDownThresholdOff

		/// <summary>
		/// Stores the down threshold-off value with doubled command 0xe4.
		/// </summary>
		private void btn_StoreDownThresholdOff_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xa3, byteControl_DownThresholdOff.Wert, null);

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe4, null);
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe4, null);
			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		#endregion
		#region btn_QueryTime

		//---------------------------------------------------------------------------
		private void btn_QueryTime_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Reads the error hold-off time with command 0xf6 into byteControl_Time.
			byteControl_Time.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf6, new DaliSequenceReplyEventHandler(DlgTime));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		public void DlgTime(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_Time.SetReplay(replyType, replyValue);
		}

		#endregion
		#region btn_StoreTime

		/// <summary>
		/// Stores the hold-off time entered in byteControl_Time with doubled command 0xe5.
		/// </summary>
		private void btn_StoreTime_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xa3, byteControl_Time.Wert, null);

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe5, null);
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe5, null);
			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		#endregion
		#region btn_Referencing

		//---------------------------------------------------------------------------
		private void btn_Referencing_Click(object sender, EventArgs e)
		{
			// No value is sent first: only the prefix and the doubled command 0xe0, and no display
			// is cleared or updated.
			UpdateInfo(false);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe0, null);
			dsq.AddTwoByteCommand(selector.HighByteEins, 0xe0, null);
			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		#endregion
		#region btn_QueryReferencingRunning

		//---------------------------------------------------------------------------
		private void btn_QueryReferencingRunning_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Clears the yes/no display, then asks with 0xf9; the reply delegate fills it in.
			jaNeinControl_ReferencingRunning.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf9, new DaliSequenceReplyEventHandler(DlgReferencingRunning));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		public void DlgReferencingRunning(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNeinControl_ReferencingRunning.SetReplay(replyType, replyValue);
		}

		#endregion
		#region btn_QueryReferencingFailed

		//---------------------------------------------------------------------------
		private void btn_QueryReferencingFailed_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Same as the running query, but with 0xfa and the failed display.
			jaNeinControl_ReferencingFailed.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xfa, new DaliSequenceReplyEventHandler(DlgReferencingFailed));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		public void DlgReferencingFailed(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNeinControl_ReferencingFailed.SetReplay(replyType, replyValue);
		}

		#endregion
		#region btn_QueryFeatures

		//---------------------------------------------------------------------------
		private void btn_QueryFeatures_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// All feature boxes are unchecked before sending, so they stay unchecked if no reply
			// comes.
			UpdateFeatureBits(0x00);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf0, new DaliSequenceReplyEventHandler(DlgFeatures));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		public void DlgFeatures(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			// Only a reply of type Value is decoded; any other reply type shows all bits cleared,
			// the same as a zero byte.
			if (replyType == TypeReply.Value)
			{
				UpdateFeatureBits(replyValue);
			}
			else
			{
				UpdateFeatureBits(0x00);
			}
		}

		/// <summary>
		/// Passes the same byte to all eight boxes with positions 0x00 through 0x07, one box per
		/// position.
		/// </summary>
		private void UpdateFeatureBits(byte value)
		{
			check_Feature0.SetField(value, 0x00);
			check_Feature1.SetField(value, 0x01);
			check_Feature2.SetField(value, 0x02);
			check_Feature3.SetField(value, 0x03);
			check_Feature4.SetField(value, 0x04);
			check_Feature5.SetField(value, 0x05);
			check_Feature6.SetField(value, 0x06);
			check_Feature7.SetField(value, 0x07);
		}

		#endregion
		#region btn_QueryStatus

		//---------------------------------------------------------------------------
		private void btn_QueryStatus_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			UpdateStatusBits(0x00);
			// Blanked after UpdateStatusBits(0x00), which would otherwise have set "Up Switch-On".
			labelControl_SwitchStatus.Text = "";

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf1, new DaliSequenceReplyEventHandler(DlgStatus));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		/// <summary>
		/// A Value reply sets both the check boxes and the label; any other reply type clears both.
		/// </summary>
		public void DlgStatus(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			if (replyType == TypeReply.Value)
			{
				UpdateStatusBits(replyValue);
			}
			else
			{
				UpdateStatusBits(0x00);
				// Needed because UpdateStatusBits(0x00) has just set "Up Switch-On".
				labelControl_SwitchStatus.Text = "";
			}
		}

		/// <summary>
		/// Sets the eight status boxes and then decodes bits 2 and 3 together into a switch-state
		/// text.
		/// </summary>
		private void UpdateStatusBits(byte value)
		{
			check_Status0.SetField(value, 0x00);
			check_Status1.SetField(value, 0x01);
			check_Status2.SetField(value, 0x02);
			check_Status3.SetField(value, 0x03);
			check_Status4.SetField(value, 0x04);
			check_Status5.SetField(value, 0x05);
			check_Status6.SetField(value, 0x06);
			check_Status7.SetField(value, 0x07);

			// Masks bits 2 and 3 and shifts them down, so the result is always 0 to 3; e.g. 0x08
			// gives 0x08 & 0x0c = 0x08, shifted to 2, which is "Down Switch-On".
			byte switchStatus = (byte)((value & 0x0c) >> 2);
			// The four cases cover every possible result, so any call to this method overwrites
			// the label.
			switch (switchStatus)
			{
				case 0x00:
					labelControl_SwitchStatus.Text = "Up Switch-On";
					break;

				case 0x01:
					labelControl_SwitchStatus.Text = "Up Switch-Off";
					break;

				case 0x02:
					labelControl_SwitchStatus.Text = "Down Switch-On";
					break;

				case 0x03:
					labelControl_SwitchStatus.Text = "Down Switch-Off";
					break;
			}
		}

		#endregion
		#region btn_QueryType

		//---------------------------------------------------------------------------
		private void btn_QueryType_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			UpdateTypeBits(0x00);

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xf7, new DaliSequenceReplyEventHandler(DlgType));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		/// <summary>
		/// Like DlgFeatures: only a Value reply is shown, and any other reply type clears all eight
		/// type boxes.
		/// </summary>
		public void DlgType(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			if (replyType == TypeReply.Value)
			{
				UpdateTypeBits(replyValue);
			}
			else
			{
				UpdateTypeBits(0x00);
			}
		}

		/// <summary>
		/// Same byte for all eight boxes, positions 0x00 to 0x07.
		/// </summary>
		private void UpdateTypeBits(byte value)
		{
			check_Type0.SetField(value, 0x00);
			check_Type1.SetField(value, 0x01);
			check_Type2.SetField(value, 0x02);
			check_Type3.SetField(value, 0x03);
			check_Type4.SetField(value, 0x04);
			check_Type5.SetField(value, 0x05);
			check_Type6.SetField(value, 0x06);
			check_Type7.SetField(value, 0x07);
		}

		#endregion
		#region btn_QueryVersion

		//---------------------------------------------------------------------------
		private void btn_QueryVersion_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// byteControl_Version is read-only, so it is filled only by the reply to 0xff.
			byteControl_Version.Clear();

			DaliSequence dsq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

			dsq.AddTwoByteCommand(0xc1, conDeviceType, null);

			dsq.AddTwoByteCommand(selector.HighByteEins, 0xff, new DaliSequenceReplyEventHandler(DlgVersion));

			selector.SendDaliSequence(daliPortContainer, dsq);
		}

		/// <summary>
		/// Hands the reply straight to the read-only version display.
		/// </summary>
		public void DlgVersion(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_Version.SetReplay(replyType, replyValue);
		}

		#endregion

		#endregion
		#region Dispose

		/// <summary>
		/// Disposes designer-held components only when called from Dispose(), not from the
		/// finalizer, then lets the base class release the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Designer generated code

		/// <summary>
		/// Builds five tab pages (configuration, features, status, version, type), lays out the
		/// controls and wires each button's Click to its handler; the constructor relies on every
		/// field being created here.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.byteControl_Time = new Common.Controls.ByteControl();
			this.btn_StoreTime = new System.Windows.Forms.Button();
			this.btn_QueryTime = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.jaNeinControl_ReferencingFailed = new Common.Controls.JaNeinControl();
			this.jaNeinControl_ReferencingRunning = new Common.Controls.JaNeinControl();
			this.btn_QueryReferencingFailed = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.btn_Referencing = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.btn_QueryReferencingRunning = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.byteControl_DownThresholdOff = new Common.Controls.ByteControl();
			this.byteControl_DownThresholdOn = new Common.Controls.ByteControl();
			this.btn_StoreDownThresholdOff = new System.Windows.Forms.Button();
			this.btn_QueryDownThresholdOff = new System.Windows.Forms.Button();
			this.btn_StoreDownThresholdOn = new System.Windows.Forms.Button();
			this.btn_QueryDownThresholdOn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.byteControl_UpThresholdOff = new Common.Controls.ByteControl();
			this.byteControl_UpThresholdOn = new Common.Controls.ByteControl();
			this.btn_StoreUpThresholdOff = new System.Windows.Forms.Button();
			this.btn_QueryUpThresholdOff = new System.Windows.Forms.Button();
			this.btn_StoreUpThresholdOn = new System.Windows.Forms.Button();
			this.btn_QueryUpThresholdOn = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.check_Feature7 = new Common.Controls.CheckBoxField();
			this.check_Feature6 = new Common.Controls.CheckBoxField();
			this.check_Feature5 = new Common.Controls.CheckBoxField();
			this.check_Feature4 = new Common.Controls.CheckBoxField();
			this.check_Feature3 = new Common.Controls.CheckBoxField();
			this.check_Feature2 = new Common.Controls.CheckBoxField();
			this.check_Feature1 = new Common.Controls.CheckBoxField();
			this.check_Feature0 = new Common.Controls.CheckBoxField();
			this.btn_QueryFeatures = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.labelControl_SwitchStatus = new Common.Controls.LabelControl();
			this.check_Status7 = new Common.Controls.CheckBoxField();
			this.check_Status6 = new Common.Controls.CheckBoxField();
			this.check_Status5 = new Common.Controls.CheckBoxField();
			this.check_Status4 = new Common.Controls.CheckBoxField();
			this.check_Status3 = new Common.Controls.CheckBoxField();
			this.check_Status2 = new Common.Controls.CheckBoxField();
			this.check_Status1 = new Common.Controls.CheckBoxField();
			this.check_Status0 = new Common.Controls.CheckBoxField();
			this.btn_QueryStatus = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btn_QueryVersion = new System.Windows.Forms.Button();
			this.byteControl_Version = new Common.Controls.ByteControl();
			this.label42 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.check_Type7 = new Common.Controls.CheckBoxField();
			this.check_Type6 = new Common.Controls.CheckBoxField();
			this.check_Type5 = new Common.Controls.CheckBoxField();
			this.check_Type4 = new Common.Controls.CheckBoxField();
			this.check_Type3 = new Common.Controls.CheckBoxField();
			this.check_Type2 = new Common.Controls.CheckBoxField();
			this.check_Type1 = new Common.Controls.CheckBoxField();
			this.check_Type0 = new Common.Controls.CheckBoxField();
			this.btn_QueryType = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(360, 404);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox16);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(352, 378);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Configuration";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.byteControl_Time);
			this.groupBox5.Controls.Add(this.btn_StoreTime);
			this.groupBox5.Controls.Add(this.btn_QueryTime);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Location = new System.Drawing.Point(5, 185);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(339, 59);
			this.groupBox5.TabIndex = 136;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Error Hold-Off Time";
			// 
			// byteControl_Time
			// 
			this.byteControl_Time.DefaultWert = 0;
			this.byteControl_Time.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Time.InputMask = true;
			this.byteControl_Time.InputMaskEnable = true;
			this.byteControl_Time.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Time.Location = new System.Drawing.Point(124, 20);
			this.byteControl_Time.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Time.MaxWert = ((byte)(255));
			this.byteControl_Time.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Time.MinWert = ((byte)(0));
			this.byteControl_Time.Name = "byteControl_Time";
			this.byteControl_Time.ReadOnly = false;
			this.byteControl_Time.ShowInvalid = false;
			this.byteControl_Time.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Time.TabIndex = 1;
			this.byteControl_Time.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Time.Valid = false;
			this.byteControl_Time.ValidEnable = false;
			this.byteControl_Time.Wert = ((byte)(0));
			// 
			// btn_StoreTime
			// 
			this.btn_StoreTime.Location = new System.Drawing.Point(216, 20);
			this.btn_StoreTime.Name = "btn_StoreTime";
			this.btn_StoreTime.Size = new System.Drawing.Size(108, 21);
			this.btn_StoreTime.TabIndex = 2;
			this.btn_StoreTime.Text = "--> Time";
			this.btn_StoreTime.Click += new System.EventHandler(this.btn_StoreTime_Click);
			// 
			// btn_QueryTime
			// 
			this.btn_QueryTime.Location = new System.Drawing.Point(8, 20);
			this.btn_QueryTime.Name = "btn_QueryTime";
			this.btn_QueryTime.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryTime.TabIndex = 0;
			this.btn_QueryTime.Text = "Time?";
			this.btn_QueryTime.Click += new System.EventHandler(this.btn_QueryTime_Click);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label4.Location = new System.Drawing.Point(4, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(324, 12);
			this.label4.TabIndex = 103;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.jaNeinControl_ReferencingFailed);
			this.groupBox2.Controls.Add(this.jaNeinControl_ReferencingRunning);
			this.groupBox2.Controls.Add(this.btn_QueryReferencingFailed);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.btn_Referencing);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.btn_QueryReferencingRunning);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(4, 252);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(340, 116);
			this.groupBox2.TabIndex = 135;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Referencing";
			// 
			// jaNeinControl_ReferencingFailed
			// 
			this.jaNeinControl_ReferencingFailed.Location = new System.Drawing.Point(124, 84);
			this.jaNeinControl_ReferencingFailed.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl_ReferencingFailed.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl_ReferencingFailed.Name = "jaNeinControl_ReferencingFailed";
			this.jaNeinControl_ReferencingFailed.Size = new System.Drawing.Size(76, 21);
			this.jaNeinControl_ReferencingFailed.TabIndex = 113;
			this.jaNeinControl_ReferencingFailed.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl_ReferencingFailed.Valid = false;
			this.jaNeinControl_ReferencingFailed.ValidEnable = false;
			this.jaNeinControl_ReferencingFailed.Wert = false;
			// 
			// jaNeinControl_ReferencingRunning
			// 
			this.jaNeinControl_ReferencingRunning.Location = new System.Drawing.Point(124, 52);
			this.jaNeinControl_ReferencingRunning.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl_ReferencingRunning.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl_ReferencingRunning.Name = "jaNeinControl_ReferencingRunning";
			this.jaNeinControl_ReferencingRunning.Size = new System.Drawing.Size(76, 21);
			this.jaNeinControl_ReferencingRunning.TabIndex = 112;
			this.jaNeinControl_ReferencingRunning.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl_ReferencingRunning.Valid = false;
			this.jaNeinControl_ReferencingRunning.ValidEnable = false;
			this.jaNeinControl_ReferencingRunning.Wert = false;
			// 
			// btn_QueryReferencingFailed
			// 
			this.btn_QueryReferencingFailed.Location = new System.Drawing.Point(8, 84);
			this.btn_QueryReferencingFailed.Name = "btn_QueryReferencingFailed";
			this.btn_QueryReferencingFailed.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryReferencingFailed.TabIndex = 109;
			this.btn_QueryReferencingFailed.Text = "Failed?";
			this.btn_QueryReferencingFailed.Click += new System.EventHandler(this.btn_QueryReferencingFailed_Click);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label6.Location = new System.Drawing.Point(4, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(200, 12);
			this.label6.TabIndex = 111;
			// 
			// btn_Referencing
			// 
			this.btn_Referencing.Location = new System.Drawing.Point(8, 20);
			this.btn_Referencing.Name = "btn_Referencing";
			this.btn_Referencing.Size = new System.Drawing.Size(100, 21);
			this.btn_Referencing.TabIndex = 0;
			this.btn_Referencing.Text = "Referencing";
			this.btn_Referencing.Click += new System.EventHandler(this.btn_Referencing_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label3.Location = new System.Drawing.Point(4, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(108, 12);
			this.label3.TabIndex = 103;
			// 
			// btn_QueryReferencingRunning
			// 
			this.btn_QueryReferencingRunning.Location = new System.Drawing.Point(8, 52);
			this.btn_QueryReferencingRunning.Name = "btn_QueryReferencingRunning";
			this.btn_QueryReferencingRunning.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryReferencingRunning.TabIndex = 3;
			this.btn_QueryReferencingRunning.Text = "Running?";
			this.btn_QueryReferencingRunning.Click += new System.EventHandler(this.btn_QueryReferencingRunning_Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label5.Location = new System.Drawing.Point(4, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 12);
			this.label5.TabIndex = 108;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.byteControl_DownThresholdOff);
			this.groupBox1.Controls.Add(this.byteControl_DownThresholdOn);
			this.groupBox1.Controls.Add(this.btn_StoreDownThresholdOff);
			this.groupBox1.Controls.Add(this.btn_QueryDownThresholdOff);
			this.groupBox1.Controls.Add(this.btn_StoreDownThresholdOn);
			this.groupBox1.Controls.Add(this.btn_QueryDownThresholdOn);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(4, 100);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(340, 80);
			this.groupBox1.TabIndex = 134;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Down Switch Threshold";
			// 
			// byteControl_DownThresholdOff
			// 
			this.byteControl_DownThresholdOff.DefaultWert = 0;
			this.byteControl_DownThresholdOff.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_DownThresholdOff.InputMask = true;
			this.byteControl_DownThresholdOff.InputMaskEnable = true;
			this.byteControl_DownThresholdOff.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DownThresholdOff.Location = new System.Drawing.Point(124, 48);
			this.byteControl_DownThresholdOff.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DownThresholdOff.MaxWert = ((byte)(255));
			this.byteControl_DownThresholdOff.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DownThresholdOff.MinWert = ((byte)(0));
			this.byteControl_DownThresholdOff.Name = "byteControl_DownThresholdOff";
			this.byteControl_DownThresholdOff.ReadOnly = false;
			this.byteControl_DownThresholdOff.ShowInvalid = false;
			this.byteControl_DownThresholdOff.Size = new System.Drawing.Size(76, 20);
			this.byteControl_DownThresholdOff.TabIndex = 4;
			this.byteControl_DownThresholdOff.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DownThresholdOff.Valid = false;
			this.byteControl_DownThresholdOff.ValidEnable = false;
			this.byteControl_DownThresholdOff.Wert = ((byte)(0));
			// 
			// byteControl_DownThresholdOn
			// 
			this.byteControl_DownThresholdOn.DefaultWert = 0;
			this.byteControl_DownThresholdOn.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_DownThresholdOn.InputMask = true;
			this.byteControl_DownThresholdOn.InputMaskEnable = true;
			this.byteControl_DownThresholdOn.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DownThresholdOn.Location = new System.Drawing.Point(124, 20);
			this.byteControl_DownThresholdOn.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DownThresholdOn.MaxWert = ((byte)(255));
			this.byteControl_DownThresholdOn.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DownThresholdOn.MinWert = ((byte)(0));
			this.byteControl_DownThresholdOn.Name = "byteControl_DownThresholdOn";
			this.byteControl_DownThresholdOn.ReadOnly = false;
			this.byteControl_DownThresholdOn.ShowInvalid = false;
			this.byteControl_DownThresholdOn.Size = new System.Drawing.Size(76, 20);
			this.byteControl_DownThresholdOn.TabIndex = 1;
			this.byteControl_DownThresholdOn.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DownThresholdOn.Valid = false;
			this.byteControl_DownThresholdOn.ValidEnable = false;
			this.byteControl_DownThresholdOn.Wert = ((byte)(0));
			// 
			// btn_StoreDownThresholdOff
			// 
			this.btn_StoreDownThresholdOff.Location = new System.Drawing.Point(216, 48);
			this.btn_StoreDownThresholdOff.Name = "btn_StoreDownThresholdOff";
			this.btn_StoreDownThresholdOff.Size = new System.Drawing.Size(108, 21);
			this.btn_StoreDownThresholdOff.TabIndex = 5;
			this.btn_StoreDownThresholdOff.Text = "--> Threshold Off";
			this.btn_StoreDownThresholdOff.Click += new System.EventHandler(this.btn_StoreDownThresholdOff_Click);
			// 
			// btn_QueryDownThresholdOff
			// 
			this.btn_QueryDownThresholdOff.Location = new System.Drawing.Point(8, 48);
			this.btn_QueryDownThresholdOff.Name = "btn_QueryDownThresholdOff";
			this.btn_QueryDownThresholdOff.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryDownThresholdOff.TabIndex = 3;
			this.btn_QueryDownThresholdOff.Text = "Threshold Off?";
			this.btn_QueryDownThresholdOff.Click += new System.EventHandler(this.btn_QueryDownThresholdOff_Click);
			// 
			// btn_StoreDownThresholdOn
			// 
			this.btn_StoreDownThresholdOn.Location = new System.Drawing.Point(216, 20);
			this.btn_StoreDownThresholdOn.Name = "btn_StoreDownThresholdOn";
			this.btn_StoreDownThresholdOn.Size = new System.Drawing.Size(108, 21);
			this.btn_StoreDownThresholdOn.TabIndex = 2;
			this.btn_StoreDownThresholdOn.Text = "--> Threshold On";
			this.btn_StoreDownThresholdOn.Click += new System.EventHandler(this.btn_StoreDownThresholdOn_Click);
			// 
			// btn_QueryDownThresholdOn
			// 
			this.btn_QueryDownThresholdOn.Location = new System.Drawing.Point(8, 20);
			this.btn_QueryDownThresholdOn.Name = "btn_QueryDownThresholdOn";
			this.btn_QueryDownThresholdOn.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryDownThresholdOn.TabIndex = 0;
			this.btn_QueryDownThresholdOn.Text = "Threshold On?";
			this.btn_QueryDownThresholdOn.Click += new System.EventHandler(this.btn_QueryDownThresholdOn_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label1.Location = new System.Drawing.Point(4, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(324, 12);
			this.label1.TabIndex = 103;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label2.Location = new System.Drawing.Point(4, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(324, 12);
			this.label2.TabIndex = 108;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.byteControl_UpThresholdOff);
			this.groupBox16.Controls.Add(this.byteControl_UpThresholdOn);
			this.groupBox16.Controls.Add(this.btn_StoreUpThresholdOff);
			this.groupBox16.Controls.Add(this.btn_QueryUpThresholdOff);
			this.groupBox16.Controls.Add(this.btn_StoreUpThresholdOn);
			this.groupBox16.Controls.Add(this.btn_QueryUpThresholdOn);
			this.groupBox16.Controls.Add(this.label29);
			this.groupBox16.Controls.Add(this.label40);
			this.groupBox16.Location = new System.Drawing.Point(4, 12);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(340, 80);
			this.groupBox16.TabIndex = 133;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Up Switch Threshold";
			// 
			// byteControl_UpThresholdOff
			// 
			this.byteControl_UpThresholdOff.DefaultWert = 0;
			this.byteControl_UpThresholdOff.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_UpThresholdOff.InputMask = true;
			this.byteControl_UpThresholdOff.InputMaskEnable = true;
			this.byteControl_UpThresholdOff.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_UpThresholdOff.Location = new System.Drawing.Point(124, 48);
			this.byteControl_UpThresholdOff.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_UpThresholdOff.MaxWert = ((byte)(255));
			this.byteControl_UpThresholdOff.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_UpThresholdOff.MinWert = ((byte)(0));
			this.byteControl_UpThresholdOff.Name = "byteControl_UpThresholdOff";
			this.byteControl_UpThresholdOff.ReadOnly = false;
			this.byteControl_UpThresholdOff.ShowInvalid = false;
			this.byteControl_UpThresholdOff.Size = new System.Drawing.Size(76, 20);
			this.byteControl_UpThresholdOff.TabIndex = 4;
			this.byteControl_UpThresholdOff.TextBackColor = System.Drawing.Color.White;
			this.byteControl_UpThresholdOff.Valid = false;
			this.byteControl_UpThresholdOff.ValidEnable = false;
			this.byteControl_UpThresholdOff.Wert = ((byte)(0));
			// 
			// byteControl_UpThresholdOn
			// 
			this.byteControl_UpThresholdOn.DefaultWert = 0;
			this.byteControl_UpThresholdOn.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_UpThresholdOn.InputMask = true;
			this.byteControl_UpThresholdOn.InputMaskEnable = true;
			this.byteControl_UpThresholdOn.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_UpThresholdOn.Location = new System.Drawing.Point(124, 20);
			this.byteControl_UpThresholdOn.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_UpThresholdOn.MaxWert = ((byte)(255));
			this.byteControl_UpThresholdOn.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_UpThresholdOn.MinWert = ((byte)(0));
			this.byteControl_UpThresholdOn.Name = "byteControl_UpThresholdOn";
			this.byteControl_UpThresholdOn.ReadOnly = false;
			this.byteControl_UpThresholdOn.ShowInvalid = false;
			this.byteControl_UpThresholdOn.Size = new System.Drawing.Size(76, 20);
			this.byteControl_UpThresholdOn.TabIndex = 1;
			this.byteControl_UpThresholdOn.TextBackColor = System.Drawing.Color.White;
			this.byteControl_UpThresholdOn.Valid = false;
			this.byteControl_UpThresholdOn.ValidEnable = false;
			this.byteControl_UpThresholdOn.Wert = ((byte)(0));
			// 
			// btn_StoreUpThresholdOff
			// 
			this.btn_StoreUpThresholdOff.Location = new System.Drawing.Point(216, 48);
			this.btn_StoreUpThresholdOff.Name = "btn_StoreUpThresholdOff";
			this.btn_StoreUpThresholdOff.Size = new System.Drawing.Size(108, 21);
			this.btn_StoreUpThresholdOff.TabIndex = 5;
			this.btn_StoreUpThresholdOff.Text = "--> Threshold Off";
			this.btn_StoreUpThresholdOff.Click += new System.EventHandler(this.btn_StoreUpThresholdOff_Click);
			// 
			// btn_QueryUpThresholdOff
			// 
			this.btn_QueryUpThresholdOff.Location = new System.Drawing.Point(8, 48);
			this.btn_QueryUpThresholdOff.Name = "btn_QueryUpThresholdOff";
			this.btn_QueryUpThresholdOff.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryUpThresholdOff.TabIndex = 3;
			this.btn_QueryUpThresholdOff.Text = "Threshold Off?";
			this.btn_QueryUpThresholdOff.Click += new System.EventHandler(this.btn_QueryUpThresholdOff_Click);
			// 
			// btn_StoreUpThresholdOn
			// 
			this.btn_StoreUpThresholdOn.Location = new System.Drawing.Point(216, 20);
			this.btn_StoreUpThresholdOn.Name = "btn_StoreUpThresholdOn";
			this.btn_StoreUpThresholdOn.Size = new System.Drawing.Size(108, 21);
			this.btn_StoreUpThresholdOn.TabIndex = 2;
			this.btn_StoreUpThresholdOn.Text = "--> Threshold On";
			this.btn_StoreUpThresholdOn.Click += new System.EventHandler(this.btn_StoreUpThresholdOn_Click);
			// 
			// btn_QueryUpThresholdOn
			// 
			this.btn_QueryUpThresholdOn.Location = new System.Drawing.Point(8, 20);
			this.btn_QueryUpThresholdOn.Name = "btn_QueryUpThresholdOn";
			this.btn_QueryUpThresholdOn.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryUpThresholdOn.TabIndex = 0;
			this.btn_QueryUpThresholdOn.Text = "Threshold On?";
			this.btn_QueryUpThresholdOn.Click += new System.EventHandler(this.btn_QueryUpThresholdOn_Click);
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label29.Location = new System.Drawing.Point(4, 24);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(324, 12);
			this.label29.TabIndex = 103;
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label40.Location = new System.Drawing.Point(4, 52);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(324, 12);
			this.label40.TabIndex = 108;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(352, 378);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Features";
			this.tabPage2.UseVisualStyleBackColor = true;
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
			this.groupBox6.Location = new System.Drawing.Point(8, 8);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(336, 220);
			this.groupBox6.TabIndex = 158;
			this.groupBox6.TabStop = false;
			// 
			// check_Feature7
			// 
			this.check_Feature7.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature7.CheckedSave = false;
			this.check_Feature7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature7.EnabledSave = true;
			this.check_Feature7.Location = new System.Drawing.Point(8, 192);
			this.check_Feature7.Name = "check_Feature7";
			this.check_Feature7.Size = new System.Drawing.Size(172, 20);
			this.check_Feature7.TabIndex = 144;
			this.check_Feature7.Text = "Physical selection supported";
			this.check_Feature7.UseVisualStyleBackColor = false;
			// 
			// check_Feature6
			// 
			this.check_Feature6.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature6.CheckedSave = false;
			this.check_Feature6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature6.EnabledSave = true;
			this.check_Feature6.Location = new System.Drawing.Point(8, 172);
			this.check_Feature6.Name = "check_Feature6";
			this.check_Feature6.Size = new System.Drawing.Size(200, 20);
			this.check_Feature6.TabIndex = 143;
			this.check_Feature6.Text = "Reference system power supported";
			this.check_Feature6.UseVisualStyleBackColor = false;
			// 
			// check_Feature5
			// 
			this.check_Feature5.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature5.CheckedSave = false;
			this.check_Feature5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature5.EnabledSave = true;
			this.check_Feature5.Location = new System.Drawing.Point(8, 152);
			this.check_Feature5.Name = "check_Feature5";
			this.check_Feature5.Size = new System.Drawing.Size(104, 20);
			this.check_Feature5.TabIndex = 142;
			this.check_Feature5.Text = "bit 5 (Reserved)";
			this.check_Feature5.UseVisualStyleBackColor = false;
			// 
			// check_Feature4
			// 
			this.check_Feature4.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature4.CheckedSave = false;
			this.check_Feature4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature4.EnabledSave = true;
			this.check_Feature4.Location = new System.Drawing.Point(8, 132);
			this.check_Feature4.Name = "check_Feature4";
			this.check_Feature4.Size = new System.Drawing.Size(144, 20);
			this.check_Feature4.TabIndex = 141;
			this.check_Feature4.Text = "Adjustable hold-off time";
			this.check_Feature4.UseVisualStyleBackColor = false;
			// 
			// check_Feature3
			// 
			this.check_Feature3.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature3.CheckedSave = false;
			this.check_Feature3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature3.EnabledSave = true;
			this.check_Feature3.Location = new System.Drawing.Point(8, 108);
			this.check_Feature3.Name = "check_Feature3";
			this.check_Feature3.Size = new System.Drawing.Size(140, 20);
			this.check_Feature3.TabIndex = 140;
			this.check_Feature3.Text = "Adjustable thresholds";
			this.check_Feature3.UseVisualStyleBackColor = false;
			// 
			// check_Feature2
			// 
			this.check_Feature2.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature2.CheckedSave = false;
			this.check_Feature2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature2.EnabledSave = true;
			this.check_Feature2.Location = new System.Drawing.Point(8, 88);
			this.check_Feature2.Name = "check_Feature2";
			this.check_Feature2.Size = new System.Drawing.Size(108, 20);
			this.check_Feature2.TabIndex = 139;
			this.check_Feature2.Text = "bit 2 (Reserved)";
			this.check_Feature2.UseVisualStyleBackColor = false;
			// 
			// check_Feature1
			// 
			this.check_Feature1.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature1.CheckedSave = false;
			this.check_Feature1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature1.EnabledSave = true;
			this.check_Feature1.Location = new System.Drawing.Point(8, 68);
			this.check_Feature1.Name = "check_Feature1";
			this.check_Feature1.Size = new System.Drawing.Size(108, 20);
			this.check_Feature1.TabIndex = 138;
			this.check_Feature1.Text = "bit 1 (Reserved)";
			this.check_Feature1.UseVisualStyleBackColor = false;
			// 
			// check_Feature0
			// 
			this.check_Feature0.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature0.CheckedSave = false;
			this.check_Feature0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Feature0.EnabledSave = true;
			this.check_Feature0.Location = new System.Drawing.Point(8, 48);
			this.check_Feature0.Name = "check_Feature0";
			this.check_Feature0.Size = new System.Drawing.Size(152, 20);
			this.check_Feature0.TabIndex = 137;
			this.check_Feature0.Text = "Load error can be queried";
			this.check_Feature0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryFeatures
			// 
			this.btn_QueryFeatures.Location = new System.Drawing.Point(8, 20);
			this.btn_QueryFeatures.Name = "btn_QueryFeatures";
			this.btn_QueryFeatures.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryFeatures.TabIndex = 125;
			this.btn_QueryFeatures.Text = "Query Features";
			this.btn_QueryFeatures.Click += new System.EventHandler(this.btn_QueryFeatures_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(352, 378);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Status";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labelControl_SwitchStatus);
			this.groupBox3.Controls.Add(this.check_Status7);
			this.groupBox3.Controls.Add(this.check_Status6);
			this.groupBox3.Controls.Add(this.check_Status5);
			this.groupBox3.Controls.Add(this.check_Status4);
			this.groupBox3.Controls.Add(this.check_Status3);
			this.groupBox3.Controls.Add(this.check_Status2);
			this.groupBox3.Controls.Add(this.check_Status1);
			this.groupBox3.Controls.Add(this.check_Status0);
			this.groupBox3.Controls.Add(this.btn_QueryStatus);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 224);
			this.groupBox3.TabIndex = 159;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Switch Status";
			// 
			// labelControl_SwitchStatus
			// 
			this.labelControl_SwitchStatus.BackColor = System.Drawing.Color.White;
			this.labelControl_SwitchStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelControl_SwitchStatus.Location = new System.Drawing.Point(164, 96);
			this.labelControl_SwitchStatus.Name = "labelControl_SwitchStatus";
			this.labelControl_SwitchStatus.SaveBackColor = System.Drawing.Color.White;
			this.labelControl_SwitchStatus.Size = new System.Drawing.Size(112, 23);
			this.labelControl_SwitchStatus.TabIndex = 145;
			this.labelControl_SwitchStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// check_Status7
			// 
			this.check_Status7.BackColor = System.Drawing.Color.Transparent;
			this.check_Status7.CheckedSave = false;
			this.check_Status7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status7.EnabledSave = true;
			this.check_Status7.Location = new System.Drawing.Point(8, 192);
			this.check_Status7.Name = "check_Status7";
			this.check_Status7.Size = new System.Drawing.Size(172, 20);
			this.check_Status7.TabIndex = 144;
			this.check_Status7.Text = "Reference measurement failed";
			this.check_Status7.UseVisualStyleBackColor = false;
			// 
			// check_Status6
			// 
			this.check_Status6.BackColor = System.Drawing.Color.Transparent;
			this.check_Status6.CheckedSave = false;
			this.check_Status6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status6.EnabledSave = true;
			this.check_Status6.Location = new System.Drawing.Point(8, 172);
			this.check_Status6.Name = "check_Status6";
			this.check_Status6.Size = new System.Drawing.Size(200, 20);
			this.check_Status6.TabIndex = 143;
			this.check_Status6.Text = "bit 6 (Reserved)";
			this.check_Status6.UseVisualStyleBackColor = false;
			// 
			// check_Status5
			// 
			this.check_Status5.BackColor = System.Drawing.Color.Transparent;
			this.check_Status5.CheckedSave = false;
			this.check_Status5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status5.EnabledSave = true;
			this.check_Status5.Location = new System.Drawing.Point(8, 152);
			this.check_Status5.Name = "check_Status5";
			this.check_Status5.Size = new System.Drawing.Size(104, 20);
			this.check_Status5.TabIndex = 142;
			this.check_Status5.Text = "bit 5 (Reserved)";
			this.check_Status5.UseVisualStyleBackColor = false;
			// 
			// check_Status4
			// 
			this.check_Status4.BackColor = System.Drawing.Color.Transparent;
			this.check_Status4.CheckedSave = false;
			this.check_Status4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status4.EnabledSave = true;
			this.check_Status4.Location = new System.Drawing.Point(8, 132);
			this.check_Status4.Name = "check_Status4";
			this.check_Status4.Size = new System.Drawing.Size(144, 20);
			this.check_Status4.TabIndex = 141;
			this.check_Status4.Text = "bit 4 (Reserved)";
			this.check_Status4.UseVisualStyleBackColor = false;
			// 
			// check_Status3
			// 
			this.check_Status3.BackColor = System.Drawing.Color.Transparent;
			this.check_Status3.CheckedSave = false;
			this.check_Status3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status3.EnabledSave = true;
			this.check_Status3.Location = new System.Drawing.Point(8, 108);
			this.check_Status3.Name = "check_Status3";
			this.check_Status3.Size = new System.Drawing.Size(156, 20);
			this.check_Status3.TabIndex = 140;
			this.check_Status3.Text = "Last threshold acted upon";
			this.check_Status3.UseVisualStyleBackColor = false;
			// 
			// check_Status2
			// 
			this.check_Status2.BackColor = System.Drawing.Color.Transparent;
			this.check_Status2.CheckedSave = false;
			this.check_Status2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status2.EnabledSave = true;
			this.check_Status2.Location = new System.Drawing.Point(8, 88);
			this.check_Status2.Name = "check_Status2";
			this.check_Status2.Size = new System.Drawing.Size(156, 20);
			this.check_Status2.TabIndex = 139;
			this.check_Status2.Text = "Last threshold acted upon";
			this.check_Status2.UseVisualStyleBackColor = false;
			// 
			// check_Status1
			// 
			this.check_Status1.BackColor = System.Drawing.Color.Transparent;
			this.check_Status1.CheckedSave = false;
			this.check_Status1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status1.EnabledSave = true;
			this.check_Status1.Location = new System.Drawing.Point(8, 68);
			this.check_Status1.Name = "check_Status1";
			this.check_Status1.Size = new System.Drawing.Size(108, 20);
			this.check_Status1.TabIndex = 138;
			this.check_Status1.Text = "Error detection in hold-off";
			this.check_Status1.UseVisualStyleBackColor = false;
			// 
			// check_Status0
			// 
			this.check_Status0.BackColor = System.Drawing.Color.Transparent;
			this.check_Status0.CheckedSave = false;
			this.check_Status0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status0.EnabledSave = true;
			this.check_Status0.Location = new System.Drawing.Point(8, 48);
			this.check_Status0.Name = "check_Status0";
			this.check_Status0.Size = new System.Drawing.Size(152, 20);
			this.check_Status0.TabIndex = 137;
			this.check_Status0.Text = "Load error detected";
			this.check_Status0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryStatus
			// 
			this.btn_QueryStatus.Location = new System.Drawing.Point(8, 20);
			this.btn_QueryStatus.Name = "btn_QueryStatus";
			this.btn_QueryStatus.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryStatus.TabIndex = 125;
			this.btn_QueryStatus.Text = "Query Status";
			this.btn_QueryStatus.Click += new System.EventHandler(this.btn_QueryStatus_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(352, 378);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Misk";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btn_QueryVersion);
			this.groupBox4.Controls.Add(this.byteControl_Version);
			this.groupBox4.Controls.Add(this.label42);
			this.groupBox4.Location = new System.Drawing.Point(4, 12);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(280, 80);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Extendet Version Number";
			// 
			// btn_QueryVersion
			// 
			this.btn_QueryVersion.Location = new System.Drawing.Point(12, 28);
			this.btn_QueryVersion.Name = "btn_QueryVersion";
			this.btn_QueryVersion.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryVersion.TabIndex = 130;
			this.btn_QueryVersion.Text = "Version?";
			this.btn_QueryVersion.Click += new System.EventHandler(this.btn_QueryVersion_Click);
			// 
			// byteControl_Version
			// 
			this.byteControl_Version.DefaultWert = 0;
			this.byteControl_Version.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Version.InputMask = false;
			this.byteControl_Version.InputMaskEnable = true;
			this.byteControl_Version.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Version.Location = new System.Drawing.Point(128, 28);
			this.byteControl_Version.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Version.MaxWert = ((byte)(255));
			this.byteControl_Version.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Version.MinWert = ((byte)(0));
			this.byteControl_Version.Name = "byteControl_Version";
			this.byteControl_Version.ReadOnly = true;
			this.byteControl_Version.ShowInvalid = false;
			this.byteControl_Version.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Version.TabIndex = 131;
			this.byteControl_Version.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Version.Valid = false;
			this.byteControl_Version.ValidEnable = false;
			this.byteControl_Version.Wert = ((byte)(0));
			// 
			// label42
			// 
			this.label42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label42.Location = new System.Drawing.Point(8, 32);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(200, 12);
			this.label42.TabIndex = 132;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBox7);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(352, 378);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Gear Type";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.check_Type7);
			this.groupBox7.Controls.Add(this.check_Type6);
			this.groupBox7.Controls.Add(this.check_Type5);
			this.groupBox7.Controls.Add(this.check_Type4);
			this.groupBox7.Controls.Add(this.check_Type3);
			this.groupBox7.Controls.Add(this.check_Type2);
			this.groupBox7.Controls.Add(this.check_Type1);
			this.groupBox7.Controls.Add(this.check_Type0);
			this.groupBox7.Controls.Add(this.btn_QueryType);
			this.groupBox7.Location = new System.Drawing.Point(8, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(336, 220);
			this.groupBox7.TabIndex = 159;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Gear Type";
			// 
			// check_Type7
			// 
			this.check_Type7.BackColor = System.Drawing.Color.Transparent;
			this.check_Type7.CheckedSave = false;
			this.check_Type7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type7.EnabledSave = true;
			this.check_Type7.Location = new System.Drawing.Point(8, 192);
			this.check_Type7.Name = "check_Type7";
			this.check_Type7.Size = new System.Drawing.Size(112, 20);
			this.check_Type7.TabIndex = 144;
			this.check_Type7.Text = "bit 7 (Reserved)";
			this.check_Type7.UseVisualStyleBackColor = false;
			// 
			// check_Type6
			// 
			this.check_Type6.BackColor = System.Drawing.Color.Transparent;
			this.check_Type6.CheckedSave = false;
			this.check_Type6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type6.EnabledSave = true;
			this.check_Type6.Location = new System.Drawing.Point(8, 172);
			this.check_Type6.Name = "check_Type6";
			this.check_Type6.Size = new System.Drawing.Size(112, 20);
			this.check_Type6.TabIndex = 143;
			this.check_Type6.Text = "bit 6 (Reserved)";
			this.check_Type6.UseVisualStyleBackColor = false;
			// 
			// check_Type5
			// 
			this.check_Type5.BackColor = System.Drawing.Color.Transparent;
			this.check_Type5.CheckedSave = false;
			this.check_Type5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type5.EnabledSave = true;
			this.check_Type5.Location = new System.Drawing.Point(8, 152);
			this.check_Type5.Name = "check_Type5";
			this.check_Type5.Size = new System.Drawing.Size(104, 20);
			this.check_Type5.TabIndex = 142;
			this.check_Type5.Text = "bit 5 (Reserved)";
			this.check_Type5.UseVisualStyleBackColor = false;
			// 
			// check_Type4
			// 
			this.check_Type4.BackColor = System.Drawing.Color.Transparent;
			this.check_Type4.CheckedSave = false;
			this.check_Type4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type4.EnabledSave = true;
			this.check_Type4.Location = new System.Drawing.Point(8, 132);
			this.check_Type4.Name = "check_Type4";
			this.check_Type4.Size = new System.Drawing.Size(228, 20);
			this.check_Type4.TabIndex = 141;
			this.check_Type4.Text = "Load inrush current limitation is integrated";
			this.check_Type4.UseVisualStyleBackColor = false;
			// 
			// check_Type3
			// 
			this.check_Type3.BackColor = System.Drawing.Color.Transparent;
			this.check_Type3.CheckedSave = false;
			this.check_Type3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type3.EnabledSave = true;
			this.check_Type3.Location = new System.Drawing.Point(8, 108);
			this.check_Type3.Name = "check_Type3";
			this.check_Type3.Size = new System.Drawing.Size(196, 20);
			this.check_Type3.TabIndex = 140;
			this.check_Type3.Text = "Output has a transient suppressor";
			this.check_Type3.UseVisualStyleBackColor = false;
			// 
			// check_Type2
			// 
			this.check_Type2.BackColor = System.Drawing.Color.Transparent;
			this.check_Type2.CheckedSave = false;
			this.check_Type2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type2.EnabledSave = true;
			this.check_Type2.Location = new System.Drawing.Point(8, 88);
			this.check_Type2.Name = "check_Type2";
			this.check_Type2.Size = new System.Drawing.Size(248, 20);
			this.check_Type2.TabIndex = 139;
			this.check_Type2.Text = "Output is a relay with default closed contacts";
			this.check_Type2.UseVisualStyleBackColor = false;
			// 
			// check_Type1
			// 
			this.check_Type1.BackColor = System.Drawing.Color.Transparent;
			this.check_Type1.CheckedSave = false;
			this.check_Type1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type1.EnabledSave = true;
			this.check_Type1.Location = new System.Drawing.Point(8, 68);
			this.check_Type1.Name = "check_Type1";
			this.check_Type1.Size = new System.Drawing.Size(236, 20);
			this.check_Type1.TabIndex = 138;
			this.check_Type1.Text = "Output is a relay with default open contacts";
			this.check_Type1.UseVisualStyleBackColor = false;
			// 
			// check_Type0
			// 
			this.check_Type0.BackColor = System.Drawing.Color.Transparent;
			this.check_Type0.CheckedSave = false;
			this.check_Type0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Type0.EnabledSave = true;
			this.check_Type0.Location = new System.Drawing.Point(8, 48);
			this.check_Type0.Name = "check_Type0";
			this.check_Type0.Size = new System.Drawing.Size(184, 20);
			this.check_Type0.TabIndex = 137;
			this.check_Type0.Text = "Output is an electronic switch";
			this.check_Type0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryType
			// 
			this.btn_QueryType.Location = new System.Drawing.Point(8, 20);
			this.btn_QueryType.Name = "btn_QueryType";
			this.btn_QueryType.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryType.TabIndex = 125;
			this.btn_QueryType.Text = "Query Type";
			this.btn_QueryType.Click += new System.EventHandler(this.btn_QueryType_Click);
			// 
			// ConsolePart208Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.tabControl1);
			this.Name = "ConsolePart208Control";
			this.Size = new System.Drawing.Size(359, 409);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
