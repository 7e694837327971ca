/*
 * Converts numeric data items between raw stored values and display text. Reading goes from raw
 * bytes through ToStringObject(byte[]) to NumberToString, which checks per-format marker codes on
 * the raw value, then scales by A + raw × B, rounds by Resolution and appends the unit. Writing
 * runs the other way through SetDataItem, which undoes the scaling and packs the bytes.
 * CheckDataItem normalizes edited text and clamps it to the limits, first letting DlgUpdateLimits
 * rewrite them. The fields are shared state: ToStringObject(byte[]) for C4AS and C6AS overwrites
 * B, so later conversions use that factor.
 */
using System;

namespace Common
{
    public class DataItemEditor_Number : DataItemEditor_Base
    {
        // userTranslation = false: use text from argument for conversion
        // userTranslation = true:  use text from text list for conversion
        private bool useTranslation = false;

        /// <summary>
        /// Limits used by CheckDataItem, compared against the entered value before A and B are
        /// undone, so they are in display units; every constructor overwrites these defaults.
        /// </summary>
        private double minValue = 0;
        private double maxValue = 255;
        /// <summary>
        /// Offset and factor of the linear scaling display = pa + raw × pb; the defaults 0 and 1
        /// leave the raw value unchanged.
        /// </summary>
        private double pa = 0;
        private double pb = 1;

        /// <summary>
        /// Chooses the rounding in NumberToString and CheckDataItem, and selects the separate paths
        /// for time, Mired and DaliLevel values.
        /// </summary>
        private TypeResolution resolution = TypeResolution.Decimals_0;
        /// <summary>
        /// Appended after one space when formatting; null or empty means no suffix.
        /// </summary>
        private string unitString = null;

        /// <summary>
        /// 0 reads and packs bytes least significant first, with the length taken from the data; a
        /// non-zero value fixes the byte count and puts the most significant byte first.
        /// </summary>
        private byte bigEndianByteSize = 0; // 0 means little endian and is used for microcontroller.xml content

        /// <summary>
        /// Set only by the DimmFunction constructor; when present, DaliLevel display and non-time
        /// SetDataItem input go through it instead of the A/B scaling.
        /// </summary>
        private DimmFunction dimmFunction = null;

        /// <summary>
        /// Called by CheckDataItem before clamping, with the limit fields passed by ref, so any
        /// change it makes stays for later calls and shows through MinValue and MaxValue.
        /// </summary>
        public delegate void UpdateLimitsEventHandler(DataItemEditor_Number parDataItemEditor, ref double parMinValue, ref double parMaxValue);
        private DataItemEditor_Number.UpdateLimitsEventHandler dlgUpdateLimits = null;

        /// <summary>
        /// Selects which raw codes NumberToString reports as marker text, and whether a leading
        /// exponent byte or a single signed byte is read.
        /// </summary>
        private TypeMpcFormat mpcFormat = TypeMpcFormat.Nothing;

        /// <summary>
        /// Text shown for the all-ones raw value of U1, S1, U2 and U3, e.g. 255 for one byte.
        /// </summary>
        private string conMask = "MASK";


        /// <summary>
        /// Type of input / output dialog
        /// </summary>
        public override TypeDataItemEditor Type
        {
            get { return TypeDataItemEditor.Number; }
        }

        /// <summary>
        /// upper limit
        /// </summary>
        public double MaxValue
        {
            // Upper clamp for CheckDataItem; SetDataItem does not apply it.
            get { return maxValue; }
            set { maxValue = value; }
        }

