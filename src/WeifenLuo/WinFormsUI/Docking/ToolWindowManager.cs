using System.Collections.Generic;
using Common;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Keeps the program's dockable panels under string ids. ShowPanels docks every panel that the
    /// saved layout did not place, with its default state and visibility, and hides the panels
    /// whose required access right is not held.
    /// </summary>
    public class ToolWindowManager
    {
        private class PanelEntry
        {
            public ToolWindow panel;
            public string id;
            public DockState dockState;
            public bool visible;
        }

        private DockPanel dockPanel;
        private readonly List<PanelEntry> panels = new List<PanelEntry>();

        /// <summary>
        /// True: the layout is not saved on closing, so the default layout returns on the next
        /// start.
        /// </summary>
        public bool RestoreDefaultLayout
        {
            set { this.dockPanel.RestoreLayout = value; }
        }

        public void SetPanel(DockPanel parDockPanel)
        {
            this.dockPanel = parDockPanel;
        }

        public void AddPanel(ToolWindow panel, string id, DockState dockState, bool visible)
        {
            this.AddPanel(panel, id, id, dockState, visible, AccessRight.None, GlobalAccessValue.Access, AccessDisplayMode.Disable);
        }

        public void AddPanel(ToolWindow panel, string id, string name, DockState dockState, bool visible, AccessRight requiredAccess, AccessRight currentAccess, AccessDisplayMode accessMode)
        {
            PanelEntry entry = new PanelEntry();

            entry.panel = panel;
            entry.id = id;
            entry.dockState = dockState;
            entry.visible = visible;

            panel.rmc.RequiredAccessLevel = requiredAccess;
            panel.rmc.CurrentAccessLevel = currentAccess;
            panel.rmc.AccessMode = accessMode;

            this.panels.Add(entry);
        }

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public ToolWindow GetPanelById(string id)
        {
            foreach (PanelEntry entry in this.panels)
            {
                if (entry.id == id)
                    return entry.panel;
            }
            return null;
        }

        /// <summary>
        /// Access is checked against each panel's own current level (rmc).
        /// </summary>
        public void ShowPanels()
        {
            foreach (PanelEntry entry in this.panels)
            {
                this.PlacePanel(entry);
                if (!entry.panel.rmc.isValid())
                    entry.panel.Hide();
            }
        }

        public void ShowPanels(AccessRight access)
        {
            RightManagementBase rights = new RightManagementBase();
            rights.Val = access;

            foreach (PanelEntry entry in this.panels)
            {
                this.PlacePanel(entry);
                if (!rights.Check(entry.panel.rmc.RequiredAccessLevel))
                    entry.panel.Hide();
            }
        }

        public void SetCurrentAccessLevel(AccessRight access)
        {
            foreach (PanelEntry entry in this.panels)
            {
                entry.panel.rmc.CurrentAccessLevel = access;
                entry.panel.SetCurrentAccessLevelValue(access);
            }
        }

        public void ApplicationIsClosing()
        {
            foreach (PanelEntry entry in this.panels)
            {
                entry.panel.ClearLayout();
            }
        }

        /// <summary>
        /// Callback for DockPanel.LoadFromXml: the persist string is the panel's type name.
        /// </summary>
        public IDockContent GetContentFromPersistString(string persistString)
        {
            foreach (PanelEntry entry in this.panels)
            {
                if (entry.panel.GetType().ToString() == persistString)
                    return entry.panel;
            }
            return null;
        }

        /// <summary>
        /// A panel that the loaded layout did not dock yet gets its default state.
        /// </summary>
        private void PlacePanel(PanelEntry entry)
        {
            if (entry.panel.DockPanel == null)
            {
                entry.panel.Show(this.dockPanel, entry.dockState);
                if (!entry.visible)
                    entry.panel.Hide();
            }
        }
    }
}
