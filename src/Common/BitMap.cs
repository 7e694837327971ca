/*
 * Keeps a growable list of booleans indexed from 0 to 2999, with operations to set, clear, test,
 * count, compare, merge and print the bits. SetBit or Add creates the list when it is first
 * needed, and every method accepts a null field as the empty state.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// Bitfeld
    /// </summary>
    public class BitMap
    {
        /// <summary>
        /// SetBit and ClearBit ignore indexes outside 0 to indexLimit - 1, so those two methods
        /// never grow the list past 3000 entries.
        /// </summary>
        public const int indexLimit = 3000;             // Sicherheitsgrenze

        //--------
        public List<Boolean> field;

        /// <summary>
        /// Empties the list but leaves it non-null. This matters to Compare, where an empty list
        /// does not equal a null field.
        /// </summary>
        public void Clear()
        {
            if (field != null)
            {
                field.Clear();
            }
        }

		public void SetBit(Int32 index)
		{
            if ((index < 0) || (index >= indexLimit)) return;

            if (field == null)
            {
                field = new List<bool>();
            }

            // Pads the list with false up to index; for example, SetBit(3) on an empty list adds
            // four entries and gives {0-0-0-1}.
            if (field.Count <= index)
            {
                for (Int32 i = field.Count; i <= index; i++) field.Add(false);
            }
			field[index] = true;
		}
		
		public void ClearBit(Int32 index)
		{
            if ((index < 0) || (index >= indexLimit)) return;
            // Clearing a bit beyond the current length does nothing, and the list is never
            // shortened.
            if ((field == null) || (index >= field.Count)) return;

            field[index] = false;
		}

        public Boolean IfBitSet(Int32 index)
        {
            // Negative indexes and indexes past the list read as unset instead of throwing.
            return ((field != null) && (index >= 0) && (field.Count > index) && (field[index]));
        }

        public Boolean IfAnyBitSet()
        {
            if (field != null)
            {
                for (int i = 0; i < field.Count; i++)
                {
                    if (field[i]) return true;
                }
            }
            return false;
        }

        public int NumberOfSetBit()
        {
            int result = 0;
            if (field != null)
            {
                for (int i = 0; i < field.Count; i++)
                {
                    if (field[i]) result++;
                }
            }
            return result;
        }

        /// <summary>
        /// Missing trailing entries count as false, so {1-0} equals {1-0-0}. A null field equals
        /// only another null field, and a null argument gives false.
        /// </summary>
        public Boolean Compare(BitMap bitMap)
        {
            if (bitMap == null) return false;
            if ((field == null) && (bitMap.field == null)) return true;
            if ((field == null) || (bitMap.field == null)) return false;

            for (int i = 0; i < field.Count; i++)
            {
                if (i < bitMap.field.Count)
                {
                    if (field[i] != bitMap.field[i]) return false;
                }
                else
                {
                    if (field[i]) return false;
                }
            }

            if (bitMap.field.Count > field.Count)
            {
                for (int i = field.Count; i < bitMap.field.Count; i++)
                {
                    if (bitMap.field[i]) return false;
                }
            }
            return true;
          
        }

        /// <summary>
        /// ORs the other map's bits into this one through SetBit, so positions at or above
        /// indexLimit are dropped. The list is created even when nothing gets added.
        /// </summary>
        public void Add(BitMap bitMap) // Bits addieren, zusätzliche Bits führen zur Vergrößerung des Bitfeldes
		{
            if (field == null)
            {
                field = new List<bool>();
            }
            if ((bitMap != null) && (bitMap.field  != null))
            {
                for (int i = 0; i < bitMap.field.Count; i++)
                {
                    if (bitMap.field[i])
                    {
                        SetBit(i);
                    }
                }
            }
		}

        /// <summary>
        /// Prints the bits as 1 or 0 joined by dashes inside braces, such as {1-0-1}. An empty list
        /// gives {} and a null field gives No Data.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            if (field != null)
            {
                builder.Append("{");
                for (int i = 0; i < field.Count; i++)
                {

                    if (i > 0)
                    {
                        builder.Append("-");
                    }
                    if (field[i])
                    {
                        builder.Append("1");
                    }
                    else {
                        builder.Append("0");
                    }


                }
                builder.Append("}");

            }
            else {
                builder.Append("No Data");
            }
            return builder.ToString();
        }

    }
}
