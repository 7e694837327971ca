using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// Class to parse a JSON String.
    /// Documentation about JSON: http://json.org/
    /// Every next part of the JSON string needs a new instance of JSONConverter. The start must be never with '{' or '[' as the first character. Every instance is one block.
    /// Usage: JSONConverter conv = new JSONConverter();
    /// JSONItem jSONItem = conv.Parse(ref text);
    /// Use properties (propertyType) or methods (like GetPropertyUInt32) to check the result.
    /// Every parsed propertyvalue is a string. Numbers are as string from 0..9 notation.
    /// Number to string and string to number is possible with methods like int.Parse, Convert.To, TryParse or String.Format
    /// </summary>
    public class JsonConverter
    {
        #region JSON Enums for the actual mode
        /// <summary>
        /// Mode of the actual position
        /// Nothing: start of all
        /// Item: start parsing bracket
        /// </summary>
        private enum ModeType
        {
            /// <summary>
            /// Nothing waits for a name, string or brace. PropertyStart collects a name.
            /// PropertyEnd follows the name's closing quote. PropertyEqual follows the colon.
            /// ValueStartString collects a quoted value. ValueStart collects an unquoted value.
            /// ArrayStart follows the '[' of a named array.
            /// </summary>
            Nothing,
            Item,
            PropertyStart,
            PropertyEnd,
            PropertyEqual,
            ValueStartString,
            ValueStart,
            ValueEnd,
            ArrayStart,
            ArrayEnd,
        }
        #endregion

        #region members for parsing
        /// <summary>
        /// Topmost jsonItem
        /// </summary>
        private JsonItem jsonItem;
        //
        /// <summary>
        /// actual jsonItem, will added as actual property when string, integer or bool is parsed
        /// </summary>
        private JsonItem nodeItem;
        //
        /// <summary>
        /// actual jsonItem, will added as actual property when string, integer or bool is parsed
        /// </summary>
        private JsonItem actualItem;
        /// <summary>
        /// Actual mode, see ModeType
        /// </summary>
        private ModeType mode;
        /// <summary>
        /// Text collector for property names and property string value
        /// </summary>
        private StringBuilder text;
        #endregion

        // methods...

        /// <summary>
        /// Clear all members
        /// </summary>
        public void Clear()
        {
            // Discards a half-parsed block. Parse does the same reset itself after returning a
            // complete block.
            this.jsonItem = null;
            this.nodeItem = null;
            this.actualItem = null;
            this.mode = ModeType.Nothing;
            this.text = null;
        }

        /// <summary>
        /// JSON parse function.
        /// Working with JSON text line by line.
        /// Maybe the string not ends with a complete item after the working line or block. The new part of text with next line must parsed by the same JSONConverter instance.
        /// If something goes wrong a null JSONItem is returned.
        /// If a complete block was parsed the converted text will removed from the input string.
        /// Every next part of the JSON string needs a new instance of JSONConverter. The start must be never with '{' or '[' as the first character. Every instance is one block.
        /// Usage: JSONConverter conv = new JSONConverter();
        /// JSONItem jSONItem = conv.Parse(ref text);
        /// Use properties (propertyType) or methods (like GetPropertyUInt32) to check the result.
        /// Every parsed propertyvalue is a string. Numbers are as string from 0..9 notation.
        /// Number to string and string to number is possible with methods like int.Parse, Convert.To, TryParse or String.Format
        /// </summary>
        /// <param name="parText">[in/out] input of a string from filereader, output the rest string not parsed </param>
        /// <returns>Parsed JsonItem or null in that case that a complete bracket are parsed</returns>
        public JsonItem Parse(ref string parText)
        {
            // Null or empty input changes nothing, neither parText nor the state kept from earlier
            // calls.
            if(string.IsNullOrEmpty(parText))
            {
                return null;
            }
            try
            {
                // Indexes into this copy match parText, so Substring(n + 1) below cuts right after
                // the closing bracket.
                char[] ch = parText.ToCharArray();
                for(int n = 0; n<ch.Length; n++)
                {
                    switch(ch[n])
                    {
                        // Inside a quoted value, line breaks are kept verbatim. Anywhere else a
                        // line break ends an unquoted value (number, true, false, null).
                        case '\n': // skip end of line characters...
                        case '\r':
                            if(this.mode == ModeType.ValueStartString)
                            {
                                if(this.text != null)
                                {
                                    this.text.Append(ch[n]);
                                }
                                break;
                            }
                            else if(this.actualItem != null && this.mode == ModeType.ValueStart)
                            {
                                JsonConverter.FinishActualPropertyItem(this.actualItem, this.text);
                                this.text = null;
                            }
                            // Any other pending mode is dropped as well. A line break between a
                            // name and its colon therefore loses the pair.
                            this.mode = ModeType.Nothing;
                            break;
                        case '{':
                            // Inside a quoted value, braces are plain text. Both branches append,
                            // so a doubled brace stays as two characters.
                            if(this.mode == ModeType.ValueStartString)
                            {
                                if(((n > 0) && (ch[n - 1] == '{'))
                                   || ((n < ch.Length - 1) && (ch[n + 1] == '{')))
                                {
                                    if(this.text == null)
                                    {
                                        this.text = new StringBuilder();
                                    }
                                    this.text.Append(ch[n]);
                                }
                                else
                                {
                                    if(this.text == null)
                                    {
                                        this.text = new StringBuilder();
                                    }
                                    this.text.Append(ch[n]);
                                }
                            }
                            else
                            {
                                // A brace that directly follows an unquoted value completes that
                                // value first.
                                if(this.mode == ModeType.ValueStart)
                                {
                                    JsonConverter.FinishActualPropertyItem(this.actualItem, this.text);
                                    this.text = null;
                                }
                                // The first '{' creates the root. The default constructor makes it
                                // a Collection with no name and no parent.
                                if(this.jsonItem == null)
                                {
                                    this.jsonItem = new JsonItem(); //just empty, will set during first call
                                    this.nodeItem = this.jsonItem;
                                }
                                else
                                {
                                    // The pattern "name": { arrives here with the Property created
                                    // at the name's closing quote. It is turned into a Collection
                                    // in place and keeps its name and its position in the parent.
                                    if(this.actualItem != null)
                                    {
                                        this.actualItem.jsonItemType = JsonItem.JsonItemType.Collection;
                                        this.nodeItem = this.actualItem;
                                        this.actualItem = null;
                                    }
                                    else
                                    {
                                        // With no pending name, for example an object inside an
                                        // array, a new unnamed Collection is appended under the
                                        // current node.
                                        JsonItem localNode = this.nodeItem;
                                        this.nodeItem = new JsonItem(localNode, JsonItem.JsonItemType.Collection);
                                        if(this.text != null)
                                        {
                                            nodeItem.name = this.text.ToString();
                                            this.text = null;
                                        }
                                    }
                                }
                                // Back to Nothing, so the next quote opens a name (or a string
                                // element inside an array).
                                this.mode = ModeType.Nothing;
                            }
                            break;
                        case '}':
                            if(this.mode == ModeType.ValueStartString)
                            {
                                if(((n > 0) && (ch[n - 1] == '}'))
                                   || ((n < ch.Length - 1) && (ch[n + 1] == '}')))
                                {
                                    if(this.text == null)
                                    {
                                        this.text = new StringBuilder();
                                    }
                                    this.text.Append(ch[n]);
                                }
                                else
                                {
                                    if(this.text == null)
                                    {
                                        this.text = new StringBuilder();
                                    }
                                    this.text.Append(ch[n]);
                                }
                            }
                            else
                            {
                                // An unquoted value right before '}' is completed, as in {"a": 1}.
                                if(this.actualItem != null && this.mode == ModeType.ValueStart)
                                {
                                    JsonConverter.FinishActualPropertyItem(this.actualItem, this.text);
                                    this.text = null;
                                    this.mode = ModeType.Nothing;
                                }
                                if(this.nodeItem != null)
                                {
                                    // Nesting is tracked only through masterItem links, so closing
                                    // a nested level just steps up one parent.
                                    if(this.nodeItem.masterItem != null)
                                    {
                                        this.nodeItem = nodeItem.masterItem;
                                        this.actualItem = null;
                                    }
                                    else
                                    {
                                        // The root is closed. Any text after it stays in parText
                                        // for the caller. For {"a":1} x the closing brace is at n
                                        // = 6, so parText becomes " x".
                                        if(n + 1 < ch.Length)
                                        {
                                            parText = parText.Substring(n + 1); // set new parText
                                        }
                                        else
                                        {
                                            parText = string.Empty; // all parsed
                                        }
                                        // All fields are reset before returning, so this instance
                                        // starts clean on the next call.
                                        JsonItem result = this.jsonItem;
                                        this.jsonItem = null;
                                        this.nodeItem = null;
                                        this.actualItem = null;
                                        this.mode = ModeType.Nothing;
                                        this.text = null;
                                        return result;
                                    }
                                }
                            }
                            break;
                        case '"':
                            switch(this.mode)
                            {
                                // Quotes seen before the first '{' (nodeItem null) are ignored.
                                case ModeType.Nothing:
                                    if(this.nodeItem != null)
                                    {
                                        // Array elements have no name, so inside an array the
                                        // quote opens a string element straight away.
                                        if(this.nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                                        {
                                            this.mode = ModeType.ValueStartString;
                                            this.actualItem = new JsonItem(this.nodeItem, JsonItem.JsonItemType.Property);
                                        }
                                        else
                                        {
                                            this.mode = ModeType.PropertyStart;
                                        }
                                        this.text = new StringBuilder();
                                    }
                                    break;
                                // The Property is created and added to its parent at the name's
                                // closing quote. A name with no value therefore still appears,
                                // with propertyType Nothing.
                                case ModeType.PropertyStart:
                                    this.mode = ModeType.PropertyEnd;
                                    this.actualItem = new JsonItem(this.nodeItem, JsonItem.JsonItemType.Property);
                                    if(this.text != null)
                                    {
                                        this.actualItem.name = this.text.ToString();
                                    }
                                    this.text = null;
                                    break;
                                // Opening quote of a value. The text buffer is still null here, so
                                // characters start a new one.
                                case ModeType.PropertyEqual:
                                    this.mode = ModeType.ValueStartString;
                                    break;
                                case ModeType.ValueStartString:
                                    // No character arrived between the quotes, so this is "" and
                                    // the value is an empty string.
                                    if(this.text == null)
                                    {
                                        this.mode = ModeType.Nothing;
                                        this.actualItem.ParseSetValueText(string.Empty);
                                    }
                                    else if(JsonConverter.EndsWithOddBackslashes(this.text))
                                    {
                                        this.text.Remove(this.text.Length - 1, 1);
                                        this.text.Append('"');
                                        break;
                                    }
                                    else
                                    {
                                        this.mode = ModeType.Nothing;
                                        actualItem.ParseSetValueText(this.text.ToString());
                                    }
                                    this.text = null;
                                    break;
                                // First string element of a named array, as in "name": ["x". The
                                // pending item was cleared when the array opened, so a new element
                                // is created.
                                case ModeType.ArrayStart:
                                    this.mode = ModeType.ValueStart;
                                    this.mode = ModeType.ValueStartString;
                                    if(this.actualItem == null)
                                    {
                                        if(this.nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                                        {
                                            this.actualItem = new JsonItem(this.nodeItem, JsonItem.JsonItemType.Property);
                                        }
                                    }
                                    break;
                            }
                            break;
                        case ':':
                            // A colon inside a quoted value is text. Outside a quoted value it
                            // matters only after a name's closing quote.
                            if(this.mode == ModeType.ValueStartString)
                            {
                                if(this.text == null)
                                {
                                    this.text = new StringBuilder();
                                }
                                this.text.Append(ch[n]);
                            }
                            else if(this.mode == ModeType.PropertyEnd)
                            {
                                this.mode = ModeType.PropertyEqual;
                            }
                            break;
                        // A comma inside a quoted value is text.
                        case ',':
                            if(this.mode == ModeType.ValueStartString)
                            {
                                if(this.text == null)
                                {
                                    this.text = new StringBuilder();
                                }
                                this.text.Append(ch[n]);
                            }
                            else
                            {
                                if(this.text != null)
                                {
                                    if(this.actualItem != null)
                                    {
                                        // Only an unquoted value is completed here. A quoted value
                                        // was already stored at its closing quote.
                                        if(this.mode == ModeType.ValueStart)
                                        {
                                            JsonConverter.FinishActualPropertyItem(this.actualItem, this.text);
                                        }
                                    }
                                }
                                this.text = null;
                                // Back to Nothing, so the next quote or character starts a new
                                // name or element.
                                this.mode = ModeType.Nothing;
                            }
                            break;
                        case '[':
                            if(this.mode == ModeType.ValueStartString)
                            {
                                if(this.text == null)
                                {
                                    this.text = new StringBuilder();
                                }
                                this.text.Append(ch[n]);
                            }
                            else
                            {
                                // Only a pending name ("name": [) or a bracket inside an array
                                // becomes a nested array.
                                // Otherwise the bracket starts a new root array.
                                if(this.nodeItem != null && this.nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                                {
                                    this.nodeItem = new JsonItem(this.nodeItem, JsonItem.JsonItemType.Array);
                                    this.actualItem = null;
                                    this.mode = ModeType.Nothing;
                                }
                                else if(this.actualItem == null)
                                {
                                    this.jsonItem = new JsonItem(); //just empty, will set during first call
                                    this.jsonItem.jsonType = JsonItem.JsonType.Array;
                                    this.nodeItem = this.jsonItem;
                                    this.nodeItem.jsonItemType = JsonItem.JsonItemType.Array;
                                }
                                else
                                {
                                    // The pending Property becomes the current Array node, and its
                                    // elements are added beneath it.
                                    this.mode = ModeType.ArrayStart;
                                    if(this.actualItem != null)
                                    {
                                        this.actualItem.jsonItemType = JsonItem.JsonItemType.Array;
                                        this.nodeItem = this.actualItem;
                                        this.actualItem = null;
                                    }
                                }
                            }
                            break;
                        case ']':
                            if(this.mode == ModeType.ValueStartString)
                            {
                                if(this.text == null)
                                {
                                    this.text = new StringBuilder();
                                }
                                this.text.Append(ch[n]);
                            }
                            else
                            {
                                // Only an Array node is closed here. A ']' while the current node
                                // is a Collection is ignored.
                                if(this.nodeItem != null && this.nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                                {
                                    if(this.actualItem != null && this.mode == ModeType.ValueStart)
                                    {
                                        JsonConverter.FinishActualPropertyItem(this.actualItem, this.text);
                                        this.text = null;
                                        this.mode = ModeType.Nothing;
                                    }
                                    if(this.nodeItem.masterItem != null)
                                    {
                                        this.nodeItem = this.nodeItem.masterItem;
                                    }
                                    else
                                    {
                                        JsonItem result = this.jsonItem;
                                        // Only a root created by '[' is returned here; an object
                                        // root waits for its closing brace.
                                        if(this.jsonItem.jsonType == JsonItem.JsonType.Array)
                                        {
                                            if(n + 1 < ch.Length)
                                            {
                                                parText = parText.Substring(n + 1); // set new parText
                                            }
                                            else
                                            {
                                                parText = string.Empty; // all parsed
                                            }
                                            this.jsonItem = null;
                                            this.nodeItem = null;
                                            this.actualItem = null;
                                            this.mode = ModeType.Nothing;
                                            this.text = null;
                                            return result;
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            // Inside an array, the first non-space character outside quotes starts
                            // an unquoted element, such as a number.
                            if(this.mode == ModeType.Nothing && this.text == null)
                            {
                                // Only the space character is skipped before a value. A tab starts
                                // the value and becomes part of its text.
                                if(ch[n] != ' ')
                                {
                                    if(this.nodeItem != null)
                                    {
                                        if(this.nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                                        {
                                            this.mode = ModeType.ValueStart;
                                            this.actualItem = new JsonItem(this.nodeItem, JsonItem.JsonItemType.Property);
                                        }
                                    }
                                }
                            }
                            // These are the modes that collect characters into text. In any other
                            // mode, stray characters are ignored.
                            if(this.mode == ModeType.PropertyStart
                               || this.mode == ModeType.PropertyEqual
                               || this.mode == ModeType.ValueStartString
                               || this.mode == ModeType.ValueStart
                               || this.mode == ModeType.ArrayStart)
                            {
                                if(this.text == null)
                                {
                                    if(ch[n] != ' ')
                                    {
                                        if(this.mode == ModeType.ArrayStart)
                                        {
                                            this.mode = ModeType.ValueStart;
                                            this.actualItem = new JsonItem(this.nodeItem, JsonItem.JsonItemType.Property);
                                        }
                                        // The first non-space character after the colon starts an
                                        // unquoted value (number, true, false, null).
                                        if(this.mode == ModeType.PropertyEqual)
                                        {
                                            this.mode = ModeType.ValueStart;
                                        }
                                        this.text = new StringBuilder();
                                    }
                                }
                                // Once a value has started, spaces are collected too. In "a": 1 }
                                // the text is "1 ".
                                if(this.text != null)
                                {
                                    this.text.Append(ch[n]);
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
                // Any exception gives null. parText is left unchanged and the partial state stays
                // in the fields.
                return null;
            }
            // For an incomplete block, the consumed text is dropped while the state stays in the
            // fields. The next call must pass only new text, because passing the old text again
            // would parse it twice.
            parText = string.Empty;
            return null;
        }

        /// <summary>
        /// Finalize actual item
        /// Set the parsed propertyvalue into a JsonProperty Type or a JsonNumber type
        /// </summary>
        /// <param name="parActualItem">Actual item</param>
        /// <param name="parText">string parsed in parsing</param>
        private static void FinishActualPropertyItem(JsonItem parActualItem, StringBuilder parText)
        {
            // A null text throws inside this try block and is swallowed, leaving the item's type
            // unchanged.
            try
            {
                parActualItem.valueString = parText.ToString().Trim(); // incoming string is not formatted (e.g. \" is possible)
                // The match on the trimmed text is exact and case-sensitive. Anything else, including malformed text,
                // is typed Number and is only checked later by the GetProperty readers, which then
                // return their default.
                switch(parActualItem.valueString)
                {
                    case "false":
                    case "true":
                        parActualItem.propertyType = JsonItem.PropertyType.Bool;
                        break;
                    case "null":
                        parActualItem.propertyType = JsonItem.PropertyType.Null;
                        break;
                    default:
                        parActualItem.propertyType = JsonItem.PropertyType.Number;
                        break;
                }
            }
            catch
            {
                // do nothing, pessimistic approach
            }
        }

        /// <summary>
        /// True if the text ends with an odd number of backslashes
        /// </summary>
        /// <param name="parText">Collected text</param>
        /// <returns>True if the last backslash is not itself escaped</returns>
        private static bool EndsWithOddBackslashes(StringBuilder parText)
        {
            int count = 0;
            for(int i = parText.Length - 1; i >= 0 && parText[i] == '\\'; i--)
            {
                count++;
            }
            return (count % 2) == 1;
        }
    }
    /// <summary>
    /// Base class for parsing JSON data (see Documentation about JSON: http://json.org/ )
    /// JsonItem itself is belonging to a tree in parsing output (master, childs).of a json text (stream)
    /// Consider an item is one value name, an array or sub bracket
    /// If the item has a masterItem this is the upward size to the parent
    /// ItemType Property is a name value pair
    /// ItemType Collection can contain some named items (propertys) or sub collections. Is is encapsuled in
    /// ItemType Array is a list without a name.. but maybe a call name of a collection property
    /// </summary>
    public class JsonItem
    {
        /// <summary>
        /// DataType of JsonType element
        /// </summary>
        public enum JsonType
        {
            Object,
            Array,
        }
        /// <summary>
        /// DataType of JsonItem element
        /// </summary>
        public enum JsonItemType
        {
            Nothing, //0
            Collection, //1
            Property, //2
            Array, //3
            Object, //4
        }
        /// <summary>
        /// DataType of Property element
        /// </summary>
        public enum PropertyType
        {
            Nothing, //0
            String, //1
            Number, //2
            Bool, //3
            Null, //4
        }
        /// <summary>
        /// JsonType elemenet
        /// </summary>
        public JsonType jsonType;
        /// <summary>
        /// DataType of JsonItem element
        /// </summary>
        public JsonItemType jsonItemType;
        /// <summary>
        /// Alle element names of searching are handled with case-ignore mode of string compare 
        /// </summary>
        public string name;
        /// <summary>
        /// DataType of Property element
        /// </summary>
        public PropertyType propertyType;
        /// <summary>
        /// First jsonItem belongs to a master, so it is a json collection or array
        /// </summary>
        public JsonItem masterItem;
        /// <summary>
        /// Text of value e.g. "example text" is example text, 12, true, false, null
        /// </summary>
        public string valueString = string.Empty;
        /// <summary>
        /// List of json Items
        /// </summary>
        private List<JsonItem> list;
        /// <summary>
        /// Return list Count if not null, confusing if object in really not empty
        /// </summary>
        public int Count
        {
            get
            {
                if(this.list != null)
                {
                    return this.list.Count;
                }
                return 0;
            }
        }
        // Constructors...
        /// <summary>
        /// Constructor for new object
        /// </summary>
        public JsonItem()
        {
            // Name is null and there is no parent. Items built with this constructor must have
            // their type set afterwards.
            this.jsonItemType = JsonItemType.Collection;
        }
        /// <summary>
        /// Constructor of element with masterItem as parent and item type
        /// </summary>
        /// <param name="parMasterItem">Parent item</param>
        /// <param name="parJsonItemType">new Item type</param>
        public JsonItem(JsonItem parMasterItem, JsonItemType parJsonItemType)
        {
            // The item appends itself to the parent's list here, so children appear in creation
            // order, which is document order when parsing.
            masterItem = parMasterItem;
            jsonItemType = parJsonItemType;
            if(parMasterItem != null)
            {
                parMasterItem.AddItem(this);
            }
        }
        // Methods...
        // build by editing the object, here may buggy in handling types...
        /// <summary>
        /// Add a mew property with name and string content
        /// </summary>
        /// <param name="parName">New Name</param>
        /// <param name="parText">String value not empty</param>
        /// <returns>True if OK false else</returns>
        public bool BuildAddProperty(string parName, string parText)
        {
            // An empty string is rejected; use BuildAddPropertyAlsoEmpty to store "".
            if(string.IsNullOrEmpty(parText))
            {
                return false;
            }
            return this.BuildAddPropertyAlsoEmpty(parName, parText);
        }
        /// <summary>
        /// Add a mew property with name and string content
        /// </summary>
        /// <param name="parName">New Name</param>
        /// <param name="parText">String value, only null test</param>
        /// <returns>True if OK false else</returns>
        public bool BuildAddPropertyAlsoEmpty(string parName, string parText)
        {
            if(parText == null)
            {
                return false;
            }
            if(this.list != null)
            {
                for(int n = 0; n < list.Count; n++)
                {
                    // Names match case-insensitively, and only the first match counts. A match of
                    // another type returns false and changes nothing.
                    if(string.Compare(list[n].name, parName, true) == 0)
                    {
                        if(list[n].jsonItemType == JsonItemType.Property && list[n].propertyType == PropertyType.String)
                        {
                            list[n].valueString = parText;
                            return true;
                        }
                        return false;
                    }
                }
            }
            // Items built here get no masterItem link; only the parser sets it.
            JsonItem item = new JsonItem();
            item.jsonItemType = JsonItemType.Property;
            item.propertyType = PropertyType.String;
            item.name = parName;
            // The text is stored and later written between quotes without escaping, so quotes or
            // backslashes must already be escaped by the caller.
            item.valueString = parText;
            this.AddItem(item);
            return true;
        }
        /// <summary>
        /// Add a mew property with name and number content (handled that the decimal separator is "."
        /// </summary>
        /// <param name="parName">New Name</param>
        /// <param name="parNumber">New number</param>
        /// <returns>True if OK false else</returns>
        public bool BuildAddProperty(string parName, double parNumber)
        {
            // en-US keeps '.' as the decimal separator, so 1.5 is written as "1.5" even where the
            // machine culture would give "1,5".
            CultureInfo culture = new CultureInfo("en-us");
            if(this.list != null)
            {
                for(int n = 0; n < list.Count; n++)
                {
                    if(string.Compare(list[n].name, parName, true) == 0)
                    {
                        if(list[n].jsonItemType == JsonItemType.Property && list[n].propertyType == PropertyType.Number)
                        {
                            list[n].valueString = parNumber.ToString(culture); 
                            //culture : da ohne die Landeseinstellung immer die der Maschine verwendet wird
                            // und diese vielleich keine Punkte zum Trennen machen
                            return true;
                        }
                        return false;
                    }
                }
            }
            JsonItem item = new JsonItem();
            item.jsonItemType = JsonItemType.Property;
            item.propertyType = PropertyType.Number;
            item.name = parName;
            item.valueString = parNumber.ToString(culture); 
            //culture : da ohne die Landeseinstellung immer die der Maschine verwendet wird
            // und diese vielleich keine Punkte zum Trennen machen
            this.AddItem(item);
            return true;
        }
        /// <summary>
        /// Add a mew property with name and bool content
        /// </summary>
        /// <param name="parName">New Name</param>
        /// <param name="parValue">New value</param>
        /// <returns>True if OK false else</returns>
        public bool BuildAddProperty(string parName, bool parValue)
        {
            if(this.list != null)
            {
                for(int n = 0; n < list.Count; n++)
                {
                    if(string.Compare(list[n].name, parName, true) == 0)
                    {
                        if(list[n].jsonItemType == JsonItemType.Property && list[n].propertyType == PropertyType.Bool)
                        {
                            if(parValue == true)
                            {
                                list[n].valueString = "true"; 
                            }
                            else
                            {
                                list[n].valueString = "false";
                            }
                            return true;
                        }
                        return false;
                    }
                }
            }
            JsonItem item = new JsonItem();
            item.jsonItemType = JsonItemType.Property;
            item.propertyType = PropertyType.Bool;
            item.name = parName;
            if(parValue == true)
            {
                item.valueString = "true"; 
            }
            else
            {
                item.valueString = "false";
            }
            this.AddItem(item);
            return true;
        }
        /// <summary>
        /// Add a mew sub collection
        /// Type is ItemType.Collection
        /// </summary>
        /// <param name="parName">New Name</param>
        /// <param name="parItem">Sub collection, maybe JsonItem with item)JsonItemType = JsonItemType.Collection</param>
        /// <returns>True if OK false else</returns>
        public bool BuildAddProperty(string parName, JsonItem parItem)
        {
            if(this.list != null)
            {
                for(int n = 0; n < list.Count; n++)
                {
                    if(string.Compare(list[n].name, parName, true) == 0)
                    {
                        if(list[n].jsonItemType == JsonItemType.Collection)
                        {
                            // Remove and insert at the same index, so the replacement keeps its
                            // place in the output order.
                            list.RemoveAt(n);
                            parItem.name = parName;
                            list.Insert(n, parItem);
                            return true;
                        }
                        return false;
                    }
                }
            }
            // parItem must not be null. Its name is overwritten with parName whatever type it has.
            parItem.name = parName;
            this.AddItem(parItem);
            return true;
        }
        /// <summary>
        /// Add a mew item with name and string content in a array
        /// </summary>
        /// <param name="parName">New Name</param>
        /// <param name="parText">New value</param>
        /// <returns>True if OK false else</returns>
        public bool BuildAddArrayItem(string parName, string parText)
        {
            JsonItem og = null;
            if(this.list != null)
            {
                for(int n = 0; n < list.Count; n++)
                {
                    if(string.Compare(list[n].name, parName, true) == 0)
                    {
                        if(list[n].jsonItemType == JsonItemType.Array)
                        {
                            if(list[n].Count > 0)
                            {
                                // Only the first element is checked, and an existing array must
                                // hold strings.
                                if(list[n].list[0].propertyType != PropertyType.String)
                                {
                                    return false;
                                }
                            }
                            // Array elements carry no name and are written without one.
                            og = new JsonItem();
                            og.jsonItemType = JsonItemType.Property;
                            og.propertyType = PropertyType.String;
                            og.valueString = parText;
                            list[n].AddItem(og);
                            return true;
                        }
                        return false;
                    }
                }
            }
            // If no item has that name, a named array is created that holds just this element.
            JsonItem item = new JsonItem();
            item.jsonItemType = JsonItemType.Array;
            item.name = parName;
            og = new JsonItem();
            og.jsonItemType = JsonItemType.Property;
            og.propertyType = PropertyType.String;
            og.valueString = parText;
            item.AddItem(og);
            this.AddItem(item);
            return true;
        }
        /// <summary>
        /// Add a mew sub collection in a array
        /// Type in array is ItemType.Collection
        /// </summary>
        /// <param name="parName">Name of array</param>
        /// <param name="parItem">Sub collection, maybe JsonItem with item)JsonItemType = JsonItemType.Collection</param>
        /// <returns>True if OK false else</returns>
        public bool BuildAddArrayItem(string parName, JsonItem parItem)
        {
            if(this.list != null)
            {
                for(int n = 0; n < list.Count; n++)
                {
                    if(string.Compare(list[n].name, parName, true) == 0)
                    {
                        if(list[n].jsonItemType == JsonItemType.Array)
                        {
                            // parItem is added without a type check. A null parItem is ignored by
                            // AddItem.
                            list[n].AddItem(parItem);
                            return true;
                        }
                        return false;
                    }
                }
            }
            JsonItem item = new JsonItem();
            item.jsonItemType = JsonItemType.Array;
            item.name = parName;
            item.AddItem(parItem);
            this.AddItem(item);
            return true;
        }
        /// <summary>
        /// Return true, if item has no sub items
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            if(this.list == null || this.list.Count == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Return a list item by index
        /// 
        /// </summary>
        /// <param name="parIndex"></param>
        /// <returns>if found JsonItem else null</returns>
        public JsonItem GetItem(int parIndex)
        {
            if(this.list != null)
            {
                if(parIndex >= 0 && parIndex < this.list.Count)
                {
                    return this.list[parIndex];
                }
            }
            return null;
        }
        /// <summary>
        /// Get a string proberty of a exaclty maybe for parsing text
        /// </summary>
        /// <param name="parName">Name of searching item</param>
        /// <returns>Content if found null else</returns>
        public string GetPropertyString(string parName)
        {
            // The item itself is checked first, so a single String Property can be asked for by
            // its own name.
            if((this.propertyType != PropertyType.Nothing) && this.propertyType == PropertyType.String && String.Compare(this.name, parName, true) == 0)
            {
                return this.valueString;
            }
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    // Only direct children are searched. A same-named child of another type is
                    // skipped, and the search goes on.
                    if(string.Compare(this.list[n].name, parName, true) == 0)
                    {
                        if(this.list[n].propertyType == PropertyType.String)
                        {
                            return this.list[n].valueString;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Get a int proberty of a exaclty maybe for parsing int
        /// </summary>
        /// <param name="parName">Name of searching item</param>
        /// <param name="parDefault">Default value befor parsing was done</param>
        /// <returns>Content if found or default if not</returns>
        public int GetPropertyInt(string parName, int parDefault)
        {
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    if(string.Compare(this.list[n].name, parName, true) == 0)
                    {
                        if(this.list[n].propertyType == PropertyType.Number)
                        {
                            try
                            {
                                // int.Parse with the current culture. "1.5" or "3000000000"
                                // throws, and the default is returned.
                                return int.Parse(this.list[n].valueString);
                            }
                            catch
                            {
                                // A parse failure stops the search, so a later child with the same
                                // name is never tried.
                                break;
                            }
                        }
                    }
                }
            }
            return parDefault;
        }
        /// <summary>
        /// Get a UInt32 proberty of a exaclty maybe for parsing UInt32
        /// </summary>
        /// <param name="parName">Name of searching item</param>
        /// <param name="parDefault">Default value befor parsing was done</param>
        /// <returns>Content if found or default if not</returns>
        public uint GetPropertyUInt32(string parName, uint parDefault)
        {
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    if(string.Compare(this.list[n].name, parName, true) == 0)
                    {
                        if(this.list[n].propertyType == PropertyType.Number)
                        {
                            try
                            {
                                // A negative value such as "-1" throws, and the default is
                                // returned.
                                return uint.Parse(this.list[n].valueString);
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return parDefault;
        }
        /// <summary>
        /// Get a double proberty of a exaclty maybe for parsing double with culture "en-us"
        /// </summary>
        /// <param name="parName">Name of searching item</param>
        /// <param name="parDefault">Default value befor parsing was done</param>
        /// <returns>Content if found or default if not</returns>
        public double GetPropertyDouble(string parName, double parDefault)
        {
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    if(string.Compare(this.list[n].name, parName, true) == 0)
                    {
                        if(this.list[n].propertyType == PropertyType.Number)
                        {
                            try
                            {
                                // Erstmal immer das Koomma zum Punkt wandeln, denn es darf nur der Punkt sein
                                string tmp = this.list[n].valueString.Replace(",", ".");
                                CultureInfo culture = new CultureInfo("en-us");
                                return double.Parse(tmp, culture);
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return parDefault;
        }
        /// <summary>
        /// Get a bool proberty of a exaclty maybe for parsing bool
        /// </summary>
        /// <param name="parName">Name of searching item</param>
        /// <param name="parDefault">Default value befor parsing was done (false or true)</param>
        /// <returns>Content if found or default if not</returns>
        public bool GetPropertyBool(string parName, bool parDefault)
        {
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    if(string.Compare(this.list[n].name, parName, true) == 0)
                    {
                        if(this.list[n].propertyType == PropertyType.Bool)
                        {
                            // Any Bool value other than "true" (in any case) returns false, not
                            // the default.
                            if(string.Compare(this.list[n].valueString, "true", true) == 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return parDefault;
        }
        /// <summary>
        /// Get a property of type Collection or maybe array of searching is recursive
        /// json property is: "xxx" : { json } with xxx is name of the return item
        /// json String is: { "abc" : { "Set1" : { "Name" : "ok", "Val" : true}}} for abc search
        /// search results: first abc, next Set1
        /// </summary>
        /// <param name="parName">Name of searching item</param>
        /// <returns>Item if found one or null else</returns>
        public JsonItem GetPropertySubJson(string parName)
        {
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    // Only direct children are searched. To reach Set1 in the example above, call
                    // this again on the returned item.
                    if(string.Compare(this.list[n].name, parName, true) == 0)
                    {
                        if(this.list[n].jsonItemType == JsonItemType.Collection)
                        {
                            return this.list[n];
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Simulate of GetPropertySubJson() with return enums by iterating {} sub items
        /// </summary>
        /// <returns></returns>
        public int GetPropertySubJsonCount()
        {
            int j = 0;
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    // Counts Collection children only. Properties and arrays are not counted.
                    if(this.list[n].jsonItemType == JsonItemType.Collection)
                    {
                        j++;
                    }
                }
            }
            return j;
        }
        /// <summary>
        /// Simulate of GetPropertySubJson() with return enums by iterating {} sub items
        /// </summary>
        /// <param name="parIndex"></param>
        /// <returns></returns>
        public JsonItem GetPropertySubJsonByIndex(int parIndex)
        {
            int j = 0;
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    if(this.list[n].jsonItemType == JsonItemType.Collection)
                    {
                        // The index counts Collection children only. With children [Property,
                        // Collection A, Array, Collection B], index 1 gives B.
                        if(j == parIndex)
                        {
                            return this.list[n];
                        }
                        j++;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Get a collectionfor elements by proberty name
        /// in json text the name must an array [ "xxx" : ] -> return [ .. with xxx is name of the return item
        /// </summary>
        /// <param name="parName">Name of searching item</param>
        /// <returns>Array if found one or null else</returns>
        public JsonItem GetPropertyArray(string parName)
        {
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    if(string.Compare(this.list[n].name, parName, true) == 0)
                    {
                        if(this.list[n].jsonItemType == JsonItemType.Array)
                        {
                            return this.list[n];
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Simulate of ToString from jasonType = array, count of elements
        /// </summary>
        /// <returns></returns>
        public int GetArrayCount()
        {
            // Gives 0 for any non-array item, even one that has children.
            if(this.jsonItemType == JsonItemType.Array)
            {
                if(this.list != null)
                {
                    return this.list.Count;
                }
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Simulate of ToString from jasonType = array, list item array
        /// by iterating {} array items
        /// </summary>
        /// <param name="parIndex">Searching index</param>
        /// <returns>JsonItem or null</returns>
        public JsonItem GetArrayItemAsCollection(int parIndex)
        {
            if(this.list != null)
            {
                // Only the upper bound is checked, so parIndex must be zero or more.
                if(parIndex < this.list.Count)
                {
                    if(this.list[parIndex].jsonItemType == JsonItemType.Collection)
                    {
                        return this.list[parIndex];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Simulate of ToString from jasonType = array, string item array
        /// by iterating string array items
        /// </summary>
        /// <param name="parIndex">Searching index</param>
        /// <returns>string as TryString</returns>
        public string GetArrayItemAsString(int parIndex)
        {
            if(this.list != null)
            {
                // Only the upper bound is checked, so parIndex must be zero or more.
                if(parIndex < this.list.Count)
                {
                    if(this.list[parIndex].jsonItemType == JsonItemType.Property)
                    {
                        if(this.list[parIndex].propertyType == PropertyType.String)
                        {
                            return this.list[parIndex].valueString;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Simulate of ToString from jasonType = array, string item array
        /// by iterating number array items
        /// </summary>
        /// <param name="parIndex">Searching index</param>
        /// <param name="parDefault">Default for return (if the parser failed)</param>
        /// <returns>number as with int.TryParse</returns>
        public int GetArrayItemAsNumber(int parIndex, int parDefault)
        {
            if(this.list != null)
            {
                // Only the upper bound is checked, so parIndex must be zero or more.
                if(parIndex < this.list.Count)
                {
                    if(this.list[parIndex].jsonItemType == JsonItemType.Property)
                    {
                        if(this.list[parIndex].propertyType == PropertyType.Number)
                        {
                            try
                            {
                                // A non-integer or out-of-range value gives parDefault.
                                return int.Parse(this.list[parIndex].valueString);
                            }
                            catch
                            {
                                // do nothing
                            }
                        }
                    }
                }
            }
            return parDefault;
        }
        /// <summary>
        /// Used after parsing the string content (\", \\ etc must removed)
        /// </summary>
        /// <param name="parText"></param>
        public void ParseSetValueText(string parText)
        {
            // Stored as collected by the parser. An escape other than \" is still in the text.
            this.valueString = parText;
            this.propertyType = JsonItem.PropertyType.String;
        }
        /// <summary>
        /// Add item to sub list and alloc if needed
        /// </summary>
        /// <param name="parItem"></param>
        public void AddItem(JsonItem parItem)
        {
            // A null item is ignored. No masterItem link is set on the added item.
            if(parItem != null)
            {
                if(this.list == null)
                {
                    this.list = new List<JsonItem>();
                }
                this.list.Add(parItem);
            }
        }


        /// <summary>
        /// Overwritten by every ToJsonString call and passed down, so the whole tree renders with
        /// one indent size.
        /// </summary>
        byte tabSize = 2;
        /// <summary>
        /// Convert the json items to a valid string, can be used to send to server
        /// </summary>
        /// <returns></returns>
        public string ToJsonString()
        {
            return this.ToJsonString(false, 2);
        }
        /// <summary>
        /// Convert the json items to a valid string, can be used to send to server
        /// </summary>
        /// <returns></returns>
        public string ToJsonString(bool parFormatBrackets, byte parTabSize)
        {
            StringBuilder text = new StringBuilder();
            // The size is clamped to 2..6. For example, 8 falls back to 2.
            if(parTabSize <2 || parTabSize>6)
            { parTabSize = 2; }
            // The root starts at indent 0, outside an array, and counts as the last item so no
            // trailing comma is written.
            this.ToJsonString(text, 0, false, true, parFormatBrackets, parTabSize);
            return text.ToString();
        }
        /// <summary>
        /// recursive function
        /// parent is first: { json}
        /// convert the parent items before a json function call
        /// </summary>
        /// <param name="parText">output</param>
        /// <param name="parTab">start tab -> 0</param>
        /// <param name="parInArray">for output format array start </param>
        /// <param name="parLastItem">for output format, no ',' at the end</param>
        public void ToJsonString(StringBuilder parText, int parTab, bool parInArray, bool parLastItem, bool parFormatBrackets, byte parTabSize)
        {
            int level = parTab;
            bool inArray = false;
            tabSize = parTabSize;
            switch(this.jsonItemType)
            {
                case JsonItem.JsonItemType.Collection:
                    // An unnamed Collection, the root or an array element, gets no name prefix.
                    // Inside an array it starts on a new line.
                    if(parInArray == false)
                    {
                        if(string.IsNullOrEmpty(this.name) == false)
                        {
                            AddTab(parText, parTab);
                            parText.Append('"');
                            parText.Append(this.name);
                            parText.Append('"');
                            parText.Append(": ");
                            // With parFormatBrackets the opening brace stays on the name's line;
                            // without it the brace goes on its own indented line.
                            if(parFormatBrackets == false)
                            {parText.Append(Environment.NewLine);}
                        }
                    }
                    else
                    {
                        parText.Append(Environment.NewLine);
                    }
                    if(parFormatBrackets == false)
                    {
                        AddTab(parText, parTab);
                    }
                    parText.Append("{");
                    parText.Append(Environment.NewLine);
                    level = parTab + 1;
                    break;
                case JsonItem.JsonItemType.Property:
                    if(parInArray == false)
                    {
                        AddTab(parText, parTab);
                        parText.Append('"');
                        parText.Append(this.name);
                        parText.Append('"');
                        parText.Append(": ");
                    }
                    switch(this.propertyType)
                    {
                        case JsonItem.PropertyType.String:
                            parText.Append('"');
                            // Written without escaping, so valueString must already be valid JSON
                            // string content.
                            parText.Append(this.valueString);
                            parText.Append('"');
                            break;
                        case JsonItem.PropertyType.Number:
                        case JsonItem.PropertyType.Bool:
                                // Written raw, so valueString must already be a valid JSON literal
                                // such as 12 or true.
                                parText.Append(this.valueString);
                            break;
                        case JsonItem.PropertyType.Null:
                            parText.Append("null");
                            break;
                    }
                    // Outside arrays each member takes its own line with a trailing comma. Inside
                    // arrays elements are separated by ", " on one line.
                    if(parInArray == false)
                    {
                        if(parLastItem == false)
                            {parText.Append(',');}
                        parText.Append(Environment.NewLine);
                    }
                    else
                    {
                        if(parLastItem == false)
                            {parText.Append(", ");}
                    }
                    break;
                case JsonItem.JsonItemType.Array:
                    AddTab(parText, parTab);
                    if(string.IsNullOrEmpty(this.name) == false)
                    {
                        parText.Append('"');
                        parText.Append(this.name);
                        parText.Append('"');
                        parText.Append(": [");
                    }
                    else
                    {
                        parText.Append("[");
                    }
                    // Children are rendered with parInArray true, so their names are not written.
                    inArray = true;
                    level = parTab + 1;
                    break;
            }
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    bool lastItem = false;
                    // Only the last child omits the trailing comma.
                    if(n + 1 == this.list.Count)
                    {
                        lastItem = true;
                    }
                    this.list[n].ToJsonString(parText, level, inArray, lastItem, parFormatBrackets, tabSize);
                }
            }
            switch(this.jsonItemType)
            {
                case JsonItem.JsonItemType.Collection:
                        AddTab(parText, parTab);
                    parText.Append("}");
                    if(parInArray == false)
                    {
                        if(parLastItem == false)
                            {parText.Append(",");}
                        parText.Append(Environment.NewLine);
                    }
                    else
                    {
                        if(parLastItem == false)
                            {parText.Append(", ");}
                        else
                        {
                            // The last object in an array ends with a line break indented one
                            // level less, so the closing ']' lines up. With parTab 2 and tab size
                            // 2, that is 2 spaces.
                            parText.Append(Environment.NewLine);
                                AddTab(parText, parTab-1);
                        }
                    }
                    break;
                case JsonItem.JsonItemType.Array:
                    parText.Append("]");
                    if(parLastItem == false)
                        {parText.Append(", ");}
                    // A line break follows every closing ']', with or without a comma.
                    parText.Append(Environment.NewLine);
                    break;
            }
        }

        /// <summary>
        /// functionfor optical testing
        /// </summary>
        /// <param name="parText"></param>
        /// <param name="parTab"></param>
        private void AddTab(StringBuilder parText, int parTab)
        {
            if(parText != null)
            {
                if(parTab > 0)
                {
                    // Indent is parTab times tabSize spaces. Level 3 with size 2 gives 6 spaces;
                    // level 0 or below gives none.
                    for(int n = 0; n < (parTab*tabSize); n++)
                    {
                        parText.Append(" ");
                    }
                }
            }
        }
        /// <summary>
        /// Write opened json items and subitems to testifle
        /// for testing and config files
        /// </summary>
        /// <param name="parFileName"></param>
        /// <returns></returns>
        public bool WriteToFile(string parFileName)
        {
            // Always uses the default layout: brackets on their own lines, tab size 2.
            string json = this.ToJsonString();
            try
            {
                // Encoding.UTF8 writes a byte order mark. JsonFileReader's StreamReader detects
                // and skips it.
                File.WriteAllText(parFileName, json, Encoding.UTF8);
                return true;
            }
            catch
            {
                // Any I/O failure, such as a bad path or no access, gives false.
                return false;
            }
        }


        // Debug functions
        /// <summary>
        /// Debug output of string
        /// </summary>
        /// <returns></returns>
        public string ToString()
        {
            // Declared without override, so it hides object.ToString and is used only through a
            // JsonItem-typed reference.
            StringBuilder text = new StringBuilder();
            if(this.propertyType != PropertyType.Nothing)
            {
                text.Append(this.name);
                text.Append(" (");
                text.Append(this.propertyType.ToString());
                text.Append(") = ");
                switch(this.propertyType)
                {
                    case PropertyType.String:
                        text.Append(this.valueString);
                        break;
                    case PropertyType.Number:
                        text.Append(this.valueString);
                        break;
                    case PropertyType.Null:
                        text.Append("null");
                        break;
                    case PropertyType.Bool:
                        text.Append(this.valueString);
                        break;
                }
            }
            if(this.list != null)
            {
                // For a Property with children, the size goes on a second line.
                if(text.Length > 0)
                    { text.Append(Environment.NewLine); }
                text.Append("Size = ");
                text.Append(this.list.Count);
            }
            return text.ToString();
        }
        /// <summary>
        /// Debug output of string
        /// </summary>
        /// <returns></returns>
        public void DebugOut(string parText)
        {
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    this.list[n].DebugOut(parText + "  ");
                }
            }
        }
        /// <summary>
        /// parStringBuilder must not be null.
        /// </summary>
        public void DebugOut(int parTab, StringBuilder parStringBuilder)
        {
            parStringBuilder.Append(MakeSpace(parTab));
            switch(this.jsonItemType)
            {
                case JsonItemType.Collection:
                    parStringBuilder.Append("Collection: ");
                    if(this.name != null)
                    {
                        if(this.name.Length > 0)
                        {
                            parStringBuilder.Append(this.name);
                            parStringBuilder.Append(" = ");
                        }
                    }
                    break;
                case JsonItemType.Array:
                    parStringBuilder.Append("Array: ");
                    if(string.IsNullOrEmpty(this.name) == false)
                    {
                        parStringBuilder.Append(this.name);
                        parStringBuilder.Append(" = ");
                    }
                    else
                    {
                        if(this.jsonType == JsonType.Array)
                        {
                            parStringBuilder.Append("... = ");
                        }
                    }
                    break;
                case JsonItemType.Property:
                    parStringBuilder.Append("Property: ");
                    parStringBuilder.Append(this.name);
                    parStringBuilder.Append(" (");
                    parStringBuilder.Append(this.propertyType.ToString());
                    parStringBuilder.Append(") = ");
                    parStringBuilder.Append(this.valueString);
                    break;
            }
            parStringBuilder.Append(Environment.NewLine);
            if(this.list != null)
            {
                for(int n = 0; n < this.list.Count; n++)
                {
                    // Each nesting level is indented two more spaces than its parent.
                    this.list[n].DebugOut(parTab + 2, parStringBuilder);
                }
            }
        }
        /// <summary>
        /// Helper for output with fixedd count of spaces
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public string MakeSpace(int count)
        {
            StringBuilder text = new StringBuilder();
            // A count of zero or less gives an empty string.
            for(int n = 0; n < count; n++)
            {
                text.Append(" ");
            }
            return text.ToString();
        }
    }
    /// <summary>
    /// Class to read a json formatted files and parse to JsonItem
    /// A json file containes parts of a persistend object data
    /// The parser is the JasonConverter, here is only the file reader
    /// No exceptions, only a null return
    /// if the filereader have an error
    /// if the json parser have an error
    /// </summary>
    public class JsonFileReader
    {
        /// <summary>
        /// line based file read
        /// </summary>
        /// <param name="parFileName">filename</param>
        /// <returns>Tree structure of JsonItem when finished</returns>
        public JsonItem ReadFile(string parFileName)
        {
            StreamReader reader = null;
            try
            {
                // A byte order mark in the file overrides the given encoding.
                reader = new StreamReader(parFileName, Encoding.UTF8);
            }
            catch
            {
                // A missing file or an invalid path gives null.
                return null;
            }
            JsonItem jsonItem = null;
            JsonConverter converter = new JsonConverter();
            string jsonText = string.Empty;
            try
            {
                do
                {
                    // ReadLine strips line ends, so lines are joined with no separator and a
                    // quoted value spanning lines loses its line break.
                    string line = reader.ReadLine();
                    if(line == null)
                    {	
                        break;
                    }
                    // After an incomplete Parse, jsonText is empty, so only the new line is passed
                    // on.
                    jsonText += line;
                    // Reading stops at the first complete block. Anything after it, on that line
                    // or later lines, is ignored.
                    jsonItem = converter.Parse(ref jsonText);
                } while(jsonItem == null);
            }
            finally
            {
                // An I/O exception from ReadLine is not caught here; finally only disposes the
                // reader before it propagates.
                reader.Dispose();
            }
            if(jsonItem != null)
            {
                return jsonItem;
            }
            // The end of the file before a complete block was parsed also gives null.
            return null;
        }
    }
}
