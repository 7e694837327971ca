/*
 * Converts between DayOfWeek, where Sunday is 0, and a byte scale running Monday 1 to Sunday 7,
 * which ClockData writes into the weekday slot of the clock frame.
 */
using System;

namespace Common.Clock
{
	public class DayOfWeekHelper
	{
		public static Byte DayOfWeekToByte(DayOfWeek parDayOfWeek)
		{
			switch (parDayOfWeek)
			{
				case DayOfWeek.Sunday: return 7;
				case DayOfWeek.Monday: return 1;
				case DayOfWeek.Tuesday: return 2;
				case DayOfWeek.Wednesday: return 3;
				case DayOfWeek.Thursday: return 4;
				case DayOfWeek.Friday: return 5;
				case DayOfWeek.Saturday: return 6;
			}
			// Reached only by undefined DayOfWeek values, which fall back to Monday.
			return 1;
		}

		public static DayOfWeek ByteTDayOfWeek(Byte parDayOfWeekByte)
		{
			switch (parDayOfWeekByte)
			{
				case 1: return DayOfWeek.Monday;
				case 2: return DayOfWeek.Tuesday;
				case 3: return DayOfWeek.Wednesday;
				case 4: return DayOfWeek.Thursday;
				case 5: return DayOfWeek.Friday;
				case 6: return DayOfWeek.Saturday;
				case 7: return DayOfWeek.Sunday;
			}
			// Bytes outside 1 to 7, including 0, also fall back to Monday.
			return DayOfWeek.Monday;
		}
	}
}
