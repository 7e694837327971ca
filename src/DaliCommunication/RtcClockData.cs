/*
 * Reads, writes and queries a DALI unit's real-time clock through its adapter's ClockSend call,
 * alongside static RTC helpers. ClockReadWrite sends an eight-byte request, then blocks on
 * clockDataDone until DlgSetClock has decoded the reply into the given ValidDateTime or the
 * timeout passes. QueryClock returns at once and hands the time to a stored callback. With
 * daylight saving enabled, writes send standard time; replies with a nonzero flag byte get one
 * hour added back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DaliCommunication.Adapter;
using DaliCommunication.Forms;

namespace DaliCommunication
{
    public class RtcClockData
    {
        class DayOfWeekHelper
        {
            /// <summary>
            /// Maps Monday to 1 through Sunday to 7; Monday falls through to the default 1.
            /// </summary>
            public static byte DayOfWeekToByte(DayOfWeek parDayOfWeek)
            {
                switch (parDayOfWeek)
                {
                    case DayOfWeek.Sunday: return 7;
                    case DayOfWeek.Monday: break;
                    case DayOfWeek.Tuesday: return 2;
                    case DayOfWeek.Wednesday: return 3;
                    case DayOfWeek.Thursday: return 4;
                    case DayOfWeek.Friday: return 5;
                    case DayOfWeek.Saturday: return 6;
                }
                return 1;
            }
            /// <summary>
            /// Inverse of DayOfWeekToByte; 1 and any value outside 1 to 7 give Monday.
            /// </summary>
            public static DayOfWeek ByteTDayOfWeek(byte parDayOfWeekByte)
            {
                switch (parDayOfWeekByte)
                {
                    case 1: break;
                    case 2: return DayOfWeek.Tuesday;
                    case 3: return DayOfWeek.Wednesday;
                    case 4: return DayOfWeek.Thursday;
                    case 5: return DayOfWeek.Friday;
                    case 6: return DayOfWeek.Saturday;
                    case 7: return DayOfWeek.Sunday;
                }
                return DayOfWeek.Monday;
            }
        }
        public delegate void ClockResultEventHandler(bool parOk, DateTime parDateTime);

        /// <summary>
        /// Reset before each blocking send and set by DlgSetClock; timeout is the wait in
        /// milliseconds.
        /// </summary>
        System.Threading.ManualResetEvent clockDataDone = new System.Threading.ManualResetEvent(false);
        int timeout = 10000;
        
        private ClockResultEventHandler dlgClockResult = null;

        /// <summary>
        /// Uses the unit's stored daylight saving setting; returns -1 without sending when the unit
        /// or its properties are missing.
        /// </summary>
        public int SetRtc(DaliUnit_BaseExtended parDaliUnit, DateTime parTime)
        {
            int result = -1;
            if (parDaliUnit != null && parDaliUnit.daliUnitProperties != null)
            {
                result = SetRtc(parDaliUnit, parTime,parDaliUnit.daliUnitProperties.daylightSavingTimeEnabled.Wert);
            }
            return result;
        }
        /// <summary>
        /// Returns -1 when the time ends as DateTime.MinValue, as after a timeout, otherwise 0,
        /// raised to 1 when deviceTime == setTime; setTime is the object ClockReadWrite returns,
        /// which is deviceTime itself. A four-byte option is then sent whose last byte is 0 with
        /// daylight saving and 1 without. Exceptions are swallowed and the result reached so far is
        /// returned.
        /// </summary>
        public int SetRtc(DaliUnit_BaseExtended parDaliUnit, DateTime parTime,bool parDayLightSaving)
        {
            int result = -1;
            try
            {
                Common.ValidDateTime deviceTime = new Common.ValidDateTime();
                Common.ValidDateTime setTime = new Common.ValidDateTime();
                deviceTime.ValidWert = parTime;
                setTime = ClockReadWrite(parDaliUnit, false, false, deviceTime, parDayLightSaving);
                result = (deviceTime.Wert == DateTime.MinValue) ? -1 : 0;

                if (result == 0 && deviceTime == setTime)
                    result = 1;

                byte[] dat = new byte[4];
                dat[0] = 0x02;
                dat[1] = 0x0d;
                dat[2] = 0x00;
                dat[3] = (byte)((parDayLightSaving) ? 0x00 : 0x01);

                if (parDaliUnit != null)
                {
                    parDaliUnit.adapter.OptionSend(dat, null, null);
                }
            }
            catch
            { }
            return result;
        }
        /// <summary>
        /// Returns DateTime.MinValue after a timeout, with no adapter, when the send is refused, or
        /// when the reply was not a valid date.
        /// </summary>
        public DateTime GetRtc(DaliUnit_BaseExtended parDaliUnit, bool parUpdateBeforeRead)
        {
            Common.ValidDateTime result = new Common.ValidDateTime();
            result.ValidWert = DateTime.MinValue;
            result=ClockReadWrite(parDaliUnit, true, parUpdateBeforeRead, result, false);
            return result.Wert;
        }

        /// <summary>
        /// Byte 0 of the request is 0 for a write, 1 for a read, and 2 for a read with
        /// parUpdateBeforeRead. A write fills bytes 1 to 7 with second, minute, hour, weekday (1 =
        /// Monday), day, month and year minus 2000. The call blocks up to timeout ms and on timeout
        /// sets parClock to DateTime.MinValue; parClock is changed in place and returned.
        /// </summary>
        private Common.ValidDateTime ClockReadWrite(DaliUnit_BaseExtended parDaliUnit,bool parRead,bool parUpdateBeforeRead,Common.ValidDateTime parClock,bool parDayLightSaving)
        {
            byte[] clockData = new byte[8];
            List<object> parUserData = new List<object>();
            parUserData.Add(parClock);
            if (parRead)
            {
                clockData[0] = (parUpdateBeforeRead) ? (byte)2 : (byte)1;
            }
            else
            {
                bool daylightTime = false;
                if (parDayLightSaving)
                {
                    // Daylight saving runs from the last Sunday of March at 02:00 to the last
                    // Sunday of October at 03:00, both bounds exclusive.
                    DateTime daylightSavingStart = LastMonthfWeekDay(parClock.Wert.Year, 3, DayOfWeek.Sunday, 2);
                    DateTime daylightSavingEnd = LastMonthfWeekDay(parClock.Wert.Year, 10, DayOfWeek.Sunday, 3);
                    if((parClock.Wert > daylightSavingStart) && (parClock.Wert < daylightSavingEnd))
                    {
                        daylightTime = true;
                    }
                }
                if(daylightTime)
                {
                    // The hour is removed before encoding, so the device receives standard time.
                    parClock.ValidWert = parClock.Wert.AddHours(-1);
                }
                clockData[0] = 0x00;
                clockData[1] = (byte)parClock.Wert.Second;
                clockData[2] = (byte)parClock.Wert.Minute;
                clockData[3] = (byte)parClock.Wert.Hour;

                clockData[4] = DayOfWeekHelper.DayOfWeekToByte(parClock.Wert.DayOfWeek);
                clockData[5] = (byte)parClock.Wert.Day;
                clockData[6] = (byte)parClock.Wert.Month;
                clockData[7] = (byte)(parClock.Wert.Year - 2000);
            }
            if (parDaliUnit != null && parDaliUnit.adapter != null)
            {
                // Reset before sending so a Set left from an earlier exchange cannot end the wait
                // early.
                clockDataDone.Reset();
                if (parDaliUnit.adapter.ClockSend(clockData, DlgSetClock, parUserData))
                {
                    if (!clockDataDone.WaitOne(timeout, true))
                    {
                        parClock.Wert = DateTime.MinValue;
                    }
                }
            }
            return parClock;
        }
        /// <summary>
        /// Reply bytes are second, minute, hour, (byte 3 unused), day, month and year minus 2000,
        /// and a nonzero byte 7 adds one hour. The value is first set to DateTime.MinValue so an
        /// invalid reply, whose exception is swallowed, leaves it there. clockDataDone is set in
        /// every case to release the waiting caller.
        /// </summary>
        private void DlgSetClock(byte[] data, object parUserData)
        {
            if (parUserData != null && parUserData is List<object>)
            {
                try
                {
                    List<object> userData = parUserData as List<object>;
                    if (userData.Count > 0)
                    {
                        if (userData[0] is Common.ValidDateTime )
                        {
                            Common.ValidDateTime timeNow = userData[0] as Common.ValidDateTime;
                            int hoursDifference = ((data[7] == 0) ? 0 : 1);
                            timeNow.ValidWert = DateTime.MinValue;
                            timeNow.ValidWert = new DateTime(data[6] + 2000, data[5], data[4], data[2], data[1], data[0]);
                            timeNow.ValidWert = timeNow.Wert.AddHours(hoursDifference);
                        }
                    }
                }
                catch
                { }
            }
            clockDataDone.Set();

        }
        /// <summary>
        /// Stores the callback in a field shared by all calls on this instance, sends a read
        /// request and returns whether the adapter accepted it; the time arrives later through
        /// DlgQueryClockIntern.
        /// </summary>
        public bool QueryClock(DaliUnit_BaseExtended parDaliUnit, ClockResultEventHandler parDlgClockResult)
        {
            dlgClockResult = parDlgClockResult;
            if (parDaliUnit != null && parDaliUnit.adapter != null)
            {
                byte[] clockData = new byte[8];

                clockData[0] = 1;
                return parDaliUnit.adapter.ClockSend(clockData, DlgQueryClockIntern, null);
            }
            return false;
        }
        /// <summary>
        /// Same reply layout as DlgSetClock; fields forming no valid date give ok false and
        /// DateTime.MinValue.
        /// </summary>
        private void DlgQueryClockIntern(byte[] data, object parTag)
        {
            if (dlgClockResult != null)
            {
                DateTime actTime = DateTime.MinValue;
                bool ok = true;
                try
                {
                    int hoursDifference = ((data[7] == 0) ? 0 : 1);

                    actTime = new DateTime(data[6] + 2000, data[5], data[4], data[2], data[1], data[0]);
                    if (hoursDifference != 0)
                        actTime = actTime.AddHours(hoursDifference);
                }
                catch (ArgumentOutOfRangeException)
                {
                    ok = false;
                    actTime = DateTime.MinValue;
                }
                if (dlgClockResult != null)
                    dlgClockResult(ok, actTime);
            }
        }
        public bool isValidDate(DateTime parDateTime)
        {
            return false;
        }
        /// <summary>
        /// Starts at the first day of the following month at parHour and steps back 1 to 7 days to
        /// the last parDayOfWeek. Example: if that first day is a Wednesday and Sunday is wanted,
        /// (0 - 3 + 7) % 7 - 7 = -3, so three days back; if it is already a Sunday, the step is -7.
        /// </summary>
        public DateTime LastMonthfWeekDay(int parYear, int parMonth, DayOfWeek parDayOfWeek, int parHour)
        {
            DateTime nextMonthFirstDayTime = new DateTime(parYear, parMonth, 1, parHour, 0, 0).AddMonths(1);
            nextMonthFirstDayTime = nextMonthFirstDayTime.AddDays(((int)parDayOfWeek - (int)nextMonthFirstDayTime.DayOfWeek + 7) % 7 - 7);
            return nextMonthFirstDayTime;
        }

        /// <summary>
        /// Needs an online unit with a valid GTIN and a version of at least 300006, computed as
        /// major times 100000 plus minor, so major 3 with minor 6 is the lowest that passes.
        /// parHardware is true only for the one GTIN listed; for others, two listed
        /// operating-system user names still make the result true while parHardware stays false.
        /// Exceptions are swallowed and the result reached so far is returned.
        /// </summary>
        public static bool RTCSupported(DaliUnit_BaseExtended parDaliUnit, ref bool parHardware)
        {
            bool result = false;
            try
            {
                parHardware = false;
                if (parDaliUnit != null && parDaliUnit.IsOnline() && parDaliUnit.daliUnitProperties != null && parDaliUnit.daliUnitProperties.gtin.Valid)
                {
                    int version = parDaliUnit.daliUnitProperties.versionMajor.Wert * 100000 + parDaliUnit.daliUnitProperties.versionMinor.Wert;
                    int versionBound = 300006;
                    if (version >= versionBound)
                    {
                        result = (parDaliUnit.daliUnitProperties.gtin.Text == "4008321710871");
                        parHardware = result;
                        if (!result)
                        {
                            string userName = Environment.UserName.ToLower();
                            if (userName == "a.tester" || userName == "b.tester")
                            {
                                result = true;
                            }
                        }
                    }
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Acts only for an online unit whose IotBoard is false, with an adapter and RTC support.
        /// It sends option parameter 10 with a four-byte value whose first byte is 0 through the
        /// buffered path, then logs to file and display.
        /// </summary>
        public static bool DisableBattery(DaliUnit_BaseExtended parDaliUnit)
        {
            if (parDaliUnit != null && parDaliUnit.IsOnline() && !parDaliUnit.IotBoard && parDaliUnit.adapter != null && parDaliUnit.RtcSupported)
            {
                byte[] optionData = new byte[4];
                optionData[0] = 0x00;

                byte[] data = Adapter_Base.HelperSetParameterOption(10, optionData);

                parDaliUnit.adapter.OptionSendBuffered(data, null, null);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "RTC battery now disabled");
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.DISPLAY, Common.Resource.GetString("IDS_I_BatteryDisabled"));

                return true;
            }
            return false;
        }
        /// <summary>
        /// Shows CheckRtcSunriseCalculationForm modally for the unit and returns when it closes.
        /// </summary>
        public static void CheckRtcSunriseCalculationDialog(DaliUnit_BaseExtended parDaliUnit)
        {
            CheckRtcSunriseCalculationForm form = new CheckRtcSunriseCalculationForm();
            form.SetData(parDaliUnit);
            form.ShowDialog();
        }
    }
}
