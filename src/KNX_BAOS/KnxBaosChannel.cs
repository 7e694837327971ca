/*
 * Models one KNX BAOS channel as a row of validated data items and turns its raw byte and word
 * fields into readable text for display. A single static descriptor list is built on the first
 * construction and shared by all instances. The constructor binds each field to its descriptor and
 * registers it in the inherited item list. GetDataItemStringObject then decodes the value type,
 * config flags, datapoint type, status and value from those fields. FunctionGroup and
 * GetChannelAutoName split the channel number into a function group and a position within it, and
 * CompareDirection filters channels by the flag bits for bus direction.
 */
namespace KNX_BAOS
{
    using System;
    using System.Text;

    /// <summary>
    /// Each public field below is a Valid* wrapper that pairs a raw value (Wert) with a Valid flag.
    /// Most display code reads both, so an invalid field can still be formatted and then shown with
    /// Valid = false.
    /// </summary>
    public class KnxBaosChannel : Common.ElementDataItems
    {

        /// <summary>
        /// Channel number. Channels 1 to 4 are named as error lines in GetChannelAutoName. From
        /// channel 5 upward they are grouped six at a time by FunctionGroup.
        /// </summary>
        public Common.ValidUInt16 channel;
        public Common.ValidByte valueType;
        /// <summary>
        /// Bit field: the low two bits pick a priority and bits 0x04 to 0x80 are single flags. Bits
        /// 0x10 and 0x40 also gate the value column and CompareDirection.
        /// </summary>
        public Common.ValidByte configFlags;
        public Common.ValidByte dpType;
        /// <summary>
        /// Bit field decoded the same way as configFlags: a two-bit state plus flags 0x04, 0x08 and
        /// 0x10.
        /// </summary>
        public Common.ValidByte status;
        public Common.ValidUInt16 value;
        public Common.ValidString usingInfo;
        /// <summary>
        /// Codes 1 to 5 pick a resource label in GetDataItemStringObject and a naming scheme in
        /// GetChannelAutoName. Other codes produce no label.
        /// </summary>
        public Common.ValidByte functionCode;
        public Common.ValidString functionDescription;
        public Common.ValidString individualDescription;

