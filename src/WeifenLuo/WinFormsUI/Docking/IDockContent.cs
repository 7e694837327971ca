using System;

namespace WeifenLuo.WinFormsUI.Docking
{
    public interface IDockContent
    {
        /// <summary>
        /// Docking code works through this handler rather than through the content object itself.
        /// </summary>
        DockContentHandler DockHandler { get; }

        /// <summary>
        /// Activated event
        /// </summary>
        /// <param name="e">EventArgs</param>
        void OnActivated(EventArgs e);

        /// <summary>
        /// Deactivate event
        /// </summary>
        /// <param name="e">EventArgs</param>
        void OnDeactivate(EventArgs e);
    }
}
