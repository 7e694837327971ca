/*
 * Declares a parameterless delegate that returns a persist string.
 */
namespace WeifenLuo.WinFormsUI.Docking
{
    public delegate string GetPersistStringCallback();
}
