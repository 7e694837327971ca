/*
 * Holds the counters, target limits and mode of the Bralatix interpreter, plus its constructor.
 * The constructor creates empty lists and dictionaries for events, labels, templates, variables,
 * arrays and conditions, a root command node and default settings, then calls FillCmdList and
 * Reset last.
 */
#define DEBUG_ON

using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Bralatix
{
    //
    // The Scripting Language "Bralatix"
    //
    public partial class Interpreter
    {

        #region State of the BRALATIX scripting engine
        /// <summary>
        /// Both counters start at zero in a new interpreter.
        /// </summary>
        public int currentEventListCount = 0;
        public int currentStepCount = 0;

        // limits of the target unit, set by the Compiler
        public int maxPersitentVariableCount;
        public int maxEventListCount;
        public int maxStepCount;

        /// <summary>
        /// Wraps the mode field, which the constructor sets to BRALATIX_Mode.None.
        /// </summary>
        public BRALATIX_Mode Mode { get => mode; set => mode = value; }
        #endregion

        public Interpreter()
        {
            allEvents = new List<EventEntry>();
            allLabels = new List<LabelEntry>();
            allTemplates = new List<TemplateEntry>();
            allVariables = new Dictionary<string, VariableEntry>();
            allArrays = new Dictionary<string, ArrayEntry>();
            lastCond = new List<CmdInterpreterCondition>();
            cmdList = new CmdInterpreterNode();
            mode = BRALATIX_Mode.None;
            temporaryLabelPrefix = "_if_";
            maxBitSize = 64;
            // Runs only after every collection and default above has been set.
            FillCmdList();
            Reset();
        }

        public void DumpCmdList(CmdInterpreterNode nodeNext, string outTxt)
        {
        }

    }

}
