using System;

namespace Common
{
    ///<summary>
    ///<para>DataItemEditor_ListToByte provides converters to convert a byte into a text and vice versa.</para>
    ///<para>Conversion are done uing a list.</para>
    ///</summary>
    public class DataItemEditor_ListToByte : DataItemEditor_Base
    {
        // userTranslation = false: use text from argument for conversion
        // userTranslation = true:  use text from text list for conversion
        private bool useTranslation = false;

        /// <summary>
        /// <para>List contains tripple strings including an id, a text value and an enable flag.</para>
        /// <para>ConversionTable provides generic operations to handle this kind of table.</para>
        /// <para>tripleDataList = null means: no list was created yet, CreateList is not called.</para>
        /// </summary>
        private TripleStringContainer tripleDataList = null; // TripleStringContainer

        /// <summary>
        /// Type of IDataItemEditor
        /// </summary>
        public override TypeDataItemEditor Type
        {
            get { return TypeDataItemEditor.ListToByte; }
        }

        /// <summary>
        /// Only set through the constructor, so the translation mode stays fixed for the lifetime
        /// of the editor.
        /// </summary>
        private bool UseTranslation
        {
            get { return useTranslation; }
            set { useTranslation = value; }
        }

        #region ConversionTable Generator

        public DataItemEditor_ListToByte()
        {
        }

        /// <summary>
        /// With parUseTranslation true, stored item texts are used as resource keys and shown
        /// through Resource.GetString. With false they are shown as stored.
        /// </summary>
        public DataItemEditor_ListToByte(bool parUseTranslation)
        {
            UseTranslation = parUseTranslation;
        }

        #endregion

        #region IDataItemEditor Converter Functions

        /// <summary>
        /// Convert Byte-Array to StringObject
        /// </summary>
        /// <param name="parArray">Byte-Array</param>
        /// <returns>StringObject</returns>
        public override StringObject ToStringObject(byte[] parArray)
        {
            if (parArray != null)
            {
                // Only the first byte is read. An empty array, or an id that is not in the list,
                // gives null rather than an empty text.
                if ((parArray.Length > 0) && (ExistId(parArray[0])))
                {
                    string sText = GetItem(parArray[0]);

                    if (useTranslation)
                    {
                        return new StringObject(Resource.GetString(sText), true);
                    }
                    else
                    {
                        return new StringObject(sText, true);
                    }
                }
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
            if (parValueRange != null)
            {
                if (parValueRange.State == ValueRange.TypeValueRangeState.Range)
                {
                    // When several devices hold different values, one shared "different" text is
                    // shown instead of a list entry.
                    string sValueText = Common.Resource.GetString("IDS_Different");
                    return new Common.StringObject(sValueText, true);
                }

                if (parValueRange.State == ValueRange.TypeValueRangeState.Value)
                {
                    string sText = GetItem((byte)parValueRange.wertMax);

                    if (useTranslation)
                    {
                        return new StringObject(Resource.GetString(sText), true);
                    }
                    else
                    {
                        return new StringObject(sText, true);
                    }
                }
            }

            // Any other state, or a null range, yields null.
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
                string sText = GetItem(vb.Wert);
                if (useTranslation)
                {
                    return new StringObject(Resource.GetString(sText), vb.Valid);
                }
                else
                {
                    return new StringObject(sText, vb.Valid);
                }
            }

            return null;
        }

        #endregion

        #region IDataItemEditor Combobox Functions

        /// <summary>
        /// List size for Combobox or Listbox filling
        /// </summary>
        /// <returns>count of all items in conversion table</returns>
        public override int ListCount()
        {
            // Before the first AddItem the list does not exist yet, so the count is 0.
            if (tripleDataList != null)
            {
                return (tripleDataList.Count);
            }

            return 0;
        }

