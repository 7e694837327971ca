/*
 * Holds the data that describes rows of a property grid. A PropertyGridData describes one
 * property: id, category, display and help text, visibility, read-only flag, an EditorType choice,
 * a value with its minimum, maximum, step and decimals, and an ordered list of
 * PropertyGridDataEntry items pairing display text with data. PropertyGridSelectionInfo carries
 * three plain public strings. PropertyGridEditorSlider holds a numeric range and a precision
 * clamped to zero or more. None of the types here validates or converts values; they only store
 * what callers set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

#pragma warning disable IDE1006, CA1416, CA1050, CS0169, CS0659
namespace Common.Controls
{
    public class PropertyGridData
    {
        /// <summary>
        /// A new PropertyGridData starts with Editor set to Value; the enum itself carries no data
        /// or behavior.
        /// </summary>
        public enum EditorType
        {
            ColorTemperature,
            FilenameLoad,
            FolderBrowser,
            IpAddress,
            Level,
            RGB,
            RGBW,
            Slider,
            StartTime,
            Value,
            WaitTime,
            WeekDay,
            YesNo,
        }
        private string id = string.Empty;
        private string category = string.Empty;
        /// <summary>
        /// Exposed read-only through TagList, so callers add tags to this list in place, and Clear
        /// does not empty it.
        /// </summary>
        private List<object> tagList = new List<object>();
        private string helpTxt = string.Empty;
        private bool visible = true;
        private EditorType editor = EditorType.Value;
        private string text = string.Empty;
        private object data = null;
        /// <summary>
        /// Val, ValMin, ValMax and Steps are typed object and start as empty strings rather than
        /// null, so code that reads them as numbers has to handle that string default.
        /// </summary>
        private object val = string.Empty;
        private object valMin = string.Empty;
        private object valMax = string.Empty;
        private object tag;
        /// <summary>
        /// Stored and returned untouched; its meaning depends on whatever reads it together with
        /// Editor.
        /// </summary>
        private object editorParam;
        private int decimals;
        private object steps = string.Empty;
        private bool readOnly;
        /// <summary>
        /// Holds the choices added by AddEntry, in call order.
        /// </summary>
        private List<PropertyGridDataEntry> entryList = new List<PropertyGridDataEntry>();
        private ContextMenuStrip propertyContextMenu;

        public ContextMenuStrip PropertyContextMenu
        {
            get
            {
                return this.propertyContextMenu;
            }
            set
            {
                this.propertyContextMenu = value;
            }
        }
        public string Id
        {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }
        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                this.visible = value;
            }
        }
        public EditorType Editor
        {
            get
            {
                return this.editor;
            }
            set
            {
                this.editor = value;
            }
        }
        public string Category
        {
            get
            {
                return this.category;
            }
            set
            {
                this.category = value;
            }
        }
        public object Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }
        public List<object> TagList
        {
            get
            {
                return this.tagList;
            }
        }
        public object Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
        public object Val
        {
            get
            {
                return this.val;
            }
            set
            {
                this.val = value;
            }
        }
        public object ValMin
        {
            get
            {
                return this.valMin;
            }
            set
            {
                this.valMin = value;
            }
        }
        public object ValMax
        {
            get
            {
                return this.valMax;
            }
            set
            {
                this.valMax = value;
            }
        }
        public int Decimals
        {
            get
            {
                return this.decimals;
            }
            set
            {
                this.decimals = value;
            }
        }
        public object Steps
        {
            get
            {
                return this.steps;
            }
            set
            {
                this.steps = value;
            }
        }
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
        public string HelpTxt
        {
            get {
                return this.helpTxt;
            }
            set {
                this.helpTxt = value;
            }
        }
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                this.readOnly = value;
            }
        }
        public object EditorParam {
            get {
                return this.editorParam;
            }
            set {
                this.editorParam = value;
            }
        }
        public List<PropertyGridDataEntry> EntryList
        {
            get
            {
                return this.entryList;
            }
        }
        /// <summary>
        /// Resets only Id and the entries. Val, limits, Editor, Category, texts, Tag, TagList and
        /// the context menu keep their values, so reusing an instance for another property means
        /// setting those again.
        /// </summary>
        public void Clear()
        {
            this.Id = string.Empty;
            this.entryList.Clear();
        }
        /// <summary>
        /// Appends at the end, so display order follows call order. Duplicate display texts or data
        /// are accepted as is.
        /// </summary>
        public void AddEntry(string parDisplayText, object parData)
        {
            PropertyGridDataEntry aNewEntry = new PropertyGridDataEntry();
            aNewEntry.Data = parData;
            aNewEntry.DisplayText = parDisplayText;
            this.entryList.Add(aNewEntry);
        }
    }

    public class PropertyGridDataEntry
    {
        private string displayText = string.Empty;
        /// <summary>
        /// Starts as an empty string, not null, like the value fields of PropertyGridData.
        /// </summary>
        private object data = string.Empty;
        public object Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
        public string DisplayText
        {
            get
            {
                return this.displayText;
            }
            set
            {
                this.displayText = value;
            }
        }
    }

    /// <summary>
    /// Plain public fields with empty-string defaults and no behavior.
    /// </summary>
    public class PropertyGridSelectionInfo
    {
        public string id = string.Empty;
        public string category = string.Empty;
        public string type = string.Empty;
    }
    public class PropertyGridEditorSlider {
        private double min;
        /// <summary>
        /// With the min default of 0, an untouched slider spans 0 to Double.MaxValue.
        /// </summary>
        private double max = Double.MaxValue;
        private int precision = 1;

        public double Min
        {
            get
            {
                return this.min;
            }
            set
            {
                this.min = value;
            }
        }
        public double Max {
            get {
                return this.max;
            }
            set {
                this.max = value;
            }
        }
        public int Precision {
            get {
                return this.precision;
            }
            set {
                // Negative input is clamped, so setting -2 stores 0. Positive values are stored as
                // given, and the default is 1.
                this.precision = value < 0 ? 0 : value;
            }
        }
    }
}
