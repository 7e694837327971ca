/*
 * Holds the settings for buttons: each ButtonParameter bundles a tooltip, an image, a click
 * handler and an optional tag. ButtonParameterContainer collects them in a list that callers fill
 * through Add and read by index or with foreach. The list is created lazily, so an unused
 * container holds no list and reports a count of zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Common
{
	public class ButtonParameterContainer : System.Collections.IEnumerable
	{
		/// <summary>
		/// Stays null until the first non-null Add or the first enumeration; Count and the indexer
		/// treat null as empty.
		/// </summary>
		public List<ButtonParameter> container = null;

		public int Count
		{
			get
			{
				if (container != null)
				{
					return container.Count;
				}
				return 0;
			}
		}
		
		
		[Browsable(false)]
		public ButtonParameter this [int i]
		{
			get
			{
				// Out-of-range indexes, and any index while the list is null, give null instead of
				// throwing.
				if (i < 0 || container == null || i >= container.Count)
				{
					return null;
				}

				return  container[i];
			}
		}

		
		public System.Collections.IEnumerator GetEnumerator() 
		{
			if (container == null)
			{
				container = new List<ButtonParameter>();
			}

			return container.GetEnumerator();
		}


		public ButtonParameterContainer()
		{
		}


		public void Add(ButtonParameter parButtonParameter)
		{
			if (parButtonParameter != null)
			{
				if (container == null)
				{
					container = new List<ButtonParameter>();
				}

				container.Add(parButtonParameter);
			}
		}


		public void Add(string parTooltip, Image parImage, EventHandler parClickEventHandler)
		{
			Add(new ButtonParameter(parTooltip, parImage, parClickEventHandler));
		}


		public void Add(string parTooltip, Image parImage, EventHandler parClickEventHandler, object parTag)
		{
			Add(new ButtonParameter(parTooltip, parImage, parClickEventHandler, parTag));
		}
	}



	public class ButtonParameter
	{
		/// <summary>
		/// The values are separate bits, so groups combine with bitwise OR, e.g. Config | Setup =
		/// 5.
		/// </summary>
		[Flags] public enum GroupIndex : uint { Config = 1, Oem = 2, Setup = 4 }    // button filter bits
		public string tooltip;
		public Image image;
		public EventHandler clickEventHandler;
		public object tag;


		public ButtonParameter(string parTooltip, Image parImage, EventHandler parClickEventHandler)
		{
			tooltip = parTooltip;
			image = parImage;
			clickEventHandler = parClickEventHandler;
		}



		public ButtonParameter(string parTooltip, Image parImage, EventHandler parClickEventHandler, object parTag)
		{
			tooltip = parTooltip;
			image = parImage;
			clickEventHandler = parClickEventHandler;
			tag = parTag;
		}



	}
}
