/*
 * Two editors for KNX BAOS references. One picks a channel number, stored in a ValidUInt16, from
 * the channels of one datapoint type and direction. The other picks a function group index, stored
 * in a ValidByte, from the groups of one function code. Both read everything from the KnxBaos set
 * through SelectKnxBaos; without it, lists are empty, non-empty text fails the check and
 * SetDataItem clears the value. SetActualElement supplies the currently connected value and a
 * usability callback, which are passed into the list queries and ignored by the check and set
 * paths.
 */
using System;
using DaliCommunication;
using KNX_BAOS;

namespace Common
{
	public class DataItemEditor_KnxBaosChannel : DataItemEditor_Base
	{
		public override TypeDataItemEditor Type
		{
			get { return TypeDataItemEditor.KnxBaosChannel; }
		}

		public KnxBaos SelectKnxBaos
		{
			get { return selectKnxBaos; }
			set { selectKnxBaos = value; }
		}

		//--------------------------------------------------------------------------------
		public DataItemEditor_KnxBaosChannel(Byte parDpType, KnxBaos.TypeDirection parDirection)
		{
			dpType = parDpType;
			direction = parDirection;
		}

		// DataItemEditor_Base
		//--------------------------------------------------------------------------------
		public override StringObject ToStringObject(ValidBase parValidBase)
		{
			ValidUInt16 validUInt16 = parValidBase as ValidUInt16;
			if (validUInt16 != null)
			{
				String text = String.Empty;
				// An invalid value gets empty text and is marked invalid. A valid value is
				// described by the BAOS, and if the BAOS has no text for it, a fallback such as
				// "12 : ?" for channel 12 is used.
				if ((selectKnxBaos != null) && validUInt16.Valid)
				{
					text = selectKnxBaos.GetItemTextOfChanneWithDpType(dpType, validUInt16.Wert);
				}

				if (String.IsNullOrEmpty(text) && validUInt16.Valid)
					text = validUInt16.Wert.ToString() + " : ?";

				return new StringObject(text, validUInt16.Valid);
			}

			return null;
		}

		//--------------------------------------------------------------------------------
		public override Int32 ListCount()
		{
			if (selectKnxBaos != null)
			{
				// The count depends on the connected channel and the callback, so it can change
				// whenever SetActualElement is called.
				return selectKnxBaos.GetCoutOfDpType(dpType, direction, connectedChannel, dlgCheckItemIsUsable);
			}
			return 0;
		}

		//--------------------------------------------------------------------------------
		public override String ListGetItem(Int32 parIndex)
		{
			if (selectKnxBaos != null)
			{
				return selectKnxBaos.GetItemTextOfDpType(dpType, direction, parIndex, connectedChannel, dlgCheckItemIsUsable);
			}
			return String.Empty;
		}

		//--------------------------------------------------------------------------------
		public override Boolean CheckDataItem(ref String parValueString, ref String parError)
		{
			// Empty text passes the check. SetDataItem then writes a channel only if the BAOS
			// lookup returns one for that text, and otherwise clears the value.
			if (String.IsNullOrEmpty(parValueString))
				return true;

			if (selectKnxBaos != null)
			{
				Int32 item = 0;
				// Items of the datapoint type are walked by index, without the direction or
				// callback filter, until the BAOS returns empty text. The first title equal to the
				// input, ignoring case, passes.
				for (; ; )
				{
					String text = selectKnxBaos.GetItemTextOfDpType(dpType, item);
					if (String.IsNullOrEmpty(text))
						break;
					if (String.Compare(text, parValueString, true) == 0)
					{
						return true;
					}
					item++;
				}
			}

			return false;
		}

		//--------------------------------------------------------------------------------
		public override Boolean SetDataItem(ref String parValueString, ref String parError, ValidBase parValidBase)
		{
			ValidUInt16 validUInt16 = parValidBase as ValidUInt16;
			if (validUInt16 != null)
			{
				// -1 stands for "not found" and is also what remains when no BAOS is set.
				Int32 channel = -1;
				if (selectKnxBaos != null)
				{
					channel = selectKnxBaos.GetChannelOfTextAndDpType(dpType, parValueString);
				}

				if (channel >= 0)
				{
					// The cast is applied only after the non-negative check; the lookup defines
					// the range of values it returns.
					validUInt16.ValidWert = (UInt16)channel;
					return true;
				}

				// A failed lookup clears the stored channel instead of keeping the old one, and
				// returns false.
				validUInt16.Clear();
			}

			return false;
		}

		//--------------------------------------------------------------------------------
		public void SetActualElement(ValidUInt16 parConnectedChannel, KnxBaos.CheckChannelIsUsableEventHandler parDlgCheckItemIsUsable)
		{
			this.dlgCheckItemIsUsable = parDlgCheckItemIsUsable;
			this.connectedChannel = parConnectedChannel;
		}

