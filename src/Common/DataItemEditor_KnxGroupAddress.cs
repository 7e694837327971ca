/*
 * Edits a KNX group address stored as a ValidUInt16, with KnxUtil turning text into the number and
 * back for display, checking and storing.
 */
using System;
using System.Windows.Forms;


namespace Common
{
	public class DataItemEditor_KnxGroupAddress : DataItemEditor_Base
	{
		#region override

		public override TypeDataItemEditor Type
		{
			get { return TypeDataItemEditor.KnxGroupAddress; }
		}

		#endregion override

		#region constructor

		public DataItemEditor_KnxGroupAddress() : base()
		{
		}

		#endregion constructor

		#region override

		public override StringObject ToStringObject(ValueRange parValueRange)
		{
			// Value ranges have no text form here, so callers get null.
			return null;
		}

		public override StringObject ToStringObject(ValidBase parValidBase)
		{
			StringObject stringObject = null;

			ValidUInt16 validUInt16 = parValidBase as ValidUInt16;

			if (validUInt16 != null)
			{
				stringObject = new StringObject(KnxUtil.ToString(validUInt16), true);
			}

			return stringObject;
		}

		/// <summary>
		/// Always passes and never sets parError; the input is only normalized by a round trip
		/// through KnxUtil.
		/// </summary>
		public override bool CheckDataItem(ref string parValueString, ref string parError)
		{
			ValidUInt16 validUInt16 = KnxUtil.FromString(parValueString);
			parValueString = KnxUtil.ToString(validUInt16);

			return true;
		}

		public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
		{
			bool ret = false;

			// Any target other than a ValidUInt16 returns false with nothing written.
			ValidUInt16 validUInt16 = parValidBase as ValidUInt16;

			if (validUInt16 != null)
			{
				validUInt16.SetValidUInt16 = KnxUtil.FromString(parValueString);
				ret = true;
			}

			return ret;
		}

		#endregion override
	}
}
