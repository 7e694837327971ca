/*
 * Records which copy was made for each original element, so a copy operation can look copies up
 * again, and CleanUp destroys every recorded copy afterwards.
 */
using System.Collections.Generic;


namespace Common
{
	public class ElementCopyHelper {
		List<CopyHelperItem> copyHelperList;

		public ElementCopyHelper()
		{
			copyHelperList = new List<CopyHelperItem>();
		}

		public bool ExistCopy(Element original)
		{
			if (original == null)
			{
				return false;
			}

			foreach(CopyHelperItem item in copyHelperList)
			{
				if (item.original == original)
				{
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// No duplicate check: a second pair for the same original is stored, but GetCopy and
		/// ExistCopy only see the first.
		/// </summary>
		public void StoreCopy(Element original, Element copy)
		{
			if (original != null && copy != null)
			{
				CopyHelperItem item = new CopyHelperItem(original, copy);
				copyHelperList.Add(item);
			}
		}


		public Element GetCopy(Element original)
		{
			if (original == null)
			{
				return null;
			}
			
			foreach (CopyHelperItem item in copyHelperList)
			{
				if (item.original == original)
				{
					return item.copy;
				}
			}

			return null;
		}


		public void CleanUp()
		{
			try
			{
				// Runs from the end so RemoveAt does not shift entries still to be visited; an
				// exception ends the loop and leaves the unvisited entries listed.
				for (int ii = copyHelperList.Count - 1; ii >= 0; ii--)
				{
					copyHelperList[ii].copy.Destroy();
					copyHelperList.RemoveAt(ii);
				}
			}
			catch(System.Exception ex)
			{
			}
		}


		class CopyHelperItem
		{
			public Element original;
			public Element copy;

			public CopyHelperItem()
			{
			}


			public CopyHelperItem(Element original, Element copy)
			{
				this.original = original;
				this.copy = copy;
			}
		}
	}
}
