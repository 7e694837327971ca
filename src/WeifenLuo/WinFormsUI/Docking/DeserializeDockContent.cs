/*
 * Declares a delegate that turns a persisted string back into dock content.
 */
namespace WeifenLuo.WinFormsUI.Docking
{
    public delegate IDockContent DeserializeDockContent(string persistString);
}
