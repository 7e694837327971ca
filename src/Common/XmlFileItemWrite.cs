/*
 * Holds one item to be written into an XML file: the caller's payload object, a callback that
 * writes the payload's XML, and the type, version and name that describe it. XmlFileSyrovioWrite
 * collects these items and, while writing, calls each callback with its own XmlWriter and the item
 * itself, so the callback reads the payload back through Data.
 */
using System;
using System.Xml;

namespace Common
{
	/// <summary>
	/// In XmlFileSyrovioWrite.Write an XmlFileItem element is opened before this callback runs and
	/// closed after it, so the callback writes only the item's content; in WriteFileSimple there is
	/// no such wrapper.
	/// </summary>
	public delegate void XmlFileItemWriteDelegate( XmlWriter parWriter, XmlFileItemWrite parFileItem);

	public class XmlFileItemWrite
	{
		private object data;
		private XmlFileItemWriteDelegate delegateWrite;
		private String itemName = String.Empty;
		private String itemType = String.Empty;
		/// <summary>
		/// Defaults to 1 when a constructor without a version is used; it becomes the Version
		/// attribute of the item element.
		/// </summary>
		private int itemVersion = 1;

		public XmlFileItemWrite()
		{
		}

		public XmlFileItemWrite(XmlFileItemWriteDelegate parDelegate)
		{
			delegateWrite = parDelegate;
		}

		public XmlFileItemWrite(XmlFileItemWriteDelegate parDelegate,
			object parData, String parType)
		{
			this.delegateWrite = parDelegate;
			this.data = parData;
			this.itemType = parType;
		}

		public XmlFileItemWrite(XmlFileItemWriteDelegate parDelegate,
			object parData, String parType, int parVersion)
		{
			this.delegateWrite = parDelegate;
			this.data = parData;
			this.itemType = parType;
			this.itemVersion = parVersion;
		}

		public XmlFileItemWrite(XmlFileItemWriteDelegate parDelegate,
				object parData, String parType, int parVersion, string parName)
		{
			this.delegateWrite = parDelegate;
			this.data = parData;
			this.itemType = parType;
			this.itemVersion = parVersion;
			this.itemName = parName;
		}

		public object Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public int ItemVersion
		{
			get
			{
				return itemVersion;
			}
			set
			{
				itemVersion = value;
			}
		}

		public String ItemType
		{
			get
			{
				return itemType;
			}
			set
			{
				itemType = value;
			}
		}

		public String ItemName
		{
			get
			{
				return itemName;
			}
			set
			{
				itemName = value;
			}
		}

		public XmlFileItemWriteDelegate DelegateWrite
		{
			get
			{
				return delegateWrite;
			}
			set
			{
				delegateWrite = value;
			}
		}
	}
}
