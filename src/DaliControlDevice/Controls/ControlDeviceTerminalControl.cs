/*
 * Builds a Windows Forms panel that sends three-byte frames to a control device over the ports in
 * a DaliPortContainer and shows the replies. The constructor gives six part controls the same
 * selector and instance byte control, fills the address and interval lists, and blanks every
 * display. Most click handlers follow one pattern: blank the matching display, build a
 * DaliSequence, add one or more frames, and hand it to selector.SendDaliSequence with the current
 * port container. Query frames carry a Dlg... reply handler that writes the answer back into the
 * display. Configuration frames carry no reply handler, and some are preceded by 193/48, 193/49 or
 * 193/50 frames that load values.
 */
using Common;
using DaliCommunication;
using System;
using System.Windows.Forms;

namespace DaliControlDevice.Controls
{
	public partial class ControlDeviceTerminalControl : UserControl
	{
		/// <summary>
		/// Acts as the single entry point for the port container: the setter passes the same
		/// reference to all six part controls and to timerRepeatControl, so they and this panel
		/// always share one container.
		/// </summary>
		public DaliPortContainer DaliPortContainer
		{
			get
			{
				return this.daliPortContainer;
			}
			set
			{
				this.daliPortContainer = value;
				// A null container still goes to the child controls, but the selector's PortSize
				// then keeps its previous value.
				if (this.daliPortContainer != null)
				{
					// The cast keeps only the low 8 bits of Count, so a container with 256 ports
					// would give a PortSize of 0.
					this.selector.PortSize = (byte)this.daliPortContainer.Count;
				}
				this.iecPart301Control.DaliPortContainer = value;
				this.iecPart302Control.DaliPortContainer = value;
				this.iecPart303Control.DaliPortContainer = value;
				this.iecPart304Control.DaliPortContainer = value;
				this.iecPart332Control.DaliPortContainer = value;
				this.iecPart332bControl.DaliPortContainer = value;
				this.timerRepeatControl.SetDaliPortContainer(this.daliPortContainer);
			}
		}

		/// <summary>
		/// Write-only. The setter stores the unit in daliUnit and, unlike DaliPortContainer, passes
		/// it to no child control.
		/// </summary>
		public DaliUnit_Base DaliUnit
		{
			set
			{
				this.daliUnit = value;
			}
		}

