/*
 * Wraps a string with a valid state and handles display, XML and JSON output for it. Changes made
 * through ValidText and SetValidString notify through SendChangeMessage. Output is written only in
 * the Valid state.
 */
using System.Text;

namespace Common
{
	/// <summary>
	/// Klasse für gültige Strings
	/// </summary>
	public class ValidString : ValidBase
	{
		#region mitglieder
		private string text;
		#endregion

		#region instanceProp
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
		public string CleanText
		{
			get
			{
				return StringUtil.Cleanup(text);
			}
		}
		public string ValidText
		{
			set
			{
				// Null or empty input clears the state and stores null rather than "". A change
				// message is sent in every case, even if nothing changed.
				if(!string.IsNullOrEmpty(value))
				{
					text = value;
                    validState = TypeValidState.Valid;
				}
				else
				{
					text = null;
                    validState = TypeValidState.Clear;
				}
                SendChangeMessage();
			}
		}
		public ValidString SetValidString
		{
			set
			{
				if(value == null)
					return;
				// Copies text and state, and notifies only when either one differs. A null
				// argument is ignored.
				if((text != value.text) || (validState != value.validState))
				{
					text = value.text;
                    validState = value.validState;
					SendChangeMessage();
				}
			}
		}
		#endregion
		#region allgemeine-funktionen
		public override StringObject ToStringObject()
		{
			return ToStringObject(dataItem);
		}
		public override string ToString()
		{
			return text;
		}
		public override StringObject ToStringObject(DataItemDiscriptor discriptor)
		{
			// A descriptor editor takes precedence. Without one, Direct translation looks the text
			// up through Resource.GetString; otherwise the raw text is returned.
			if(discriptor != null)
			{
				if(discriptor.DataItemEditor == null)
				{
					if(discriptor.Translation == TypeTranslation.Direct)
					{
						return new StringObject(Resource.GetString(text), Valid);
					}
				}
				else
				{
					return discriptor.DataItemEditor.ToStringObject(this);
				}
			}
			return new StringObject(text, Valid);
		}
		public override void Clear()
		{
			// Clear leaves "" in text, whereas an empty ValidText leaves null.
			text = "";
			base.Clear();
		}

		#endregion
		#region load-save
		public override bool WriteXml(XmlWriter writer)
		{
			if((writer != null) && (dataItem != null) && (validState == TypeValidState.Valid))
			{
                writer.Xml.WriteAttributeString(dataItem.Name, text);
                return true;
			}
			return false;
		}
		public override bool ReadXml(XmlReader reader)
		{
			if((reader != null) && (dataItem != null))
			{
				string stemp = string.Empty;
				if (reader.Xml.ReadAttrString(dataItem.Name, ref stemp))
				{
                    // Goes through ValidText, so an empty attribute clears the value instead of
                    // storing "".
                    ValidText = stemp;
				}
			}

			return true;
		}
        public override bool WriteJson(JsonItem parJsonItem)
        {
            if((parJsonItem != null) && (dataItem != null))
            {
                if(validState == TypeValidState.Valid)
                {
                    return parJsonItem.BuildAddProperty(dataItem.Name, text);
                }
            }
            return false;
        }

        #endregion
        #region Konstruktoren
        public ValidString(DataItemDiscriptor dataItem, Element element)
		{
			this.dataItem = dataItem;
			this.element = element;
		}
        public ValidString()
        {

        }
		#endregion
	}
}
