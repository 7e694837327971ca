/*
 * Merges the value of one data item read from several devices into one summary state, and renders
 * that summary as text. Each Capture call folds in one device's value. The first valid value fixes
 * the kind (uint, double or text) and stores it. Later values of the same kind widen the min/max
 * or mark the text as differing. An invalid value, or a value of another kind, makes the state
 * Unknown, and no later call leaves Unknown. The CaptureValid wrappers route a holder to the
 * matching Capture method or to SetInvalid, and the To...String methods choose the text by the
 * final state. No method returns a range to Clear, so a new summary needs a new instance.
 */
using System;

namespace Common
{
    /// <summary>
    /// Collects one value over several devices: nothing yet (Clear), one value (Value,
    /// ValueDouble, ValidText), several values (Range, RangeDouble, IndifferentText), only
    /// invalid values (Invalid) or valid and invalid mixed (Unknown).
    /// </summary>
    public class ValueRange
    {
        /// <summary>
        /// Accept and the Capture methods treat Set exactly like Clear, as "nothing captured yet".
        /// </summary>
        public enum TypeValueRangeState
        {
            Clear,
            Set,
            Value,
            Range,
            ValueDouble,
            RangeDouble,
            ValidText,
            IndifferentText,
            Invalid,
            Unknown
        }

        /// <summary>
        /// Only SetInvalid, Accept and the Capture methods change this. Unknown is absorbing:
        /// Accept turns every state that does not match into Unknown, and SetInvalid keeps Unknown.
        /// </summary>
        protected TypeValueRangeState state = TypeValueRangeState.Clear;

        /// <summary>
        /// For a bit map wertMin holds the bits set in every value (AND) and wertMax the bits set
        /// in any value (OR).
        /// </summary>
        public uint wertMin;
        /// <summary>
        /// For plain numbers, wertMin and wertMax are the smallest and largest captured value. They
        /// hold data only in Value and Range.
        /// </summary>
        public uint wertMax;
        /// <summary>
        /// The double min and max, meaningful only in ValueDouble and RangeDouble.
        /// </summary>
        public double wertMinDouble;
        public double wertMaxDouble;
        /// <summary>
        /// Holds the first captured text only. Later texts are compared with it but never stored.
        /// </summary>
        public string text;

        public TypeValueRangeState State
        {
            get { return state; }
        }

        public ValueRange()
        {
        }

        /// <summary>
        /// Copies every field. A null source leaves a new Clear range.
        /// </summary>
        public ValueRange(ValueRange source)
        {
            if (source != null)
            {
                state = source.state;
                wertMin = source.wertMin;
                wertMax = source.wertMax;
                wertMinDouble = source.wertMinDouble;
                wertMaxDouble = source.wertMaxDouble;
                text = source.text;
            }
        }

        /// <summary>
        /// A device without a valid value: Invalid while nothing valid was seen, else Unknown.
        /// </summary>
        public void SetInvalid()
        {
            if ((state == TypeValueRangeState.Clear) || (state == TypeValueRangeState.Invalid))
            {
                state = TypeValueRangeState.Invalid;
            }
            else
            {
                state = TypeValueRangeState.Unknown;
            }
        }

        /// <summary>
        /// True when the new value may be compared with the collected ones; otherwise the state
        /// becomes Unknown (after invalid ones or values of another kind).
        /// </summary>
        private bool Accept(TypeValueRangeState single, TypeValueRangeState several)
        {
            // The first value sets the single state but returns false, so the caller stores the
            // value instead of comparing it. Comparing would use the zero-initialised fields, and
            // Math.Min(0, wert) would always give 0.
            if ((state == TypeValueRangeState.Clear) || (state == TypeValueRangeState.Set))
            {
                state = single;
                return false;
            }
            if ((state == single) || (state == several))
            {
                return true;
            }
            // Reached after Invalid, after a value of another kind (for example a double following
            // uint values), or when the state is already Unknown.
            state = TypeValueRangeState.Unknown;
            return false;
        }

