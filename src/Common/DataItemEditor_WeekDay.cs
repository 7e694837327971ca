using System;

namespace Common
{
    ///<summary>
    ///<para>DataItemEditor_WeekDay provides converters to convert a byte into a text and vice versa.</para>
    ///</summary>
    public class DataItemEditor_WeekDay : DataItemEditor_Base
    {
        /// <summary>
        /// Type of IDataItemEditor
        /// </summary>
        public override TypeDataItemEditor Type
        {
            get { return TypeDataItemEditor.WeekDay; }
        }

        #region ConversionTable Generator

        public DataItemEditor_WeekDay()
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
            ValidByte vb = parValidBase as ValidByte;

            if (vb != null)
            {
                // Shown as the plain number of the stored byte.
                return new StringObject(vb.Wert.ToString(), parValidBase.Valid);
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
            // Always accepts the text. The seven-bit limit is applied only when storing.
            byte b = Common.StringUtil.StringToByte(parValueString);
            return true;
        }

        #endregion

        #region IDataItemEditor Set Data Functions

        public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
        {
            ValidByte vb = parValidBase as ValidByte;
            if (vb != null)
            {
                byte b = Common.StringUtil.StringToByte(parValueString);
                if (b > 127)
                {
                    // WeekDay as 7bit string
                    b = 127;
                }
                vb.ValidWert = b;
            }

            // Returns true even when parValidBase is not a ValidByte and nothing was stored.
            return true;
        }

        #endregion

    }
}
