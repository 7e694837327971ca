using System;

namespace Common
{
    /// <summary>
    /// DALI DT8 colour (IEC 62386-209): the colour type (ColourMode 0 xy, 1 colour temperature
    /// in mired, 2 primary N, 3 RGBWAF, 255 none/MASK) and the values of that type.
    /// </summary>
    public class ValidColour : ValidBase
    {
        public const byte ModeMask = 255;

        private byte colourMode = ModeMask;
        public ValidUInt16 x;
        public ValidUInt16 y;
        public ValidUInt16 mired;
        public ValidByte rgbwafControl;
        /// <summary>
        /// RGBWAF channels: 0 red, 1 green, 2 blue, 3 white, 4 amber, 5 free colour.
        /// </summary>
        public ValidByte[] rgbwaf = new ValidByte[6];

        /// <summary>
        /// Setting ColourMode leaves the state untouched and sends no message.
        /// </summary>
        public byte ColourMode
        {
            get { return colourMode; }
            set { colourMode = value; }
        }

        public byte ValidColourMode
        {
            set
            {
                colourMode = value;
                validState = TypeValidState.Valid;
                SendChangeMessage();
            }
        }

        /// <summary>
        /// Red, green, blue as colour number 0xRRGGBB.
        /// </summary>
        public int RgbValue
        {
            get { return (rgbwaf[0].Wert << 16) | (rgbwaf[1].Wert << 8) | rgbwaf[2].Wert; }
        }

        /// <summary>
        /// Red, green, blue, white as colour number 0xWWRRGGBB.
        /// </summary>
        public uint RgbwValue
        {
            get { return ((uint)rgbwaf[3].Wert << 24) | (uint)RgbValue; }
        }

