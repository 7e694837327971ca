/*
 * Builds a complete XML document from a list of registered items and writes it to a file or, when
 * no file name is set, to an in-memory byte array. Write opens an XmlWriter set up from this
 * object's file name, mode, password and encoding. It writes an XmlFileSyrovio root with Version,
 * optional Name and Date attributes, wraps each item's callback output in an XmlFileItem element,
 * and then closes the writer. Closing the root also closes the whole stream chain, which is why
 * the in-memory bytes are taken only afterwards. WriteFileSimple skips both wrapper levels and
 * uses a root element chosen by the caller.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Common
{
	public class XmlFileSyrovioWrite
	{
		String fileName = String.Empty;
		String name = String.Empty;
		XmlMode mode;
		String password = String.Empty;

		Encoding fileEncoding = Encoding.UTF8;
		/// <summary>
		/// Items are written in the order they were added; an item added twice is written twice.
		/// </summary>
		List<XmlFileItemWrite> itemLst = new List<XmlFileItemWrite>();
		/// <summary>
		/// Filled only by an in-memory Write; WriteArray and WriteFile reset it to null first, so
		/// an older result is not returned.
		/// </summary>
		byte[] byteArray;

		StringContainer options;

		public XmlFileSyrovioWrite( )
		{
		}
		public XmlFileSyrovioWrite( String parFileName )
		{
			fileName = parFileName;
		}

		public XmlFileSyrovioWrite( String parFileName, XmlMode parMode, String parPassword )
		{
			fileName = parFileName;
			mode = parMode;
			password = parPassword;
		}

		public String FileName
		{
			set { fileName = value; }
			get { return fileName; }
		}

		public String Name
		{
			set { name = value; }
			get { return name; }
		}
	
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

		public Encoding FileEncoding
		{
			set { fileEncoding = value; }
			get { return fileEncoding; }
		}

		public StringContainer Options
		{
			set { options = value; }
			get { return options; }
		}
	
		public void AddItem( XmlFileItemWrite parItem )
		{
			itemLst.Add(parItem);
		}
		public void Write()
		{		
			XmlWriter writer = new XmlWriter();
			writer.Options = this.Options;
			try
			{
				writer.Open(this);

				WriteStartXmlFileSyrovio(writer);			
				foreach( XmlFileItemWrite fileItem in itemLst )
				{
					// The three-argument overload is used, so the item's ItemName is not written
					// as an attribute here.
					WriteStartXmlFileItem(writer, fileItem.ItemType, fileItem.ItemVersion );
					fileItem.DelegateWrite.Invoke( writer, fileItem );
					WriteEndXmlFileItem (writer );
				}
				WriteEndXmlFileSyrovio (writer);

				// The bytes must be read after the close: only then have any compression and
				// encryption layers flushed their final data, and MemoryStream.ToArray still works
				// on a closed stream.
				if (fileName.Length == 0)  // in memory
				{
					byteArray = writer.InternalMemoryStream2ByteArray();
				}

			}
			catch ( Exception ex)
			{
				// Closes the writer so the underlying stream is released before the exception
				// propagates.
				if ( (writer != null) && (writer.Xml != null) && (writer.Xml.WriteState != WriteState.Closed) )
				{
					writer.Xml.Close();
				}

				throw ex;
			}
		}

		public byte[] WriteArray( )
		{
			fileName = "";
			byteArray = null;	
			Write();
			return byteArray;
		}

		public void WriteFile( String parFileName )
		{
			FileName = parFileName;
			byteArray = null;	
			Write();
		}

		private void WriteStartXmlFileSyrovio( XmlWriter writer )
		{
			if (writer.Xml != null)
			{
				writer.Xml.WriteStartDocument();
				writer.Xml.WriteStartElement("XmlFileSyrovio");
				writer.Xml.WriteAttributeString("Version","1");
				if ((Name != null) && (Name.Length != 0))
				{
					writer.Xml.WriteAttributeString("Name",Name);
				}
				// DateTime.Now is formatted with the current culture, so the Date text differs
				// between machines with different settings.
				writer.Xml.WriteAttributeString("Date", DateTime.Now.ToString() );							
			}
		}
		private void WriteEndXmlFileSyrovio( XmlWriter writer )
		{
			writer.Xml.WriteEndElement();
			writer.Xml.WriteEndDocument();
			writer.Xml.Close();
		}
		private void WriteStartXmlFileItem( XmlWriter writer, String parType, int parVersion )
		{
			WriteStartXmlFileItem( writer, parType, parVersion, string.Empty);
		}

		private void WriteStartXmlFileItem( XmlWriter writer, String parType, int parVersion, string parName )
		{
			writer.Xml.WriteStartElement("XmlFileItem");
			writer.Xml.WriteAttributeString("Type",parType);
			writer.Xml.WriteAttributeString("Version",parVersion.ToString());
			if ((parName != null) && (parName.Length != 0))
			{
				writer.Xml.WriteAttributeString("Name",parName);
			}
		}
		private void WriteEndXmlFileItem( XmlWriter writer )
		{
			writer.Xml.WriteEndElement();
		}



		public void WriteFileSimple( String parFileName, String parXmlElementName )
		{
			FileName = parFileName;
			byteArray = null;	
			XmlWriter writer = new XmlWriter();
			writer.Options = this.Options;
			try
			{
				writer.Open(this);

				writer.Xml.WriteStartDocument();
				writer.Xml.WriteStartElement(parXmlElementName);
				foreach (XmlFileItemWrite fileItem in itemLst)
				{
					fileItem.DelegateWrite.Invoke(writer, fileItem);
				}
				writer.Xml.WriteEndElement();
				writer.Xml.WriteEndDocument();
				writer.Xml.Close();
			}
			catch
			{
				if ((writer != null) && (writer.Xml != null) && (writer.Xml.WriteState != WriteState.Closed))
				{
					writer.Xml.Close();
				}
				throw;
			}
		}
	}
}
