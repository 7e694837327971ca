// Small stand-in for the docking library the program was written against (a modified 2.x copy
// of a docking panel library), written from the program's callers. A DockPane is one area of a
// DockPanel (left, right, top, bottom, document or a floating window); its contents are the tabs
// of a TabControl, painted with the colours of DockPanel.Skin. Hidden contents lose their tab.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// The tabs here only select a content; they cannot be dragged to move, split or float it, as
    /// the docking library's tab strips can.
    /// </summary>
    public class DockPane : Panel
    {
        private readonly TabControl tabControl = new TabControl();
        private readonly List<IDockContent> contents = new List<IDockContent>();
        private readonly Dictionary<IDockContent, TabPage> pages = new Dictionary<IDockContent, TabPage>();
        private readonly ContextMenuStrip tabMenu = new ContextMenuStrip();

        internal DockPane(DockPanel dockPanel, DockState dockState)
        {
            this.DockPanel = dockPanel;
            this.DockState = dockState;

            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Alignment = (dockState == DockState.Document) ? TabAlignment.Top : TabAlignment.Bottom;
            this.tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl.DrawItem += this.TabControl_DrawItem;
            this.tabControl.MouseUp += this.TabControl_MouseUp;
            this.tabControl.Visible = false;
            this.Controls.Add(this.tabControl);

            this.tabMenu.Items.Add("Close", null, (s, e) => { if (this.ActiveContent != null) this.ActiveContent.DockHandler.Close(); });
        }

        public DockPanel DockPanel { get; private set; }
        public DockState DockState { get; private set; }

        internal IList<IDockContent> Contents { get { return this.contents; } }

        internal bool HasVisibleContent { get { return this.tabControl.TabCount > 0; } }

        public IDockContent ActiveContent
        {
            get { return this.tabControl.SelectedTab == null ? null : (IDockContent)this.tabControl.SelectedTab.Tag; }
            // Takes a content only while its tab is shown and otherwise keeps the current
            // selection. The docking library's DockPane throws InvalidOperationException when
            // asked to activate a content it is not displaying.
            set
            {
                TabPage page;
                if (value != null && this.pages.TryGetValue(value, out page) && this.tabControl.TabPages.Contains(page))
                    this.tabControl.SelectedTab = page;
            }
        }

        internal void AddContent(IDockContent content)
        {
            Form form = content.DockHandler.Form;
            TabPage page = new TabPage();

            page.Tag = content;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
            form.Visible = true;

            this.contents.Add(content);
            this.pages[content] = page;
        }

        internal void RemoveContent(IDockContent content)
        {
            TabPage page;
            if (!this.pages.TryGetValue(content, out page))
                return;

            this.tabControl.TabPages.Remove(page);
            page.Controls.Remove(content.DockHandler.Form);
            this.pages.Remove(content);
            this.contents.Remove(content);
            page.Dispose();
            this.RefreshTabs();
        }

        /// <summary>Gives every shown content its tab, in the order the contents were added.</summary>
        internal void RefreshTabs()
        {
            IDockContent active = this.ActiveContent;
            List<TabPage> wanted = new List<TabPage>();

            foreach (IDockContent content in this.contents)
            {
                this.pages[content].Text = content.DockHandler.TabText;
                if (!content.DockHandler.IsHidden)
                    wanted.Add(this.pages[content]);
            }

            bool same = wanted.Count == this.tabControl.TabCount;
            for (int i = 0; same && i < wanted.Count; i++)
                same = this.tabControl.TabPages[i] == wanted[i];

            if (!same)
            {
                this.tabControl.TabPages.Clear();
                this.tabControl.TabPages.AddRange(wanted.ToArray());
                this.ActiveContent = active;
            }

            this.tabControl.Visible = wanted.Count > 0;
            this.tabControl.Invalidate();
            this.DockPanel.OnPaneChanged(this);
        }

        private void TabControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            for (int i = 0; i < this.tabControl.TabCount; i++)
            {
                if (this.tabControl.GetTabRect(i).Contains(e.Location))
                {
                    this.tabControl.SelectedIndex = i;
                    this.tabMenu.Show(this.tabControl, e.Location);
                }
            }
        }

        private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            DockPaneStripSkin skin = this.DockPanel.Skin != null ? this.DockPanel.Skin.DockPaneStripSkin : null;
            if (skin == null || e.Index < 0 || e.Index >= this.tabControl.TabCount)
                return;

            DockPaneStripGradient gradient = (this.DockState == DockState.Document) ? skin.DocumentGradient : skin.ToolWindowGradient;
            TabGradient tab = (e.Index == this.tabControl.SelectedIndex) ? gradient.ActiveTabGradient : gradient.InactiveTabGradient;
            Rectangle bounds = e.Bounds;

            if (bounds.Width > 0 && bounds.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, tab.StartColor, tab.EndColor, tab.LinearGradientMode))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
            }

            TextRenderer.DrawText(e.Graphics, this.tabControl.TabPages[e.Index].Text, this.Font, bounds, tab.TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class NestedPaneCollection : ReadOnlyCollection<DockPane>
    {
        public NestedPaneCollection(IList<DockPane> panes) : base(panes)
        {
        }
    }

    public class VisibleNestedPaneCollection : ReadOnlyCollection<DockPane>
    {
        public VisibleNestedPaneCollection(IList<DockPane> panes) : base(panes)
        {
        }
    }
}