        /// <summary>
        /// Decodes value as a 16-bit float scaled by 0.01. The result stays invalid (a fresh
        /// ValidDouble) when value is not valid.
        /// </summary>
        public Common.ValidDouble Value_AsLux
        {
            get
            {
                Common.ValidDouble returnValue = new Common.ValidDouble();

                if (this.value.Valid == true)
                {
                    // Mantissa is the low 11 bits (mask 0x07FF); bit 15 is not part of either
                    // mask.
                    double m = 2047 & this.value.Wert;
                    // Exponent is bits 11 to 14 (mask 0x7800) shifted down, giving 0 to 15.
                    byte e = (byte)((30720 & this.value.Wert) >> 11);
                    // Example: Wert 0x0C1A gives m = 0x41A = 1050 and e = 1, so 1050 * 0.01 * 2 =
                    // 21.0.
                    returnValue.ValidWert = m * 0.01 * Math.Pow(2, e);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Reads the flag from the element found under the XML name "KnxBaos". It returns false
        /// when no such element exists or when it is not a KnxBaos.
        /// </summary>
        public bool SyrovioMode
        {
            get
            {
                KnxBaos knxBaos = UserGetElementByXmlName("KnxBaos") as KnxBaos;

                if (knxBaos != null)
                {
                    return knxBaos.SyrovioMode;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns 0 for channels 0 to 4. For later channels the group counts blocks of six
        /// starting at channel 5.
        /// </summary>
        public byte FunctionGroup
        {
            get
            {
                if (channel.Wert <= 4)
                {
                    return 0;
                }
                else
                {
                    // Example: channel 5 and channel 10 both give (0 or 5)/6 + 1 = 1, channel 11
                    // gives 6/6 + 1 = 2, and channel 13 gives 8/6 + 1 = 2.
                    return (byte)((((channel.Wert - 5)) / 6) + 1);
                }
            }
        }


        // private
        private static Common.DataItemDiscriptorList dataItemList;

        /// <summary>
        /// The static descriptor list is filled only while it is still null, so it is built once
        /// and shared by every later instance. Each field is then created from the descriptor with
        /// the same name, so the names used here must match those added to the list.
        /// </summary>
        public KnxBaosChannel()
        {
            // Init DataItemDiscriptorList
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor discriptor;
                // The order of additions is the order that AddList passes to callers when they ask
                // for all columns.
                dataItemList = new Common.DataItemDiscriptorList();

                // Only the title descriptor gets an explicit string editor; the rest keep whatever
                // editor the descriptor has by default.
                discriptor = new Common.DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new Common.DataItemEditor_String();
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("channel", "Channel", "IDS_C_Default", 70);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("valueType", "Value Type", "IDS_C_Default", 80);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("configFlags", "configFlags", "IDS_C_Default", 400);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("dpType", "DP Type", "IDS_C_Default", 170);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("status", "Status", "IDS_C_Default", 100);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("value", "IDS_Value", "IDS_C_Default", 50);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("usingInfo", "Verwendung", "IDS_C_Default", 100);
                dataItemList.list.Add(discriptor);

                // "functionCodeText" has no backing field; it is a computed column filled from
                // functionCode in GetDataItemStringObject.
                discriptor = new Common.DataItemDiscriptor("functionCodeText", "Type", "IDS_C_Default", 100);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("functionCode", "Function", "IDS_C_Default", 100);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("functionDescription", "Description", "IDS_C_Default", 100);
                dataItemList.list.Add(discriptor);

                discriptor = new Common.DataItemDiscriptor("individualDescription", "Sub-Description", "IDS_C_Default", 100);
                dataItemList.list.Add(discriptor);
            }

            // Sets the XML element name and display name inherited from the base class.
            base.xmlName = "KnxBaosChannel";
            base.name = "BAOS Channel";

            // titel is an inherited field; it is recreated here and registered first, ahead of the
            // channel-specific items.
            this.titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);

            this.channel = new Common.ValidUInt16(dataItemList.GetDataItemByName("channel"), this);
            this.dataItems.Add(this.channel);

            this.valueType = new Common.ValidByte(dataItemList.GetDataItemByName("valueType"), this);
            this.dataItems.Add(this.valueType);

            this.configFlags = new Common.ValidByte(dataItemList.GetDataItemByName("configFlags"), this);
            this.dataItems.Add(this.configFlags);

            this.dpType = new Common.ValidByte(dataItemList.GetDataItemByName("dpType"), this);
            this.dataItems.Add(this.dpType);

            this.status = new Common.ValidByte(dataItemList.GetDataItemByName("status"), this);
            this.dataItems.Add(this.status);

            this.value = new Common.ValidUInt16(dataItemList.GetDataItemByName("value"), this);
            this.dataItems.Add(this.value);

            this.usingInfo = new Common.ValidString(dataItemList.GetDataItemByName("usingInfo"), this);
            this.dataItems.Add(this.usingInfo);

            this.functionCode = new Common.ValidByte(dataItemList.GetDataItemByName("functionCode"), this);
            this.dataItems.Add(this.functionCode);

            this.functionDescription = new Common.ValidString(dataItemList.GetDataItemByName("functionDescription"), this);
            this.dataItems.Add(this.functionDescription);

            this.individualDescription = new Common.ValidString(dataItemList.GetDataItemByName("individualDescription"), this);
            this.dataItems.Add(this.individualDescription);
        }

        /// <summary>
        /// Adds this class's columns only when 0 &lt; deep &lt;= deepMax, so at depth 0 or beyond
        /// the limit only the base class contributes. The base call runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    // The default view uses a fixed subset of seven columns in this display order,
                    // which differs from the order the list was built in.
                    if (onlyDefault == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("channel"));
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                        list.AddItem(dataItemList.GetDataItemByName("valueType"));
                        list.AddItem(dataItemList.GetDataItemByName("dpType"));
                        list.AddItem(dataItemList.GetDataItemByName("value"));
                        list.AddItem(dataItemList.GetDataItemByName("status"));
                        list.AddItem(dataItemList.GetDataItemByName("configFlags"));
                    }
                    else
                    {
                        // Adds every descriptor, including the computed functionCodeText.
                        list.AddList(dataItemList);
                    }
                }
            }

            // Runs after this class's own additions, so base columns follow them in the list.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Maps a descriptor name to display text for this channel. Names not handled here fall
        /// through to the base implementation.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "valueType":

                    // Maps codes 0 to 14 to sizes. Codes 11 to 14 are not evenly spaced (6, 8, 10,
                    // 14 byte). The switch runs even when the field is invalid, and the Valid flag
                    // travels with the result.
                    switch (this.valueType.Wert)
                    {
                        case 0:
                            return new Common.StringObject("1 bit", this.valueType.Valid);
                        case 1:
                            return new Common.StringObject("2 bit", this.valueType.Valid);
                        case 2:
                            return new Common.StringObject("3 bit", this.valueType.Valid);
                        case 3:
                            return new Common.StringObject("4 bit", this.valueType.Valid);
                        case 4:
                            return new Common.StringObject("5 bit", this.valueType.Valid);
                        case 5:
                            return new Common.StringObject("6 bit", this.valueType.Valid);
                        case 6:
                            return new Common.StringObject("7 bit", this.valueType.Valid);
                        case 7:
                            return new Common.StringObject("1 byte", this.valueType.Valid);
                        case 8:
                            return new Common.StringObject("2 byte", this.valueType.Valid);
                        case 9:
                            return new Common.StringObject("3 byte", this.valueType.Valid);
                        case 10:
                            return new Common.StringObject("4 byte", this.valueType.Valid);
                        case 11:
                            return new Common.StringObject("6 byte", this.valueType.Valid);
                        case 12:
                            return new Common.StringObject("8 byte", this.valueType.Valid);
                        case 13:
                            return new Common.StringObject("10 byte", this.valueType.Valid);
                        case 14:
                            return new Common.StringObject("14 byte", this.valueType.Valid);
                        // Any code above 14 shows "?".
                        default:
                            return new Common.StringObject("?", this.valueType.Valid);
                    }

                case "configFlags":

                    // An invalid flags byte shows "-" without being decoded.
                    if (this.configFlags.Valid == true)
                    {
                        StringBuilder res = new StringBuilder();

                        // Masking with 0x03 limits the switch to 0 to 3, so every value lands in
                        // one of the four priority cases.
                        switch ((byte)(this.configFlags.Wert & 0x03))
                        {
                            case 0:
                                res.Append("System priority");
                                break;
                            case 1:
                                res.Append("Alarm priority");
                                break;
                            case 2:
                                res.Append("High priority");
                                break;
                            case 3:
                                res.Append("Low priority");
                                break;
                            default:
                                break;
                        }

                        // Each set flag adds ", text" after the priority. Example: 0x57 has low
                        // bits 3 and bits 0x04, 0x10 and 0x40 set, giving "Low priority, DP com,
                        // Write from bus, Transmit to bus (0x57)".
                        if ((this.configFlags.Wert & 0x04) != 0)
                        {
                            res.Append(", DP com");
                        }

                        if ((this.configFlags.Wert & 0x08) != 0)
                        {
                            res.Append(", Read from bus");
                        }

                        if ((this.configFlags.Wert & 0x10) != 0)
                        {
                            res.Append(", Write from bus");
                        }

                        if ((this.configFlags.Wert & 0x20) != 0)
                        {
                            res.Append(", Read on init");
                        }

                        if ((this.configFlags.Wert & 0x40) != 0)
                        {
                            res.Append(", Transmit to bus");
                        }

                        if ((this.configFlags.Wert & 0x80) != 0)
                        {
                            res.Append(", Update on response");
                        }

                        // The raw byte is appended as two uppercase hex digits so the decoded text
                        // can be checked against the original value.
                        res.Append(" (0x");
                        res.Append(this.configFlags.Wert.ToString("X2"));
                        res.Append(")");

                        return new Common.StringObject(res.ToString(), this.configFlags.Valid);
                    }
                    else
                    {
                        return new Common.StringObject("-", this.configFlags.Valid);
                    }

                case "dpType":

                    // Codes 0 to 18 and 255 have fixed labels. Like valueType, these labels are
                    // returned even when the field is invalid.
                    switch (this.dpType.Wert)
                    {
                        case 0:
                            return new Common.StringObject("Datapoint disabled", this.dpType.Valid);
                        case 1:
                            return new Common.StringObject("DPT 1 (1 Bit, Boolean)", this.dpType.Valid);
                        case 2:
                            return new Common.StringObject("DPT 2 (2 Bit, Control)", this.dpType.Valid);
                        case 3:
                            return new Common.StringObject("DPT 3 (4 Bit, Dimming, Blinds)", this.dpType.Valid);
                        case 4:
                            return new Common.StringObject("DPT 4 (8 Bit, Character Set)", this.dpType.Valid);
                        case 5:
                            return new Common.StringObject("DPT 5 (8 Bit, Unsigned Value)", this.dpType.Valid);
                        case 6:
                            return new Common.StringObject("DPT 6 (8 Bit, Signed Value)", this.dpType.Valid);
                        case 7:
                            return new Common.StringObject("DPT 7 (2 Byte, Unsigned Value)", this.dpType.Valid);
                        case 8:
                            return new Common.StringObject("DPT 8 (2 Byte, Signed Value)", this.dpType.Valid);
                        case 9:
                            return new Common.StringObject("DPT 9 (2 Byte, Float Value)", this.dpType.Valid);
                        case 10:
                            return new Common.StringObject("DPT 10 (3 Byte, Time)", this.dpType.Valid);
                        case 11:
                            return new Common.StringObject("DPT 11 (3 Byte, Date)", this.dpType.Valid);
                        case 12:
                            return new Common.StringObject("DPT 12 (4 Byte, Unsigned Value)", this.dpType.Valid);
                        case 13:
                            return new Common.StringObject("DPT 13 (4 Byte, Signed Value)", this.dpType.Valid);
                        case 14:
                            return new Common.StringObject("DPT 14 (4 Byte, Float Value)", this.dpType.Valid);
                        case 15:
                            return new Common.StringObject("DPT 15 (4 Byte, Access)", this.dpType.Valid);
                        case 16:
                            return new Common.StringObject("DPT 16 (14 Byte, String)", this.dpType.Valid);
                        case 17:
                            return new Common.StringObject("DPT 17 (1 Byte, Scene Number)", this.dpType.Valid);
                        case 18:
                            return new Common.StringObject("DPT 18 (1 Byte, Scene Control)", this.dpType.Valid);
                        // 255 is handled apart from the other unlisted codes, which count as
                        // reserved.
                        case 255:
                            return new Common.StringObject("Unknown DPT", this.dpType.Valid);

                        // For unlisted codes, a valid field shows "Reserved (...)" built from the
                        // wrapper's own ToString, and an invalid one shows "-".
                        default:
                            if (this.dpType.Valid == true)
                            {
                                return new Common.StringObject("Reserved (" + this.dpType.ToString() + ")", this.dpType.Valid);
                            }
                            else
                            {
                                return new Common.StringObject("-", this.dpType.Valid);
                            }
                    }

                case "status":

                    if (this.status.Valid == true)
                    {
                        StringBuilder res = new StringBuilder();

                        // Same layout as the config flags: a two-bit state then flags. Example:
                        // 0x12 has low bits 2 and bit 0x10 set, giving "Tr in progress, Valid
                        // (0x12)".
                        switch ((byte)(this.status.Wert & 0x03))
                        {
                            case 0:
                                res.Append("Idle/OK");
                                break;
                            case 1:
                                res.Append("Idle/error");
                                break;
                            case 2:
                                res.Append("Tr in progress");
                                break;
                            case 3:
                                res.Append("Tr request");
                                break;
                            default:
                                break;
                        }

                        if ((this.status.Wert & 0x04) != 0)
                        {
                            res.Append(", Data request");
                        }

                        if ((this.status.Wert & 0x08) != 0)
                        {
                            res.Append(", Update from bus");
                        }

                        if ((this.status.Wert & 0x10) != 0)
                        {
                            res.Append(", Valid");
                        }

                        // The raw status byte is appended in hex after the decoded text.
                        res.Append(" (0x");
                        res.Append(this.status.Wert.ToString("X2"));
                        res.Append(")");

                        return new Common.StringObject(res.ToString(), this.status.Valid);
                    }
                    else
                    {
                        return new Common.StringObject("-", this.status.Valid);
                    }

                case "value":

                    // The value is only shown when config bit 0x10 (labelled "Write from bus"
                    // above) is set. Otherwise the cell is empty and marked invalid, whatever
                    // value holds.
                    if ((this.configFlags.Wert & 0x10) != 0)
                    {
                        // For DPT 9 the raw word is shown with its decoded form from Value_AsLux;
                        // other types use the base formatting.
                        if (this.dpType.Wert == 9)
                        {
                            if (this.value.Valid == true)
                            {
                                // Shows the raw unsigned word followed by the decoded number in
                                // parentheses. The result is marked valid because value.Valid was
                                // checked just before.
                                return new Common.StringObject(value.Wert.ToString() + " (" + this.Value_AsLux.ToString() + " Lux)", true);
                            }
                            else
                            {
                                return new Common.StringObject(string.Empty, false);
                            }
                        }
                        else
                        {
                            if (this.value.Valid == true)
                            {
                                return base.GetDataItemStringObject(discriptor);
                            }
                            else
                            {
                                return new Common.StringObject(string.Empty, false);
                            }
                        }
                    }
                    else
                    {
                        return new Common.StringObject(string.Empty, false);
                    }

                case "functionCodeText":

                    // Codes 1 to 5 map to localized resource strings, and the Valid flag of
                    // functionCode is passed along.
                    switch (this.functionCode.Wert)
                    {
                        case 1:
                            return new Common.StringObject(Common.Resource.GetString("IDS_L_KnxFunctionCode_1"), this.functionCode.Valid);
                        case 2:
                            return new Common.StringObject(Common.Resource.GetString("IDS_L_KnxFunctionCode_2"), this.functionCode.Valid);
                        case 3:
                            return new Common.StringObject(Common.Resource.GetString("IDS_L_KnxFunctionCode_3"), this.functionCode.Valid);
                        case 4:
                            return new Common.StringObject(Common.Resource.GetString("IDS_L_KnxFunctionCode_4"), this.functionCode.Valid);
                        case 5:
                            return new Common.StringObject(Common.Resource.GetString("IDS_L_KnxFunctionCode_5"), this.functionCode.Valid);
                        // Returns null rather than a StringObject for any other code, so callers
                        // must accept a null result for this column.
                        default:
                            return null;
                    }

                default:
                    // Covers titel, channel, usingInfo, functionCode and the description fields,
                    // as well as the base class's own columns.
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            // The channel number comes from Wert directly, while the type part relies on the
            // wrapper's own string form.
            return "KNX BAOS Channel " + this.channel.Wert.ToString() + " (Type = " + this.dpType.ToString() + ")";
        }

