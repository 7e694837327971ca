/*
 * Collects file patterns and writes them into a ZIP package through System.IO.Packaging. Callers
 * queue entries with AddFile. Each entry holds a directory, a possibly wildcard file name, a
 * folder inside the archive, a delete-after flag and an entry type. WriteZipFile deletes any old
 * archive, generates the system info, event log and Windows system info files that are enabled,
 * and queues them too. It then copies every matching file whose type is enabled, closes the
 * package and deletes the files flagged for deletion. fileTypesToAdd gates both the generated
 * files and which queued entries get written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace Common
{
	public class ZipFiles
	{
		/// <summary>
		/// AddFile skips a new entry when List.Contains finds an equal one, which depends on how
		/// ZipFileEntry defines equality.
		/// </summary>
		private List<ZipFileEntry> files2Zip = new List<ZipFileEntry>();
		private string zipDirectory = string.Empty;
		private string zipFileName = string.Empty;
		/// <summary>
		/// WindowsEventLog and WindowsSystemInfo are not in the default set, so those generation
		/// steps do nothing until a caller enables them.
		/// </summary>
		private ZipFileEntry.EntryType fileTypesToAdd = ZipFileEntry.EntryType.Normal | ZipFileEntry.EntryType.ProjectFile | ZipFileEntry.EntryType.SystemInfo;
		/// <summary>
		/// When true, spaces in archive paths become underscores; files on disk keep their names.
		/// </summary>
		private bool convertFileName = false;

		public string ZipDirectory
		{
			get { return zipDirectory; }
			set { zipDirectory = value; }
		}

		public string ZipFileName
		{
			get { return zipFileName; }
			set { zipFileName = value; }
		}

		public bool ConvertFileName
		{
			get { return convertFileName; }
			set { convertFileName = value; }
		}

		public string ZipFullName
		{
			get { return Path.Combine(zipDirectory, zipFileName); }
			set
			{
				zipDirectory = Path.GetDirectoryName(value);
				zipFileName = Path.GetFileName(value);
			}
		}

		public ZipFiles()
		{
			zipDirectory = Path.GetTempPath();
			// The name is the product name plus local time to the second, so two writes in the
			// same second target the same file, and Init deletes the earlier one.
			zipFileName = string.Format("{0}_{1}.zip", Application.ProductName, System.DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"));
		}

		public void AddFile(string parFileName, string parPathInZip, bool parDeleteAfterZip, bool parIncludeSubDirectories)
		{
			this.AddFile(parFileName, parPathInZip, parDeleteAfterZip, parIncludeSubDirectories, ZipFileEntry.EntryType.Normal);
		}

		public void AddFile(string parFileName, string parPathInZip, bool parDeleteAfterZip, bool parIncludeSubDirectories, ZipFileEntry.EntryType parFileEntryType)
		{
			ZipFileEntry newEntry = new ZipFileEntry();
			// The file name part can be a wildcard, since Add2Zip and CleanUp pass it to
			// Directory.GetFiles as the search pattern.
			newEntry.filePath = Path.GetDirectoryName(parFileName);
			newEntry.fileName = Path.GetFileName(parFileName);
			newEntry.pathInZip = parPathInZip;
			newEntry.deleteAfterZip = parDeleteAfterZip;
			newEntry.includeSubDirectories = parIncludeSubDirectories;
			newEntry.fileEntryType = parFileEntryType;

			if (!files2Zip.Contains(newEntry))
			{
				files2Zip.Add(newEntry);
			}
		}

		/// <summary>
		/// Only empties the queue; the archive and the files on disk are left alone.
		/// </summary>
		public void Dispose()
		{
			files2Zip.Clear();
		}

		public void UpdateZipFileNameToNow()
		{
			zipFileName = string.Format("{0}_{1}.zip", Application.ProductName, System.DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"));
		}

		public ZipFileEntry.EntryType FileTypesToAdd
		{
			get { return fileTypesToAdd; }
			set { fileTypesToAdd = value; }
		}

		public bool FileTypesToAddIsSet(ZipFileEntry.EntryType parEntryType)
		{
			// True only when every bit of parEntryType is set, e.g. with the default set
			// SystemInfo gives true and WindowsEventLog gives false.
			return ((fileTypesToAdd & parEntryType) == parEntryType);
		}

		public bool AddSystemInfo
		{
			set
			{
				if (value)
				{
					fileTypesToAdd = fileTypesToAdd | ZipFileEntry.EntryType.SystemInfo;
				}
				else
				{
					fileTypesToAdd = fileTypesToAdd & ~ZipFileEntry.EntryType.SystemInfo;
				}
			}
		}

		private void CreateSystemInfo()
		{
			try
			{
				if (FileTypesToAddIsSet(ZipFileEntry.EntryType.SystemInfo))
				{
					// The report is written beside the archive under a fixed name. Any old copy is
					// made writable and deleted first, and a failed delete is ignored.
					string fileName = Path.Combine(zipDirectory, "SystemInfo.txt");
					try
					{
						if (File.Exists(fileName))
						{
							File.SetAttributes(fileName, System.IO.FileAttributes.Normal);
							File.Delete(fileName);
						}
					}
					catch
					{
						;
					}
					// Queued before the file is written, with delete-after set, so it lands in the
					// archive's info folder and CleanUp removes it afterwards.
					AddFile(fileName, "info", true, false, ZipFileEntry.EntryType.SystemInfo);
					using (TextWriter tw = File.CreateText(fileName))
					{
						tw.WriteLine(string.Format("Application        : {0} v{1}", Application.ProductName, Version.GetProgVersion(true, true)));
						tw.WriteLine(string.Format("User name          : {0}", Environment.UserName));
						tw.WriteLine(string.Format("Machine name       : {0}", Environment.MachineName));
						tw.WriteLine(string.Format("Domain name        : {0}", Environment.UserDomainName));
						tw.WriteLine(string.Format("CommandLine        : {0}", Environment.CommandLine));
						tw.WriteLine(string.Format("Current Directory  : {0}", Environment.CurrentDirectory));
						tw.WriteLine(string.Format("System directory   : {0}", Environment.SystemDirectory));
						tw.WriteLine(string.Format("Temporary directory: {0}", Path.GetTempPath()));
						tw.WriteLine(string.Format("Used memory        : {0} (Bytes)", Environment.WorkingSet));
						tw.WriteLine(string.Format("Processor count    : {0}", Environment.ProcessorCount));
						tw.WriteLine(string.Format("OS version         : {0}", SystemUtil.GetWindowsVersion()));
						tw.WriteLine(string.Format("CLR version        : {0}", Environment.Version));
						tw.WriteLine(string.Format("All .Net versions  : {0}", SystemUtil.GetAllInstalledDotNetVersions()));
						tw.WriteLine(string.Format("Current culture    : {0}", System.Threading.Thread.CurrentThread.CurrentCulture));
						tw.WriteLine(string.Format("Current UI culture : {0}", System.Threading.Thread.CurrentThread.CurrentUICulture));
					}
				}
			}
			catch
			{
				;
			}
		}

		private void StoreWindowsEventLog()
		{
			try
			{
				if (FileTypesToAddIsSet(ZipFileEntry.EntryType.WindowsEventLog))
				{
					string fileName = null;

					// An empty returned name means nothing was saved, so no entry is queued; an
					// exception skips the rest of this method.
					fileName = SystemUtil.SaveWindowsEventLog(SystemUtil.EventLogType.Application);
					if (fileName.Length > 0)
					{
						AddFile(fileName, "eventlog", true, false, ZipFileEntry.EntryType.WindowsEventLog);
					}
					fileName = SystemUtil.SaveWindowsEventLog(SystemUtil.EventLogType.System);
					if (fileName.Length > 0)
					{
						AddFile(fileName, "eventlog", true, false, ZipFileEntry.EntryType.WindowsEventLog);
					}
				}
			}
			catch
			{
				;
			}
		}

		private void StoreWindowsSystemInfo()
		{
			try
			{
				if (FileTypesToAddIsSet(ZipFileEntry.EntryType.WindowsSystemInfo))
				{
					string fileName = SystemUtil.SaveWindowsSystemInfo();
					if (fileName.Length > 0)
					{
						AddFile(fileName, "info", true, false, ZipFileEntry.EntryType.WindowsSystemInfo);
					}
				}
			}
			catch
			{
				;
			}
		}

		private void Init()
		{
			string fullName = ZipFullName;
			try
			{
				if (!Directory.Exists(zipDirectory))
				{
					Directory.CreateDirectory(zipDirectory);
				}
				if (File.Exists(fullName))
				{
					File.Delete(fullName);
				}
			}
			catch
			{
				;
			}
		}

		public delegate void WriteZipFileStep(string name, int index, int number);

		public void WriteZipFile()
		{
			WriteZipFile(null);
		}

		public void WriteZipFile(WriteZipFileStep zipStep)
		{
			// Init creates the target directory and removes an old archive before Package.Open
			// creates a new one.
			Init();
			int zipStepCount = 1;
			// The total is recomputed on every call, and the generation steps enlarge the queue.
			// With 3 queued files, steps 1 and 2 report a total of 10; once the system info file
			// is added, the remaining steps report 11, and cleanup is step 9.
			if (zipStep != null) { zipStep(Resource.GetString("IDS_DiagnoseStepCreateZip"), zipStepCount++, files2Zip.Count + 7); }
			using (Package package = System.IO.Packaging.Package.Open(ZipFullName, FileMode.Create))
			{
				if (package != null)
				{
					if (zipStep != null) { zipStep("· " + Resource.GetString("IDS_DiagnoseStepCollectSystemInfo"), zipStepCount++, files2Zip.Count + 7); }
					// The generated files must exist and be queued before the loop below, because
					// they are archived through the same queue.
					CreateSystemInfo();
					StoreWindowsEventLog();
					StoreWindowsSystemInfo();
					if (zipStep != null) { zipStep("· " + string.Format(Resource.GetString("IDS_DiagnoseStepAddFiles"), files2Zip.Count), zipStepCount++, files2Zip.Count + 7); }
					foreach (ZipFileEntry fe in files2Zip)
					{
						if (zipStep != null) { zipStep(null, zipStepCount++, files2Zip.Count + 7); }
						Add2Zip(package, fe);
					}
					if (zipStep != null) { zipStep(Resource.GetString("IDS_DiagnoseStepCloseZip"), zipStepCount++, files2Zip.Count + 7); }
					package.Close();
					if (zipStep != null) { zipStep(Resource.GetString("IDS_DiagnoseStepCleanUp"), zipStepCount++, files2Zip.Count + 7); }
					CleanUp();
				}
			}
		}

		public bool Anything2Zip()
		{
			bool anything2Zip = false;

			// True even with an empty queue when SystemInfo is enabled, because WriteZipFile then
			// generates a file of its own.
			anything2Zip |= FileTypesToAddIsSet(ZipFileEntry.EntryType.SystemInfo);
			anything2Zip |= (files2Zip.Count > 0);

			return anything2Zip;
		}

		private void Add2Zip(Package parPackage, ZipFileEntry parEntry)
		{
			SearchOption searchOption = SearchOption.AllDirectories;
			// Entries whose type shares no bit with fileTypesToAdd are skipped entirely.
			if ((fileTypesToAdd & parEntry.fileEntryType) != 0)
			{
				string relPath = string.Empty;
				string removedChars = @"\//";
				string basePath = string.Empty;
				string tempPath = string.Empty;
				string folderInZip = string.Empty;

				// Appending a dummy file name and taking its directory turns filePath into a full,
				// normalised directory path. Relative paths resolve against the current directory.
				basePath = Path.GetDirectoryName(Path.GetFullPath(Path.Combine(parEntry.filePath, "t.txt")));
				searchOption = parEntry.includeSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
				string[] fileNames = null;
				try
				{
					// A missing or unreadable directory leaves fileNames null, so the entry adds
					// nothing to the archive.
					fileNames = Directory.GetFiles(parEntry.filePath, parEntry.fileName, searchOption);
				}
				catch { }

				if (fileNames != null)
				{
					foreach (string fileName in fileNames)
					{
						try
						{
							relPath = string.Empty;
							folderInZip = Path.GetDirectoryName(fileName);
							if (folderInZip.IndexOf(basePath) == 0)
							{
								// Keeps the sub-folder below the base directory, e.g. base C:\Logs
								// and file C:\Logs\a\b\x.log give relPath "a\b". If the prefix
								// does not match, the file goes directly into pathInZip.
								relPath = folderInZip.Substring(basePath.Length);
								// Strips leading and trailing slashes and backslashes so
								// Path.Combine does not treat relPath as rooted.
								relPath = relPath.Trim(removedChars.ToCharArray());
							}
							folderInZip = Path.Combine(parEntry.pathInZip, relPath);
							folderInZip = Path.Combine(folderInZip, Path.GetFileName(fileName));
							if (convertFileName)
							{
								folderInZip = folderInZip.Replace(" ", "_");
							}
							// Part names must be valid package URIs. A name the helper rejects
							// throws, and the catch skips only that file. Every part is stored
							// with content type text/plain.
							Uri uri = PackUriHelper.CreatePartUri(new Uri(folderInZip, UriKind.RelativeOrAbsolute));
							PackagePart part = parPackage.CreatePart(uri, "text/plain", CompressionOption.Normal);
							// FileShare.ReadWrite lets the copy read files another process still
							// holds open for writing.
							using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
							{
								CopyStream(fileStream, part.GetStream());
							}
						}
						catch
						{
							;
						}
					}
				}
			}
		}

		private void CleanUp()
		{
			try
			{
				SearchOption searchOption = SearchOption.AllDirectories;
				foreach (ZipFileEntry fileEntry in files2Zip)
				{
					if (fileEntry.deleteAfterZip)
					{
						searchOption = fileEntry.includeSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
						// Repeats the search with the same pattern, so files created after
						// archiving that match it are deleted as well. A missing directory here
						// throws to the outer catch and ends the whole cleanup.
						string[] fileNames = Directory.GetFiles(fileEntry.filePath, fileEntry.fileName, searchOption);
						foreach (string fileName in fileNames)
						{
							try
							{
								if (File.Exists(fileName))
								{
									File.SetAttributes(fileName, System.IO.FileAttributes.Normal);
									File.Delete(fileName);
								}
							}
							catch
							{
								;
							}
						}
					}
				}
			}
			catch
			{
				;
			}
		}

		private void CopyStream(Stream source, Stream target)
		{
			// Copies in 4096-byte chunks until Read returns 0.
			const int bufSize = 0x1000;
			byte[] buf = new byte[bufSize];
			int bytesRead = 0;
			while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
				target.Write(buf, 0, bytesRead);
		}
	}
}
