/*
 * Links a value to another Element by reference, follows that element's title changes and its
 * removal, and saves or restores the link as a GUID attribute. On load, ReadXml only records a
 * pending GUID in a GuidConnectionContainer taken from the reader's Tag. Once the container also
 * holds the loaded Elements, Reconnect looks up each GUID. It then either adds the found element
 * to an owning Element or sets it as a ValidElement's link. ValidLinkElement moves the listener
 * registration and the valid state together and announces the change.
 */
using System;
using System.Xml;


namespace Common
{
	/// <summary>
	/// ValidElement ist ein Wrapper für Element
	/// Wenn Invalid, dann ist linkElement null
	///
	/// Wiederhlung ist die Kontrolle der Elemente, 
	/// wenn ein Element parent eines neuen ValidElements ist, 
	/// aber nicht unbedingt das ValidElement
    /// </summary>
    public class ValidElement : ValidBase
	{
		/// <summary>
		/// Created once and holding only "titel". It is passed with ChangeMessageFilterPositiv each
		/// time a handler is registered on a linked element.
		/// </summary>
		private StringContainer messageFilterList;		// Filter für die Durchgelassene Nachrichten

		private Element linkElement = null;				// Element

		public ValidElement(DataItemDiscriptor dataItem, Element element)
		{
			this.dataItem = dataItem;
			this.element = element;
		}

		public ValidElement()
		{
		}

		public Element LinkElement
		{
			get { return linkElement; }
		}
			
		public Element ValidLinkElement
		{
			// The handler is removed from the previous link before the link is replaced. A
			// non-null value sets the state to Valid and null sets it to Invalid; either way,
			// listeners get a change message.
			set
			{
				if (this.linkElement != null)
				{
					// alten Message-Empfänger abmelden
					this.linkElement.RemoveDirectMessageListener(DlgLinkElementChangeMessage);

				}
				this.linkElement = value;
				if (this.linkElement != null)
				{
					// neuen Message-Empfänger anmelden
					this.validState = TypeValidState.Valid;
					if (this.messageFilterList == null)
					{
						// Filterliste für Nachrichten erstellen
						this.messageFilterList = new StringContainer();
						this.messageFilterList.Add("titel");
					}

					linkElement.AddDirectMessageListener(this.DlgLinkElementChangeMessage, TypeMessageFilter.ChangeMessageFilterPositiv, this.messageFilterList);

				}
				else this.validState = TypeValidState.Invalid;
				this.SendChangeMessage();
			}
		}
		public ValidElement SetValidElement
		{
			set
			{
				// Copies the link and state directly without going through ValidLinkElement, so no
				// handler is moved. A null value throws a NullReferenceException.
				this.linkElement = value.linkElement;
				this.validState = value.validState;
				this.SendChangeMessage();
			}
		}
		public String TitelText
		{
			get
			{
				// Returns an empty string unless there is a link whose title is valid and has
				// non-null text.
				if ((this.linkElement != null) && (this.linkElement.Titel.Valid) && (this.linkElement.Titel.Text != null))
					return this.linkElement.Titel.Text;
				else return "";
			}
		}
		public override StringObject ToStringObject()
		{
			return new StringObject(this.ToString(), this.Valid);
		}

		public override string ToString()
		{
			// Clear and any state not listed fall through to an empty string. Invalid and Port
			// give the fixed markers shown.
			switch (this.validState)
			{
				case TypeValidState.Clear:
					break;
				case TypeValidState.Valid:
					if ((this.linkElement != null) && (this.linkElement.Titel != null) && (this.linkElement.Titel.Valid))
						return this.linkElement.Titel.Text;
					else
						return "";
				case TypeValidState.Invalid:
					return "??";
				case TypeValidState.Port:
					return "Ports!";
			}
			return "";
		}

		public override void Clear()
		{
			this.linkElement = null;
			base.Clear();
		}

		public override bool WriteXml(XmlWriter writer)
		{
			// schreibt das ValidElement
			if ((writer != null) && (this.dataItem != null) && (validState==TypeValidState.Valid) && (linkElement != null) && (linkElement.guid != null) && (linkElement.guid.Valid))
			{
				// Writes only a Valid link whose element has a valid guid, as an attribute named
				// after the data item. The return value tells whether anything was written.
				writer.Xml.WriteAttributeString(dataItem.Name, linkElement.guid.Text.ToString());
				return true;
			}
			return false;
		}

