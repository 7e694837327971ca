/*
 * Opens XML for reading from a file, stream, byte array, text reader or fragment and exposes the
 * parser through Xml. For file, stream and byte-array input the mode flags decide the stream
 * chain. The source is wrapped first in a decrypting stream, then in a GZip decompressor, the
 * reverse of the chain XmlWriter builds, so data is decrypted before it is decompressed. Callers
 * open, read through Xml, and must call Close to release the parser and the wrapping streams.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.IO.Compression;
using System.Security.Cryptography;

namespace Common
{
	public class XmlReader
	{
		private static byte[] IV = { 1, 2, 3, 4, 5, 6, 7, 8 };

		private XmlTextReaderEx xml;
		private GZipStream zipStream;
		private CryptoStream cryptoStream;
		private String fileName = null;
		public  Object tag;
		StringContainer options;

		public XmlReader( )
		{
		}

		public StringContainer Options
		{
			set { options = value; }
			get { return options; }
		}

		public bool isItemEnd( )
		{
			return isItemEnd("XmlFileItem");
		}

		/// <summary>
		/// Used while looping over an item's content: true once the reader stands on the closing
		/// tag with the given name. An empty element such as &lt;XmlFileItem/&gt; produces no
		/// EndElement node.
		/// </summary>
		public bool isItemEnd( string parName )
		{
			if ( (xml.NodeType == XmlNodeType.EndElement) && (xml.Name == parName) )
				return true;
			return false;
		}

		public string FileName
		{
			get { return fileName; }
		}

		public Object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		public XmlTextReaderEx Xml
		{
			get { return xml; }
		}

		/// <summary>
		/// MemoryStream wraps the given array without copying it, so the array must stay unchanged
		/// until Close.
		/// </summary>
		public void OpenByteArray( byte[] parArray, XmlMode parMode, string pw )
		{
			Stream stream = new MemoryStream(parArray);
			OpenStream(stream, parMode, pw);
		}

		public bool OpenStream( Stream parStream, XmlMode parMode, string pw )
		{
			Stream stream = null;

			stream = parStream;

			if ((parMode & XmlMode.Crypt) == XmlMode.Crypt)
			{
				RijndaelManaged rigndael = new RijndaelManaged();
				// Key and IV come from PasswordDeriveBytes, with the password and, as salt, the
				// ASCII digits of the password length (password "secret" gives salt "6"). The
				// 32-byte key is taken before the 16-byte IV, exactly as in XmlWriter, so both
				// sides derive the same pair.
				byte[] temp = System.Text.Encoding.ASCII.GetBytes(pw.Length.ToString());
				PasswordDeriveBytes pdb = new PasswordDeriveBytes(pw,temp);
				ICryptoTransform transform = rigndael.CreateDecryptor(pdb.GetBytes(32),pdb.GetBytes(16));
				try
				{
					// Rewinds so decryption starts at the first byte; a stream that cannot seek
					// throws here and is read from its current position.
					stream.Seek(0, System.IO.SeekOrigin.Begin);
				}
				catch
				{
				}
				cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Read);
				stream = cryptoStream;
			}
			
			if ((parMode & XmlMode.Compress) == XmlMode.Compress)
			{
				zipStream = new GZipStream(stream, CompressionMode.Decompress);
				stream = zipStream;
			}
		
			if (Open(stream) == false)
				return false;

			return true;
		}

		public bool Open( Stream stream )
		{
			try
			{
				// Exceptions from the constructor are swallowed; the result then depends only on
				// whether xml is null.
				xml = new XmlTextReaderEx(stream);
				xml.WhitespaceHandling = WhitespaceHandling.None;
			}
			catch
			{
			}

			if (xml != null)
				return true;
			else
				return false;
		}

		public bool Open( TextReader stream )
		{
			xml = new XmlTextReaderEx(stream);
			xml.WhitespaceHandling = WhitespaceHandling.None;

			if (xml != null)
				return true;
			else
				return false;
		}

		public bool Open( string parFileName, XmlMode parMode, string pw )
		{
			Stream stream = null;
			fileName = parFileName;

			// FileShare.ReadWrite lets other processes keep the file open for writing while it is
			// read.
			stream = new FileStream(parFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			bool ret = OpenStream(stream, parMode, pw);
			// On failure the file stream is closed here, because no reader took it over.
			if (ret == false)
			{
				stream.Close();
				stream.Dispose();
				stream = null;
			}

			return ret;
		}

		public bool Open( string fragment, XmlNodeType nodeType, XmlParserContext context )
		{
			xml = new XmlTextReaderEx(fragment, nodeType, context);
			xml.WhitespaceHandling = WhitespaceHandling.None;

			if (xml != null)
				return true;
			else
				return false;
		}
	
		public bool Open( MemoryStream stream )
		{
			xml = new XmlTextReaderEx(stream);
			xml.WhitespaceHandling = WhitespaceHandling.None;

			if (xml != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The parser is closed first, then the decompression and decryption wrappers from the
		/// outside in. Exceptions from closing a wrapper are ignored, so one wrapper that fails
		/// does not keep the other from being closed.
		/// </summary>
		public void Close( )
		{
			if (xml != null)
			{
				xml.Close();
				xml = null;
			}

			try
			{
				if (zipStream != null)
				{
					zipStream.Close();
					zipStream.Dispose();
					zipStream = null;
				}
				if (cryptoStream != null)
				{
					cryptoStream.Close();
					cryptoStream.Dispose();
					cryptoStream = null;
				}
			}
			catch
			{
			}
		}

		private void DebugToDumpFile( Stream parStream, XmlMode parMode, string pw, string stringParFileNameOrig )
		{
			// ein Dump der ungezippten / entschlüsselten Datei
			if ((stringParFileNameOrig != null) && (stringParFileNameOrig.Length != 0))
			{
				Stream stream = parStream;		

				if ((parMode & XmlMode.Crypt) == XmlMode.Crypt)
				{
					RijndaelManaged rigndael = new RijndaelManaged();
					byte[] temp = System.Text.Encoding.ASCII.GetBytes(pw.Length.ToString());
					PasswordDeriveBytes pdb = new PasswordDeriveBytes(pw,temp);
					ICryptoTransform transform = rigndael.CreateDecryptor(pdb.GetBytes(32),pdb.GetBytes(16));
					cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Read);
					stream = cryptoStream;
				}
				
				if ((parMode & XmlMode.Compress) == XmlMode.Compress)
				{
					zipStream = new GZipStream(stream, CompressionMode.Decompress);
					stream = zipStream;
					string dumpFile =  stringParFileNameOrig + ".decrypt.xml";
					DebugToDumpFile(stream, dumpFile);
				}
			
				stream = null;
			}
		}

		private void DebugToDumpFile( Stream stream, string parDumpFile )
		{
			bool eof = false;
			try
			{
				if ((parDumpFile != null) && (parDumpFile.Length != 0))
				{
					try
					{
						if (File.Exists(parDumpFile)== true)
						{
							File.Delete(parDumpFile);
						}
					}
					catch
					{
					}

					FileStream streamTo = new FileStream(parDumpFile, FileMode.CreateNew, FileAccess.Write,FileShare.Read);
					byte[] bytes = new byte[1000001];
					int sum = 0;
					int sumMill = 0;
					int len = 0;
					while (eof == false)
					{
						len = stream.Read(bytes, 0, 1000000);
						eof = len == 0;
						if (eof == false)
						{
							streamTo.Write(bytes, 0, len);
						}
						sum += len;
						sumMill += len;
					}
					streamTo.Close();
				}
			}
			catch
			{

			}
		}
	}
}
