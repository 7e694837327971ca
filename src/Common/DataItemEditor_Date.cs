/*
 * Converts between a 16-bit date number held in a ValidUInt16 and its text form. It uses
 * StringUtil.StringToDateNumber and DateNumberToString in both directions, so edited text is
 * parsed and formatted again and the shown string matches the stored number.
 */
using System;

namespace Common
{
    public class DataItemEditor_Date : DataItemEditor_Base
    {
        public override TypeDataItemEditor Type
        {
            get { return TypeDataItemEditor.Date; }
        }

        public DataItemEditor_Date()
        {
        }

        /// <summary>
        /// No text is produced for a value range; callers always get null.
        /// </summary>
        public override StringObject ToStringObject(ValueRange parValueRange)
        {
            return null;
        }

        public override StringObject ToStringObject(ValidBase parValidBase)
        {
            ValidUInt16 vb = parValidBase as ValidUInt16;

            if (vb != null)
            {
                // Day and month come back through these refs but are not used; only the returned
                // text counts.
                byte bDay = 0, bMonth = 0;
                string s = StringUtil.DateNumberToString(vb.Wert, ref bDay, ref bMonth);
                return new StringObject(s, parValidBase.Valid);
            }

            return null;
        }

        public override bool CheckDataItem(ref string parValueString, ref string parError)
        {
            ushort uiDate;
            byte bDay = 0, bMonth = 0;

            uiDate = StringUtil.StringToDateNumber(parValueString, ref bDay, ref bMonth);
            // Formatting the parsed number again normalizes the input, and the method returns true
            // whatever was typed.
            parValueString = StringUtil.DateNumberToString(uiDate, ref bDay, ref bMonth);
            return true;
        }

        public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
        {
            ValidUInt16 vb = parValidBase as ValidUInt16;
            if (vb != null)
            {
                byte bDay = 0, bMonth = 0;
                vb.ValidWert = StringUtil.StringToDateNumber(parValueString, ref bDay, ref bMonth);
                parValueString = StringUtil.DateNumberToString(vb.Wert, ref bDay, ref bMonth);
            }

            return true;
        }

    }
}
