using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;


namespace Common
{
	/// <summary>
	/// Element whose parameters live in dataItems. Every override below searches this list by name
	/// first and hands over to the base element only when no item matches.
	/// </summary>
	public class ElementDataItems : Element
	{
		protected List<ValidBase> dataItems = new List<ValidBase>();

		public override ValidBase GetParameterByName(string name)
		{
			foreach (ValidBase dataItem in dataItems)
			{
				// The first item with this name wins, so a later item with the same name is never
				// returned here.
				if (dataItem.Name.CompareTo(name) == 0)
				{
					return dataItem;
				}
			}

			return base.GetParameterByName(name);
		}


	
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			string parameter = discriptor.Name;

			for (int ii = 0; ii < dataItems.Count; ii++)
			{
				ValidBase dataItem = dataItems[ii];
				if (dataItem.Name.CompareTo(parameter) == 0)
				{
					// An editor on the item's own descriptor formats the value; without one the
					// item formats itself using the descriptor passed in.
					if (dataItem.DataItem != null && dataItem.DataItem.DataItemEditor != null)
					{
						return dataItem.DataItem.DataItemEditor.ToStringObject(dataItem);
					}

					return dataItem.ToStringObject(discriptor);
				}
			}

			return base.GetDataItemStringObject(discriptor);
		}
		
		
		public override void CaptureValueRange(string parName, ref ValueRange valueRange, bool parRealChanged)
		{
			// Nothing is captured without a range or when the parameter was really changed.
			// Otherwise every item with the name adds to the range, not just the first, and the
			// base still adds its own.
			if (valueRange == null || parRealChanged)
			{
				return;
			}

			for (int ii = 0; ii < dataItems.Count; ii++)
			{
				ValidBase dataItem = dataItems[ii];
				if (dataItem.Name.CompareTo(parName) == 0)
				{
					valueRange.CaptureValidXxx(dataItem);
				}
			}
			
			base.CaptureValueRange(parName, ref valueRange, parRealChanged);
		}


		public override void SendChangeMessageUpdate(Element item)
		{
			item.SendChangeMessage(null);
		}
		
		
		/// <summary>
		/// prüft ob der String zum Datentyp passt, es muss hiermit also noch nicht gesetzt werden
		/// </summary>
		/// <param name="parName">Name für des Kanal (ISpyTool-Bezeichner)</param>
		/// <param name="parDiscriptor">Datenkanal Deskriptor</param>
		/// <param name="parValueString">bereits validierter und in einen normierten String gewandelter Daten-String</param>
		/// <param name="parError">Fehler String welcher auf der Oberfläche ausgegeben werden soll</param>
		/// <returns>gibt true zurück wenn wert validiert wurde</returns>
		public override bool CheckDataItem(string parName, DataItemDiscriptor parDiscriptor, ref string parValueString, ref string parError)
		{
			// GetParameterByName is virtual and falls back to the base, so an item found only
			// further up the hierarchy also takes the editor path.
			ValidBase dataItem = GetParameterByName(parName);
			if (dataItem != null)
			{
				// Without a descriptor from the caller, the item's own descriptor is used. If
				// there is no descriptor or no editor, the base decides.
				if (parDiscriptor == null)
				{
					parDiscriptor = dataItem.DataItem;
				}

				if (parDiscriptor != null)
				{
					if (parDiscriptor.DataItemEditor != null)
					{
						return parDiscriptor.DataItemEditor.CheckDataItem(ref parValueString, ref parError);
					}
				}
			}

			return base.CheckDataItem(parName, parDiscriptor, ref parValueString, ref parError);
		}

