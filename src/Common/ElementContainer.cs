/*
 * Keeps a list of distinct, non-null elements and compares it with other containers or with the
 * sub-elements of an element. Add and FillFromElement both pass through the duplicate check, and
 * SendChangeMessageToAll hands a change name to every stored element.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace Common
{
	public class ElementContainer : System.Collections.IEnumerable 
	{
		public List<Element> data = new List<Element>();


		public int Count
		{
			get
			{
				return data.Count;
			}
		}

		[Browsable(false)]
		public Element this [int i]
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
			if (data == null)
			{
				data = new List<Element>();
			}

			return data.GetEnumerator();
		}


		public bool Contains(Element parElement)
		{
			return data.Contains(parElement);
		}


		/// <summary>
		/// Returns true only when the element was appended; null and elements already present give
		/// false.
		/// </summary>
		public bool Add(Element parElement)
		{
			if (parElement != null)
			{
				if (data.Contains(parElement) == false) {
					data.Add(parElement);
					return true;
				}
			}

			return false;
		}


		public bool Add(ElementContainer parElementContainer)
		{
			bool rValue = false;

			if (parElementContainer != null)
			{
				for (int ii = 0; ii < parElementContainer.Count; ii++)
				{
					// The OR keeps rValue true once any single element was added, so the result
					// means at least one was new.
					rValue |= Add(parElementContainer[ii]);
				}
			}
			return rValue;
		}

		
		public void Remove(Element parElement)
		{
			data.Remove(parElement);
		}


		public void Clear()
		{
			data.Clear();
		}


		/// <summary>
		/// Unlike Contains, null is answered with false without searching.
		/// </summary>
		public bool Exist(Element parElement)
		{
			if (parElement == null)
			{
				return false;
			}

			return data.Contains(parElement);
		}
		
		
		public void DebugOut()
		{
			foreach(Element element in data)
			{
			}
		}


		public override string ToString()
		{
			return Count.ToString();
		}
		
		
		/// <summary>
		/// vergleicht den Inhalt zweier Container und gibt true zurück, wenn sie identisch sind.
		/// </summary>
		/// <param name="parElementContainer"></param>
		/// <returns></returns>
		public bool Compare(ElementContainer parElementContainer)
		{
			if (parElementContainer == null || parElementContainer.Count != Count)
			{
				return false;
			}
			
			// Order is ignored: [A, B] and [B, A] compare equal because the counts match and each
			// element here is found in the other.
			for (int ii = 0; ii < Count; ii++)
			{
				if (parElementContainer.Contains(data[ii]) == false)
				{
					return false;
				}
			}

			return true;
		}	
		
		
		public void FillFromElement(Element parElement)
		{
			if (parElement != null)
			{	// alle Subelementd des Elements in den Container übertragen
				for (int ii = 0; ii < parElement.Count; ii++)
				{
					Add(parElement[ii]);
				}
			}
		}	
		
		
		/// <summary>
		/// Checks that the container begins with the element's sub-elements in the same order;
		/// extra trailing entries are allowed. Sub-elements [A, B] with container [A, B, C] give
		/// true, with [B, A] false; a null element gives true.
		/// </summary>
		public bool CompareOrderToElement(Element parElement)
		{
			if (parElement != null)
			{
				for (int ii = 0; ii < parElement.Count; ii++)
				{
					if (ii >= data.Count || parElement[ii] != data[ii])
					{
						return false;
					}
				}
			}

			return true;
		}
		
		
		public void SendChangeMessageToAll(string parName)
		{
			for (int ii = 0; ii < Count; ii++)
			{
				Element element = data[ii];
				if (element != null)
				{
					element.SendChangeMessage(parName);
				}
			}
		}
	}
}
