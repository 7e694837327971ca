/*
 * AppColorSequenceItem holds one colour step: a packed rgb value, a hold time and a delay time in
 * seconds, and a level in percent. Its getters turn rgb into colour numbers through ColorUtil.
 * AppColorSequence keeps an ordered list of these steps, together with a title and a used flag.
 * The list is edited through MakeNewItem, GetItemByIndex (which grows the list), PositionUp and
 * PositionDown, copied by SetByColorSequence and compared step by step. It is stored as flat XML
 * attributes keyed by the sequence index and the step index, written by WriteAttributeXml and read
 * back by ReadAttributeXml.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace DaliApplication
{
	/// <summary>
	/// A color sequence item is a single color for DT8
	/// </summary>
	public class AppColorSequenceItem
	{
		public uint rgb;
		public double timeHold;
		public double timeDelay;
		public double level;

		public string ColorNumberString
		{
            get
            {
                // Formats ColorNumber as four hex digits, so 0x1234 gives "0x1234" and -1 gives
                // "0xFFFF".
                return ("0x" + ColorNumber.ToString("X4"));
            }
        }

		public short ColorNumber
		{
			get
			{
				return (short)(Common.ColorUtil.LongColorNumberToColorNumber(rgb));
			}
		}
		public ushort BlueToHighByte
		{
			get
			{
				// Moves the low byte of rgb into the high byte of a 16-bit value; rgb 0x123456
				// gives 0x5600.
				return (ushort)((rgb & 0x0000FF)  << 8);
			}
		}

		public short ColorNumberRgbw
		{
			get
			{
				byte wValue = 0;
				// The white value produced by the conversion is dropped here; BlueToHighByteRgbw
				// returns it instead.
				return  (short)(Common.ColorUtil.LongColorNumberToColorNumberRgbw(rgb, ref wValue));
			}
		}
		public ushort BlueToHighByteRgbw
		{
			get
			{
				byte wValue = 0;
				Common.ColorUtil.LongColorNumberToColorNumberRgbw(rgb, ref wValue);
				// The white value from the conversion, moved to the high byte; a white value of
				// 0x80 gives 0x8000.
				return (ushort)(wValue  << 8);
			}
		}

        public AppColorSequenceItem()
		{
			// Default step: rgb 0xFF0000, hold 0 s, delay 10 s, level 100 %. MakeNewItem instead
			// uses a hold of 10 s.
			rgb = 0x0000FF0000;
			timeHold = 0;
			timeDelay = 10.0;
			level = 100.0;
		}
			
		public AppColorSequenceItem(uint parRgb, double parTimeHold, double parTimeDelay, double parLevel)
		{
			rgb = parRgb;
			timeHold = parTimeHold;
			timeDelay = parTimeDelay;
			level = parLevel;
		}

		/// <summary>
		/// Compares all four fields with exact equality, including the doubles; null gives false.
		/// </summary>
		public bool Compare(AppColorSequenceItem parItem)
		{
			if (parItem != null)
			{
				if (rgb != parItem.rgb)
				{
					return false;
				}
				if (timeHold != parItem.timeHold)
				{
					return false;
				}
				if (timeDelay != parItem.timeDelay)
				{
					return false;
				}
				if (level != parItem.level)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		public override string ToString()
		{
			System.Text.StringBuilder tmp = new System.Text.StringBuilder();
			tmp.Append("0x");
			tmp.Append(rgb.ToString("X8"));
			tmp.Append(", ");
			tmp.Append(timeHold.ToString());
			tmp.Append(" s - ");
			tmp.Append(timeDelay.ToString());
			tmp.Append(" s, ");
			tmp.Append(level.ToString());
			tmp.Append(" %");
			return tmp.ToString();
		}
	}
 
	/// <summary>
	/// A color sequence is a list of colors 
	/// </summary>
    public class AppColorSequence
    {
        /// <summary>
        /// GetItemByIndex accepts steps 0..99, and ReadAttributeXml accepts stored counts 0..100.
        /// </summary>
        public const int conMaxItemCount = 100;

		public string title = string.Empty;
		public bool used = true;

		public List<AppColorSequenceItem> list = new List<AppColorSequenceItem>();

		public int Count
		{
			get
			{
				return list.Count;
			}
		}

		public AppColorSequence()
		{

		}

		public AppColorSequence(string parTitle)
		{
			title = parTitle;
		}

        public void MakeNewItem(int parShortColorId)
        {
            // Id 1 gives 0x00FF00 and id 2 gives 0x0000FF; id 0 and any other value keep 0xFF0000.
            uint tmp = 0x0000FF0000;
            switch (parShortColorId)
            {
                case (1):
                    tmp = 0x000000FF00;
                    break;
                case (2):
                    tmp = 0x00000000FF;
                    break;
            }

            AppColorSequenceItem item = new AppColorSequenceItem(tmp, 10.0, 10.0, 100.0);
            list.Add(item);
        }
		
		public void DeletaAllItems()
		{
			list.Clear();
		}

        public AppColorSequenceItem GetItemByIndex(int parStep)
        {
            // Steps outside 0..99 return null. Inside that range the list is padded with default
            // steps until the step exists; for example, step 2 on an empty list adds three steps
            // and returns the third.
            if ( (parStep >= 0) && (parStep < conMaxItemCount))
            {
                while (parStep >= list.Count)
                {
                    AppColorSequenceItem item = new AppColorSequenceItem();
                    list.Add(item);
                }
                return list[parStep];
            }
            return null;
        }
        public void SetByColorSequence(AppColorSequence parColorSequence, bool parFlagAllData)
		{
			// The list is always cleared first, so a null source leaves an empty list with the
			// title and used flag unchanged. Each step is copied into a new item, so later edits
			// do not reach the source.
			list.Clear();

			if (parFlagAllData && (parColorSequence != null))
			{
				title = parColorSequence.title;
				used = parColorSequence.used;
			}

			if (parColorSequence != null)
			{
				for (int i = 0; i < parColorSequence.list.Count; i++)
				{
					AppColorSequenceItem item = new AppColorSequenceItem(parColorSequence.list[i].rgb,
																		 parColorSequence.list[i].timeHold, 
																		 parColorSequence.list[i].timeDelay, 
																		 parColorSequence.list[i].level);
					list.Add(item);
				}
			}
			
		}

		/// <summary>
		/// Steps are compared in order; title and used are not part of the comparison.
		/// </summary>
		public bool Compare(AppColorSequence parColorSequence)
		{
			if (parColorSequence != null)
			{
				if (list.Count != parColorSequence.list.Count)
				{
					return false;
				}
				for (int i = 0; i < list.Count; i++)
				{
					AppColorSequenceItem a = list[i];
					AppColorSequenceItem b = parColorSequence.list[i];
					
					if (!a.Compare(b))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

        /// <summary>
        /// Swaps the step with the one before it, so index 2 in [A,B,C] gives [A,C,B]. Index 0 or
        /// an index out of range returns false.
        /// </summary>
        public bool PositionUp(int parIndex)
        {
            bool flag = false;
            // [0]->[1]->[2]->[3]->[4]
            if ((parIndex > 0) && (parIndex < list.Count))
            {
                AppColorSequenceItem itemHelp = list[parIndex];
                list.RemoveAt(parIndex);
                list.Insert(parIndex - 1, itemHelp);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Pulls the next step in front of parIndex, so index 0 in [A,B,C] gives [B,A,C]. The last
        /// index returns false.
        /// </summary>
        public bool PositionDown(int parIndex)
        {
            bool flag = false;
            // [0]->[1]->[2]->[3]->[4]
            if ((parIndex >= 0) && (parIndex < list.Count-1) && (list.Count >= 2))
            {
                AppColorSequenceItem itemHelp = list[parIndex+1];
                list.RemoveAt(parIndex+1);
                list.Insert(parIndex, itemHelp);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Returns the number of attributes written. An unused sequence writes only CUsed, giving
        /// 1; a used one writes 3 plus 4 per step, so two steps give 11.
        /// </summary>
        public int WriteAttributeXml(XmlWriter parWriter, int parIndex)
        {
            int cnt = 0;
            string name = "CUsed_"+ parIndex.ToString();

            if (used)
            {
                parWriter.Xml.WriteAttributeString(name, "1");
            }
            else
            {
                parWriter.Xml.WriteAttributeString(name, "0");
            }
            cnt++;

            if (used)
            {
                name = "CTitle_" + parIndex.ToString();
                parWriter.Xml.WriteAttributeString(name, title);
                cnt++;

                name = "CItemCount_" + parIndex.ToString();
                parWriter.Xml.WriteAttributeString(name, list.Count.ToString());
                cnt++;

                for(int i=0; i<list.Count; i++)
                {
                    name = "CRgb_" + parIndex.ToString() + "_" + i.ToString();
                    parWriter.Xml.WriteAttributeString(name, list[i].rgb.ToString());
                    name = "CTH_" + parIndex.ToString() + "_" + i.ToString();
                    parWriter.Xml.WriteAttributeString(name, list[i].timeHold.ToString());
                    name = "CTD_" + parIndex.ToString() + "_" + i.ToString();
                    parWriter.Xml.WriteAttributeString(name, list[i].timeDelay.ToString());
                    name = "CL_" + parIndex.ToString() + "_" + i.ToString();
                    parWriter.Xml.WriteAttributeString(name, list[i].level.ToString());
                    cnt += 4;

                }
            }
            return cnt;
        }

        public void ReadAttributeXml(XmlReader reader, int parIndex)
        {
            string name;
            int tmpInt = 1;
            int trueCount = 0;

            name = "CUsed_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(name, ref tmpInt, 1);
            // Any stored value other than 0 marks the sequence as used.
            if (tmpInt == 0)
            {
                used = false;
            }
            else
            {
                used = true;
            }

            name = "CTitle_" + parIndex.ToString();
            reader.Xml.ReadAttrString(name, ref title);

            name = "CItemCount_" + parIndex.ToString();

            if (reader.Xml.ReadAttrIntX(name, ref trueCount))
			{
				// The list is replaced only when the count attribute is read and lies in 0..100;
				// otherwise the existing steps stay.
				if ((trueCount >= 0) && (trueCount <= conMaxItemCount))
				{
					list.Clear();
					
					for (int i = 0; i < trueCount; i++)
					{
						uint colorNumber = 0;
						double timeHold = 0.0;
						double timeDelay = 0.0;
						double level = 100.0;

						name = "CRgb_" + parIndex.ToString() + "_" + i.ToString();
						// A step whose CRgb attribute cannot be read is skipped, so the list can
						// end up shorter than the stored count, and later steps move down. Hold,
						// delay and level start at 0, 0 and 100 before their reads.
						if (reader.Xml.ReadAttrUInt32X(name, ref colorNumber))
						{
							name = "CTH_" + parIndex.ToString() + "_" + i.ToString();
							reader.Xml.ReadAttrDoubleX(name, ref timeHold);
							name = "CTD_" + parIndex.ToString() + "_" + i.ToString();
							reader.Xml.ReadAttrDoubleX(name, ref timeDelay);
							name = "CL_" + parIndex.ToString() + "_" + i.ToString();
							reader.Xml.ReadAttrDoubleX(name, ref level);

							AppColorSequenceItem item = new AppColorSequenceItem(colorNumber,
																				timeHold,
																				timeDelay,
																				level);
							list.Add(item);
						}
					}
				}
			}
		}
	  
		public override string ToString()
		{
			if (used)
			{
				return title + " used";
			}
			else
			{
				return title + " not used";
			}
		}
    }
}