        public void CaptureUInt32(uint wert)
        {
            // Read before Accept, because Accept moves Clear to Value. Afterwards a first value
            // could no longer be told apart from one that Accept rejected as Unknown.
            bool first = (state == TypeValueRangeState.Clear) || (state == TypeValueRangeState.Set);
            if (Accept(TypeValueRangeState.Value, TypeValueRangeState.Range))
            {
                wertMin = Math.Min(wertMin, wert);
                wertMax = Math.Max(wertMax, wert);
                // Once min and max differ they never meet again, so Range never returns to Value.
                // Example: 10, 20, 15 gives min 10, max 20 and Range.
                if (wertMin != wertMax)
                {
                    state = TypeValueRangeState.Range;
                }
            }
            else if (first)
            {
                wertMin = wert;
                wertMax = wert;
            }
        }

        public void CaptureBitMap(uint wert)
        {
            bool first = (state == TypeValueRangeState.Clear) || (state == TypeValueRangeState.Set);
            if (Accept(TypeValueRangeState.Value, TypeValueRangeState.Range))
            {
                // AND keeps only the bits common to all values, and OR collects every bit seen.
                // Example: 0x05 then 0x04 gives wertMin 0x04 and wertMax 0x05, so Range. Bits lost
                // by AND never come back, so the two stay different.
                wertMin &= wert;
                wertMax |= wert;
                if (wertMin != wertMax)
                {
                    state = TypeValueRangeState.Range;
                }
            }
            else if (first)
            {
                wertMin = wert;
                wertMax = wert;
            }
        }

        public void CaptureDouble(double wert)
        {
            bool first = (state == TypeValueRangeState.Clear) || (state == TypeValueRangeState.Set);
            if (Accept(TypeValueRangeState.ValueDouble, TypeValueRangeState.RangeDouble))
            {
                wertMinDouble = Math.Min(wertMinDouble, wert);
                wertMaxDouble = Math.Max(wertMaxDouble, wert);
                // Compared exactly, so doubles that differ by any amount give RangeDouble.
                if (wertMinDouble != wertMaxDouble)
                {
                    state = TypeValueRangeState.RangeDouble;
                }
            }
            else if (first)
            {
                wertMinDouble = wert;
                wertMaxDouble = wert;
            }
        }

        public void CaptureString(string wert)
        {
            bool first = (state == TypeValueRangeState.Clear) || (state == TypeValueRangeState.Set);
            if (Accept(TypeValueRangeState.ValidText, TypeValueRangeState.IndifferentText))
            {
                // Compared only with the first text, ordinal and case-sensitive. IndifferentText
                // stays even if a later text matches the first again.
                if (text != wert)
                {
                    state = TypeValueRangeState.IndifferentText;
                }
            }
            else if (first)
            {
                text = wert;
            }
        }

        public void CaptureValidBool(ValidBool valid)
        {
            // false is captured as 0 and true as 1, so devices with both give Range 0...1.
            if ((valid != null) && valid.Valid) CaptureUInt32(valid.Wert ? 1u : 0u); else SetInvalid();
        }

        public void CaptureValidByte(ValidByte valid)
        {
            if ((valid != null) && valid.Valid) CaptureUInt32(valid.Wert); else SetInvalid();
        }

        /// <summary>
        /// Byte bit maps are merged with AND/OR through CaptureBitMap instead of min/max.
        /// </summary>
        public void CaptureValidByteBitMap(ValidByte valid)
        {
            if ((valid != null) && valid.Valid) CaptureBitMap(valid.Wert); else SetInvalid();
        }

        public void CaptureValidUInt16(ValidUInt16 valid)
        {
            if ((valid != null) && valid.Valid) CaptureUInt32(valid.Wert); else SetInvalid();
        }

        public void CaptureValidUInt16BitMap(ValidUInt16 valid)
        {
            if ((valid != null) && valid.Valid) CaptureBitMap(valid.Wert); else SetInvalid();
        }

        public void CaptureValidUInt32(ValidUInt32 valid)
        {
            if ((valid != null) && valid.Valid) CaptureUInt32(valid.Wert); else SetInvalid();
        }

