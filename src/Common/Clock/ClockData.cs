using System;
using System.Collections.Generic;

using System.Threading;

using DaliCommunication;

namespace Common.Clock
{
	public class ClockData
	{
		#region private

		ManualResetEvent clockDataDone = new ManualResetEvent(false);
		int timeout = 10000;

		#endregion private
		#region public

		#region public write

		/// <summary>
		/// Uses the device's stored daylight-saving setting; returns -1 when the unit or its
		/// properties are null.
		/// </summary>
		public int SetRtc(DaliUnit_BaseExtended parDaliUnit, DateTime parTime)
		{
			int ret = -1;

			if (parDaliUnit != null && parDaliUnit.daliUnitProperties != null)
			{
				ret = SetRtc(parDaliUnit, parTime, parDaliUnit.daliUnitProperties.daylightSavingTimeEnabled.Wert);
			}

			return ret;
		}

		/// <summary>
		/// Returns -1 when the clock comes back as DateTime.MinValue (timeout or no reply), 1 when
		/// the written and returned clock are the same object, otherwise 0. Exceptions are
		/// swallowed and leave the result reached so far.
		/// </summary>
		public int SetRtc(DaliUnit_BaseExtended parDaliUnit, DateTime parTime, bool parDayLightSaving)
		{
			int ret = -1;
			try
			{
				ValidDateTime validDateTime = new ValidDateTime();
				ValidDateTime validDateTimeWrite = new ValidDateTime();

				validDateTime.ValidWert = parTime;

				validDateTimeWrite = ClockReadWrite(parDaliUnit, false, false, validDateTime, parDayLightSaving);

				ret = (validDateTime.Wert == DateTime.MinValue) ? -1 : 0;

				if ((ret == 0) && (validDateTime == validDateTimeWrite))
				{
					ret = 1;
				}

				// Daylight Saving Time den das DALI-Gerät am nächsten Tag um 01:00 oder 02:00 Uhr wirksam durchführt.
				Byte[] dataCmd = new Byte[] { 0x02, 13, 0x00, (Byte)(parDayLightSaving ? 0x00 : 0x01) };
				if (parDaliUnit != null)
				{
					// The daylight-saving flag is sent after the clock write, so the device takes
					// it as a separate option command.
					parDaliUnit.adapter.OptionSend(dataCmd, null, null);
				}
			}
			catch { }

			return ret;
		}

		#endregion public write
		#region public read

		public DateTime GetRtc(DaliUnit_BaseExtended parDaliUnit, bool parUpdateBeforeRead)
		{
			ValidDateTime validDateTime = new ValidDateTime();
			validDateTime.ValidWert = DateTime.MinValue;

			validDateTime = ClockReadWrite(parDaliUnit, true, parUpdateBeforeRead, validDateTime, false);

			// 	Neuen Wert vom Gerät übernehmen.
			return validDateTime.Wert;
		}

		#endregion public read

		#region RTC-Modul

		/// <summary>
		/// Frame byte 0 selects the operation: 0 writes, 1 reads, 2 refreshes then reads. Waits up
		/// to timeout ms for the reply callback; on timeout the clock becomes MinValue.
		/// </summary>
		private ValidDateTime ClockReadWrite(DaliUnit_BaseExtended parDaliUnit,
			bool parRead,
			bool parUpdateBeforeRead,
			ValidDateTime parClock,
			bool parDayLightSaving)
		{
			Byte[] zeit = new Byte[8];
			List<Object> userdataZeit = new List<Object>();
			userdataZeit.Add(parClock);


			if (parRead)
			{
				zeit[0] = (parUpdateBeforeRead ? (Byte)2 : (Byte)1);
			}
			else
			{
				bool summertime = false;
				if (parDayLightSaving)
				{
					// Summer time runs from the last Sunday of March at 02:00 to the last Sunday
					// of October at 03:00; inside it one hour is subtracted before sending, so the
					// device gets standard time.
					DateTime dateTimeBegin = LastMonthfWeekDay(parClock.Wert.Year, 3, DayOfWeek.Sunday, 2);
					DateTime dateTimeEnd = LastMonthfWeekDay(parClock.Wert.Year, 10, DayOfWeek.Sunday, 3);

					if ((parClock.Wert > dateTimeBegin) && (parClock.Wert < dateTimeEnd))
					{
						summertime = true;
					}
				}
				if (summertime)
				{
					parClock.ValidWert = parClock.Wert.AddHours(-1);
				}

				zeit[0] = 0;
				zeit[1] = (Byte)parClock.Wert.Second; //s
				zeit[2] = (Byte)parClock.Wert.Minute; //Minute
				zeit[3] = (Byte)parClock.Wert.Hour; // h
				zeit[4] = DayOfWeekHelper.DayOfWeekToByte(parClock.Wert.DayOfWeek);
				zeit[5] = (Byte)parClock.Wert.Day; //d
				zeit[6] = (Byte)parClock.Wert.Month; // m
				// Only the two-digit year fits in the byte; years before 2000 or after 2255 wrap.
				zeit[7] = (Byte)(parClock.Wert.Year - 2000); // y
			}

			if (parDaliUnit != null && parDaliUnit.adapter != null)
			{
				// Reset before sending so a signal left over from an earlier reply cannot end this
				// wait early.
				clockDataDone.Reset();

				if (parDaliUnit.adapter.ClockSend(zeit, DlgSetClock, userdataZeit))
				{
					if (!(this.clockDataDone.WaitOne(timeout, true) == true))
					{
						parClock.Wert = DateTime.MinValue;
					}
				}
			}
			return parClock;
		}

