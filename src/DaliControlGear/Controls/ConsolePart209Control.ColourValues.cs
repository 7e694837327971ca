/*
 * Builds DALI command sequences for the colour settings of the console and sends them: mired
 * limits and values, x/y coordinates, six primaries, and RGBWAF channels with their colour-control
 * byte. Most click handlers call UpdateInfo(false) first. Query handlers also clear the display
 * they will fill. Each handler then queues two-byte commands into a DaliSequence, whose completion
 * goes to DaliSequenceResult, and passes it to selector.SendDaliSequence with daliPortContainer.
 * Query sequences attach reply callbacks to single commands, and each callback writes the reply
 * byte into a display control. Store sequences read their bytes back out of those same controls
 * and attach no callbacks, so only DaliSequenceResult sees their outcome.
 */
using System;
using System.Windows.Forms;

namespace DaliControlGear.Controls
{
	public partial class ConsolePart209Control : UserControl
	{
		/// <summary>
		/// Reply callback for the 0xFA command of a min-mired query. Its byte goes to the high side
		/// of colorTempControl_MinMired. Port and tag are not used.
		/// </summary>
		public void DlgQueryMinMired(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_MinMired.SetReplayHigh(replyType, replyValue);
		}

		/// <summary>
		/// Counterpart of DlgQueryMinMired for the 0x98 reply, which fills the low side of the same
		/// display.
		/// </summary>
		public void DlgQueryMinMired_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_MinMired.SetReplayLow(replyType, replyValue);
		}

