namespace Common
{
	/// <summary>
	/// One file (or file pattern) that ZipFiles packs into the zip.
	/// </summary>
	public class ZipFileEntry
	{
		[System.Flags]
		public enum EntryType
		{
			Normal = 1,
			ProjectFile = 2,
			SystemInfo = 4,
			WindowsEventLog = 8,
			WindowsSystemInfo = 16
		}

		public string filePath;
		public string fileName;
		public string pathInZip;
		public bool includeSubDirectories;
		public bool deleteAfterZip;
		public EntryType fileEntryType = EntryType.Normal;
	}
}
