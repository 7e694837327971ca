using System;

namespace Common
{
	/// <summary>
	/// Counterpart of XmlFileItemWrite: one section of an XmlFileSyrovio file. With an ItemName the
	/// delegate runs once for every child element of that name inside the section, otherwise once
	/// on the section element itself.
	/// </summary>
	public class XmlFileItemRead
	{
		private object data;
		private XmlFileItemReadDelegate delegateRead;
		private String itemName = String.Empty;
		private String itemType = String.Empty;
		private int itemVersion = 1;

		public XmlFileItemRead(XmlFileItemReadDelegate parDelegate,
			object parData, String parType)
		{
			this.delegateRead = parDelegate;
			this.data = parData;
			this.itemType = parType;
		}

		public XmlFileItemRead(XmlFileItemReadDelegate parDelegate,
			object parData, String parType, int parVersion)
			: this(parDelegate, parData, parType)
		{
			this.itemVersion = parVersion;
		}

		public XmlFileItemRead(XmlFileItemReadDelegate parDelegate,
			object parData, String parType, string parName)
			: this(parDelegate, parData, parType)
		{
			this.itemName = parName;
		}

		public XmlFileItemRead(XmlFileItemReadDelegate parDelegate,
			object parData, String parType, string parName, int parVersion)
			: this(parDelegate, parData, parType, parName)
		{
			this.itemVersion = parVersion;
		}

		public object Data
		{
			get { return data; }
			set { data = value; }
		}

		public int ItemVersion
		{
			get { return itemVersion; }
			set { itemVersion = value; }
		}

		public String ItemType
		{
			get { return itemType; }
			set { itemType = value; }
		}

		public String ItemName
		{
			get { return itemName; }
			set { itemName = value; }
		}

		public XmlFileItemReadDelegate DelegateRead
		{
			get { return delegateRead; }
			set { delegateRead = value; }
		}
	}
}
