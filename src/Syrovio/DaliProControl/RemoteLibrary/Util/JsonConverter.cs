/*
 * Builds a tree of JsonItem nodes from JSON-like text one character at a time, driven by a small
 * state machine held in instance fields. For each character, Parse uses the mode, the text buffer
 * and three item references to decide whether it opens or closes an object or array, starts or
 * ends a name or value, or is plain text. FinishActualPropertyItem stores and classifies unquoted
 * values. Because the state lives in fields, an unfinished tree carries over from one Parse call
 * to the next and is cleared only when the outermost object closes. So one instance must not serve
 * two parses at once.
 */
using System;
using System.Text;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    public class JsonConverter
    {
        /// <summary>
        /// Root of the tree being built. It is created at the first '{' and kept across Parse calls
        /// until its closing brace is seen.
        /// </summary>
        private JsonItem jsonItem;
        /// <summary>
        /// Container that new children attach to. It moves down when '{' or '[' opens a value and
        /// back up through masterItem when '}' or ']' closes it.
        /// </summary>
        private JsonItem nodeItem;

        /// <summary>
        /// Property or array element currently receiving its name or value. It is null between
        /// entries and right after a container opens.
        /// </summary>
        private JsonItem actualItem;

        private ModeType mode;
        /// <summary>
        /// Characters of the name or value being read. Null means none has started, which the
        /// branches use to detect an empty string and to skip leading spaces.
        /// </summary>
        private StringBuilder text;
        /// <summary>
        /// Parser states that decide how each character is read.
        /// </summary>
        enum ModeType
        {
            Nothing,
            Item,
            /// <summary>
            /// Inside a quoted property name.
            /// </summary>
            PropertyStart,
            /// <summary>
            /// Name closed; waiting for ':'.
            /// </summary>
            PropertyEnd,
            /// <summary>
            /// After ':' and before the value's first character.
            /// </summary>
            PropertyEqual,
            /// <summary>
            /// Inside a quoted value, where braces, brackets, ':' and ',' are kept as text.
            /// </summary>
            ValueStartString,
            /// <summary>
            /// Inside an unquoted value such as a number, true, false or null, which ends at ',',
            /// '}', ']' or a line break.
            /// </summary>
            ValueStart,
            ValueEnd,
            /// <summary>
            /// After '[' and before the array's first element.
            /// </summary>
            ArrayStart,
            ArrayEnd
        }

        /// <summary>
        /// Returns the root item once the outermost '}' is seen and cuts parText to what follows
        /// that brace, so several objects are read by calling again. For {"a":1}{"b":2} the first
        /// call returns the tree for a and leaves {"b":2} in parText. Null or empty text returns
        /// null.
        /// </summary>
        public JsonItem Parse(ref string parText)
        {
            if (string.IsNullOrEmpty(parText))
            {
                return null;
            }
            try
            {
                char[] chars = parText.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    switch (chars[i])
                    {
                        case '\r':
                        case '\n':
                            // A line break ends an unquoted value, so {"a":1 followed by a newline
                            // stores "1" for a.
                            if (actualItem != null && mode == ModeType.ValueStart)
                            {
                                FinishActualPropertyItem(actualItem, text);
                                text = null;
                            }
                            mode = ModeType.Nothing;
                            break;
                        // Inside a quoted value a brace is plain text. Otherwise it opens the
                        // root, turns the pending property into an object (as in "a":{), or adds
                        // an unnamed object under the current node, as happens for each object in
                        // an array.
                        case '{':
                            if (mode == ModeType.ValueStartString)
                            {
                                if (text == null)
                                {
                                    text = new StringBuilder();
                                }
                                text.Append(chars[i]);
                                continue;
                            }

                            if (jsonItem == null)
                            {
                                jsonItem = new JsonItem();
                                nodeItem = jsonItem;
                            }
                            else if (actualItem != null)
                            {
                                actualItem.jsonItemType = JsonItem.JsonItemType.Collection;
                                nodeItem = actualItem;
                                actualItem = null;
                            }
                            else
                            {
                                // The new collection gets the current node as its parent, which
                                // '}' later returns to through masterItem. Leftover text, if any,
                                // becomes its name.
                                JsonItem saveActualItem = nodeItem;
                                nodeItem = new JsonItem(saveActualItem, JsonItem.JsonItemType.Collection);
                                if (text != null)
                                {
                                    nodeItem.name = text.ToString();
                                    text = null;
                                }
                            }
                            mode = ModeType.Nothing;
                            break;
                        case '}':
                            if (mode == ModeType.ValueStartString)
                            {
                                if (text == null)
                                {
                                    text = new StringBuilder();
                                }
                                text.Append(chars[i]);
                                continue;
                            }
                            // An unquoted value right before '}' (as in {"a":1}) has no ',' to
                            // finish it, so it is finished here.
                            if (mode == ModeType.ValueStart && text != null && actualItem != null)
                            {
                                FinishActualPropertyItem(actualItem, text);
                                text = null;
                                mode = ModeType.Nothing;
                            }
                            if (nodeItem == null)
                            {
                                continue;
                            }
                            // Closing a nested object steps back to its parent; only the root's
                            // closing brace ends the parse.
                            if (nodeItem.masterItem != null)
                            {
                                nodeItem = nodeItem.masterItem;
                                actualItem = null;
                            }
                            else
                            {
                                // parText keeps only what follows the brace, or becomes empty when
                                // the brace is the last character.
                                if (i + 1 < chars.Length)
                                {
                                    parText = parText.Substring(i + 1);
                                }
                                else
                                {
                                    parText = string.Empty;
                                }
                                // All state is cleared before returning, so the next call starts a
                                // fresh tree.
                                JsonItem retVal = jsonItem;
                                jsonItem = null;
                                nodeItem = null;
                                actualItem = null;
                                mode = ModeType.Nothing;
                                text = null;
                                return retVal;
                            }
                            break;
                        case '"':
                            // A quote's meaning depends on the mode. In Nothing it opens a name,
                            // or an element when the node is an array. In PropertyStart it closes
                            // the name, in PropertyEqual it opens a string value, and in
                            // ValueStartString it closes the value unless escaped.
                            switch (mode)
                            {
                                case ModeType.Nothing:
                                    if (nodeItem == null)
                                    {
                                        break;
                                    }
                                    if (nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                                    {
                                        mode = ModeType.ValueStartString;
                                        actualItem = new JsonItem(nodeItem, JsonItem.JsonItemType.Property);
                                    }
                                    else
                                    {
                                        mode = ModeType.PropertyStart;
                                    }
                                    text = new StringBuilder();
                                    break;
                                case ModeType.PropertyStart:
                                    mode = ModeType.PropertyEnd;
                                    // The property is created only once its name is complete; for
                                    // "id" the new item gets the name id.
                                    actualItem = new JsonItem(nodeItem, JsonItem.JsonItemType.Property);
                                    actualItem.name = text.ToString();
                                    text = null;
                                    break;
                                case ModeType.PropertyEqual:
                                    // text stays null until a character arrives, so an empty
                                    // string "" reaches its closing quote with no buffer and
                                    // stores string.Empty.
                                    mode = ModeType.ValueStartString;
                                    break;
                                case ModeType.ValueStartString:
                                    // A quote is escaped when an odd number of backslashes precede
                                    // it. Text ending in ab\ keeps the quote as text, while ab\\
                                    // (an escaped backslash) lets it close the value. The
                                    // backslashes stay in the text passed to ParseSetValueText.
                                    int backslashCount = 0;
                                    while (text != null && backslashCount < text.Length && text[text.Length - 1 - backslashCount] == '\\')
                                    {
                                        backslashCount++;
                                    }
                                    if (backslashCount % 2 == 1)
                                    {
                                        text.Append(chars[i]);
                                        break;
                                    }
                                    mode = ModeType.Nothing;
                                    if (text == null)
                                    {
                                        actualItem.ParseSetValueText(string.Empty);
                                    }
                                    else
                                    {
                                        actualItem.ParseSetValueText(text.ToString());
                                    }
                                    text = null;
                                    break;
                                case ModeType.ArrayStart:
                                    mode = ModeType.ValueStart;
                                    // The second assignment wins, so a quoted first element leaves
                                    // the mode in ValueStartString, with an element item under the
                                    // array.
                                    mode = ModeType.ValueStartString;
                                    if (actualItem == null && nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                                    {
                                        actualItem = new JsonItem(nodeItem, JsonItem.JsonItemType.Property);
                                    }
                                    break;
                            }
                            break;
                        case ':':
                            if (mode == ModeType.ValueStartString)
                            {
                                if (text == null)
                                {
                                    text = new StringBuilder();
                                }
                                text.Append(chars[i]);
                                continue;
                            }
                            // Only a ':' right after a closed name moves on to the value; anywhere
                            // else it is ignored.
                            if (mode == ModeType.PropertyEnd)
                            {
                                mode = ModeType.PropertyEqual;
                            }
                            break;
                        case ',':
                            if (mode == ModeType.ValueStartString)
                            {
                                if (text == null)
                                {
                                    text = new StringBuilder();
                                }
                                text.Append(chars[i]);
                                continue;
                            }
                            // Quoted values were already stored at their closing quote, so only an
                            // unquoted value in ValueStart is finished here. The comma then resets
                            // the state for the next name or element.
                            if (text != null && actualItem != null && mode == ModeType.ValueStart)
                            {
                                FinishActualPropertyItem(actualItem, text);
                            }
                            text = null;
                            mode = ModeType.Nothing;
                            break;
                        case '[':
                            if (mode == ModeType.ValueStartString)
                            {
                                if (text == null)
                                {
                                    text = new StringBuilder();
                                }
                                text.Append(chars[i]);
                                continue;
                            }
                            // For "a":[ the pending property becomes the array node. When no
                            // property is pending, the node stays as it is.
                            mode = ModeType.ArrayStart;
                            if (actualItem != null)
                            {
                                actualItem.jsonItemType = JsonItem.JsonItemType.Array;
                                nodeItem = actualItem;
                                actualItem = null;
                            }
                            break;
                        case ']':
                            if (mode == ModeType.ValueStartString)
                            {
                                if (text == null)
                                {
                                    text = new StringBuilder();
                                }
                                text.Append(chars[i]);
                                continue;
                            }
                            // As with '}', an unquoted last element such as the 3 in [1,2,3] is
                            // finished here.
                            if (mode == ModeType.ValueStart && text != null && actualItem != null)
                            {
                                FinishActualPropertyItem(actualItem, text);
                                text = null;
                                mode = ModeType.Nothing;
                            }
                            // Only an array node is closed by ']', and the node then moves up to
                            // the array's parent.
                            if (nodeItem.jsonItemType != JsonItem.JsonItemType.Array)
                            {
                                break;
                            }
                            nodeItem = nodeItem.masterItem;
                            break;
                        default:
                            // After a ',' inside an array the mode is Nothing. So the first
                            // non-space character of an unquoted element, such as the 2 in [1,2],
                            // creates the element item and enters ValueStart.
                            if (mode == ModeType.Nothing && text == null && chars[i] != ' ' && nodeItem != null && nodeItem.jsonItemType == JsonItem.JsonItemType.Array)
                            {
                                mode = ModeType.ValueStart;
                                actualItem = new JsonItem(nodeItem, JsonItem.JsonItemType.Property);
                            }
                            if (mode == ModeType.PropertyStart || mode == ModeType.PropertyEqual || mode == ModeType.ValueStartString || mode == ModeType.ValueStart || mode == ModeType.ArrayStart)
                            {
                                // Spaces before the first character are skipped because no buffer
                                // exists yet. The first other character starts the buffer,
                                // creating the first array element after '[' or entering
                                // ValueStart after ':'.
                                if (text == null && chars[i] != ' ')
                                {
                                    if (mode == ModeType.ArrayStart)
                                    {
                                        mode = ModeType.ValueStart;
                                        actualItem = new JsonItem(nodeItem, JsonItem.JsonItemType.Property);
                                    }
                                    if (mode == ModeType.PropertyEqual)
                                    {
                                        mode = ModeType.ValueStart;
                                    }
                                    text = new StringBuilder();
                                }
                                if (text != null)
                                {
                                    text.Append(chars[i]);
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
                // Any exception during the walk returns null and leaves parText unchanged.
                return null;
            }
            // When the characters run out before the root closes, parText is emptied and null
            // returned. The fields keep the unfinished tree, so a later call continues it with the
            // text that follows.
            parText = string.Empty;
            return null;
        }

        /// <summary>
        /// Stores the raw text of an unquoted value and sets its type by exact, case-sensitive
        /// match. true and false become Bool, null becomes Null, and anything else, such as 42,
        /// -1.5 or True, is marked Number without being checked.
        /// </summary>
        private static void FinishActualPropertyItem(JsonItem parActualItem, StringBuilder parText)
        {
            parActualItem.valueString = parText.ToString();
            switch (parText.ToString())
            {
                case "true":
                case "false":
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
    }
}
