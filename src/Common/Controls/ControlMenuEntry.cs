/*
 * Holds the data for one menu entry: display texts, icon name, confirmation question, where it
 * appears, whether it is enabled, which control it becomes, its callbacks and its children in
 * subList. ControlMenu creates entries, stores them in its lists and in item Tags, and reads these
 * public fields whenever it builds or handles an item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Controls
{
    public class ControlMenuEntry
    {
        [Flags]
        public enum Destination : int
        {
            /// <summary>
            /// All is a separate bit, not the union of the others. ControlMenu shows an entry on a
            /// surface when it has All or that surface's bit, so both All (1) and ContextMenu |
            /// ToolBar (6) reach both surfaces.
            /// </summary>
            All = 1,
            ContextMenu = 2,
            ToolBar = 4,
        }

        public enum displayType
        {
            enabled,
            disabled
        };
        public enum controlType
        {
            Button,
            CheckBox
        };

        public string iconName = string.Empty;
        public string txt = string.Empty;
        public string tooltip = string.Empty;
        public string question = string.Empty;
        public object tag;

        public displayType display;
        public controlType ctrlType;
        /// <summary>
        /// Entries made with the parameterless constructor appear on both surfaces through this
        /// default; the full constructor overwrites it.
        /// </summary>
        public Destination destination = Destination.ContextMenu | Destination.ToolBar;
        public ControlMenu.ControlMenuEventHandler eventHandler;
        public ControlMenu.ControlMenuInitHandler initHandler;

        public List<ControlMenuEntry> subList = new List<ControlMenuEntry>();

        public ControlMenuEntry()
        { }

        /// <summary>
        /// Null strings become empty strings, so ControlMenu can read question.Length and
        /// iconName.Length without null checks.
        /// </summary>
        public ControlMenuEntry(string parIconName, string parTxt, string parTooltip, string parQuestion, Destination parDestination, displayType parDisplayType, controlType parControlType, ControlMenu.ControlMenuEventHandler parEventHandler, ControlMenu.ControlMenuInitHandler parInitHandler, object parTag)
        {
            destination = parDestination;
            display = parDisplayType;
            ctrlType = parControlType;
            eventHandler = parEventHandler;
            initHandler = parInitHandler;

            iconName = (parIconName != null) ? (parIconName) : ("");
            question = (parQuestion != null) ? (parQuestion) : ("");
            txt = (parTxt != null) ? (parTxt) : ("");
            tag = parTag;
            tooltip = (parTooltip != null) ? (parTooltip) : ("");
        }

        /// <summary>
        /// Does nothing when there is no init handler, and swallows anything the handler throws so
        /// that building the menu goes on.
        /// </summary>
        public void CallInitHandler(ToolStripItem parToolStripitem, Control parControl)
        {

            try
            {
                if (initHandler != null)
                {
                    initHandler.Invoke(this, tag, parToolStripitem, parControl);
                }
            }
            catch
            { }
        }
    }
}
