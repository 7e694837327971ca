/*
 * Holds the outcome of a REST device call: a status, the HTTP code, and a body that is either
 * parsed JSON or raw bytes with an optional file name. DebugOut acts only on Ok results, rendering
 * JSON into a builder or writing the bytes to a file under C:\Temp.
 */
using System.Text;

namespace CloudEmma
{
	public class RestDeviceResult
	{
		public enum TypeResult
		{
			Ok = 0,
			Wait,
			Error
		}

		public enum TypeBody
		{
			Nothing = 0,
			Json,
			File
		}

		/// <summary>
		/// Starts as Error with status -1, so a result made by the parameterless constructor reads
		/// as failed until these fields are set.
		/// </summary>
		public TypeResult result = TypeResult.Error;
		public int httpStatusCode = -1;
		public TypeBody typeBody = TypeBody.Nothing;
		public Common.JsonItem bodyAsJsonItem;
		public byte[] bodyAsBinary;
		public string fileName;
		public object tag;
		public string errorText;
		public string debugUrl;

		public RestDeviceResult()
		{
		}

		public RestDeviceResult( TypeResult parResult )
		{
			result = parResult;
		}

		public RestDeviceResult( TypeResult parResult, string parUrl )
		{
			result = parResult;
			debugUrl = parUrl;
		}


		public void DebugOut()
		{
			if( result == TypeResult.Ok )
			{
				switch( typeBody )
				{
					case TypeBody.Json:
						if (bodyAsJsonItem != null)
						{
							StringBuilder dbgBuilder = new StringBuilder();
							bodyAsJsonItem.DebugOut(0, dbgBuilder);
						}
						break;
					case TypeBody.File:
						if( bodyAsBinary != null && bodyAsBinary.Length > 0 )
						{
							string filePath = "C:\\Temp\\Wampfile.demo";
							if( !string.IsNullOrEmpty( fileName ) )
							{
								filePath = "C:\\Temp\\" + fileName;
							}

							try
							{
								string baseFolder = System.IO.Path.GetFullPath( "C:\\Temp\\" );
								string fullPath = System.IO.Path.GetFullPath( filePath );
								// Bytes are written only if the path resolves inside C:\Temp, so a
								// fileName such as "..\x" resolves to C:\x and is skipped. Any
								// exception while resolving or writing ends the step without
								// output.
								if( fullPath.StartsWith( baseFolder, System.StringComparison.OrdinalIgnoreCase ) )
								{
									System.IO.BinaryWriter writer = new System.IO.BinaryWriter( System.IO.File.Create( fullPath ) );
									writer.Write( bodyAsBinary );
									writer.Flush();
									writer.Close();
								}
							}
							catch
							{
							}
						}
						break;
				}
			}
		}
	}
}
