// Small stand-in for the docking library the program was written against, written from the
// program's callers: the design-time editor that src/WeifenLuo/.../DockAreas.cs names in its
// [Editor] attribute. At run time nothing calls it; the property grid edits the flags with the
// base editor.
using System.Drawing.Design;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockAreasEditor : UITypeEditor
    {
    }
}
