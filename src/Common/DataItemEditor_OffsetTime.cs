using System;

namespace Common
{
    ///<summary>
    ///<para>DataItemEditor_OffsetTime provides converters to convert a Int16 into a Min-Sec Text.</para>
    ///</summary>
    public class DataItemEditor_OffsetTime : DataItemEditor_Base
    {
        /// <summary>
        /// Type of IDataItemEditor
        /// </summary>
        public override TypeDataItemEditor Type
        {
            get { return TypeDataItemEditor.OffsetTime; }
        }

        #region ConversionTable Generator

        public DataItemEditor_OffsetTime()
        {
        }

        #endregion

        #region IDataItemEditor Converter Functions

        /// <summary>
        /// Convert ValueRange to StringObject
        /// </summary>
        /// <param name="parValueRange">ValueRange</param>
        /// <returns>StringObject</returns>
        public override StringObject ToStringObject(ValueRange parValueRange)
        {
            return null;
        }

        /// <summary>
        /// Convert ValidByte within a ValidBase to StringObject
        /// </summary>
        /// <param name="parValidBase">ValidByte to convert</param>
        /// <returns>StringObject</returns>
        public override StringObject ToStringObject(ValidBase parValidBase)
        {
            ValidInt16 vb = parValidBase as ValidInt16;

            if (vb != null)
            {
                // Stored as signed minutes, so negative offsets are displayed too.
                return new StringObject(StringUtil.NumberMinutesToTimeString(vb.Wert, true), parValidBase.Valid);
            }

            return null;
        }

        #endregion

        #region IDataItemEditor Combobox Functions

        #endregion

        #region IDataItemEditor Edit Functions

        /// <summary>
        /// check string by conversion
        /// </summary>
        /// <param name="parValueString">string to check (replace by new string if it is not valid)</param>
        /// <param name="parError">error for unvalid string</param>
        /// <returns>true if conversion is possible</returns>
        public override bool CheckDataItem(ref string parValueString, ref string parError)
        {
            int i = 0;

            // Offsets are clamped to ±120 minutes (two hours). Text that cannot be parsed becomes
            // 0 instead of an error.
            if (StringUtil.TimeStringToNumberMinutes(parValueString, ref i) == true)
            {
                if (i < -120)
                {
                    i = -120;
                }
                if (i > 120)
                {
                    i = 120;
                }
            }
            else
            {
                i = 0;
            }

            // The text is always rewritten in the same form, so this check never fails.
            parValueString = StringUtil.NumberMinutesToTimeString(i, true);
            return true;
        }

        #endregion

        #region IDataItemEditor Set Data Functions

        public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
        {
            ValidInt16 vb = parValidBase as ValidInt16;
            if (vb != null)
            {
                int i = 0;

                // Same clamping and fallback as CheckDataItem, so keep the two in step.
                if (StringUtil.TimeStringToNumberMinutes(parValueString, ref i) == true)
                {
                    if (i < -120)
                    {
                        i = -120;
                    }
                    if (i > 120)
                    {
                        i = 120;
                    }
                }
                else
                {
                    i = 0;
                }

                vb.ValidWert = (Int16)i;
            }

            // Returns true even when parValidBase is not a ValidInt16 and nothing was stored.
            return true;
        }

        #endregion

    }
}
