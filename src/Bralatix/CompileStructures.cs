/*
 * Holds the plain records kept during compilation: events by name and line, labels with their line
 * and event position, templates with their parameter count and captured lines, and variable arrays
 * and variables. Each variable carries a list of the places where it is used. Each class has an
 * empty default constructor and a full one. The ToString overrides give one-line summaries, and
 * VariableEntry adds one extra line per use.
 */
using System.Collections.Generic;

namespace Bralatix {
    public class EventEntry { //this structure contains the mapping between the event number and actual name
        public string name;
        public int line;
        public EventEntry() {
            this.name = "";
            this.line = 0;
        }
        public EventEntry(string parName, int parLine) {
            this.name = parName;
            this.line = parLine;
        }
        public void Dump() {
            
        }
    }
    public class LabelEntry { //this structure contains labels
        public string name;
        public int line;
        public int eventList;
        public int eventline;
        public LabelEntry() {
            this.name = "";
            this.line = 0;
            // eventList and eventline start at -1 rather than 0, which sets them apart from any
            // real index, while line starts at 0.
            eventList = -1;
            eventline = -1;
        }
        public LabelEntry(string parName, int parLine, int parEventList, int parEventLine) {
            this.name = parName;
            this.line = parLine;
            this.eventList = parEventList;
            this.eventline = parEventLine;
        }
        public void Dump() {
            
        }
    }
    public class TemplateEntry { //this structure contains templates during the compilation
        public string name;
        public int codeNameLine; //for error reporting we remember the line where name was specified
        public uint templateParamCnt;
        /// <summary>
        /// The list is initialized at its declaration, so both constructors have one; the
        /// parameterized constructor leaves it empty.
        /// </summary>
        public List<LineResult> lineTemplate = new List<LineResult>(); //the entire template code
        public TemplateEntry() {
            this.name = "";
            this.codeNameLine = 0;
            this.templateParamCnt = 0;
            this.lineTemplate.Clear();
        }
        public TemplateEntry(string parName, int parCodeNameLine, uint parTemplateParamCnt) {
            this.name = parName;
            this.codeNameLine = parCodeNameLine;
            this.templateParamCnt = parTemplateParamCnt;
        }
        public void Dump() {
            
        }
    }
    public class ArrayEntry { //this structure defines variable arrays in Local Bralatix Data Structure
        public string name;
        public int size;
        public BRALATIX_ID id;
        public ArrayEntry() {
            this.name = "";
            this.size = 0;
            this.id = BRALATIX_ID.None;
        }
        public ArrayEntry(string parName, BRALATIX_ID parId, int parSize) {
            this.name = parName;
            this.id = parId;
            this.size = parSize;
        }
        public void Dump() {
            
        }
        public override string ToString() {
            return " Name(" + this.name + ") Id(" + this.id.ToString() + ") Size(" + this.size + ")";
        }
    }
    public class VariableEntry { //this structure defines Variables in Local Bralatix Data Structure
        public string nameFull;
        public BRALATIX_ID id;
        public int varId;
        public int index;
        public string nameVariable;
        /// <summary>
        /// Starts empty in both constructors; ToString prints one line per entry.
        /// </summary>
        public List<VariableEntryUse> use;
        public VariableEntry() {
            this.nameFull = "";
            this.nameVariable = "";
            this.id = BRALATIX_ID.None;
            this.varId = 0;
            this.index = 0;
            this.use = new List<VariableEntryUse>();
        }
        public VariableEntry(string parNameFull, string parNameVariable, BRALATIX_ID parId, int parVarId, int parIndex) {
            this.nameFull = parNameFull;
            this.nameVariable = parNameVariable;
            this.id = parId;
            this.varId = parVarId;
            this.index = parIndex;
            this.use = new List<VariableEntryUse>();
        }
        public void Dump() {
            
        }
        public override string ToString() {
            // nameVariable and index are not printed. For example, a variable with two uses yields
            // the name line followed by two lines, each indented by two spaces from
            // VariableEntryUse.ToString.
            string s = " Name(" + this.nameFull + ") Id(" + this.id.ToString() + ") VarId(" + this.varId.ToString() + ")";
            foreach (VariableEntryUse v in this.use) {
                s += System.Environment.NewLine;
                s += v.ToString();
            }
            return s;
        }
    }
    public class VariableEntryUse {
        public int eventList;
        /// <summary>
        /// Kept as text, unlike the int line fields in the other entries.
        /// </summary>
        public string lineNr;
        public VariableEntryUse() {
            // -1 and an empty string are the defaults when no use is given.
            this.eventList = -1;
            this.lineNr = "";
        }
        public VariableEntryUse(int parEventList, string parLineNr) {
            this.eventList = parEventList;
            this.lineNr = parLineNr;
        }
        public void Dump() {
            
        }
        public override string ToString() {
            return "  EventList(" + this.eventList.ToString() + ") LineNr(" + this.lineNr + ")";
        }
    }
}
