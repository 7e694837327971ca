namespace WeifenLuo.WinFormsUI.Docking
{
	#region LEGACY
	/// <summary>
	/// Location of DockPane's tab strip for Document DockState.
	/// </summary>
	public enum DocumentTabStripLocation
	{
		/// <summary>
		/// Top is 0, the default for a field of this type.
		/// </summary>
		Top = 0,
		Bottom = 1
	}

	#endregion
}
