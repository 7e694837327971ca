/*
 * Builds the regular-expression table that classifies the tokens of a scripting language, plus a
 * display colour for each token category. Each entry pairs a BRALATIX_ID with a category, a
 * pattern and a whole-word flag. The constructor clears the tables and fills them through
 * CreateList. CompileKeywords then joins every entry except Unknown into one alternation string,
 * m_strKeywords, where the entry at enumeration position n becomes the named group GRn. A .NET
 * alternation tries its branches left to right at each input position, so the order in which
 * CreateList registers entries decides which token wins when several could match. Templates queued
 * with AddTemplate only take effect after ClearList(false), CreateList and CompileKeywords run
 * again.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Bralatix
{
    /// <summary>
    /// All fields are public and can be changed from outside. Nothing re-derives m_strKeywords when
    /// syntaxList is edited directly, so any such change needs a following CompileKeywords call.
    /// </summary>
    public class Syntax
    {
        /// <summary>
        /// Add, the only method here that inserts into it, uses the id both as key and as entry.id.
        /// CompileKeywords and GetIDByIndex both number entries by walking this dictionary, so they
        /// rely on seeing it in the same enumeration order.
        /// </summary>
        public Dictionary<BRALATIX_ID, SyntaxEntry> syntaxList = new Dictionary<BRALATIX_ID, SyntaxEntry>();
        /// <summary>
        /// Filled by AddColor. GetColor falls back to red for any type that is missing here, which
        /// covers every type between a ClearList and the next CreateList.
        /// </summary>
        public Dictionary<BRALATIX_Type, Color> m_Color = new Dictionary<BRALATIX_Type, Color>();
        /// <summary>
        /// Holds entries queued by AddTemplate. ClearList(false) keeps them, so each rebuild
        /// through CreateList copies them into syntaxList again via AddTemplateList.
        /// ClearList(true) or ClearListTemplate drops them.
        /// </summary>
        public List<SyntaxEntry> templateList = new List<SyntaxEntry>();

        /// <summary>
        /// The combined pattern built by CompileKeywords, one named group per entry, e.g.
        /// (?&lt;GR0&gt;\bnooperation\b)|(?&lt;GR1&gt;\))|... when entries enumerate in insertion
        /// order. It is empty after ClearList and goes stale if syntaxList changes without a new
        /// CompileKeywords call.
        /// </summary>
        public string m_strKeywords = "";


        /// <summary>
        /// Maps a zero-based position back to an id by walking syntaxList and counting only entries
        /// whose id is not Unknown. CompileKeywords numbers its groups with a counter that also
        /// advances on Unknown. Position n and group GRn therefore name the same entry for every
        /// entry enumerated before the Unknown one, and CreateList adds Unknown last.
        /// </summary>
        public BRALATIX_ID GetIDByIndex(int index)
        {
            // Kept when no entry reaches the index. A negative index gives None. With N other
            // entries followed by Unknown, index N lands on Unknown and index N+1 or more gives
            // None, as it does for every index on an empty syntaxList.
            BRALATIX_ID retval = BRALATIX_ID.None;

            int i = 0;
            foreach (KeyValuePair<BRALATIX_ID, SyntaxEntry> line in syntaxList)
            {
                // This test comes before the Unknown check, so an index that lands on the Unknown
                // entry returns BRALATIX_ID.Unknown.
                if(i == index)
                {
                    retval = line.Value.id;
                    break;
                }
                // Skipping Unknown here mirrors CompileKeywords, which emits no group for it.
                if(line.Value.id != BRALATIX_ID.Unknown)
                    i++;
            }

            return retval;
        }

        /// <summary>
        /// Looks up the colour for a token category. A type with no entry in m_Color comes back red
        /// rather than throwing.
        /// </summary>
        public Color GetColor(BRALATIX_Type type)
        {
            Color retval = Color.Red;

            if (m_Color.ContainsKey(type))
            {
                retval = m_Color[type];
            }

            return retval;
        }

        /// <summary>
        /// Produces a fully built instance with an empty template queue. Templates added later with
        /// AddTemplate need an explicit rebuild.
        /// </summary>
        public Syntax()
        {
            ClearList(true);
            // Must follow the clear: CreateList inserts with Dictionary.Add, so m_Color and
            // syntaxList would throw ArgumentException on keys already present.
            CreateList();
            // Runs last because it only reads what CreateList has placed in syntaxList.
            CompileKeywords();
        }

        /// <summary>
        /// Resets the built state. Pass false to keep queued templates for the next CreateList, or
        /// true to drop them too. Until CreateList runs again, GetColor returns red for every type
        /// and GetIDByIndex returns None for every index.
        /// </summary>
        public void ClearList(bool clearTemplate)
        {
            syntaxList.Clear();
            m_Color.Clear();
            // Cleared along with the tables so the pattern never describes entries that are gone.
            // CompileKeywords builds it again.
            m_strKeywords = "";
            if (clearTemplate)
            {
                ClearListTemplate();
            }
        }

        /// <summary>
        /// Empties only the queue. Template entries already copied into syntaxList stay there until
        /// the next ClearList and CreateList.
        /// </summary>
        public void ClearListTemplate()
        {
            templateList.Clear();
        }

        //Reihenfolge beachten
        public void CreateList()
        {
            // AddColor runs first. A second CreateList without ClearList therefore throws
            // ArgumentException at its first m_Color.Add, before any syntax entry is added.
            AddColor();
            // From here on, registration order is match priority: the earliest entry that matches
            // at a given position wins. Operators come after AddSyntaxList, so at '//=' the
            // comment entry is tried before Operator_Div, while a lone '/=' still becomes
            // Operator_Div.
            AddCompilerCommands();
            AddSyntaxList();
            AddOperatorList();
            // Keywords precede values. In 'eventlist level', for example, EventList_Name claims
            // 'level' before Value_Level is tried.
            AddKeywordList();
            AddValueList();
            // Template entries sit between values and variables. They outrank every variable
            // pattern but lose to any keyword or value that matches at the same position.
            AddTemplateList();
            // Every variable pattern starts with '$'. Apart from template entries, no pattern
            // registered before them can match at a '$', so their late place does not cost them
            // matches.
            AddVariableList();

            // Earlier entries still win over this one: in 'stop(ev_a)', EventList_Stop claims
            // 'ev_a' first. The lookahead accepts whitespace, end of input, ',', ')' or an
            // operator character, so 'ev_a+=1' still yields the name.
            Add(BRALATIX_Type.Variable, BRALATIX_ID.ValueEventListName, @"(?<=^|\W)ev_[\w_\d]{1,100}(?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            // Registered last with an empty pattern. CompileKeywords leaves it out of
            // m_strKeywords, so it is never part of a match.
            Add(BRALATIX_Type.Unknown, BRALATIX_ID.Unknown, @"", false);
        }

        /// <summary>
        /// As the first entry added, 'nooperation' becomes GR0 when syntaxList enumerates in
        /// insertion order.
        /// </summary>
        private void AddCompilerCommands()
        {
            // Commands of the interpreter's command tree that the keyword list below does not
            // name.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_NoOperation,                        "nooperation", true);
        }

        private void AddSyntaxList()
        {
            // Brackets and comma are single characters, escaped or placed in a class so the engine
            // reads them literally. None of them can match at ';' or '/'.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Bracket_Close,     @"\)", false);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Bracket_Open,      @"\(", false);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Comma,             @"[,]", false);
            // A comment starts at ';' or at two or more slashes. '.*' stops at a newline, and
            // without RegexOptions.Multiline '$' only matches at the end of the input or before a
            // final newline.
            Add(BRALATIX_Type.Comment, BRALATIX_ID.Comment,           @"[;].*$|[/]{2,}.*$",false);    //In dieser Reihenfolge!  Klammer nach Kommentar = Kommentar
            // Inside a character class \b is the backspace character, not a word boundary, so this
            // matches a run of word characters followed by ':' or backspace. It comes before the
            // main keyword list, so 'start:' becomes a Label even though 'start' is a keyword.
            Add(BRALATIX_Type.Label,   BRALATIX_ID.Cmd_Label,         @"[\b\w]{1,}[:\b]", false);  //Keyword Label muss als letztes aufgefuihrt werden!
        }

        /// <summary>
        /// Compound operators are only recognized as pairs. A lone '+', '-', '*' or '/' matches no
        /// operator entry, though a sign directly before digits can be taken by Value_Decimal.
        /// </summary>
        private void AddOperatorList()
        {
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Add, @"\+=", false);
            // A single character, so '&&' is read as two Operator_And tokens.
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_And, @"&", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Div, @"/=", false);
            // '==' must precede Operator_Assign. If '=' came first it would match alone at '=='
            // and leave the second '=' as another Assign.
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Equal, @"==", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Unequal, @"!=", false);
            // '>=' precedes '>', and '<=' precedes '<', for the same reason. Otherwise the
            // one-character entry would stop after '>' and the '=' would become Assign.
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_GreaterEqual, @">=", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Greater, @">", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_LessEqual, @"<=", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Less, @"<", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Mult, @"\*=", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Sub, @"-=", false);
            Add(BRALATIX_Type.Operator, BRALATIX_ID.Operator_Assign, @"=", false);
        }

        /// <summary>
        /// Every Cmd_ entry here sets wholeWord, so CompileKeywords wraps it in \b...\b. The
        /// trailing \b lets a shorter keyword come before a longer one with the same prefix. At
        /// 'buttondown', '\bbutton\b' fails because 'd' follows, and the engine moves on to
        /// Cmd_ButtonDown.
        /// </summary>
        private void AddKeywordList()
        {
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ArcPower,                           "arcpower", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_AutoCouplerConfig,                  "autocouplerconfig", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_BallanceBallastList,                "ballanceballastlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_BitsCheck,                          "bitscheck", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_BitsClear,                          "bitsclear", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_BitsSet,                            "bitsset", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Break,                              "break", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonBallance,                     "buttonballance", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonBroadcast,                    "buttonbroadcast", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Button,                             "button", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonByReference,                  "buttonbyreference", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonDown,                         "buttondown", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonDownByReference,              "buttondownbyreference", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonScene,                        "buttonScene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonUp,                           "buttonup", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonUpByReference,                "buttonupbyreference", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonValueTranslation,             "buttonvaluetranslation", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonVariable,                     "buttonvariable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ButtonWithStateVariable,            "buttonwithstatevariable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CalculateStateVariable,             "calculatestatevariable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckBallast,                       "checkballast", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckClockMinuteSwitchState,        "checkclockminuteswitchstate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckClockRangeSwitchState,         "checkclockrangeswitchstate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckClockSwitchState,              "checkclockswitchstate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckFadeRate,                      "checkfaderate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckFadeTime,                      "checkfadetime", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckForLampFailureOnPort,          "checkforlampfailureonport", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckIfRelayMaskOn,                 "checkifrelaymaskon", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckLightListOnAndNotScaled,       "checklightlistonandnotscaled", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckLightListOn,                   "checklightliston", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckLightListOnOff,                "checklightlistonoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckLightOnOff,                    "checklightonoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CheckToggleState,                   "checktogglestate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ClearStoredFailure,                 "clearstoredfailure", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CloudSendLightControlListState,     "cloudsendlightcontrolliststate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CloudSetLightControlListState,      "cloudsetlightcontrolliststate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CloudSetLightControlListStateActive,"cloudsetlightcontrolliststateactive", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CloudSetLightControlListSceneValue,  "cloudsetlightcontrollistscenevalue", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CopyHandleEventList,                "copyhandleeventlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_CopySensorReply,                    "copysensorreply", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_DaliSendFeedbackLightControlList,   "dalisendfeedbacklightcontrollist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_DaliTo255Procent,                   "dalito255procent", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Delay,                              "delay", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_DelayRandom,                        "delayrandom", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_DelayVariable,                      "delayvariable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_DisableBallastList,                 "disableballastlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Else,                               "else", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EnableErrorLed,                     "enableerrorled", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EnableRelayEnergySaver,             "enablerelayenergysaver", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EncoderScene,                       "encoderscene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Encoder,                            "encoder", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EndIf,                              "endif", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EndList,                            "endlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EndTemplate,                        "endtemplate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EventList,                          "eventlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_EventListGetState,                  "eventlistgetstate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Exit,                               "exit", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ExtractSubAddress,                  "extractsubaddress", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_FilterButtonEvent,                  "filterbuttonevent", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_GetProperty,                        "getproperty", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_GoOn,                               "goon", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_HighByteLevelAddress,               "highbyteleveladdress", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_HighByteCommandAddress,             "highbytecommandaddress", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_HighByteLevelGroup,                 "highbytelevelgroup", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_HighByteCommandGroup,               "highbytecommandgroup", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_If,                                 "if", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Jump,                               "jump", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxBaosSendFeedbackLightControlList,"knxbaossendfeedbacklightcontrollist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxBaosSendValueLightControlList,   "knxbaossendvaluelightcontrollist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxBaosQueryValue,                  "knxbaosqueryvalue", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxBaosClose,                       "knxbaosclose", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxBaosConnect,                     "knxbaosconnect", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxBaosSend,                        "knxbaossend", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxBaosSendTrigger,                 "knxbaossendtrigger", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxSendFeedbackRelay,               "knxsendfeedbackrelay", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxTapkoSendFeedbackLightControlList, "knxtapkosendfeedbacklightcontrollist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxTranslateDimmEvent,              "knxtranslatedimmevent", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_KnxCopySensorValues,                "knxcopysensorvalues", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LedOff,                             "ledoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LedOn,                              "ledon", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LedSet,                             "ledset", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LedToggle,                          "ledtoggle", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonDoubleLevel,  "lightcontrollistbuttondoublelevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonLongLevel,    "lightcontrollistbuttonlonglevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonLongMired,    "lightcontrollistbuttonlongmired", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonLongRgb,      "lightcontrollistbuttonlongrgb", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonLongRgbCircle,"lightcontrollistbuttonlongrgbcircle", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonShortColour,  "lightcontrollistbuttonshortcolour", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonShortLevel,   "lightcontrollistbuttonshortlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonShortMired,   "lightcontrollistbuttonshortmired", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonShortEffect,  "lightcontrollistbuttonshorteffect", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListButtonShortPir,     "lightcontrollistbuttonshortpir", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListCheckExpectedChange,"lightcontrollistcheckexpectedchange", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectChangeMiredDay,"lightcontrollisteffectchangemiredday", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectChangeRgb,    "lightcontrollisteffectchangergb", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectChangeRgbTable, "lightcontrollisteffectchangergbtable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectFade,         "lightcontrollisteffectfade", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectIsStateChanged,"lightcontrollisteffectisstatechanged", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectLightBlinking, "lightcontrollisteffectlightblinking", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectNextMood,     "lightcontrollisteffectnextmood", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectSelectMood,   "lightcontrollisteffectselectmood", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectStart,        "lightcontrollisteffectstart", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListEffectStop,         "lightcontrollisteffectstop", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListGetLevel,           "lightcontrollistgetlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListGetMaxLevel,        "lightcontrollistgetmaxlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListLevelProcent,       "lightcontrollistlevelprocent", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListLevelProcentArray,    "lightcontrollistlevelprocentarray", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListLevelProcentArrayTimeOut, "lightcontrollistlevelprocentarraytimeout", true);
            // Digits are word characters, so '\blightcontrollistlevelprocent\b' cannot match the
            // front of this name, and the two entries may appear in either order.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListLevelProcent100,    "lightcontrollistlevelprocent100", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListLightOn,            "lightcontrollistlighton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListLightOff,           "lightcontrollistlightoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirAfterLightOn,    "lightcontrollistpirafterlighton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirOn,              "lightcontrollistpiron", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirOff,             "lightcontrollistpiroff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirActivate,        "lightcontrollistpiractivate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirLightOn,         "lightcontrollistpirlighton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirLightOff,        "lightcontrollistpirlightoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirLightStep,       "lightcontrollistpirlightstep", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirSetFlagDisable,  "lightcontrollistpirsetflagdisable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListPirSetFlagLock,     "lightcontrollistpirsetflaglock", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRecallLastScene,    "lightcontrollistrecallLastScene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulation,         "lightcontrollistregulation", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationChangeScale,"lightcontrollistregulationchangescale", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationChangeState,"lightcontrollistregulationchangestate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationSetParameter, "lightcontrolListregulationsetparameter", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationStart,    "lightcontrollistregulationstart", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationStartCalibration,"lightcontrollistregulationstartcalibration", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationStopCalibration, "lightcontrollistregulationstopcalibration", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationCalculateSetPoint,"lightcontrollistregulationcalculatesetpoint", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRegulationSynchronize,"lightcontrollistregulationsynchronize", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListRestore,            "lightcontrollistrestore", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSeparatorSynchronize,"lightcontrollistseparatorsynchronize", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSeparatorStop,      "lightcontrollistseparatorstop", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetLastLevel,       "lightcontrollistsetlastlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetLevel,           "lightcontrollistsetlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetLevelMired,      "lightcontrollistsetlevelMired", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetLightVariable,    "lightcontrollistsetlightvariable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetLightVariableAndUpdate,"lightcontrollistsetlightvariableandupdate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetMired,            "lightcontrollistsetMired", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetReduction,        "lightcontrollistsetreduction", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetRgb,             "lightcontrollistsetrgb", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetRgbw,            "lightcontrollistsetrgbw", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSetRgbwPart,        "lightcontrollistsetrgbwpart", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSunFollow,          "lightcontrollistsunfollow", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSunFollowStart,     "lightcontrollistsunfollowstart", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSunFollowStop,      "lightcontrollistsunfollowstop", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSwarmUpdate,        "lightcontrollistswarmupdate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSwarmExUpdate,      "lightcontrollistswarmexupdate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlAnalyseExternCommand,   "lightcontrolanalyseexterncommand", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListTwilight,           "lightcontrollisttwilight", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateBallastList,         "lightlistupdateballastlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateBallastListRgb,      "lightlistupdateballastlistRgb", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateBallastListRgbw,     "lightlistupdateballastlistRgbw", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateBallastListTw,       "lightlistupdateballastlisttw", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateBallastSimple,       "lightlistupdateballastsimple", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateKnxBaosLight,        "lightlistupdateknxbaoslight", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateLeadingLevel,        "lightlistupdateleadinglevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateLinkList,            "lightlistupdatelinklist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateMiredMix,            "lightlistupdatemiredmix", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateMonitorLight,        "lightlistupdatemonitorlight", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateRgbMix,              "lightlistupdatergbmix", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightListUpdateRgbwMix,             "lightlistupdatergbwmix", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightControlListSynchronisingSlaveLight,
                                                                                 "lightcontrollistsynchronisingslavelight", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightOff,                           "lightoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_LightOffAndPirActivate,             "lightoffandpiractivate", true);
            // Regex matching is case-sensitive unless RegexOptions.IgnoreCase is used. In a
            // case-sensitive match this entry matches 'Mired' but not 'mired'.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Mired,                              "Mired", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_MiredMixSetMiredLevel,              "MiredmixsetMiredlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_MiredMixSetLevel,                   "Miredmixsetlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_MiredMixSetMired,                   "MiredmixsetMired", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_MiredMixButton,                     "Miredmixbutton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_NotStartBySignal,                   "notstartbysignal", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_QueryBallastList,                   "queryballastlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirActivate,                        "piractivate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirForceLightOn,                    "pirforcelighton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirForceRecallScene,                "pirforcerecallscene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirLightOff,                        "pirlightoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirLightOn,                         "pirlighton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirOff,                             "piroff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirOn,                              "piron", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirRecallScene,                     "pirrecallscene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirStart,                           "pirstart", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirWaitForActivation,               "pirwaitforactivation", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirRelayWaitForActivation,          "pirrelaywaitforactivation", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirRelayOn,                         "pirrelayon", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirRelayActivate,                   "pirrelayactivate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirRelayOff,                        "pirrelayoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirRelayHandleAfterButton,          "pirrelayhandleafterbutton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PirRelayRestore,                    "pirrelayrestore", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Pir2LightOn,                        "pir2lighton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Pir2RecallScene,                    "pir2recallscene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Pir2LightOnStep,                    "pir2lightonstep", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Pir2RecallSceneStep,                "pir2recallscenestep", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Pir2LightOff,                       "pir2lightoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Pir2ScaleLevelStep,                 "pir2scalelevelstep", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_PrepareGroupSend,                   "preparegroupsend", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Query,                              "query", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Random,                             "random", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReadBallastParameter,               "readballastparameter", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReadPowerOffLevel,                  "readpowerofflevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReadSignalEvent,                    "readsignalevent", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReadSignalEventRgb,                 "readsignaleventrgb", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReadSignalEventRgbw,                "readsignaleventrgbw", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReadSignalSource,                   "readsignalsource", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RecallLastLevel,                    "recalllastlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RecallScene,                        "recallscene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RecallSceneVariable,                "recallscenevariable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationCalculateSetPoint,        "regulationcalculatesetpoint", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationClearSetPoint,            "regulationclearsetpoint", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationAndLightOn,               "regulationandlighton", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationOn,                       "regulationon", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationOff,                      "regulationoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationTest,                     "regulationtest", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationByReferenceBallast,       "regulationbyreferenceballast", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RegulationUpdateSetPoint,           "regulationupdatesetpoint", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RelayOn,                            "relayon", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RelayOff,                           "relayoff", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RelayToggle,                        "relaytoggle", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RelayToggleMask,                    "relaytogglemask", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RelayCopyState,                     "relaycopystate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RepairDeviceConfiguration,          "repairdeviceconfiguration", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReStart,                            "restart", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ReStartNr,                          "restartnr", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_RestoreBallastList,                 "restoreballastlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ScaleLevel,                         "scalelevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ShiftSensorValueLeft,               "shiftsensorvalueleft", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Send2Byte,                          "send2byte", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Send3Byte,                          "send3byte", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SendCoupler,                        "sendcoupler", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SendSyrovio,                          "sendosram", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetVariableAddress,                 "setvariableaddress", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetHandleEventList,                 "sethandleeventlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetEventListToCouplerEvent,         "seteventlisttocouplerevent", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetEventListId,                     "seteventlistid", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetPersistentVariableStart,         "setpersistentvariablestart", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetPriorityLow,                     "setprioritylow", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetPriorityHigh,                    "setpriorityhigh", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetProperty,                        "setproperty", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_SetStateVariableAddress,            "setstatevariableaddress", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Start,                              "start", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_StartBallastListEventListe,         "startballastlisteventlist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_StartBySignal,                      "startbysignal", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Stop,                               "stop", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_StoreActualLevelAsScene,            "storeactuallevelasscene", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_StoreDTR,                           "storedtr", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_StoreDTR1,                          "storedtr1", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_StoreDTR2,                          "storedtr2", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Template,                           "template", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Test,                               "testfunction", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_Trace,                              "trace", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_TriggerLinuxAction,                 "triggerlinuxaction", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_TwilightRelay,                      "twilightrelay", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_TwilightRelayEnable,                "twilightrelayenable", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpAddIpAddress,                    "udpaddipaddress", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpMessage,                         "udpmessage", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendAlternation,                 "udpsendalternation", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendAddIpAddress,                "udpsendaddipaddress", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendAddIpAddressUpdate,          "udpsendaddipaddressupdate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendEvent,                       "udpsendevent", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendFeedback,                    "udpsendfeedback", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendFeedbackLightControlList,    "udpsendfeedbacklightcontrollist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendFeedbackRelay,               "udpsendfeedbackrelay", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendUpdate,                      "udpsendupdate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendValue,                       "udpsendvalue", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UdpSendValueLightControlList,       "udpsendvaluelightcontrollist", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UpdateArcPower,                     "updatearcpower", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_UpdateLastLevel,                    "updatelastlevel", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ValuableDataSendAnswerUdp,          "valuabledatasendanswerudp", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_ValuableDataQuery,                  "valuabledataquery", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitForClock,                       "waitforclock", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitForClockAstro,                  "waitforclockastro", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitForClockMinuteSwitchState,      "waitforclockminuteswitchstate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitForClockRangeSwitchState,       "waitforclockrangeswitchstate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitForClockSwitchState,            "waitforclockswitchstate", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitUntilBallanceListSend,          "waituntilballancelistsend", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitUntilRelaisOn,                  "waituntilrelaison", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitForPorts,                       "waitforports", true);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Cmd_WaitUntilZero,                      "waituntilzero", true);

            // Takes the word after 'stop(' as an event-list name. The lookbehind allows at most
            // one whitespace character on each side of the bracket: 'stop(a)', 'stop (a)', 'stop(
            // a)' and 'stop ( a)' all yield 'a', but 'stop  (a)' does not. A name spelled like an
            // earlier keyword, as in 'stop(delay)', is taken by that keyword's entry first.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.EventList_Stop,                  @"(?<=\bstop([(]|\s[(]|\s[(]\s|[(]\s))\w{1,200}\b", false);
            // Takes the word after 'eventlist' and any amount of whitespace. 'eventlistgetstate'
            // does not trigger it, because the lookbehind needs whitespace right after
            // 'eventlist'.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.EventList_Name,                  @"(?<=\beventlist\s{1,})\w{1,200}\b", false);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.EventList_Break,                 @"(?<=\bbreak([(]|\s[(]|\s[(]\s|[(]\s))\w{1,200}\b", false);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.EventList_GoOn,                  @"(?<=\bgoon([(]|\s[(]|\s[(]\s|[(]\s))\w{1,200}\b", false);
            // \bstart needs a word boundary before 's', which 'restart(' lacks. The name in
            // 'restart(x)' therefore falls through to EventList_ReStart.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.EventList_Start,                 @"(?<=\bstart([(]|\s[(]|\s[(]\s|[(]\s))\w{1,200}\b", false);
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.EventList_ReStart,               @"(?<=\brestart([(]|\s[(]|\s[(]\s|[(]\s))\w{1,200}\b", false);
            // Works like EventList_Name, for the word after 'template'. 'endtemplate x' does not
            // qualify, because \btemplate needs a boundary before 't'.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Template_Name,                   @"(?<=\btemplate\s{1,})\w{1,200}\b", false);
            // The word after 'jump(' is matched under the same bracket and whitespace rules as
            // EventList_Stop.
            Add(BRALATIX_Type.Keyword, BRALATIX_ID.Jump_Label,                      @"(?<=\bjump([(]|\s[(]|\s[(]\s|[(]\s))\w{1,200}\b", false);
        }

        //wird auch über die regulären Ausdrücke der Keywords gelegt
        private void AddValueList()
        {
            // Value patterns share one frame. The lookbehind needs the start of input or a
            // non-word character. In the lookahead, [^$\w\S] means any whitespace character, so a
            // value must be followed by whitespace, end of input, ',' or ')'. 'b0101,' matches;
            // 'b0101+' and 'b012' do not.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Binary,                    @"(?<=^|\W)[b][01]{1,}(?=[^$\w\S]|$|[,)])", false);
            // Needs the lowercase prefix '0x'. In a case-sensitive match '0x1f' matches but '0x1F'
            // does not, since after '0x1' the 'F' is a word character that fails the lookahead.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Hex,                       @"(?<=^|\W)[0][x][0-9a-f]{1,}(?=[^$\w\S]|$|[,)])", false);
            // Hex and binary come first but do not compete: at '0x1f' this entry's '0' is followed
            // by 'x', a word character, so the lookahead rejects it. A sign is taken only after a
            // non-word character: 'x = -5' yields '-5', while 'x-5' yields just '5'.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Decimal,                   @"(?<=^|\W)[+-]?(\d+)(?=[^$\w\S]|$|[,)])", false);
            // Only the single letters a to d, so 'port_e' and 'port_ab' find no value entry.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Port,                      @"(?<=^|\W)port_[abcd](?=[^$\w\S]|$|,|\))", false);
            // At 'levelmin' this entry matches 'level' and then fails the lookahead on 'm', so the
            // alternation falls through to Value_LevelMin. The same holds for the other level
            // names, so their order does not matter.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Level,                     @"(?<=^|\W)level(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_LevelMin,                  @"(?<=^|\W)levelmin(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_LevelMax,                  @"(?<=^|\W)levelmax(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_LevelPowerOn,              @"(?<=^|\W)levelpoweron(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_LevelFailure,              @"(?<=^|\W)levelfailure(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_LevelPhysMin,              @"(?<=^|\W)levelphysmin(?=[^$\w\S]|$|,|\))", false);
            // Covers scene_0 to scene_9. At 'scene_12', 'scene_1' is followed by the word
            // character '2' and fails, so Value_SceneXX takes it. 'scene_16' matches neither
            // entry.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_SceneX,                    @"(?<=^|\W)scene_[0-9](?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_SceneXX,                   @"(?<=^|\W)scene_1[0-5](?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_FadeTime,                  @"(?<=^|\W)fadetime(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_FadeRate,                  @"(?<=^|\W)faderate(?=[^$\w\S]|$|,|\))", false);
            // Only group_0 and group_1.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Group,                     @"(?<=^|\W)group_[01](?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Status,                    @"(?<=^|\W)status(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dtr,                       @"(?<=^|\W)dtr(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_Off,                  @"(?<=^|\W)dali_off(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_Up,                   @"(?<=^|\W)dali_up(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_Down,                 @"(?<=^|\W)dali_down(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_Step_Up,              @"(?<=^|\W)dali_stepup(?=[^$\w\S]|$|,|\))", false);
            // 'dali_stepdown' cannot take the front of 'dali_stepdownandoff': the lookahead
            // rejects it when 'a' follows, so the longer entry matches.
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_Step_Down,            @"(?<=^|\W)dali_stepdown(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_RecallMaxLevel,       @"(?<=^|\W)dali_recallmaxlevel(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_RecallMinLevel,       @"(?<=^|\W)dali_recallminlevel(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_StepDownandOff,       @"(?<=^|\W)dali_stepdownandoff(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_OnAndStepUp,          @"(?<=^|\W)dali_onandstepup(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_EnableDapcSequence,   @"(?<=^|\W)dali_enabledapcsequence(?=[^$\w\S]|$|,|\))", false);
            Add(BRALATIX_Type.Value, BRALATIX_ID.Value_Dali_Step_Reset,           @"(?<=^|\W)dali_reset(?=[^$\w\S]|$|,|\))", false);
        }

        //wird auch über die regulären Ausdrücke der Keywords gelegt
        private void AddVariableList()
        {
            // Template parameters are $param_ with one or two digits, so $param_0 to $param_99;
            // '$param_100' fails the lookahead. The array form takes a subscript of 1 to 100 word
            // characters in brackets, and the Ptr form takes empty brackets.
            Add(BRALATIX_Type.TemplateParameter, BRALATIX_ID.Template_ParameterArray, @"(?<=^|\W)[$]param_[0-9]{1,2}[\[][\w_\d]{1,100}[\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.TemplateParameter, BRALATIX_ID.Template_ParameterArrayPtr, @"(?<=^|\W)[$]param_[0-9]{1,2}[\[][\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            // At '$param_3[' the lookahead rejects '[', so this entry cannot take the prefix of an
            // array reference, whatever its position.
            Add(BRALATIX_Type.TemplateParameter, BRALATIX_ID.Template_Parameter, @"(?<=^|\W)[$]param_[0-9]{1,2}(?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);

            // Variables use a wider lookahead than values. Besides whitespace, end of input, ','
            // and ')', it accepts '+', '/', '=', '>', '<', '*' and '-'. '$local_n+=1' therefore
            // yields '$local_n' and leaves '+=' for Operator_Add.
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_LocalArray, @"(?<=^|\W)[$]local_[\w_\d]{1,100}[\[][\w_\d]{1,100}[\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            // Listed before LocalArrayPtr, but at '$local_buf[]' the '[' fails this lookahead and
            // matching falls through to the Ptr form.
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_Local, @"(?<=^|\W)[$]local_[\w_\d]{1,100}(?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_LocalArrayPtr, @"(?<=^|\W)[$]local_[\w_\d]{1,100}[\[][\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);

            // The same three shapes as the local entries, for names prefixed $global_.
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_GlobalArray, @"(?<=^|\W)[$]global_[\w_\d]{1,100}[\[][\w_\d]{1,100}[\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_GlobalArrayPtr, @"(?<=^|\W)[$]global_[\w_\d]{1,100}[\[][\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_Global, @"(?<=^|\W)[$]global_[\w_\d]{1,100}(?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);

            // The same three shapes again, for names prefixed $persistent_.
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_PersistentArray, @"(?<=^|\W)[$]persistent_[\w_\d]{1,100}[\[][\w_\d]{1,100}[\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_PersistentArrayPtr, @"(?<=^|\W)[$]persistent_[\w_\d]{1,100}[\[][\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.Variable, BRALATIX_ID.Variable_Persistent, @"(?<=^|\W)[$]persistent_[\w_\d]{1,100}(?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            
            // Template variables use the $templ_ prefix with the same subscript, plain and pointer
            // shapes, under their own TemplateVariable type.
            Add(BRALATIX_Type.TemplateVariable, BRALATIX_ID.Template_VariableArray,@"(?<=^|\W)[$]templ_[\w_\d]{1,100}[\[][\w_\d]{1,100}[\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.TemplateVariable, BRALATIX_ID.Template_Variable, @"(?<=^|\W)[$]templ_[\w_\d]{1,100}(?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
            Add(BRALATIX_Type.TemplateVariable, BRALATIX_ID.Template_VariableArrayPtr,@"(?<=^|\W)[$]templ_[\w_\d]{1,100}[\[][\]](?=[^$\w\S]|$|[,\+/=><\*\-\)])", false);
        }

        /// <summary>
        /// Uses Add, so calling it twice without clearing throws ArgumentException; ClearList
        /// empties m_Color first.
        /// </summary>
        private void AddColor()
        {
            // None and Unknown are red, the same as GetColor's fallback, so unmapped and unknown
            // categories look alike.
            m_Color.Add(BRALATIX_Type.None, Color.Red);
            m_Color.Add(BRALATIX_Type.Unknown, Color.Red);
            m_Color.Add(BRALATIX_Type.Keyword, Color.Blue);
            m_Color.Add(BRALATIX_Type.Variable, Color.Purple);
            m_Color.Add(BRALATIX_Type.Comment, Color.Green);
            m_Color.Add(BRALATIX_Type.Value, Color.Black);
            m_Color.Add(BRALATIX_Type.String, Color.Gray);
            m_Color.Add(BRALATIX_Type.Label, Color.DarkOliveGreen);
            m_Color.Add(BRALATIX_Type.Operator, Color.Black);
            m_Color.Add(BRALATIX_Type.TemplateParameter, Color.Purple);
            m_Color.Add(BRALATIX_Type.TemplateVariable, Color.Purple);
            m_Color.Add(BRALATIX_Type.Template, Color.Blue);
            // The only category given an explicit RGB triple instead of a named colour.
            m_Color.Add(BRALATIX_Type.Compiler, Color.FromArgb(43,145,175));
        }

        //nur intern verwendet!
        private void AddTemplateList()
        {
            // Copies queued templates into syntaxList each time CreateList runs. With an empty
            // templateList nothing is added.
            for (int i = 0; i < templateList.Count; i++)
            {
                // Each copy gets its base id plus its position plus one: template 0 is registered
                // as id+1, template 1 as id+2, and so on. Two templates with the same base
                // therefore get different keys. If a shifted id equals an id already added or
                // added later, the second Dictionary.Add throws ArgumentException.
                Add(templateList[i].type, templateList[i].id + i + 1, templateList[i].regExpression, templateList[i].wholeWord);
            }
        }

        /// <summary>
        /// Only queues the entry. syntaxList and m_strKeywords stay as they are until
        /// ClearList(false), CreateList and CompileKeywords run in that order. The id passed here
        /// is the base that AddTemplateList offsets.
        /// </summary>
        public void AddTemplate(BRALATIX_Type parType, BRALATIX_ID parID, string parRegExpression, bool parWholeWord)
        {
            SyntaxEntry tempSyntax = new SyntaxEntry();
            tempSyntax.type              = parType;
            tempSyntax.id                = parID;
            tempSyntax.regExpression     = parRegExpression;
            tempSyntax.wholeWord         = parWholeWord;

            templateList.Add(tempSyntax);
        }
        
        //nur intern verwendet!
        private void Add(BRALATIX_Type parType, BRALATIX_ID parID, string parRegExpression, bool parWholeWord)
        {
            // Dictionary.Add throws ArgumentException on a repeated id. So each BRALATIX_ID may be
            // registered once per build, and CreateList can only run on cleared lists. The id
            // serves both as key and as entry.id, and CompileKeywords and GetIDByIndex read
            // entry.id.
            SyntaxEntry tempSyntax = new SyntaxEntry();
            tempSyntax.type              = parType;
            tempSyntax.id                = parID;
            tempSyntax.regExpression     = parRegExpression;
            tempSyntax.wholeWord         = parWholeWord;

            syntaxList.Add(parID, tempSyntax);
        }

        /// <summary>
        /// Rebuilds m_strKeywords by concatenating one named group per entry, separated by '|'.
        /// Entries that are not wholeWord go in unchanged, so any boundary they need comes from
        /// their own lookarounds.
        /// </summary>
        public void CompileKeywords()
        {
            //die Variablen außerhalb des Loops deklarieren
            string tempStr;
            string tempGrStr;
            // Counts every enumerated entry, Unknown included, so the third entry enumerated
            // becomes GR2 even when an earlier one was skipped.
            int i = 0;

            // Cleared first so repeated calls do not append to an earlier pattern.
            m_strKeywords = "";

            //alle Keywords zusammenstellen
            foreach (KeyValuePair<BRALATIX_ID, SyntaxEntry> entry in syntaxList)
            {
                // This keeps Unknown's empty pattern out of the alternation, where an empty group
                // would match the empty string at any position.
                if (entry.Value.id != BRALATIX_ID.Unknown)
                {
                    // String für aktuelle Gruppe erstellen
                    tempGrStr = "?<GR" + i.ToString() + ">";
                    tempStr = "";

                    // Tested on m_strKeywords rather than i, so skipped entries never produce a
                    // leading or doubled '|'.
                    if (m_strKeywords.Length != 0)
                    {
                        tempStr += "|";
                    }
                    // Giving each entry its own group confines any '|' inside its pattern, such as
                    // the comment entry's, to that group.
                    tempStr += "(";
                    tempStr += tempGrStr;                          // Namensgebung der Gruppe

                    // For 'arcpower' at position n this yields (?<GRn>\barcpower\b). A pattern
                    // such as '\)' with wholeWord false yields (?<GRn>\)).
                    if(entry.Value.wholeWord)
                    {
                        tempStr += @"\b";
                    }

                    tempStr += entry.Value.regExpression;

                    if(entry.Value.wholeWord)
                    {
                        tempStr += @"\b";
                    }
                    tempStr += ")";

                    m_strKeywords += tempStr;
                }

                //wir wollen die Namen der Gruppen mit der Nummer des Eintrags in der List<SyntaxEntry> haben,
                //diese Nummer muss aber nicht mit i (Laufvariable der Schleife) übereinstimmen.
                i++;
            }
        }
    }
}
