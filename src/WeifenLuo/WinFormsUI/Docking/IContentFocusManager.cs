/*
 * Declares an internal interface that activates content, gives up its focus, and adds it to or
 * removes it from a list.
 */
namespace WeifenLuo.WinFormsUI.Docking
{
    internal interface IContentFocusManager
    {
        void Activate(IDockContent content);
        void GiveUpFocus(IDockContent content);
        void AddToList(IDockContent content);
        void RemoveFromList(IDockContent content);
    }
}
