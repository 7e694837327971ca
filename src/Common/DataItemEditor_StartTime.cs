using System;

namespace Common
{
    ///<summary>
    ///<para>DataItemEditor_StartTime provides converters to convert a UInt16 into a text and vice versa.</para>
    ///</summary>
    public class DataItemEditor_StartTime : DataItemEditor_Base
    {
        /// <summary>
        /// Type of IDataItemEditor
        /// </summary>
        public override TypeDataItemEditor Type
        {
            get { return TypeDataItemEditor.StartTime; }
        }

        #region ConversionTable Generator

        public DataItemEditor_StartTime()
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
            ValidUInt16 vb = parValidBase as ValidUInt16;

            if (vb != null)
            {
                // Shown as the plain stored number.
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
            int n = Common.StringUtil.StringToInt(parValueString);
            // 1440 is the number of minutes in a day, so 1439 is the largest value kept. Only this
            // upper limit is enforced.
            if (n >= 1440)
            {
                n = 1439;
            }

            parValueString = n.ToString();
            return true;
        }

        #endregion

        #region IDataItemEditor Set Data Functions

        public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
        {
            ValidUInt16 vb = parValidBase as ValidUInt16;
            if (vb != null)
            {
                // Same limit as CheckDataItem, so keep the two in step.
                int n = Common.StringUtil.StringToInt(parValueString);
                if (n >= 1440)
                {
                    n = 1439;
                }

                vb.ValidWert = (UInt16)n;
            }

            // Returns true even when parValidBase is not a ValidUInt16 and nothing was stored.
            return true;
        }

        #endregion

    }
}
