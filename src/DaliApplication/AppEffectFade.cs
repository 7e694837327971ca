/*
 * Describes one fade effect entry, with a title, a used flag, a time in 0.1 s steps, a level in
 * percent and a colour temperature; it is copied, compared, and stored as XML attributes whose
 * names end in the entry's index.
 */
using System.Windows.Forms;

using Common;
using Common.Controls;
using DaliApplication.Forms;

namespace DaliApplication
{
	public class AppEffectFade
	{
		public string title = string.Empty;
		public bool used = true;
		public short time = 300;  // unit: 0.1s
		public double level = 100; // unit: %
		public double colourTemp = 4000;

		public AppEffectFade()
		{
		}
		
		
		/// <summary>
		/// Copies all five fields only when parFlagAllData is true; with false the call changes
		/// nothing.
		/// </summary>
		public void SetByEffectFade(AppEffectFade parEffectFade, bool parFlagAllData)
		{
			if(parFlagAllData)
			{
				this.title = parEffectFade.title;
				this.used = parEffectFade.used;
				this.time = parEffectFade.time;
				this.colourTemp = parEffectFade.colourTemp;
				this.level = parEffectFade.level;
			}
		}
		
		/// <summary>
		/// A null argument gives false; level and colour temperature are compared as exact doubles.
		/// </summary>
		public bool Compare(AppEffectFade parEffectFade)
		{
			if(parEffectFade != null
				&& this.title == parEffectFade.title
				&& this.used == parEffectFade.used
				&& this.time == parEffectFade.time
				&& this.level == parEffectFade.level
				&& this.colourTemp == parEffectFade.colourTemp)
			{
				return(true);
			}
			return(false);
		}

		
		/// <summary>
		/// Used and title are always written, and time, colour temperature and level only for used
		/// entries, so the count is 5 or 2; index 3 gives names such as "FUsed_3".
		/// </summary>
		public int WriteAttributeXml(Common.XmlWriter parWriter, int parIndex)
		{
			int count = 0;
			string xmlAttrName = "FUsed_" + parIndex.ToString();
			if(this.used)
			{
				parWriter.Xml.WriteAttributeString(xmlAttrName, "1");
			}
			else
			{
				parWriter.Xml.WriteAttributeString(xmlAttrName, "0");
			}
			count++;
			
			xmlAttrName = "FTitle_" + parIndex.ToString();
			parWriter.Xml.WriteAttributeString(xmlAttrName, this.title);
			count++;

			if (this.used)
			{
				parWriter.Xml.WriteAttributeString("FTime_" + parIndex.ToString(), this.time.ToString());
				count++;
				parWriter.Xml.WriteAttributeString("FK_" + parIndex.ToString(), this.colourTemp.ToString());
				count++;
				parWriter.Xml.WriteAttributeString("FL_" + parIndex.ToString(), this.level.ToString());
				count++;
			}

			return(count);
		}

		public void ReadAttributeXml(Common.XmlReader reader, int parIndex)
		{
			string xmlAttrName;
			int iValue = 1;

			xmlAttrName = "FUsed_" + parIndex.ToString();
			// A missing FUsed attribute reads as 1, so the entry counts as used.
			reader.Xml.ReadAttrInt(xmlAttrName, ref iValue, 1);
			if(iValue == 0)
			{
				this.used = false;
			}
			else
			{
				this.used = true;
			}

			xmlAttrName = "FTitle_" + parIndex.ToString();
			reader.Xml.ReadAttrString(xmlAttrName, ref this.title);

			xmlAttrName = "FTime_" + parIndex.ToString();
			// The time changes only when the attribute is read successfully, and the int is cast
			// to short.
			if(reader.Xml.ReadAttrIntX(xmlAttrName, ref iValue))
			{
				this.time = (short)iValue;
			}
			xmlAttrName = "FK_" + parIndex.ToString();
			reader.Xml.ReadAttrDoubleX(xmlAttrName, ref this.colourTemp);
			xmlAttrName = "FL_" + parIndex.ToString();
			reader.Xml.ReadAttrDoubleX(xmlAttrName, ref this.level);
		}

		/// <summary>
		/// Gives the title followed by " used" or " not used".
		/// </summary>
		public override string ToString()
		{
			if(used)
			{
				return title + " used";	
			}
			return title + " not used";	
		}
	}
}
