using System;
using System.Collections;
using System.ComponentModel;

namespace Common
{
	/// <summary>
	/// Zusammenfassung für XmlNameFilter.
	/// </summary>
	public class XmlNameFilter : IEnumerable
	{
		/// <summary>
		/// Created lazily; null stands for an empty filter, and every reader handles that.
		/// </summary>
		protected System.Collections.Generic.List<string> container = null;
		
		/// <summary>
		/// Number of xml names in the filter
		/// </summary>
		public int Count
		{
			get
			{
				if (container != null) return container.Count;
				return 0;
			}
		}

		/// <summary>
		/// Indexer to get xml name at arg i
		/// </summary>
        [Browsable(false)]
		public string this [int i]
		{
			get
			{
				// Out-of-range indexes return null instead of throwing.
				if (i < 0) return null;
				if (container == null) return null;
				if (i >= container.Count) return null;

				return container[i];
			}
		}
	
		#region Serialisierung
		/// <summary>
		/// Return IEnumerator of FilterContainer
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator ()
		{
			// Creating the list here means an empty filter still yields a usable enumerator.
			if (container == null) container = new System.Collections.Generic.List<string>();
			
			return container.GetEnumerator ();
		}

		#endregion // Serialisierung

		/// <summary>
		/// Add xmlName to Filter
		/// </summary>
		/// <param name="xmlName"></param>
		public void Add(string xmlName)
		{
			if (container == null) container = new System.Collections.Generic.List<string>();

			// Duplicates are checked case-insensitively, so "Name" and "name" are stored once,
			// keeping the first spelling.
			if (Filter(xmlName) == false) // kein doppelter Eintrag 
			{
				container.Add(xmlName);
			}
		}

		/// <summary>
		/// Add all Element of XmlNameFilter
		/// </summary>
		/// <param name="parXmlNameFilter"></param>
		public void Add(XmlNameFilter parXmlNameFilter)
		{
			if (container == null) container = new System.Collections.Generic.List<string>();

			if (parXmlNameFilter != null)
			{
				int _count = parXmlNameFilter.Count;

				for (int i = 0; i < _count; i++)
				{
					string xml = parXmlNameFilter[i];
					// List.Contains compares case-sensitively, so names differing only in case can
					// both be added here.
					if (container.Contains(xml) == false)
					{
						container.Add(xml);
					}
				}
			}
		}

		/// <summary>
		/// Remove xmlName from list
		/// </summary>
		/// <param name="xmlName"></param>
		public void Delete(string xmlName)
		{
			if (container == null) return;

			foreach(string _xml in container)
            {
				if (string.Compare(_xml, xmlName, true) == 0)
				{
					// Only the first case-insensitive match is removed. Returning at once is
					// required, because changing the list ends the foreach enumerator.
					container.Remove(_xml);
					return;
				}
            }
		}

		/// <summary>
		/// Check if xmlName is in list
		/// </summary>
		/// <param name="xmlName"></param>
		/// <returns></returns>
		public bool Filter(string xmlName)
		{
			if (container == null) return false;

			foreach(string _xml in container)
			{
				if (string.Compare(_xml, xmlName, true) == 0) return true;
			}
			return false;
		}

		/// <summary>
		/// Check if xmlNameFilter is in list
		/// </summary>
		/// <param name="xmlNameFilter"></param>
		/// <returns></returns>
		public bool Filter(XmlNameFilter xmlNameFilter )
		{
			// True if any name occurs in both filters, compared case-insensitively. xmlNameFilter
			// must not be null when this list has entries.
			if (container == null) return false;

			foreach(string _xml in container)
			{
				if (xmlNameFilter.Filter(_xml)) return true;
			}
			return false;
		}

		public XmlNameFilter FilterResult(XmlNameFilter xmlNameFilter )
		{
			// Returns null both for an empty list and when nothing matches, never an empty filter.
			if (container == null) return null;

			XmlNameFilter resultList= null;

			foreach(string _xml in container)
			{
				if (xmlNameFilter.Filter(_xml))
				{
					if (resultList == null) resultList = new XmlNameFilter();

					resultList.Add(_xml);
				}
			}
			return resultList;
		}
	} // class
} // namespace
