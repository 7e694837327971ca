using System;
using System.ComponentModel;

namespace WeifenLuo.WinFormsUI.Docking
{
	/// <summary>
	/// There is no zero member, so a default DockAreas names no area. Bits combine, e.g. DockLeft |
	/// DockRight | Document = 38.
	/// </summary>
	[Editor(typeof(DockAreasEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Flags]
	[Serializable]
	public enum DockAreas
	{
		/// <summary>
		/// Disallow docking to all area
		/// </summary>
		Float = 1,

		/// <summary>
		/// Allow docking to left area.
		/// </summary>
		DockLeft = 2,

		/// <summary>
		/// Allow docking to right area.
		/// </summary>
		DockRight = 4,

		/// <summary>
		/// Allow docking to top area.
		/// </summary>
		DockTop = 8,

		/// <summary>
		/// Allow doking to bottom area.
		/// </summary>
		DockBottom = 16,

		/// <summary>
		/// Allow doking to inside area.
		/// </summary>
		Document = 32
	}
}
