/*
 * Keeps a DALI device's memory as a flat list of bytes that are each marked valid or not (the read
 * image), plus a pending-change overlay of per-address data and bit masks, and a list of named
 * descriptors that map parameter names onto address and bit ranges. Reads go through
 * GetDataArray(MemoryDescriptor), which asks ExistGetDataAtAddress for each byte so that overlay
 * bits replace read bits, then packs the bit field into a right-aligned byte array. ChangeValue
 * writes only to the overlay, SetMemoryValue writes the read image, and both end in
 * SendChangeMessageForAddress, which notifies every descriptor overlapping the touched range.
 * Descriptors must be added through AddMemoryDescriptor before the name-based methods run, because
 * several of them walk the list without a null check. The image can also be loaded from and saved
 * to Intel HEX text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using System.IO;

using StringDictionary = System.Collections.Specialized.StringDictionary;

using static DaliCommunication.DeviceDataProviderItem;

namespace DaliCommunication
{
    /// <summary>
    /// This is a container of the memory banks of a dali device starting at bank zero 
    /// with an ascending adderessa
    /// 
    /// The current operation loads the full memory content before
    /// creating the memory and its interpretation
    /// </summary>
    public class Memory : Element
    {
        /// <summary>
        /// This is the memory as a long byte array format
        /// </summary>
        protected List<ValidByte> dataArray = new List<ValidByte>();
        /// <summary>
        /// This is the default value returned for not existing memory cells
        /// </summary>
        private byte defaultValue;
        /// <summary>
        /// This is a container for memory interpretations
        /// The memory may be interpreted in different ways.
        ///
        /// The full memory could be read or parameter by parameter.
        ///
        /// Interpretations may return the parameter values as
        /// string, byteArray or single byte.
        /// </summary>
        protected List<MemoryDescriptor> memoryDescriptorContainer;

        /// <summary>
        /// Pending values, indexed by the same address as dataArray; only the bits set in the
        /// matching changeMaskArray entry count. Created on the first four-argument ChangeValue
        /// call and always grown together with changeMaskArray.
        /// </summary>
        protected List<byte> changeDataArray;   // Gleiche Funktionsweise wie dataArray
        /// <summary>
        /// Per-address bit mask of pending changes: 0xFF means the whole byte is replaced, 0 means
        /// nothing is pending, anything else replaces only those bits. Bits are added by
        /// ChangeValue and removed only by UnchangeValue.
        /// </summary>
        protected List<byte> changeMaskArray;   // = 0 Zelle ist nicht schon vorhanden.

        /// <summary>
        /// Device class passed to the device data provider when a GTIN is turned into a short name;
        /// this base class reports Nothing.
        /// </summary>
        public virtual DeviceClass DeviceClass => DeviceClass.Nothing;

        /// <summary>
        /// Leaves defaultValue at 0, so unread cells are written as 0x00 by ToByteArray and
        /// GetIntelHexLine.
        /// </summary>
        public Memory()
        {
            xmlName = "Memory";
            name = "MemoryBank";
        }

        /// <summary>
        /// The given default value fills unread cells in ToByteArray and the Intel HEX output.
        /// </summary>
        public Memory(byte parDefaultValue)
        {
            xmlName = "Memory";
            name = "MemoryBank";
            defaultValue = parDefaultValue;
        }

        /// <summary>
        /// Matches names with ==, so this lookup is case-sensitive, unlike
        /// GetMemoryDescriptorByName.
        /// </summary>
        public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            // Needs at least one AddMemoryDescriptor call first, since the container is only
            // created there.
            for (int a = 0; a < memoryDescriptorContainer.Count; a++)
            {
                if (memoryDescriptorContainer[a].dataItem.Name == parName)
                {
                    return memoryDescriptorContainer[a].dataItem;
                }
            }
            //This is necessary for devices with more than one extended memory where the DaliAdress
            //have to be set
            return base.GetDataItemDiscriptorByName(parName);
        }

        /// <param name="list">List to store the result</param>
        /// <param name="onlyDefault">reserved for future use</param>
        /// <param name="deep">The deep of the tree starting with 1</param>
        /// <param name="deepMax">maximum deep to get all infomation</param>
        /// <param name="parElementFilter">Only add item if the filter return true, otherwise all elements are added</param>
        public override void FillDataItemDiscriptorList(
            DataItemDiscriptorList list,
            bool onlyDefault,
            int deep,
            int deepMax,
            ElementFilter parElementFilter)
        {
            // Only adds items when the depth lies in 1..deepMax; a memory adds no children of its
            // own, so deeper levels are not walked.
            if (deep <= deepMax && deep > 0)
            {
                if (parElementFilter == null || parElementFilter.IsUsable(this))
                {
                    for (int a = 0; a < memoryDescriptorContainer.Count; a++)
                    {
                        list.AddItem(memoryDescriptorContainer[a].dataItem, onlyDefault);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the filtered overload with no filter, so every descriptor's data item is added.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax, null);
        }

        /// <summary>
        /// this function is used to represent items as textboxes, in datasheets and graphs
        /// </summary>
        /// <param name="discriptor"></param>
        /// <returns></returns>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // Turns a descriptor's current value (read image merged with pending changes where
            // GetDataArray is used) into display text; returns null when the name is unknown, the
            // data is not available or the format is not handled.
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(discriptor.Name);
            if (memoryDescriptor != null)
            {
                ulong value = 0;

                //new method editor
                if (memoryDescriptor.dataItem != null && memoryDescriptor.dataItem.DataItemEditor != null)
                {
                    // A descriptor with a DataItemEditor always uses the editor and skips
                    // stringFormat entirely.
                    byte[] values = GetDataArray(memoryDescriptor);
                    return memoryDescriptor.dataItem.DataItemEditor.ToStringObject(values);
                }

                // The Version, GtinText, DPSerial and Current cases read dataArray directly, so
                // pending changes in the overlay are not shown for them.
                switch (memoryDescriptor.stringFormat)
                {
                    case TypeMemoryStringFormat.Nothing:
                        {
                            byte[] values = GetDataArray(memoryDescriptor);
                            if (values != null)
                            {
                                // Bytes are joined big-endian: [0x01, 0x02] gives 0x0102 = "258".
                                // An empty array leaves mskFlag true and yields "MASK".
                                bool mskFlag = true;

                                value = 0;
                                for (int a = 0; a < values.Length; a++)
                                {
                                    value <<= 8;
                                    value |= values[a];
                                    if (values[a] != 0xff)
                                    {
                                        mskFlag = false;
                                    }
                                }
                                // All bytes 0xFF means the cell holds the mask value, so "MASK" is
                                // shown instead of a number.
                                if (mskFlag)
                                {
                                    return new StringObject("MASK", true);
                                }
                                else
                                {
                                    return new StringObject(value.ToString(), true);
                                }
                            }
                            break;
                        }

                    case TypeMemoryStringFormat.Version:
                        {
                            // Handled only when the range is exactly two bytes and both are valid;
                            // any other shape falls through to null.
                            if (dataArray.Count > memoryDescriptor.EndAddress)
                            {
                                if (memoryDescriptor.StartAddress + 1 == memoryDescriptor.EndAddress)
                                {
                                    if (dataArray[memoryDescriptor.StartAddress].Valid
                                        && dataArray[memoryDescriptor.EndAddress].Valid)
                                    {
                                        // The second byte is padded to two digits: bytes 2 and 5
                                        // give "2.05".
                                        string versionString = $"{dataArray[memoryDescriptor.StartAddress].Wert}.{dataArray[memoryDescriptor.EndAddress].Wert:00}";
                                        return new StringObject(versionString);
                                    }
                                }
                            }
                            break;
                        }

                    case TypeMemoryStringFormat.GtinText:
                        {
                            // Reads six bytes from StartAddress, big-endian, into one number; any
                            // invalid byte gives null.
                            if (dataArray.Count > memoryDescriptor.EndAddress)
                            {
                                value = 0;
                                bool flagValid = true;
                                bool mskFlag = true;

                                for (byte a = 0; a < 6; a++)
                                {
                                    if (dataArray[memoryDescriptor.StartAddress + a].Valid)
                                    {
                                        value <<= 8;
                                        value |= dataArray[memoryDescriptor.StartAddress + a].Wert;
                                        if (dataArray[memoryDescriptor.StartAddress + a].Wert != 0xff)
                                        {
                                            mskFlag = false;
                                        }
                                    }
                                    else
                                    {
                                        flagValid = false;
                                    }
                                }
                                if (flagValid)
                                {
                                    if (mskFlag)
                                    {
                                        return new StringObject("Invalid");
                                    }
                                    else
                                    {
                                        // A GTIN that is not all 0xFF is looked up by its decimal
                                        // text and the device class, and the provider's
                                        // "shortName" is shown.
                                        return new StringObject(DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DeviceClass, value.ToString()));
                                    }
                                }
                            }
                            break;
                        }

                    case TypeMemoryStringFormat.DPSerial:
                        {
                            // Joins every byte from StartAddress to EndAddress, using each byte's
                            // own string form, with "-" between them; one invalid byte gives null.
                            if (dataArray.Count > memoryDescriptor.EndAddress)
                            {
                                String dpSerialText = "";
                                bool flagValid = true;

                                for (int a = memoryDescriptor.StartAddress; a <= memoryDescriptor.EndAddress; a++)
                                {
                                    if (dataArray[a].Valid)
                                    {
                                        if (a != memoryDescriptor.StartAddress)
                                        {
                                            dpSerialText += "-";
                                        }
                                        dpSerialText += dataArray[a].ToString();
                                    }
                                    else
                                    {
                                        flagValid = false;
                                    }
                                }
                                if (flagValid)
                                {
                                    return new StringObject(dpSerialText);
                                }
                            }
                            break;
                        }
                    #region 2022-05-03
                    case TypeMemoryStringFormat.Current:
                        {
                            // Only the first byte is used, shown as a whole number followed by "
                            // mA".
                            if (dataArray.Count > memoryDescriptor.StartAddress)
                            {
                                if (dataArray[memoryDescriptor.StartAddress].Valid)
                                {
                                    return new StringObject($"{dataArray[memoryDescriptor.StartAddress].Wert} mA");
                                }
                            }
                            break;
                        }
                        #endregion
                }
            }
            // Reached for unknown names, unreadable data and formats not handled above.
            return null;
        }

        public override string ToString()
        {
            return "Memory (" + dataArray.Count + ")";
        }

        public override void CaptureValueRange(String name, ref ValueRange valueRange, bool parRealChanged)      // Erst muss der DataItem in der MemoryDiscriptor Liste gespeichert sein
        {
            // Nothing is captured when parRealChanged is set.
            if (parRealChanged)
            {
                return;
            }

            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(name);
            if (memoryDescriptor != null)
            {
                //New methode
                if (memoryDescriptor.dataItem != null && memoryDescriptor.dataItem.DataItemEditor != null)
                {
                    // Editor path: a string editor contributes text only when its string object is
                    // valid, otherwise an empty ValidString is captured.
                    byte[] values = GetDataArray(memoryDescriptor);
                    byte size = 0;
                    DataItemEditor_String dataItemEditorString = memoryDescriptor.dataItem.DataItemEditor as DataItemEditor_String;
                    if (dataItemEditorString != null)
                    {
                        StringObject stringObject = dataItemEditorString.ToStringObject(values);
                        ValidString validString = new ValidString();
                        if (stringObject.IsValid)
                        {
                            validString.ValidText = stringObject.Text;
                        }
                        valueRange.CaptureValidString(validString);
                        return;
                    }
                    else
                    {
                        // Any other editor is captured as raw bytes; the byte size comes from a
                        // number editor and stays 0 otherwise.
                        DataItemEditor_Number dataItemEditorNumber = memoryDescriptor.dataItem.DataItemEditor as DataItemEditor_Number;
                        if (dataItemEditorNumber != null)
                        {
                            size = dataItemEditorNumber.BigEndianByteSize;
                        }
                        valueRange.CaptureByteArray(values, size);
                        return;
                    }
                }

                switch (memoryDescriptor.stringFormat)
                {
                    case TypeMemoryStringFormat.Nothing:
                        {
                            byte[] values = GetDataArray(memoryDescriptor);
                            // A single-byte descriptor is captured as a byte, a wider one as the
                            // decimal text of its big-endian value.
                            if (memoryDescriptor.StartAddress == memoryDescriptor.EndAddress)
                            {
                                if (values != null && values.Length > 0)
                                {
                                    ValidByte valueOfByte = new ValidByte(values[0]);
                                    // bitCount 0 or 8 means the whole byte is used as it is.
                                    if (memoryDescriptor.bitCount == 0 || memoryDescriptor.bitCount == 8)
                                    {
                                        valueRange.CaptureValidByte(valueOfByte);
                                    }
                                    else
                                    {
                                        if (valueOfByte.Valid)
                                        {
                                            // The packed value is shifted back to StartBit, masked
                                            // and shifted down again, which keeps only the field's
                                            // bits: StartBit 2, EndBit 4, value 0x05 gives 0x14,
                                            // masked 0x14, result 0x05.
                                            Byte maske = Binary.MakeBitMask(memoryDescriptor.StartBit, memoryDescriptor.EndBit);
                                            valueOfByte.ValidWert = valueOfByte.Wert = (byte)((valueOfByte.Wert << memoryDescriptor.StartBit) & maske);
                                            valueOfByte.ValidWert = (byte)(valueOfByte.Wert >> memoryDescriptor.StartBit);
                                        }
                                        valueRange.CaptureValidByte(valueOfByte);
                                    }
                                }
                                else
                                {
                                    valueRange.CaptureValidByte(null);
                                }
                            }
                            else
                            {
                                if (values != null && values.Length > 0)
                                {
                                    // [0x01, 0x00, 0x00] becomes 65536 and is captured as text.
                                    ulong v = 0;
                                    for (int b = 0; b < values.Length; b++)
                                    {
                                        v <<= 8;
                                        v |= values[b];
                                    }

                                    ValidString validString = new ValidString();
                                    validString.ValidText = v.ToString();
                                    valueRange.CaptureValidString(validString);
                                }
                                else
                                {
                                    // Unavailable data is captured as a null byte, also for
                                    // multi-byte descriptors.
                                    valueRange.CaptureValidByte(null);
                                }
                            }

                            break;
                        }

                    case TypeMemoryStringFormat.Version:
                    case TypeMemoryStringFormat.GtinText:
                    case TypeMemoryStringFormat.DPSerial:
                    case TypeMemoryStringFormat.Current:
                        {
                            // These formats reuse the display text through the string overload,
                            // and only a Valid result is captured.
                            StringObject stringObject = GetDataItemStringObject(name);
                            if (stringObject != null && stringObject.status == TypeStringObjcetState.Valid)
                            {
                                ValidString validString = new ValidString();
                                validString.ValidText = stringObject.text;
                                valueRange.CaptureValidString(validString);
                            }
                            break;
                        }
                }
            }
        }

        public override ValidBase GetParameterByName(string parName)
        {
            // Returns a typed value picked by the descriptor's width, or null when the name is
            // unknown or the data can't be read.
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                uint value = 0xffffffff;
                // Uses the descriptor's BigEndian flag; a failed read leaves the method returning
                // null.
                if (GetValueByName(parName, ref value))
                {
                    // Width order: 1 bit gives a bool (any nonzero is true), up to 8 bits a byte,
                    // then up to 2, 4 or 8 bytes by BytCount; wider descriptors return null.
                    if (memoryDescriptor.BitCount == 1)
                    {
                        ValidBool validBool = new ValidBool();
                        if (value == 0)
                        {
                            validBool.ValidWert = false;
                        }
                        else
                        {
                            validBool.ValidWert = true;
                        }
                        return validBool;
                    }
                    else if (memoryDescriptor.BitCount <= 8)
                    {
                        ValidByte validByte = new ValidByte();
                        validByte.ValidWert = (byte)value;
                        return validByte;
                    }
                    else if (memoryDescriptor.BytCount <= 2)
                    {
                        ValidUInt16 validUInt16 = new ValidUInt16();
                        validUInt16.ValidWert = (UInt16)value;
                        return validUInt16;
                    }
                    else if (memoryDescriptor.BytCount <= 4)
                    {
                        ValidUInt32 validUInt32 = new ValidUInt32();
                        validUInt32.ValidWert = value;
                        return validUInt32;
                    }
                    else if (memoryDescriptor.BytCount <= 8)
                    {
                        ValidUInt64 validUInt64 = new ValidUInt64();
                        validUInt64.ValidWert = value;
                        return validUInt64;
                    }
                }
            }
            // Null also when a descriptor wider than 8 bytes is asked for.
            return null;
        }

        public override void SetInvalid(DataItemDiscriptorList parList, object parTag)
        {
            // A string tag equal to "changed" keeps the read bytes while still dropping pending
            // changes; any other tag clears both.
            bool cleanDataArray = false;

            try
            {
                if (parTag is String)
                {
                    string s = parTag as string;
                    if (s != null && s == "changed")
                    {
                        cleanDataArray = true;
                    }
                }
            }
            catch
            {
            }

            // A null parList selects every descriptor; otherwise only descriptors whose data item
            // name is in the list.
            if (memoryDescriptorContainer != null)
            {
                for (int a = 0; a < memoryDescriptorContainer.Count; a++)
                {
                    bool invalidate = false;
                    MemoryDescriptor memoryDescriptors = memoryDescriptorContainer[a];
                    if (parList != null)
                    {
                        if (parList.Contains(memoryDescriptors.dataItem.Name) == true)
                        {
                            invalidate = true;
                        }
                    }
                    else
                    {
                        invalidate = true;
                    }

                    if (invalidate)
                    {
                        // Pending bits for the descriptor's range are always removed, which also
                        // sends change messages.
                        UnchangeValue(memoryDescriptors);

                        #region 2021-04-09
                        //Do not remove values because of the temperatur sensor
                        if (!cleanDataArray)
                        {
                            // Only addresses already in the image are cleared; the range is
                            // inclusive of EndAddress.
                            for (int b = memoryDescriptors.StartAddress; b <= memoryDescriptors.EndAddress; b++)
                            {
                                if (b < dataArray.Count)
                                {
                                    dataArray[b].Clear();
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Removes from parList every name this memory has a descriptor for (case-insensitive),
        /// leaving names that belong elsewhere.
        /// </summary>
        public override void RemoveExistingDataItemDiscriptors(StringContainer parList)
        {
            if (parList != null && parList.Count > 0)
            {
                // Walks backwards so RemoveAt does not shift entries that are still to be checked.
                for (int a = parList.Count - 1; a >= 0; a--)
                {
                    if (GetMemoryDescriptorByName(parList[a]) != null)
                    {
                        parList.RemoveAt(a);
                    }
                }
            }
        }

        /// <summary>
        /// Validates and normalises the input text; names without a descriptor and formats other
        /// than Nothing pass unchanged.
        /// </summary>
        public override bool CheckDataItem(String parName, DataItemDiscriptor parDiscriptor, ref String parValueString, ref String parError)
        {
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                //New DataItemEditor only strings atm
                if (memoryDescriptor.dataItem != null && memoryDescriptor.dataItem.DataItemEditor != null)
                {
                    // Editor descriptors leave checking and normalising to the editor.
                    return memoryDescriptor.dataItem.DataItemEditor.CheckDataItem(ref parValueString, ref parError);
                }

                switch (memoryDescriptor.stringFormat)
                {
                    case TypeMemoryStringFormat.Nothing:
                        {
                            // Single-byte descriptors accept 0..255 and rewrite the text as plain
                            // decimal; "007" becomes "7"; anything else sets parError to "Invalid
                            // Range".
                            if (memoryDescriptor.StartAddress == memoryDescriptor.EndAddress)
                            {
                                int value = StringUtil.StringToInt(parValueString);
                                if (value >= 0 && value <= 255)
                                {
                                    parValueString = value.ToString();
                                    return true;
                                }
                                else
                                {
                                    parError = "Invalid Range";
                                }
                            }
                            else
                            {
                                // Wider descriptors parse as UInt64 and accept the result, writing
                                // back its decimal form.
                                UInt64 value = StringUtil.StringToUInt64(parValueString);
                                parValueString = value.ToString();
                                return true;
                            }
                            break;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// Converts text into pending changes in the overlay; the read image is not modified.
        /// Returns false for unknown names, a failing editor, or formats other than Nothing.
        /// </summary>
        public override bool SetDataItem(String parName, DataItemDiscriptor parDiscriptor, ref String parValueString, ref String parError)
        {
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                // Grows the image to cover the descriptor, so that GetValue and
                // GetDataArray(string), which stop at dataArray.Count, can see the new overlay
                // bytes.
                CheckMakeMemory(memoryDescriptor.StartAddress + memoryDescriptor.byteCount - 1);

                //New method DataItemEditor
                if (memoryDescriptor.dataItem != null && memoryDescriptor.dataItem.DataItemEditor != null)
                {
                    Byte[] valueArray = null;
                    // The editor turns the text into bytes that ChangeValue then spreads over the
                    // descriptor's bits.
                    if (memoryDescriptor.dataItem.DataItemEditor.SetDataItem(
                            ref parValueString,
                            ref parError,
                            ref valueArray))
                    {
                        ChangeValue(memoryDescriptor, valueArray);
                        return true;
                    }
                    return false;
                }

                switch (memoryDescriptor.stringFormat)
                {
                    case TypeMemoryStringFormat.Nothing:
                        {
                            if (memoryDescriptor.StartAddress == memoryDescriptor.EndAddress)
                            {
                                int value = StringUtil.StringToInt(parValueString);
                                if (value >= 0 && value <= 255)
                                {
                                    // bitCount 0 or 8 replaces the whole byte; otherwise only bits
                                    // StartBit..EndBit change.
                                    if (memoryDescriptor.bitCount == 0 || memoryDescriptor.bitCount == 8)
                                    {
                                        ChangeValue(memoryDescriptor.StartAddress, (byte)(value));
                                    }
                                    else
                                    {
                                        // The value is shifted into place first: StartBit 4,
                                        // EndBit 5 and value 2 give 0x20, written to bits 4..5
                                        // only.
                                        ChangeValue(
                                            memoryDescriptor.StartAddress,
                                            (byte)(value << memoryDescriptor.StartBit),
                                            memoryDescriptor.StartBit,
                                            memoryDescriptor.EndBit);
                                    }
                                }
                            }
                            else
                            {
                                // The value is laid out big-endian in 8 bytes and the last
                                // byteCount bytes are written: byteCount 2 and 0x1234 write 0x12
                                // at StartAddress and 0x34 after it.
                                UInt64 value = StringUtil.StringToUInt64(parValueString);
                                byte[] valueByteArray = new byte[8];
                                Binary.SetUInt64BigEndian(valueByteArray, 0, value);

                                ChangeValue(
                                    memoryDescriptor.StartAddress,
                                    valueByteArray,
                                    8 - memoryDescriptor.byteCount,
                                    memoryDescriptor.byteCount);
                            }
                            return true;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the packed descriptor value into a uint; byte order comes from the parameter
        /// instead of the descriptor.
        /// </summary>
        public bool GetValueByName(String parName, byte parBigEndianByteSize, ref uint parValue)
        {
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                byte[] array = GetDataArray(memoryDescriptor);
                if (array != null)
                {
                    parValue = 0x00000000;
                    // Size 0 reads little-endian: [0x12, 0x34] gives 0x3412.
                    if (parBigEndianByteSize == 0)
                    {
                        for (int a = 0; a < array.Length; a++)
                        {
                            parValue |= (uint)(array[a] << (a * 8));
                        }
                    }
                    else
                    {
                        // A nonzero size reads big-endian over that many bytes, skipping missing
                        // ones: [0x12, 0x34] with size 2 gives 0x1234, with size 4 gives
                        // 0x12340000.
                        for (int a = 0; a < parBigEndianByteSize; a++)
                        {
                            if (a < array.Length)
                            {
                                parValue |= (uint)(array[a] << ((parBigEndianByteSize - a - 1) * 8));
                            }
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the sized overload, but byte order comes from the descriptor's BigEndian flag
        /// and its byteCount sets the width.
        /// </summary>
        public bool GetValueByName(String parName, ref uint parValue)
        {
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                byte[] array = GetDataArray(memoryDescriptor);
                if (array != null)
                {
                    parValue = 0x00000000;
                    // Little-endian places byte a at bits a*8.
                    if (!memoryDescriptor.BigEndian)
                    {
                        for (int a = 0; a < array.Length; a++)
                        {
                            parValue |= (uint)(array[a] << (a * 8));
                        }
                    }
                    else
                    {
                        for (int a = 0; a < memoryDescriptor.byteCount; a++)
                        {
                            if (a < array.Length)
                            {
                                parValue |= (uint)(array[a] << ((memoryDescriptor.byteCount - a - 1) * 8));
                            }
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 64-bit form; each byte is widened to ulong before shifting, so shifts up to 56 bits keep
        /// their value.
        /// </summary>
        public bool GetValueByName(String parName, ref ulong parValue)
        {
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                byte[] array = GetDataArray(memoryDescriptor);
                if (array != null)
                {
                    parValue = 0x00000000;
                    if (!memoryDescriptor.BigEndian)
                    {
                        for (int a = 0; a < array.Length; a++)
                        {
                            parValue |= (ulong)(array[a]) << (a * 8);
                        }
                    }
                    else
                    {
                        for (int a = 0; a < memoryDescriptor.byteCount; a++)
                        {
                            if (a < array.Length)
                            {
                                ulong value = array[a];
                                parValue |= value << ((memoryDescriptor.byteCount - a - 1) * 8);
                            }
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds text from the descriptor's bytes, each taken as one character code; returns false
        /// when the name is unknown or data is unavailable.
        /// </summary>
        public bool GetTextByName(String parName, ref String parText)
        {
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                Byte[] array = GetDataArray(memoryDescriptor);
                if (array != null)
                {
                    StringBuilder textBuilder = new StringBuilder();

                    for (int a = 0; a < array.Length; a++)
                    {
                        // A 0x00 or 0xFF byte ends the text: 'A', 'B', 0x00, 'C' gives "AB".
                        if (array[a] == 0 || array[a] == 0xff)
                        {
                            break;
                        }
                        else
                        {
                            textBuilder.Append((char)(array[a]));
                        }
                    }
                    parText = textBuilder.ToString();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Size 0 selects the little-endian, minimal-length encoding of the other overload.
        /// </summary>
        public void ChangeValueByName(String parName, uint parValue)
        {
            ChangeValueByName(parName, 0, parValue);
        }

        /// <summary>
        /// Splits a number into bytes and stores them as pending changes for the named descriptor;
        /// unknown names do nothing.
        /// </summary>
        public void ChangeValueByName(String parName, int paramBigEndianByteSize, uint parValue)
        {
            ulong ownMax = 0x100;
            int byteSize = 1;

            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                // With size 0 the byte count is the smallest that holds the value: 0x1234 fails
                // below 0x100, fits below 0x10000, so two bytes; 0 takes one byte.
                if (paramBigEndianByteSize == 0)
                {
                    byteSize = 1;
                    for (; byteSize <= 8; byteSize++)
                    {
                        if (parValue < ownMax)
                        {
                            break;
                        }
                        else
                        {
                            ownMax *= 0x100;
                        }
                    }
                }
                else
                {
                    byteSize = paramBigEndianByteSize;
                }

                byte[] array = new byte[byteSize];

                // Size 0 stores little-endian ([0x34, 0x12] for 0x1234); a given size stores
                // big-endian, so size 4 gives [0x00, 0x00, 0x12, 0x34].
                if (paramBigEndianByteSize == 0)
                {
                    for (int b = 0; b < byteSize; b++)
                    {
                        array[b] = (byte)(parValue & 0xff);
                        parValue >>= 8;
                    }
                }
                else
                {
                    for (int b = byteSize - 1; b >= 0; b--)
                    {
                        array[b] = (byte)(parValue & 0xff);
                        parValue >>= 8;
                    }
                }
                // Bytes beyond the array end are written as 0 by ChangeValue, so a short
                // little-endian array fills the descriptor's high bytes with zero.
                ChangeValue(memoryDescriptor, array);
            }
        }

        /// <summary>
        /// True only when data is available and at least one byte is not 0xFF; all-0xFF, empty,
        /// unreadable or unknown gives false.
        /// </summary>
        public bool IsValueValidAndNotMaskByName(String parName)
        {
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parName);
            if (memoryDescriptor != null)
            {
                byte[] array = GetDataArray(memoryDescriptor);
                if (array != null)
                {
                    bool flag = false;
                    for (int a = 0; a < array.Length; a++)
                    {
                        if (array[a] != 0xff)
                        {
                            flag = true;
                        }
                    }
                    return flag;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the container on first use; duplicate names are not rejected, and name lookups
        /// return the first one added.
        /// </summary>
        public void AddMemoryDescriptor(MemoryDescriptor parMemoryDescriptor)
        {
            if (memoryDescriptorContainer == null)
            {
                memoryDescriptorContainer = new List<MemoryDescriptor>();
            }

            memoryDescriptorContainer.Add(parMemoryDescriptor);
        }

        public int GetMemoryDiscriptorCount()
        {
            if (memoryDescriptorContainer != null)
            {
                return memoryDescriptorContainer.Count;
            }

            return 0;
        }

        /// <summary>
        /// Out-of-range indexes and an empty container give null instead of throwing.
        /// </summary>
        public MemoryDescriptor GetMemoryDiscriptorItem(Int32 index)
        {
            if (memoryDescriptorContainer != null)
            {
                if (index >= 0 && index < memoryDescriptorContainer.Count)
                {
                    return memoryDescriptorContainer[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Case-insensitive match on the data item name; returns the first match.
        /// </summary>
        public MemoryDescriptor GetMemoryDescriptorByName(String parName)
        {
            if (memoryDescriptorContainer != null)
            {
                foreach (MemoryDescriptor memoryDescriptor in memoryDescriptorContainer)
                {
                    if (String.Compare(memoryDescriptor.dataItem.Name, parName, true) == 0)
                    {
                        return memoryDescriptor;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True when the descriptor's whole byte range lies within the image length; the bytes may
        /// still be invalid.
        /// </summary>
        public bool CheckExistMemory(MemoryDescriptor parMemoryDescriptor)
        {
            if (parMemoryDescriptor != null)
            {
                if (parMemoryDescriptor.byteStart + parMemoryDescriptor.byteCount - 1 < dataArray.Count)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Case-sensitive compare, and descriptors with no data item are skipped.
        /// </summary>
        public DataItemDiscriptor GetMemoryDataItemDiscriptorByName(String parName)
        {
            if (memoryDescriptorContainer != null)
            {
                foreach (MemoryDescriptor memoryDescriptor in memoryDescriptorContainer)
                {
                    if (memoryDescriptor != null && memoryDescriptor.dataItem != null)
                    {
                        if (memoryDescriptor.dataItem.Name.CompareTo(parName) == 0)
                        {
                            return memoryDescriptor.dataItem;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Empties the read image and sets the fill value; pending changes in the overlay stay.
        /// </summary>
        public void ClearMemory(byte parDefaultValue)
        {
            defaultValue = parDefaultValue;
            dataArray.Clear();
        }

        /// <summary>
        /// Appends empty bytes until the address exists; negative addresses do nothing.
        /// </summary>
        public void CheckMakeMemory(int parAddress)
        {
            if (parAddress >= 0)
            {
                while (dataArray.Count <= parAddress)
                {
                    dataArray.Add(new ValidByte(new DataItemDiscriptor("mem"),this));
                }
            }
        }

        /// <summary>
        /// Writes the read image directly, growing it as needed; the optional message lets bulk
        /// writers send one notification at the end.
        /// </summary>
        public void SetMemoryValue(int parAddress, byte parValue, bool parSendChangeMessage = true)
        {
            if (parAddress < 0)
            {
                return;
            }

            while (dataArray.Count <= parAddress)
            {
                dataArray.Add(new ValidByte(new DataItemDiscriptor("mem"), this));
            }
            dataArray[parAddress].ValidWert = parValue;
            if (parSendChangeMessage)
            {
                SendChangeMessageForAddress(parAddress);
            }
        }

        /// <summary>
        /// Writes consecutive bytes without per-byte messages, then notifies once for the range.
        /// </summary>
        public void SetMemoryValue(int parAddress, byte[] parValueArray)
        {
            if (parAddress < 0)
            {
                return;
            }

            if (parValueArray != null && parValueArray.Length > 0)
            {
                for (int a = 0; a < parValueArray.Length; a++)
                {
                    SetMemoryValue(parAddress + a, parValueArray[a], false);
                }

                SendChangeMessageForAddress(parAddress, parAddress + parValueArray.Length);
            }
        }

        /// <summary>
        /// Copies parSize bytes from parStartIndex; arrays too short for that slice are ignored.
        /// </summary>
        public void SetMemoryValue(int parAddress, byte[] parValueArray, byte parStartIndex, byte parSize)
        {
            if (parAddress < 0)
            {
                return;
            }

            if (parValueArray != null && parValueArray.Length > 0
                && parValueArray.Length >= parSize + parStartIndex)
            {
                for (int a = 0; a < parSize; a++)
                {
                    SetMemoryValue(parAddress + a, parValueArray[a + parStartIndex], false);
                }

                SendChangeMessageForAddress(parAddress, parAddress + parValueArray.Length);
            }
        }

        /// <summary>
        /// Clears image bytes in the inclusive range that exist; a message is sent only if one of
        /// them was valid before.
        /// </summary>
        public void ClearMemory(int parStartAddress, int parEndAddress)
        {
            if (parEndAddress >= parStartAddress)
            {
                bool changed = false;
                for (int a = parStartAddress; a <= parEndAddress; a++)
                {
                    if (a < dataArray.Count)
                    {
                        if (dataArray[a].Valid)
                        {
                            changed = true;
                        }
                        dataArray[a].Clear();
                    }
                }
                if (changed)
                {
                    SendChangeMessageForAddress(parStartAddress,parEndAddress);
                }
            }
        }

        /// <summary>
        /// Single-address form of the range notification.
        /// </summary>
        protected void SendChangeMessageForAddress(int parAddress)
        {
            SendChangeMessageForAddress(parAddress, parAddress);
        }

        /// <summary>
        /// Notifies every descriptor that overlaps the inclusive range, and calls
        /// CheckForDeviceData for each of them.
        /// </summary>
        protected void SendChangeMessageForAddress(int parStartAddress, int parEndAddress)
        {
            if (parEndAddress >= parStartAddress)
            {
                if (parStartAddress < dataArray.Count || parStartAddress < changeMaskArray.Count)
                {
                    if (memoryDescriptorContainer != null)
                    {
                        for (int a = 0; a < memoryDescriptorContainer.Count; a++)
                        {
                            MemoryDescriptor memoryDescriptor = memoryDescriptorContainer[a];
                            // The three tests cover start inside, end inside, or the range
                            // enclosing the descriptor: range 5..9 hits a descriptor at 6..7 by
                            // the third test, range 5..7 hits 6..8 by the second.
                            if ((parStartAddress >= memoryDescriptor.StartAddress && parStartAddress <= memoryDescriptor.EndAddress) ||
                                    (parEndAddress >= memoryDescriptor.StartAddress && parEndAddress <= memoryDescriptor.EndAddress) ||
                                    (parStartAddress < memoryDescriptor.StartAddress && parEndAddress > memoryDescriptor.EndAddress))
                            {
                                SendChangeMessage(memoryDescriptor.dataItem.Name);
                                // Lets derived memories fill in values that depend on this
                                // descriptor.
                                CheckForDeviceData(memoryDescriptor);
                            }
                        }
                    }
                }
            }
        }

        // For some value for example temperature and current for fields that cannot be read from DALI directly
        virtual public void CheckForDeviceData(MemoryDescriptor parMemoryDescriptor)
        {
        }

        /// <summary>
        /// Returns the merged byte at an address, or null past the image end; overlay bits replace
        /// read bits where the mask is set.
        /// </summary>
        public ValidByte GetValue(int parAddress)
        {
            if (parAddress < dataArray.Count)
            {
                if (changeDataArray != null && parAddress < changeDataArray.Count && changeMaskArray != null && parAddress < changeMaskArray.Count)
                {
                    // A full mask returns the pending byte regardless of what was read.
                    if (changeMaskArray[parAddress] == 0xff)
                    {
                        return new ValidByte(changeDataArray[parAddress]);
                    }
                    else if (changeMaskArray[parAddress] != 0)
                    {
                        // Partial mask: read 0xA5, mask 0x0F, pending 0x03 gives 0xA3; when the
                        // read byte is invalid, the unmasked bits are 0.
                        Byte value = (Byte)(changeDataArray[parAddress] & changeMaskArray[parAddress]);
                        if (dataArray[parAddress].Valid)
                        {
                            value |= (Byte)(dataArray[parAddress].Wert & ~changeMaskArray[parAddress]);
                        }
                        return new ValidByte(value);
                    }
                }
                // With no pending bits a copy of the read byte is returned, validity included.
                return new ValidByte(dataArray[parAddress].Valid, dataArray[parAddress].Wert);
            }
            return null;
        }

        public ValidByte[] GetDataArray(DataItemDiscriptor discriptor)
        {
            return GetDataArray(discriptor.Name);
        }

        /// <summary>
        /// Returns one ValidByte per descriptor byte, from byteStart, merged through GetValue; null
        /// when the name is unknown or EndAddress is past the image.
        /// </summary>
        public ValidByte[] GetDataArray(String parName)
        {
            for (int a = 0; a < memoryDescriptorContainer.Count; a++)
            {
                MemoryDescriptor memoryDescriptor = memoryDescriptorContainer[a];
                if (String.Compare(memoryDescriptor.dataItem.Name, parName, true) == 0)
                {
                    if (memoryDescriptor.EndAddress < dataArray.Count)
                    {
                        // The count is truncated to a byte; a zero count makes the loop move on to
                        // later descriptors.
                        byte size = (byte)memoryDescriptor.byteCount;
                        if (size > 0)
                        {
                            ValidByte[] values = new ValidByte[size];
                            for (byte b = 0; b < size; b++)
                            {
                                values[b] = new ValidByte();
                                values[b].SetValidByte = GetValue((memoryDescriptor.byteStart + b));
                            }
                            return values;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Like GetDataArray(string) but returns only the first byte.
        /// </summary>
        public ValidByte GetDataAsByte(String parName)
        {
            for (int a = 0; a < memoryDescriptorContainer.Count; a++)
            {
                MemoryDescriptor memoryDescriptor = memoryDescriptorContainer[a];
                if (String.Compare(memoryDescriptor.dataItem.Name, parName, true) == 0)
                {
                    if (memoryDescriptor.EndAddress < dataArray.Count)
                    {
                        byte size = (byte)memoryDescriptor.byteCount;
                        if (size > 0)
                        {
                            ValidByte value = new ValidByte();
                            value.SetValidByte = GetValue(memoryDescriptor.byteStart);
                            return value;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Checks the read image only: every byte in the inclusive range must exist and be valid;
        /// pending changes are ignored.
        /// </summary>
        public bool CheckMemoryValid(byte startAddress, byte endAddress)
        {
            if (startAddress > endAddress)
            {
                return false;
            }

            if (endAddress < dataArray.Count)
            {
                for (int address = startAddress; address <= endAddress; address++)
                {
                    if (dataArray[address].Valid == false)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dumps the whole image, merging pending bits into valid bytes; invalid bytes become
        /// defaultValue even when pending bits exist. Empty image gives null.
        /// </summary>
        public byte[] ToByteArray()
        {
            if (dataArray.Count > 0)
            {
                byte[] outputArray = new byte[dataArray.Count];
                for (int a = 0; a < dataArray.Count; a++)
                {
                    if (dataArray[a].Valid)
                    {
                        outputArray[a] = GetValue(a).Wert;
                    }
                    else
                    {
                        outputArray[a] = defaultValue;
                    }
                }
                return outputArray;
            }
            return null;
        }

        /// <summary>
        /// Answers whether bits parStartBit..parEndBit at an address are known, and returns them
        /// masked but not shifted down.
        /// </summary>
        public bool ExistGetDataAtAddress(int parAddress, byte parStartBit, byte parEndBit, ref byte parData)
        {
            bool flag = false;
            byte maske = Binary.MakeBitMask(parStartBit, parEndBit);

            if (parAddress < dataArray.Count && dataArray[parAddress].Valid)
            {
                flag = true;
            }

            if (changeDataArray != null && changeMaskArray != null)
            {
                if (parAddress < changeDataArray.Count && parAddress < changeMaskArray.Count)
                {
                    // Pending bits make the data known when the mask covers every requested bit,
                    // even if the read byte is missing.
                    if ((changeMaskArray[parAddress] & maske) == maske)
                    {
                        flag = true;
                    }
                }
            }

            // A fully covering overlay supplies the data alone; otherwise the read byte is used
            // with any pending bits laid over it.
            if (flag)
            {
                if (changeDataArray != null && changeMaskArray != null
                    && parAddress < changeDataArray.Count && parAddress < changeMaskArray.Count
                    && (changeMaskArray[parAddress] & maske) == maske)
                {
                    parData = (byte)(changeDataArray[parAddress] & maske);
                }
                else
                {
                    // Read 0xA5, mask 0x0F, pending 0x03, bits 0..7 requested: 0xA5 drops to 0xA0,
                    // then 0x03 is added, giving 0xA3.
                    parData = (byte)(dataArray[parAddress].Wert & maske);
                    if (changeDataArray != null && changeMaskArray != null
                        && parAddress < changeDataArray.Count && parAddress < changeMaskArray.Count
                        && changeMaskArray[parAddress] != 0)
                    {
                        parData &= (byte)~changeMaskArray[parAddress];
                        parData |= (Byte)(changeDataArray[parAddress] & changeMaskArray[parAddress]);
                        parData &= maske;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Extracts the descriptor's bit field, starting at bitAddress in byteStart, into a
        /// right-aligned array of ceil(BitCount/8) bytes; null if any needed bit is unknown.
        /// </summary>
        public byte[] GetDataArray(MemoryDescriptor parMemoryDescriptor)
        {
            byte data = 0;
            if (parMemoryDescriptor == null)
            {
                return null;
            }

            int bitCount = parMemoryDescriptor.BitCount;
            byte bitAddress = parMemoryDescriptor.bitAddress;
            // First pass checks every byte the field touches; each step takes min(remaining bits,
            // 8 - bitAddress), and after the first byte the field starts at bit 0.
            for (int a = 0; a < parMemoryDescriptor.byteCount; a++)
            {
                byte counter;
                if (bitCount > 8 - bitAddress)
                {
                    counter = (byte)(8 - bitAddress);
                }
                else
                {
                    counter = (byte)bitCount;
                }

                if (!ExistGetDataAtAddress(parMemoryDescriptor.byteStart + a, bitAddress, (byte)(bitAddress + counter - 1), ref data))
                {
                    return null;
                }

                bitAddress = 0;
                bitCount -= counter;
            }

            // Size rounds up: 8 bits give 1 byte, 12 bits give 2.
            bitCount = parMemoryDescriptor.BitCount;
            byte size = (byte)(bitCount / 8);
            if (bitCount % 8 != 0)
            {
                size++;
            }

            byte[] outArray = new byte[size];

            int address = parMemoryDescriptor.byteStart;
            int arrayIndex = 0;
            byte bitShift = parMemoryDescriptor.bitAddress;
            byte mask;

            bitAddress = parMemoryDescriptor.bitAddress;
            // Example bitAddress 3, BitCount 8: bits 3..7 of the first byte become out[0] bits
            // 0..4, then bits 0..2 of the next byte become out[0] bits 5..7.
            while (bitCount > 0)
            {
                byte counter;
                if (bitCount > 8 - bitAddress)
                {
                    counter = (byte)(8 - bitAddress);
                }
                else
                {
                    counter = (byte)bitCount;
                }

                if (!ExistGetDataAtAddress(address, bitAddress, (byte)(bitAddress + counter - 1), ref data))
                {
                    return null;
                }
                bitAddress = 0;

                // The low bits of each later byte complete the previous output byte, shifted up by
                // 8 - bitShift.
                if (arrayIndex > 0 && bitShift != 0)
                {
                    outArray[arrayIndex - 1] |= (byte)(data << 8 - bitShift);
                    bitCount -= bitShift;
                }
                // The rest of the byte starts the next output byte; the last one is masked so that
                // bits above the field are zero.
                if (bitCount > 0)
                {
                    outArray[arrayIndex] = (byte)(data >> bitShift);
                    if (bitCount > 8 - bitShift)
                    {
                        bitCount -= (byte)(8 - bitShift);
                    }
                    else
                    {
                        mask = Binary.MakeBitMask(0, (byte)(bitCount - 1));
                        outArray[arrayIndex] &= mask;
                        bitCount = 0;
                    }
                }
                address++;
                arrayIndex++;
            }

            return outArray;
        }

        /// <summary>
        /// Spreads a right-aligned value over the descriptor's bits as pending changes; it is the
        /// inverse of GetDataArray(MemoryDescriptor). Null arguments do nothing.
        /// </summary>
        public void ChangeValue(MemoryDescriptor parMemoryDescriptor, byte[] parArray)
        {
            if (parMemoryDescriptor != null && parArray != null)
            {
                int counter = parMemoryDescriptor.BitCount;
                int index = 0;
                int address = parMemoryDescriptor.StartAddress;
                byte bitPosition = parMemoryDescriptor.bitAddress;
                while (counter > 0)
                {
                    byte access = 0;
                    byte data = 0;
                    byte numberOfBits = 0;

                    // Bytes past the array end are treated as 0.
                    if (index < parArray.Length)
                    {
                        access = parArray[index];
                    }

                    // Low part: bits fill from bitPosition up to the top of the current byte, or
                    // fewer if the field ends there.
                    if (counter > 0)
                    {
                        data = (byte)(access << bitPosition);
                        if (counter < 8 - bitPosition)
                        {
                            numberOfBits = (byte)counter;
                        }
                        else
                        {
                            numberOfBits = (byte)(8 - bitPosition);
                        }
                        ChangeValue(address, data, bitPosition, (byte)(bitPosition + numberOfBits - 1));
                        counter -= numberOfBits;
                    }

                    // High part: example bitAddress 3, BitCount 8, StartAddress 10 writes bits
                    // 3..7 of address 10, then the value's top 3 bits to bits 0..2 of address 11.
                    // With bitPosition 0 this step asks for end bit 255, which the four-argument
                    // ChangeValue rejects, so nothing is written and counter stays.
                    if (counter > 0 && address < parMemoryDescriptor.EndAddress)
                    {
                        data = (byte)(access >> (8 - bitPosition));

                        if (counter < bitPosition)
                        {
                            numberOfBits = (byte)counter;
                        }
                        else
                        {
                            numberOfBits = bitPosition;
                        }
                        ChangeValue(address + 1, data, 0, (byte)(numberOfBits - 1));
                        counter -= numberOfBits;
                    }
                    index++;
                    address++;
                }
                // Pads both overlay lists to the descriptor's last byte with zero masks, which
                // mark no change.
                if (changeDataArray != null)
                {
                    int endAdd = parMemoryDescriptor.StartAddress + parMemoryDescriptor.BytCount - 1;
                    while (changeDataArray.Count <= endAdd)
                    {
                        changeDataArray.Add(0);
                        changeMaskArray.Add(0);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the whole byte as a pending change.
        /// </summary>
        public void ChangeValue(int parAddress, byte parValue)
        {
            ChangeValue(parAddress, parValue, 0, 7);
        }

        /// <summary>
        /// Invalid indexes or a too-short array are ignored without notice.
        /// </summary>
        public void ChangeValue(int parStartAddress, byte[] parArray, int parStartIndex, int parSize)
        {
            if (parStartAddress < 0 || parStartIndex < 0 || parSize < 1 ||
                    parArray == null || parArray.Length < parSize + parStartIndex)
            {
                return;
            }

            for (int a = 0; a < parSize; a++)
            {
                ChangeValue(parStartAddress + a, parArray[parStartIndex + a]);
            }
        }

        /// <summary>
        /// Stores bits parStartBit..parEndBit of parValue as pending; parValue must already be
        /// shifted into position. Invalid bit ranges are ignored.
        /// </summary>
        public void ChangeValue(int parAddress, byte parValue, byte parStartBit, byte parEndBit)
        {
            if (parAddress < 0 || parStartBit > parEndBit || parEndBit > 7)
            {
                return;
            }

            if (changeDataArray == null)
            {
                changeDataArray = new List<byte>();
                changeMaskArray = new List<byte>();
            }

            // Both lists grow together with zero masks so that every address has a slot.
            while (changeDataArray.Count <= parAddress)
            {
                changeDataArray.Add(0);
                changeMaskArray.Add(0);
            }

            // Only the masked bits change and their mask bits are added, so earlier pending bits
            // at the same address stay.
            Byte maske = Binary.MakeBitMask(parStartBit, parEndBit);
            changeDataArray[parAddress] &= (Byte)(~maske);
            changeDataArray[parAddress] |= (Byte)(parValue & maske);
            changeMaskArray[parAddress] |= maske;

            SendChangeMessageForAddress(parAddress);
        }

        /// <summary>
        /// Walks the descriptor's bits the same way ChangeValue does and removes their pending
        /// state, leaving the read image as it is.
        /// </summary>
        public void UnchangeValue(MemoryDescriptor parMemoryDescriptor)
        {
            if (parMemoryDescriptor != null)
            {
                int counter = parMemoryDescriptor.BitCount;
                int index = 0;
                int address = parMemoryDescriptor.StartAddress;
                byte bitPosition = parMemoryDescriptor.bitAddress;
                while (counter > 0)
                {
                    byte numberOfBits = 0;

                    if (counter > 0)
                    {
                        if (counter < 8 - bitPosition)
                        {
                            numberOfBits = (byte)counter;
                        }
                        else
                        {
                            numberOfBits = (byte)(8 - bitPosition);
                        }
                        UnchangeValue(address, bitPosition, (byte)(bitPosition + numberOfBits - 1));
                        counter -= numberOfBits;
                    }


                    if (counter > 0 && address < parMemoryDescriptor.EndAddress)
                    {
                        if (counter < bitPosition)
                        {
                            numberOfBits = (byte)counter;
                        }
                        else
                        {
                            numberOfBits = bitPosition;
                        }
                        UnchangeValue(address + 1, 0, (byte)(numberOfBits - 1));
                        counter -= numberOfBits;
                    }
                    index++;
                    address++;
                }
            }
        }

        /// <summary>
        /// Clears the pending data and mask bits in the range; no overlay or an address past it
        /// means nothing to remove.
        /// </summary>
        public void UnchangeValue(int parAddress, byte parStartBit, byte parEndBit)
        {
            if (parAddress < 0 || parStartBit > parEndBit || parEndBit > 7)
            {
                return;
            }

            if (changeDataArray == null)
            {
                return;
            }

            if (changeDataArray.Count <= parAddress)
            {
                return;
            }

            Byte maske = Binary.MakeBitMask(parStartBit, parEndBit);
            changeDataArray[parAddress] &= (Byte)(~maske);
            changeMaskArray[parAddress] &= (Byte)(~maske);

            SendChangeMessageForAddress(parAddress);
        }

        /// <summary>
        /// True when any address has a nonzero mask.
        /// </summary>
        public bool CheckAnyDataChanged()
        {
            if (changeMaskArray != null)
            {
                for (int a = 0; a < changeMaskArray.Count; a++)
                {
                    if (changeMaskArray[a] != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the parIndex-th (from 0) address at or after parStartAddress with pending bits,
        /// or -1: masks [0, 3, 0, 0xFF], start 0, index 1 gives 3.
        /// </summary>
        public int GetChangedAddress(int parStartAddress, int parIndex)
        {
            int index = 0;
            if (changeDataArray != null)
            {
                for (int a = parStartAddress; a < changeMaskArray.Count; a++)
                {
                    if (changeMaskArray[a] != 0 && changeDataArray.Count > a)
                    {
                        if (index == parIndex)
                        {
                            return a;
                        }
                        index++;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// True when an address has a pending change that is not a full byte (mask 0 counts too)
        /// and its read byte is missing or invalid, so the unchanged bits are unknown.
        /// </summary>
        public bool CheckReadBeforeWrite(int parAddress)
        {
            if (parAddress < changeMaskArray.Count && changeMaskArray[parAddress] != 0xff)
            {
                if (dataArray.Count <= parAddress ||
                    dataArray[parAddress].Valid == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Byte to send to the device: the read byte or 0xFF if unknown, with pending bits laid
        /// over it. Read invalid, mask 0x0F, pending 0x05 gives 0xF5.
        /// </summary>
        public byte GetWriteValue(int parAddress)
        {
            byte data = 0xff;

            if (parAddress < dataArray.Count && dataArray[parAddress].Valid)
            {
                data = dataArray[parAddress].Wert;
            }

            if (parAddress < changeDataArray.Count && parAddress < changeMaskArray.Count)
            {
                if (changeMaskArray[parAddress] == 0xff)
                {
                    data = changeDataArray[parAddress];
                }
                else
                {
                    data &= (byte)~changeMaskArray[parAddress];
                    data |= (byte)(changeDataArray[parAddress] & changeMaskArray[parAddress]);
                }
            }
            return data;
        }

        /// <summary>
        /// Counts addresses with pending bits.
        /// </summary>
        public int GetChangeCount()
        {
            int index = 0;
            if (changeDataArray != null)
            {
                for (int a = 0; a < changeDataArray.Count; a++)
                {
                    if (changeMaskArray[a] != 0 && changeDataArray.Count > a)
                    {
                        index++;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Loads Intel HEX text line by line into the read image; bytes from lines before a failing
        /// one stay stored.
        /// </summary>
        public FileError ReadHexFile(String fileName)
        {
            if (!File.Exists(fileName))
            {
                return FileError.FileNotExist;
            }

            try
            {
                String line;

                using (StreamReader sr = File.OpenText(fileName))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (!SetFromIntelHexLine(line))
                        {
                            return FileError.FalseFormat;
                        }
                    }
                    sr.Close();
                }
            }
            catch
            {
                // Also reached when a record header contains non-hex digits, since
                // SetFromIntelHexLine does not catch that parse.
                return FileError.FileReadError;
            }
            return FileError.Ok;
        }

        /// <summary>
        /// Parses one Intel HEX record: ':' then byte count, 16-bit address, record type and data,
        /// each as hex digits.
        /// </summary>
        public bool SetFromIntelHexLine(String line)
        {
            const int byteLengthAddress = 1;
            const int addressPartAddress = 3;
            const int controlPartAddress = 7;
            const int dataAddress = 9;

            // 11 characters is the shortest record: colon, count, address, type and checksum.
            if (line.Length < 11)
            {
                return false;
            }

            if (line[0] != ':')
            {
                return false;
            }

            // Header fields are read at fixed offsets; a parse failure here throws to the caller.
            int byteLength = Int32.Parse(line.Substring(byteLengthAddress, 2), System.Globalization.NumberStyles.HexNumber);
            int address = Int32.Parse(line.Substring(addressPartAddress, 4), System.Globalization.NumberStyles.HexNumber);
            int control = Int32.Parse(line.Substring(controlPartAddress, 2), System.Globalization.NumberStyles.HexNumber);

            // Records other than data (type 0) are accepted and skipped, so the stored address is
            // only the record's 16-bit field.
            if (control != 0)
            {
                return true;
            }

            for (int a = 0; a < byteLength; a++)
            {
                byte data = 0;
                try
                {
                    // A data byte that is not hex or runs past the line end makes the line fail.
                    data = Byte.Parse(line.Substring(dataAddress + a * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    return false;
                }
                SetMemoryValue(address + a, data, true);
            }
            return true;
        }

        /// <summary>
        /// Writes the image as 16-byte Intel HEX data records from address 0; an empty image is
        /// reported as a write error.
        /// </summary>
        public FileError WriteHexFile(String fileName, bool flagDaliUf)
        {
            if (dataArray.Count == 0)
            {
                return FileError.FileWriteError;
            }

            try
            {
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    // With flagDaliUf a fixed record is written before the data records.
                    if (flagDaliUf)
                    {
                        //Setzen der Extended Address als start des Files damit beim PCIe board die Adressen im Flash rausgeschrieben werden.
                        sw.WriteLine(":020000040800F2");
                    }

                    int address = 0;
                    // One record per 16 addresses up to the last image byte; the last record is
                    // padded with defaultValue.
                    for (int add = dataArray.Count - 1, a = address; a <= add; a += 16)
                    {
                        String line = GetIntelHexLine(a);
                        sw.WriteLine(line);
                    }

                    // The end-of-file record is written twice.
                    sw.WriteLine(":00000001FF");
                    sw.WriteLine(":00000001FF");
                    sw.Close();
                }
            }
            catch
            {
                return FileError.FileWriteError;
            }
            return FileError.Ok;
        }

        /// <summary>
        /// Builds one 16-byte data record starting at add; invalid or missing bytes use
        /// defaultValue.
        /// </summary>
        public String GetIntelHexLine(int add)
        {
            StringBuilder lineBuilder = new StringBuilder();

            lineBuilder.Append(":10");
            lineBuilder.Append(add.ToString("X4"));
            lineBuilder.Append("00");

            for (int a = 0; a < 16; a++)
            {
                byte data = defaultValue;
                if (add + a < dataArray.Count && dataArray[add + a].Valid)
                {
                    data = dataArray[add + a].Wert;
                }
                lineBuilder.Append(data.ToString("X2"));
            }

            int sumApp = 0;
            byte sumcod = 0;
            // Checksum is the two's complement of the low byte of the sum of all bytes after ':';
            // a line of sixteen 0xFF at address 0 sums to 0x1000, low byte 0, so the checksum is
            // 00.
            for (int a = 1; a < lineBuilder.Length; a += 2)        // Ueberspringe ':'
            {
                sumcod = byte.Parse(lineBuilder.ToString(a, 2), System.Globalization.NumberStyles.HexNumber);
                sumApp += sumcod;
            }
            sumcod = (byte)sumApp;
            sumcod = (byte)(255 - sumcod + 1);
            lineBuilder.Append(sumcod.ToString("X2"));
            return lineBuilder.ToString();
        }

        /// <summary>
        /// Passes the image, or null when it is empty, to the dump helper; its result is not used
        /// here.
        /// </summary>
        public void DebugDumpOut()
        {
            StringUtil.ByteArrayToStringDump(ToByteArray(), 0);
        }
    }
}
