namespace Common
{
	/// <summary>
	/// Zusammenfassung für ElementFilter.
	/// </summary>
	public abstract class ElementFilter
	{
		/// <summary>
		/// The base implementation accepts no element; subclasses override it to accept some.
		/// </summary>
		virtual public bool IsUsable(Element parElement)
		{
			return false;
		}
	}
}