        public ValidColour SetValidColour
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                colourMode = value.colourMode;
                x.Wert = value.x.Wert; x.Valid = value.x.Valid;
                y.Wert = value.y.Wert; y.Valid = value.y.Valid;
                mired.Wert = value.mired.Wert; mired.Valid = value.mired.Valid;
                rgbwafControl.Wert = value.rgbwafControl.Wert; rgbwafControl.Valid = value.rgbwafControl.Valid;
                for (int i = 0; i < rgbwaf.Length; i++)
                {
                    rgbwaf[i].Wert = value.rgbwaf[i].Wert;
                    rgbwaf[i].Valid = value.rgbwaf[i].Valid;
                }
                validState = value.validState;
                SendChangeMessage();
            }
        }

        public override void Copy(ValidBase source)
        {
            SetValidColour = source as ValidColour;
        }

        public void SetRgb(byte r, byte g, byte b)
        {
            colourMode = 3;
            rgbwaf[0].ValidWert = r;
            rgbwaf[1].ValidWert = g;
            rgbwaf[2].ValidWert = b;
            validState = TypeValidState.Valid;
            SendChangeMessage();
        }

        public void SetRgbw(byte r, byte g, byte b, byte w)
        {
            rgbwaf[3].ValidWert = w;
            SetRgb(r, g, b);
        }

        /// <summary>
        /// Reply with the colour type: bit 4 xy, 5 colour temperature, 6 primary N, 7 RGBWAF
        /// (the lowest set bit wins); no bit (e.g. MASK) gives ColourMode 255.
        /// </summary>
        public void ClearSetReplay_ColorType(TypeReply replyType, byte replyValue)
        {
            if (replyType == TypeReply.Value)
            {
                colourMode = ModeMask;
                for (byte bit = 4; bit < 8; bit++)
                {
                    if ((replyValue & (1 << bit)) != 0)
                    {
                        colourMode = (byte)(bit - 4);
                        break;
                    }
                }
                validState = TypeValidState.Valid;
            }
            else
            {
                colourMode = ModeMask;
                validState = TypeValidState.Invalid;
            }
            SendChangeMessage();
        }

        /// <summary>
        /// parCheckRange marks the last part of a colour read: then the colour is valid only when
        /// every part of its type is valid, and a change message is sent.
        /// </summary>
        private void CheckRange(bool parCheckRange)
        {
            if (!parCheckRange)
            {
                return;
            }
            bool valid;
            switch (colourMode)
            {
                case 0: valid = x.Valid && y.Valid; break;
                case 1: valid = mired.Valid; break;
                case 3: valid = rgbwaf[0].Valid && rgbwaf[1].Valid && rgbwaf[2].Valid; break;
                default: valid = true; break;
            }
            validState = valid ? TypeValidState.Valid : TypeValidState.Invalid;
            SendChangeMessage();
        }

        public void ClearSetReplay_MiredHigh(TypeReply replyType, byte replyValue, bool parCheckRange)
        {
            mired.ClearSetReplayHigh(replyType, replyValue, false);
            CheckRange(parCheckRange);
        }

        public void SetReplay_MiredLow(TypeReply replyType, byte replyValue, bool replyStatus)
        {
            mired.SetReplayLow(replyType, replyValue);
            CheckRange(replyStatus);
        }

        public void ClearSetReplay_RgbwafControl(TypeReply replyType, byte replyValue, bool parCheckRange)
        {
            rgbwafControl.ClearSetReplay(replyType, replyValue);
            CheckRange(parCheckRange);
        }

        public void ClearSetReplay_Rgb(int index, TypeReply replyType, byte replyValue, bool parCheckRange)
        {
            if ((index >= 0) && (index < rgbwaf.Length))
            {
                rgbwaf[index].ClearSetReplay(replyType, replyValue);
            }
            CheckRange(parCheckRange);
        }

        /// <summary>
        /// A colour type reply (e.g. the temporary colour type of QUERY COLOUR VALUE).
        /// </summary>
        public void ClearSetReplay(TypeReply replyType, byte replyValue)
        {
            ClearSetReplay_ColorType(replyType, replyValue);
        }

        //
        // Änderungs ereignis mit protokollierung
        //

        public void SetMiredWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, UInt16 parMired)
        {
            colourMode = 1;
            validState = TypeValidState.Valid;
            mired.SetWertWithChangeLog(parAbsoluteTime, time, triggerElement, parMired);
            SendChangeMessage();
        }

        public void SetValidColourWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, ValidColour colour)
        {
            if (colour == null)
            {
                return;
            }
            TypeDataChange dataChange = TypeDataChange.Invalid;
            if (colour.Valid)
            {
                dataChange = !Valid ? TypeDataChange.Set : ((ToString() != colour.ToString()) ? TypeDataChange.Change : TypeDataChange.Unchange);
            }
            SetValidColour = colour;
            if (dataChangeLog != null)
            {
                dataChangeLog.AddChange(parAbsoluteTime, time, this.element, this.dataItem, dataChange, ToDouble(), triggerElement);
            }
        }

        public override void Clear()
        {
            colourMode = ModeMask;
            x.Clear();
            y.Clear();
            mired.Clear();
            rgbwafControl.Clear();
            foreach (ValidByte channel in rgbwaf)
            {
                channel.Clear();
            }
            base.Clear();
        }

        /// <summary>
        /// The main number of the colour: mired, x, or the RGB colour number.
        /// </summary>
        public override double ToDouble()
        {
            switch (colourMode)
            {
                case 0: return x.ToDouble();
                case 1: return mired.ToDouble();
                case 3: return RgbValue;
                default: return 0.0;
            }
        }

        public override string ToString()
        {
            switch (validState)
            {
                case TypeValidState.Valid:
                    switch (colourMode)
                    {
                        case 0: return "xy " + x.ToString(TypeDataItemFormat.XY) + " / " + y.ToString(TypeDataItemFormat.XY);
                        case 1: return DaliUtil.MiredToColourTemperatureString(mired.Wert) + " (" + mired.Wert + " mired)";
                        case 2: return "Primary N";
                        case 3: return ColorUtil.LongColorNumberToStringRgbw(RgbwValue);
                        default: return "MASK";
                    }
                case TypeValidState.Invalid:
                    return "??";
                case TypeValidState.Port:
                    return "Ports!";
                default:
                    return "";
            }
        }

        //
        // XML: one attribute "mode;value1;value2;..." named after the data item.
        //

        public override bool WriteXml(XmlWriter writer)
        {
            if ((writer != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                string s = colourMode.ToString() + ";" + x.Wert + ";" + y.Wert + ";" + mired.Wert;
                foreach (ValidByte channel in rgbwaf)
                {
                    s += ";" + channel.Wert;
                }
                writer.Xml.WriteAttributeString(dataItem.Name, s);
                return true;
            }
            return false;
        }

        public override bool ReadXml(XmlReader reader)
        {
            if ((reader != null) && (dataItem != null))
            {
                string s = string.Empty;
                if (reader.Xml.ReadAttrString(dataItem.Name, ref s))
                {
                    string[] parts = s.Split(';');
                    if (parts.Length == 4 + rgbwaf.Length)
                    {
                        try
                        {
                            colourMode = byte.Parse(parts[0]);
                            x.ValidWert = UInt16.Parse(parts[1]);
                            y.ValidWert = UInt16.Parse(parts[2]);
                            mired.ValidWert = UInt16.Parse(parts[3]);
                            for (int i = 0; i < rgbwaf.Length; i++)
                            {
                                rgbwaf[i].ValidWert = byte.Parse(parts[4 + i]);
                            }
                            validState = TypeValidState.Valid;
                            SendChangeMessage();
                        }
                        catch (FormatException)
                        {
                        }
                        catch (OverflowException)
                        {
                        }
                    }
                }
            }
            return true;
        }

        public ValidColour(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
            x = new ValidUInt16(dataItem, element);
            y = new ValidUInt16(dataItem, element);
            mired = new ValidUInt16(dataItem, element, dataChangeLog);
            rgbwafControl = new ValidByte(dataItem, element);
            for (int i = 0; i < rgbwaf.Length; i++)
            {
                rgbwaf[i] = new ValidByte(dataItem, element);
            }
        }

        public ValidColour(DataItemDiscriptor dataItem, Element element)
            : this(dataItem, element, null)
        {
        }

        public ValidColour()
            : this(null, null, null)
        {
        }
    }
}
