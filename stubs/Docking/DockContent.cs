// Small stand-in for the docking library the program was written against (a modified 2.x copy
// of a docking panel library), written from the program's callers. A DockContent is a Form that
// a DockPanel hosts as a child (TopLevel = false) on a tab of one of its panes. Show/Hide move it
// in and out of its pane; a content that was never docked shows as an ordinary Form.
using System;
using System.Windows.Forms;
using System.Xml;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContentHandler
    {
        private string tabText;

        public DockContentHandler(Form form) : this(form, null)
        {
        }

        public DockContentHandler(Form form, GetPersistStringCallback getPersistStringCallback)
        {
            this.Form = form;
            this.GetPersistStringCallback = getPersistStringCallback;
        }

        public Form Form { get; private set; }
        public IDockContent Content { get { return this.Form as IDockContent; } }
        public GetPersistStringCallback GetPersistStringCallback { get; set; }
        public DockPanel DockPanel { get; private set; }
        public DockPane Pane { get; private set; }
        public bool HideOnClose { get; set; }

        /// <summary>The state the content has when shown; Unknown until it was docked once.</summary>
        public DockState VisibleState { get; private set; }

        public bool IsHidden { get; private set; } = true;

        public DockState DockState
        {
            get { return (this.IsHidden && this.VisibleState != DockState.Unknown) ? DockState.Hidden : this.VisibleState; }
            set
            {
                if (value == DockState.Hidden || value == DockState.Unknown)
                    this.Hide();
                else
                    this.Show(this.DockPanel, value);
            }
        }

        public string TabText
        {
            get { return string.IsNullOrEmpty(this.tabText) ? this.Form.Text : this.tabText; }
            set
            {
                this.tabText = value;
                if (this.Pane != null)
                    this.Pane.RefreshTabs();
            }
        }

        public string PersistString
        {
            get { return this.GetPersistStringCallback != null ? this.GetPersistStringCallback() : this.Form.GetType().ToString(); }
        }

        public void Show()
        {
            if (this.DockPanel == null)
                this.Form.Show();
            else
                this.Show(this.DockPanel, this.VisibleState == DockState.Unknown ? DockState.Document : this.VisibleState);
        }

        public void Show(DockPanel dockPanel)
        {
            this.Show(dockPanel, this.VisibleState == DockState.Unknown ? DockState.Document : this.VisibleState);
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            if (dockPanel == null)
                throw new ArgumentNullException("dockPanel");

            if (dockState == DockState.Hidden || dockState == DockState.Unknown)
            {
                this.Hide();
                return;
            }

            // The auto-hide states sit in the area of their docked state (5 above them).
            if (dockState >= DockState.DockTopAutoHide && dockState <= DockState.DockRightAutoHide)
                dockState += 5;

            this.DockPanel = dockPanel;
            dockPanel.AddContent(this.Content);

            if (this.Pane == null || this.VisibleState != dockState)
            {
                if (this.Pane != null)
                    this.Pane.RemoveContent(this.Content);
                this.Pane = dockPanel.GetPane(dockState);
                this.Pane.AddContent(this.Content);
            }

            this.VisibleState = dockState;
            this.IsHidden = false;
            this.Pane.RefreshTabs();
            this.Pane.ActiveContent = this.Content;
        }

        public void Hide()
        {
            this.IsHidden = true;
            if (this.Pane != null)
                this.Pane.RefreshTabs();
        }

        /// <summary>Close from the tab menu: a HideOnClose content is only hidden.</summary>
        public void Close()
        {
            if (this.HideOnClose || this.DockPanel == null)
            {
                this.Hide();
                return;
            }

            this.Pane.RemoveContent(this.Content);
            this.DockPanel.RemoveContent(this.Content);
            this.Pane = null;
            this.DockPanel = null;
            this.Form.Dispose();
        }
    }

    public class DockContent : Form, IDockContent
    {
        private readonly DockContentHandler dockHandler;

        public DockContent()
        {
            this.dockHandler = new DockContentHandler(this, new GetPersistStringCallback(this.GetPersistString));
        }

        public DockContentHandler DockHandler { get { return this.dockHandler; } }
        public DockPanel DockPanel { get { return this.dockHandler.DockPanel; } }
        public DockPane Pane { get { return this.dockHandler.Pane; } }
        public DockState VisibleState { get { return this.dockHandler.VisibleState; } }
        public bool IsHidden { get { return this.dockHandler.IsHidden; } }

        public DockState DockState
        {
            get { return this.dockHandler.DockState; }
            set { this.dockHandler.DockState = value; }
        }

        public bool HideOnClose
        {
            get { return this.dockHandler.HideOnClose; }
            set { this.dockHandler.HideOnClose = value; }
        }

        public string TabText
        {
            get { return this.dockHandler.TabText; }
            set { this.dockHandler.TabText = value; }
        }

        public new void Show()
        {
            this.dockHandler.Show();
        }

        public void Show(DockPanel dockPanel)
        {
            this.dockHandler.Show(dockPanel);
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            this.dockHandler.Show(dockPanel, dockState);
        }

        public new void Hide()
        {
            this.dockHandler.Hide();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.Pane != null)
                this.Pane.RefreshTabs();
        }

        protected virtual string GetPersistString()
        {
            return this.GetType().ToString();
        }

        /// <summary>Own settings of the content, written inside its entry of DockPanel.SaveAsXml.</summary>
        protected internal virtual void WriteLayoutXml(XmlTextWriter writer)
        {
        }

        /// <summary>
        /// Reads back what WriteLayoutXml wrote. The reader is a subtree reader on the first child
        /// element of the content's entry.
        /// </summary>
        protected internal virtual void ReadLayoutXml(System.Xml.XmlReader reader)
        {
        }

        void IDockContent.OnActivated(EventArgs e)
        {
            this.OnActivated(e);
        }

        void IDockContent.OnDeactivate(EventArgs e)
        {
            this.OnDeactivate(e);
        }
    }
}