        public void CaptureValidDouble(ValidDouble valid)
        {
            if ((valid != null) && valid.Valid) CaptureDouble(valid.Wert); else SetInvalid();
        }

        public void CaptureValidString(ValidString valid)
        {
            if ((valid != null) && valid.Valid) CaptureString(valid.Text); else SetInvalid();
        }

        /// <summary>
        /// A big-endian number of size (1..4) bytes; other sizes are taken as text (hex dump).
        /// </summary>
        public void CaptureByteArray(byte[] values, byte size)
        {
            if (values == null)
            {
                SetInvalid();
            }
            else if ((size >= 1) && (size <= 4) && (values.Length >= size))
            {
                // Big-endian: {0x12, 0x34} with size 2 gives 0x1234 (4660). Bytes after the first
                // size bytes are ignored.
                uint wert = 0;
                for (int i = 0; i < size; i++)
                {
                    wert = (wert << 8) | values[i];
                }
                CaptureUInt32(wert);
            }
            else
            {
                // BitConverter.ToString writes the whole array as hyphen-separated hex pairs, such
                // as "12-34-56-78-9A". Size 0, a size over 4, and an array shorter than size all
                // end here as text.
                CaptureString(BitConverter.ToString(values));
            }
        }

        /// <summary>
        /// Any holder: numbers that fit into uint are captured as such, other numbers as double,
        /// everything else by its text.
        /// </summary>
        public void CaptureValidXxx(ValidBase valid)
        {
            // Checked once here, so the typed branches below only ever see valid holders.
            if ((valid == null) || !valid.Valid)
            {
                SetInvalid();
            }
            else if (valid is ValidBool) CaptureValidBool((ValidBool)valid);
            else if (valid is ValidByte) CaptureValidByte((ValidByte)valid);
            else if (valid is ValidUInt16) CaptureValidUInt16((ValidUInt16)valid);
            else if (valid is ValidUInt32) CaptureValidUInt32((ValidUInt32)valid);
            else if (valid is ValidString) CaptureValidString((ValidString)valid);
            else if ((valid is ValidDouble) || (valid is ValidInt16) || (valid is ValidInt32) || (valid is ValidInt64) || (valid is ValidUInt64))
            {
                CaptureDouble(valid.ToDouble());
            }
            else
            {
                // Any other holder kind is compared by its ToString text.
                CaptureString(valid.ToString());
            }
        }

        public StringObject ToStringObject(DataItemDiscriptor discriptor)
        {
            // A null descriptor renders uint values in plain decimal.
            TypeDataItemFormat format = (discriptor != null) ? discriptor.TypeDataItemFormat : TypeDataItemFormat.Nothing;
            switch (state)
            {
                case TypeValueRangeState.Value:
                case TypeValueRangeState.Range:
                    // Example: Range with min 5 and max 300 in Hex gives "0x05...0x12C". Value
                    // shows only the min text.
                    return new StringObject(ToRangeString(Format(wertMin, format), Format(wertMax, format), state == TypeValueRangeState.Range), true);
                case TypeValueRangeState.ValueDouble:
                    // Doubles use double.ToString in the current culture and ignore the descriptor
                    // format.
                    return new StringObject(wertMinDouble.ToString(), true);
                case TypeValueRangeState.RangeDouble:
                    return new StringObject(wertMinDouble.ToString() + "..." + wertMaxDouble.ToString(), true);
                case TypeValueRangeState.ValidText:
                    return new StringObject(text, true);
                case TypeValueRangeState.IndifferentText:
                case TypeValueRangeState.Unknown:
                    // IndifferentText and Unknown show "??" flagged true. Invalid shows "??"
                    // flagged false. Clear and Set fall to the empty default.
                    return new StringObject("??", true);
                case TypeValueRangeState.Invalid:
                    return new StringObject("??", false);
                default:
                    return new StringObject("", false);
            }
        }

