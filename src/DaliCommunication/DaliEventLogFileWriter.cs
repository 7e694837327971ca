using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DaliCommunication
{
	/// <summary>
	/// 
	/// </summary>
	public class DaliEventLogFileWriter
	{
		/// <summary>
		/// 
		/// </summary>
		private	StreamWriter						logFile;

		/// <summary>
		/// 
		/// </summary>
		private	string								fileName = "";

		/// <summary>
		/// Fixed value
		/// </summary>
		private	const string						fileNameBasis = "Dali";

		/// <summary>
		/// 
		/// </summary>
		private	string								path = "";

		/// <summary>
		/// 
		/// </summary>
		private	bool								open = false;

		/// <summary>
		/// 
		/// </summary>
		private event ChangeEventHandler			m_OnChange;

		public	DaliEventLogFileWriter()
		{
		}

		/// <summary>
		/// 
		/// </summary>
		public event ChangeEventHandler OnChange
		{
			add 
			{
				m_OnChange += value;
			}
			remove 
			{
				m_OnChange -= value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				// Compare ignoring case
				if (String.Compare(value, fileName, true) != 0)
				{
					bool reopening = open;
					if (reopening)
					{
						// The file is closed and reopened so the new name takes effect; note
						// reopening picks the next free index rather than the assigned name.
						Open = false;
					}

					fileName = value;

					if (reopening)
					{
						Open = true;
					}

					// Fire change-event
					if (m_OnChange != null)
					{
						m_OnChange();
					}
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public string Path
		{
			get
			{
				return path;
			}
			set
			{
				// Close if already open
				bool reopening = false;
				if (open)
				{
					Open = false;
					reopening = true;
				}

				path = value;

				if (reopening)
				{
					Open = true;
				}
					
				// Fire change-event
				if (m_OnChange != null)
				{
					m_OnChange();
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool Open
		{
			get
			{
				return open;
			}
			set
			{
				// Exit if already on the same mode
				if (open != value)
				{
					open = value;

					// Open file
					if (open)
					{
						// Opening always picks a fresh numbered file, so each open starts a new
						// log.
						fileName = FindFileIndex();
						if (fileName == null)
						{
							// If the folder cannot be listed the writer stays closed and no change
							// event fires.
							open = false;
							return;
						}

						// Build the file path
						string filePath = path + System.IO.Path.DirectorySeparatorChar + fileName;
						try
						{
							logFile = File.AppendText(filePath);
						}
						catch
						{
							// On failure open is reset, but the change event still fires.
							open = false;
						}
					}

					// Close file
					else
					{
						if (logFile != null)
						{
							logFile.Close();
							logFile = null;
						}
					}

					// Fire change-event
					if (m_OnChange != null)
					{
						m_OnChange();
					}
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public string FindFileIndex()
		{
			// Get output folder content
			DirectoryInfo directory;
			FileInfo[] fileInfo;

			try
			{
				directory = new DirectoryInfo(path);
				// Matches names like Dali<n>.spy in the chosen folder.
				fileInfo = directory.GetFiles(fileNameBasis + "*." + ConstEx.T_Ext_Spy);
			}
			catch
			{
				return null;
			}

			int index = 1;

			// Get the maximum index
			foreach(FileInfo info in fileInfo)
			{
				// Delete endings and find index
				StringBuilder fileNameBuilder = new StringBuilder(info.Name);
				fileNameBuilder.Remove(0, fileNameBasis.Length);
				// Strips the dot and extension, leaving the number; for example "Dali12.spy"
				// leaves "12".
				fileNameBuilder.Remove(fileNameBuilder.Length - ConstEx.T_Ext_Spy.Length - 1, ConstEx.T_Ext_Spy.Length + 1);

				// Parse the number
				try
				{
					int fileIndex = int.Parse(fileNameBuilder.ToString());
					if (fileIndex >= index)
					{
						// Next index is one past the highest found; with Dali1.spy and Dali7.spy
						// the result is Dali8.spy, and with none it is Dali1.spy.
						index = fileIndex + 1;
					}
				}
				catch
				{
				}
			}

			// We have found an index index
			return fileNameBasis + index.ToString() + "." + ConstEx.T_Ext_Spy;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public int StartRead()
		{
			return 0;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public DaliEvent GetNextDaliEvent()
		{
			return null;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool OpenPathDialog()
		{
			FolderBrowserDialog pathDialog = new FolderBrowserDialog();
			pathDialog.Description = "DALI Log-File Path";
			pathDialog.SelectedPath = path;

			bool responseOk = false;
			if (pathDialog.ShowDialog() == DialogResult.OK)
			{
				// Setting the field directly does not reopen an already open file in the new
				// folder.
				path = pathDialog.SelectedPath;
				responseOk = true;
			}

			// Fire change-event
			if (m_OnChange != null)
			{
				m_OnChange();
			}

			// Result
			return responseOk;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		public void WriteLine(string s)
		{
			if (open)
			{
				// Each write is flushed at once so the log survives a crash.
				logFile.WriteLine(s);
				logFile.Flush();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		public void Write(string s)
		{
			if (open)
			{
				logFile.Write(s);
				logFile.Flush();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public void Flush()
		{
			if (open)
			{
				logFile.Flush();
			}
		}
	}
}
