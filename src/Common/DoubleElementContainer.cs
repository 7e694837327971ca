/*
 * Keeps an ordered list of element pairs and lets callers test, add and remove pairs by either
 * member. Add refuses a pair whose non-null member already appears in any pair, while AddAnyCase
 * only needs both members to be non-null.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace Common
{
	public class DoubleElementContainer : System.Collections.IEnumerable
	{
		public class DoubleElement
		{
			public Element e1 = null;
			public Element e2 = null;


			public DoubleElement(Element parE1, Element parE2)
			{
				e1 = parE1;
				e2 = parE2;
			}
		}



		private List<DoubleElement> data = new List<DoubleElement>();


		public int Count
		{
			get
			{
				return data.Count;
			}
		}


		[Browsable(false)]
		public DoubleElement this [int i]
		{
			get
			{
				if (i < 0 || data == null || i >= data.Count)
				{
					return null;
				}
				return data[i];
			}
		}


		public System.Collections.IEnumerator GetEnumerator() 
		{
			return data.GetEnumerator();
		}


		/// <summary>
		/// Checks both slots of every pair, so passing null finds any pair that has an empty slot.
		/// </summary>
		public bool Contains(Element parElement)
		{
			foreach (DoubleElement doubleElement in data)
			{
				if (doubleElement.e1 == parElement || doubleElement.e2 == parElement)
				{
					return true;
				}
			}

			return false;
		}


		public bool Add(Element parE1, Element parE2)
		{
			bool rValue = false;

			if (parE1 != null || parE2 != null)
			{
				// The null tests let half-empty pairs in: after Add(A, null), Contains(null) is
				// true, yet Add(B, null) still succeeds because parE2 is null; Add(null, null)
				// fails the outer check.
				if (Contains(parE1) == false || parE1 == null)
				{
					if (Contains(parE2) == false || parE2 == null)
					{
						data.Add(new DoubleElement(parE1, parE2));
						rValue = true;
					}
				}
			}
			return rValue;
		}


		public bool AddAnyCase(Element parE1, Element parE2)
		{
			bool rValue = false;

			if (parE1 != null && parE2 != null)
			{
				data.Add(new DoubleElement(parE1, parE2));
				rValue = true;
			}

			return rValue;
		}

		
		public void Remove(Element parElement)
		{
			foreach (DoubleElement doubleElement in data)
			{
				if (doubleElement.e1 == parElement || doubleElement.e2 == parElement)
				{
					// Only the first matching pair is removed, and the break leaves the foreach
					// right after the list changed, before the enumerator moves on.
					data.Remove(doubleElement);
					break;
				}
			}
		}


		public void Clear()
		{
			data.Clear();
		}

		
		
		public void DebugOut()
		{
			foreach (DoubleElement doubleElement in data)
			{
				if (doubleElement.e1 != null)
				{
					string elementOut = doubleElement.e1.ToString();
				}

				if (doubleElement.e2 != null)
				{
					string elementOut = doubleElement.e2.ToString();
				}
			}
		}
	}
}
