/*
 * Extends XmlTextWriter with writers whose output matches the readers in XmlTextReaderEx:
 * lowercase booleans, dates in the current culture's format, ToString of arbitrary objects, and
 * byte arrays in BinHex with a length prefix.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Text;

namespace Common
{
	public class XmlTextWriterEx : XmlTextWriter
	{
		public XmlTextWriterEx( TextWriter w ) : base(w)
		{
		}
		public XmlTextWriterEx( Stream w, Encoding encoding ) : base(w,encoding)
		{
		}
		public XmlTextWriterEx( string filename, Encoding encoding ) : base(filename,encoding)
		{
		}
		public void WriteAttrBool( String localName, bool value )
		{
			string outValue = value ? "true" : "false" ;	
			this.WriteAttributeString(localName, outValue);
		}

		public void WriteAttrDateTime( String localName, DateTime value )
		{
			this.WriteAttributeString(localName, value.ToString() );
		}

		/// <summary>
		/// A null value writes no attribute, so a later reader sees the attribute as missing and
		/// applies its default.
		/// </summary>
		public void WriteAttrObject( String localName, object value )
		{
			if (value != null)
				this.WriteAttributeString(localName, value.ToString());
		}

		/// <summary>
		/// Writes a child element named localName, not an attribute. It holds four BinHex bytes of
		/// the length, least significant first (300 becomes 2C 01 00 00), followed by the data. A
		/// null array writes nothing.
		/// </summary>
		public void WriteAttrByteArray( String localName, byte[] parByteArray )
		{
			byte[] arrayLength = new byte[1];
            if (parByteArray != null)
			{
                int length = parByteArray.GetLength(0);
                this.WriteStartElement(localName);
                for( int i = 0; i < 4 ; i++ )
			    {
				    arrayLength[0] = (byte)(length >> (i*8));
				    this.WriteBinHex(arrayLength,0,1);
			    }
                if (parByteArray.Length != 0)
                    this.WriteBinHex(parByteArray,0,parByteArray.Length);
                this.WriteEndElement();
			}
		}
	}
}
