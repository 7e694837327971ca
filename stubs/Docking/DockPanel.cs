// Small stand-in for the docking library the program was written against (a modified 2.x copy
// of a docking panel library), written from the program's callers (MainForm.InitializeComponent,
// SaveSettingsDockPanel/LoadSettingsDockPanel and the ToolWindow classes). The DockPanel lays out
// a pane on each side (sized by the Dock*Portion values: above 1 in pixels, else a share of the
// panel) with a splitter, a document pane in the middle and floating panes in own windows.
// SaveAsXml/LoadFromXml write and read one self-contained <DockPanel> element inside the
// program's own settings file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPanel : Panel
    {
        private static readonly DockState[] sides = { DockState.DockBottom, DockState.DockTop, DockState.DockRight, DockState.DockLeft };

        private readonly List<IDockContent> contents = new List<IDockContent>();
        private readonly Dictionary<DockState, DockPane> panes = new Dictionary<DockState, DockPane>();
        private readonly Dictionary<DockState, Splitter> splitters = new Dictionary<DockState, Splitter>();
        private readonly Dictionary<DockState, double> portions = new Dictionary<DockState, double>();

        public DockPanel()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SuspendLayout();

            // Controls dock from the last one to the first: left and right take the full height,
            // top and bottom lie between them, the document pane fills the rest.
            DockPane document = new DockPane(this, DockState.Document);
            document.Dock = DockStyle.Fill;
            this.panes[DockState.Document] = document;
            this.Controls.Add(document);

            foreach (DockState side in sides)
            {
                DockStyle style = ToDockStyle(side);
                Splitter splitter = new Splitter();
                DockPane pane = new DockPane(this, side);

                splitter.Dock = style;
                splitter.Visible = false;
                splitter.SplitterMoved += this.Splitter_SplitterMoved;
                pane.Dock = style;
                pane.Visible = false;

                this.splitters[side] = splitter;
                this.panes[side] = pane;
                this.portions[side] = 0.25;
                this.Controls.Add(splitter);
                this.Controls.Add(pane);
            }
            this.ResumeLayout(false);
        }

        public IDockContent ActiveAutoHideContent { get; set; }
        public DocumentStyle DocumentStyle { get; set; } = DocumentStyle.DockingMdi;
        public Size MinimumFloatWindowSize { get; set; } = new Size(100, 100);
        public bool RightToLeftLayout { get; set; }
        public DockPanelSkin Skin { get; set; } = new DockPanelSkin();

        /// <summary>True: SaveAsXml writes no contents, so the next start shows the default layout.</summary>
        public bool RestoreLayout { get; set; }

        public Color DockBackColor
        {
            get { return this.panes[DockState.Document].BackColor; }
            set { this.panes[DockState.Document].BackColor = value; }
        }

        public double DockLeftPortion { get { return this.portions[DockState.DockLeft]; } set { this.SetPortion(DockState.DockLeft, value); } }
        public double DockRightPortion { get { return this.portions[DockState.DockRight]; } set { this.SetPortion(DockState.DockRight, value); } }
        public double DockTopPortion { get { return this.portions[DockState.DockTop]; } set { this.SetPortion(DockState.DockTop, value); } }
        public double DockBottomPortion { get { return this.portions[DockState.DockBottom]; } set { this.SetPortion(DockState.DockBottom, value); } }

        internal IList<IDockContent> Contents { get { return this.contents; } }

        internal void AddContent(IDockContent content)
        {
            if (!this.contents.Contains(content))
                this.contents.Add(content);
        }

        internal void RemoveContent(IDockContent content)
        {
            this.contents.Remove(content);
        }

        internal DockPane GetPane(DockState dockState)
        {
            if (dockState != DockState.Float)
                return this.panes[dockState];

            Form window = new Form();
            DockPane pane = new DockPane(this, DockState.Float);

            window.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            window.ShowInTaskbar = false;
            window.MinimumSize = this.MinimumFloatWindowSize;
            window.Owner = this.FindForm();
            window.FormClosing += (s, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing)
                    return;
                e.Cancel = true;
                foreach (IDockContent content in new List<IDockContent>(pane.Contents))
                    content.DockHandler.Close();
            };
            pane.Dock = DockStyle.Fill;
            window.Controls.Add(pane);
            return pane;
        }

        /// <summary>A pane shows (with its splitter or window) only while it has a shown content.</summary>
        internal void OnPaneChanged(DockPane pane)
        {
            bool visible = pane.HasVisibleContent;

            if (pane.DockState == DockState.Float)
            {
                Form window = (Form)pane.Parent;
                window.Text = pane.ActiveContent != null ? pane.ActiveContent.DockHandler.TabText : string.Empty;
                if (pane.Contents.Count == 0)
                    window.Dispose();
                else
                    window.Visible = visible;
            }
            else if (pane.DockState != DockState.Document)
            {
                pane.Visible = visible;
                this.splitters[pane.DockState].Visible = visible;
                this.PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            foreach (DockState side in sides)
            {
                bool horizontal = side == DockState.DockLeft || side == DockState.DockRight;
                double portion = this.portions[side];
                int size = (int)(portion > 1 ? portion : portion * (horizontal ? this.ClientSize.Width : this.ClientSize.Height));

                if (horizontal)
                    this.panes[side].Width = size;
                else
                    this.panes[side].Height = size;
            }

            base.OnLayout(levent);
        }

        private void SetPortion(DockState side, double value)
        {
            this.portions[side] = value;
            this.PerformLayout();
        }

        private void Splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            foreach (DockState side in sides)
            {
                if (this.splitters[side] != sender)
                    continue;

                bool horizontal = side == DockState.DockLeft || side == DockState.DockRight;
                int total = horizontal ? this.ClientSize.Width : this.ClientSize.Height;
                // The pane's own size is already set back by OnLayout here: the size follows from where the splitter was dropped.
                int at = horizontal ? e.SplitX : e.SplitY, thick = horizontal ? this.splitters[side].Width : this.splitters[side].Height;
                int size = side == DockState.DockLeft || side == DockState.DockTop ? at : total - at - thick;

                this.portions[side] = (this.portions[side] > 1 || total <= 0) ? size : (double)size / total;
                this.PerformLayout();
            }
        }

        private static DockStyle ToDockStyle(DockState side)
        {
            switch (side)
            {
                case DockState.DockLeft: return DockStyle.Left;
                case DockState.DockRight: return DockStyle.Right;
                case DockState.DockTop: return DockStyle.Top;
                default: return DockStyle.Bottom;
            }
        }

        /// <summary>
        /// Writes one element &lt;DockPanel&gt; with the portions and, per docked content, its persist
        /// string, state, visibility and the content's own settings.
        /// </summary>
        public void SaveAsXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("DockPanel");
            writer.WriteAttributeString("FormatVersion", "1");
            foreach (DockState side in sides)
                writer.WriteAttributeString(side + "Portion", this.portions[side].ToString(CultureInfo.InvariantCulture));

            if (!this.RestoreLayout)
            {
                foreach (IDockContent content in this.contents)
                {
                    DockContentHandler handler = content.DockHandler;
                    if (handler.VisibleState == DockState.Unknown)
                        continue;

                    writer.WriteStartElement("Content");
                    writer.WriteAttributeString("PersistString", handler.PersistString);
                    writer.WriteAttributeString("DockState", handler.VisibleState.ToString());
                    writer.WriteAttributeString("IsHidden", handler.IsHidden.ToString());
                    writer.WriteAttributeString("IsActive", (handler.Pane != null && handler.Pane.ActiveContent == content).ToString());

                    // A content writes its settings apart first (see ToolWindow), so a failing
                    // one leaves the layout intact.
                    DockContent dockContent = content as DockContent;
                    try
                    {
                        if (dockContent != null)
                            dockContent.WriteLayoutXml(writer);
                    }
                    catch
                    {
                    }

                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the element SaveAsXml wrote; the reader stands on it (or before it) and is left on
        /// its end (on the element itself when it is empty). Each content comes from the callback;
        /// contents it does not know (null) are skipped.
        /// </summary>
        public void LoadFromXml(XmlTextReader reader, DeserializeDockContent deserializeContent)
        {
            if (reader.MoveToContent() != XmlNodeType.Element || reader.Name != "DockPanel")
                return;

            foreach (DockState side in sides)
            {
                double portion;
                if (double.TryParse(reader.GetAttribute(side + "Portion"), NumberStyles.Float, CultureInfo.InvariantCulture, out portion))
                    this.portions[side] = portion;
            }
            this.PerformLayout();

            if (reader.IsEmptyElement)
                return;

            List<IDockContent> active = new List<IDockContent>();
            int depth = reader.Depth;

            while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth))
            {
                if (reader.NodeType != XmlNodeType.Element || reader.Depth != depth + 1 || reader.Name != "Content")
                    continue;

                DockState dockState;
                Enum.TryParse(reader.GetAttribute("DockState"), out dockState);
                bool hidden = reader.GetAttribute("IsHidden") == bool.TrueString;
                bool isActive = reader.GetAttribute("IsActive") == bool.TrueString;
                IDockContent content = deserializeContent != null ? deserializeContent(reader.GetAttribute("PersistString")) : null;

                if (content != null && dockState != DockState.Unknown && dockState != DockState.Hidden)
                {
                    content.DockHandler.Show(this, dockState);
                    if (hidden)
                        content.DockHandler.Hide();
                    else if (isActive)
                        active.Add(content);
                }

                if (reader.IsEmptyElement)
                    continue;

                while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth + 1))
                {
                    DockContent dockContent = content as DockContent;
                    if (reader.NodeType != XmlNodeType.Element || dockContent == null)
                        continue;

                    // Closing the subtree reader leaves the reader on the end of this child.
                    using (System.Xml.XmlReader subtree = reader.ReadSubtree())
                    {
                        subtree.Read();
                        try
                        {
                            dockContent.ReadLayoutXml(subtree);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            foreach (IDockContent content in active)
                content.DockHandler.Pane.ActiveContent = content;
        }
    }
}
