/*
 * Holds one log message: its category, logging kind, source, texts, the time it was created and
 * optional handlers in quitNotifications. The constructors chain to the five-argument one, which
 * fills every field and takes the time stamp. The copy constructor then overwrites that time with
 * the source's and gives the copy its own handler list. isEqual recognises identical messages
 * whatever their time, and WriteAttributeXml writes the entry as XML attributes.
 */
using System;
using System.Collections.Generic;

namespace Common
{
	/// <summary>
	/// One log entry. ProtocolCenter adds a copy to its ProtocolContainer, whose AddElement
	/// messages feed the status bar (StatusControl).
	/// </summary>
	public class ProtocolItem : Element
	{
		public LogbookTypes.RaiseCategory protocolType;
		public LogbookTypes.Logging loggingType;
		public string source;
		public string text;
		public string textAdditional;
		public DateTime timeStamp;
		public List<EventHandler> quitNotifications;

		/// <summary>
		/// Copies the handler list instead of sharing it, so adding to the copy's quitNotifications
		/// leaves the source's list unchanged; the handler objects themselves are shared.
		/// </summary>
		public ProtocolItem(ProtocolItem parItem)
			: this(parItem.protocolType, parItem.loggingType, parItem.source, parItem.text, parItem.textAdditional)
		{
			timeStamp = parItem.timeStamp;
			if (parItem.quitNotifications != null)
				quitNotifications = new List<EventHandler>(parItem.quitNotifications);
		}

		public ProtocolItem(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string parSource, string parTxt)
			: this(parType, parLogging, parSource, parTxt, null)
		{
		}

		public ProtocolItem(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string parSource, string parTxt, string parTxtAdditional)
			: base(Const.XML_ProtocolItem)
		{
			name = Const.Name_ProtocolItem;
			protocolType = parType;
			loggingType = parLogging;
			source = parSource;
			text = parTxt;
			textAdditional = parTxtAdditional;
			timeStamp = DateTime.Now;
		}

		public ProtocolItem(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string parSource, string parTxt, string parTxtAdditional, EventHandler parQuitNotification)
			: this(parType, parLogging, parSource, parTxt, parTxtAdditional)
		{
			// A null handler leaves quitNotifications null instead of creating a list that holds a
			// null entry.
			if (parQuitNotification != null)
				quitNotifications = new List<EventHandler> { parQuitNotification };
		}

		/// <summary>
		/// Same message: category, logging, source and texts match (the time is not compared).
		/// </summary>
		public bool isEqual(ProtocolItem parItem)
		{
			return parItem != null
				&& protocolType == parItem.protocolType
				&& loggingType == parItem.loggingType
				&& source == parItem.source
				&& text == parItem.text
				&& textAdditional == parItem.textAdditional;
		}

		public override int WriteAttributeXml(XmlWriter writer)
		{
			// loggingType and quitNotifications are not written, and null texts are left out
			// rather than written empty.
			writer.Xml.WriteAttributeString("type", protocolType.ToString());
			writer.Xml.WriteAttrDateTime("time", timeStamp);
			if (source != null)
				writer.Xml.WriteAttributeString("source", source);
			if (text != null)
				writer.Xml.WriteAttributeString("text", text);
			if (textAdditional != null)
				writer.Xml.WriteAttributeString("textAdditional", textAdditional);
			return 1;
		}

		public override string ToString()
		{
			return text;
		}
	}
}