        /// <summary>
        /// Builds a display name from the channel number, functionCode and the description fields.
        /// Channels 1 to 4 get fixed error-line labels, and the others get
        /// "F&lt;group&gt;[.&lt;pos&gt;] - &lt;description&gt;.&lt;label&gt;".
        /// </summary>
        public string GetChannelAutoName()
        {
            // Error messages
            if (channel.Wert <= 4)
            {
                // Channel 0 reaches the default case and gets an empty name.
                switch (channel.Wert)
                {
                    case 1:
                        return Common.Resource.GetString("IDS_L_KnxErrorLineA");
                    case 2:
                        return Common.Resource.GetString("IDS_L_KnxErrorLineB");
                    case 3:
                        return Common.Resource.GetString("IDS_L_KnxErrorLineC");
                    case 4:
                        return Common.Resource.GetString("IDS_L_KnxErrorLineD");
                    default:
                        return string.Empty;
                }
            }

            // From here on the channel is at least 5, so functionGroup is at least 1 and the
            // expression below cannot go negative.
            byte functionGroup = this.FunctionGroup;
            // Gives the 1-based position inside the group, from 1 to 6. Example: channel 13 is in
            // group 2, so 13 - 5 - 6 = 2, and after the increment the position is 3.
            int functionChannel = channel.Wert - 5 - ((functionGroup - 1) * 6);
            functionChannel++;

            StringBuilder x = new StringBuilder();

            x.Append("F");
            x.Append(functionGroup);

            // Only code 5 puts the position into the prefix. Code 5 takes its label from
            // individualDescription, so the prefix is the only place the position is shown.
            if (functionCode.Wert == 5)
            {
                x.Append(".");
                x.Append(functionChannel);
            }

            x.Append(" - ");
            // Appends the field object itself, so the text is whatever the ValidString wrapper's
            // ToString produces.
            x.Append(this.functionDescription);

            // The dot separates the group description from the label added by the switch below. It
            // is appended for every code, even those that add no label.
            x.Append(".");

            // Codes 1, 3 and 4 pick a label by position. Code 2 numbers scenes by position, and
            // code 5 uses the individual description. Any other code leaves the name ending in the
            // dot.
            switch (functionCode.Wert)
            {
                case 1:
                    // For code 1, positions 1 to 6 map to switch, dim, dim value, error state,
                    // switch state and dim state. No label is added for any other position.
                    switch (functionChannel)
                    {
                        case 1:
                            x.Append(Common.Resource.GetString("IDS_L_KnxSwitch"));
                            break;
                        case 2:
                            x.Append(Common.Resource.GetString("IDS_L_KnxDimm"));
                            break;
                        case 3:
                            x.Append(Common.Resource.GetString("IDS_L_KnxDimmValue"));
                            break;
                        case 4:
                            x.Append(Common.Resource.GetString("IDS_L_KnxErrorState"));
                            break;
                        case 5:
                            x.Append(Common.Resource.GetString("IDS_L_KnxSwitchState"));
                            break;
                        case 6:
                            x.Append(Common.Resource.GetString("IDS_L_KnxDimmState"));
                            break;
                    }
                    break;

                case 2:
                    // Scene channels are numbered by their position, so channel 13 with code 2
                    // ends in the scene label followed by " 3".
                    x.Append(Common.Resource.GetString("IDS_L_KnxSceneNumber") + " " + functionChannel.ToString());
                    break;

                case 3:
                    switch (functionChannel)
                    {
                        case 1:
                            x.Append(Common.Resource.GetString("IDS_L_KnxUpDonw"));
                            break;
                        case 2:
                            x.Append(Common.Resource.GetString("IDS_L_KnxSlatStepStop"));
                            break;
                        case 3:
                            x.Append(Common.Resource.GetString("IDS_L_KnxPosition"));
                            break;
                        case 4:
                            x.Append(Common.Resource.GetString("IDS_L_KnxSlat"));
                            break;
                        case 5:
                            x.Append(Common.Resource.GetString("IDS_L_KnxPositionState"));
                            break;
                        case 6:
                            x.Append(Common.Resource.GetString("IDS_L_KnxSlatState"));
                            break;
                    }
                    break;

                case 4:
                    // Code 4 has labels only for positions 1 to 3; positions 4 to 6 show "?"
                    // instead.
                    switch (functionChannel)
                    {
                        case 1:
                            x.Append(Common.Resource.GetString("IDS_L_KnxSwitch"));
                            break;
                        case 2:
                            x.Append(Common.Resource.GetString("IDS_L_KnxDimm"));
                            break;
                        case 3:
                            x.Append(Common.Resource.GetString("IDS_L_KnxDimmValue"));
                            break;
                        default:
                            x.Append("?");
                            break;
                    }
                    break;

                case 5:
                    // Appends the wrapper object, as with functionDescription above.
                    x.Append(this.individualDescription);
                    break;
            }

            // Example: channel 13, code 1 and description "Kitchen" give "F2 - Kitchen." followed
            // by the dim-value resource text.
            return x.ToString();
        }

        /// <summary>
        /// Checks whether this channel fits a direction filter, using only the raw configFlags
        /// bits; the Valid flag is not consulted.
        /// </summary>
        public bool CompareDirection(KnxBaos.TypeDirection parDirection)
        {
            switch (parDirection)
            {
                // Nothing acts as "no filter" and matches every channel.
                case KnxBaos.TypeDirection.Nothing:
                    return true;

                case KnxBaos.TypeDirection.In:
                    // Write from bus == 1
                    if ((this.configFlags.Wert & 0x10) != 0)
                    {
                        return true;
                    }
                    // Falls through to the final false when the required bit is clear.
                    break;

                case KnxBaos.TypeDirection.Out:
                    // Transmit to bus == 1
                    if ((this.configFlags.Wert & 0x40) != 0)
                    {
                        return true;
                    }
                    break;

                default:
                    break;
            }

            // Reached when the direction's flag bit is clear or the direction is not one of the
            // three handled values.
            return false;
        }
    }
}