        /// <summary>
        /// lower limit
        /// </summary>
        public double MinValue
        {
            // Lower clamp for CheckDataItem, skipped there for non-positive LevelZero input.
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// A
        /// </summary>
        public double A
        {
            // Offset of the scaling; SetDataItem subtracts it before dividing by B.
            get { return pa; }
            set { pa = value; }
        }

        /// <summary>
        /// B
        /// </summary>
        public double B
        {
            // Factor of the scaling; ToStringObject(byte[]) replaces it with 10 to the power of
            // the exponent byte for C4AS and C6AS.
            get { return pb; }
            set { pb = value; }
        }

        /// <summary>
        /// Resolution of conversion
        /// </summary>
        public TypeResolution Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        /// <summary>
        /// use translation (default false)
        /// </summary>
        private bool UseTranslation
        {
            get { return useTranslation; }
            set { useTranslation = value; }
        }

        /// <summary>
        /// Gets or sets the UnitString
        /// </summary>
        public string UnitString
        {
            get { return unitString; }
            set { unitString = value; }
        }

        /// <summary>
        /// Gets or sets the BigEndianByteSize
        /// </summary>
        public byte BigEndianByteSize
        {
            get { return bigEndianByteSize; }
            // Values above 4 are ignored and the previous size stays.
            set { if (value <= 4) bigEndianByteSize = value; }
        }

        /// <summary>
        /// Gets the DimmFunction
        /// </summary>
        public DimmFunction DimmFunction
        {
            get { return dimmFunction; }
        }

        public DataItemEditor_Number.UpdateLimitsEventHandler DlgUpdateLimits
        {
            get { return dlgUpdateLimits; }
            set { dlgUpdateLimits = value; }
        }

        /// <summary>
        /// Gets or sets the MpcFormat
        /// </summary>
        public DataItemEditor_Number.TypeMpcFormat MpcFormat
        {
            get { return mpcFormat; }
            set { mpcFormat = value; }
        }

        #region DataItemEditor_Number constructor

        /// <summary>
        /// Leaves A = 0, B = 1, Decimals_0, no unit and little endian.
        /// </summary>
        public DataItemEditor_Number(double parMinValue, double parMaxValue)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
        }

        public DataItemEditor_Number(double parMinValue, double parMaxValue, TypeResolution parResolution)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            resolution = parResolution;
            InitCheckLimits();
        }