		/// <summary>
		/// The display's Dtr1 byte travels with 0xC3 and its Dtr byte with 0xA3, followed by 0xC5
		/// with 0x03 and the device-type enable before 0xF2. This sequence differs from
		/// btn_StoreMaxMired_Click only in that 0xC5 byte (0x03 here, 0x01 there), so that byte
		/// alone separates the two stores.
		/// </summary>
		private void btn_StorePhysMaxMired_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC3, colorTempControl_PhysMaxMired.Dtr1);
			sequence.AddTwoByteCommand(0xA3, colorTempControl_PhysMaxMired.Dtr);
			sequence.AddTwoByteCommand(0xC5, 0x03);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			// 0xF2 is queued twice in a row, and the second copy has no 0xC1 enable of its own in
			// front of it.
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Selector 0x83 goes with 0xA3, then the device-type enable, then 0xFA, whose reply fills
		/// the high side, and 0x98, whose reply fills the low side. btn_QueryMaxMired_Click has the
		/// same shape with selector 0x82.
		/// </summary>
		private void btn_QueryPhysMaxMired_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			// Only query handlers clear their display before sending; the store handlers leave it
			// as it is.
			colorTempControl_PhysMaxMired.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, 0x83);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryPhysMaxMired);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryPhysMaxMired_Dtr);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryPhysMaxMired(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_PhysMaxMired.SetReplayHigh(replyType, replyValue);
		}

		public void DlgQueryPhysMaxMired_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_PhysMaxMired.SetReplayLow(replyType, replyValue);
		}

		private void btn_StoreMaxMired_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC3, colorTempControl_MaxMired.Dtr1);
			sequence.AddTwoByteCommand(0xA3, colorTempControl_MaxMired.Dtr);
			// 0x01 here against 0x03 in the physical-maximum store is the only difference between
			// the two sequences.
			sequence.AddTwoByteCommand(0xC5, 0x01);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xF2);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_QueryMaxMired_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			colorTempControl_MaxMired.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, 0x82);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryMaxMired);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryMaxMired_Dtr);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryMaxMired(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_MaxMired.SetReplayHigh(replyType, replyValue);
		}

		public void DlgQueryMaxMired_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_MaxMired.SetReplayLow(replyType, replyValue);
		}

		/// <summary>
		/// This handler and btn_QueryReportMired_Click share QueryMired, and both write into
		/// colorTempControl_TemporaryMired.
		/// </summary>
		private void btn_QueryTemporaryMired_Click(object sender, EventArgs e)
		{
			QueryMired(0xC2);
		}

		private void btn_QueryReportMired_Click(object sender, EventArgs e)
		{
			QueryMired(0xE2);
		}

		/// <summary>
		/// For 0xC2 and 0xE2, an extra query with selector 0xD0 or 0xF0 is queued first. Its 0xFA
		/// has no callback, so its reply is never displayed. The query for queryId itself follows
		/// with both callbacks. Any other queryId falls through the switch, and only the second
		/// part is sent.
		/// </summary>
		private void QueryMired(byte queryId)
		{
			UpdateInfo(false);

			colorTempControl_TemporaryMired.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			switch (queryId)
			{
				case 0xC2:
					sequence.AddTwoByteCommand(0xA3, 0xD0);
					sequence.AddTwoByteCommand(0xC1, conDeviceType);
					sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA);
					break;
				case 0xE2:
					sequence.AddTwoByteCommand(0xA3, 0xF0);
					sequence.AddTwoByteCommand(0xC1, conDeviceType);
					sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA);
					break;
			}
			// The selector is queryId itself, for example 0xE2 when called from the report button.
			sequence.AddTwoByteCommand(0xA3, queryId);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryTemporaryMired);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryTemporaryMired_Dtr);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryTemporaryMired(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_TemporaryMired.SetReplayHigh(replyType, replyValue);
		}

		public void DlgQueryTemporaryMired_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorTempControl_TemporaryMired.SetReplayLow(replyType, replyValue);
		}

		/// <summary>
		/// Only the two display bytes and 0xE7 are sent here. There is no 0xC5 byte, and the final
		/// command is not repeated, unlike the limit stores above.
		/// </summary>
		private void btn_StoreTemporaryMired_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC3, colorTempControl_TemporaryMired.Dtr1);
			sequence.AddTwoByteCommand(0xA3, colorTempControl_TemporaryMired.Dtr);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE7);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Sends just the enable and 0xE2 with no data byte. This is the same command that closes
		/// btn_StoreXY_Click.
		/// </summary>
		private void btn_Aktivate_Mired_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE2);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Both coordinates are read in one sequence: selector 0x00 fills colorXYControl_X and
		/// selector 0x01 fills colorXYControl_Y. Each coordinate gets a 0xFA reply for its high
		/// side and a 0x98 reply for its low side, four callbacks in all.
		/// </summary>
		private void btn_QueryXY_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			colorXYControl_X.Clear();
			colorXYControl_Y.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, 0x00);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryX);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryX_Dtr);
			sequence.AddTwoByteCommand(0xA3, 0x01);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryY);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryY_Dtr);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryX(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_X.SetReplayHigh(replyType, replyValue);
		}

		public void DlgQueryX_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_X.SetReplayLow(replyType, replyValue);
		}

		public void DlgQueryY(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_Y.SetReplayHigh(replyType, replyValue);
		}

		public void DlgQueryY_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_Y.SetReplayLow(replyType, replyValue);
		}

		/// <summary>
		/// X's two bytes go with 0xE0, Y's two bytes with 0xE1, and a closing enable plus 0xE2 ends
		/// the sequence. The single-coordinate stores further down send 0xE0 or 0xE1 without that
		/// closing 0xE2.
		/// </summary>
		private void btn_StoreXY_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC3, colorXYControl_X.Dtr1);
			sequence.AddTwoByteCommand(0xA3, colorXYControl_X.Dtr);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE0);
			sequence.AddTwoByteCommand(0xC3, colorXYControl_Y.Dtr1);
			sequence.AddTwoByteCommand(0xA3, colorXYControl_Y.Dtr);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE1);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE2);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// The four step handlers differ only in the command byte, 0xE3 to 0xE6. None of them
		/// carries a data byte or a callback.
		/// </summary>
		private void btn_X_Up_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE3);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_X_Down_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE4);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_Y_Up_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE5);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_Y_Down_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE6);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_QueryTemporaryX_Click(object sender, EventArgs e)
		{
			QueryReportTemporaryX(0xC0);
		}

		private void btn_QueryReportX_Click(object sender, EventArgs e)
		{
			QueryReportTemporaryX(0xE0);
		}

		/// <summary>
		/// queryId is sent unchanged as the selector: 0xC0 from the temporary button and 0xE0 from
		/// the report button. Both fill colorXYControl_TemporaryX. QueryReportTemporaryY does the
		/// same with 0xC1 and 0xE1.
		/// </summary>
		public void QueryReportTemporaryX(byte queryId)
		{
			UpdateInfo(false);
			this.colorXYControl_TemporaryX.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, queryId);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryTemporaryX);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryTemporaryX_Dtr);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryTemporaryX(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_TemporaryX.SetReplayHigh(replyType, replyValue);
		}

		public void DlgQueryTemporaryX_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_TemporaryX.SetReplayLow(replyType, replyValue);
		}

		/// <summary>
		/// Uses 0xE0, the same command btn_StoreXY_Click uses for X, but without the trailing 0xE2.
		/// </summary>
		private void btn_StoreTemporaryX_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC3, colorXYControl_TemporaryX.Dtr1);
			sequence.AddTwoByteCommand(0xA3, colorXYControl_TemporaryX.Dtr);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE0);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_QueryTemporaryY_Click(object sender, EventArgs e)
		{
			QueryReportTemporaryY(0xC1);
		}

		private void btn_QueryReportY_Click(object sender, EventArgs e)
		{
			QueryReportTemporaryY(0xE1);
		}

		public void QueryReportTemporaryY(byte queryId)
		{
			UpdateInfo(false);
			this.colorXYControl_TemporaryY.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, queryId);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryTemporaryY);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryTemporaryY_Dtr);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryTemporaryY(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_TemporaryY.SetReplayHigh(replyType, replyValue);
		}

		public void DlgQueryTemporaryY_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorXYControl_TemporaryY.SetReplayLow(replyType, replyValue);
		}

		/// <summary>
		/// Same as the X store with 0xE1, again without the trailing 0xE2.
		/// </summary>
		private void btn_StoreTemporaryY_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xC3, colorXYControl_TemporaryY.Dtr1);
			sequence.AddTwoByteCommand(0xA3, colorXYControl_TemporaryY.Dtr);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xE1);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// The primary index comes from the button's Tag as a decimal string. A null or non-string
		/// Tag, non-numeric text, or a number above 255 throws, and the bare catch returns before
		/// UpdateInfo, so nothing is sent. Values 6 to 255 parse but are dropped by
		/// SendQueryPrimary.
		/// </summary>
		private void btn_QueryPrimaryTemporary_Click(object sender, EventArgs e)
		{
			byte primaryIndex = 0;
			try
			{
				primaryIndex = byte.Parse((string)((Control)sender).Tag);
			}
			catch
			{
				return;
			}

			UpdateInfo(false);

			SendQueryPrimary(primaryIndex, 0xC3);
		}

		private void btn_QueryPrimaryReport_Click(object sender, EventArgs e)
		{
			byte primaryIndex = 0;
			try
			{
				primaryIndex = byte.Parse((string)((Control)sender).Tag);
			}
			catch
			{
				return;
			}

			UpdateInfo(false);

			SendQueryPrimary(primaryIndex, 0xE3);
		}

		private void btn_QueryPrimaryActual_Click(object sender, EventArgs e)
		{
			byte primaryIndex = 0;
			try
			{
				primaryIndex = byte.Parse((string)((Control)sender).Tag);
			}
			catch
			{
				return;
			}

			UpdateInfo(false);

			SendQueryPrimary(primaryIndex, 0x03);
		}

		/// <summary>
		/// The selector byte is queryBaseId + n. For example, base 0xC3 with n = 2 gives 0xC5, and
		/// base 0x03 with n = 5 gives 0x08. GetPirmaryControl is called before the n &lt; 6 check,
		/// so it sees any index the caller passes. If n is 6 or more, or no window comes back,
		/// nothing is cleared or sent.
		/// </summary>
		private void SendQueryPrimary(byte n, byte queryBaseId)
		{
			var window = colorPrimariesControl.GetPirmaryControl(n);
			if ((window != null) && (n < 6))
			{
				window.Clear();
				var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
				sequence.AddTwoByteCommand(0xA3, (byte)(queryBaseId + n));
				sequence.AddTwoByteCommand(0xC1, conDeviceType);
				// The window is passed as tag on both reply commands, so the two shared callbacks
				// know which of the six displays to fill.
				sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryPrimary, window);
				sequence.AddTwoByteCommand(selector.HighByteEins, 0x98, DlgQueryPrimary_Dtr, window);

				selector.SendDaliSequence(daliPortContainer, sequence);
			}
		}

		/// <summary>
		/// Finds its target through tag instead of a fixed field. If tag is null or not a
		/// UShortControl, the reply is dropped silently.
		/// </summary>
		public void DlgQueryPrimary(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			var window = tag as Common.Controls.UShortControl;
			if (window != null)
			{
				window.SetReplayHigh(replyType, replyValue);
			}
		}

		public void DlgQueryPrimary_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			var window = tag as Common.Controls.UShortControl;
			if (window != null)
			{
				window.SetReplayLow(replyType, replyValue);
			}
		}

		/// <summary>
		/// Sends six separate sequences, one per index 0 to 5, each on its own. Unlike the
		/// single-index handlers, the "All" handlers skip UpdateInfo.
		/// </summary>
		private void btn_QueryPrimaryTemporaryAll_Click(object sender, EventArgs e)
		{
			SendQueryPrimary(0, 0xC3);
			SendQueryPrimary(1, 0xC3);
			SendQueryPrimary(2, 0xC3);
			SendQueryPrimary(3, 0xC3);
			SendQueryPrimary(4, 0xC3);
			SendQueryPrimary(5, 0xC3);
		}

		private void btn_QueryPrimaryReportAll_Click(object sender, EventArgs e)
		{
			SendQueryPrimary(0, 0xE3);
			SendQueryPrimary(1, 0xE3);
			SendQueryPrimary(2, 0xE3);
			SendQueryPrimary(3, 0xE3);
			SendQueryPrimary(4, 0xE3);
			SendQueryPrimary(5, 0xE3);
		}

		private void btn_QueryPrimaryActualAll_Click(object sender, EventArgs e)
		{
			SendQueryPrimary(0, 0x03);
			SendQueryPrimary(1, 0x03);
			SendQueryPrimary(2, 0x03);
			SendQueryPrimary(3, 0x03);
			SendQueryPrimary(4, 0x03);
			SendQueryPrimary(5, 0x03);
		}

		/// <summary>
		/// The index comes from Tag, parsed as in the query handlers. A Tag that does not parse as
		/// a byte sends nothing.
		/// </summary>
		private void btn_StorePrimaryTemporary0_Click(object sender, EventArgs e)
		{
			byte primaryIndex = 0;
			try
			{
				primaryIndex = byte.Parse((string)((Control)sender).Tag);
			}
			catch
			{
				return;
			}

			UpdateInfo(false);

			SendStorePrimary(primaryIndex);
		}

		/// <summary>
		/// The index n goes with 0xC5, window.High with 0xC3, and window.Low with 0xA3, followed by
		/// 0xEA. The same bound applies as for queries: n below 6 and a non-null window, otherwise
		/// nothing is sent. The display is not cleared.
		/// </summary>
		private void SendStorePrimary(byte n)
		{
			var window = colorPrimariesControl.GetPirmaryControl(n);
			if ((window != null) && (n < 6))
			{
				var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
				sequence.AddTwoByteCommand(0xC5, n);
				sequence.AddTwoByteCommand(0xC3, window.High);
				sequence.AddTwoByteCommand(0xA3, window.Low);
				sequence.AddTwoByteCommand(0xC1, conDeviceType);
				sequence.AddTwoByteCommand(selector.HighByteEins, 0xEA);

				selector.SendDaliSequence(daliPortContainer, sequence);
			}
		}

		/// <summary>
		/// Six independent store sequences. A missing window skips only its own index.
		/// </summary>
		private void btn_StorePrimaryTemporaryAl_Click(object sender, EventArgs e)
		{
			SendStorePrimary(0);
			SendStorePrimary(1);
			SendStorePrimary(2);
			SendStorePrimary(3);
			SendStorePrimary(4);
			SendStorePrimary(5);
		}

		/// <summary>
		/// Parses the channel index from Tag as the primary handlers do. A failed parse returns
		/// before anything is sent.
		/// </summary>
		private void btn_QueryRgbwafTemporary_Click(object sender, EventArgs e)
		{
			byte channelIndex = 0;
			try
			{
				channelIndex = byte.Parse((string)((Control)sender).Tag);
			}
			catch
			{
				return;
			}

			UpdateInfo(false);

			SendQueryRgbwaf(channelIndex, 0xC9);
		}

		private void btn_QueryRgbwafReport_Click(object sender, EventArgs e)
		{
			byte channelIndex = 0;
			try
			{
				channelIndex = byte.Parse((string)((Control)sender).Tag);
			}
			catch
			{
				return;
			}

			UpdateInfo(false);

			SendQueryRgbwaf(channelIndex, 0xE9);
		}

		private void btn_QueryRgbwafActual_Click(object sender, EventArgs e)
		{
			byte channelIndex = 0;
			try
			{
				channelIndex = byte.Parse((string)((Control)sender).Tag);
			}
			catch
			{
				return;
			}

			UpdateInfo(false);

			SendQueryRgbwaf(channelIndex, 0x09);
		}

		/// <summary>
		/// Indices 0 to 5 map to the channel displays, 6 maps to colorRgbwafColourControl, and 7 or
		/// more leaves window null so nothing is sent. The selector is base + n: 0xC9 + 6 = 0xCF,
		/// 0xE9 + 6 = 0xEF, and 0x09 + 6 = 0x0F, the same selectors the three colour-control
		/// buttons below use directly. Only 0xFA is queued, because each value is a single reply
		/// byte.
		/// </summary>
		private void SendQueryRgbwaf(byte n, byte queryBaseId)
		{
			Common.Controls.ByteControl window = null;
			if (n < 6)
			{
				window = colorRgbwafControl.GetRgbwafControl(n);
			}
			else if (n == 6)
			{
				window = colorRgbwafColourControl;
			}

			if ((window != null) && (n < 7))
			{
				window.Clear();
				var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
				sequence.AddTwoByteCommand(0xA3, (byte)(queryBaseId + n));
				sequence.AddTwoByteCommand(0xC1, conDeviceType);
				sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgQueryRgbwaf, window);

				selector.SendDaliSequence(daliPortContainer, sequence);
			}
		}

		/// <summary>
		/// Single-byte counterpart of DlgQueryPrimary. A tag that is not a ByteControl is ignored.
		/// </summary>
		public void DlgQueryRgbwaf(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			var window = tag as Common.Controls.ByteControl;
			if (window != null)
			{
				window.SetReplay(replyType, replyValue);
			}
		}

		/// <summary>
		/// Seven sequences, indices 0 to 6, so the colour-control byte is queried as well.
		/// </summary>
		private void btn_QueryRgbwafTemporaryAll_Click(object sender, EventArgs e)
		{
			SendQueryRgbwaf(0, 0xC9);
			SendQueryRgbwaf(1, 0xC9);
			SendQueryRgbwaf(2, 0xC9);
			SendQueryRgbwaf(3, 0xC9);
			SendQueryRgbwaf(4, 0xC9);
			SendQueryRgbwaf(5, 0xC9);
			SendQueryRgbwaf(6, 0xC9);
		}

		private void btn_QueryRgbwafReportAll_Click(object sender, EventArgs e)
		{
			SendQueryRgbwaf(0, 0xE9);
			SendQueryRgbwaf(1, 0xE9);
			SendQueryRgbwaf(2, 0xE9);
			SendQueryRgbwaf(3, 0xE9);
			SendQueryRgbwaf(4, 0xE9);
			SendQueryRgbwaf(5, 0xE9);
			SendQueryRgbwaf(6, 0xE9);
		}

		private void btn_QueryRgbwafActualAll_Click(object sender, EventArgs e)
		{
			SendQueryRgbwaf(0, 0x09);
			SendQueryRgbwaf(1, 0x09);
			SendQueryRgbwaf(2, 0x09);
			SendQueryRgbwaf(3, 0x09);
			SendQueryRgbwaf(4, 0x09);
			SendQueryRgbwaf(5, 0x09);
			SendQueryRgbwaf(6, 0x09);
		}

		/// <summary>
		/// Reads channels 0, 1 and 2 through Wert. If any display is missing, the handler returns
		/// before building a sequence, so no partial store is sent. Red goes with 0xA3, green with
		/// 0xC3 and blue with 0xC5, then 0xEB. Sender and Tag are not read, so the null arguments
		/// from the "All" handler are harmless here.
		/// </summary>
		private void btn_StoreRgbwafTemporaryRgb_Click(object sender, EventArgs e)
		{
			byte red, green, blue;

			var window = colorRgbwafControl.GetRgbwafControl(0);
			if (window != null)
			{
				red = window.Wert;
			}
			else
			{
				return;
			}
			window = colorRgbwafControl.GetRgbwafControl(1);
			if (window != null)
			{
				green = window.Wert;
			}
			else
			{
				return;
			}
			window = colorRgbwafControl.GetRgbwafControl(2);
			if (window != null)
			{
				blue = window.Wert;
			}
			else
			{
				return;
			}

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, red);
			sequence.AddTwoByteCommand(0xC3, green);
			sequence.AddTwoByteCommand(0xC5, blue);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xEB);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Same pattern for channels 3, 4 and 5 with command 0xEC. As with the RGB store,
		/// UpdateInfo is not called.
		/// </summary>
		private void btn_StoreRgbwafTemporaryWaf_Click(object sender, EventArgs e)
		{
			byte white, amber, freeColour;

			var window = colorRgbwafControl.GetRgbwafControl(3);
			if (window != null)
			{
				white = window.Wert;
			}
			else
			{
				return;
			}
			window = colorRgbwafControl.GetRgbwafControl(4);
			if (window != null)
			{
				amber = window.Wert;
			}
			else
			{
				return;
			}
			window = colorRgbwafControl.GetRgbwafControl(5);
			if (window != null)
			{
				freeColour = window.Wert;
			}
			else
			{
				return;
			}

			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, white);
			sequence.AddTwoByteCommand(0xC3, amber);
			sequence.AddTwoByteCommand(0xC5, freeColour);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xEC);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Runs three handlers one after another with null sender and arguments. Each builds and
		/// sends its own sequence, so an early return in one does not stop the next.
		/// </summary>
		private void btn_StoreRgbwafTemporaryAll_Click(object sender, EventArgs e)
		{
			btn_StoreRgbwafTemporaryRgb_Click(null, null);
			btn_StoreRgbwafTemporaryWaf_Click(null, null);
			btn_StoreRgbwafTemporaryColourControl_Click(null, null);
		}

		/// <summary>
		/// The three colour-control query buttons differ only in the selector: 0xCF for temporary,
		/// 0xEF for report and 0x0F for actual. These give the same selectors as SendQueryRgbwaf
		/// with index 6, but the reply goes through DlgRgbwafColourControl instead of a tag.
		/// </summary>
		private void btn_QueryRgbwafTemporaryColourControl_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			colorRgbwafColourControl.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, 0xCF);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgRgbwafColourControl);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_QueryRgbwafReportColourControl_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			colorRgbwafColourControl.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, 0xEF);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgRgbwafColourControl);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_QueryRgbwafActualColourControl_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);

			colorRgbwafColourControl.Clear();
			var sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
			sequence.AddTwoByteCommand(0xA3, 0x0F);
			sequence.AddTwoByteCommand(0xC1, conDeviceType);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0xFA, DlgRgbwafColourControl);

			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Writes straight into colorRgbwafColourControl. It does not read tag, so it needs no
		/// window passed along with the command.
		/// </summary>
		public void DlgRgbwafColourControl(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			this.colorRgbwafColourControl.SetReplay(replyType, replyValue);
		}
	}
}
