using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Common
{
	/// <summary>
	/// Reads what XmlFileSyrovioWrite writes: &lt;XmlFileSyrovio Version Name Date&gt; with one
	/// &lt;XmlFileItem Type Version&gt; section per item. Each section whose Type matches a registered
	/// XmlFileItemRead is handed to its delegate; all others are skipped. Mode and Password must be
	/// the ones the file was written with.
	/// </summary>
	public class XmlFileSyrovioRead
	{
		[Flags]
		public enum ReadState
		{
			None = 0,
			/// <summary>The root element XmlFileSyrovio was found.</summary>
			MirolorXmlFile = 1
		}

		XmlMode mode;
		String password = String.Empty;
		ReadState state = ReadState.None;
		List<XmlFileItemRead> itemLst = new List<XmlFileItemRead>();
		StringContainer options;

		public XmlMode Mode
		{
			set { mode = value; }
			get { return mode; }
		}

		public String Password
		{
			set { password = value; }
			get { return password; }
		}

		public StringContainer Options
		{
			set { options = value; }
			get { return options; }
		}

		public ReadState State
		{
			get { return state; }
		}

		public void AddItem( XmlFileItemRead parItem )
		{
			itemLst.Add(parItem);
		}

		public bool ReadFile( String parFileName )
		{
			XmlReader reader = NewReader();
			try
			{
				reader.Open(parFileName, mode, password);
				Read(reader);
			}
			finally
			{
				reader.Close();
			}
			return (state & ReadState.MirolorXmlFile) == ReadState.MirolorXmlFile;
		}

		public bool ReadByteArray( byte[] parData )
		{
			XmlReader reader = NewReader();
			try
			{
				reader.OpenByteArray(parData, mode, password);
				Read(reader);
			}
			finally
			{
				reader.Close();
			}
			return (state & ReadState.MirolorXmlFile) == ReadState.MirolorXmlFile;
		}

		public bool ReadMemoryStream( MemoryStream parStream )
		{
			return ReadStream(parStream);
		}

		public bool ReadStream( Stream parStream )
		{
			XmlReader reader = NewReader();
			try
			{
				reader.OpenStream(parStream, mode, password);
				Read(reader);
			}
			finally
			{
				reader.Close();
			}
			return (state & ReadState.MirolorXmlFile) == ReadState.MirolorXmlFile;
		}

		/// <summary>
		/// Counterpart of XmlFileSyrovioWrite.WriteFileSimple: the delegate is called on the
		/// first element named parXmlElementName.
		/// </summary>
		public void ReadFileSimple( String parFileName, String parXmlElementName, XmlFileItemReadDelegate parDelegate )
		{
			XmlReader reader = NewReader();
			try
			{
				reader.Open(parFileName, mode, password);
				ReadSimple(reader, parXmlElementName, parDelegate);
			}
			finally
			{
				reader.Close();
			}
		}

		public void ReadMemoryStreamSimple( MemoryStream parStream, String parXmlElementName, XmlFileItemReadDelegate parDelegate )
		{
			XmlReader reader = NewReader();
			try
			{
				reader.OpenStream(parStream, mode, password);
				ReadSimple(reader, parXmlElementName, parDelegate);
			}
			finally
			{
				reader.Close();
			}
		}

		private XmlReader NewReader()
		{
			state = ReadState.None;
			XmlReader reader = new XmlReader();
			reader.Options = options;
			return reader;
		}

		private void ReadSimple( XmlReader reader, String parXmlElementName, XmlFileItemReadDelegate parDelegate )
		{
			while (reader.Xml.Read())
			{
				if (reader.Xml.NodeType == XmlNodeType.Element && reader.Xml.Name == parXmlElementName)
				{
					state |= ReadState.MirolorXmlFile;
					if (parDelegate != null)
					{
						parDelegate(reader, new XmlFileItemRead(parDelegate, null, parXmlElementName));
					}
					break;
				}
			}
		}

		private void Read( XmlReader reader )
		{
			XmlTextReaderEx xml = reader.Xml;
			bool ok = xml.Read();
			while (ok && !xml.EOF)
			{
				if (xml.NodeType == XmlNodeType.Element && xml.Name == "XmlFileSyrovio")
				{
					state |= ReadState.MirolorXmlFile;
					ok = xml.Read();
				}
				else if (xml.NodeType == XmlNodeType.Element && xml.Name == "XmlFileItem")
				{
					ok = ReadItem(reader);
				}
				else
				{
					ok = xml.Read();
				}
			}
		}

		/// <summary>
		/// Hands one XmlFileItem section to its registered delegate and leaves the reader on the
		/// first node behind the section. Returns false at the end of the file.
		/// </summary>
		private bool ReadItem( XmlReader reader )
		{
			XmlTextReaderEx xml = reader.Xml;
			int depth = xml.Depth;
			int line = xml.LineNumber;
			int pos = xml.LinePosition;
			bool empty = xml.IsEmptyElement;
			string type = xml.GetAttribute("Type");
			XmlFileItemRead item = itemLst.Find(i => i != null && i.ItemType == type);

			if (item != null && item.DelegateRead != null)
			{
				reader.Tag = item.Data;
				if (string.IsNullOrEmpty(item.ItemName))
				{
					item.DelegateRead(reader, item);
				}
				else if (!empty)
				{
					// once for every child element carrying the item name
					bool ok = xml.Read();
					while (ok && xml.Depth > depth)
					{
						if (xml.NodeType == XmlNodeType.Element && xml.Depth == depth + 1 && xml.Name == item.ItemName)
						{
							int childLine = xml.LineNumber;
							int childPos = xml.LinePosition;
							item.DelegateRead(reader, item);
							ok = MoveBehind(xml, depth + 1, childLine, childPos);
						}
						else
						{
							ok = xml.Read();
						}
					}
					if (!ok)
						return false;
				}
			}
			return MoveBehind(xml, depth, line, pos);
		}

		/// <summary>
		/// After a delegate has read (part of) the element that started at line/pos, moves to the
		/// first node behind that element, however far the delegate got.
		/// </summary>
		private static bool MoveBehind( XmlTextReaderEx xml, int depth, int line, int pos )
		{
			if (xml.EOF)
				return false;
			xml.MoveToElement();
			if (xml.NodeType == XmlNodeType.Element && xml.Depth == depth && xml.LineNumber == line && xml.LinePosition == pos)
			{
				// still on the start tag: skip the whole element
				xml.Skip();
				return !xml.EOF;
			}
			while (xml.Depth > depth)
			{
				if (!xml.Read())
					return false;
			}
			if (xml.Depth == depth && xml.NodeType == XmlNodeType.EndElement)
				return xml.Read();
			return !xml.EOF;
		}
	}
}