		public ControlDeviceTerminalControl()
		{
			this.InitializeComponent();
			// Taking the two pages out of tabControl.Controls hides their tabs, but the pages and
			// their child controls still exist as fields.
			this.tabControl.Controls.Remove(this.tabPage_Testing);
			this.tabControl.Controls.Remove(this.tabPage_SendTwice);
			// All six part controls get references to the same selector and instance byte control
			// that this panel's handlers use. Whatever target is chosen there is therefore shared
			// across every tab.
			this.iecPart301Control.Selector = this.selector;
			this.iecPart301Control.InstanceByteControl = this.instanceByteControl;
			this.iecPart302Control.Selector = this.selector;
			this.iecPart302Control.InstanceByteControl = this.instanceByteControl;
			this.iecPart303Control.Selector = this.selector;
			this.iecPart303Control.InstanceByteControl = this.instanceByteControl;
			this.iecPart304Control.Selector = this.selector;
			this.iecPart304Control.InstanceByteControl = this.instanceByteControl;
			this.iecPart332Control.Selector = this.selector;
			this.iecPart332Control.InstanceByteControl = this.instanceByteControl;
			this.iecPart332bControl.Selector = this.selector;
			this.iecPart332bControl.InstanceByteControl = this.instanceByteControl;
			// The address combo lists the strings "0" to "63", 64 entries in all, and starts on
			// "0".
			for (int i = 0; i < 64; i++)
			{
				this.combo_Address.Items.Add(i.ToString());
			}
			this.combo_Address.Text = "0";
			// Every reading display starts empty, so nothing is shown until a query reply arrives.
			this.byteControl_VersionNumber.Clear();
			this.byteControl_Part3xx.Clear();
			this.byteControl_ExtendedVersionNumber.Clear();
			this.byteControl_OperationMode.Clear();
			this.byteControl_RandomAddH.Clear();
			this.byteControl_RandomAddM.Clear();
			this.byteControl_RandomAddL.Clear();
			this.jaNeinControl_ResetState.Clear();
			this.byteControl_DeviceGroup0.Clear();
			this.byteControl_DeviceGroup8.Clear();
			this.byteControl_DeviceGroup16.Clear();
			this.byteControl_DeviceGroup24.Clear();
			this.byteControl_DeviceGroup0_TestResult.Clear();
			this.jaNeinControl_QueryApplicationControllerAlwaysActive.Clear();
			this.byteControl_Resolution.Clear();
			this.byteControl_8bitValue.Clear();
			this.uShortControl_16bitValue.Clear();
			this.labelControl_8bitValue.Text = "";
			this.byteControl_ChannelSize.Clear();
			this.byteControl_InstanceType.Clear();
			this.byteControl_InstanceVersion.Clear();
			this.byteControl_EventPriority.Clear();
			this.byteControl_EventSheme.Clear();
			this.byteControl_EventFilter_2.Clear();
			this.byteControl_EventFilter_1.Clear();
			this.byteControl_EventFilter_0.Clear();
			this.byteControl_PrimaryInstanceGroup.Clear();
			this.byteControl_InstanceGroup1.Clear();
			this.byteControl_InstanceGroup2.Clear();
			this.byteControl_FeatureType.Clear();
			this.byteControl_NextFeatureType.Clear();
			this.UpdateStatus(0);
			this.byteControl_InputError.Clear();
			this.jaNein_StatusQueryQuiescentMode.Clear();
			this.jaNein_StatusQueryMissingShortAddress.Clear();
			this.jaNein_StatusQueryApplicationActive.Clear();
			this.byteControl_ApplicationError.Clear();
			this.jaNein_QueryPowerCycleNotification.Clear();
			this.UpdateStatusChannel(0);
			this.jaNein_StatusInstanceQueryInstanceError.Clear();
			this.jaNein_StatusInstanceQueryInstanceActive.Clear();
			this.byteControl_Dtr.Clear();
			this.byteControl_Dtr1.Clear();
			this.byteControl_Dtr2.Clear();
			this.byteControl_ExistShortAddress.Clear();
			this.jaNein_ExistShortAddress.Clear();
			this.jaNein_Compare.Clear();
			this.byteControl_SpezShortAddress.Clear();
			this.ClearBank0();
			this.text_Bank1_GTIN.VisibleSave = true;
			this.text_Bank1_SerialNumber.VisibleSave = true;
			// The selector is set up once here. The handlers below take the first byte of each
			// frame from selector.HighByteEins and send through selector.SendDaliSequence.
			this.selector.HighByte = 0xFE;
			this.selector.IecInputDeviceMode = true;
			// The default of "50 ms" is one of the listed items. The relay list below defaults to
			// its largest item, "2000 ms".
			this.comboBox_CommunicationTest_Interval.Items.Add("20 ms");
			this.comboBox_CommunicationTest_Interval.Items.Add("50 ms");
			this.comboBox_CommunicationTest_Interval.Items.Add("100 ms");
			this.comboBox_CommunicationTest_Interval.Items.Add("200 ms");
			this.comboBox_CommunicationTest_Interval.Items.Add("500 ms");
			this.comboBox_CommunicationTest_Interval.Items.Add("1000 ms");
			this.comboBox_CommunicationTest_Interval.Items.Add("2000 ms");
			this.comboBox_CommunicationTest_Interval.Text = "50 ms";
			this.comboBox_CommunicationTest_RelayInterval.Items.Add("500 ms");
			this.comboBox_CommunicationTest_RelayInterval.Items.Add("1000 ms");
			this.comboBox_CommunicationTest_RelayInterval.Items.Add("1500 ms");
			this.comboBox_CommunicationTest_RelayInterval.Items.Add("2000 ms");
			this.comboBox_CommunicationTest_RelayInterval.Text = "2000 ms";
			this.intControl_CommandTest_Command.Wert = 130626;
		}

		public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
		{
		}

		private void UpdateInfo(bool replyError)
		{
		}

		private void DlgUpdateInfo(string s)
		{
		}