		//--------------------------------------------------------------------------------
		private Byte dpType = 0;
		private KnxBaos.TypeDirection direction = KnxBaos.TypeDirection.Nothing;
		private KnxBaos.CheckChannelIsUsableEventHandler dlgCheckItemIsUsable = null;
		private ValidUInt16 connectedChannel = null;
		private KnxBaos selectKnxBaos = null;
	}

	/// <summary>
	/// Same flow as the channel editor, keyed by function code and stored as a byte.
	/// </summary>
	public class DataItemEditor_KnxBaosFunctionGroup : DataItemEditor_Base
	{
		public override TypeDataItemEditor Type
		{
			get { return TypeDataItemEditor.KnxBaosFunctionGroup; }
		}

		public KnxBaos SelectKnxBaos
		{
			get { return selectKnxBaos; }
			set { selectKnxBaos = value; }
		}

		//--------------------------------------------------------------------------------
		public DataItemEditor_KnxBaosFunctionGroup(Byte parFunctionCode)
		{
			functionCode = parFunctionCode;
		}


		// DataItemEditor_Base
		//--------------------------------------------------------------------------------
		public override StringObject ToStringObject(ValidBase parValidBase)
		{
			ValidByte validUInt16 = parValidBase as ValidByte;
			if (validUInt16 != null)
			{
				String text = String.Empty;
				if ((selectKnxBaos != null) && validUInt16.Valid)
				{
					text = selectKnxBaos.GetItemTextOfFunctionGroupWithFunctionCode(functionCode, validUInt16.Wert);
				}

				if (String.IsNullOrEmpty(text) && validUInt16.Valid)
					text = "F" + validUInt16.Wert.ToString() + " : ?";

				return new StringObject(text, validUInt16.Valid);
			}

			return null;
		}

		//--------------------------------------------------------------------------------
		public override Int32 ListCount()
		{
			if (selectKnxBaos != null)
			{
				// The count depends on the connected group and the callback, so it can change
				// whenever SetActualElement is called.
				return selectKnxBaos.GetCoutOfFunctionCode(functionCode, connectedFunctionGroup, dlgCheckItemIsUsable);
			}
			return 0;
		}

		//--------------------------------------------------------------------------------
		public override String ListGetItem(Int32 parIndex)
		{
			if (selectKnxBaos != null)
			{
				return selectKnxBaos.GetItemTextOfFunctionCode(functionCode, parIndex, connectedFunctionGroup, dlgCheckItemIsUsable);
			}
			return String.Empty;
		}

		//--------------------------------------------------------------------------------
		public override Boolean CheckDataItem(ref String parValueString, ref String parError)
		{
			if (String.IsNullOrEmpty(parValueString))
				return true;

			if (selectKnxBaos != null)
			{
				Int32 item = 0;
				// Walks groups of the function code by index, without the callback filter, until
				// empty text is returned, comparing without case.
				for (; ; )
				{
					String text = selectKnxBaos.GetItemTextOfFunctionCode(functionCode, item);
					if (String.IsNullOrEmpty(text))
						break;
					if (String.Compare(text, parValueString, true) == 0)
					{
						return true;
					}
					item++;
				}
			}

			return false;
		}

		//--------------------------------------------------------------------------------
		public override Boolean SetDataItem(ref String parValueString, ref String parError, ValidBase parValidBase)
		{
			ValidByte validByte = parValidBase as ValidByte;
			if (validByte != null)
			{
				Int32 groupIndex = -1;
				if (selectKnxBaos != null)
				{
					groupIndex = selectKnxBaos.GetFunctionGroupOfTextAndFunctionCode(functionCode, parValueString);
				}

				// A non-negative index is stored as a byte. Otherwise the value is cleared and
				// false is returned, as on the channel path.
				if (groupIndex >= 0)
				{
					validByte.ValidWert = (Byte)groupIndex;
					return true;
				}

				validByte.Clear();
			}

			return false;
		}

		//--------------------------------------------------------------------------------
		public void SetActualElement(ValidByte parConnectedFunctionGroup, KnxBaos.CheckFunctionGroupIsUsableEventHandler parDlgCheckItemIsUsable)
		{
			this.dlgCheckItemIsUsable = parDlgCheckItemIsUsable;
			this.connectedFunctionGroup = parConnectedFunctionGroup;
		}

		//--------------------------------------------------------------------------------
		private Byte functionCode = 0;
		private KnxBaos.CheckFunctionGroupIsUsableEventHandler dlgCheckItemIsUsable = null;
		private ValidByte connectedFunctionGroup = null;
		private KnxBaos selectKnxBaos = null;
	}
}
