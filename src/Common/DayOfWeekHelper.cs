/*
 * Converts between DayOfWeek and a one-byte day number running from Monday=1 to Sunday=7, so the
 * two methods are inverses for all seven days.
 */
using System;

namespace Common
{
    public class DayOfWeekHelper
    {
        /// <summary>
        /// Sunday maps to 7 rather than to its enum value 0, and an undefined enum value falls
        /// through to 1.
        /// </summary>
        public static byte DayOfWeekToByte(DayOfWeek parDayOfWeek)
        {
            switch (parDayOfWeek)
            {
                case DayOfWeek.Sunday: { return 7; }
                case DayOfWeek.Monday: { return 1; }
                case DayOfWeek.Tuesday: { return 2; }
                case DayOfWeek.Wednesday: { return 3; }
                case DayOfWeek.Thursday: { return 4; }
                case DayOfWeek.Friday: { return 5; }
                case DayOfWeek.Saturday: { return 6; }
            }
            return 1;
        }

        /// <summary>
        /// Bytes 0 and 8 through 255 are not rejected but return Monday, the same as byte 1.
        /// </summary>
        public static DayOfWeek ByteTDayOfWeek(byte parDayOfWeekByte)
        {
            switch (parDayOfWeekByte)
            {
                case 1: { return DayOfWeek.Monday; }
                case 2: { return DayOfWeek.Tuesday; }
                case 3: { return DayOfWeek.Wednesday; }
                case 4: { return DayOfWeek.Thursday; }
                case 5: { return DayOfWeek.Friday; }
                case 6: { return DayOfWeek.Saturday; }
                case 7: { return DayOfWeek.Sunday; }
            }
            return DayOfWeek.Monday;
        }
    }
}
