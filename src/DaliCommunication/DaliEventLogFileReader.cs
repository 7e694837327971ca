using System.IO;
using System.Text;

namespace DaliCommunication
{
	/// <summary>
	/// 
	/// </summary>
	public class DaliEventLogFileReader
	{
		/// <summary>
		/// 
		/// </summary>
		private	StreamReader						logFile;

		/// <summary>
		/// 
		/// </summary>
		private	string								fileNamePath = "";

		public	DaliEventLogFileReader()
		{
		}

		/// <summary>
		/// 
		/// </summary>
		public string FileNamePath
		{
			get
			{
				return fileNamePath;
			}
			set
			{
				fileNamePath = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public long StartRead()
		{
			try
			{
				// The file is opened as ASCII, so each byte read is one char.
				logFile = new StreamReader(fileNamePath, new ASCIIEncoding());

				FileInfo fileInfo = new FileInfo(fileNamePath);

				// Format: 25 chars per line
				long lines = fileInfo.Length / 25;

				// Estimated count assuming fixed 25-byte records; a partial last record is dropped
				// by the integer division, and any open or size failure yields 0.
				return lines;
			}
			catch
			{
			}

			return 0;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public DaliEvent GetNextDaliEvent()
		{
			if (logFile != null)
			{
				StringBuilder sb = new StringBuilder();

				while (!logFile.EndOfStream)
				{
					// An event ends at the first '>' character, so events may span line breaks;
					// text after the last '>' is discarded.
					char c = (char)logFile.Read();
					sb.Append(c);

					// Check, if it is the end of the DaliEvent
					if (c == '>')
					{
						return DaliEvent.ParseSerialise(sb.ToString());
					}
				}
				// The reader closes itself at end of stream, so further calls return null until
				// StartRead is called again.
				logFile.Close();
				logFile = null;
			}
			return null;
		}
	}
}