		private void DlgSetClock(Byte[] data, object parUserData)
		{
			if ((parUserData != null) && (parUserData is List<object>))
			{
				try
				{
					List<object> userdataZeit = parUserData as List<object>;

					if ((userdataZeit.Count > 0) && (userdataZeit[0] is ValidDateTime))
					{
						ValidDateTime zeit = userdataZeit[0] as ValidDateTime;

						// A nonzero byte 7 from the device means summer time, and one hour is
						// added back to the reported time.
						int summertime = ((data[7] == 0) ? 0 : 1);

						zeit.ValidWert = DateTime.MinValue;
						zeit.ValidWert = new DateTime(data[6] + 2000, data[5], data[4], data[2], data[1], data[0]);
						zeit.ValidWert = zeit.Wert.AddHours(summertime);
					}
				}
				catch { }
			}
			// Signalled even when the data cannot be parsed, so the waiting caller wakes instead
			// of timing out.
			clockDataDone.Set();
		}

		public bool isValidDate(DateTime parDateTime)
		{
			return false;
		}

		/// <summary>
		/// Returns the last given day of week of the month at a certain hour of day.
		/// </summary>
		/// <param name="parYear">Year in four digits</param>
		/// <param name="parMonth">Number of the month - 1(Jan) to 12(Dec)</param>
		/// <param name="parDayOfWeek">Day of week</param>
		/// <param name="parHour">Hour in 24-hour format</param>
		/// <returns>Returns the last given day of week of the month at a certain hour of day</returns>
		public DateTime LastMonthfWeekDay(int parYear, int parMonth, DayOfWeek parDayOfWeek, int parHour)
		{
			DateTime date = new DateTime(parYear, parMonth, 1, parHour, 0, 0);
			date = date.AddMonths(1);
			// Steps back from the first of the next month to the last matching weekday, e.g. March
			// 2024: April 1 is a Monday, offset (0-1+7)%7-7 = -1, giving Sunday March 31.
			date = date.AddDays((((int)parDayOfWeek - (int)date.DayOfWeek + 7) % 7) - 7);
			return date;
		}

		/// <summary>
		/// Returns true if RTC is supported
		/// </summary>
		/// <returns>true or false</returns>
		public static bool RTCSupported(DaliUnit_BaseExtended parDaliUnit, ref bool parHardware)
		{
			bool ret = false;
			try
			{
				parHardware = false;

				if ((parDaliUnit != null) && parDaliUnit.IsOnline() && (parDaliUnit.daliUnitProperties != null) && parDaliUnit.daliUnitProperties.gtin.Valid)
				{
					// Major times 100000 plus minor, so version 3.0.006 becomes 300006.
					int firmwarever = parDaliUnit.daliUnitProperties.versionMajor.Wert * 100000 + parDaliUnit.daliUnitProperties.versionMinor.Wert;
					int ecgFirmwareVersion = 300006; //v 3.0.006 - ECG4 -- RTC-ECG Hardware ist die erste Firmware, welche die RTC unterstützt.
					if (firmwarever >= ecgFirmwareVersion)
					{
						//VP20C, VP20RT und Galritro3T haben RTC keinen RTC und markieren sich davor.
						ret = (parDaliUnit.daliUnitProperties.gtin.Text == "4008321710871");

						parHardware = ret;

						// Software-RTC nur für bestimmte Benutzer
						if (ret == false)
						{
							string sUserName = Environment.UserName.ToLower();
							if ((sUserName == "a.muster") || (sUserName == "b.muster"))
							{
								ret = true;
							}
						}
					}
				}
			}
			catch { }

			return ret;
		}

		#endregion RTC-Modul
		#endregion public
	}
}
