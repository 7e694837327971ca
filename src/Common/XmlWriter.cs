/*
 * Opens an indented XmlTextWriterEx over a file, a caller's stream or an internal memory stream,
 * and wraps the target in compression and encryption when the mode flags ask for them.
 * XmlFileSyrovioWrite calls Open(XmlFileSyrovioWrite), which picks file or memory by whether a
 * file name is set. It then writes through Xml and closes it, and closing the XML writer closes
 * the whole chain down to the file or memory stream.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.IO.Compression;
using System.Security.Cryptography;

namespace Common
{
	public class XmlWriter
	{
		XmlTextWriterEx	xml;
		GZipStream		zipStream;
		CryptoStream	cryptoStream;
		FileStream		fileStream;
		MemoryStream    memoryStream;
		private static byte[] IV = {1, 2, 3, 4, 5, 6, 7, 8};
		StringContainer options;

		public void Open( XmlFileSyrovioWrite parWriteInfo )
		{
			if(parWriteInfo.FileName.Length != 0)
			{
				Open(parWriteInfo.FileName, parWriteInfo.Mode, parWriteInfo.Password, parWriteInfo.FileEncoding);
			}
			else
			{
				OpenInternalMemoryStream(parWriteInfo.Mode, parWriteInfo.Password, parWriteInfo.FileEncoding);
			}

		}

		public XmlTextWriterEx Xml
		{
			get { return xml; }
		}

		public StringContainer Options
		{
			set { options = value;  }
			get { return options; }
		}

		public XmlWriter()
		{
		}

		public void Open( Stream stream )
		{
			Open(stream, Encoding.UTF8);
		}

		public void Open( Stream stream, Encoding encode )
		{
			xml = new XmlTextWriterEx(stream, encode);
			xml.Formatting = Formatting.Indented;
		}

		public void Open( String parFileName, XmlMode parMode, string pw )
		{
			Open(parFileName, parMode, pw, Encoding.UTF8);
		}

		public void OpenInternalMemoryStream( XmlMode parMode, string pw, Encoding encode )
		{
			memoryStream = new MemoryStream();
			OpenStream(memoryStream, parMode, pw, encode);			
		}

		public void Open( String parFileName, XmlMode parMode, string pw, Encoding encode )
		{
			if((parFileName != null) && (parFileName.Length != 0))
			{
				// FileMode.Create replaces an existing file; an empty or null name opens nothing
				// and Xml stays null.
				fileStream = new FileStream(parFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				OpenStream(fileStream, parMode, pw, encode);
			}

		}

		void OpenStream( Stream parStream, XmlMode parMode, string pw, Encoding encode )
		{
			try
			{
				Stream stream = null;
				stream = parStream;

				// With this wrapping order the XML passes through GZip first and encryption
				// second, the mirror of XmlReader's decrypt-then-decompress chain. Key and IV
				// derivation must stay identical to XmlReader's.
				if ((parMode & XmlMode.Crypt) == XmlMode.Crypt)
				{
					RijndaelManaged rigndael = new RijndaelManaged();
					byte[] temp = System.Text.Encoding.ASCII.GetBytes(pw.Length.ToString());
					PasswordDeriveBytes pdb = new PasswordDeriveBytes(pw,temp);
					ICryptoTransform transform = rigndael.CreateEncryptor(pdb.GetBytes(32),pdb.GetBytes(16));
					cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write);
					stream = cryptoStream;
				}
				if ((parMode & XmlMode.Compress) == XmlMode.Compress)
				{
					zipStream = new GZipStream(stream, CompressionMode.Compress);
					stream = zipStream;
				}
				Open(stream, encode);
			}
			catch(Exception ex) 
			{
				// The exception is passed to errorOut.Report and then rethrown to the caller.
				errorOut.Report(ex);
				throw ex;
			}
		}

		public void Close()
		{
			if (xml != null)
			{
				 xml.Close();
				 xml = null;
			}
		}

		public void Flush()
		{
			xml.Flush();
		}

		/// <summary>
		/// Returns null when the output went to a file.
		/// </summary>
		public byte[] InternalMemoryStream2ByteArray()
		{
			byte[] ret = null;
			if(memoryStream != null)
			{
				ret = memoryStream.ToArray();
			}
			return ret;
		}
	}
}
