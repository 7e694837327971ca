/*
 * Turns lines of source text into event lists. Each line is split into tokens with a keyword
 * regex, and the tokens then pass through several rounds of checks and rewriting before steps are
 * written out. Compile resets the shared Interpreter and Syntax, tokenizes every line into a
 * LineResult, and expands template calls in place. It then records array sizes, runs the
 * interpreter's first pass, places labels, checks variable limits, runs the second pass, and
 * finally builds the event lists, step text, dump and variable tables. The passes share state
 * through the interpreter's tables (arrays, templates, variables, labels) and through the
 * AnaylzeResult line list, so their order matters: array sizes are gathered from already expanded
 * template bodies, and labels are placed before the second interpreter pass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

using Common;

namespace Bralatix
{
    /// <summary>
    /// One instance can be reused for many Compile calls because each call starts with Reset. The
    /// count-limit properties below store nothing here and only forward to the interpreter, which
    /// the passes compare against.
    /// </summary>
    public class Compiler
    {
        /// -----------------------------------------------------------------------------
        ///  public   --------------------------------------------------------------
        /// -----------------------------------------------------------------------------
        public Syntax m_Syntax;
 
        /// <summary>
        /// Owns the per-compile tables filled by the passes (allArrays, allTemplates, allVariables,
        /// allLabels) and the current counters compared against the limits below.
        /// </summary>
        public Interpreter interpreter;
        /// <summary>
        /// Setting Mode also copies the value to the interpreter so both agree; writing the public
        /// mode field directly skips that copy.
        /// </summary>
        public BRALATIX_Mode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                interpreter.Mode = value;
            }
        }
        public BRALATIX_Mode mode;
        /// <summary>
        /// Rebuilt by ResetSyntax whenever the keyword list changes, including after each template
        /// definition met while tokenizing.
        /// </summary>
        public System.Text.RegularExpressions.Regex regEx;
        /// <summary>
        /// Compared with interpreter.currentVolatileVariableCount in DoPreProcessVariable;
        /// exceeding it adds a global error rather than a line error.
        /// </summary>
        public int MaxVolatileVariableCount
        {
            get
            {
                return this.interpreter.maxVolatileVariableCount;
            }
            set
            {
                this.interpreter.maxVolatileVariableCount = value;
            }
        }
        /// <summary>
        /// Compared with interpreter.currentPersitentVariableCount in DoPreProcessVariable,
        /// producing a global error when the code declares more.
        /// </summary>
        public int MaxPersitentVariableCount
        {
            get
            {
                return this.interpreter.maxPersitentVariableCount;
            }
            set
            {
                this.interpreter.maxPersitentVariableCount = value;
            }
        }
        /// <summary>
        /// Checked only after all lines are written in DoWriteEventList, against the number of
        /// Cmd_EventList events that carried XML.
        /// </summary>
        public int MaxEventListCount
        {
            get
            {
                return this.interpreter.maxEventListCount;
            }
            set
            {
                this.interpreter.maxEventListCount = value;
            }
        }
        /// <summary>
        /// Checked after writing, against every non-list event with XML, counted across all event
        /// lists together.
        /// </summary>
        public int MaxStepCount
        {
            get
            {
                return this.interpreter.maxStepCount;
            }
            set
            {
                this.interpreter.maxStepCount = value;
            }
        }

        /// -----------------------------------------------------------------------------
        ///  Construction / Destruction   ---------------------------------------------
        /// -----------------------------------------------------------------------------
        public Compiler()
        {
            m_Syntax = new Syntax();
            interpreter = new Interpreter();
            // Reset resets the interpreter and rebuilds the regex from m_Syntax, so both objects
            // must already exist when it runs.
            this.Reset();
        }

        /// <summary>
        /// Compile calls this before every run. It rebuilds the syntax with ClearList(true),
        /// whereas a template definition during tokenizing rebuilds with false.
        /// </summary>
        public void Reset()
        {
            this.interpreter.Reset();
            this.ResetSyntax(true);
        }
        /// <summary>
        /// Rebuilds the keyword list, compiles it into the single pattern string m_strKeywords and
        /// makes a new Regex from it. Tokens that AnalyzeLine produces afterwards use the new
        /// keywords.
        /// </summary>
        private void ResetSyntax(bool clear)
        {
            m_Syntax.ClearList(clear);
            m_Syntax.CreateList();
            m_Syntax.CompileKeywords();

            /// set the regEx
            this.regEx = null;
            // ExplicitCapture makes only named groups capture, so group numbers line up with the
            // keyword order that GetIDByIndex uses. IgnorePatternWhitespace means unescaped white
            // space inside the keyword pattern is ignored.
            this.regEx = new System.Text.RegularExpressions.Regex(m_Syntax.m_strKeywords,
                RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
        }

        /// -----------------------------------------------------------------------------
        ///  Analyze  -----------------------------------------------------------------
        /// -----------------------------------------------------------------------------
        public void AnalyzeLine(string line, ref LineResult result, bool filterTemplate)
        {
            // Fills result with one entry per regex match, in order, plus one Unknown entry for
            // any leftover text at the end of the line. Result.Reset does not clear result.result,
            // so this appends to any tokens already present.
            int i;
            string tmp;
            // groupindex is the zero-based number of the first capturing group, which m_Syntax
            // maps to a token id; -1 keeps the match as Unknown.
            int groupindex = -1;
            System.Text.RegularExpressions.Match tempMatch;
            int pos = 0;

            /// default line
            result.Reset();
            // An empty char array makes TrimEnd strip trailing white space, while leading spaces
            // stay in text.
            result.text = line.TrimEnd(new char[] { });

            /// filter the line based on the regex take all chars even unknown (illegal) chars
            for (tempMatch = this.regEx.Match(line); tempMatch.Success; tempMatch = tempMatch.NextMatch())
            {
                /// work around the empty match problem
                groupindex = -1;
                // Zero-length matches, or a pattern without groups, leave groupindex at -1. Such
                // matches are still added below as Unknown entries with length 0.
                if ((tempMatch.Value.Length > 0) && (tempMatch.Groups.Count > 1))
                {
                    // Group 0 is the whole match, so the search starts at 1 and the first group
                    // with a capture wins. If group 3 captured, groupindex becomes 2.
                    for (i = 1; i < tempMatch.Groups.Count; i++)
                    {
                        if (tempMatch.Groups[i].Captures.Count > 0)
                        {
                            groupindex = i - 1;
                            break;
                        }
                    }
                }

                BRALATIX_ID id = BRALATIX_ID.Unknown;
                int value = 0;
                bool validvalue = false;
                if (groupindex != -1)
                {
                    // GetValue decides whether the token carries a value. Plain keywords fall to
                    // its default branch and return false.
                    id = this.m_Syntax.GetIDByIndex(groupindex);
                    validvalue = this.GetValue(id, tempMatch.Value, ref value);

                    // valueCnt counts valued tokens on this line. For a line with a keyword
                    // followed by a decimal and a hex value, the decimal gets valueIndex 0 and the
                    // hex value gets 1, and template argument matching relies on this ordinal.
                    result.valueCnt += (validvalue) ? 1 : 0;
                }

                // Every match is kept, even Unknown ones, which store value 0 and valueIndex -1.
                result.Add(tempMatch.Value, tempMatch.Index, tempMatch.Length, value, id, (validvalue) ? result.valueCnt - 1 : -1);

                /// save last position
                pos = tempMatch.Index + tempMatch.Length;
            }

            /// take all trailing text, as line because of unknown chars
            if (pos != line.Length)
            {
                /// rest of the line without known command e.g. text ect.
                tmp = line.Substring(pos, line.Length - pos);
                // Only text after the last match is collected here. If nothing matched, pos is
                // still 0 and the whole line becomes one Unknown entry.
                tmp = tmp.Trim();
                if (tmp.Length != 0)
                {
                    // The trimmed text is stored, but start and length still describe the
                    // untrimmed remainder of the line.
                    result.Add(tmp, pos, line.Length - pos, 0, BRALATIX_ID.Unknown, -1);
                }
            }

            /// check for a template 
            if (result.result.Count > 1)
            {
                // A line whose first token is Cmd_Template and that has a second token defines a
                // template; one token alone is ignored.
                if (result.result[0].id == BRALATIX_ID.Cmd_Template)
                {
                    // The second token's text becomes a new keyword.
                    this.m_Syntax.AddTemplate(BRALATIX_Type.Template, BRALATIX_ID.Cmd_Template, result.result[1].strValue, true);
                    // The pattern is rebuilt immediately, so only lines tokenized after this one
                    // see the template name as a keyword; earlier lines already hold their tokens.
                    this.ResetSyntax(false);
                }
            }
        }

        /// <summary>
        /// Converts a token's text into parValue according to its id. It returns true for every
        /// listed id, even those that leave the value at 0 (variables), and false for the default
        /// branch, which covers plain keywords.
        /// </summary>
        private bool GetValue(BRALATIX_ID parId, string parStrValue, ref int parIntValue)
        {
            bool success = true;
            parIntValue = 0;
            string strtmp;

            switch (parId)
            {
                case BRALATIX_ID.Value_Decimal:
                    // Throws on non-numeric text or values outside the int range; DoAnalyse
                    // catches this and marks the line as an error.
                    parIntValue = int.Parse(parStrValue);
                    break;
                case BRALATIX_ID.Value_Port:
                    // The first five characters are skipped and the next letter is taken as an
                    // offset from 'A'; after ToUpper a 'c' gives 2.
                    strtmp = parStrValue.Substring(5);
                    strtmp = strtmp.ToUpper();
                    parIntValue = strtmp[0] - 'A';
                    break;
                case BRALATIX_ID.Value_Hex:
                    strtmp = parStrValue.Substring(2);
                    // The two leading characters are skipped and the rest is read as hexadecimal,
                    // so a remainder of "1F" gives 31.
                    parIntValue = int.Parse(strtmp, NumberStyles.HexNumber);
                    break;
                // The Level ids map to fixed numbers, shown in the comments beside each case.
                case BRALATIX_ID.Value_Level: /// 0 is current value
                    parIntValue = 0;
                    break;
                case BRALATIX_ID.Value_LevelMax: /// 2
                    parIntValue = 2;
                    break;
                case BRALATIX_ID.Value_LevelPowerOn: /// 3
                    parIntValue = 3;
                    break;
                case BRALATIX_ID.Value_LevelFailure: /// 4
                    parIntValue = 4;
                    break;
                case BRALATIX_ID.Value_LevelPhysMin: /// 5
                    parIntValue = 5;
                    break;
                case BRALATIX_ID.Value_SceneX:
                case BRALATIX_ID.Value_SceneXX: /// 16 Start Scene X / XX
                    try
                    {
                        // Six leading characters are skipped and the rest parsed as a number plus
                        // 16, so a remainder of "5" gives 21. If parsing throws, the exception is
                        // swallowed, the value stays 0 and success stays true.
                        strtmp = parStrValue.Substring(6);
                        strtmp = strtmp.ToUpper();
                        parIntValue = int.Parse(strtmp);
                        parIntValue = parIntValue + 16;
                    }
                    catch
                    {

                    }
                    break;
                case BRALATIX_ID.Value_FadeRate: /// 22
                    parIntValue = 22;
                    break;
                case BRALATIX_ID.Value_FadeTime: /// 23
                    parIntValue = 23;
                    break;
                case BRALATIX_ID.Value_Status: /// 26
                    parIntValue = 26;
                    break;
                case BRALATIX_ID.Value_Dtr: /// 27
                    parIntValue = 27;
                    break;
                case BRALATIX_ID.Value_Group: /// 24 + X -> start of group id
                    try
                    {
                        strtmp = parStrValue.Substring(6);
                        strtmp = strtmp.ToUpper();
                        parIntValue = int.Parse(strtmp);
                        // Same scheme as the scene values with an offset of 24, so a remainder of
                        // "0" gives 24; a failed parse again leaves 0 with success true.
                        parIntValue = parIntValue + 24;
                    }
                    catch
                    {

                    }
                    break;
                case BRALATIX_ID.Value_Binary:
                    // Index 0 is skipped as a prefix and each later character is shifted in as one
                    // bit. For a remainder "101" the value goes 1, 2, 5. Any character int.Parse
                    // rejects throws to the caller.
                    for (int i = 1; i < parStrValue.Length; i++)
                    {
                        strtmp = parStrValue.Substring(i, 1);
                        parIntValue = parIntValue << 1;
                        parIntValue = parIntValue + int.Parse(strtmp);
                    }
                    break;

                case BRALATIX_ID.Template_Parameter:
                    // Seven leading characters are skipped and the rest is the parameter number.
                    // DoPreProcessTemplate matches this number against an argument's valueIndex.
                    strtmp = parStrValue.Substring(7);
                    parIntValue = int.Parse(strtmp);
                    break;
                case BRALATIX_ID.Template_ParameterArray:
                case BRALATIX_ID.Template_ParameterArrayPtr:
                    {
                        int pos = parStrValue.IndexOf('[');
                        // The parameter number sits between the seven-character prefix and '['. A
                        // token with no '[' gives a negative length, and Substring throws.
                        strtmp = parStrValue.Substring(7, pos - 7);
                        parIntValue = int.Parse(strtmp);
                        break;
                    }
                // Template and plain variable tokens count as valued tokens but keep 0. Their
                // names and indexes are read later from strValue.
                case BRALATIX_ID.Template_Variable: /// @varname
                    break;
                case BRALATIX_ID.Template_VariableArray: /// @varname[idx]
                    break;
                case BRALATIX_ID.Template_VariableArrayPtr: /// @varnameptr[idx]
                    break;
                case BRALATIX_ID.Variable_Global: /// glovarname
                case BRALATIX_ID.Variable_GlobalArray: /// glovarname[idx]
                case BRALATIX_ID.Variable_GlobalArrayPtr: /// glovarnameptr[idx]

                case BRALATIX_ID.Variable_Local: /// locvarname
                case BRALATIX_ID.Variable_LocalArray: /// locvarname[idx]
                case BRALATIX_ID.Variable_LocalArrayPtr: /// locvarnameptr[idx]

                case BRALATIX_ID.Variable_Persistent: /// persvarname
                case BRALATIX_ID.Variable_PersistentArray: /// persvarname[idx]
                case BRALATIX_ID.Variable_PersistentArrayPtr: /// persvarnameptr[idx]
                    break;
                // Any id not listed, which includes plain keywords, reports no value.
                default:
                    success = false;
                    break;
            }

            // Ids from 3000 to 3499 get their offset from 3000 as value, whatever branch ran
            // above. The success flag is not changed, so an unlisted id such as 3012 gets value 12
            // but still returns false.
            if (((int)parId >= 3000) && ((int)parId < 3500))
            {
                parIntValue = ((int)parId - 3000);
            }


            return success;
        }

        /// -----------------------------------------------------------------------------
        ///  Compile BRALATIX
        /// -----------------------------------------------------------------------------
        public bool Compile(string[] parText, BralatixData parBralatixData, ref string parEventLst, ref string parOutput, ref string  parDump)
        {
            AnaylzeResult analyze = new AnaylzeResult();

            // A fresh AnaylzeResult is made for callers that do not need the analysis; it is
            // dropped after the call.
            return this.Compile(parText, ref analyze, parBralatixData, ref parEventLst, ref parOutput, ref parDump);
        }

        public bool Compile(string[] parText, ref AnaylzeResult parAnalyze, BralatixData parBralatixData, ref string parEventLst, ref string parOutput, ref string  parDump)
        {
            // Returns true on success. This is the opposite of DoWriteEventList, which returns
            // true on error.
            bool error = false;
            try
            {
                parOutput = "";
                parEventLst = "";
                parDump = "";
                // Earlier results in the caller's strings and event list container are discarded
                // before compiling.
                parBralatixData.ClearEventList();


                // Interpreter tables and syntax from a previous compile, including template
                // keywords, are cleared here. parAnalyze itself is not reset, so it should be a
                // new instance; otherwise lines and counters are appended to its old contents.
                this.Reset();

                // Template expansion runs before the array pass so that array uses inside template
                // bodies are sized with the substituted argument names. Labels are placed before
                // DoPreProcess2 runs.
                this.DoAnalyse(parText, ref parAnalyze);
                this.DoPreProcessTemplate(ref parAnalyze);
                this.DoPreProcessArray(ref parAnalyze);
                this.DoPreProcess1(ref parAnalyze);
                this.DoPreProcessLabel(ref parAnalyze);
                this.DoPreProcessVariable(ref parAnalyze);
                this.DoPreProcess2(ref parAnalyze);
                error = this.DoWriteEventList(ref parAnalyze, ref parBralatixData, ref parEventLst, ref parOutput, ref parDump);
            }
            catch (Exception exp)
            {
               // Only exceptions that escape the per-line handlers reach here, and the message
               // replaces everything written to parOutput so far.
               parOutput = errorOut.ToString(exp);
                error = true;
            }

            // Runs even after an exception, so the interpreter gets the counts as far as
            // DoWriteEventList had got.
            this.interpreter.currentEventListCount = parAnalyze.nrEventLists;
            this.interpreter.currentStepCount = parAnalyze.nrSteps;

            return (error == false);
        }

        /// <summary>
        /// Makes exactly one LineResult per input line, in order, with lineNr set to the zero-based
        /// array index; GetLine shows it plus one.
        /// </summary>
        public void DoAnalyse(string[] text, ref AnaylzeResult analyze)
        {
            LineResult tmp = null;

            /// tokenize all lines
            for (int i = 0; i < text.Length; i++)
            {
                // A line that fails to tokenize is still added, carrying an error and a message,
                // so list positions keep matching the input lines.
                try
                {
                    tmp = new LineResult();
                    tmp.Reset();
                    tmp.lineNr = i; /// save the line position
                    this.AnalyzeLine(text[i], ref tmp, true);
                }
                catch (Exception exp)
                {
                    if (tmp != null)
                    {
                        tmp.error = true;
                        tmp.outputLst.Add(tmp.GetLine() + ": " + errorOut.ToString(exp));
                    }
                }

                // Every line is added, whether it tokenized or not.
                analyze.line.Add(tmp);
            }
        }
        /// <summary>
        /// Splits every array-type token of the form name[index] and stores the lowercased name and
        /// the index in the entry. Each array in interpreter.allArrays is grown to the largest
        /// index seen plus one.
        /// </summary>
        public void DoPreProcessArray(ref AnaylzeResult analyze)
        {
            // The outer catch swallows any unexpected failure, so the pass ends silently for the
            // remaining lines.
            try
            {
                LineResult line;
            for (int lineIdx = 0; lineIdx < analyze.line.Count; lineIdx++)
                {
                    line = analyze.line[lineIdx];
                    if (line.result.Count == 0)
                    {
                        continue;
                    }
                    for (int resultValueIdx = 0; resultValueIdx < line.result.Count; resultValueIdx++)
                    {
                        // Only the eight array and array-pointer ids listed here are handled;
                        // tokens with both brackets missing or only one present are skipped
                        // without an error.
                        if ((line.result[resultValueIdx].id == BRALATIX_ID.Variable_GlobalArray
                            || line.result[resultValueIdx].id == BRALATIX_ID.Variable_GlobalArrayPtr
                            || line.result[resultValueIdx].id == BRALATIX_ID.Variable_PersistentArray
                            || line.result[resultValueIdx].id == BRALATIX_ID.Variable_PersistentArrayPtr
                            || line.result[resultValueIdx].id == BRALATIX_ID.Template_VariableArray
                            || line.result[resultValueIdx].id == BRALATIX_ID.Template_VariableArrayPtr
                            || line.result[resultValueIdx].id == BRALATIX_ID.Variable_LocalArray
                            || line.result[resultValueIdx].id == BRALATIX_ID.Variable_LocalArrayPtr))
                        {
                            int startIndex = line.result[resultValueIdx].strValue.IndexOf('[');
                            int endIndex = line.result[resultValueIdx].strValue.IndexOf(']');
                            if (endIndex != -1 && startIndex != -1)
                            {
                                try
                                {
                                    /// calculate variable name by cut off array index
                                    String tmp = line.result[resultValueIdx].strValue.Substring(0, startIndex);
                                    // Names are lowercased, so different spellings of case share
                                    // one array entry.
                                    String name = tmp.ToLower();

                                    /// calculate the array index
                                    tmp = line.result[resultValueIdx].strValue.Substring(startIndex + 1, endIndex - startIndex - 1);
                                    int size = 0;
                                    // Empty brackets count as index 0, which gives a size of 1.
                                    if (tmp.Length != 0)
                                    {
                                        size = int.Parse(tmp);
                                    }

                                    /// save the info in to LineResult
                                    line.result[resultValueIdx].arrayIndex = size;
                                    line.result[resultValueIdx].arrayName = name;

                                    /// check if a with the same name already exist
                                    if (this.interpreter.allArrays.ContainsKey(name))
                                    {
                                        /// get the already existing array
                                        ArrayEntry entry = this.interpreter.allArrays[name];
                                        // Sizes only grow: a[3] followed by a[7] makes the size 8,
                                        // and a later a[2] leaves it at 8. The array keeps the
                                        // token id of its first occurrence.
                                        if (entry.size < size + 1)
                                        {
                                            entry.size = size + 1; // +1 because indexing starts with 0
                                        }
                                    }
                                    else
                                    {
                                        /// create a new array
                                        ArrayEntry entry = new ArrayEntry(name, line.result[resultValueIdx].id, size + 1); // +1 because indexing starts with 0
                                        this.interpreter.allArrays.Add(name, entry);
                                    }
                                }
                                catch
                                {
                                    // A non-numeric index makes int.Parse throw, and the token
                                    // keeps its default arrayIndex -1 and arrayName "" from
                                    // construction.
                                    line.outputLst.Add(line.GetLine() + ": Variable (" + line.result[resultValueIdx].strValue + ") with invalid index.");
                                    line.error = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Replaces each template call line with copies of the template's stored lines, after
        /// putting the call's arguments in place of the parameter tokens.
        /// interpreter.PreProcessTemplate returns the index of the called template in allTemplates,
        /// or -1 when the line is no call.
        /// </summary>
        public void DoPreProcessTemplate(ref AnaylzeResult analyze)
        {
            // templateId is the list position of the call line being expanded, which is removed
            // once its copies are inserted.
            int templateId = -1;
            int createTemplatesCnt = -1;
            LineResult line;

            try
            {
                /// create the templates with parameter
                templateId = -1;
            // analyze.line.Count is read on each pass, so the inserts and removals made in the
            // loop are taken into account.
            for (int lineIdx = 0; lineIdx < analyze.line.Count; lineIdx++)
                {
                    line = analyze.line[lineIdx];
                    if ((createTemplatesCnt = this.interpreter.PreProcessTemplate(ref line)) != -1)
                    {
                        templateId = lineIdx;
                        /// create the templates with parameter
                        {
                            LineResult tmpline;
                            for (int i = 0; i < this.interpreter.allTemplates[createTemplatesCnt].lineTemplate.Count; i++)
                            {
                                tmpline = new LineResult();
                                // Set makes new entry and event objects, so editing this copy does
                                // not change the stored template line.
                                tmpline.Set(this.interpreter.allTemplates[createTemplatesCnt].lineTemplate[i]);

                                // Tokens other than the three parameter ids are copied unchanged.
                                for (int k = 0; k < tmpline.result.Count; k++)
                                {
                                    /// check if this is a parameter
                                    if ((tmpline.result[k].id == BRALATIX_ID.Template_Parameter) || (tmpline.result[k].id == BRALATIX_ID.Template_ParameterArray) || (tmpline.result[k].id == BRALATIX_ID.Template_ParameterArrayPtr))
                                    {
                                        for (int l = 0; l < line.result.Count; l++)
                                        {
                                            // The parameter number stored in the template token's
                                            // value picks the call token with that valueIndex.
                                            // Parameter 1 takes the second valued token of the
                                            // call line.
                                            if (line.result[l].valueIndex == tmpline.result[k].value)
                                            {
                                                // Array parameters take only the argument's array
                                                // name and keep the index text written in the
                                                // template.
                                                if (tmpline.result[k].id == BRALATIX_ID.Template_ParameterArray || tmpline.result[k].id == BRALATIX_ID.Template_ParameterArrayPtr)
                                                {
                                                    string str_Name;
                                                    string str_Index;

                                                    int end;

                                                    // An array parameter needs one of the three
                                                    // *ArrayPtr argument kinds. Otherwise an error is
                                                    // recorded and the parameter token is left as it is.
                                                    if (line.result[l].id != BRALATIX_ID.Variable_GlobalArrayPtr && line.result[l].id != BRALATIX_ID.Variable_PersistentArrayPtr && line.result[l].id != BRALATIX_ID.Variable_LocalArrayPtr)
                                                    {
                                                        tmpline.outputLst.Add(line.GetLine() + ": " + "Template \"" + this.interpreter.allTemplates[createTemplatesCnt].name + "\" Parameter " + line.result[l].valueIndex.ToString() + " should be an array.");
                                                        tmpline.error = true;
                                                        break;
                                                    }
                                                    tmpline.result[k].length = line.result[l].length;
                                                    tmpline.result[k].value = line.result[l].value;
                                                    // The argument's name up to '[' is joined to the
                                                    // template's suffix from '['. An argument "buf[]"
                                                    // and a template token ending in "[3]" give
                                                    // "buf[3]".
                                                    end = tmpline.result[k].strValue.IndexOf('[');
                                                    str_Index = tmpline.result[k].strValue.Substring(end);

                                                    end = line.result[l].strValue.IndexOf('[');
                                                    str_Name = line.result[l].strValue.Substring(0, end);

                                                    tmpline.result[k].strValue = str_Name + str_Index;

                                                    // ParameterArray turns the pointer kind into the
                                                    // plain array kind of the same storage class.
                                                    // ParameterArrayPtr keeps the pointer kind.
                                                    if (tmpline.result[k].id == BRALATIX_ID.Template_ParameterArray)
                                                    {
                                                        switch (line.result[l].id)
                                                        {
                                                            case BRALATIX_ID.Variable_GlobalArrayPtr:
                                                                {
                                                                    tmpline.result[k].id = BRALATIX_ID.Variable_GlobalArray;
                                                                    break;
                                                                }
                                                            case BRALATIX_ID.Variable_PersistentArrayPtr:
                                                                {
                                                                    tmpline.result[k].id = BRALATIX_ID.Variable_PersistentArray;
                                                                    break;
                                                                }
                                                            case BRALATIX_ID.Variable_LocalArrayPtr:
                                                                {
                                                                    tmpline.result[k].id = BRALATIX_ID.Variable_LocalArray;
                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        tmpline.result[k].id = line.result[l].id;
                                                    }


                                                    break;
                                                }



                                                /// derived array varaiable not valid
                                                if ((line.result[l].id == BRALATIX_ID.Variable_GlobalArrayPtr) || (line.result[l].id == BRALATIX_ID.Variable_PersistentArrayPtr) || (line.result[l].id == BRALATIX_ID.Variable_LocalArrayPtr))
                                                {
                                                    // A scalar parameter given a pointer array records
                                                    // an error, but the substitution below still
                                                    // happens.
                                                    tmpline.outputLst.Add(line.GetLine() + ": " + "Template \"" + this.interpreter.allTemplates[createTemplatesCnt].name + "\" Parameter " + line.result[l].valueIndex.ToString() + " may not be an array.");
                                                    tmpline.error = true;
                                                }

                                                // A scalar parameter takes the whole argument token:
                                                // id, text, length and value.
                                                tmpline.result[k].id = line.result[l].id;
                                                tmpline.result[k].length = line.result[l].length;
                                                tmpline.result[k].strValue = line.result[l].strValue;
                                                tmpline.result[k].value = line.result[l].value;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Every expanded line takes the call's lineNr, so messages point
                                // at the call; lineInTemplate comes from the stored template line.
                                tmpline.lineNr = analyze.line[templateId].lineNr;
                                analyze.line.Insert(lineIdx + 1, tmpline);
                                // Moving lineIdx past each inserted copy means the outer loop does
                                // not revisit the inserted lines.
                                lineIdx++; // increment loop var because the template is inserted after the template command
                            }


                        }

                        if (templateId != -1)
                        {
                            // Removing the call line shifts the copies down by one. The decrement
                            // then leaves lineIdx on the last copy, so the outer loop continues
                            // with the next original line.
                            analyze.line.RemoveAt(templateId);
                            if (lineIdx != 0)
                            {
                                lineIdx--; // begun of new template
                            }
                        }
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs interpreter.PreProcess1 on each line in order. One line's exception is recorded on
        /// that line and does not stop the pass.
        /// </summary>
        public void DoPreProcess1(ref AnaylzeResult analyze)
        {
            LineResult line;
            /// do the first pre processing sequence
            line = null;
            for (int i = 0; i < analyze.line.Count; i++)
            {
                try
                {
                    line = analyze.line[i];
                    this.interpreter.PreProcess1(ref line);
                }
                catch (Exception exp)
                {
                    if (line != null)
                    {
                        line.error = true;
                        line.outputLst.Add(line.GetLine() + ": " + errorOut.ToString(exp));
                    }
                }
            }

            /// check for oppend fct
            if (analyze.line.Count != 0)
            {
                // After the last line the interpreter must be back outside any event list. If not,
                // the error is put on the last line; an empty input is never checked.
                if (this.interpreter.currentState != BRALATIX_State.Fct_Outside)
                {
                    int lineNr = analyze.line.Count - 1;
                    line = analyze.line[lineNr];
                    line.outputLst.Add(line.GetLine() + ": Eventlist not closed.");
                    line.error = true;
                }

            }
        }
        /// <summary>
        /// Records, for each label found in interpreter.allLabels, its position among the events of
        /// the event list it appears in.
        /// </summary>
        public void DoPreProcessLabel(ref AnaylzeResult analyze)
        {
            LineResult line;
            /// update label info
            line = null;
            // eLine counts positions since the latest Cmd_EventList and is not reset by lines that
            // are skipped.
            int eLine = 0;
            for (int i = 0; i < analyze.line.Count; i++)
            {
                try
                {
                    line = analyze.line[i];
                    // Lines inside a template definition are not placed; their expanded copies
                    // are.
                    if (line.lineState == BRALATIX_State.Template_Inside)
                    {
                        continue;
                    }

                    int intId;
                    for (int k = 0; k < line.Events.Count; k++)
                    {
                        switch (line.Events[k].id)
                        {
                            case BRALATIX_ID.Cmd_Label:
                                // A label that FindLabelList cannot find is not stored but still
                                // takes a position.
                                intId = this.interpreter.FindLabelList(line.Events[k].value, line.allEventsIndex);
                                if (intId != -1)
                                {
                                    this.interpreter.allLabels[intId].eventline = eLine;
                                }
                                // A label takes a position of its own. For EventList, step, Label,
                                // step, the label gets 1 and the second step is at 2.
                                eLine++;
                                break;
                            case BRALATIX_ID.Cmd_EventList:
                                eLine = 0;
                                break;
                            default:
                                // Only events with an event id advance the count; events with None
                                // do not.
                                if (line.Events[k].eventId != BRALATIX_EventId.None)
                                {
                                    eLine++;
                                }
                                break;
                        }
                    }
                }
                catch (Exception exp)
                {
                    if (line != null)
                    {
                        line.error = true;
                        line.outputLst.Add(line.GetLine() + ": " + errorOut.ToString(exp));
                    }
                }
            }
        }
        /// <summary>
        /// Runs interpreter.PreProcess2 on each line. By now labels have their eventline values and
        /// the variable checks have run.
        /// </summary>
        public void DoPreProcess2(ref AnaylzeResult analyze)
        {
            LineResult line;
            /// do the second pre processing sequence
            line = null;
            for (int i = 0; i < analyze.line.Count; i++)
            {
                try
                {
                    line = analyze.line[i];
                    this.interpreter.PreProcess2(ref line);
                }
                catch (Exception exp)
                {
                    if (line != null)
                    {
                        line.error = true;
                        line.outputLst.Add(line.GetLine() + ": " + errorOut.ToString(exp));
                    }
                }
            }
        }

        /// <summary>
        /// Adds global errors when the variable counts collected by the earlier passes exceed the
        /// configured limits. Only if neither limit is exceeded does it check that each local
        /// variable stays within one event list.
        /// </summary>
        public void DoPreProcessVariable(ref AnaylzeResult analyze)
        {
            /// check for errors in
            /// - to many persitent variables
            /// - to many volatile variables
            if (this.MaxPersitentVariableCount < this.interpreter.currentPersitentVariableCount)
            {
                // These are global errors, reported with no line position.
                analyze.errorGlobal = true;
                analyze.outputLstGlobal.Add("Too many persitent variables! Maximum: " + this.MaxPersitentVariableCount.ToString() + " Code: " + this.interpreter.currentPersitentVariableCount.ToString());
            }

            if (this.MaxVolatileVariableCount < this.interpreter.currentVolatileVariableCount)
            {
                analyze.errorGlobal = true;
                analyze.outputLstGlobal.Add("Too many volatile variables! Maximum: " + this.MaxVolatileVariableCount.ToString() + " Code: " + this.interpreter.currentVolatileVariableCount.ToString());
            }

            bool localCheck = false;
            string varUsingLine;
            int  varUsingEventlist;
            // The local variable check is skipped when a limit error has already been found.
            if (analyze.errorGlobal == false)
            {
                /// check locals used in more than one event list
                foreach (KeyValuePair<string, VariableEntry> kvp in this.interpreter.allVariables)
                {
                    varUsingLine = "";
                    varUsingEventlist = -1;
                    localCheck = false;
                    // Only Variable_Local and Variable_LocalArray entries are checked;
                    // LocalArrayPtr entries are not.
                    if ((kvp.Value.id == BRALATIX_ID.Variable_Local) || (kvp.Value.id == BRALATIX_ID.Variable_LocalArray))
                    {
                        foreach (VariableEntryUse use in kvp.Value.use)
                        {
                            // The first use fixes the reference event list, and later uses are
                            // compared against it.
                            if (varUsingEventlist == -1)
                            {
                                varUsingLine = use.lineNr.ToString();
                                varUsingEventlist = use.eventList;
                            }
                            else
                            {
                                varUsingLine += "," + use.lineNr.ToString(); /// this for error output
                                if (varUsingEventlist != use.eventList)
                                {
                                    localCheck = true;
                                }
                            }
                        }
                    }

                    if (localCheck)
                    {
                        analyze.errorGlobal = true;
                        analyze.outputLstGlobal.Add(varUsingLine + ": Local variable \"" + kvp.Value.nameFull + "\" is used in more than one EventList.");
                    }
                }
            }
        }

        /// <summary>
        /// Walks every line and copies its messages into output. Events with non-empty eventXML
        /// build Bralatix_EventList objects in parBralatixData and event text in eventLst; after
        /// that come the limit checks, the dump and the variable tables. Returns true when any line
        /// or global error exists.
        /// </summary>
        public bool DoWriteEventList(ref AnaylzeResult analyze, ref  BralatixData parBralatixData, ref string eventLst, ref string output, ref string  dump)
        {
            LineResult line;

            /// write the xml
            line = null;
            bool error = false;
            // Holds the event list currently being filled. It stays set after Cmd_EndList until
            // the next Cmd_EventList replaces it.
            Bralatix_EventList newEventList = null;
            // Step numbers restart at 0 for each event list.
            ushort xmlEventListStepCount = 0;
            for (int i = 0; i < analyze.line.Count; i++)
            {
                try
                {
                    line = analyze.line[i];

                    // A line's messages are copied before its events are handled, so messages
                    // added to outputLst later in this loop do not reach output here.
                    foreach (string outLine in line.outputLst)
                    {
                        if (outLine.Length != 0)
                        {
                            output = output + outLine;
                            output = output + System.Environment.NewLine; // add a new line
                        }
                    }

                    foreach (EventInfo e in line.Events)
                    {
                        // Events without XML are skipped entirely; they neither count as steps nor
                        // appear in eventLst.
                        if ((e.eventXML != null) && (e.eventXML.Length != 0))
                        {
                            switch (e.id)
                            {
                                case BRALATIX_ID.Cmd_EventList:
                                    // The second space-separated word of the line becomes the list
                                    // name; a line with one word gives an unnamed list.
                                    string[] str = line.text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                    if (str != null && str.Length >= 2)
                                    {
                                        // Lists are numbered 0, 1, 2 in the order they open; the
                                        // ushort cast wraps above 65535.
                                        newEventList = new Bralatix_EventList((ushort)analyze.nrEventLists, str[1]);
                                    }
                                    else
                                    {
                                        newEventList = new Bralatix_EventList((ushort)analyze.nrEventLists);
                                    }
                                    xmlEventListStepCount = 0;
                                    analyze.nrEventLists++;
                                    break;
                                case BRALATIX_ID.Cmd_EndList:
                                    // The list object is added when it is closed. Steps after this
                                    // and before the next Cmd_EventList still go to the same
                                    // object.
                                    parBralatixData.eventListContainer.AddEventList(newEventList);
                                    break;
                                default:
                                    // Every other event with XML counts as a step for the
                                    // MaxStepCount check, even one with no open list.
                                    analyze.nrSteps++;
                                    if (newEventList == null)
                                    {
                                        line.error = true;
                                        line.outputLst.Add(line.GetLine() + ": Not inside a Eventlist.");
                                    }
                                    else
                                    {
                                        newEventList.AddStep(xmlEventListStepCount, e.bralatixStep.stepId, e.bralatixStep.data, e.bralatixStep.parameter);
                                    }
                                    xmlEventListStepCount++;
                                    break;
                            }

                            eventLst = eventLst + e.eventXML;
                            eventLst = eventLst + System.Environment.NewLine;
                        }
                    }
                    error = error || line.error;
                }
                catch (Exception exp)
                {
                    if (line != null)
                    {
                        line.error = true;
                        line.outputLst.Add(line.GetLine() + ": " + errorOut.ToString(exp));
                        // Written to output directly because this line's messages were already
                        // copied at the top of the loop.
                        output = output + line.GetLine() + ": " + errorOut.ToString(exp) + System.Environment.NewLine;
                    }
                    error = true;
                }
            }

            // The limit checks compare totals over the whole program, after every line has been
            // processed.
            if (this.interpreter.maxEventListCount < analyze.nrEventLists)
            {
                analyze.errorGlobal = true;
                analyze.outputLstGlobal.Add("Too many event lists! Maximum: " + this.interpreter.maxEventListCount.ToString() + " Code: " + analyze.nrEventLists.ToString());
            }

            if (this.interpreter.maxStepCount < analyze.nrSteps)
            {
                analyze.errorGlobal = true;
                analyze.outputLstGlobal.Add("Too many event steps! Maximum: " + this.interpreter.maxStepCount.ToString() + " Code: " + analyze.nrSteps.ToString());
            }

            // Global messages come after all line messages in output.
            foreach (string outLine in analyze.outputLstGlobal)
            {
                if (outLine.Length != 0)
                {
                    output = output + outLine;
                    output = output + System.Environment.NewLine; /// add a new line
                }
            }

            // Dump is a flag inside Mode, so it is tested with a bitwise AND.
            if ((this.Mode & BRALATIX_Mode.Dump) == BRALATIX_Mode.Dump)
            {
                dump = "VariableList:";
                foreach (KeyValuePair<string, VariableEntry> kvp in this.interpreter.allVariables)
                {
                    dump = dump + System.Environment.NewLine;
                    dump = dump + kvp.Value.ToString();
                }
            }


            BralatixCompile_Variable containerElement;
            // The container is rebuilt from scratch, one entry per variable name. Array elements
            // are folded into a base address and a size.
            if (parBralatixData.compileVariableContainer != null)
            {
                parBralatixData.compileVariableContainer.Clear();
                foreach (KeyValuePair<string, VariableEntry> kvp in this.interpreter.allVariables)
                {
                    try
                    {
                        containerElement = parBralatixData.compileVariableContainer.Get(kvp.Value.nameVariable);
                        if (containerElement != null)
                        {
                            // Element varIds 10 (index 0) and 13 (index 3) give address 10 and
                            // size 4 in either order. The byte cast wraps for indexes above 254.
                            containerElement.arraySize = Math.Max(containerElement.arraySize, (byte)(kvp.Value.index + 1));
                        }
                        else
                        {
                            // The base address is varId minus index, so the element with index 3
                            // and varId 13 also gives address 10.
                            parBralatixData.compileVariableContainer.AddVariable(new BralatixCompile_Variable(kvp.Value.nameVariable, (ushort)(kvp.Value.varId - kvp.Value.index), (byte)(kvp.Value.index + 1)));
                        }
                    }
                    catch
                    {

                    }
                }
            }

            ///
            /// connect the compile variables with the persistent variables
            /// assumption: the user has fixed addresses to the variables
            VariableEntry tmp;
            PersistentVariablesConfig persistentVariablesConfig;
            // Each persistent configuration whose title text is a key in allVariables gets that
            // variable's varId as its address. Entries that are null or not found are left as they
            // are.
            for (int i = 0; i < parBralatixData.persistentVariablesConfigContainer.Count; i++)
            {
                persistentVariablesConfig = (PersistentVariablesConfig)parBralatixData.persistentVariablesConfigContainer.GetElement(i);
                if (persistentVariablesConfig == null)
                {
                    continue;
                }

                if (!interpreter.allVariables.ContainsKey(persistentVariablesConfig.titel.Text))
                {
                    continue;
                }

                tmp = interpreter.allVariables[persistentVariablesConfig.titel.Text];
                if (tmp == null)
                {
                    continue;
                }

                // The ushort cast wraps negative or large varIds.
                persistentVariablesConfig.address.ValidWert = (ushort)tmp.varId;
            }



            error = error || analyze.errorGlobal;
            // On error the event list text and dump are cleared, but messages in output and event
            // lists already added to parBralatixData remain.
            if (error)
            {
                eventLst = "";
                dump = "";
            }

            // Returns true when there is an error, which Compile inverts.
            return error;
        }
    }

    /// <summary>
    /// One token of a line: its position and length in the source, id, text, value, its ordinal
    /// among valued tokens (-1 when it has none), and the array details filled in by
    /// DoPreProcessArray.
    /// </summary>
    public class LineResultEntry
    {
        public LineResultEntry()
        {
            this.start = 0;
            this.length = 0;
            this.id = BRALATIX_ID.None;
            this.strValue = "";
            this.valueIndex = -1;
            this.value = 0;

            this.arrayIndex = -1;
            this.arrayName = "";
        }

        public void Dump()
        {
        }
        /// <summary>
        /// Copies each field, so the copy's fields can be changed without changing the original
        /// entry.
        /// </summary>
        public void Set(LineResultEntry parLRE)
        {
            this.start = parLRE.start;
            this.length = parLRE.length;
            this.id = parLRE.id;
            this.strValue = parLRE.strValue;
            this.value = parLRE.value;
            this.valueIndex = parLRE.valueIndex;
            this.arrayIndex = parLRE.arrayIndex;
            this.arrayName = parLRE.arrayName;
        }
        /// data
        public int start;
        public int length;
        public BRALATIX_ID id;
        public string strValue;
        /// <summary>
        /// For value tokens this is the converted number; for template parameters it is the
        /// parameter number; for array arguments after expansion it is whatever the argument held.
        /// </summary>
        public int value;
        /// <summary>
        /// Ordinal among the valued tokens of its line, used to match template arguments; -1 for
        /// tokens without a value.
        /// </summary>
        public int valueIndex;

        /// <summary>
        /// -1 until DoPreProcessArray reads a valid numeric index.
        /// </summary>
        public int arrayIndex;
        public string arrayName;
    }

    /// <summary>
    /// Everything known about one source line or expanded template line: its tokens, events,
    /// messages, error flag, position and the indexes the interpreter stores.
    /// </summary>
    public class LineResult
    {
        public LineResult()
        {
            // Reset leaves result, lineNr and lineInTemplate unchanged, so the constructor sets
            // the last two itself.
            this.Reset();

            this.lineNr = 0;
            this.lineInTemplate = -1;
        }

        /// <summary>
        /// Gives a one-based position for messages: lineNr 4 gives "Line(5)", and with
        /// lineInTemplate 1 it gives "Line(5) Template(2)".
        /// </summary>
        public string GetLine()
        {
            string retval;

            retval = "Line(" + (lineNr + 1).ToString();
            if (this.lineInTemplate != -1)
            {
                retval = retval + ") Template(" + (lineInTemplate + 1).ToString();
            }
            retval = retval + ")";

            return retval;
        }

        /// <summary>
        /// Deep copy: result entries and events become new objects and message strings are copied
        /// into this line's own list.
        /// </summary>
        public void Set(LineResult parLR)
        {
            this.error = parLR.error;
            this.lineNr = parLR.lineNr;
            this.lineInTemplate = parLR.lineInTemplate;
            this.allTemplatesIndex = parLR.allTemplatesIndex;
            this.allEventsIndex = parLR.allEventsIndex;
            this.allLabelsIndex = parLR.allLabelsIndex;
            this.lineState = parLR.lineState;
            this.valueCnt = parLR.valueCnt;
            this.text = parLR.text;

            this.result.Clear();
            this.outputLst.Clear();
            this.Events.Clear();

            int i;
            for (i = 0; i < parLR.result.Count; i++)
            {
                LineResultEntry tmp = new LineResultEntry();
                tmp.Set(parLR.result[i]);
                this.result.Add(tmp);
            }

            for (i = 0; i < parLR.outputLst.Count; i++)
            {
                string tmp = parLR.outputLst[i];
                this.outputLst.Add(tmp);
            }

            for (i = 0; i < parLR.Events.Count; i++)
            {
                EventInfo tmp = new EventInfo();
                tmp.Set(parLR.Events[i]);
                this.Events.Add(tmp);
            }



        }

        public void Dump()
        {

        }
        public void DumpLine()
        {
            
        }

        /// <summary>
        /// Clears messages, events and indexes but not result, lineNr or lineInTemplate. Callers
        /// that need an empty token list use a new instance.
        /// </summary>
        public void Reset()
        {
            this.outputLst.Clear();
            this.Events.Clear();
            this.error = false;
            this.allEventsIndex = -1;
            this.allLabelsIndex = -1;
            this.allTemplatesIndex = -1;
            this.lineState = BRALATIX_State.None;
            this.valueCnt = 0;
            this.text = "";
        }

        /// <summary>
        /// Appends one token; arrayIndex and arrayName keep their defaults until the array pass
        /// runs.
        /// </summary>
        public void Add(string parStrValue, int parPosition, int parLength, int parValue, BRALATIX_ID parId, int parValueIndex)
        {

            LineResultEntry tmp = new LineResultEntry();
            tmp.strValue = parStrValue;
            tmp.value = parValue;
            tmp.start = parPosition;
            tmp.length = parLength;
            tmp.id = parId;
            tmp.valueIndex = parValueIndex;

            this.result.Add(tmp);
        }

        /// <summary>
        /// Tokens in the order they appear in the line.
        /// </summary>
        public List<LineResultEntry> result = new List<LineResultEntry>();
        /// <summary>
        /// Messages for this line; DoWriteEventList copies them into the output text, skipping
        /// empty ones.
        /// </summary>
        public List<string> outputLst = new List<string>();
        /// <summary>
        /// Events read by DoPreProcessLabel and written out by DoWriteEventList.
        /// </summary>
        public List<EventInfo> Events = new List<EventInfo>();
        public bool error;
        /// <summary>
        /// Zero-based index of the source line; expanded template lines carry the call line's
        /// number.
        /// </summary>
        public int lineNr;
        /// <summary>
        /// -1 for ordinary lines; otherwise shown one-based by GetLine.
        /// </summary>
        public int lineInTemplate;
        public int allTemplatesIndex;
        public int allEventsIndex;
        public int allLabelsIndex;
        /// <summary>
        /// DoPreProcessLabel skips lines whose state is Template_Inside.
        /// </summary>
        public BRALATIX_State lineState;
        /// <summary>
        /// Running count of valued tokens that AnalyzeLine uses to give out valueIndex.
        /// </summary>
        public int valueCnt;
        public string text;
    }

    /// <summary>
    /// Results of one compile: every LineResult in source order with template calls expanded, plus
    /// global messages and the list and step totals.
    /// </summary>
    public class AnaylzeResult
    {
        public AnaylzeResult()
        {
            this.Reset();
        }

        /// <summary>
        /// Clears messages and counters but not the line list.
        /// </summary>
        public void Reset()
        {
            this.outputLstGlobal.Clear();
            this.errorGlobal = false;
            this.nrEventLists = 0;
            this.nrSteps = 0;
        }

        public void Dump()
        {

        }

        /// <summary>
        /// One entry per input line after DoAnalyse; template expansion then inserts and removes
        /// entries.
        /// </summary>
        public List<LineResult> line = new List<LineResult>();
        public List<string> outputLstGlobal = new List<string>();
        public bool errorGlobal;
        /// <summary>
        /// Incremented for each event list opened in DoWriteEventList, and used as the next list's
        /// number.
        /// </summary>
        public int nrEventLists;
        /// <summary>
        /// Total steps over all event lists, compared with MaxStepCount.
        /// </summary>
        public int nrSteps;
    }
    /// <summary>
    /// One event produced for a line. id chooses the DoWriteEventList case, eventXML is its text
    /// for eventLst, and bralatixStep holds what AddStep stores.
    /// </summary>
    public class EventInfo
    {
        public EventInfo()
        {
            this.eventData = 0;
            this.eventId = BRALATIX_EventId.None;
            this.value = "";
            this.id = BRALATIX_ID.None;
            this.eventXML = "";
            this.bralatixStep.Reset();
        }

        /// <summary>
        /// A None event id is ignored and leaves both fields unchanged.
        /// </summary>
        public void SetEvent(BRALATIX_EventId parEventId, BRALATIX_ID parId)
        {
            if (parEventId != BRALATIX_EventId.None)
            {
                this.eventId = parEventId;
                this.id = parId;
            }
        }
        public void Set(EventInfo parEI)
        {
            this.eventXML = parEI.eventXML;
            this.eventData = parEI.eventData;
            this.eventId = parEI.eventId;
            this.value = parEI.value;
            this.id = parEI.id;
            this.bralatixStep = parEI.bralatixStep;
        }

        public void Dump()
        {
        }

        /// <summary>
        /// An empty string counts as no output, and DoWriteEventList skips the event.
        /// </summary>
        public string eventXML;
        public UInt64 eventData ;
        public BRALATIX_EventId eventId;
        public string value;
        public BRALATIX_ID id;

        public Bralatix_Step bralatixStep = new Bralatix_Step();
    }

    /// <summary>
    /// A compiled variable's name, base address and array size, stored as a "BralatixVariable"
    /// element with three XML attributes.
    /// </summary>
    public class BralatixCompile_Variable : Element
    {
        public BralatixCompile_Variable()
        {
            this.xmlName = "BralatixVariable";
            this.name = "BralatixVariable";
        }

        public BralatixCompile_Variable(string variableName, ushort address, byte arraySize)
        {
            this.xmlName = "BralatixVariable";
            this.name = "BralatixVariable";

            this.variableName = variableName;
            this.address = address;
            this.arraySize = arraySize;
        }

        /// <summary>
        /// Same as the three-argument form with an array size of 1.
        /// </summary>
        public BralatixCompile_Variable(string variableName, ushort address)
        {
            this.xmlName = "BralatixVariable";
            this.name = "BralatixVariable";

            this.variableName = variableName;
            this.address = address;
            this.arraySize = 1;
        }

        /// <summary>
        /// Gives "  buf[4] : 10" followed by a newline; a size of 1 leaves out the brackets.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringbuilder = new StringBuilder();

            stringbuilder.Append("  " + variableName);
            if (arraySize > 1)
            {
                stringbuilder.Append("[" + arraySize.ToString() + "]");
            }
            stringbuilder.Append(" : ");
            stringbuilder.AppendLine(address.ToString());

            return stringbuilder.ToString();
        }

        /// <summary>
        /// Always reports that this element has attributes to write.
        /// </summary>
        public override bool WriteCheckAttributeXmlExisting()
        {
            return true;
        }

        /// <summary>
        /// Writes the three attributes and returns how many it wrote; a null writer writes nothing
        /// and returns 0.
        /// </summary>
        public override int WriteAttributeXml(XmlWriter writer)
        {
            if (writer != null)
            {
                writer.Xml.WriteAttributeString("VariableName", variableName);
                writer.Xml.WriteAttributeString("Address", address.ToString());
                writer.Xml.WriteAttributeString("ArraySize", arraySize.ToString());

                return 3;
            }

            return 0;
        }

        /// <summary>
        /// An attribute that cannot be read keeps its current value, such as the defaults -1 and 1.
        /// The method returns true even when reader is null.
        /// </summary>
        public override bool ReadXml(XmlReader reader)
        {
            if (reader != null)
            {
                int tmp = 0;
                reader.Xml.ReadAttrString("VariableName", ref variableName);
                // tmp is reused, so ArraySize is taken only when its own read reports success; the
                // byte cast wraps values above 255.
                if (reader.Xml.ReadAttrIntX("Address", ref tmp))
                {
                    address = tmp;
                }
                if (reader.Xml.ReadAttrIntX("ArraySize", ref tmp))
                {
                    arraySize = (byte)tmp;
                }
            }

            return true;
        }

        public string  variableName;
        /// <summary>
        /// -1 means no address has been set or read.
        /// </summary>
        public int address = -1;
        public byte arraySize = 1;
    }
}
