/*
 * Carries an element through a Windows Forms drag-and-drop operation, together with optional
 * sub-elements, the control the drag started from and a callback for the drop. GetElement reads
 * the carrier back out of the drop's data object by its type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Common
{
	public class DragElemenCarrier
	{
		public Element element; // in diesem befindet sich das zu verschiebende Objekt
		public List<Element> subElements = null;
		
		public DropEventHandler dlgDropEventHandler = null;
		
		public bool ExistSubElements
		{
			get
			{
				if (subElements != null)
				{
					if (subElements.Count > 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		// ursprungs controll des elements
		public Control sourceControl;


		public delegate void DropEventHandler();



		public DragElemenCarrier(Element element)
		{
			this.element = element;
		}


		public DragElemenCarrier(Control sourceControl)
		{
			this.sourceControl = sourceControl;
		}

		
		public DragElemenCarrier(Element element, Control sourceControl)
		{
			this.element = element;
			this.sourceControl = sourceControl;
		}


		public DragElemenCarrier(Element element, Control sourceControl, DropEventHandler parDlgDropEventHandler)
		{
			this.element = element;
			this.sourceControl = sourceControl;
			this.dlgDropEventHandler = parDlgDropEventHandler;
		}


		/// <summary>
		/// Null is ignored and the list is made on first use, so ExistSubElements stays false until
		/// a real sub-element is added.
		/// </summary>
		public void AddSubElement(Element subElement)
		{
			if (subElement != null)
			{
				if (subElements == null)
				{
					subElements = new List<Element>();
				}

				subElements.Add(subElement);
			}
		}


		public static Element GetElement(DragEventArgs e)
		{
			// When the data holds no carrier, GetData yields null and the method returns null, as
			// it does for a carrier without an element.
			DragElemenCarrier dec = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));

			if (dec != null)
			{
				if (dec.element != null) {
					return dec.element;
				}
			}

			return null;
		}
	}
}
