/*
 * Holds the data behind property expander panels. A PropertyExpanderData carries a type, a tag, a
 * help flag and an ordered list of PropertyExpanderDataEntry items, and each entry carries text,
 * image references, a color style id and an ordered list of PropertyExpanderDataEntryButton
 * descriptions. Callers fill the model with AddEntry and AddButton. The two isDifferent methods
 * compare models by entry count, tag and, per index, each entry's type, text and tag. An entry can
 * also add buttons to, or remove them from, its Parent control when that control is a
 * BSE.Windows.Forms.BasePanel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;

#pragma warning disable IDE1006, CA1416, CA1050, CS0169, CS0659
namespace Common.Controls
{
    /// <summary>
    /// Top-level container for one expander's content; EntryList is exposed read-only, so callers
    /// change it in place rather than swapping the list.
    /// </summary>
    public class PropertyExpanderData
    {
        private string type = string.Empty;
        private object tag;
        private bool showHelp = false;
        private List<PropertyExpanderDataEntry> entryList = new List<PropertyExpanderDataEntry>();
        /// <summary>
        /// Only the property below reads or writes this field; Clear leaves it untouched.
        /// </summary>
        private PropertyExpanderDataEntry currentExpander = null;

        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        public bool ShowHelp
        {
            get
            {
                return this.showHelp;
            }
            set
            {
                this.showHelp = value;
            }
        }
        public PropertyExpanderDataEntry CurrentExpander
        {
            get
            {
                return this.currentExpander;
            }
            set
            {
                this.currentExpander = value;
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
        public List<PropertyExpanderDataEntry> EntryList
        {
            get
            {
                return this.entryList;
            }
        }

        /// <summary>
        /// Resets Type and empties the entries, but keeps Tag, ShowHelp and CurrentExpander, so a
        /// cleared model with the same tag still compares equal by tag in isDifferent.
        /// </summary>
        public void Clear()
        {
            this.Type = string.Empty;
            this.entryList.Clear();
        }
        /// <summary>
        /// Appends at the end, so entries keep their call order, and isDifferent depends on that
        /// order because it pairs entries by index.
        /// </summary>
        public void AddEntry(string parType, string parText, object parTag, int parColorStyleId)
        {
            PropertyExpanderDataEntry aNewEntry = new PropertyExpanderDataEntry();
            aNewEntry.Type = parType;
            aNewEntry.Text = parText;
            aNewEntry.Tag = parTag;
            aNewEntry.ColorStyleId = parColorStyleId;
            this.entryList.Add(aNewEntry);
        }

        /// <summary>
        /// A null argument counts as different. Otherwise the result is true as soon as the counts
        /// or tags differ, or any pair of entries at the same index differs.
        /// </summary>
        public bool isDifferent(PropertyExpanderData parData)
        {
            bool isDifferent = true;
            if(parData != null)
            {
                // Both tags are typed object, so != compares references: two separately boxed ints
                // holding 5 count as different, while the same string instance counts as equal.
                isDifferent = ((this.entryList.Count != parData.EntryList.Count) || (this.tag != parData.tag));
                // The loop runs only while nothing differs and stops at the first differing pair.
                // Equal counts make parData.EntryList[i] a valid index for every i reached.
                for(int i=0; (i<this.entryList.Count) && (!isDifferent); i++)
                {
                    isDifferent |= this.entryList[i].isDifferent(parData.EntryList[i]);
                }
            }
            return isDifferent;
        }
    }

    /// <summary>
    /// Describes one button (tooltip, image, click handler, optional tag) for an entry; it holds
    /// the values only and creates no control itself.
    /// </summary>
    public class PropertyExpanderDataEntryButton
    {
        private string toolTip = string.Empty;
        private Image btnImage = null;
        private System.EventHandler btnClickHandler = null;
        private object btnTag = null;

        public string ToolTip
        {
            get
            {
                return this.toolTip;
            }
            set
            {
                this.toolTip = value;
            }
        }
        public Image BtnImage
        {
            get
            {
                return this.btnImage;
            }
            set
            {
                this.btnImage = value;
            }
        }
        public System.EventHandler BtnClickHandler
        {
            get
            {
                return this.btnClickHandler;
            }
            set
            {
                this.btnClickHandler = value;
            }
        }
        public object BtnTag
        {
            get
            {
                return this.btnTag;
            }
            set
            {
                this.btnTag = value;
            }
        }
    }

    /// <summary>
    /// One row of an expander. Only Type, Text and Tag take part in isDifferent; State, images,
    /// Parent, ColorStyleId and buttons do not.
    /// </summary>
    public class PropertyExpanderDataEntry
    {
        private string type = string.Empty;
        private string text = string.Empty;
        private string imageName = string.Empty;
        private string imageResource = string.Empty;
        private string state = string.Empty;
        private Control parent = null;
        private Image image = null;
        private object tag;
        private int colorStyleId;
        private List<PropertyExpanderDataEntryButton> buttonList = new List<PropertyExpanderDataEntryButton>();

        public List<PropertyExpanderDataEntryButton> ButtonList
        {
            get
            {
                return this.buttonList;
            }
        }

        public string Type
        {
            get
            {
               return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        public string State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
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
        public Control Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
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
        public Image Img
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }
        public string ImageName
        {
            get
            {
                return this.imageName;
            }
            set
            {
                this.imageName = value;
            }
        }
        public string ImageResource
        {
            get
            {
                return this.imageResource;
            }
            set
            {
                this.imageResource = value;
            }
        }
        /// <summary>
        /// Empties the button descriptions only; it does not touch any control already on Parent.
        /// </summary>
        public void AddButtonClear()
        {
            this.buttonList.Clear();
        }
        public int ColorStyleId
        {
            get
            {
                return this.colorStyleId;
            }
            set
            {
                this.colorStyleId = value;
            }
        }
        /// <summary>
        /// Leaves BtnTag null; the overload below sets it.
        /// </summary>
        public void AddButton(string parTooltip, Image parImage, EventHandler parClickHandler)
        {
            PropertyExpanderDataEntryButton aNewButton = new PropertyExpanderDataEntryButton();
            aNewButton.ToolTip = parTooltip;
            aNewButton.BtnImage = parImage;
            aNewButton.BtnClickHandler = parClickHandler;
            this.buttonList.Add(aNewButton);
        }
        public void AddButton(string parTooltip, Image parImage, EventHandler parClickHandler, object parTag)
        {
            PropertyExpanderDataEntryButton aNewButton = new PropertyExpanderDataEntryButton();
            aNewButton.ToolTip = parTooltip;
            aNewButton.BtnImage = parImage;
            aNewButton.BtnClickHandler = parClickHandler;
            aNewButton.BtnTag = parTag;
            this.buttonList.Add(aNewButton);
        }

        /// <summary>
        /// Does nothing unless Parent is a BasePanel, and any exception from the panel is
        /// swallowed, so a failure cannot be told apart from success.
        /// </summary>
        public void RemoveButtonsOld()
        {
            try
            {
                BSE.Windows.Forms.BasePanel aBasePanel = this.parent as BSE.Windows.Forms.BasePanel;
                if(aBasePanel != null)
                {
                    aBasePanel.RemoveButtons();
                }                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns null when Parent is not a BasePanel or when the panel throws, so callers check
        /// for null before using the button.
        /// </summary>
        public Button ButtonCreateAndAddOld(object parTag, string parImageId, System.EventHandler parClickHandler, bool parVisible)
        {
            Button aNewButton = null;
            try
            {
                BSE.Windows.Forms.BasePanel aBasePanel = this.parent as BSE.Windows.Forms.BasePanel;
                if(aBasePanel != null)
                {
                    aNewButton = aBasePanel.ButtonCreateAndAdd(parTag, parImageId, parClickHandler, parVisible);
                }                
            }
            catch
            {
            }
            return aNewButton;
        }

        /// <summary>
        /// Type and Text are strings, so != compares their contents; Tag is compared by reference.
        /// The argument is dereferenced without a null check, so callers pass a non-null entry.
        /// </summary>
        public bool isDifferent(PropertyExpanderDataEntry parEntry)
        {
            return ((this.type != parEntry.Type) || (this.tag != parEntry.tag) || (this.text != parEntry.text));
        }
    }
}
