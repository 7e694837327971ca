/*
 * Builds a context menu and a toolbar from one tree of ControlMenuEntry objects, and sends clicks
 * on either of them back to each entry's handler. Callers add entries with AddMenuEntry, which
 * also caches each entry's icon by name, and then call CreateContextMenu and/or UseToolBar. Both
 * of those read menuList and the entries' subList at the moment they run, so entries added later
 * appear only after a rebuild. Every generated item carries its entry in Tag, which is how
 * ClickHandler and SetToolStripVisibility find it again. An entry's destination flags decide which
 * of the two surfaces shows it, and CustomToolStripRenderer gives the toolbar its gradient look.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using Common;
using System;



namespace Common.Controls
{
    public class ControlMenu
    {

        /// <summary>
        /// Signature of an entry's action. ClickHandler passes the entry, the entry's tag (the
        /// parUserData given to AddMenuEntry) and the object that raised the event, which is a
        /// ToolStripItem or, for check-box entries, the CheckBox itself.
        /// </summary>
        public delegate void ControlMenuEventHandler(ControlMenuEntry parControlMenuEntry, object parData, object parSender);
        /// <summary>
        /// Signature of the optional per-entry init callback. It runs when a context-menu item or a
        /// top-level toolbar item is created for the entry; parControl is the hosted CheckBox for
        /// check-box entries and null otherwise.
        /// </summary>
        public delegate void ControlMenuInitHandler(ControlMenuEntry parControlMenuEntry, object parData, ToolStripItem parToolStripItem, Control parControl);


        /// <summary>
        /// Top-level entries only. Children live in each entry's subList, so ExistMenuEntry and
        /// HasMenu never see nested entries.
        /// </summary>
        readonly List<ControlMenuEntry> menuList = new List<ControlMenuEntry>();
        /// <summary>
        /// Icon cache filled by AddMenuEntry and keyed by icon name. A name whose load failed isn't
        /// stored, so it is tried again the next time an entry with that name is added. Only leaf
        /// toolbar buttons read from it.
        /// </summary>
        readonly Dictionary<string, Image> imageList = new Dictionary<string, Image>();
        string title = string.Empty;
        ContextMenuStrip menuContext;
        /// <summary>
        /// Title label. It is reused as the first toolbar item on every FillToolBar, and the Title
        /// setter keeps its text in sync.
        /// </summary>
        readonly ToolStripLabel tsl;

        ToolStrip toolStrip;
        /// <summary>
        /// Alignment applied to every entry item on the toolbar (Right by default through
        /// UseToolBar). FillToolBar also uses it to decide the order in which entries are visited.
        /// </summary>
        ToolStripItemAlignment toolBarButtonsLeft;
        ToolStripItemAlignment toolBarTitle;
        /// <summary>
        /// Scratch lists that collect generated items so they are added in a single AddRange call;
        /// each is cleared at the start of its rebuild.
        /// </summary>
        readonly List<ToolStripItem> itemLstToolStrip = new List<ToolStripItem>();
        readonly List<ToolStripItem> itemLstContextMenue = new List<ToolStripItem>();

        public ControlMenu()
        {
            try
            {
                tsl = new ToolStripLabel
                {
                    Font = new Font("Trebuchet MS", 12.75F, FontStyle.Bold),
                    ForeColor = Color.FromArgb(22, 65, 139)
                };
            }
            catch
            { }
        }


        /// <summary>
        /// Forgets all entries and cached icons, but an already built context menu and the current
        /// toolbar items stay as they are until CreateContextMenu or FillToolBar runs again.
        /// </summary>
        public void Clear()
        {

            menuList.Clear();
            imageList.Clear();

        }
        /// <summary>
        /// Searches only top-level entries, comparing txt with exact, case-sensitive string
        /// equality, so an entry added under a parent gives false.
        /// </summary>
        public bool ExistMenuEntry(string parTxt)
        {

            if (menuList != null)
            {
                for (int i = 0; i < menuList.Count; i++)
                {
                    if (menuList[i].txt == parTxt)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Shows or hides every top-level toolbar item whose Tag is this exact entry instance;
        /// drop-down sub items and context-menu items aren't touched. Nothing happens before
        /// UseToolBar, and the setting lasts only until the next FillToolBar, which creates new
        /// items.
        /// </summary>
        public void SetToolStripVisibility(ControlMenuEntry parControlMenuEntry, bool parVisible)
        {

            if (toolStrip != null)
            {
                for (int i = 0; i < toolStrip.Items.Count; i++)
                {
                    if (toolStrip.Items[i].Tag == parControlMenuEntry)
                    {
                        toolStrip.Items[i].Visible = parVisible;
                    }
                }
            }
        }

        /// <summary>
        /// Every shorter overload forwards to the full AddMenuEntry with a Button control type and
        /// no init handler. Values it doesn't take default to no parent, no question,
        /// Destination.All and displayType.enabled.
        /// </summary>
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, ControlMenuEventHandler parEventhandler, object parUserData = null)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, "", ControlMenuEntry.Destination.All, ControlMenuEntry.displayType.enabled, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, ControlMenuEntry.Destination parDestination, ControlMenuEventHandler parEventhandler, object parUserData = null)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, "", parDestination, ControlMenuEntry.displayType.enabled, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, ControlMenuEntry.Destination parDestination, ControlMenuEntry.displayType parDisplayType, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, "", parDestination, parDisplayType, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, ControlMenuEntry.displayType parDisplay, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, "", ControlMenuEntry.Destination.All, parDisplay, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        /// <summary>
        /// Here a string fourth argument is the confirmation question, which ClickHandler shows as
        /// a Yes/No prompt before running the handler. The argument's type is what tells these
        /// overloads apart from the Destination and displayType ones.
        /// </summary>
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, string parQuestion, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, parQuestion, ControlMenuEntry.Destination.All, ControlMenuEntry.displayType.enabled, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, string parQuestion, ControlMenuEntry.displayType parDisplay, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, parQuestion, ControlMenuEntry.Destination.All, parDisplay, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, string parQuestion, ControlMenuEntry.Destination parDestination, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, parQuestion, parDestination, ControlMenuEntry.displayType.enabled, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        public ControlMenuEntry AddMenuEntry(string parIconName, string parTxt, string parTooltip, string parQuestion, ControlMenuEntry.Destination parDestination, ControlMenuEntry.displayType parDisplay, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(null, parIconName, parTxt, parTooltip, parQuestion, parDestination, parDisplay, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }

        /// <summary>
        /// Adds the entry to parParentMenu's subList instead of the top level, so it appears only
        /// in that parent's context submenu or toolbar drop-down.
        /// </summary>
        public ControlMenuEntry AddMenuEntry(ControlMenuEntry parParentMenu, string parIconName, string parTxt, string parTooltip, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(parParentMenu, parIconName, parTxt, parTooltip, "", ControlMenuEntry.Destination.All, ControlMenuEntry.displayType.enabled, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        public ControlMenuEntry AddMenuEntry(ControlMenuEntry parParentMenu, string parIconName, string parTxt, string parTooltip, string parQuestion, ControlMenuEntry.Destination parDestination, ControlMenuEntry.displayType parDisplayType, ControlMenuEventHandler parEventhandler, object parUserData)
        {
            return AddMenuEntry(parParentMenu, parIconName, parTxt, parTooltip, parQuestion, parDestination, parDisplayType, ControlMenuEntry.controlType.Button, parEventhandler, null, parUserData);
        }
        /// <summary>
        /// Creates the entry and attaches it either to the top-level list or to the parent's
        /// subList; the parent isn't checked against this menu's own entries.
        /// </summary>
        public ControlMenuEntry AddMenuEntry(ControlMenuEntry parParentMenu, string parIconName, string parTxt, string parTooltip, string parQuestion, ControlMenuEntry.Destination parDestination, ControlMenuEntry.displayType parDisplayType, ControlMenuEntry.controlType parControlType, ControlMenuEventHandler parEventHandler, ControlMenuInitHandler parInitHandler, object parUserData)
        {

            ControlMenuEntry ret = null;

            // Any exception is swallowed. The method then returns whatever ret held, which is null
            // if the constructor itself failed.
            try
            {
                ret = new ControlMenuEntry(parIconName, parTxt, parTooltip, parQuestion, parDestination, parDisplayType, parControlType, parEventHandler, parInitHandler, parUserData);

                if (ret != null)
                {

                    if (parParentMenu == null)
                    {
                        menuList.Add(ret);
                    }
                    else
                    {
                        parParentMenu.subList.Add(ret);
                    }


                    // An icon name is loaded only while it isn't cached yet. For example, two
                    // entries sharing one icon name store a single bitmap that both leaf toolbar
                    // buttons use.
                    if ((parIconName != null) && (parIconName.Length > 0) && (!imageList.ContainsKey(parIconName)))
                    {

                        Image tempImage = null;

                        // A failed load is ignored; the entry still exists and simply has no image
                        // on a leaf toolbar button.
                        try
                        {
                            tempImage = Resource.GetBitmap(parIconName, "LibrarySyrovio");
                        }
                        catch
                        { }

                        if (tempImage != null)
                        {
                            imageList.Add(parIconName, tempImage);
                        }

                    }

                }
            }
            catch
            { }

            return ret;
        }

        /// <summary>
        /// Shortcut for an entry with no tooltip, question or handler. The disabled state is
        /// applied only on the toolbar, because context-menu items don't read display.
        /// </summary>
        public ControlMenuEntry AddMenuEntryDisabled(string parIconName, string parTxt, ControlMenuEntry.Destination parDestination)
        {
            return AddMenuEntry(null, parIconName, parTxt, "", "", parDestination, ControlMenuEntry.displayType.disabled, ControlMenuEntry.controlType.Button, null, null, null);
        }


        // **** ContextMenu ****

        public void CreateContextMenu()
        {

            // Builds a fresh ContextMenuStrip from the current top-level entries on each call,
            // replacing the field. A control that already received the old strip from
            // GetContextMenu keeps showing that old strip.
            try
            {
                ToolStripMenuItem toolStripMenuItem = null;
                menuContext = new ContextMenuStrip();

                itemLstContextMenue.Clear();
                foreach (ControlMenuEntry controlMenuEntry in menuList)
                {
                    // An entry is included when it has the All bit or the ContextMenu bit. For
                    // example, ToolBar (4) gives 4 & 1 = 0 and 4 & 2 = 0, so it is skipped, while
                    // ContextMenu | ToolBar (6) passes because 6 & 2 = 2.
                    if (((controlMenuEntry.destination & ControlMenuEntry.Destination.All) == ControlMenuEntry.Destination.All) || ((controlMenuEntry.destination & ControlMenuEntry.Destination.ContextMenu) == ControlMenuEntry.Destination.ContextMenu))
                    {
                        // CheckBox entries, together with everything beneath them, never appear in
                        // the context menu. Button items get text and tooltip but no icon.
                        if (controlMenuEntry.ctrlType == ControlMenuEntry.controlType.Button)
                        {
                            toolStripMenuItem = new ToolStripMenuItem
                            {
                                Text = controlMenuEntry.txt,
                                ToolTipText = controlMenuEntry.tooltip,
                                Tag = controlMenuEntry
                            };

                            // An item without a handler is still shown and clickable; clicking it
                            // does nothing.
                            if (controlMenuEntry.eventHandler != null)
                            {
                                toolStripMenuItem.Click += ClickHandler;
                            }

                            itemLstContextMenue.Add(toolStripMenuItem);
                            // The init handler runs before this entry's children are added, so it
                            // sees an empty DropDownItems.
                            controlMenuEntry.CallInitHandler(toolStripMenuItem, null);
                            AddContextMenuSubEntry(toolStripMenuItem, controlMenuEntry.subList);
                        }
                    }
                }
                // Items are collected first and then added in one AddRange, in menuList order.
                menuContext.Items.AddRange(itemLstContextMenue.ToArray());
            }
            catch
            { }
        }

        /// <summary>
        /// Returns the strip built by the last CreateContextMenu, but null while there are no
        /// top-level entries. It is also null if CreateContextMenu hasn't run yet.
        /// </summary>
        public ContextMenuStrip GetContextMenu()
        {

            ContextMenuStrip ret = null;

            try
            {
                if (this.HasMenu())
                {
                    return menuContext;
                }
            }
            catch
            { }

            return ret;
        }


        /// <summary>
        /// Recursive counterpart for sub entries, with the same destination and Button filters.
        /// Here each item is attached to parParent.DropDownItems before its init handler runs.
        /// Recursion follows subList with no visited check, so the entry tree must not contain
        /// cycles.
        /// </summary>
        private void AddContextMenuSubEntry(ToolStripMenuItem parParent, List<ControlMenuEntry> parList)
        {
            try
            {
                ToolStripMenuItem toolStripMenuItem = null;
                if ((parParent != null) && (parList != null))
                {
                    foreach (ControlMenuEntry controlMenuEntry in parList)
                    {
                        if (((controlMenuEntry.destination & ControlMenuEntry.Destination.All) == ControlMenuEntry.Destination.All) || ((controlMenuEntry.destination & ControlMenuEntry.Destination.ContextMenu) == ControlMenuEntry.Destination.ContextMenu))
                        {
                            if (controlMenuEntry.ctrlType == ControlMenuEntry.controlType.Button)
                            {
                                toolStripMenuItem = new ToolStripMenuItem
                                {
                                    Text = controlMenuEntry.txt,
                                    ToolTipText = controlMenuEntry.tooltip,
                                    Tag = controlMenuEntry
                                };


                                if (controlMenuEntry.eventHandler != null)
                                {
                                    toolStripMenuItem.Click += ClickHandler;
                                }


                                parParent.DropDownItems.Add(toolStripMenuItem);

                                controlMenuEntry.CallInitHandler(toolStripMenuItem, null);

                                AddContextMenuSubEntry(toolStripMenuItem, controlMenuEntry.subList);
                            }
                        }
                    }

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Setting the title updates the existing label at once, so a toolbar that is already
        /// filled shows the change without a FillToolBar.
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                tsl.Text = title;
            }
        }

        /// <summary>
        /// Defaults: entries right-aligned, title left-aligned.
        /// </summary>
        public void UseToolBar(ToolStrip parToolStrip)
        {
            UseToolBar(parToolStrip, ToolStripItemAlignment.Right, ToolStripItemAlignment.Left);
        }

        /// <summary>
        /// Binds the menu to a toolbar, replaces its renderer and rebuilds its items immediately.
        /// With a null toolbar only the alignments are stored, and FillToolBar then does nothing.
        /// </summary>
        public void UseToolBar(ToolStrip parToolStrip, ToolStripItemAlignment parToolBarButtonsLeft, ToolStripItemAlignment parToolBarTitle)
        {

            toolStrip = parToolStrip;
            toolBarButtonsLeft = parToolBarButtonsLeft;
            toolBarTitle = parToolBarTitle;

            if (toolStrip != null)
            {
                toolStrip.Renderer = new CustomToolStripRenderer();
            }

            FillToolBar();


        }
        public void FillToolBar()
        {

            // Rebuilds the toolbar from scratch. Every item on the strip is removed, including any
            // the caller put there, and then the title label and the entries are added again.
            try
            {

                if (toolStrip != null)
                {

                    toolStrip.Items.Clear();
                    itemLstToolStrip.Clear();

                    // The alignment and text are reapplied on each rebuild, so a later UseToolBar
                    // call with other alignments takes effect.
                    tsl.Alignment = toolBarTitle;
                    tsl.Text = title;

                    itemLstToolStrip.Add(tsl);


                    if (menuList.Count > 0)
                    {
                        if (toolBarButtonsLeft == ToolStripItemAlignment.Left)
                        {
                            for (int i = 0; i < menuList.Count; i++)
                            {
                                FillToolBarEntry(menuList[i]);
                            }
                        }
                        else
                        {
                            // With right alignment, entries are visited last to first.
                            // Right-aligned ToolStrip items are placed from the right edge in the
                            // order they are added, so entries A, B, C are added as C, B, A and
                            // read A B C from left to right. Left alignment keeps the natural
                            // order.
                            for (int i = menuList.Count - 1; i >= 0; i--)
                            {
                                FillToolBarEntry(menuList[i]);
                            }
                        }
                    }


                    // The title label is in the list first, so with left title alignment it is the
                    // leftmost item.
                    toolStrip.Items.AddRange(itemLstToolStrip.ToArray());

                }
            }
            catch
            { }

        }

        /// <summary>
        /// Appends the items for one entry to itemLstToolStrip rather than to the strip. They reach
        /// the strip only through the AddRange at the end of FillToolBar, which clears this list
        /// when it starts.
        /// </summary>
        public void FillToolBarEntry(ControlMenuEntry parControlMenueEntry)
        {

            try
            {

                if ((toolStrip != null) && (parControlMenueEntry != null))
                {

                    // Same flag test as the context menu, but using the ToolBar bit.
                    if (((parControlMenueEntry.destination & ControlMenuEntry.Destination.All) == ControlMenuEntry.Destination.All) || ((parControlMenueEntry.destination & ControlMenuEntry.Destination.ToolBar) == ControlMenuEntry.Destination.ToolBar))
                    {

                        // An entry without children becomes a plain button or a hosted check box;
                        // an entry with children becomes a drop-down button.
                        if (parControlMenueEntry.subList.Count == 0)
                        {

                            ToolStripButton toolStripButton = new ToolStripButton();

                            try
                            {
                                // Leaf buttons take their image only from the icon cache, so an
                                // icon that failed to load leaves the button without an image.
                                if ((parControlMenueEntry.iconName != null) && (parControlMenueEntry.iconName.Length > 0))
                                {
                                    if (imageList.ContainsKey(parControlMenueEntry.iconName))
                                    {
                                        toolStripButton.Image = imageList[parControlMenueEntry.iconName];
                                    }
                                }

                            }
                            catch
                            { }

                            switch (parControlMenueEntry.ctrlType)
                            {

                                case ControlMenuEntry.controlType.Button:

                                    // Button items get no Text, so txt isn't shown on the toolbar;
                                    // the user sees the image and the tooltip.
                                    toolStripButton.Alignment = toolBarButtonsLeft;


                                    toolStripButton.ToolTipText = parControlMenueEntry.tooltip;
                                    toolStripButton.Tag = parControlMenueEntry;
                                    // Only displayType.enabled enables the item; any other value
                                    // disables it.
                                    toolStripButton.Enabled = (parControlMenueEntry.display == ControlMenuEntry.displayType.enabled) ? (true) : (false);


                                    if (parControlMenueEntry.eventHandler != null)
                                    {
                                        toolStripButton.Click += ClickHandler;
                                    }

                                    itemLstToolStrip.Add(toolStripButton);

                                    parControlMenueEntry.CallInitHandler(toolStripButton, null);

                                    break;


                                case ControlMenuEntry.controlType.CheckBox:


                                    // The check box shows txt followed by four spaces. It carries
                                    // the entry in its own Tag, which ClickHandler reads when the
                                    // CheckBox is the sender.
                                    CheckBox checkBox = new CheckBox
                                    {
                                        BackColor = Color.Transparent,
                                        Text = parControlMenueEntry.txt + "    ",
                                        Tag = parControlMenueEntry,
                                        Enabled = (parControlMenueEntry.display == ControlMenuEntry.displayType.enabled) ? (true) : (false)
                                    };

                                    if (parControlMenueEntry.eventHandler != null)
                                    {
                                        // CheckStateChanged also fires when code changes Checked,
                                        // so it is detached while the init handler runs. Any
                                        // question is asked after the state has already changed,
                                        // and answering No puts the state back.
                                        checkBox.CheckStateChanged += ClickHandler;
                                    }

                                    // Both the host and the check box carry the entry in Tag, so
                                    // SetToolStripVisibility finds the host. Both are also
                                    // disabled together.
                                    ToolStripControlHost toolStripControlHost = new ToolStripControlHost(checkBox)
                                    {
                                        Alignment = toolBarButtonsLeft,
                                        ToolTipText = parControlMenueEntry.tooltip,
                                        Tag = parControlMenueEntry,
                                        Dock = DockStyle.Fill,
                                        Enabled = (parControlMenueEntry.display == ControlMenuEntry.displayType.enabled) ? (true) : (false)
                                    };

                                    itemLstToolStrip.Add(toolStripControlHost);

                                    checkBox.CheckStateChanged -= ClickHandler;
                                    // The init handler receives both the host and the CheckBox, so
                                    // it can set the starting Checked state without that counting
                                    // as a user change.
                                    parControlMenueEntry.CallInitHandler(toolStripControlHost, checkBox);                                    
                                    if (parControlMenueEntry.eventHandler != null)
                                    {
                                        checkBox.CheckStateChanged += ClickHandler;
                                    }

                                    break;


                            }


                        }
                        else
                        {

                            // The drop-down image is loaded directly here rather than from the
                            // icon cache, so it is loaded again on every rebuild.
                            ToolStripDropDownButton toolStripDropDownButton = new ToolStripDropDownButton();


                            if ((parControlMenueEntry.iconName != null) && (parControlMenueEntry.iconName.Length > 0))
                            {
                                try
                                {
                                    toolStripDropDownButton.Image = Resource.GetBitmap(parControlMenueEntry.iconName, "LibrarySyrovio");
                                }
                                catch
                                { }
                            }


                            // A drop-down is placed on the toolbar only for Button entries. For a
                            // CheckBox entry with children, the button is still built and passed
                            // to the init handler, but it never goes on the strip.
                            if (parControlMenueEntry.ctrlType == ControlMenuEntry.controlType.Button)
                            {

                                toolStripDropDownButton.ToolTipText = parControlMenueEntry.tooltip;
                                toolStripDropDownButton.Tag = parControlMenueEntry;
                                toolStripDropDownButton.Alignment = toolBarButtonsLeft;
                                toolStripDropDownButton.Enabled = (parControlMenueEntry.display == ControlMenuEntry.displayType.enabled) ? (true) : (false);

                                if (parControlMenueEntry.eventHandler != null)
                                {
                                    // The handler is attached to the drop-down button itself, so a
                                    // parent entry's own action runs when that button is clicked.
                                    toolStripDropDownButton.Click += ClickHandler;
                                }

                                itemLstToolStrip.Add(toolStripDropDownButton);


                                AddToolbarSubEntry(toolStripDropDownButton, parControlMenueEntry.subList);
                            }


                            // The init handler runs after the children are attached, the reverse
                            // of the context-menu path.
                            parControlMenueEntry.CallInitHandler(toolStripDropDownButton, null);

                        }
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Builds toolbar drop-down sub items, filtered by the ToolBar bit. ctrlType isn't checked,
        /// so CheckBox children become ordinary menu items, and no icons or init handlers are
        /// applied at this level.
        /// </summary>
        private void AddToolbarSubEntry(ToolStripDropDownItem parParent, List<ControlMenuEntry> parList)
        {
            try
            {
                ToolStripMenuItem toolStripMenuItem = null;

                if ((parParent != null) && (parList != null))
                {
                    foreach (ControlMenuEntry controlMenuEntry in parList)
                    {
                        if (((controlMenuEntry.destination & ControlMenuEntry.Destination.All) == ControlMenuEntry.Destination.All) || ((controlMenuEntry.destination & ControlMenuEntry.Destination.ToolBar) == ControlMenuEntry.Destination.ToolBar))
                        {
                            toolStripMenuItem = new ToolStripMenuItem
                            {
                                Text = controlMenuEntry.txt,
                                ToolTipText = controlMenuEntry.tooltip,
                                Tag = controlMenuEntry
                            };


                            if (controlMenuEntry.eventHandler != null)
                            {
                                toolStripMenuItem.Click += ClickHandler;
                            }


                            parParent.DropDownItems.Add(toolStripMenuItem);

                            AddToolbarSubEntry(toolStripMenuItem, controlMenuEntry.subList);
                        }
                    }
                }
            }
            catch
            { }
        }

        private void ClickHandler(object sender, EventArgs e)
        {

            // Shared handler for Click on menu items and buttons and for CheckStateChanged on
            // hosted check boxes. Exceptions from the prompt or the entry's handler are swallowed,
            // so a failing action shows no error.
            try
            {

                bool flag = true;
                ControlMenuEntry controlMenuEntry = null;
                ToolStripItem toolStripItem = sender as ToolStripItem;

                if (toolStripItem != null)
                {
                    controlMenuEntry = toolStripItem.Tag as ControlMenuEntry;
                }


                // A CheckBox is a Control, not a ToolStripItem, so this second lookup is what
                // finds the entry for check boxes.
                Control control = sender as Control;
                if (control != null)
                {
                    controlMenuEntry = control.Tag as ControlMenuEntry;
                }

                if (controlMenuEntry != null)
                {

                    if (controlMenuEntry != null)
                    {
                        if (controlMenuEntry.eventHandler != null)
                        {
                            // An empty question means no prompt, and the handler runs at once.
                            // Otherwise only a Yes answer runs it.
                            if (controlMenuEntry.question.Length > 0)
                            {
                                flag = (MessageBoxOnTop.Show(controlMenuEntry.question, Resource.GetString("IDS_Confirmation"), MessageBoxButtons.YesNo) == DialogResult.Yes) ? (true) : (false);
                            }

                            if (flag == true)
                            {
                                // The handler gets the entry's tag as its data argument, together
                                // with the original sender.
                                controlMenuEntry.eventHandler(controlMenuEntry, controlMenuEntry.tag, sender);
                            }
                            else
                            {
                                CheckBox checkBox = sender as CheckBox;
                                if (checkBox != null)
                                {
                                    // Detaching before flipping Checked keeps the revert from
                                    // re-entering this method and asking the question again.
                                    checkBox.CheckStateChanged -= ClickHandler;
                                    checkBox.Checked = !checkBox.Checked;
                                    checkBox.CheckStateChanged += ClickHandler;
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }

        }
        /// <summary>
        /// Variant that accepts only ToolStripItem senders. A No answer just skips the handler and
        /// leaves any state unchanged.
        /// </summary>
        private void CheckChangedHandler(object sender, EventArgs e)
        {

            try
            {
                bool flag = true;

                ToolStripItem toolStripItem = sender as ToolStripItem;
                if (toolStripItem != null)
                {
                    ControlMenuEntry controlMenuEntry = toolStripItem.Tag as ControlMenuEntry;

                    if (controlMenuEntry != null)
                    {

                        if (controlMenuEntry.eventHandler != null)
                        {
                            if (controlMenuEntry.question.Length > 0)
                            {
                                flag = (MessageBoxOnTop.Show(controlMenuEntry.question, Resource.GetString("IDS_Confirmation"), MessageBoxButtons.YesNo) == DialogResult.Yes) ? (true) : (false);
                            }

                            if (flag == true)
                            {
                                controlMenuEntry.eventHandler(controlMenuEntry, controlMenuEntry.tag, sender);
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// True once any top-level entry has been added, until Clear is called.
        /// </summary>
        public bool HasMenu()
        {
            return menuList.Count > 0;
        }
    }
    /// <summary>
    /// Renderer installed by UseToolBar. It draws a vertical gradient behind the strip, forces
    /// black item text, and paints its own backgrounds for hovered, pressed and idle items.
    /// </summary>
    internal class CustomToolStripRenderer : ToolStripRenderer
    {

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {


            // An angle of 90 makes the gradient run top to bottom across the area being painted.
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(e.AffectedBounds, Color.FromArgb(223, 237, 255), Color.FromArgb(175, 216, 255), 90);
            e.Graphics.FillRectangle(linearGradientBrush, e.AffectedBounds);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Every item's text is drawn black whatever its ForeColor, including the title label
            // whose ForeColor is set in the constructor.
            e.TextColor = Color.Black;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {

            // Pressed or hovered buttons get a gradient from dark gray to light steel blue; other
            // states fall back to the base renderer.
            if ((e.Item.Pressed) || (e.Item.Selected))
            {
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(e.Item.Bounds, Color.DarkGray, Color.LightSteelBlue, 90);
                // The Graphics here uses the item's own coordinates, so the fill starts at 0,0
                // with the item's width and height.
                e.Graphics.FillRectangle(linearGradientBrush, 0, 0, e.Item.Width, e.Item.Height);
            }
            else
            {
                base.OnRenderButtonBackground(e);
            }

        }
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {


            // Selected or pressed menu items keep the base look. All others get a white-to-white
            // gradient, which fills them solid white.
            if ((e.Item.Pressed) || (e.Item.Selected))
            {
                base.OnRenderMenuItemBackground(e);
            }
            else
            {
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(e.Item.Bounds, Color.White, Color.White, 90);
                e.Graphics.FillRectangle(linearGradientBrush, 0, 0, e.Item.Width, e.Item.Height);
            }

        }
    }

}
