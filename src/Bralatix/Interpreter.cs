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
        public int temporaryLabelCnt = 0;
        public List<EventEntry> allEvents = new List<EventEntry>();
        public List<LabelEntry> allLabels = new List<LabelEntry>();
        public List<TemplateEntry> allTemplates = new List<TemplateEntry>();
        /// <summary>
        /// Unlike the lists above, the variable and array tables start as null, so they must be
        /// assigned before any lookup or add.
        /// </summary>
        public Dictionary<string, VariableEntry> allVariables = null;
        public Dictionary<string, ArrayEntry> allArrays = null;

        public int currentVolatileVariableCount = 0;
        public int currentPersitentVariableCount = 0;
        public int currentEventListCount = 0;
        public int currentStepCount = 0;

        // current state of interpreter
        public BRALATIX_State currentState = BRALATIX_State.INIT;

        // internal use only
        BRALATIX_State lrStateAllowed = BRALATIX_State.INIT;
        BRALATIX_State lrStateNext = BRALATIX_State.INIT;

        // current mode of interpreter
        public BRALATIX_Mode mode = BRALATIX_Mode.IDLE;
        /// <summary>
        /// Reads and writes the public field mode, so setting either one changes the same value.
        /// </summary>
        public BRALATIX_Mode Mode { get => mode; set => mode = value; }
        #endregion

        public void DumpCmdList(CmdInterpreterNode nodeNext, string outTxt)
        {
        }

    }

}