        private static string Format(uint wert, TypeDataItemFormat format)
        {
            switch (format)
            {
                case TypeDataItemFormat.Hex:
                    return "0x" + wert.ToString("X2");
                case TypeDataItemFormat.DaliProcent:
                    return DaliUtil.DimmkurveDaliToPercentString(wert);
                case TypeDataItemFormat.DaliFadeTime:
                    // The fade formats use only the low byte of wert: 0x1FF is passed as 0xFF.
                    return DaliUtil.FadeTimeToSecondsString((byte)wert);
                case TypeDataItemFormat.DaliFadeRate:
                    return DaliUtil.FadeRateToStepsString((byte)wert);
                default:
                    return wert.ToString();
            }
        }

        private string ToRangeString(string min, string max, bool range)
        {
            return range ? (min + "..." + max) : min;
        }

        /// <summary>
        /// Percent text: DALI levels (uint) through the logarithmic curve, doubles as percent.
        /// </summary>
        public string ToProzentString()
        {
            switch (state)
            {
                case TypeValueRangeState.Value:
                case TypeValueRangeState.Range:
                    return ToRangeString(DaliUtil.DimmkurveDaliToPercentString(wertMin), DaliUtil.DimmkurveDaliToPercentString(wertMax), state == TypeValueRangeState.Range);
                case TypeValueRangeState.ValueDouble:
                case TypeValueRangeState.RangeDouble:
                    return ToRangeString(StringUtil.DoubleToProzentString(wertMinDouble, (byte)Const.Level_Decimals), StringUtil.DoubleToProzentString(wertMaxDouble, (byte)Const.Level_Decimals), state == TypeValueRangeState.RangeDouble);
                case TypeValueRangeState.Invalid:
                case TypeValueRangeState.Unknown:
                case TypeValueRangeState.IndifferentText:
                    return "??";
                case TypeValueRangeState.ValidText:
                    return text;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Colour temperature text in Kelvin.
        /// </summary>
        public string ToTwString()
        {
            switch (state)
            {
                case TypeValueRangeState.Value:
                case TypeValueRangeState.Range:
                    // uint values are widened to double for the same Kelvin formatting. ValidText,
                    // Clear and Set fall to the empty default here.
                    return ToRangeString(StringUtil.DoubleToColourTemperaturString(wertMin), StringUtil.DoubleToColourTemperaturString(wertMax), state == TypeValueRangeState.Range);
                case TypeValueRangeState.ValueDouble:
                case TypeValueRangeState.RangeDouble:
                    return ToRangeString(StringUtil.DoubleToColourTemperaturString(wertMinDouble), StringUtil.DoubleToColourTemperaturString(wertMaxDouble), state == TypeValueRangeState.RangeDouble);
                case TypeValueRangeState.Invalid:
                case TypeValueRangeState.Unknown:
                case TypeValueRangeState.IndifferentText:
                    return "??";
                default:
                    return "";
            }
        }

        /// <summary>
        /// RGB (or RGBW when the descriptor's RGB editor says so) colour number text; several
        /// colours show "??".
        /// </summary>
        public StringObject ToRgbStringObject(DataItemDiscriptor discriptor)
        {
            // editor is null when the descriptor has no RGB editor, and then the plain RGB text is
            // used.
            DataItemEditor_RGB editor = (discriptor != null) ? discriptor.DataItemEditor as DataItemEditor_RGB : null;
            switch (state)
            {
                case TypeValueRangeState.Value:
                    // Only a single value shows a colour. Range, Invalid, Unknown and the text
                    // states all give "??", flagged true only for Range.
                    return new StringObject(((editor != null) && editor.RgbwMode) ? ColorUtil.LongColorNumberToStringRgbw(wertMin) : ColorUtil.LongColorNumberToString(wertMin), true);
                case TypeValueRangeState.Clear:
                    return new StringObject("", false);
                default:
                    return new StringObject("??", state == TypeValueRangeState.Range);
            }
        }
    }

    /// <summary>
    /// Value range of DALI DT8 colours: collects the colour type (ColourMode) of each colour.
    /// </summary>
    public class ValueRange_Colour : ValueRange
    {
        public void CaptureValidColour(ValidColour colour)
        {
            // ColourMode is captured as a uint, so units whose colour types differ give Range.
            if ((colour != null) && colour.Valid) CaptureUInt32(colour.ColourMode); else SetInvalid();
        }
    }
}