        public DataItemEditor_Number(double parMinValue, double parMaxValue, TypeResolution parResolution, string parUnitString)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            resolution = parResolution;
            unitString = parUnitString;
            InitCheckLimits();
        }

        public DataItemEditor_Number(double parMinValue, double parMaxValue, TypeResolution parResolution, string parUnitString, byte parBigEndianByteSize)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            resolution = parResolution;
            unitString = parUnitString;
            // Sizes above 4 are ignored here, leaving 0, which means little endian.
            if (parBigEndianByteSize <= 4) bigEndianByteSize = parBigEndianByteSize;
        }

        public DataItemEditor_Number(double parMinValue, double parMaxValue, TypeResolution parResolution, string parUnitString, byte parBigEndianByteSize, TypeMpcFormat parMpcFormat)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            resolution = parResolution;
            unitString = parUnitString;
            if (parBigEndianByteSize <= 4) bigEndianByteSize = parBigEndianByteSize;
            mpcFormat = parMpcFormat;
        }

        public DataItemEditor_Number(double parMinValue, double parMaxValue, double parA, double parB, TypeResolution parResolution, string parUnitString)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            pa = parA;
            pb = parB;
            resolution = parResolution;
            unitString = parUnitString;
        }

        public DataItemEditor_Number(double parMinValue, double parMaxValue, double parA, double parB, TypeResolution parResolution, string parUnitString, byte parBigEndianByteSize, TypeMpcFormat parMpcFormat)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            pa = parA;
            pb = parB;
            resolution = parResolution;
            unitString = parUnitString;
            // This overload accepts sizes up to 8, where the property setter stops at 4; larger
            // sizes leave 0.
            if (parBigEndianByteSize <= 8) bigEndianByteSize = parBigEndianByteSize;
            mpcFormat = parMpcFormat;
        }

        public DataItemEditor_Number(double parMinValue, double parMaxValue, double parA, double parB, TypeResolution parResolution, string parUnitString, byte parBigEndianByteSize)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            pa = parA;
            pb = parB;
            resolution = parResolution;
            unitString = parUnitString;
            if (parBigEndianByteSize <= 8) bigEndianByteSize = parBigEndianByteSize;
        }

        /// <summary>
        /// A and B keep 0 and 1 and no unit is set, so the dimm function carries the DaliLevel
        /// conversion.
        /// </summary>
        public DataItemEditor_Number(double parMinValue, double parMaxValue, DimmFunction parDimmFunction, TypeResolution parResolution)
        {
            minValue = parMinValue;
            maxValue = parMaxValue;
            resolution = parResolution;
            dimmFunction = parDimmFunction;
        }

        private void InitCheckLimits()
        {
        }

        #endregion

        #region IDataItemEditor Convert Functions

        /// <summary>
        /// Convert Byte-Array to StringObject
        /// </summary>
        /// <param name="parArray">Byte-Array</param>
        /// <returns>StringObject</returns>
        public override StringObject ToStringObject(byte[] parArray)
        {
            // A null array gives null.
            if (parArray != null)
            {
                string sValueText;
                UInt64 qwValue = 0;
                int iBytes = 0;

                // For C6AS and C4AS the first byte is a signed decimal exponent: it is skipped as
                // value data (iBytes = 1) and B becomes 10 to that power, e.g. byte 0xFE reads as
                // -2 and gives B = 0.01. B keeps this value for every later conversion.
                if ((mpcFormat == TypeMpcFormat.C6AS) || (mpcFormat == TypeMpcFormat.C4AS))
                {
                    iBytes = 1;
                    double dB = (sbyte)parArray[0];
                    B = Math.Pow(10, dB);
                }

                // T and F take the other branch and read just one signed byte.
                if ((mpcFormat != TypeMpcFormat.T) && (mpcFormat != TypeMpcFormat.F))
                {
                    // Every remaining byte is used, byte i shifted left by 8 × i, e.g. {0x34,
                    // 0x12} gives 0x1234 = 4660.
                    if (bigEndianByteSize == 0) // only little endian
                    {
                        for (int i = 0; i < parArray.Length - iBytes; i++)
                        {
                            qwValue += ((UInt64)parArray[i + iBytes]) << (i * 8);
                        }
                    }
                    else
                    {
                        // Exactly bigEndianByteSize bytes after any exponent byte, first byte most
                        // significant, e.g. size 2 and {0x12, 0x34} give 0x1234. Bytes past the
                        // end of the array count as zero, so {0x12} gives 0x1200.
                        for (int i = 0; i < bigEndianByteSize; i++)
                        {
                            if (i + iBytes < parArray.Length)
                            {
                                qwValue += ((UInt64)parArray[i + iBytes]) << ((bigEndianByteSize - i - 1) * 8);
                            }
                        }
                    }

                    // NumberToString checks the marker codes on the unscaled value, then scales,
                    // rounds and adds the unit.
                    sValueText = NumberToString(qwValue);

                    switch (mpcFormat)
                    {
                        case TypeMpcFormat.U1:
                        case TypeMpcFormat.S1:
                            if (qwValue == 255)
                            {
                                sValueText = conMask;
                            }
                            break;
                        case TypeMpcFormat.U2:
                            if (qwValue == 65535)
                            {
                                sValueText = conMask;
                            }
                            break;
                        case TypeMpcFormat.U3:
                            if (qwValue == 16777215)
                            {
                                sValueText = conMask;
                            }
                            break;
                    }
                }
                else
                {
                    // Read as signed, so 0xFF gives -1; NumberToString then reports 126 and 127 as
                    // marker texts.
                    double dValue = (sbyte)parArray[0];
                    sValueText = NumberToString(dValue);
                }

                // The result is marked valid; raw bytes carry no validity flag here.
                return new StringObject(sValueText, true);
            }

            return null;
        }

        /// <summary>
        /// Convert ValueRange to StringObject
        /// </summary>
        /// <param name="parValueRange">ValueRange</param>
        /// <returns>StringObject</returns>
        public override StringObject ToStringObject(ValueRange parValueRange)
        {
            string sValueText = null;

            // DaliLevel with a dimm function hands the whole range, null included, to it.
            if ((resolution == TypeResolution.DaliLevel) && (dimmFunction != null))
            {
                return dimmFunction.ToStringObject(parValueRange);
            }

            if (parValueRange != null)
            {
                // A Range shows both ends joined by "...", e.g. "10...20", and a Value shows
                // wertMax; any other state still returns a StringObject, with null text.
                if (parValueRange.State == ValueRange.TypeValueRangeState.Range)
                {
                    sValueText = NumberToString(parValueRange.wertMin) + "..." + NumberToString(parValueRange.wertMax);
                }
                if (parValueRange.State == ValueRange.TypeValueRangeState.Value)
                {
                    sValueText = NumberToString(parValueRange.wertMax);
                }

                return new StringObject(sValueText, true);
            }

            return null;
        }

        /// <summary>
        /// Convert ValidByte within ValidBase to StringObject
        /// </summary>
        /// <param name="parValidBase">ValidByte</param>
        /// <returns>StringObject</returns>
        public override StringObject ToStringObject(ValidBase parValidBase)
        {
            // Mired values are shown as Kelvin, 1,000,000 / value rounded to a whole number, e.g.
            // 250 gives "4000 K". Zero, negative, null or invalid input returns null, and this
            // path skips A, B and the unit.
            if (resolution == TypeResolution.Mired)
            {
                if ((parValidBase != null) && (parValidBase.Valid))
                {
                    double dValue = parValidBase.ToDouble();

                    if (dValue > 0)
                    {
                        dValue = Math.Round((1000000.0 / dValue), 0);
                        return new StringObject(dValue.ToString() + " K");
                    }

                    return null;
                }

                return null;
            }

            // Minute and MinuteMs format the raw value as time text without scaling; unlike the
            // generic path, they return null for invalid values instead of text flagged invalid.
            if (resolution == TypeResolution.Minute)
            {
                if ((parValidBase != null) && (parValidBase.Valid))
                {
                    UInt32 nMinutes = (UInt32)parValidBase.ToDouble();
                    return new StringObject(StringUtil.NumberToTimeString(nMinutes));
                }

                return null;
            }

            if (resolution == TypeResolution.MinuteMs)
            {
                if ((parValidBase != null) && (parValidBase.Valid))
                {
                    double nMinutes = parValidBase.ToDouble();
                    return new StringObject(StringUtil.NumberToTimeString(nMinutes));
                }

                return null;
            }

            if ((resolution == TypeResolution.DaliLevel) && (dimmFunction != null))
            {
                return dimmFunction.ToStringObject(parValidBase);
            }

            if (parValidBase != null)
            {
                double d = parValidBase.ToDouble();

                return new StringObject(NumberToString(d), parValidBase.Valid);
            }

            return null;
        }

        /// <summary>
        /// Conversion Number to String
        /// </summary>
        /// <param name="d">number</param>
        /// <returns>string</returns>
        public string NumberToString(double d)
        {
            // A Minute value is cast to a whole minute count and formatted as time, so markers,
            // scaling and unit do not apply.
            if (resolution == TypeResolution.Minute)
            {
                UInt32 n = (UInt32)d;
                return StringUtil.NumberToTimeString(n);
            }

            // Markers are compared with the raw, unscaled value, so they must be given as raw
            // codes, not display values.
            switch (mpcFormat)
            {
                case TypeMpcFormat.U1:
                case TypeMpcFormat.S1:
                    if (d == 255)
                    {
                        return conMask;
                    }
                    break;
                case TypeMpcFormat.U2:
                    if (d == 65535)
                    {
                        return conMask;
                    }
                    break;
                case TypeMpcFormat.U3:
                    if (d == 16777215)
                    {
                        return conMask;
                    }
                    break;
            }


            switch (mpcFormat)
            {
                // One signed byte: 126 means not available, 127 and above not implemented.
                case TypeMpcFormat.F:
                    if (d == 126)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 127)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;

                // In one byte, the top three codes mean overflow, not available and not
                // implemented; C3, C4 and C6 follow the same pattern at 2^24, 2^32 and 2^48 minus
                // 3, 2 and 1.
                case TypeMpcFormat.C1:
                    if (d == 253)
                    {
                        return Common.Resource.GetString("IDS_L_Overflow");
                    }
                    if (d == 254)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 255)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;

                // Three-byte counters, with the same three codes below 2^24.
                case TypeMpcFormat.C3:
                case TypeMpcFormat.C3t:
                    if (d == 16777213)
                    {
                        return Common.Resource.GetString("IDS_L_Overflow");
                    }
                    if (d == 16777214)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 16777215)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;

                case TypeMpcFormat.C4:
                case TypeMpcFormat.C4AS:
                case TypeMpcFormat.C4t:
                    if (d == 4294967293)
                    {
                        return Common.Resource.GetString("IDS_L_Overflow");
                    }
                    if (d == 4294967294)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 4294967295)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;

                case TypeMpcFormat.C6:
                case TypeMpcFormat.C6AS:
                    if (d == 281474976710653)
                    {
                        return Common.Resource.GetString("IDS_L_Overflow");
                    }
                    if (d == 281474976710654)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 281474976710655)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;

                // T and Factor share the thresholds of F.
                case TypeMpcFormat.T:
                case TypeMpcFormat.Factor:
                    if (d == 126)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 127)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;

                // A2 and A4 reserve only the top two codes: all ones minus one is not available,
                // and all ones is not implemented.
                case TypeMpcFormat.A2:
                    if (d == 65534)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 65535)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;

                case TypeMpcFormat.A4:
                    if (d == 4294967294)
                    {
                        return Common.Resource.GetString("IDS_L_NotAvailable");
                    }
                    if (d >= 4294967295)
                    {
                        return Common.Resource.GetString("IDS_L_NotImplmented");
                    }
                    break;
            }


            // Scaling example: pa = 0, pb = 0.5 and raw 37 give 18.5, which Decimals_0 rounds to
            // 18, since Math.Round rounds halves to the even neighbour by default.
            d = pa + (d * pb);

            // Level and LevelZero round through DaliUtil.RoundDaliLevel; DaliLevel, Mired and
            // MinuteMs values that reach here are not rounded.
            switch (resolution)
            {
                case TypeResolution.Decimals_0:
                    d = Math.Round(d, 0);
                    break;

                case TypeResolution.Level:
                case TypeResolution.LevelZero:
                    d = DaliUtil.RoundDaliLevel(d);
                    break;

                case TypeResolution.Decimals_1:
                    d = Math.Round(d, 1);
                    break;

                case TypeResolution.Decimals_2:
                    d = Math.Round(d, 2);
                    break;

                case TypeResolution.Decimals_3:
                    d = Math.Round(d, 3);
                    break;
            }

            string ret;
            // d.ToString follows the current culture, so the decimal separator does too, e.g. 18.5
            // with unit "V" gives "18.5 V".
            if (string.IsNullOrEmpty(unitString))
            {
                ret = d.ToString();
            }
            else
            {
                ret = d.ToString() + " " + unitString;
            }

            return ret;
        }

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
            string sTrim;
            double d;

            // Minute input is parsed as a time into a minute count and clamped to the limits;
            // unparsable text returns false and leaves parValueString unchanged. The limits are
            // read here without calling DlgUpdateLimits.
            if (resolution == TypeResolution.Minute)
            {
                UInt32 n = 0;
                if (StringUtil.TimeStringToNumber(parValueString, ref n))
                {
                    if (n < minValue)
                    {
                        n = (UInt32)minValue;
                    }
                    if (n > maxValue)
                    {
                        n = (UInt32)maxValue;
                    }
                    parValueString = StringUtil.NumberToTimeString(n);

                    return true;
                }
                return false;
            }

            // Same as Minute, but the count is a double, so fractions survive.
            if (resolution == TypeResolution.MinuteMs)
            {
                double n = 0;
                if (StringUtil.TimeStringToNumber(parValueString, ref n))
                {
                    if (n < minValue)
                    {
                        n = minValue;
                    }
                    if (n > maxValue)
                    {
                        n = maxValue;
                    }
                    parValueString = StringUtil.NumberToTimeString(n);

                    return true;
                }
                return false;
            }

            // Only '%' is trimmed, and only at either end; any other unit suffix stays in the
            // string passed to StringToDouble.
            sTrim = "%";
            d = Common.StringUtil.StringToDouble(parValueString.Trim(sTrim.ToCharArray()));
            // There is no Decimals_3 case here, so such input keeps its full precision.
            switch (resolution)
            {
                case TypeResolution.Decimals_0:
                    d = Math.Round(d, 0);
                    break;

                case TypeResolution.Level:
                case TypeResolution.LevelZero:
                    d = DaliUtil.RoundDaliLevel(d);
                    break;

                case TypeResolution.Decimals_1:
                    d = Math.Round(d, 1);
                    break;

                case TypeResolution.Decimals_2:
                    d = Math.Round(d, 2);
                    break;
            }


            // MinLimit, MaxLimit
            if (dlgUpdateLimits != null)
            {
                // Runs on every check, so limits that depend on other data are current before
                // clamping.
                dlgUpdateLimits(this, ref minValue, ref maxValue);
            }

            // LevelZero lets zero or negative input skip the lower limit, e.g. min 1 and input 0
            // keep "0", while Level would raise it to 1.
            if (resolution != TypeResolution.LevelZero || d > 0)
            {
                if (d < minValue)
                {
                    d = minValue;
                }
            }
            // The upper limit applies in every resolution.
            if (d > maxValue)
            {
                d = maxValue;
            }

            // The rewritten text carries the unit, and the method returns true whatever was typed.
            if ((unitString == null) || (unitString == string.Empty))
            {
                parValueString = d.ToString();
            }
            else
            {
                parValueString = d.ToString() + " " + unitString;
            }

            return true;
        }

        #endregion

        #region IDataItemEditor Set Data Functions

        public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
        {
            string sTrim;
            double d = 0;

            // Time input becomes the raw minute count directly, with no scaling; unparsable text
            // returns false before anything is stored.
            if (resolution == TypeResolution.Minute)
            {
                UInt32 n = 0;
                if (StringUtil.TimeStringToNumber(parValueString, ref n))
                {
                    d = n;
                }
                else
                {
                    return false;
                }
            }
            else if (resolution == TypeResolution.MinuteMs)
            {
                double n = 0;
                if (StringUtil.TimeStringToNumber(parValueString, ref n))
                {
                    d = n;
                }
                else
                {
                    return false;
                }
            }
            else if (dimmFunction == null)
            {
                sTrim = "%";
                // Same '%' trimming as CheckDataItem, and no clamping to the limits follows.
                d = Common.StringUtil.StringToDouble(parValueString.Trim(sTrim.ToCharArray()));

                if (resolution == TypeResolution.Minute)
                {
                    d = Math.Round(d * 60, 0);
                }
                else
                {
                    // Inverse of the display scaling, e.g. pa = 0, pb = 0.5 and "18.5" give raw
                    // 37; skipped when the scaling is the identity.
                    if (pa != 0.0 || pb != 1.0)
                    {
                        d = (d - pa) / pb;
                    }
                }
            }
            else
            {
                // The dimm function turns the text into the raw number itself, bypassing A, B and
                // the '%' trimming.
                d = dimmFunction.ToNumber(parValueString);
            }

            // No rounding happens here: each cast below truncates toward zero, e.g. 36.9 stored in
            // a ValidByte becomes 36. The first matching type wins, and any other ValidBase, or
            // null, returns false.
            if (parValidBase is ValidByte)
            {
                ValidByte vb = parValidBase as ValidByte;
                if (vb != null)
                {
                    vb.ValidWert = (byte)d;
                    return true;
                }
            }

            if (parValidBase is ValidUInt16)
            {
                ValidUInt16 vb = parValidBase as ValidUInt16;
                if (vb != null)
                {
                    vb.ValidWert = (ushort)d;
                    return true;
                }
            }

            if (parValidBase is ValidInt16)
            {
                ValidInt16 vb = parValidBase as ValidInt16;
                if (vb != null)
                {
                    vb.ValidWert = (short)d;
                    return true;
                }
            }

            if (parValidBase is ValidUInt32)
            {
                ValidUInt32 vb = parValidBase as ValidUInt32;
                if (vb != null)
                {
                    vb.ValidWert = (uint)d;
                    return true;
                }
            }

            if (parValidBase is ValidInt32)
            {
                ValidInt32 vb = parValidBase as ValidInt32;
                if (vb != null)
                {
                    vb.ValidWert = (int)d;
                    return true;
                }
            }

            if (parValidBase is ValidUInt64)
            {
                ValidUInt64 vb = parValidBase as ValidUInt64;
                if (vb != null)
                {
                    vb.ValidWert = (ulong)d;
                    return true;
                }
            }

            if (parValidBase is ValidDouble)
            {
                ValidDouble vb = parValidBase as ValidDouble;
                if (vb != null)
                {
                    // ValidDouble keeps the fraction.
                    vb.ValidWert = d;
                    return true;
                }
            }

            return false;
        }

        public override bool SetDataItem(ref string parValueString, ref string parError, ref byte[] parArray)
        {
            double dValue = 0;
            string sTrim;
            double db;
            double d;
            UInt64 qw;
            UInt64 qwPower;
            int iBytes;

            // Without a unit the text is parsed as is, so a '%' is not removed here.
            if ((unitString == null) || (unitString == string.Empty))
            {
                dValue = Common.StringUtil.StringToDouble(parValueString);
            }
            else
            {
                // Trim strips any of the unit's characters from both ends, not the unit as a whole
                // word.
                sTrim = unitString;
                dValue = Common.StringUtil.StringToDouble(parValueString.Trim(sTrim.ToCharArray()));
            }
            // Negative values become 0.
            if (dValue < 0)
            {
                dValue = 0;
            }

            // db is the raw value, rounded to a whole number. d applies the scaling again, so the text
            // written back shows the value that raw number stands for, e.g. A = 0, B = 0.1 and "2.5"
            // give db = 25.
            db = Math.Round((dValue - A) / B, 0);
            d = A + (B * db);

            if ((unitString == null) || (unitString == string.Empty))
            {
                parValueString = d.ToString();
            }
            else
            {
                parValueString = d.ToString() + " " + unitString;
            }

            // The rounded raw value becomes an unsigned 64-bit integer for packing.
            qw = (UInt64)(db);

            qwPower = 256;
            // Little endian uses the fewest bytes that hold the value: the loop stops at the first
            // power of 256 above qw. For example, 300 needs 2 bytes and 0 needs 1.
            if (bigEndianByteSize == 0)
            {
                iBytes = 1;

                for (iBytes = 1; iBytes <= 8; iBytes++)
                {
                    if (qw < qwPower)
                    {
                        break;
                    }
                    qwPower *= 256;
                }
            }
            else
            {
                // A fixed size keeps only the low bytes, e.g. size 2 and 0x12345 give {0x23,
                // 0x45}.
                iBytes = bigEndianByteSize;
            }

            parArray = new byte[iBytes];

            // Least significant byte first, e.g. 300 = 0x12C gives {0x2C, 0x01}.
            if (bigEndianByteSize == 0) // only little endian
            {
                for (int i = 0; i < iBytes; i++)
                {
                    parArray[i] = (byte)(qw & 0xFF);
                    qw >>= 8;
                }
            }
            else
            {
                for (int i = (iBytes - 1); i >= 0; i--)
                {
                    parArray[i] = (byte)(qw & 0xFF);
                    qw >>= 8;
                }
            }

            // Returns true for every input.
            return true;
        }

        #endregion

        private double RoundByResolution(double d)
        {
            switch (resolution)
            {
                case TypeResolution.Decimals_0:
                    d = Math.Round(d, 0);
                    break;

                case TypeResolution.Level:
                case TypeResolution.LevelZero:
                    d = DaliUtil.RoundDaliLevel(d);
                    break;

                case TypeResolution.Decimals_1:
                    d = Math.Round(d, 1);
                    break;

                case TypeResolution.Decimals_2:
                    d = Math.Round(d, 2);
                    break;
            }

            return d;
        }

        /// <summary>
        /// Decimals_n round to n places in NumberToString. Level and LevelZero round through
        /// DaliUtil.RoundDaliLevel, and LevelZero also lets non-positive input pass the lower
        /// limit. DaliLevel defers to the dimm function when one is set, Mired shows Kelvin, and
        /// Minute and MinuteMs show time text.
        /// </summary>
        public enum TypeResolution
        {
            DaliLevel,
            Level,
            LevelZero,
            Decimals_0,
            Decimals_1,
            Decimals_2,
            Decimals_3,
            Mired,
            Minute,
            MinuteMs
        }

        /// <summary>
        /// Nothing has no markers. C1, C3, C4, C6 and the t variants reserve three top codes, and
        /// A2 and A4 reserve two. The AS variants prefix an exponent byte that sets B, F and T read
        /// one signed byte, and U1, U2, U3 and S1 show MASK for all ones.
        /// </summary>
        public enum TypeMpcFormat
        {
            Nothing,
            C1,
            C3,
            C4,
            C4AS,
            C6,
            C6AS,
            C3t,
            C4t,
            F,
            T,
            Factor,
            A2,
            A4,
            U1,
            U2,
            U3,
            S1
        }
    }
}
