/*
 * Walks an element tree depth-first through a chain of links: each link holds an element and the
 * index of the child it last entered, chainDown points to the next deeper link and chainUp to its
 * parent. Down descends into the next child, Up climbs back, and ActualChainItem is the deepest
 * link, whose element is the current position.
 */
namespace Common
{
	public class ElementListChain
	{
		public Element element;
		/// <summary>
		/// -1 means no child entered yet; Down increments before use, so the first descent goes to
		/// child 0.
		/// </summary>
		public int containerIndex = -1;
		
		public ElementListChain chainDown;
		public ElementListChain chainUp;
		
		public bool flagQueryElementForList;


		public ElementListChain(Element element)
		{
			this.element = element;
		}


		public ElementListChain(Element element, bool flagQueryElementForList)
		{
			this.element = element;
			this.flagQueryElementForList = flagQueryElementForList;
		}


		public Element ActualElement
		{
			get
			{
				return ActualChainItem.element;
			}
		}


		/// <summary>
		/// liefert den aktuellen ChainItem
		/// </summary>
		public ElementListChain ActualChainItem
		{
			get
			{
				ElementListChain backItem = this;
				while(true)
				{
					if (backItem.chainDown == null)
					{
						return backItem;
					}
					backItem = backItem.chainDown;
				}
			}
		}


		/// <summary>
		/// setzt b zurück auf den orginal root
		/// </summary>
		public void Reset()
		{
			ElementListChain backItem = this;
			while(true)
			{
				if (backItem.chainDown == null)
				{
					break;
				}
				backItem = backItem.chainDown;
			}

			// Climbs from the deepest link to the root, cutting off each lower link; only the
			// root's index is reset, the others go with their links.
			while (true)
			{
				if (backItem.chainUp == null)
				{
					backItem.containerIndex = -1;
					break;
				}
				backItem = backItem.chainUp;
				backItem.chainDown.Delete();
			}
		}
		
		
		public bool IsOnlyRoot()
		{
			if (chainDown == null && chainUp == null)
			{
				return true;
			}

			return false;
		}
		
		
		public void Add(ElementListChain chain)
		{
			chainDown = chain;
			chain.chainUp = this;
		}


		/// <summary>
		/// Needs a parent link; detaches this link from it and returns the former parent.
		/// </summary>
		public ElementListChain Delete()
		{
			ElementListChain chainDown = chainUp;
			chainUp.chainDown = null;
			chainUp = null;
			return chainDown;
		}
		
		
		public bool Down()
		{
			containerIndex++;
			if (containerIndex >= element.Count)
			{
				return false;
			}
			
			Add(new ElementListChain(element.GetElement(containerIndex)));
			return true;
		}


		/// <summary>
		/// spring one element up
		/// </summary>
		/// <returns></returns>
		public bool Up()
		{
			if (chainUp == null)
			{
				return false;
			}

			ElementListChain backChain = Delete();
			if (backChain.containerIndex < backChain.element.Count)
			{
				return true;
			}
			else
			{
				return backChain.Up();
			}
		}


		public bool BeforeFirstPosition()
		{
			if (containerIndex < 0)
			{
				return true;
			}

			return false;
		}


		public bool SeenAllSubElements()
		{
			// With three children and containerIndex 2, 2 + 1 >= 3, so no further child remains.
			if (containerIndex + 1 >= element.Count)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
