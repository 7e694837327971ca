/*
 * Builds, queries and writes out a JSON tree in which every node is a JsonItem. A Collection
 * becomes an object in braces, an Array becomes a bracketed list, and a Property is a named leaf
 * whose value is held as text in valueString along with a PropertyType. Callers make a root with
 * the default constructor and fill it through the BuildAdd methods, which find a child by
 * case-insensitive name and then update it, refuse it or append a new one. The GetProperty methods
 * read values back and fall back to a default or null. ToJsonString walks the tree recursively and
 * writes text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    /// <summary>
    /// One class serves as object, array and leaf; jsonItemType decides which of the fields below
    /// matter and how ToJsonString renders the node.
    /// </summary>
    public class JsonItem    // not multi thread safe
    {
        /// <summary>
        /// Node kind; ToJsonString has output branches for Collection, Property and Array, so a
        /// node of any other kind writes only its children.
        /// </summary>
        public enum JsonItemType
        {
            Nothing,
            Collection,
            Property,
            Array,
            Object
        };
        /// <summary>
        /// Value kind of a Property node; it stays Nothing on Collection and Array nodes, and
        /// GetPropertyString relies on that when it tests the node itself.
        /// </summary>
        public enum PropertyType
        {
            Nothing,
            String,
            Number,
            Bool,
            Null
        };

        /// <summary>
        /// A new root is an unnamed Collection, so ToJsonString writes it as a bare object with no
        /// leading name.
        /// </summary>
        public JsonItem()
        {
            jsonItemType = JsonItemType.Collection;
        }
        /// <summary>
        /// Links the new node both ways: masterItem points up, and the parent's list gets this node
        /// appended. The BuildAdd methods use the other constructor instead, so their nodes keep a
        /// null masterItem.
        /// </summary>
        public JsonItem(JsonItem parMasterItem, JsonItemType parJsonItemType)
        {
            masterItem = parMasterItem;
            jsonItemType = parJsonItemType;
            if (parMasterItem != null)
                parMasterItem.AddItem(this);
        }
        /// <summary>
        /// Null or empty text is refused with false and nothing is stored, so an empty title never
        /// shows up as a property.
        /// </summary>
        public bool BuildAddProperty(string parName, string parText)
        {
            if (String.IsNullOrEmpty(parText) == true)
                return false;

            // The name lookup ignores case, and the first match decides: a String property is
            // updated in place, while any other kind with that name makes the call return false
            // without a change. For example, a Number "Title" blocks BuildAddProperty("title",
            // "x").
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {   // replace value
                        if (list[i].jsonItemType == JsonItemType.Property && list[i].propertyType == PropertyType.String)
                        {
                            list[i].valueString = parText;
                            return true;
                        }
                        return false;
                    }
                }
            }

            // we need a new item
            {

                JsonItem jsonItem = new JsonItem();
                jsonItem.jsonItemType = JsonItemType.Property;
                jsonItem.propertyType = PropertyType.String;
                jsonItem.name = parName;
                jsonItem.valueString = parText;
                AddItem(jsonItem);
            }
            return true;
        }
        /// <summary>
        /// Stores the number as en-US text so the decimal separator is always a dot, e.g. 2.5
        /// becomes "2.5" under any current culture, which is what GetPropertyDouble and JSON
        /// expect.
        /// </summary>
        public bool BuildAddProperty(string parName, double parNumber)
        {
            CultureInfo enUS = new System.Globalization.CultureInfo("en-us");

            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {   // replace value
                        if (list[i].jsonItemType == JsonItemType.Property && list[i].propertyType == PropertyType.Number)
                        {
                            list[i].valueString = parNumber.ToString(enUS);
                            return true;
                        }
                        return false;
                    }
                }
            }

            // we need a new item
            {

                JsonItem jsonItem = new JsonItem();
                jsonItem.jsonItemType = JsonItemType.Property;
                jsonItem.propertyType = PropertyType.Number;
                jsonItem.name = parName;
                jsonItem.valueString = parNumber.ToString(enUS);
                AddItem(jsonItem);
            }
            return true;
        }
        /// <summary>
        /// The value is kept as the lowercase words true or false, which ToJsonString writes
        /// without quotes and GetPropertyBool compares case-insensitively.
        /// </summary>
        public bool BuildAddProperty(string parName, bool parValue)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {   // replace value
                        if (list[i].jsonItemType == JsonItemType.Property && list[i].propertyType == PropertyType.Bool)
                        {
                            if (parValue == true)
                                list[i].valueString = "true";
                            else
                                list[i].valueString = "false";
                            return true;
                        }
                        return false;
                    }
                }
            }

            // we need a new item
            {
                JsonItem jsonItem = new JsonItem();
                jsonItem.jsonItemType = JsonItemType.Property;
                jsonItem.propertyType = PropertyType.Bool;
                jsonItem.name = parName;
                if (parValue == true)
                    jsonItem.valueString = "true";
                else
                    jsonItem.valueString = "false";

                AddItem(jsonItem);
            }
            return true;
        }
        /// <summary>
        /// property is a collection element
        /// </summary>
        /// <param name="parName"></param>
        /// <param name="parItem"></param>
        /// <returns></returns>
        public bool BuildAddProperty(string parName, JsonItem parItem)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {   // replace value
                        if (list[i].jsonItemType == JsonItemType.Collection)
                        {
                            list.RemoveAt(i);
                            parItem.name = parName;
                            list.Insert(i, parItem);
                            return true;
                        }
                        return false;
                    }
                }
            }

            // we need a new item
            {
                // parItem is renamed to parName before it is attached, so whatever name it had is
                // overwritten.
                parItem.name = parName;
                AddItem(parItem);
            }
            return true;
        }
        /// <summary>
        /// Appends one string element to the array named parName, creating the array on the first
        /// call. Element nodes get no name, because ToJsonString writes elements of an array
        /// without names.
        /// </summary>
        public bool BuildAddArrayItem(string parName, string parText)
        {
            JsonItem newArray = null;
            JsonItem jsonItem = null;

            if (list != null)
            {   // search for the array item
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {   // already an array item
                        if (list[i].jsonItemType == JsonItemType.Array)
                        {
                            // An existing array only takes strings if its first element is a
                            // String property, so mixed arrays are refused. An empty array accepts
                            // anything.
                            if (list[i].GetArrayCount() > 0)
                            {
                                if (list[i].list[0].propertyType != PropertyType.String)
                                    return false;
                            }
                            jsonItem = new JsonItem();
                            jsonItem.jsonItemType = JsonItemType.Property;
                            jsonItem.propertyType = PropertyType.String;
                            jsonItem.valueString = parText;

                            list[i].AddItem(jsonItem);
                            return true;
                        }
                        // A non-array child with the same name blocks the call and returns false.
                        return false;
                    }
                }
            }
            // we need a new array

            newArray = new JsonItem();
            newArray.jsonItemType = JsonItemType.Array;
            newArray.name = parName;

            jsonItem = new JsonItem();
            jsonItem.jsonItemType = JsonItemType.Property;
            jsonItem.propertyType = PropertyType.String;
            jsonItem.valueString = parText;

            newArray.AddItem(jsonItem);
            AddItem(newArray);

            return true;
        }
        /// <summary>
        /// Unlike the string overload, this does not check the kinds of the existing elements.
        /// Repeated calls with one name grow one array; AccessData.WriteToJson relies on this to
        /// collect each record under "accessDataList".
        /// </summary>
        public bool BuildAddArrayItem(string parName, JsonItem parItem)
        {
            JsonItem newArray = null;

            if (list != null)
            {   // search for the array item
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {   // already an array item
                        if (list[i].jsonItemType == JsonItemType.Array)
                        {
                            list[i].AddItem(parItem);
                            return true;
                        }
                        return false;
                    }
                }
            }
            // we need a new array

            newArray = new JsonItem();
            newArray.jsonItemType = JsonItemType.Array;
            newArray.name = parName;

            newArray.AddItem(parItem);
            AddItem(newArray);

            return true;
        }
        /// <summary>
        /// True both when no child was ever added (list still null) and when the list exists but is
        /// empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (list == null || list.Count == 0)
                return true;
            return false;
        }
        public JsonItem GetItem(int parIndex)
        {
            if (list != null && parIndex >= 0 && parIndex < list.Count)
                return list[parIndex];
            return null;
        }
        /// <summary>
        /// First checks whether this node is itself a matching String property, so the call also
        /// works on a leaf. Then it searches the children. A name match of another type is skipped,
        /// not returned, and the result is null when nothing matches.
        /// </summary>
        public string GetPropertyString(string parName)
        {
            if (propertyType != PropertyType.Nothing)
            {
                if (propertyType == PropertyType.String)
                {
                    if (String.Compare(name, parName, true) == 0)
                        return valueString;
                }
            }
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {
                        if (list[i].propertyType == PropertyType.String)
                            return list[i].valueString;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// A name match that is not a Number is passed over and the search goes on. A Number that
        /// fails Int32.Parse ends the search with the default. For example, "3" gives 3, while
        /// "3.5" or "1E+20" give parDefault.
        /// </summary>
        public int GetPropertyInt(string parName, int parDefault)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {
                        if (list[i].propertyType == PropertyType.Number)
                        {
                            try
                            {
                                return Int32.Parse(list[i].valueString);
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                }
            }
            return parDefault;
        }
        /// <summary>
        /// Works like GetPropertyInt but parses unsigned, so a negative text such as "-1" fails and
        /// yields parDefault.
        /// </summary>
        public UInt32 GetPropertyUInt32(string parName, UInt32 parDefault)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {
                        if (list[i].propertyType == PropertyType.Number)
                        {
                            try
                            {
                                return UInt32.Parse(list[i].valueString);
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                }
            }
            return parDefault;
        }
        public double GetPropertyDouble(string parName, double parDefault)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {
                        if (list[i].propertyType == PropertyType.Number)
                        {
                            try
                            {
                                // Commas are turned into dots before parsing with en-US, so "2,5"
                                // reads as 2.5. A value with both separators, such as "1,234.5",
                                // becomes "1.234.5", fails, and yields parDefault.
                                string sCorrectDecimal = list[i].valueString.Replace(",", ".");
                                CultureInfo enUS = new System.Globalization.CultureInfo("en-us");
                                return Double.Parse(sCorrectDecimal, enUS);
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                }
            }
            return parDefault;
        }
        public bool GetPropertyBool(string parName, bool parDefault)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {
                        // Once a Bool property with the name is found, any text other than a
                        // case-insensitive "true" gives false; parDefault applies only when no
                        // Bool property has the name.
                        if (list[i].propertyType == PropertyType.Bool)
                        {
                            if (String.Compare(list[i].valueString, "true", true) == 0)
                                return true;
                            return false;
                        }
                    }
                }
            }
            return parDefault;
        }
        /// <summary>
        /// Returns the child object (Collection) with the name, or null; a same-named Property or
        /// Array is skipped.
        /// </summary>
        public JsonItem GetPropertySubJson(string parName)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {
                        if (list[i].jsonItemType == JsonItemType.Collection)
                            return list[i];
                    }
                }
            }
            return null;
        }
        public JsonItem GetPropertyArray(string parName)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (String.Compare(list[i].name, parName, true) == 0)
                    {
                        if (list[i].jsonItemType == JsonItemType.Array)
                            return list[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Counts elements only when this node is an Array; any other node reports 0 even if it has
        /// children.
        /// </summary>
        public int GetArrayCount()
        {
            if (jsonItemType == JsonItemType.Array && list != null)
                return list.Count;
            return 0;
        }
        /// <summary>
        /// Gives back the element only when it is an object (Collection); a string or number
        /// element or an index past the end returns null.
        /// </summary>
        public JsonItem GetArrayItemAsCollection(int parIndex)
        {
            if (list != null && parIndex < list.Count)
            {
                if (list[parIndex].jsonItemType == JsonItemType.Collection)
                    return list[parIndex];
            }
            return null;
        }
        public string GetArrayItemAsString(int parIndex)
        {
            if (list != null && parIndex < list.Count)
            {
                if (list[parIndex].jsonItemType == JsonItemType.Property && list[parIndex].propertyType == PropertyType.String)
                    return list[parIndex].valueString;
            }
            return null;
        }

        /// <summary>
        /// set the value text as property 
        /// </summary>
        public void ParseSetValueText(string parText)
        {
            valueString = parText;
            propertyType = PropertyType.String;
        }
        /// <summary>
        /// Creates the child list on first use and silently ignores null. It does no name check, so
        /// uniqueness of names comes only from the BuildAdd lookups.
        /// </summary>
        public void AddItem(JsonItem parItem)
        {
            if (parItem != null)
            {
                if (list == null)
                    list = new List<JsonItem>();
                list.Add(parItem);
            }
        }
        /// <summary>
        /// Default output: opening braces on their own line and an indent of two spaces per level.
        /// </summary>
        public string ToJsonString()
        {
            return ToJsonString(false, 2);
        }
        public string ToJsonString(bool parFormatBrackets, byte parTabSize)
        {
            StringBuilder strB = new StringBuilder();

            // Tab sizes outside 2 to 6 fall back to 2, e.g. 8 gives 2. The root is rendered at
            // level 0 as the last item, so it gets no trailing comma.
            if (parTabSize < 2 || parTabSize > 6)
                parTabSize = 2;
            ToJsonString(strB, 0, false, true, parFormatBrackets, parTabSize);
            return strB.ToString();
        }
        /// <summary>
        /// Recursive writer: each node writes its opening text, then its children one level deeper,
        /// then its closing text. Each child is told whether it sits in an array and whether it is
        /// last. Those two flags choose between a name prefix and a bare value, and decide if a
        /// comma follows. For example, a root holding title "A" and number x 2 gives {, then
        /// "title": "A", then   "x": 2, then }, each on its own line.
        /// </summary>
        public void ToJsonString(StringBuilder parText, int parTab, bool parInArray, bool parLastItem, bool parFormatBrackets, byte parTabSize)
        {   // parTab - text level
            int iTab = parTab;
            bool inSubArray = false;

            // AddTab reads the instance field, so each node stores the tab size passed down before
            // it indents.
            this.tabSize = parTabSize;
            switch (this.jsonItemType)
            {
                case JsonItemType.Collection:
                    if (parInArray == false)
                    {
                        if (String.IsNullOrEmpty(name) == false)
                        {
                            AddTab(parText, parTab);
                            parText.Append('"');
                            parText.Append(Escape(name));
                            parText.Append('"');
                            parText.Append(": ");
                            // With parFormatBrackets set, the brace follows the name on the same
                            // line; otherwise it moves to the next line, indented to the same
                            // level.
                            if (parFormatBrackets == false)
                                parText.Append(Environment.NewLine);
                        }
                    }
                    else
                    {   // in array
                        parText.Append(Environment.NewLine);
                    }
                    if (parFormatBrackets == false)
                        AddTab(parText, parTab);
                    parText.Append('{');
                    parText.Append(Environment.NewLine);
                    iTab = parTab + 1; // sub item in tab +1
                    break;
                case JsonItemType.Property:
                    if (parInArray == false)
                    {
                        AddTab(parText, parTab);
                        parText.Append('"');
                        parText.Append(Escape(name));
                        parText.Append('"');
                        parText.Append(": ");
                    }
                    switch (propertyType)
                    {
                        case PropertyType.String:
                            parText.Append('"');
                            parText.Append(Escape(valueString));
                            parText.Append('"');
                            break;
                        case PropertyType.Number:
                        case PropertyType.Bool:
                            parText.Append(valueString);
                            break;
                        case PropertyType.Null:
                            parText.Append("null");
                            break;
                    }
                    if (parInArray == false)
                    {
                        if (parLastItem == false)
                            parText.Append(',');
                        parText.Append(Environment.NewLine);
                    }
                    else
                    {   // in array
                        // Array elements are separated inline by a comma and a space, with no line
                        // break.
                        if (parLastItem == false)
                            parText.Append(", ");
                    }
                    break;
                case JsonItemType.Array:
                    AddTab(parText, parTab);
                    parText.Append('"');
                    parText.Append(Escape(name));
                    parText.Append('"');
                    parText.Append(": [");
                    // Children of an array are rendered with parInArray set, so they omit their
                    // names.
                    inSubArray = true;
                    iTab = parTab+1; // sub level +1
                    break;
            }

            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    bool lastSubItem = false;

                    if (i + 1 == list.Count)
                        lastSubItem = true;

                    list[i].ToJsonString(parText, iTab, inSubArray, lastSubItem, parFormatBrackets, parTabSize);
                }
            }
            switch (this.jsonItemType)
            {
                case JsonItemType.Collection:
                    AddTab(parText, parTab);
                    parText.Append('}');
                    if (parInArray == false)
                    {
                        if (parLastItem == false)
                            parText.Append(", ");
                        parText.Append(Environment.NewLine);
                    }
                    else
                    {
                        // The last object in an array ends with a line break and an indent one
                        // level up, so the closing bracket that follows lines up with the array's
                        // name.
                        if (parLastItem == false)
                        {
                            parText.Append(", ");
                        }
                        else
                        {
                            parText.Append(Environment.NewLine);
                            AddTab(parText, parTab-1);
                        }
                    }
                    break;
                case JsonItemType.Array:
                    parText.Append("]");
                    if (parLastItem == false)
                        parText.Append(", ");
                    parText.Append(Environment.NewLine);
                    break;
            }
        }
        /// <summary>
        /// Text as JSON string content: backslash, quote and line breaks are escaped.
        /// </summary>
        private static string Escape(string parText)
        {
            // Backslashes are doubled first; if quotes were escaped first, the backslashes they
            // add would be doubled again. For example, a"b becomes a\"b and C:\x becomes C:\\x.
            // Null passes through as null.
            return parText == null ? null : parText.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        }
        private void AddTab(StringBuilder parText, int parTab)
        {
            if (parText == null)
                return;
            if (parTab <= 0)
                return;
            // Writes parTab times tabSize spaces, e.g. level 2 with size 2 gives 4 spaces. Zero or
            // negative levels write nothing.
            for (int i = 0; i < parTab*tabSize; i++)
            {
                parText.Append(" ");
            }
        }

        /// <summary>
        /// Writes the default rendering as UTF-8. Any I/O exception is caught and reported only as
        /// false.
        /// </summary>
        public bool WriteToFile(string parFileName)
        {
            string text = ToJsonString();
            try
            {
                File.WriteAllText(parFileName, text, Encoding.UTF8);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Short text for one node: a property shows name, type and, for String or Number only, its
        /// value; a node with a child list adds "Size = n".
        /// </summary>
        public string ToString()
        {
            StringBuilder strB = new StringBuilder();

            if (propertyType != PropertyType.Nothing)
            {   // is a property
                strB.Append(name);
                strB.Append(" (");
                strB.Append(propertyType.ToString());
                strB.Append(") = ");
                switch (propertyType)
                {
                    case PropertyType.String:
                        strB.Append(valueString);
                        break;
                    case PropertyType.Number:
                        strB.Append(valueString);
                        break;
                }
            }
            if (list != null)
            {
                if (strB.Length > 0)
                    strB.Append(Environment.NewLine);
                strB.Append("Size = ");
                strB.Append(list.Count);
            }
            return strB.ToString();
        }
        public void DebugOut(string parText)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                    list[i].DebugOut(parText + "  ");
            }
        }
        /// <summary>
        /// Indented dump of the whole subtree, one line per node. Each level is indented two spaces
        /// more than its parent.
        /// </summary>
        public void DebugOut(int parTab, StringBuilder parStringBuilder)
        {
            parStringBuilder.Append(MakeSpace(parTab));
            switch (jsonItemType)
            {
                case JsonItemType.Collection:
                    parStringBuilder.Append("Collection: ");
                    if (String.IsNullOrEmpty(name) == false)
                    {
                        parStringBuilder.Append(name);
                        parStringBuilder.Append(" = ");
                    }
                    break;
                case JsonItemType.Array:
                    parStringBuilder.Append("Array: ");
                    if (String.IsNullOrEmpty(name) == false)
                    {
                        parStringBuilder.Append(name);
                        parStringBuilder.Append(" = ");
                    }
                    break;
                case JsonItemType.Property:
                    parStringBuilder.Append("Property: ");
                    parStringBuilder.Append(name);
                    parStringBuilder.Append(" (");
                    parStringBuilder.Append(propertyType.ToString());
                    parStringBuilder.Append(") = ");
                    parStringBuilder.Append(valueString);
                    break;
            }
            parStringBuilder.Append(Environment.NewLine);
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                    list[i].DebugOut(parTab + 2, parStringBuilder);
            }
        }
        /// <summary>
        /// Returns count spaces; zero or a negative count gives an empty string.
        /// </summary>
        public string MakeSpace(int count)
        {
            StringBuilder strB = new StringBuilder();
            for (int i = 0; i < count; i++)
                strB.Append(" ");
            return strB.ToString();
        }
        //
        // service used for parsing
        //
        public JsonItemType jsonItemType;
        /// <summary>
        /// Number of direct children, 0 while the list has never been created.
        /// </summary>
        public int Count { get { if (list != null) return list.Count; else return 0; } }
        /// <summary>
        /// Child name used by all lookups, compared ignoring case. It stays null for the root and
        /// for array elements.
        /// </summary>
        public string name;
        /// <summary>
        /// Text of the value for every property type, including numbers and booleans, which
        /// ToJsonString writes without quotes.
        /// </summary>
        public string valueString = String.Empty;
        public PropertyType propertyType;
        public JsonItem masterItem;
        /// <summary>
        /// Created lazily by AddItem, so every reader checks for null first.
        /// </summary>
        private List<JsonItem> list;
        private byte tabSize = 2;
    }
}