		/// <summary>
		/// Query pattern used by every btn_Query... handler: reset the info area, blank the target
		/// display, then send one frame whose reply is routed to a Dlg... handler.
		/// </summary>
		private void btn_QueryVersionNumber_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			// Blanking first means the display does not keep the previous reading while the new
			// query is on its way.
			this.byteControl_VersionNumber.Clear();
			// The sequence reports its overall outcome to DaliSequenceResult, while each frame's
			// answer goes to the reply handler given with that frame.
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			// Each frame is the selector's HighByteEins, then 0xFE, then an opcode number. Here
			// the opcode is 52, and the reply handler routes its answer to the version display.
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 52, new DaliSequenceReplyEventHandler(this.DlgQueryVersionNumber));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// The reply type and value go to SetReplay unchanged, so the display itself decides how a
		/// non-value reply is shown. The port and tag arguments are not used.
		/// </summary>
		public void DlgQueryVersionNumber(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_VersionNumber.SetReplay(replyType, replyValue);
		}

		/// <summary>
		/// The value in byteControl_Part3xx is loaded with 193/48 in the same sequence, ahead of
		/// the 71 query. The query therefore always follows that load.
		/// </summary>
		private void btn_QueryExtendedVersionNummer_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_ExtendedVersionNumber.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			// This overload passes no reply handler, unlike the explicit null used by the other
			// loading frames.
			daliSequence.AddThreeByteCommand(193, 48, this.byteControl_Part3xx.Wert);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 71, new DaliSequenceReplyEventHandler(this.DlgQueryExtendedVersionNumber));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryExtendedVersionNumber(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_ExtendedVersionNumber.SetReplay(replyType, replyValue);
		}

		private void btn_QueryOperationMode_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_OperationMode.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 62, new DaliSequenceReplyEventHandler(this.DlgQueryOperationMode));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryOperationMode(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_OperationMode.SetReplay(replyType, replyValue);
		}

		/// <summary>
		/// The value sent is read from byteControl_OperationMode, the same control that
		/// btn_QueryOperationMode_Click fills. After a query, the queried value is sent back unless
		/// the user edits it first.
		/// </summary>
		private void btn_SetOperationMode_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 48, this.byteControl_OperationMode.Wert, null);
			// The bus carries out a configuration command only when the identical frame arrives
			// twice in a row, so both copies are needed; a single frame is ignored. The value
			// loaded with 193/48 must go out before them, since btn_StartSyrovioMode_Click sends
			// the same command 24 and differs only in the values loaded beforehand.
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 24, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 24, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Sends the same paired 24 command as btn_SetOperationMode_Click. It loads the fixed value
		/// 178 through both 193/48 and 193/49 instead of taking a value from the panel.
		/// </summary>
		private void btn_StartSyrovioMode_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 48, 178, null);
			daliSequence.AddThreeByteCommand(193, 49, 178, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 24, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 24, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// The three random address bytes are queried by three separate buttons, with opcodes 57,
		/// 58 and 59. Each reply goes only to its own display, and no handler combines them.
		/// </summary>
		private void btn_QueryRandomAddH_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_RandomAddH.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 57, new DaliSequenceReplyEventHandler(this.DlgQueryRandomAddH));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryRandomAddH(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_RandomAddH.SetReplay(replyType, replyValue);
		}

		private void btn_QueryRandomAddM_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_RandomAddM.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 58, new DaliSequenceReplyEventHandler(this.DlgQueryRandomAddM));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryRandomAddM(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_RandomAddM.SetReplay(replyType, replyValue);
		}

		private void btn_QueryRandomAddL_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_RandomAddL.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 59, new DaliSequenceReplyEventHandler(this.DlgQueryRandomAddL));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryRandomAddL(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_RandomAddL.SetReplay(replyType, replyValue);
		}

		/// <summary>
		/// Uses the paired-frame form described at btn_SetOperationMode_Click with opcode 33, and
		/// loads no value beforehand.
		/// </summary>
		private void btn_StorePersistentVariables_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 33, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 33, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Opcode 16 is sent as a pair with no value loaded, following the same pattern as
		/// btn_StorePersistentVariables_Click.
		/// </summary>
		private void btn_Reset_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 16, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 16, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		private void btn_DeliveryReset_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The bank number typed into byteControl_ResetMemoryBankNr is loaded with 193/48 before
		/// the paired 17 command, so that load must stay first.
		/// </summary>
		private void btn_ResetMemoryBank_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 48, this.byteControl_ResetMemoryBankNr.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 17, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 17, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Unlike the other handlers, this one does not call UpdateInfo, and it builds its sequence
		/// without a result handler. Only the bus traffic happens: opcode 0, sent twice.
		/// </summary>
		private void btn_IdentifyDevice_Click(object sender, EventArgs e)
		{
			DaliSequence daliSequence = new DaliSequence();
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 0, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 0, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		private void btn_IdentifySelectedDevice_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The entered short address is loaded with 193/48, then 20 is sent twice.
		/// btn_DeleteShortAddress_Click uses the same frames.
		/// </summary>
		private void btn_StoreShortAddress_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 48, this.byteControl_ShortAddress.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 20, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 20, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// This differs from btn_StoreShortAddress_Click only in loading byte.MaxValue (255)
		/// instead of the entered value.
		/// </summary>
		private void btn_DeleteShortAddress_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 48, byte.MaxValue, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 20, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 20, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Four buttons query the device group bytes with opcodes 65, 66, 67 and 68. Each answer
		/// lands in its own display: 0, 8, 16 or 24.
		/// </summary>
		private void btn_QueryDeviceGroup0_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_DeviceGroup0.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 65, new DaliSequenceReplyEventHandler(this.DlgQueryDeviceGroup0));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryDeviceGroup0(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_DeviceGroup0.SetReplay(replyType, replyValue);
		}

		private void btn_QueryDeviceGroup8_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_DeviceGroup8.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 66, new DaliSequenceReplyEventHandler(this.DlgQueryDeviceGroup8));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryDeviceGroup8(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_DeviceGroup8.SetReplay(replyType, replyValue);
		}

		/// <summary>
		/// Loads two bytes before the paired command: byteControl_DeviceGroup0_Change through
		/// 193/49 and byteControl_DeviceGroup8_Change through 193/50. Swapping the two controls
		/// would swap which byte each load carries.
		/// </summary>
		private void btn_AddDeviceGroup0_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 49, this.byteControl_DeviceGroup0_Change.Wert, null);
			daliSequence.AddThreeByteCommand(193, 50, this.byteControl_DeviceGroup8_Change.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 25, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 25, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Loads the same two values as btn_AddDeviceGroup0_Click, but sends opcode 27 instead of
		/// 25.
		/// </summary>
		private void btn_RemoveDeviceGroup0_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 49, this.byteControl_DeviceGroup0_Change.Wert, null);
			daliSequence.AddThreeByteCommand(193, 50, this.byteControl_DeviceGroup8_Change.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 27, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 27, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		private void btn_QueryDeviceGroup16_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_DeviceGroup16.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 67, new DaliSequenceReplyEventHandler(this.DlgQueryDeviceGroup16));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryDeviceGroup16(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_DeviceGroup16.SetReplay(replyType, replyValue);
		}

		private void btn_QueryDeviceGroup24_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_DeviceGroup24.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 68, new DaliSequenceReplyEventHandler(this.DlgQueryDeviceGroup24));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryDeviceGroup24(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_DeviceGroup24.SetReplay(replyType, replyValue);
		}

		/// <summary>
		/// Mirrors btn_AddDeviceGroup0_Click for the 16 and 24 change controls, with opcode 26. The
		/// remove counterpart below uses 28.
		/// </summary>
		private void btn_AddDeviceGroup16_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 49, this.byteControl_DeviceGroup16_Change.Wert, null);
			daliSequence.AddThreeByteCommand(193, 50, this.byteControl_DeviceGroup24_Change.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 26, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 26, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		private void btn_RemoveDeviceGroup16_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 49, this.byteControl_DeviceGroup16_Change.Wert, null);
			daliSequence.AddThreeByteCommand(193, 50, this.byteControl_DeviceGroup24_Change.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 28, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 28, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Sends the same load and the same 25 frame as btn_AddDeviceGroup0_Click, but the 25 frame
		/// goes out only once. This puts the single-frame case on the bus.
		/// </summary>
		private void btn_QueryDeviceGroup0_Single_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 49, this.byteControl_DeviceGroup0_Change.Wert, null);
			daliSequence.AddThreeByteCommand(193, 50, this.byteControl_DeviceGroup8_Change.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 25, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Sends one 25 frame with no values loaded first. Clicking this after
		/// btn_QueryDeviceGroup0_Single_Click places a second 25 frame on the bus in a separate
		/// sequence.
		/// </summary>
		private void btn_QueryDeviceGroup0_Single2_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 25, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Combines a single 25 frame with an immediate 65 query in one sequence. The query's
		/// answer goes to byteControl_DeviceGroup0_TestResult rather than byteControl_DeviceGroup0,
		/// so the normal group reading is left untouched.
		/// </summary>
		private void btn_QueryDeviceGroup0_Query_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.byteControl_DeviceGroup0_TestResult.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(193, 49, this.byteControl_DeviceGroup0_Change.Wert, null);
			daliSequence.AddThreeByteCommand(193, 50, this.byteControl_DeviceGroup8_Change.Wert, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 25, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 65, new DaliSequenceReplyEventHandler(this.DlgQueryDeviceGroup0_TestResult));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryDeviceGroup0_TestResult(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.byteControl_DeviceGroup0_TestResult.SetReplay(replyType, replyValue);
		}

		/// <summary>
		/// The three feature boxes are reset through UpdateDeviceFeature(0) before sending, so they
		/// show 0 until a reply to opcode 70 arrives.
		/// </summary>
		private void btn_QueryControlDeviceFeature_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.UpdateDeviceFeature(0);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 70, new DaliSequenceReplyEventHandler(this.DlgQueryDeviceFeature));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryDeviceFeature(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			// Only a reply of type Value is shown. Any other reply type resets the boxes to 0, the
			// same as before the query.
			if (replyType == TypeReply.Value)
			{
				this.UpdateDeviceFeature(replyValue);
				return;
			}
			this.UpdateDeviceFeature(0);
		}

		/// <summary>
		/// Each check box receives the whole byte together with its own index: 0, 1 or 2. No other
		/// index is used, so only those three positions of the reply ever reach the display.
		/// </summary>
		private void UpdateDeviceFeature(byte value)
		{
			this.checkBoxField_FeatureD0.SetField(value, 0);
			this.checkBoxField_FeatureD1.SetField(value, 1);
			this.checkBoxField_FeatureD2.SetField(value, 2);
		}

		/// <summary>
		/// The reply to opcode 73 goes to a jaNein control rather than a byte control. SetReplay on
		/// that control decides how the value is shown.
		/// </summary>
		private void btn_QueryApplicationControllerAlwaysActive_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			this.jaNeinControl_QueryApplicationControllerAlwaysActive.Clear();
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 73, new DaliSequenceReplyEventHandler(this.DlgQueryApplicationControllerAlwaysActive));
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		public void DlgQueryApplicationControllerAlwaysActive(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			this.jaNeinControl_QueryApplicationControllerAlwaysActive.SetReplay(replyType, replyValue);
		}

		/// <summary>
		/// Enable and disable are separate paired commands, 22 and 23, and each is sent with no
		/// value loaded.
		/// </summary>
		private void btn_ApplicationControllerEnable_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 22, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 22, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		private void btn_ApplicationControllerDisable_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 23, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 23, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Start and stop use opcodes 29 and 30, each sent as a pair.
		/// </summary>
		private void btn_SilenceModeStart_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 29, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 29, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		private void btn_SilenceModeStop_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 30, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 30, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// Opcode 31 is sent twice, with no value loaded and no reply handler.
		/// </summary>
		private void btn_PowerCycleNotificationEnable_Click(object sender, EventArgs e)
		{
			this.UpdateInfo(false);
			DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(this.DaliSequenceResult));
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 31, null);
			daliSequence.AddThreeByteCommand(this.selector.HighByteEins, 0xFE, 31, null);
			this.selector.SendDaliSequence(this.daliPortContainer, daliSequence);
		}

		/// <summary>
		/// The three memory bank objects are created together with the control. Each gets a first
		/// argument matching the number in its field name, and its own second argument: 26, 16 and
		/// 22.
		/// </summary>
		private CouplerMemoryBank bank0 = new CouplerMemoryBank(0, 26);

		private CouplerMemoryBank bank1 = new CouplerMemoryBank(1, 16);

		private CouplerMemoryBank bank2 = new CouplerMemoryBank(2, 22);
	}
}