		/// <summary>
		/// Needs a GuidConnectionContainer in reader.Tag. The GUID that is read is only queued
		/// there, and Reconnect links it later. It returns true even when nothing was read.
		/// </summary>
		public override bool ReadXml(XmlReader reader)
		{
			// ließt das ValidElement
			GuidConnectionContainer gcm = (reader != null) ? reader.Tag as GuidConnectionContainer : null;
			if ((gcm != null) && (reader != null) && (dataItem != null))
			{
				// Ließt ein ValidElement
				string guid = string.Empty;
                if (reader.Xml.ReadAttrString(dataItem.Name, ref guid))
                    gcm.Add(this, guid);
			}
            return true;
		}

		/// <summary>
		/// Forwards only value changes named "titel". When the linked element itself is removed,
		/// setting ValidLinkElement to null unregisters the handler and marks this value Invalid.
		/// </summary>
		private void DlgLinkElementChangeMessage(ChangeMessage message)
		{
			// Änderung des verlinkten Elements
			if (message.type == TypeMessage.ChangeValue)
			{
				if (message.name == "titel")
					this.SendChangeMessage();
			}
			else if ((message.type == TypeMessage.RemoveElement) && (this.linkElement != null) && (message.element == this.linkElement))
			{
				// verlinktes Element wurde entfernt
				this.ValidLinkElement = null;
			}
		}

	}// Ende ValidElement


	/// Guid-Verbindung
	public class GuidConnection
	{
		/// <summary>
		/// Each constructor sets only one of element and validElement and leaves the other null.
		/// Reconnect branches on which one is present.
		/// </summary>
		public Element element;
		public ValidElement validElement;
		public string guid;
		public GuidConnection(Element element, string guid)
		{
			this.element = element;
			this.guid = guid;
		}
		public GuidConnection(ValidElement validElement, string guid)
		{
			this.validElement = validElement;
			this.guid = guid;
		}
		/// <summary>
		/// Returns an empty string when neither target is set.
		/// </summary>
		public override string ToString()
		{
			string il = string.Empty;
			if (element != null)
			{
				il = "Element: " + element.ToString();
			}
			else if (validElement != null)
			{
				il = "ValidElement: " + validElement.ToString();
			}
			return il;
		}
	}

	/// Verwaltung der Guid-Verbindungen
	public class GuidConnectionContainer
	{
		/// <summary>
		/// The elements that GetItem searches by GUID. A target must be added here before Reconnect
		/// runs, or its connection is not resolved.
		/// </summary>
		public System.Collections.Generic.List<Element> items;

		public System.Collections.Generic.List<GuidConnection> connections;
		public void Add(Element element)
		{
			// fügt das Element hinzu
			if (this.items == null)
			{
				this.items = new System.Collections.Generic.List<Element>();
			}
			this.items.Add(element);
		}
		/// <summary>
		/// Walks backwards so that RemoveAt does not shift entries still to be checked. It removes
		/// every connection owned by the element, not just the first.
		/// </summary>
		public void DeleteConnection(Element element)
		{
			// löscht eine Verbindung des Elements
			if (this.connections != null)
			{
				for (int index = this.connections.Count - 1; index >= 0; index--)
				{
					if (this.connections[index].element == element)
						this.connections.RemoveAt(index);
				}
			}
		}
		
		public void Add(Element element, string guid)
		{
			// Verbindung Element
			if (this.connections == null)
				this.connections = new System.Collections.Generic.List<GuidConnection>();

			this.connections.Add(new GuidConnection(element, guid));
		}

		public void Add(ValidElement validElement, string guid)
		{
			// Verbindung ValidElement
			if (this.connections == null)
				this.connections = new System.Collections.Generic.List<GuidConnection>();
			this.connections.Add(new GuidConnection(validElement, guid));
		}

		// liefert das Element
		public Element GetItem(string guid)
		{
			// A linear search that returns the first item whose valid GUID text equals guid
			// exactly. It returns null when nothing matches or no items were added.
			if (this.items != null)
			{
				foreach (Element element in this.items)
				{
					if ((element.guid != null) && (element.guid.Valid) && (element.guid.Text == guid))
						return element;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the number of links made; for example, three pending connections with one
		/// unknown GUID give 2. Unresolved connections are skipped, and every connection stays in
		/// the list, so a second call processes all of them again.
		/// </summary>
		public int Reconnect()
		{
			// stellt alle Verbindungen her
			int linkCounter = 0;
			if (this.connections != null)
			{
				// Verlinkungen herstellen
				foreach (GuidConnection connection in this.connections)
				{
					Element item = GetItem(connection.guid);
					if (item != null)
					{
						if (connection.element != null)
						{
							connection.element.Add(item);
							linkCounter++;
						}
						else if (connection.validElement != null)
						{
							connection.validElement.ValidLinkElement = item;
							linkCounter++;
						}
					}

				}
			}
			return linkCounter;
		}

	}// Ende Daten-Container für Guid-Verbindungen


} // Ende namespace