		/// <summary>
		/// Setzt den gewünschten Daten-String im Element
		/// </summary>
		/// <param name="parName">Name des Datenkanals (ISpyTool-Bezeichner)</param>
		/// <param name="parDiscriptor">Datenkanal Deskriptor</param>
		/// <param name="parValueString">Daten-String welcher gesetzt werden soll</param>
		/// <param name="parError">Eventueller Fehlercode</param>
		public override bool SetDataItem(string parName, DataItemDiscriptor parDiscriptor, ref string parValueString, ref string parError)
		{
			ValidBase dataItem = GetParameterByName(parName);
			if (dataItem != null)
			{
				if (parDiscriptor == null)
				{
					parDiscriptor = dataItem.DataItem;
				}

				if (parDiscriptor != null)
				{
					if (parDiscriptor.DataItemEditor != null)
					{
						return parDiscriptor.DataItemEditor.SetDataItem(ref parValueString, ref parError, dataItem);
					}
				}
			}

			return base.SetDataItem(parName, parDiscriptor, ref parValueString, ref parError);
		}
	
	
		public override void SetInvalid(DataItemDiscriptorList parList, object parTag)
		{
			if (parList == null)
			{
				foreach (ValidBase dataItem in dataItems)
				{
					// A full clear keeps "guid". A clear by list clears exactly the listed names,
					// "guid" included.
					if (dataItem.Name != "guid")
					{
						dataItem.Clear();
					}
				}
			}
			else
			{
				for (int ii = 0; ii < parList.Count; ii++)
				{
					ValidBase dataItem = GetParameterByName(parList[ii].Name);
					if (dataItem != null)
					{
						dataItem.Clear();
					}
				}
			}

			base.SetInvalid(parList, parTag);
		}
		
		
		public override void RemoveExistingDataItemDiscriptors(StringContainer parList)
		{
			if (parList != null && parList.Count > 0)
			{	// StringList durchlaufen und prüfen ob es diesen Parameter gibt, wenn ja, dann aus der Liste entfernen
				// Walks backwards so that RemoveAt does not shift entries that have not been
				// visited yet.
				for (int ii = parList.Count - 1; ii >= 0; ii--)
				{
					if (GetParameterByName(parList[ii]) != null)
					{
						parList.RemoveAt(ii);
					}
				}
			}
			base.RemoveExistingDataItemDiscriptors(parList);
		}
		
		
		/// <summary>
		/// Prüf, ob es das gewünschte Property als Datenkanal im Element gibt
		/// </summary>
		/// <param name="parName">Name vom gewünschten Datenkanal</param>
		/// <param name="parOnlyIfWritePossible">Flag ob der Datenkanal geschrieben werden kann innerhalb der Umgebung</param>
		/// <returns>bool ob der Datenkanal existiert</returns>
		public override bool ExistProperty(string parName, bool parOnlyIfWritePossible)
		{
			DataItemDiscriptorList list = new DataItemDiscriptorList();

			// Existence is judged from the descriptor list, not from dataItems, so an item without
			// a descriptor counts as absent.
			FillDataItemDiscriptorList(list, false, 1, 1, null);

			for (int ii = 0; ii < list.Count; ii++)
			{
				DataItemDiscriptor dataItemDiscriptor = list[ii];
				if (dataItemDiscriptor != null && dataItemDiscriptor.Name == parName)
				{
					if (parOnlyIfWritePossible)
					{
						// Only the first descriptor with the name is tested for ChangeItem.
						if ((dataItemDiscriptor.Flags & TypeDataItemDescriptorFlags.ChangeItem) != 0)
						{
							return true;
						}
						return false;
					}
					else
					{
						return true;
					}
				}
			}

			return false;
		}


		public override bool WriteCheckAttributeXmlExisting()
		{
			foreach (ValidBase dataItem in dataItems)
			{
				if (dataItem.Valid)
				{
					return true;
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// stores the Core-Settings
		/// </summary>
		public override int WriteAttributeXml(XmlWriter writer)
		{
			int cntValid = 0;

			// Every item gets WriteXml. The result counts only the items that returned true.
			foreach (ValidBase dataItem in dataItems)
			{
				if (dataItem.WriteXml(writer))
				{
					cntValid++;
				}
			}
			return cntValid;
		}
	
	
		/// <summary>
		/// reads the Atribute-Settings
		/// </summary>
		/// <param name="reader"></param>
		public override void ReadAttributeXml(XmlReader reader)
		{
			foreach (ValidBase dataItem in dataItems)
			{
				dataItem.ReadXml(reader);
			}
		}
		
		
		public override void WritekAttributeToJson(JsonItem parJsonItem)
		{
			foreach (ValidBase dataItem in dataItems)
			{
				dataItem.WriteJson(parJsonItem);
			}
		}
		
		
	}	
}
