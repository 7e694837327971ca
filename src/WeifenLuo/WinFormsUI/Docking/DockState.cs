namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Indicate the state of a content in a DockPanel
    /// </summary>
    public enum DockState
    {
        Unknown = 0,
        Float = 1,

        /// <summary>
        /// Each auto-hide state is 5 below its docked state, e.g. DockLeftAutoHide 3 and DockLeft
        /// 8.
        /// </summary>
        DockTopAutoHide = 2,
        DockLeftAutoHide = 3,
        DockBottomAutoHide = 4,
        DockRightAutoHide = 5,

        Document = 6,
        DockTop = 7,
        DockLeft = 8,
        DockBottom = 9,
        DockRight = 10,
        Hidden = 11
    }
}
