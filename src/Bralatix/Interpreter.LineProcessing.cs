/*
 * Turns tokenized source lines into event steps and symbol tables. For each line, the token ids
 * are matched depth by depth against the command tree rooted at cmdList, moving to sibling
 * branches when a token does not fit. PreProcessTemplate runs this match to record template bodies
 * and check template calls, and adds the first EventInfo that PreProcess1 and Work write into.
 * PreProcess1 runs the match again to check the parser state, register event lists, labels and
 * variables, and pack token values into eventData; PreProcess2 then resolves label and event list
 * names into numbers. State shared across lines includes currentState, the open event list and
 * template, the if/else stack in lastCond and the label and variable id counters, which Reset sets
 * back to their start values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Common.LogbookTypes;

namespace Bralatix
{
    public partial class Interpreter
    {
        /// <summary>
        /// Number of the last temporary if/else label; Cmd_If and Cmd_Else increment it before use,
        /// so the first generated label ends in 1, and WriteEventLine sets it back to 0 on lines
        /// processed outside an event list.
        /// </summary>
        public int temporaryLabelCnt;

        /// <summary>
        /// Event lists in declaration order; an entry's position is the number that list steps
        /// carry once PreProcess2 writes it into eventData.
        /// </summary>
        public List<EventEntry> allEvents;
        /// <summary>
        /// Labels of all event lists, each tagged with its list index, so the same name may appear
        /// once per list.
        /// </summary>
        public List<LabelEntry> allLabels;
        /// <summary>
        /// Templates in definition order; a template call's token id minus 5001 indexes this list.
        /// </summary>
        public List<TemplateEntry> allTemplates;
        /// <summary>
        /// Plain variables are keyed by their lowercased name, array elements by arrayName[index]
        /// as built in SetData.
        /// </summary>
        public Dictionary<string, VariableEntry> allVariables;
        /// <summary>
        /// Read by SetData to learn an array's size and id when its elements are registered.
        /// </summary>
        public Dictionary<string, ArrayEntry> allArrays;
        /// <summary>
        /// Counts of ids handed out by getNextVarId; volatile ids start at 0, persistent ones at
        /// maxVolatileVariableCount.
        /// </summary>
        public int currentVolatileVariableCount;
        public int currentPersitentVariableCount;
        /// <summary>
        /// State the next line is checked against; CheckState compares it with the first matched
        /// node's stateAllowed, and WriteEventLine advances it.
        /// </summary>
        public BRALATIX_State currentState;
        /// <summary>
        /// Allowed and next state of the current line's first command node, filled in by CheckState
        /// and used by WriteEventLine; every preprocessing method clears both first.
        /// </summary>
        private BRALATIX_State lrStateAllowed;
        private BRALATIX_State lrStateNext;
        /// <summary>
        /// Bit flags choosing the text form in BralatixEventInfoToString.
        /// </summary>
        public BRALATIX_Mode mode;
        /// <summary>
        /// Joined with temporaryLabelCnt to name generated if/else labels.
        /// </summary>
        public string temporaryLabelPrefix;

        /// <summary>
        /// Root of the command tree; its children are the candidates for a line's first token and
        /// each deeper level the candidates for the tokens that follow.
        /// </summary>
        private CmdInterpreterNode cmdList;
        /// <summary>
        /// Stack of open if/else blocks; each entry holds the block kind and the temporary label
        /// number the block will place.
        /// </summary>
        private List<CmdInterpreterCondition> lastCond;

        /// <summary>
        /// Size of the volatile id range; persistent variable ids are placed after it.
        /// </summary>
        public int maxVolatileVariableCount;
        /// <summary>
        /// Bit width used to build field masks in SetData.
        /// </summary>
        private int maxBitSize;

        /// <summary>
        /// Index into allEvents of the list being declared, or -1 outside any list; labels and
        /// jumps are scoped to it.
        /// </summary>
        public int currentEventList;
        /// <summary>
        /// Index of the template whose body is being recorded, or -1 when no template is open.
        /// </summary>
        public int currentTemplateList;
        /// <summary>
        /// Index of the last step written in the current list; it starts at -1 so the first written
        /// step is 0, and AddLabel records its value plus 1 as a label's target.
        /// </summary>
        public int eventWriteCnt;

        public void Dump()
        {
        }

        /// <summary>
        /// Clears the per-program tables and returns state and counters to their start values;
        /// maxVolatileVariableCount, maxBitSize, mode, temporaryLabelPrefix and the command tree in
        /// cmdList are kept.
        /// </summary>
        public void Reset()
        {
            allEvents.Clear();
            allLabels.Clear();
            allTemplates.Clear();
            allVariables.Clear();
            allArrays.Clear();
            lastCond.Clear();
            temporaryLabelCnt = 0;
            currentState = BRALATIX_State.Fct_Outside;
            lrStateAllowed = BRALATIX_State.None;
            lrStateNext = BRALATIX_State.None;
            eventWriteCnt = -1;
            currentEventList = -1;
            currentTemplateList = -1;
            currentVolatileVariableCount = 0;
            currentPersitentVariableCount = 0;
        }

        /// <summary>
        /// Adds one token sequence to the command tree, starting at the root; the node returned by
        /// each Insert call receives the next value.
        /// </summary>
        public void Insert2CmdList(List<CmdInterpreterValue> insertLst)
        {
            CmdInterpreterNode actNode = cmdList;

            for (int myLst = 0; myLst < insertLst.Count; ++myLst)
            {
                actNode = actNode.Insert(insertLst[myLst]);
            }
        }

        /// <summary>
        /// Handles one matched token. Variable tokens are registered in allVariables with a record
        /// of where they are used. If the node defines a bit field, the token's value is converted
        /// and ORed into the eventData of lr.Events[eventInfoIndex].
        /// </summary>
        private void SetData(ref LineResult lr, CmdInterpreterNode node, int resultIndex, int eventInfoIndex)
        {
            string arrayName, name;
            int i;

            BRALATIX_ID id = lr.result[resultIndex].id;

            switch (id)
            {
                case BRALATIX_ID.Template_Variable:
                case BRALATIX_ID.Template_VariableArray:
                case BRALATIX_ID.Template_VariableArrayPtr:
                case BRALATIX_ID.Variable_Global:
                case BRALATIX_ID.Variable_GlobalArray:
                case BRALATIX_ID.Variable_GlobalArrayPtr:
                case BRALATIX_ID.Variable_Local:
                case BRALATIX_ID.Variable_LocalArray:
                case BRALATIX_ID.Variable_LocalArrayPtr:
                case BRALATIX_ID.Variable_Persistent:
                case BRALATIX_ID.Variable_PersistentArray:
                case BRALATIX_ID.Variable_PersistentArrayPtr:
                    VariableEntry variable;
                    // One use record, built from the owning event list and source line, shared by
                    // every entry this call updates.
                    VariableEntryUse use = new VariableEntryUse(lr.allEventsIndex, lr.GetLine());
                    // Taken before the suffix below is added, so the allArrays lookup uses the
                    // array name as written on the line.
                    arrayName = lr.result[resultIndex].arrayName;

                    // A template variable is renamed per event list, e.g. tmp used in list 2
                    // becomes tmp_2, so uses in different lists create different entries; with no
                    // list (-1) the name is left alone.
                    if (lr.result[resultIndex].id == BRALATIX_ID.Template_Variable)
                    {
                        if (lr.allEventsIndex != -1)
                        {
                            lr.result[resultIndex].strValue += "_";
                            lr.result[resultIndex].strValue += lr.allEventsIndex.ToString();
                        }
                    }

                    // Array template variables get the same suffix on the array name, and strValue
                    // is rebuilt to match, e.g. buf[3] in list 2 becomes buf_2[3].
                    if (lr.result[resultIndex].id == BRALATIX_ID.Template_VariableArray || lr.result[resultIndex].id == BRALATIX_ID.Template_VariableArrayPtr)
                    {
                        if (lr.allEventsIndex != -1)
                        {
                            lr.result[resultIndex].arrayName += "_";
                            lr.result[resultIndex].arrayName += lr.allEventsIndex.ToString();
                            lr.result[resultIndex].strValue = lr.result[resultIndex].arrayName + "[" + lr.result[resultIndex].arrayIndex.ToString() + "]";
                        }
                    }

                    name = lr.result[resultIndex].strValue.ToLower();

                    // A known name only gains a use record; the array and creation branches below
                    // are skipped.
                    if (allVariables.ContainsKey(name))
                    {
                        variable = allVariables[name];
                        variable.use.Add(use);
                        break;
                    } 

                    // For array ids, every element of the array is registered the first time it is
                    // seen, each with its own variable id. Only the element named by arrayIndex
                    // receives this use among the new entries, while elements that already exist
                    // each get it. If the array is not in allArrays, nothing is registered.
                    if (lr.result[resultIndex].id == BRALATIX_ID.Variable_LocalArray || lr.result[resultIndex].id == BRALATIX_ID.Variable_LocalArrayPtr || lr.result[resultIndex].id == BRALATIX_ID.Variable_PersistentArray || lr.result[resultIndex].id == BRALATIX_ID.Variable_PersistentArrayPtr || lr.result[resultIndex].id == BRALATIX_ID.Variable_GlobalArray || lr.result[resultIndex].id == BRALATIX_ID.Variable_GlobalArrayPtr || lr.result[resultIndex].id == BRALATIX_ID.Template_VariableArray || lr.result[resultIndex].id == BRALATIX_ID.Template_VariableArrayPtr)
                    {
                        if (allArrays.ContainsKey(arrayName))
                        {
                            ArrayEntry arr = allArrays[arrayName];

                            for (i = 0; i < arr.size; ++i)
                            {
                                name = lr.result[resultIndex].arrayName + "[" + i.ToString() + "]";

                                if (allVariables.ContainsKey(name))
                                {
                                    variable = allVariables[name];
                                    variable.use.Add(use);
                                    continue;
                                }

                                // Element entries carry the array's id, not the token's, so
                                // getNextVarId places them in the persistent or volatile range the
                                // array belongs to.
                                variable = new VariableEntry(name, lr.result[resultIndex].arrayName, arr.id, getNextVarId(arr.id), i);

                                if (i == lr.result[resultIndex].arrayIndex)
                                {
                                    variable.use.Add(use);
                                }

                                allVariables.Add(name, variable);
                            }
                        }
                        break;
                    }

                    // A plain name that matches an array name is rejected, so one identifier
                    // cannot be both.
                    if (allArrays.ContainsKey(name))
                    {
                        lr.outputLst.Add(lr.GetLine() + ": Variable " + name + " already used as array.");
                        lr.error = true;
                    }
                    else
                    {
                        // Stored with the spelling used on the line but keyed by the lowercased
                        // name.
                        variable = new VariableEntry(lr.result[resultIndex].strValue, lr.result[resultIndex].strValue, lr.result[resultIndex].id, getNextVarId(lr.result[resultIndex].id), 0);
                        variable.use.Add(use);
                        allVariables.Add(name, variable);
                    }
                    break;
            }


            // eventDataBitFirst of -1 means the node carries no bit field, so nothing is written
            // to eventData.
            if (node.value.eventDataBitFirst != -1)
            {
                int value = lr.result[resultIndex].value;

                // A factor of 0 or 1 leaves the value as is; any other factor scales it, e.g. 7
                // with factor 1.5 gives 10.5, which Math.Round by default rounds to the even
                // neighbour 10.
                if ((node.value.valueFactor != 0) && (node.value.valueFactor != 1))
                {
                    value = (int)Math.Round(value * node.value.valueFactor);
                }

                // A nonzero value2Set replaces the token's value with that fixed constant.
                if (node.value.value2Set != 0)
                {
                    value = node.value.value2Set;
                }

                // Pointer-style array ids build the element key name[index], so the lookup below
                // finds the addressed element.
                if ((lr.result[resultIndex].id == BRALATIX_ID.Variable_LocalArrayPtr) || (lr.result[resultIndex].id == BRALATIX_ID.Variable_PersistentArrayPtr) || (lr.result[resultIndex].id == BRALATIX_ID.Variable_GlobalArrayPtr))
                {
                    name = lr.result[resultIndex].arrayName + "[" + lr.result[resultIndex].arrayIndex.ToString() + "]";
                }
                else
                {
                    name = lr.result[resultIndex].strValue;
                }

                name = name.ToLower();

                // A registered variable is encoded by its variable id, which overrides both the
                // scaling and value2Set.
                if (allVariables.ContainsKey(name))
                {
                    value = allVariables[name].varId;
                }

                // Packs an address or group number into a byte: the command variants set bit 0 and
                // the group variants set bit 7. For example, address 5 gives 10 as level and 11 as
                // command, and group 5 gives 138 and 139. Out-of-range values are reported but are
                // still shifted and written.
                switch (node.value.valueAction)
                {
                    case BRALATIX_ValueAction.HighByteLevelAddress:
                        if (value < 0 || value > 63)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Value (" + value.ToString() + ") out of range (0.." + (64 - 1).ToString() + ").");
                            lr.error = true;
                        }

                        value = value << 1;
                        break;

                    case BRALATIX_ValueAction.HighByteCommandAddress:
                        if (value < 0 || value > 63)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Value (" + value.ToString() + ") out of range (0.." + (64 - 1).ToString() + ").");
                            lr.error = true;
                        }

                        value = (value << 1) | 1;
                        break;

                    case BRALATIX_ValueAction.HighByteLevelGroup:
                        if (value < 0 || value > 15)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Value (" + value.ToString() + ") out of range (0.." + (16 - 1).ToString() + ").");
                            lr.error = true;
                        }

                        value = (value << 1) | 128;
                        break;

                    case BRALATIX_ValueAction.HighByteCommandGroup:
                        if (value < 0 || value > 15)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Value (" + value.ToString() + ") out of range (0.." + (16 - 1).ToString() + ").");
                            lr.error = true;
                        }

                        value = (value << 1) | 129;
                        break;

                    case BRALATIX_ValueAction.None:
                        break;

                    default:
                        break;
                }

                // Keeps the low w bits, w being the field width. For bits 8..15 with maxBitSize
                // 64, w is 8, the shift is 56 and the mask 0xFF, so a value of 11 becomes 0xB00 in
                // eventData.
                UInt64 mask = 0xffffffffffffffffu;
                i = maxBitSize - (node.value.eventDataBitLast - node.value.eventDataBitFirst + 1);
                mask = mask << i;
                mask = mask >> i;

                // A negative value keeps its sign bits through the cast, so -1 in a 4-bit field
                // becomes 0xF.
                UInt64 valueBits = (UInt64)value & mask;
                valueBits = valueBits << node.value.eventDataBitFirst;
                // ORed, so several tokens of one line can fill separate fields of the same event;
                // overlapping fields merge their bits.
                lr.Events[eventInfoIndex].eventData |= valueBits;
            }
        }

        /// <summary>
        /// Hands out sequential ids from two ranges: volatile ids count up from 0 and persistent
        /// ids from maxVolatileVariableCount. For example, with 100 volatile slots the first
        /// persistent variable gets 100. Every call consumes an id.
        /// </summary>
        private int getNextVarId(BRALATIX_ID id)
        {
            int varId = 0;

            if (id == BRALATIX_ID.Variable_Persistent || id == BRALATIX_ID.Variable_PersistentArray || id == BRALATIX_ID.Variable_PersistentArrayPtr)
            {
                varId = currentPersitentVariableCount + maxVolatileVariableCount;
                currentPersitentVariableCount++;
            }
            else
            {
                varId = currentVolatileVariableCount;
                currentVolatileVariableCount++;
            }

            return varId;
        }

        /// <summary>
        /// Walks from the root down nodeDeepth levels, following nodePath's child index at each
        /// level, and returns the node whose children are the candidates for the token at that
        /// depth. A -1 entry stays on the same node, an index past the end of a child list yields
        /// null, and a path shorter than nodeDeepth stops the walk early.
        /// </summary>
        private CmdInterpreterNode GetNode(List<int> nodePath, int nodeDeepth)
        {
            CmdInterpreterNode actNode = cmdList;

            for (int deepth = 0; deepth < nodeDeepth; ++deepth)
            {
                if (deepth >= nodePath.Count || actNode == null)
                {
                    break;
                }

                if (nodePath[deepth] != -1)
                {
                    if (actNode.next.Count > nodePath[deepth])
                    {
                        actNode = actNode.next[nodePath[deepth]];
                    }
                    else
                    {
                        actNode = null;
                    }
                }
            }

            return actNode;
        }

        /// <summary>
        /// First pass over a line. It matches the tokens against the command tree only to reach
        /// WorkTemplate, which records template definitions and bodies, and then validates a
        /// template call. Returns the called template's index, or -1 when the line is not a valid
        /// template call. It also appends the EventInfo at index 0 of lr.Events.
        /// </summary>
        public int PreProcessTemplate(ref LineResult lr)
        {
            int res = -1;
            bool found;
            int deepth;
            int i;
            CmdInterpreterNode node = null;
            int recursion = 0;
            List<int> nodePath = new List<int>();

            found = true;
            nodePath = new List<int>();
            lrStateNext = BRALATIX_State.None;
            lrStateAllowed = BRALATIX_State.None;
            node = cmdList;
            lr.Events.Add(new EventInfo());

            // Each token gets a path slot starting at child 0; an empty line stays found and skips
            // the search.
            if (lr.result.Count > 0)
            {
                found = false;

                for (i = 0; i < lr.result.Count; ++i)
                {
                    nodePath.Add(0);
                }
            }

            deepth = 0;

            // Depth-first search with backtracking. At each depth FindNode is asked for a child
            // matching the token id, given the slot's current index. When no child matches, the
            // previous depth moves on to its next sibling and all deeper slots reset to 0.
            while (!found && !lr.error)
            {
                // Unknown tokens and comments end the search without an error here; PreProcess1
                // reports unknown ones.
                if (lr.result[deepth].id == BRALATIX_ID.Unknown || lr.result[deepth].id == BRALATIX_ID.Comment)
                {
                    found = true;
                    nodePath[deepth] = -1;
                }
                else
                {
                    node = GetNode(nodePath, deepth);

                    if (node != null)
                    {
                        nodePath[deepth] = node.FindNode(lr.result[deepth].id, nodePath[deepth], true);
                    }
                    else
                    {
                        nodePath[deepth] = -1;
                    }

                    if (nodePath[deepth] == -1)
                    {
                        // Running out of options at the first token ends the search with no match
                        // and no message.
                        if (deepth == 0)
                        {
                            found = true;
                            nodePath[deepth] = -1;
                        }
                        else
                        {
                            deepth--;
                            nodePath[deepth] = nodePath[deepth] + 1;

                            for (i = deepth + 1; i < nodePath.Count; ++i)
                            {
                                nodePath[i] = 0;
                            }
                        }
                    }
                    else
                    {
                        deepth++;
                        // The search succeeds once every token has a matching node.
                        found = lr.result.Count <= deepth;
                    }
                }
            }

            node = cmdList;
            found = false;


            // With no tokens, WorkTemplate is called once and returns at once because the token
            // list is empty.
            if (nodePath.Count == 0)
            {
                WorkTemplate(ref lr, 0, recursion);
            }
            else
            {
                // WorkTemplate runs for each token slot in order; node stays at the root in this
                // loop, so each slot index is compared with the root's child count.
                for (i = 0; i < nodePath.Count && !found; ++i)
                {
                    if (node.next == null || node.next.Count <= nodePath[i])
                    {
                        found = true;
                    }
                    else
                    {
                        WorkTemplate(ref lr, i, recursion);
                    }
                }
            }

            // check teemplate call
            int params1 = 0;

            // A first token id in 5001..5999 marks a template call whose index in allTemplates is
            // that id minus 5001; a name and two brackets make at least three tokens.
            if (lr.result.Count >= 3 && (int)lr.result[0].id >= 5001 && (int)lr.result[0].id <= 5999)
            {
                // The call must read name ( p , p ... ): position 1 is the opening bracket, the
                // last position is the closing one, even positions are values and odd positions
                // are non-values. For T ( a , b ), positions 2 and 4 count as parameters, so
                // params1 becomes 2.
                for (i = 1; i < lr.result.Count && !lr.error; ++i)
                {
                    // Position 1 is tested on every pass, but the message names the token at the
                    // current position.
                    if (lr.result[1].id != BRALATIX_ID.Bracket_Open)
                    {
                        lr.outputLst.Add(lr.GetLine() + ": Unexpected keyword \"" + lr.result[i].strValue + "\"");
                        lr.error = true;
                    }

                    // The closing bracket is checked only at the last position and is not counted
                    // as a parameter.
                    if (i == lr.result.Count - 1)
                    {
                        if (lr.result[i].id != BRALATIX_ID.Bracket_Close)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Unexpected keyword \"" + lr.result[i].strValue + "\"");
                            lr.error = true;
                        }
                        continue;
                    }

                    if (i % 2 == 0)
                    {
                        if (lr.result[i].valueIndex == -1)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Unexpected keyword \"" + lr.result[i].strValue + "\"");
                            lr.error = true;
                        }
                        else
                        {
                            ++params1;
                        }
                    }
                    else
                    {
                        if (lr.result[i].valueIndex != -1)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Unexpected keyword \"" + lr.result[i].strValue + "\"");
                            lr.error = true;
                        }
                    }
                }

                res = (int)lr.result[0].id - 5001;

                // Fewer arguments than the template body's highest parameter number plus one is an
                // error; extra arguments are accepted.
                if (allTemplates.Count != 0 && params1 < allTemplates[res].templateParamCnt)
                {
                    lr.outputLst.Add(lr.GetLine() + ": Template \"" + allTemplates[res].name + "\" needs " + allTemplates[res].templateParamCnt.ToString() + " Parameters.");
                    lr.error = true;
                }

                // Any error, including one set by earlier steps on this line, makes the result -1.
                if (lr.error)
                {
                    res = -1;
                }
            }

            return res;
        }

        /// <summary>
        /// Main pass for lines outside template bodies. It matches the tokens to a command path,
        /// then for each matched node checks the state, sets the event id, and runs Work and
        /// SetData. Finally it writes the event text and advances the state. Lines marked
        /// Template_Inside by WorkTemplate are skipped entirely, so template bodies produce no
        /// events here.
        /// </summary>
        public void PreProcess1(ref LineResult lr)
        {
            int i;
            CmdInterpreterNode node = null;
            bool wasCmd = false;
            int recursion = 0;
            List<int> nodePath = new List<int>();

            bool found = true;
            // Holds the first mismatch seen, which is reported only if backtracking fails at the
            // first token; mismatches found on later branches are not kept.
            string errorState = "";
            nodePath = new List<int>();
            lrStateNext = BRALATIX_State.None;
            lrStateAllowed = BRALATIX_State.None;
            node = cmdList;

            if (lr.lineState != BRALATIX_State.Template_Inside)
            {
                if (lr.result.Count > 0)
                {
                    found = false;

                    for (i = 0; i < lr.result.Count; ++i)
                    {
                        nodePath.Add(0);
                    }
                }

                int deepth = 0;

                while (!found && !lr.error)
                {
                    // Unlike PreProcessTemplate, an unknown keyword is an error that stops the
                    // search.
                    if (lr.result[deepth].id == BRALATIX_ID.Unknown)
                    {
                        lr.outputLst.Add(lr.GetLine() + ": Unknown keyword \"" + lr.result[deepth].strValue + "\"");
                        nodePath[deepth] = -1;
                        lr.error = true;
                    }
                    else if (lr.result[deepth].id == BRALATIX_ID.Comment)
                    {
                        found = true;
                        nodePath[deepth] = -1;
                    }
                    else
                    {
                        node = GetNode(nodePath, deepth);

                        if (node != null)
                        {
                            nodePath[deepth] = node.FindNode(lr.result[deepth].id, nodePath[deepth], true);
                        }
                        else
                        {
                            nodePath[deepth] = -1;
                        }

                        if (nodePath[deepth] == -1)
                        {
                            if (errorState.Length == 0)
                            {
                                errorState = lr.GetLine() + ": Unexpected keyword \"" + lr.result[deepth].strValue + "\"";
                            }

                            if (deepth == 0)
                            {
                                lr.outputLst.Add(errorState);
                                lr.error = true;
                            }
                            else
                            {
                                deepth--;
                                nodePath[deepth] = nodePath[deepth] + 1;

                                for (i = deepth + 1; i < nodePath.Count; ++i)
                                {
                                    nodePath[i] = 0;
                                }
                            }
                        }
                        else
                        {
                            deepth++;
                            found = (lr.result.Count <= deepth);
                        }
                    }
                }
                node = cmdList;
                wasCmd = false;

                // A depth of 0 means nothing matched or the line starts with a comment, so no
                // command is processed.
                if (deepth != 0)
                {
                    // Replays the matched path from the root, handling each token with its node;
                    // slots set to -1, such as a trailing comment, are skipped.
                    for (i = 0; i < nodePath.Count && !lr.error; ++i)
                    {
                        if (node.next == null || node.next.Count <= nodePath[i])
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Incomplete command");
                            lr.error = true;
                        }
                        else
                        {
                            // Process action.
                            try
                            {
                                if (nodePath[i] != -1)
                                {
                                    node = node.next[nodePath[i]];
                                    // lr.allEventsIndex is set after Work, so a list declared by
                                    // this very token is already current when SetData suffixes
                                    // template variables.
                                    CheckState(ref lr, node, i);
                                    // Every token of the line targets the same event, index
                                    // recursion, which stays 0 here.
                                    lr.Events[recursion].SetEvent(node.value.eventId, node.value.id);
                                    Work(ref lr, node, i, recursion);
                                    lr.allEventsIndex = currentEventList;
                                    SetData(ref lr, node, i, recursion);
                                    // Records whether the last handled node still expects more
                                    // tokens.
                                    wasCmd = (node.next.Count != 0);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception while handling a node is only logged; the loop
                                // continues with the next token and lr.error is not set.
                                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, ex.ToString());
                            }
                        }
                    }
                }

                if (!lr.error)
                {
                    // A path that ends on a node with children means the line stopped before the
                    // command was complete.
                    if (wasCmd && node.next.Count != 0)
                    {
                        lr.outputLst.Add(lr.GetLine() + ": Incomplete command");
                        lr.error = true;
                    }
                }

                // Runs even after errors, so the parser state still moves on for the following
                // lines.
                WriteEventLine(ref lr);
            }
        }

        /// <summary>
        /// Second pass that turns names into numbers: jumps get the label's step position, list
        /// operations get the list's index, and the event text is rebuilt. A name is found only if
        /// the line that defines it has already been through PreProcess1. Lines with errors or
        /// inside templates are skipped; an unresolved name on one event adds an error, but the
        /// remaining events are still handled.
        /// </summary>
        public void PreProcess2(ref LineResult lr)
        {
            lrStateNext = BRALATIX_State.None;
            lrStateAllowed = BRALATIX_State.None;

            if (!lr.error)
            {
                if (lr.lineState != BRALATIX_State.Template_Inside)
                {
                    foreach (EventInfo info in lr.Events)
                    {
                        if (info.eventId != BRALATIX_EventId.None)
                        {
                            switch (info.eventId)
                            {
                                case BRALATIX_EventId.Jump:
                                    // Labels are searched only within this line's event list, so a
                                    // jump cannot reach another list.
                                    int lblindex = FindLabelList(info.value, lr.allEventsIndex);

                                    if (lblindex == -1)
                                    {
                                        lr.outputLst.Add(lr.GetLine() + ": Label \"" + info.value + "\" not found.");
                                        lr.error = true;
                                        break;
                                    }

                                    // The jump target is the label's eventline, the step index
                                    // recorded by AddLabel.
                                    info.eventData = (ulong)(allLabels[lblindex].eventline);
                                    BralatixEventInfoToString(info, (int)info.eventId);
                                    break;

                                case BRALATIX_EventId.StartEventList:
                                case BRALATIX_EventId.StopEventList:
                                case BRALATIX_EventId.ReStartEventList:
                                case BRALATIX_EventId.Break:
                                case BRALATIX_EventId.GoOn:
                                    int phlstIndex = FindEventList(info.value);

                                    if (phlstIndex == -1)
                                    {
                                        lr.outputLst.Add(lr.GetLine() + ": Eventlist \"" + info.value + "\" not found.");
                                        lr.error = true;
                                        break;
                                    }

                                    info.eventData = (ulong)phlstIndex;
                                    BralatixEventInfoToString(info, (int)info.eventId);
                                    break;

                                case BRALATIX_EventId.ReStartEventListNr:
                                    // The list number in eventData must index allEvents; it is
                                    // then emitted with ReStartEventList's step id.
                                    if ((int)info.eventData >= 0 && (int)info.eventData < allEvents.Count)
                                    {
                                        BralatixEventInfoToString(info, (int)BRALATIX_EventId.ReStartEventList);
                                    }
                                    else
                                    {
                                        lr.outputLst.Add(lr.GetLine() + ": Eventlist with number\"" + info.value + "\" not found.");
                                        lr.error = true;
                                    }
                                    break;

                                case BRALATIX_EventId.SetEventListId:
                                    string name = "";

                                    // Uses the first event list name token of the line; without
                                    // one, the event is left unchanged.
                                    foreach (LineResultEntry entry in lr.result)
                                    {
                                        if (entry.id == BRALATIX_ID.ValueEventListName)
                                        {
                                            name = entry.strValue;
                                            break;
                                        }
                                    }

                                    if (name.Length != 0)
                                    {
                                        int id = FindEventList(name);

                                        if (id == -1)
                                        {
                                            lr.outputLst.Add(lr.GetLine() + ": Eventlist \"" + name + "\" not found.");
                                            lr.error = true;
                                        }
                                        else
                                        {
                                            // Added rather than assigned, so bits that SetData
                                            // already packed are kept, e.g. 0x100 plus list 3
                                            // gives 0x103.
                                            info.eventData = info.eventData + (ulong)id;
                                            BralatixEventInfoToString(info, (int)BRALATIX_EventId.SetEventListId);
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first label that belongs to event list eventLstIndex and whose
        /// name matches without regard to case, or -1. Labels made outside any list carry -1 and
        /// match only a lookup with -1.
        /// </summary>
        public int FindLabelList(string name, int eventLstIndex)
        {
            int i;
            int lblindex = -1;

            for (i = 0; i < allLabels.Count && lblindex == -1; ++i)
            {
                if (eventLstIndex == allLabels[i].eventList)
                {
                    if (string.Compare(name, allLabels[i].name, true) == 0)
                    {
                        lblindex = i;
                    }
                }
            }

            return lblindex;
        }

        /// <summary>
        /// Returns the index of the first event list whose name matches without regard to case, or
        /// -1.
        /// </summary>
        private int FindEventList(string name)
        {
            int phlstIndex = -1;

            for (int i = 0; i < allEvents.Count && phlstIndex == -1; ++i)
            {
                if (string.Compare(name, allEvents[i].name, true) == 0)
                {
                    phlstIndex = i;
                }
            }

            return phlstIndex;
        }

        /// <summary>
        /// Returns the index of the first template whose name matches without regard to case, or
        /// -1.
        /// </summary>
        private int FindTemplateName(string name)
        {
            int tplstIndex = -1;

            for (int i = 0; i < allTemplates.Count && tplstIndex == -1; ++i)
            {
                if (string.Compare(name, allTemplates[i].name, true) == 0)
                {
                    tplstIndex = i;
                }
            }

            return tplstIndex;
        }

        /// <summary>
        /// Applies the side effects of one matched token: declaring event lists, building the
        /// if/else label scheme, registering labels and storing target names for PreProcess2. For
        /// if, else and endif using labels 1 and 2, the if jumps to 1, the else jumps to 2 and
        /// places 1 after its jump, and the endif places 2.
        /// </summary>
        public void Work(ref LineResult lr, CmdInterpreterNode node, int resultIndex, int eventInfoIndex)
        {
            int labelIndex;
            string prevLabelName;
            string labelName;
            BRALATIX_ID id = lr.result[resultIndex].id;

            switch (id)
            {
                case BRALATIX_ID.EventList_Name:
                    int index = FindEventList(lr.result[resultIndex].strValue);

                    if (index != -1)
                    {
                        lr.outputLst.Add(lr.GetLine() + ": Eventlist \"" + lr.result[resultIndex].strValue + "\" already exists in line " + allEvents[index].line.ToString() + ".");
                        lr.error = true;
                        return;
                    }

                    // Set before the entry is added, so it equals the new list's index; the stored
                    // line is 1-based.
                    currentEventList = allEvents.Count;
                    lr.allEventsIndex = allEvents.Count;
                    allEvents.Add(new EventEntry(lr.result[resultIndex].strValue, lr.lineNr + 1));
                    break;

                case BRALATIX_ID.Cmd_If:
                    // labelIndex is the position the new EventInfo takes, so the jump becomes an
                    // extra event after those already on the line.
                    labelIndex = lr.Events.Count;
                    temporaryLabelCnt++;
                    lastCond.Add(new CmdInterpreterCondition(BRALATIX_State.Cond_If, temporaryLabelCnt));
                    labelName = temporaryLabelPrefix + temporaryLabelCnt.ToString();
                    lr.Events.Add(new EventInfo());
                    lr.Events[labelIndex].value = labelName;
                    lr.Events[labelIndex].eventId = BRALATIX_EventId.Jump;
                    lr.Events[labelIndex].id = BRALATIX_ID.Jump_Label;
                    break;

                case BRALATIX_ID.Cmd_Else:
                    // An else is valid only when the innermost open block is an if that has no
                    // else yet.
                    if (lastCond.Count == 0 || lastCond[lastCond.Count - 1].state != BRALATIX_State.Cond_If)
                    {
                        lr.outputLst.Add(lr.GetLine() + ": No matching if found.");
                        lr.error = true;
                        break;
                    }

                    prevLabelName = temporaryLabelPrefix + lastCond[lastCond.Count - 1].index.ToString();
                    temporaryLabelCnt++;
                    labelName = temporaryLabelPrefix + temporaryLabelCnt.ToString();
                    lastCond.Add(new CmdInterpreterCondition(BRALATIX_State.Cond_Else, temporaryLabelCnt));
                    // The line's last event becomes the jump over the else branch.
                    labelIndex = lr.Events.Count - 1;
                    lr.Events[labelIndex].value = labelName;
                    lr.Events[labelIndex].eventId = BRALATIX_EventId.Jump;
                    lr.Events[labelIndex].id = BRALATIX_ID.Jump_Label;
                    labelIndex = lr.Events.Count;
                    lr.Events.Add(new EventInfo());
                    lr.Events[labelIndex].value = prevLabelName;
                    lr.Events[labelIndex].eventId = BRALATIX_EventId.NoOperation;
                    lr.Events[labelIndex].id = BRALATIX_ID.Cmd_Label;
                    prevLabelName += ":";
                    // The colon is appended because AddLabel strips the last character.
                    AddLabel(ref lr, prevLabelName, lr.lineNr);
                    break;

                case BRALATIX_ID.Cmd_EndList:
                    // Ending a list with open if/else blocks is an error, and the stack is cleared
                    // so the next list starts with no open blocks.
                    if (lastCond.Count != 0)
                    {
                        lr.outputLst.Add(lr.GetLine() + ": No endif for if/else found.");
                        lr.error = true;
                        lastCond.Clear();
                    }
                    break;

                case BRALATIX_ID.Cmd_EndIf:
                    if (lastCond.Count == 0)
                    {
                        lr.outputLst.Add(lr.GetLine() + ": No matching if/else found.");
                        lr.error = true;
                        break;
                    }

                    prevLabelName = temporaryLabelPrefix + lastCond[lastCond.Count - 1].index.ToString();
                    // The line's last event becomes the NoOperation that carries the block's
                    // closing label.
                    labelIndex = lr.Events.Count - 1;
                    lr.Events[labelIndex].value = prevLabelName;
                    lr.Events[labelIndex].eventId = BRALATIX_EventId.NoOperation;
                    lr.Events[labelIndex].id = BRALATIX_ID.Cmd_Label;
                    prevLabelName += ":";
                    AddLabel(ref lr, prevLabelName, lr.lineNr);

                    // An if with an else holds two stack entries, Cond_If below Cond_Else, and
                    // both are removed.
                    if (lastCond[lastCond.Count - 1].state == BRALATIX_State.Cond_Else)
                    {
                        lastCond.RemoveAt(lastCond.Count - 1);
                    }

                    lastCond.RemoveAt(lastCond.Count - 1);
                    break;

                case BRALATIX_ID.Cmd_Label:
                    // The label text is passed as written; AddLabel drops its last character.
                    AddLabel(ref lr, lr.result[resultIndex].strValue, lr.lineNr);
                    break;

                case BRALATIX_ID.EventList_Break:
                case BRALATIX_ID.EventList_GoOn:
                case BRALATIX_ID.EventList_ReStart:
                case BRALATIX_ID.EventList_Start:
                case BRALATIX_ID.EventList_Stop:
                case BRALATIX_ID.EventList_Wait:
                case BRALATIX_ID.Jump_Label:
                    // The target name is stored for PreProcess2, which replaces it with a label
                    // position or list index.
                    lr.Events[eventInfoIndex].value = lr.result[resultIndex].strValue;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Handles template definitions. While a template is open, each line is copied into that
        /// template's lineTemplate and marked Template_Inside, so PreProcess1 and PreProcess2 skip
        /// it. It also opens and closes templates, counts parameters, and rejects local variables
        /// inside templates and parameters outside them.
        /// </summary>
        public void WorkTemplate(ref LineResult lr, int resultIndex, int eventInfoIndex)
        {
            if (lr.result.Count > 0)
            {
                if (currentTemplateList != -1)
                {
                    LineResult res;

                    res = new LineResult();

                    if (lr.result[resultIndex].id != BRALATIX_ID.Cmd_EndTemplate)
                    {
                        // Only token 0 copies the line, so a line is stored once even though this
                        // runs for every token.
                        if (resultIndex == 0)
                        {
                            res.Set(lr);
                            res.lineInTemplate = res.lineNr;
                            allTemplates[currentTemplateList].lineTemplate.Add(res);
                        }
                    }

                    // Also set on the endtemplate line, which therefore produces no event either.
                    lr.lineState = BRALATIX_State.Template_Inside;
                }

                BRALATIX_ID id = lr.result[resultIndex].id;

                switch (id)
                {
                    case BRALATIX_ID.Variable_Global:
                    case BRALATIX_ID.Variable_GlobalArray:
                    case BRALATIX_ID.Variable_GlobalArrayPtr:
                    case BRALATIX_ID.Variable_LocalArrayPtr:
                    case BRALATIX_ID.Variable_Persistent:
                        break;

                    case BRALATIX_ID.Template_Name:
                        int tplindex = FindTemplateName(lr.result[resultIndex].strValue);
                        // The template's header line is marked too, so it produces no event.
                        lr.lineState = BRALATIX_State.Template_Inside;

                        if (tplindex != -1)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Template \"" + lr.result[resultIndex].strValue + "\" already exists in line " + allTemplates[tplindex].codeNameLine.ToString() + ".");
                            lr.error = true;
                            return;
                        }

                        currentTemplateList = allTemplates.Count;
                        lr.allTemplatesIndex = allEvents.Count;
                        // The stored line is 1-based; templateParamCnt starts at 0 and grows with
                        // the parameters used in the body.
                        allTemplates.Add(new TemplateEntry(lr.result[resultIndex].strValue, lr.lineNr + 1, 0u));
                        break;

                    case BRALATIX_ID.Cmd_EndTemplate:
                        if (currentTemplateList != -1)
                        {
                            currentTemplateList = -1;
                        }
                        break;

                    case BRALATIX_ID.Template_Variable:
                        if (lr.lineState == BRALATIX_State.Template_Inside)
                        {
                            break;
                        }

                        lr.outputLst.Add(lr.GetLine() + ": Template Variable \"" + lr.result[resultIndex].strValue + "\" not allowed outside a template.");
                        break;

                    case BRALATIX_ID.Template_Parameter:
                        if (lr.lineState != BRALATIX_State.Template_Inside)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Template Parameter \"" + lr.result[resultIndex].strValue + "\" not allowed outside a template.");
                            lr.error = true;
                            break;
                        }

                        if (currentTemplateList != -1)
                        {
                            // Parameter numbers are 0-based, so a body that uses parameter 2
                            // requires at least 3 arguments at each call.
                            allTemplates[currentTemplateList].templateParamCnt = Math.Max(allTemplates[currentTemplateList].templateParamCnt, (uint)(lr.result[resultIndex].value + 1));
                        }
                        break;

                    case BRALATIX_ID.Variable_Local:
                    case BRALATIX_ID.Variable_LocalArray:
                        if (lr.lineState == BRALATIX_State.Template_Inside)
                        {
                            lr.outputLst.Add(lr.GetLine() + ": Local Variable \"" + lr.result[resultIndex].strValue + "\" not allowed inside a template.");
                            lr.error = true;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Registers a label at the step position the next written event will take, eventWriteCnt +
        /// 1, in the current event list. After trimming, the last character is removed, e.g. "
        /// loop: " becomes loop. A one-character label is ignored, and a duplicate name within the
        /// same list is rejected.
        /// </summary>
        public void AddLabel(ref LineResult lr, string parLabel, int parLine)
        {
            int lblIndex;
            string label = parLabel;

            if (label.Length != 1)
            {
                label = label.Trim();
                label = label.Substring(0, label.Length - 1);
                lblIndex = FindLabelList(label, currentEventList);

                if (lblIndex != -1)
                {
                    lr.outputLst.Add("Line(" + ((parLine + 1).ToString()) + "): Label \"" + label + "\" already exists in line " + allLabels[lblIndex].line.ToString() + ".");
                    lr.error = true;
                    return;
                }

                lr.allLabelsIndex = allLabels.Count;
                allLabels.Add(new LabelEntry(label, parLine + 1, currentEventList, eventWriteCnt + 1));
            }
        }

        /// <summary>
        /// Only the first token's node sets the line's state rule: its stateAllowed and stateNext
        /// are kept for WriteEventLine. A mismatch with currentState is an error only when
        /// currentState is Fct_Outside or Fct_Inside; in other states nothing is reported.
        /// </summary>
        private void CheckState(ref LineResult lr, CmdInterpreterNode node, int index)
        {
            if (index == 0)
            {
                lrStateAllowed = node.value.stateAllowed;
                lrStateNext = node.value.stateNext;

                if (node.value.stateAllowed != currentState)
                {
                    switch (currentState)
                    {
                        case BRALATIX_State.Fct_Outside:
                            lr.outputLst.Add(lr.GetLine() + ": EventList declaration missing");
                            lr.error = true;
                            break;

                        case BRALATIX_State.Fct_Inside:
                            lr.outputLst.Add(lr.GetLine() + ": Invalid keyword inside EventList \"" + lr.result[index].strValue + "\"");
                            lr.error = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Renders the line's events and moves the parser state. Outside a list, a state-changing
        /// line opens list N with step id 4. Inside a list, a state-changing line closes the list
        /// with step id 5, and any other event with an event id becomes the next numbered step.
        /// Error-free lines without a state change keep the current state.
        /// </summary>
        private void WriteEventLine(ref LineResult lr)
        {
            if (!lr.error && lr.result.Count != 0)
            {
                foreach (EventInfo info in lr.Events)
                {
                    switch (currentState)
                    {
                        case BRALATIX_State.Fct_Outside:
                            // Step numbering and temporary label numbers restart for each list.
                            eventWriteCnt = -1;
                            temporaryLabelCnt = 0;

                            if (lrStateNext != BRALATIX_State.None)
                            {
                                if (lr.allEventsIndex != -1)
                                {
                                    info.eventXML = "<EL N=\"" + lr.allEventsIndex.ToString() + "\">";
                                    info.id = BRALATIX_ID.Cmd_EventList;
                                    info.bralatixStep.stepId = 4;
                                }
                            }
                            break;

                        case BRALATIX_State.Fct_Inside:
                            if (lrStateNext != BRALATIX_State.None)
                            {
                                info.eventXML = "</EL>";
                                info.id = BRALATIX_ID.Cmd_EndList;
                                info.bralatixStep.stepId = 5;
                            }
                            else if (info.eventId != BRALATIX_EventId.None)
                            {
                                // Counted before formatting, so eventWriteCnt holds this step's
                                // index and a label added afterwards points at the step after it.
                                eventWriteCnt++;
                                lr.allEventsIndex = currentEventList;
                                BralatixEventInfoToString(info, (int)info.eventId);
                            }
                            break;
                    }
                }
            }

            if (lr.result.Count != 0)
            {
                // After an error, the state still moves to the next state, or else to the allowed
                // one, so following lines are checked against the state this line would have set.
                if (lr.error)
                {
                    if (lrStateNext != BRALATIX_State.None)
                    {
                        currentState = lrStateNext;
                    }
                    else if (lrStateAllowed != BRALATIX_State.None)
                    {
                        currentState = lrStateAllowed;
                    }
                }
                else if (lrStateNext != BRALATIX_State.None)
                {
                    currentState = lrStateNext;
                }
            }

            // Leaving the list clears currentEventList, so labels declared outside any list get
            // -1.
            if (currentState == BRALATIX_State.Fct_Outside)
            {
                currentEventList = -1;
            }
        }

        /// <summary>
        /// Splits eventData into step fields and formats one line according to mode. Struct mode
        /// gives a { id, parameter, data } initializer, hex mode an S element with 0x values, and
        /// the default an S element in decimal. For example, id 7 with P=3 and D=255 gives &lt;S
        /// N="7" P="3" D="255" /&gt;.
        /// </summary>
        public void BralatixEventInfoToString(EventInfo parEventInfo, int parId)
        {
            UInt32 data32 = 0;
            UInt32 param32 = 0;

            // The low 32 bits of eventData become the data and the high 32 the parameter, so
            // 0x00000003000000FF gives P=3 and D=255. bralatixStep.parameter keeps only the low 16 bits
            // of param32, while the text forms print all 32.
            data32 = (UInt32)(parEventInfo.eventData & 0xffffffff);
            param32 = (UInt32)(parEventInfo.eventData >> 32 & 0xffffffff);
            parEventInfo.bralatixStep.stepId = (UInt16)parId;
            parEventInfo.bralatixStep.parameter = (UInt16)param32;
            parEventInfo.bralatixStep.data = data32;

            // StructItem is tested first, so it wins when both flags are set.
            if ((mode & BRALATIX_Mode.StructItem) == BRALATIX_Mode.StructItem)
            {
                parEventInfo.eventXML = "                                  { " + parId.ToString() + ", " + param32.ToString() + ", " + data32.ToString() + " },";
            }
            else if ((mode & BRALATIX_Mode.HexEventData) == BRALATIX_Mode.HexEventData)
            {
                parEventInfo.eventXML = "<S N=\"" + parId.ToString() + "\" P=\"0x" + param32.ToString("X") + "\" D=\"0x" + data32.ToString("X") + "\" />";
            }
            else
            {
                parEventInfo.eventXML = "<S N=\"" + parId.ToString() + "\" P=\"" + param32.ToString() + "\" D=\"" + data32.ToString() + "\" />";
            }
        }
    }
}
