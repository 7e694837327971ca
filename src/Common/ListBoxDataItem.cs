/*
 * Keeps a list of title keys, each paired with display text looked up once through
 * Resource.GetString. AddItem skips titles already present, so the list holds no duplicates under
 * a case-insensitive comparison.
 */
using System;
using System.Collections.Generic;
using DaliCommunication;

namespace Common
{
	public class ListBoxData
	{
		public List<ListBoxDataItem> data;

		//--------------------------------------------------------------------------------
		public ListBoxData()
		{
			data = new List<ListBoxDataItem>();
		}

		//--------------------------------------------------------------------------------
		public void AddItem(String titel)
		{
			// Duplicates are detected ignoring case, so adding "Red" after "red" leaves one entry,
			// spelled "red".
			if (GetIndexOf(titel) < 0)
				data.Add(new ListBoxDataItem(titel));
		}

		//--------------------------------------------------------------------------------
		public Int32 GetIndexOf(String titel)
		{
			for (Int32 i = 0; i < data.Count; i++)
			{
				ListBoxDataItem item = data[i];
				if (String.Compare(titel, item.titel, true) == 0)
					return i;
			}
			// -1 means the title is not in the list.
			return -1;
		}
	}

	public class ListBoxDataItem
	{
		public String titel;
		public String text;

		//--------------------------------------------------------------------------------
		public ListBoxDataItem(String titel)
		{
			this.titel = titel;
			// The text is resolved once here and does not follow later resource changes.
			text = Resource.GetString(titel);
		}
	}
}
