/*
 * Declares DockAlignment with four sides, from Left at 0 to Bottom at 3.
 */
namespace WeifenLuo.WinFormsUI.Docking
{
	public enum DockAlignment
	{
		Left,
		Right,
		Top,
		Bottom
	}
}
