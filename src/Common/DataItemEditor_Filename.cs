/*
 * Edits a file-path data item so that the stored text can be relative to an optional base folder
 * while the displayed text is a full path. SetDataItem turns entered text into a path relative to
 * BaseFolder and stores it in a ValidString. ToStringObject(ValidBase) reverses this by combining
 * the stored text with BaseFolder and normalizing the result. Both directions read the same
 * baseFolder field, so it must be set before either call for the round trip to match.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// Zusammenfassung für DataItemEditor_Filename.
	/// </summary>
	public class DataItemEditor_Filename :DataItemEditor_Base
	{
		#region Properties
		public override TypeDataItemEditor Type
		{
			get {return TypeDataItemEditor.FileName;}
		}

		public string DefaultExt
		{
			get {return defaultExt;}
		}

		public string BaseFolder
		{
			get {return baseFolder;}
			set {baseFolder = value;}
		}

		#endregion // Properties

		#region Construktor / Destruktor

		public DataItemEditor_Filename()
		{
		}

		public DataItemEditor_Filename(string parDefaultExt)
		{
			defaultExt = parDefaultExt;
		}

		#endregion // Construktor / Destruktor

		#region public Methoden
		/// <summary>
		/// Only the IndifferentText and ValidText states produce text, with IndifferentText shown
		/// as "??". Any other state returns null.
		/// </summary>
		public override StringObject ToStringObject(ValueRange parValueRange)
		{
			if (parValueRange.State == ValueRange.TypeValueRangeState.IndifferentText)
			{
				return new StringObject("??");
			}
			if (parValueRange.State == ValueRange.TypeValueRangeState.ValidText)
			{
				return new StringObject(parValueRange.text);
			}

			return null;
		} // ToStringObject

		public override StringObject ToStringObject(ValidBase parValidBase)
		{
			ValidString validString = parValidBase as ValidString;

			if (validString != null)
			{
				// An invalid item gives null here rather than an invalid StringObject.
				if (validString.Valid == false) return null;

				string path;
				// Example: baseFolder "C:\proj" and stored "..\lib\a.dll" combine to
				// "C:\proj\..\lib\a.dll", which GetFullPath reduces to "C:\lib\a.dll".
				if ((baseFolder != null) && (baseFolder != string.Empty))
				{
					path = Path.Combine(baseFolder, validString.Text);
					path = Path.GetFullPath(path);
				}
				else
				{
					path = validString.Text;
				}

				return new StringObject(path);
			}

			return null;
		}

		public override bool CheckDataItem(ref string parValueString, ref string parError)
		{
			// not used
			return (true);
		}	// CheckDataItem

		public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
		{
			ValidString validString = parValidBase as ValidString;

			if (validString != null)
			{
				// Null or empty input clears the stored value instead of storing an empty path.
				if ((parValueString == null) || (parValueString == string.Empty))
				{
					validString.Clear();
				}
				else
				{
					if ((baseFolder != null) && (baseFolder != string.Empty))
					{
						// Because parValueString is passed by ref, the caller also gets back the
						// relativized text.
						parValueString = PathUtil.GetPathRelative(baseFolder, parValueString);
					}

					validString.ValidText = parValueString;
				}
				return true;
			}

			return (false);
		}	// SetDataItem
						
		#endregion // public Methoden

		#region privat Member
		string baseFolder;
		/// <summary>
		/// The default has the "description|pattern" form of a file dialog filter, and only the
		/// parameterless constructor keeps it.
		/// </summary>
		string defaultExt = "All files (*.*)|*.*";
		#endregion // privat Member
	}
}