        /// <summary>
        /// String of list items for Combobox or Listbox filling
        /// </summary>
        /// <param name="parIndex">index of item</param>
        /// <returns>string of item</returns>
        public override string ListGetItem(int parIndex)
        {
            if (tripleDataList != null)
            {
                byte bId = 0;
                string sText = string.Empty;

                // With translation on, this returns the translated text. CheckDataItem and
                // SetDataItem later match user input against that text.
                if (GetItem(parIndex, ref bId, ref sText))
                {
                    return sText;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Check string by conversion table
        /// </summary>
        /// <param name="parValueString">string to check (replace by new string if it is not valid)</param>
        /// <param name="parError">errormessage of error analyse of parValueString</param>
        /// <returns>true if string is now valid</returns>
        public override bool CheckDataItem(ref string parValueString, ref string parError)
        {
            // Only tests membership. parValueString is never rewritten and parError is left
            // untouched. Matching ignores case, see GetIdByText.
            return ExistText(parValueString);
        }

        #endregion

        #region IDataItemEditor Set Data Functions

        public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
        {
            ValidByte vb = parValidBase as ValidByte;
            if (vb != null)
            {
                // -1 means no item text matched. Ids are 0..255, so any non-negative result fits
                // in a byte.
                int iId = GetIdByText(parValueString);

                if (iId >= 0)
                {
                    vb.ValidWert = (byte)iId;
                    return true;
                }
            }

            return false;
        }

        public override bool SetDataItem(ref string parValueString, ref string parError, ref byte[] parArray)
        {
            // The array is replaced before the lookup, so even on failure the caller receives a
            // new one-byte array holding 0.
            parArray = new byte[1];

            int iId = GetIdByText(parValueString);
            if (iId >= 0)
            {
                parArray[0] = (byte)iId;
                return true;
            }

            return false;
        }

        #endregion

        #region Public ConversionTable Functions

        /// <summary>
        /// Adds a TripleString to the end of the list
        /// </summary>
        /// <param name="parId">Id of the item</param>
        /// <param name="parText">Text of the item</param>
        public void AddItem(byte parId, string parText)
        {
            if (tripleDataList == null)
            {
                // The container is created on the first add. Until then every lookup reports "not
                // found".
                tripleDataList = new TripleStringContainer();
            }

            // Ids are stored as their decimal text, e.g. id 5 as "5". Every id lookup converts the
            // byte the same way, so string ids passed to ChangeEnable must use this form too.
            tripleDataList.Add(parId.ToString(), parText);
        }

        /// <summary>
        /// Changes the enable flag of an item, list is searched by id
        /// </summary>
        /// <param name="parId">Search id</param>
        /// <param name="parEnable">Enable flag</param>
        public void ChangeEnable(byte parId, bool parEnable)
        {
            if (tripleDataList != null)
            {
                tripleDataList.ChangeEnable(parId.ToString(), parEnable);
            }
        }

        /// <summary>
        /// Changes the enable flag of an item, list is searched by id
        /// </summary>
        /// <param name="parId">Search id</param>
        /// <param name="parEnable">Enable flag</param>
        public void ChangeEnable(string parId, bool parEnable)
        {
            // parId must match the stored decimal text exactly, e.g. "5", not "05".
            if (tripleDataList != null)
            {
                tripleDataList.ChangeEnable(parId, parEnable);
            }
        }

        /// <summary>
        /// Returns the count of collageble entries in the conversion table
        /// </summary>
        /// <returns>Returns the count of collageble entries in the conversion table</returns>
        public int GetSize()
        {
            int iSize = 0;

            if (tripleDataList != null)
            {
                iSize = tripleDataList.Count;
            }

            return iSize;
        }

        /// <summary>
        /// Returns the values of an item by the index
        /// </summary>
        /// <param name="parIndex">index of the item to return</param>
        /// <param name="parId">id of the returned item</param>
        /// <param name="parText">string of the returned item</param>
        /// <returns>true if item was found, false if not</returns>
        public bool GetItem(int parIndex, ref byte parId, ref string parText)
        {
            bool bExist = false;
            string sId = string.Empty;

            if (tripleDataList != null)
            {
                bExist = tripleDataList.GetItem(parIndex, ref sId, ref parText);

                if (bExist)
                {
                    if (useTranslation)
                    {
                        parText = Common.Resource.GetString(parText);
                        // The translated text is written back into the container, so GetIdByText
                        // can compare against it without translating again.
                        tripleDataList.UpdateCacheText(parIndex, parText);
                    }

                    parId = Common.StringUtil.StringToByte(sId);
                }
            }

            return bExist;
        }

        /// <summary>
        /// Returns the value of an item by the id, index is searched in the cache
        /// </summary>
        /// <param name="parId">id to search</param>
        /// <returns>text of the item</returns>
        public string GetItem(byte parId)
        {
            if (tripleDataList != null)
            {
                return tripleDataList.GetItem(parId.ToString());
            }

            return "";
        }

        /// <summary>
        /// Returns id item by text, if not found id = -1, index is searched in the cache
        /// </summary>
        /// <param name="parText">text to search</param>
        /// <returns>Id</returns>
        public int GetIdByText(string parText)
        {
            if (tripleDataList != null)
            {
                for (int i = 0; i < tripleDataList.Count; i++)
                {
                    string sIdItem = null;
                    string sTextItem1 = null;
                    string sTextItem2 = null;

                    if (tripleDataList.GetItem(i, ref sIdItem, ref sTextItem1, ref sTextItem2))
                    {
                        if (useTranslation)
                        {
                            // There is no cached translation yet, because GetItem by index has not
                            // run for this entry, so translate here.
                            if (sTextItem2 == null)
                            {
                                sTextItem2 = Common.Resource.GetString(sTextItem1);
                            }

                            // The compare ignores case. If two entries have the same text, the one
                            // with the lower index wins.
                            if (string.Compare(parText, sTextItem2, true) == 0)
                            {
                                return (Common.StringUtil.StringToByte(sIdItem));
                            }
                        }
                        else
                        {
                            if (string.Compare(parText, sTextItem1, true) == 0)
                            {
                                return (Common.StringUtil.StringToByte(sIdItem));
                            }
                        }
                    }
                }
            }

            // Also returned when the list was never created.
            return -1;
        }

        /// <summary>
        /// Checks if id exist in conversion table, index is searched in the cache
        /// </summary>
        /// <param name="parId">Id to check</param>
        /// <returns>True if id exist in conversion table</returns>
        public bool ExistId(byte parId)
        {
            return ((tripleDataList != null) && (tripleDataList.Exist(parId.ToString())));
        }

        /// <summary>
        /// Checks if text exist in conversion table, index is searched in the cache
        /// </summary>
        /// <param name="parText">Text to check</param>
        /// <returns>True if text exist in conversion table</returns>
        public bool ExistText(string parText)
        {
            if (GetIdByText(parText) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears course table.
        /// </summary>
        public void Clear()
        {
            if (tripleDataList != null)
            {
                // Entries are removed but the container is kept, so later AddItem calls reuse it.
                tripleDataList.Clear();
            }
        }

        #endregion
    }
}
