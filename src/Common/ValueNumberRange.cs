/*
 * Holds a state flag, a minimum and maximum value and three counters, all exposed read-only, and
 * Clear sets the bounds and counters back to zero.
 */
using System;

namespace Common
{
    public class ValueNumberRange
    {
        /// <summary>
        /// Clear is zero, so it is also the enum's default value.
        /// </summary>
        public enum TypeState
        {
            Clear = 0,
            Value = 1,          // Gültiger Wert
            Range = 2           // Mehrere verschiedene Werte in den Quellen   
        }

        private TypeState state = ValueNumberRange.TypeState.Clear;

        /// <summary>
        /// Both bounds start at 0, the same value Clear gives them.
        /// </summary>
        private uint valueMin = 0;
        private uint valueMax = 0;

        private int sourceCount = 0;        //  Anzahl Kommunikationsobjekte mit gültigen Wert
        private int questCount = 0;         //  Anzahl Anfragen des Value
        private int questSupportCount = 0;  //  Anzahl der Anfragen die mit einem Wert beantwortet werden.

        /// <summary>
        /// The properties return the fields directly, and ValueMin and ValueMax use UInt32, which
        /// is the same type as uint.
        /// </summary>
        public TypeState State{ get { return state; } }
        public UInt32 ValueMin { get { return valueMin; } }
        public UInt32 ValueMax { get { return valueMax; } }
        public int SourceCount { get { return sourceCount; } }
        public int QuestCount { get { return questCount; } }
        public int QuestSupportCount { get { return questSupportCount; } }


        public void Clear()
        {
            valueMin = 0;
            valueMax = 0;
            sourceCount = 0;
            questCount = 0;
            questSupportCount = 0;
        }

        public void CaptureSetValue(UInt32 parValue)
        {
            
        }

        public void CaptureNotExist()
        {
            
        }

        public void CaptureNotSupported()
        {
            
        }
    }
}
