namespace WeifenLuo.WinFormsUI.Docking
{
	#region LEGACY
	/// <summary>
	/// Document property to DockPanel.
	/// </summary>
	public enum DocumentStyle
	{
		/// <summary>
		/// Traditional MDI.
		/// </summary>
		DockingMdi,
		/// <summary>
		/// Dock as document.
		/// </summary>
		DockingWindow,
		/// <summary>
		/// Dock as document, and maximize the content to fill the whole DockPanel
		/// because only one document is allowed.
		/// </summary>
		DockingSdi,
		/// <summary>
		/// Dock as a .Net standard MDI.
		/// </summary>
		SystemMdi,
	}

	#endregion
}
