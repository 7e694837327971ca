/*
 * Collects error, warning and info messages about elements, optionally logs them through
 * ProtocolCenter and shows them in a result dialog. ErrorItem holds one message with its class, a
 * resource key for translated text, an English fallback, the element it concerns and context such
 * as room and related device. ErrorContainer creates its list on first use and offers many add
 * overloads that differ in which fields they fill, whether they skip duplicates and whether they
 * log when flagWriteErrorToLog is set. OpenResultDialog then shows the items modally on the
 * control's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;


namespace Common
{
	public class ErrorItem
	{
		/// <summary>
		/// Error Type
		/// </summary>
		public enum TypeErrorClass { Warning, Error, Info }


		public TypeErrorClass errorClass;
		/// <summary>
		/// Used as a key: when set, GetErrorText shows the text from Resource.GetString instead of
		/// textEng.
		/// </summary>
		public string textTranslate = string.Empty;
		public string textEng = string.Empty;
		public Element source;
		public string room = string.Empty;
		public string relatedDevice = string.Empty;
		public Element subSource;
		public string sourceText;


		/// <summary>
		/// sourceText is appended after the source title in the log or, without a source, used
		/// alone; subSource stays null.
		/// </summary>
		public ErrorItem(TypeErrorClass parErrorClass, string parTextTranslate, string parTextEng, Element parSource, string parRoom, string parRelatedDevice, string parSourceText)
		{
			this.errorClass = parErrorClass;
			this.textTranslate = parTextTranslate;
			this.textEng = parTextEng;
			this.source = parSource;
			this.room = parRoom;
			this.relatedDevice = parRelatedDevice;
			this.sourceText = parSourceText;
		}


		/// <summary>
		/// This overload fills subSource but leaves relatedDevice empty and sourceText null.
		/// </summary>
		public ErrorItem(TypeErrorClass parErrorClass, string parTextTranslate, string parTextEng, Element parSource, Element parSubSource, string parRoom)
		{
			this.errorClass = parErrorClass;
			this.textTranslate = parTextTranslate;
			this.textEng = parTextEng;
			this.source = parSource;
			this.subSource = parSubSource;
			this.room = parRoom;
		}


		/// <summary>
		/// Produces "[room] text", e.g. room "Hall" and text "Short circuit" give "[Hall] Short
		/// circuit"; without a room only the text remains.
		/// </summary>
		public override string ToString()
		{
			StringBuilder temp = new StringBuilder();

			if (!string.IsNullOrEmpty(room))
			{
				temp.Append("[");
				temp.Append(room);
				temp.Append("] ");
			}

			string errorText = GetErrorText();
			if (!string.IsNullOrEmpty(errorText))
			{
				temp.Append(errorText);
			}
			
			return temp.ToString();
		}


		/// <summary>
		/// The translated text wins over textEng; with neither set the result is an empty string,
		/// never null.
		/// </summary>
		public string GetErrorText()
		{
			StringBuilder temp = new StringBuilder();

			if (!string.IsNullOrEmpty(textTranslate))
			{
				temp.Append(Resource.GetString(textTranslate));
			}
			else if (!string.IsNullOrEmpty(textEng))
			{
				temp.Append(textEng);
			}

			return temp.ToString();
		}


		public void WriteToLogFile()
		{
			// Maps the item class onto the log category; each of the three classes has its own
			// case.
			LogbookTypes.RaiseCategory raiseCategory = LogbookTypes.RaiseCategory.NONE;

			switch (errorClass)
			{
				case TypeErrorClass.Error:
					{
						raiseCategory = LogbookTypes.RaiseCategory.ERROR;
						break;
					}
				case TypeErrorClass.Info:
					{
						raiseCategory = LogbookTypes.RaiseCategory.INFO;
						break;
					}
				case TypeErrorClass.Warning:
					{
						raiseCategory = LogbookTypes.RaiseCategory.WARNING;
						break;
					}
			}

			// Builds the label from the element title, falling back to its ToString, then adds
			// sourceText and the sub-source title: title "Lamp", sourceText "ch1" and sub-source
			// "Driver" give "Lamp (ch1) - Driver".
			string sourceName = string.Empty;
			if (source != null)
			{
				sourceName = source.TitelFull.Text;
				
				if (string.IsNullOrEmpty(sourceName))
				{
					sourceName = source.ToString();
				}

				if (string.IsNullOrEmpty(sourceText) == false)
				{
					sourceName = sourceName + " (" + sourceText + ")";
				}
			}
			else
			{
				if (string.IsNullOrEmpty(sourceText) == false)
				{
					sourceName = sourceText;
				}
			}

			if (subSource != null)
			{
				sourceName = sourceName + " - " + subSource.TitelFull.Text;
			}

			// With textEng and room both set the event text is "textEng (room)"; with textEng
			// empty it is the room alone; with textEng set and no room it stays empty.
			string eventText = string.Empty;
			if (string.IsNullOrEmpty(textEng) == false && string.IsNullOrEmpty(room) == false)
			{
				eventText = textEng + " (" + room + ")";
			}
			else if (string.IsNullOrEmpty(textEng))
			{
				eventText = room;
			}


			ProtocolCenter.Add(raiseCategory, LogbookTypes.Logging.FILE, sourceName, GetErrorText(), eventText);
		}
	}



	public class ErrorContainer
	{
		private delegate void TypeDlgOpenResultDialog(bool parFlagDaliDeviceInfos);


		/// <summary>
		/// Stays null until the first item is added; Count, Clear, GetItem and ToString treat null
		/// as empty.
		/// </summary>
		public List<ErrorItem> daten;
		private string formTitle = string.Empty;
		/// <summary>
		/// When set, most add paths also write the new item to the log; AddInfo and the
		/// two-argument AddWarning never log, and Add only logs items of class Error.
		/// </summary>
		public bool flagWriteErrorToLog = false;
		private bool flagResults = false;


		public int Count
		{
			get
			{
				if (daten != null)
				{
					return daten.Count;
				}

				return 0;
			}
		}


		public string FormTitle
		{
			get
			{
				return formTitle;
			}
			set
			{
				formTitle = value;
			}
		}


		public bool FlagResults
		{
			get
			{
				return flagResults;
			}
			set
			{
				flagResults = value;
			}
		}


		public ErrorContainer()
		{
		}


		public ErrorContainer(bool parFlagWriteErrorToLog)
		{
			flagWriteErrorToLog = parFlagWriteErrorToLog;
		}


		/// <summary>
		/// The flag is still false here, so this initial error is stored but not logged.
		/// </summary>
		public ErrorContainer(string parTextTranslate, string parTextEng, Element parSource = null)
		{
			AddError(parTextTranslate, parTextEng, parSource, string.Empty);
		}


		public void Clear()
		{
			if (daten != null)
			{
				daten.Clear();
			}
		}


		/// <summary>
		/// Appends without any duplicate check, so merging the same container twice doubles its
		/// items.
		/// </summary>
		private void Add(ErrorItem parErrorItem)
		{
			if (parErrorItem != null)
			{
				if (daten == null)
				{
					daten = new List<ErrorItem>();
				}
				
				if (flagWriteErrorToLog && parErrorItem.errorClass == ErrorItem.TypeErrorClass.Error)
				{
					parErrorItem.WriteToLogFile();
				}

				daten.Add(parErrorItem);
			}
		}


		/// <summary>
		/// Items come over in index order through Add, which logs copied errors again when this
		/// container's flag is set.
		/// </summary>
		public void AddErrorContainer(ErrorContainer parErrorContainer)
		{
			if (parErrorContainer != null)
			{
				for (int ii = 0; ii < parErrorContainer.Count; ii++)
				{
					ErrorItem errorItem = parErrorContainer.GetItem(ii);
					Add(errorItem);
				}
			}
		}


		public void AddInfo(string info, Element source)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			daten.Add(new ErrorItem(ErrorItem.TypeErrorClass.Info, string.Empty, info, source, string.Empty, string.Empty, null));
		}


		public void AddWarning(string info, Element source = null)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			daten.Add(new ErrorItem(ErrorItem.TypeErrorClass.Warning, string.Empty, info, source, string.Empty, string.Empty, null));
		}


		/// <summary>
		/// The only warning overload that fills room and related device; it logs whenever the flag
		/// is set and does not check for duplicates.
		/// </summary>
		public void AddWarning(string parTextTranslate, string parTextEng, Element parSource, string parRoom, string parRelatedDevice)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			ErrorItem item = new ErrorItem(ErrorItem.TypeErrorClass.Warning, parTextTranslate, parTextEng, parSource, parRoom, parRelatedDevice, null);
			if (flagWriteErrorToLog)
			{
				item.WriteToLogFile();
			}
			daten.Add(item);
		}


		/// <summary>
		/// A warning counts as present when a warning with the same English text and source exists;
		/// errors and infos with that text do not block it.
		/// </summary>
		public void AddWarningIfNotExist(string info, Element source)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			for (int ii = 0; ii < daten.Count; ii++)
			{
				if (daten[ii].errorClass == ErrorItem.TypeErrorClass.Warning)
				{
					if (daten[ii].textEng == info && daten[ii].source == source)
					{
						return;
					}
				}
			}

			ErrorItem item = new ErrorItem(ErrorItem.TypeErrorClass.Warning, string.Empty, info, source, string.Empty, string.Empty, null);
			if (flagWriteErrorToLog)
			{
				item.WriteToLogFile();
			}
			daten.Add(item);
		}


		/// <summary>
		/// Unlike the two-argument overload, this one also compares the translation key and matches
		/// sources through object.Equals.
		/// </summary>
		public void AddWarningIfNotExist(string parTextTranslated, string parTextEng, Element parSource)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			for (int ii = 0; ii < daten.Count; ii++)
			{
				if (daten[ii].errorClass == ErrorItem.TypeErrorClass.Warning)
				{
					if (daten[ii].textTranslate == parTextTranslated && daten[ii].textEng == parTextEng && object.Equals(daten[ii].source, parSource))
					{
						return;
					}
				}
			}

			ErrorItem item = new ErrorItem(ErrorItem.TypeErrorClass.Warning, parTextTranslated, parTextEng, parSource, string.Empty, string.Empty, null);
			if (flagWriteErrorToLog)
			{
				item.WriteToLogFile();
			}
			daten.Add(item);
		}


		/// <summary>
		/// Adds without a duplicate check, unlike the six-argument AddError.
		/// </summary>
		public void AddError(string info, Element source = null)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			ErrorItem item = new ErrorItem(ErrorItem.TypeErrorClass.Error, string.Empty, info, source, string.Empty, string.Empty, null);
			if (flagWriteErrorToLog)
			{
				item.WriteToLogFile();
			}
			daten.Add(item);
		}


		public void AddError(string info, Element source, string parSourceText)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			ErrorItem item = new ErrorItem(ErrorItem.TypeErrorClass.Error, string.Empty, info, source, string.Empty, string.Empty, parSourceText);
			if (flagWriteErrorToLog)
			{
				item.WriteToLogFile();
			}
			daten.Add(item);
		}


		public void AddError(string info, Element source, Element subSource)
		{
			AddError(string.Empty, info, source, subSource);
		}


		public void AddError(string parTextTranslated, string parTextEng, Element parSource)
		{
			AddError(parTextTranslated, parTextEng, parSource, string.Empty);
		}


		public void AddErrorIfNotExist(string parTextTranslated, string parTextEng, Element parSource)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			for (int ii = 0; ii < daten.Count; ii++)
			{
				if (daten[ii].errorClass == ErrorItem.TypeErrorClass.Error)
				{
					if (daten[ii].textTranslate == parTextTranslated && daten[ii].textEng == parTextEng && object.Equals(daten[ii].source, parSource))
					{
						return;
					}
				}
			}
			
			AddError(parTextTranslated, parTextEng, parSource);
		}


		/// <summary>
		/// Only earlier errors are scanned here, but the six-argument AddError it calls also skips
		/// the item if any entry, of any class, has the same English text and source.
		/// </summary>
		public void AddErrorIfNotExist(string parTextEng, Element parSource)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			for (int ii = 0; ii < daten.Count; ii++)
			{
				if (daten[ii].errorClass == ErrorItem.TypeErrorClass.Error)
				{
					if (daten[ii].textEng == parTextEng && daten[ii].source == parSource)
					{
						return;
					}
				}
			}

			AddError(string.Empty, parTextEng, parSource, string.Empty, string.Empty, string.Empty);
		}


		public void AddErrorIfNotExist(string parTextTranslated, string parTextEng, string parSourceText)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			for (int ii = 0; ii < daten.Count; ii++)
			{
				if (daten[ii].errorClass == ErrorItem.TypeErrorClass.Error)
				{
					if (daten[ii].textTranslate == parTextTranslated && daten[ii].textEng == parTextEng && daten[ii].sourceText == parSourceText)
					{
						return;
					}
				}
			}

			// The source is null, so the six-argument AddError's own check matches any earlier
			// item with this English text and no source.
			AddError(parTextTranslated, parTextEng, null, string.Empty, string.Empty, parSourceText);
		}


		/// <summary>
		/// Goes straight to the list, skipping the duplicate check of the six-argument AddError.
		/// </summary>
		public void AddError(string parTextTranslated, string parTextEng, Element parSource, Element parSubSource)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

			ErrorItem item = new ErrorItem(ErrorItem.TypeErrorClass.Error, parTextTranslated, parTextEng, parSource, parSubSource, string.Empty);
			if (flagWriteErrorToLog)
			{
				item.WriteToLogFile();
			}
			daten.Add(item);
		}


		public void AddError(string parTextTranslated, string parTextEng, Element parSource, string parRoom)
		{
			AddError(parTextTranslated, parTextEng, parSource, parRoom, string.Empty, null);
		}


		public void AddError(string parTextTranslated, string parTextEng, Element parSource, string parRoom, string parRelatedDevice)
		{
			AddError(parTextTranslated, parTextEng, parSource, parRoom, parRelatedDevice, null);
		}


		public void AddError(string parTextTranslated, string parTextEng, Element parSource, string parRoom, string parRelatedDevice, string parSourceText)
		{
			if (daten == null)
			{
				daten = new List<ErrorItem>();
			}

		// prüfen, ob diese Fehlermeldung bereits vorliegt, dann nicht mehr hinzufügen.
			if (GetItem(parTextEng, parSource) != null)
			{
				return;
			}

			ErrorItem item = new ErrorItem(ErrorItem.TypeErrorClass.Error, parTextTranslated, parTextEng, parSource, parRoom, parRelatedDevice, parSourceText);

			if (flagWriteErrorToLog)
			{
				item.WriteToLogFile();
			}

			daten.Add(item);
		}


		/// <summary>
		/// True for any stored item, warnings and infos included, not just errors.
		/// </summary>
		public bool ExistError()
		{
			if (daten != null && daten.Count > 0)
			{
				return true;
			}

			return false;
		}


		public ErrorItem GetItem(int index)
		{
			if (daten != null)
			{
				// Indexes past the end give null.
				if (index < daten.Count)
				{
					return daten[index];
				}
			}

			return null;
		}


		public ErrorItem GetItem(string parTextEng, Element parSource)
		{
			if (daten != null)
			{
				for (int ii = 0; ii < daten.Count; ii++)
				{
					if (daten[ii].source == parSource)
					{
						if (daten[ii].textEng == parTextEng)
						{
							return daten[ii];
						}
					}
				}
			}

			return null;
		}


		public override string ToString()
		{
			StringBuilder data = null;

			if (daten != null)
			{
				for (int ii = 0; ii < daten.Count; ii++)
				{
					string textString = daten[ii].GetErrorText();
					// GetErrorText never returns null, so every item contributes, even one with
					// empty text: texts "A", "" and "B" give "A, , B".
					if (textString != null)
					{
						// The separator goes before every item except the first, so no trailing
						// comma appears.
						if (data == null)
						{
							data = new StringBuilder();
						}
						else
						{
							data.Append(", ");
						}

						data.Append(textString);
					}
				}
			}

			if (data != null)
			{
				return data.ToString();
			}
	
			return string.Empty;
		}


		public void OpenResultDialog(Control parControl, bool parFlagDaliDeviceInfos)
		{
			// Nothing opens for an empty container.
			if (ExistError())
			{
				try
				{
					// Invoke runs the dialog on the control's UI thread and blocks the caller
					// until the dialog closes; exceptions from showing it are caught and
					// discarded.
					if (parControl.InvokeRequired)
					{
						TypeDlgOpenResultDialog dlg = new TypeDlgOpenResultDialog(DlgOpenResultDialog);
						parControl.Invoke(dlg, new object[] { parFlagDaliDeviceInfos });
					}
					else
					{
						DlgOpenResultDialog(parFlagDaliDeviceInfos);
					}
				}
				catch (Exception ex)
				{
				}
			}
		}


		private void DlgOpenResultDialog(bool parFlagDaliDeviceInfos)
		{
			try
			{
				Forms.ErrorContainerResultForm frm = new Forms.ErrorContainerResultForm();
				frm.SetData(this, parFlagDaliDeviceInfos);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
			}
		}
	}
}
