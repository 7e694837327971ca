/*
 * Holds one emergency-light test profile: whether periodic function and duration tests run, their
 * intervals, an optional fixed first start date and time, and a window start hour and minute for
 * duration tests. SetByEmergencyLightProfil copies settings between instances, and Compare decides
 * whether two profiles describe the same tests while ignoring details that their enable flags
 * switch off. A profile is stored as indexed XML attributes, so several profiles can share one
 * element, and also as a JSON item with its own key names. The XML and JSON readers each map
 * window hours above 23 back to -1.
 */
using Common;
using System;

namespace DaliApplication
{
    public class AppEmergencyLightProfil
    {
        /// <summary>
        /// Set only by ReadJsonItem from the "changed" key; no other method here writes, copies or
        /// compares it.
        /// </summary>
        public bool changed = false;
        public string guid = String.Empty;
        public string title = String.Empty;

        /// <summary>
        /// Decides how much WriteAttributeXml stores: when false, only the used flag, title and
        /// guid are written. ToString reports it, but Compare and the JSON methods leave it out.
        /// </summary>
        public bool used = true;

        public bool functionTest = true;
        /// <summary>
        /// Function-test interval; 28 is also what ReadJsonItem passes for this key.
        /// </summary>
        public byte functionTestInterval = 28;
        public bool functionTestStartTimeEnabled = false;
        public bool functionTestStartFirstAuto = false;
        public String functionTestStartDate = String.Empty;
        public String functionTestStartTime = String.Empty;

        public bool durationTest = true;
        /// <summary>
        /// Duration interval is split into months and days; the days value travels only through
        /// XML, never through JSON.
        /// </summary>
        public byte durationTestIntervalMonth = 12;
        public byte durationTestIntervalDays = 0;
        /// <summary>
        /// An hour from 0 to 23 means a duration test window is set, and -1 means none. Compare
        /// treats any value outside 0 to 23 as no window.
        /// </summary>
        public short testWindowStartHour = -1;
        public short testWindowStartMinute = 0;
        public bool durationTestStartTimeEnabled = false;
        public bool durationTestStartFirstAuto = false;
        public String durationTestStartDate = String.Empty;
        public String durationTestStartTime = String.Empty;

        public AppEmergencyLightProfil()
        {
        }

        /// <summary>
        /// Copies every test setting from the given profile. With parOnlyData true the identity
        /// fields guid, title and used are kept, so a profile can take another's schedule without
        /// being renamed. The changed flag is never copied, and a null source leaves this instance
        /// untouched.
        /// </summary>
        public void SetByEmergencyLightProfil(AppEmergencyLightProfil parEmergencyLightProfil, bool parOnlyData)
        {
            if (parEmergencyLightProfil != null)
            {
                if (parOnlyData == false)
                {
                    this.guid = parEmergencyLightProfil.guid;
                    this.title = parEmergencyLightProfil.title;
                    this.used = parEmergencyLightProfil.used;
                }
                this.functionTest = parEmergencyLightProfil.functionTest;
                this.functionTestInterval = parEmergencyLightProfil.functionTestInterval;
                this.functionTestStartTimeEnabled = parEmergencyLightProfil.functionTestStartTimeEnabled;
                this.functionTestStartFirstAuto = parEmergencyLightProfil.functionTestStartFirstAuto;
                this.functionTestStartDate = parEmergencyLightProfil.functionTestStartDate;
                this.functionTestStartTime = parEmergencyLightProfil.functionTestStartTime;

                this.durationTest = parEmergencyLightProfil.durationTest;
                this.durationTestIntervalMonth = parEmergencyLightProfil.durationTestIntervalMonth;
                this.durationTestIntervalDays = parEmergencyLightProfil.durationTestIntervalDays;
                this.testWindowStartHour = parEmergencyLightProfil.testWindowStartHour;
                this.testWindowStartMinute = parEmergencyLightProfil.testWindowStartMinute;
                this.durationTestStartTimeEnabled = parEmergencyLightProfil.durationTestStartTimeEnabled;
                this.durationTestStartFirstAuto = parEmergencyLightProfil.durationTestStartFirstAuto;
                this.durationTestStartDate = parEmergencyLightProfil.durationTestStartDate;
                this.durationTestStartTime = parEmergencyLightProfil.durationTestStartTime;

            }
        }

        /// <summary>
        /// Returns true when both profiles describe the same tests. Identity fields and changed are
        /// not compared, and details are skipped when their enable flag is off, so two profiles
        /// with functionTest false but intervals 7 and 28 still match. A null argument returns
        /// false.
        /// </summary>
        public Boolean Compare(AppEmergencyLightProfil parEmergencyLightProfil)
        {
            if (parEmergencyLightProfil != null)
            {
                if (this.functionTest != parEmergencyLightProfil.functionTest)
                {
                    return false;
                }
                // Both flags are equal at this point, so checking this side alone decides whether
                // the function-test details matter.
                if (this.functionTest == true)
                {
                    if (this.functionTestInterval != parEmergencyLightProfil.functionTestInterval)
                    {
                        return false;
                    }
                    if (this.functionTestStartTimeEnabled != parEmergencyLightProfil.functionTestStartTimeEnabled)
                    {
                        return false;
                    }
                    // Start date, start time and the first-auto flag only count when a fixed start
                    // is enabled.
                    if (this.functionTestStartTimeEnabled == true)
                    {
                        if (this.functionTestStartDate != parEmergencyLightProfil.functionTestStartDate)
                        {
                            return false;
                        }
                        if (this.functionTestStartTime != parEmergencyLightProfil.functionTestStartTime)
                        {
                            return false;
                        }
                        if (this.functionTestStartFirstAuto != parEmergencyLightProfil.functionTestStartFirstAuto)
                        {
                            return false;
                        }

                    }
                }
                // Duration checks follow the same pattern as function checks: the flag first,
                // details only when it is on.
                if (this.durationTest != parEmergencyLightProfil.durationTest)
                {
                    return false;
                }
                if (this.durationTest == true)
                {
                    if (this.durationTestIntervalMonth != parEmergencyLightProfil.durationTestIntervalMonth)
                    {
                        return false;
                    }
                    if (this.durationTestIntervalDays != parEmergencyLightProfil.durationTestIntervalDays)
                    {
                        return false;
                    }
                    // The window is judged by range, not by a flag: hours 0 to 23 count as set. So
                    // -1 on one side and 30 on the other are both "no window" and match, and their
                    // minutes are ignored, while 7:15 and 7:30 differ.
                    bool parStartTimeEnabled = false;
                    bool parOtherStartTimeEnabled = false;
                    if ((this.testWindowStartHour >= 0) && (this.testWindowStartHour < 24))
                    {
                        parStartTimeEnabled = true;
                    }
                    if ((parEmergencyLightProfil.testWindowStartHour >= 0) && (parEmergencyLightProfil.testWindowStartHour < 24))
                    {
                        parOtherStartTimeEnabled = true;
                    }
                    if (parStartTimeEnabled != parOtherStartTimeEnabled)
                    {
                        return false;
                    }
                    if (parStartTimeEnabled == true)
                    {
                        if (this.testWindowStartHour != parEmergencyLightProfil.testWindowStartHour)
                        {
                            return false;
                        }
                        if (this.testWindowStartMinute != parEmergencyLightProfil.testWindowStartMinute)
                        {
                            return false;
                        }

                    }
                    // Fixed start settings for duration tests are compared only after the window
                    // check has passed.
                    if (this.durationTestStartTimeEnabled != parEmergencyLightProfil.durationTestStartTimeEnabled)
                    {
                        return false;
                    }
                    if (this.durationTestStartTimeEnabled == true)
                    {
                        if (this.durationTestStartDate != parEmergencyLightProfil.durationTestStartDate)
                        {
                            return false;
                        }
                        if (this.durationTestStartTime != parEmergencyLightProfil.durationTestStartTime)
                        {
                            return false;
                        }
                        if (this.durationTestStartFirstAuto != parEmergencyLightProfil.durationTestStartFirstAuto)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes attributes named with "_" plus parIndex, e.g. index 2 gives "EUsed_2" and
        /// "ETitle_2", so several profiles fit on one element. Booleans become "1" or "0". Returns
        /// the number of attributes written: 3 for an unused profile, and 3 + 6 function-test + 9
        /// duration-test = 18 for a used one.
        /// </summary>
        public int WriteAttributeXml(XmlWriter parWriter, int parIndex)
        {
            int parCount = 0;
            string parName = "EUsed_" + parIndex.ToString();
            if (this.used == true)
            {
                parWriter.Xml.WriteAttributeString(parName, "1");
            }
            else
            {
                parWriter.Xml.WriteAttributeString(parName, "0");
            }
            parCount++;
            parWriter.Xml.WriteAttributeString("ETitle_" + parIndex.ToString(), this.title);
            parCount++;
            parWriter.Xml.WriteAttributeString("EGuid_" + parIndex.ToString(), this.guid);
            parCount++;

            // Test settings are stored only for used profiles.
            if (this.used == true)
            {
                parName = "EFunctionTest_" + parIndex.ToString();
                if (this.functionTest == true)
                {
                    parWriter.Xml.WriteAttributeString(parName, "1");
                }
                else
                {
                    parWriter.Xml.WriteAttributeString(parName, "0");
                }
                parCount++;
                parWriter.Xml.WriteAttributeString("EFunctionTestInterval_" + parIndex.ToString(), this.functionTestInterval.ToString());
                parCount++;
                parName = "EFunctionTestStartTimeEnabled_" + parIndex.ToString();
                if (this.functionTestStartTimeEnabled == true)
                {
                    parWriter.Xml.WriteAttributeString(parName, "1");
                }
                else
                {
                    parWriter.Xml.WriteAttributeString(parName, "0");
                }
                parCount++;
                parName = "EFunctionTestStartFirstAuto_" + parIndex.ToString();
                if (this.functionTestStartFirstAuto == true)
                {
                    parWriter.Xml.WriteAttributeString(parName, "1");
                }
                else
                {
                    parWriter.Xml.WriteAttributeString(parName, "0");
                }
                parCount++;
                parWriter.Xml.WriteAttributeString("EFunctionTestStartDate_" + parIndex.ToString(), this.functionTestStartDate.ToString());
                parCount++;
                parWriter.Xml.WriteAttributeString("EFunctionTestStartTime_" + parIndex.ToString(), this.functionTestStartTime.ToString());
                parCount++;

                parName = "EDurationTest_" + parIndex.ToString();
                if (this.durationTest == true)
                {
                    parWriter.Xml.WriteAttributeString(parName, "1");
                }
                else
                {
                    parWriter.Xml.WriteAttributeString(parName, "0");
                }
                parCount++;
                parWriter.Xml.WriteAttributeString("EDurationTestIntervalMonth_" + parIndex.ToString(), this.durationTestIntervalMonth.ToString());
                parCount++;
                parWriter.Xml.WriteAttributeString("EDurationTestIntervalDays_" + parIndex.ToString(), this.durationTestIntervalDays.ToString());
                parCount++;
                // Written as stored, so a profile without a window writes "-1"; ReadAttributeXml
                // turns that back into -1 through its byte cast.
                parWriter.Xml.WriteAttributeString("EDurationWindowStartHour_" + parIndex.ToString(), this.testWindowStartHour.ToString());
                parCount++;
                parWriter.Xml.WriteAttributeString("EDurationWindowStartMinute_" + parIndex.ToString(), this.testWindowStartMinute.ToString());
                parCount++;
                parName = "EDurationTestStartTimeEnabled_" + parIndex.ToString();
                if (this.durationTestStartTimeEnabled == true)
                {
                    parWriter.Xml.WriteAttributeString(parName, "1");
                }
                else
                {
                    parWriter.Xml.WriteAttributeString(parName, "0");
                }
                parCount++;
                parName = "EDurationTestStartFirstAuto_" + parIndex.ToString();
                if (this.durationTestStartFirstAuto == true)
                {
                    parWriter.Xml.WriteAttributeString(parName, "1");
                }
                else
                {
                    parWriter.Xml.WriteAttributeString(parName, "0");
                }
                parCount++;
                parWriter.Xml.WriteAttributeString("EDurationTestStartDate_" + parIndex.ToString(), this.durationTestStartDate.ToString());
                parCount++;
                parWriter.Xml.WriteAttributeString("EDurationTestStartTime_" + parIndex.ToString(), this.durationTestStartTime.ToString());
                parCount++;
            }
            return parCount;
        }

        /// <summary>
        /// Reads the attributes WriteAttributeXml wrote for the same parIndex. One parValue is
        /// reused for every integer read. The three fields read with ReadAttrIntX are assigned only
        /// when that call returns true, so they keep their current values otherwise. Test settings
        /// are read whether or not used is set.
        /// </summary>
        public void ReadAttributeXml(XmlReader reader, int parIndex)
        {
            String parName;
            int parValue;
            parValue = 1;

            parName = "EUsed_" + parIndex.ToString();
            // ReadAttrInt gets 1 here and for functionTest and durationTest, but 0 for the
            // start-enabled and first-auto flags. Any nonzero result counts as true.
            reader.Xml.ReadAttrInt(parName, ref parValue, 1);
            if (parValue == 0)
            {
                this.used = false;
            }
            else
            {
                this.used = true;
            }
            parName = "ETitle_" + parIndex.ToString();
            reader.Xml.ReadAttrString(parName, ref this.title);
            parName = "EGuid_" + parIndex.ToString();
            reader.Xml.ReadAttrString(parName, ref this.guid);


            parName = "EFunctionTest_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(parName, ref parValue, 1);
            if (parValue == 0)
            {
                this.functionTest = false;
            }
            else
            {
                this.functionTest = true;
            }

            parName = "EFunctionTestInterval_" + parIndex.ToString();
            if (reader.Xml.ReadAttrIntX(parName, ref parValue) == true)
            {
                // Assigned only when ReadAttrIntX returns true; the byte cast keeps the low eight
                // bits of the value read.
                this.functionTestInterval = (byte)parValue;
            }

            parName = "EFunctionTestStartTimeEnabled_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(parName, ref parValue, 0);
            if (parValue == 0)
            {
                this.functionTestStartTimeEnabled = false;
            }
            else
            {
                this.functionTestStartTimeEnabled = true;
            }

            parName = "EFunctionTestStartFirstAuto_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(parName, ref parValue, 0);
            if (parValue == 0)
            {
                this.functionTestStartFirstAuto = false;
            }
            else
            {
                this.functionTestStartFirstAuto = true;
            }

            parName = "EFunctionTestStartDate_" + parIndex.ToString();
            reader.Xml.ReadAttrString(parName, ref this.functionTestStartDate);
            parName = "EFunctionTestStartTime_" + parIndex.ToString();
            reader.Xml.ReadAttrString(parName, ref this.functionTestStartTime);

            parName = "EDurationTest_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(parName, ref parValue, 1);
            if (parValue == 0)
            {
                this.durationTest = false;
            }
            else
            {
                this.durationTest = true;
            }

            parName = "EDurationTestIntervalMonth_" + parIndex.ToString();
            if (reader.Xml.ReadAttrIntX(parName, ref parValue) == true)
            {
                this.durationTestIntervalMonth = (byte)parValue;
            }

            parName = "EDurationTestIntervalDays_" + parIndex.ToString();
            if (reader.Xml.ReadAttrIntX(parName, ref parValue) == true)
            {
                this.durationTestIntervalDays = (byte)parValue;
            }

            parName = "EDurationWindowStartHour_" + parIndex.ToString();
            if (reader.Xml.ReadAttrIntX(parName, ref parValue) == true)
            {
                // Byte cast, then range check: a stored "-1" becomes 255, which is above 23, so
                // the field returns to -1; a stored 7 stays 7.
                this.testWindowStartHour = (byte)parValue;
                if (this.testWindowStartHour > 23)
                {
                    this.testWindowStartHour = -1;
                }
            }
            parName = "EDurationWindowStartMinute_" + parIndex.ToString();
            if (reader.Xml.ReadAttrIntX(parName, ref parValue) == true)
            {
                this.testWindowStartMinute = (byte)parValue;
            }
            parName = "EDurationTestStartTimeEnabled_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(parName, ref parValue, 0);
            if (parValue == 0)
            {
                this.durationTestStartTimeEnabled = false;
            }
            else
            {
                this.durationTestStartTimeEnabled = true;
            }

            parName = "EDurationTestStartFirstAuto_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(parName, ref parValue, 0);
            if (parValue == 0)
            {
                this.durationTestStartFirstAuto = false;
            }
            else
            {
                this.durationTestStartFirstAuto = true;
            }

            parName = "EDurationTestStartDate_" + parIndex.ToString();
            reader.Xml.ReadAttrString(parName, ref this.durationTestStartDate);
            parName = "EDurationTestStartTime_" + parIndex.ToString();
            reader.Xml.ReadAttrString(parName, ref this.durationTestStartTime);

        }


        /// <summary>
        /// Fills the profile from a JSON item using keys that mostly match the field names; the
        /// start-enabled flags use "functionTestStartEnabled" and "durationTestStartEnabled". used
        /// and durationTestIntervalDays are not read and keep their current values. The test flags
        /// are read with false as the second argument, although the field initialisers make both
        /// tests true. A null item changes nothing.
        /// </summary>
        public void ReadJsonItem(JsonItem parJsonItem)
        {
            if (parJsonItem != null)
            {
                this.guid = parJsonItem.GetPropertyString("guid");
                this.title = parJsonItem.GetPropertyString("title");
                this.changed = parJsonItem.GetPropertyBool("changed", false);
                this.functionTest = parJsonItem.GetPropertyBool("functionTest", false);
                this.functionTestInterval = (byte)parJsonItem.GetPropertyInt("functionTestInterval", 28);
                this.functionTestStartTimeEnabled = parJsonItem.GetPropertyBool("functionTestStartEnabled", false);
                this.functionTestStartFirstAuto = parJsonItem.GetPropertyBool("functionTestStartFirstAuto", false);
                this.functionTestStartDate = parJsonItem.GetPropertyString("functionTestStartDate");
                this.functionTestStartTime = parJsonItem.GetPropertyString("functionTestStartTime");

                this.durationTest = parJsonItem.GetPropertyBool("durationTest", false);
                // 12 is passed here, the same value as the field initialiser.
                this.durationTestIntervalMonth = (byte)parJsonItem.GetPropertyInt("durationTestIntervalMonth", 12);

                // 255 is passed for this key. After the byte cast, any value above 23, including
                // 255 and a stored -1 (which becomes 255), ends up as -1.
                this.testWindowStartHour = (byte)parJsonItem.GetPropertyInt("testWindowStartHour", 255);
                if (this.testWindowStartHour > 23)
                {
                    this.testWindowStartHour = -1;
                }

                this.testWindowStartMinute = (byte)parJsonItem.GetPropertyInt("testWindowStartMinute", 0);
                this.durationTestStartTimeEnabled = parJsonItem.GetPropertyBool("durationTestStartEnabled", false);
                this.durationTestStartFirstAuto = parJsonItem.GetPropertyBool("durationTestStartFirstAuto", false);
                this.durationTestStartDate = parJsonItem.GetPropertyString("durationTestStartDate");
                this.durationTestStartTime = parJsonItem.GetPropertyString("durationTestStartTime");
            }
        }

        /// <summary>
        /// Writes the keys ReadJsonItem reads except changed, which is read but not written here;
        /// used and durationTestIntervalDays are not included. testWindowStartHour goes out as
        /// stored, so -1 marks no window. A null item is ignored.
        /// </summary>
        public void WriteJsonItem(JsonItem parJsonItem)
        {
            if (parJsonItem != null)
            {
                parJsonItem.BuildAddProperty("guid", this.guid);
                parJsonItem.BuildAddProperty("title", this.title);
                parJsonItem.BuildAddProperty("functionTest", this.functionTest);
                parJsonItem.BuildAddProperty("functionTestInterval", functionTestInterval);
                parJsonItem.BuildAddProperty("functionTestStartEnabled", this.functionTestStartTimeEnabled);
                parJsonItem.BuildAddProperty("functionTestStartFirstAuto", this.functionTestStartFirstAuto);
                parJsonItem.BuildAddProperty("functionTestStartDate", this.functionTestStartDate);
                parJsonItem.BuildAddProperty("functionTestStartTime", this.functionTestStartTime);
                parJsonItem.BuildAddProperty("durationTest", this.durationTest);
                parJsonItem.BuildAddProperty("durationTestIntervalMonth", this.durationTestIntervalMonth);
                parJsonItem.BuildAddProperty("testWindowStartHour", this.testWindowStartHour);
                parJsonItem.BuildAddProperty("testWindowStartMinute", this.testWindowStartMinute);
                parJsonItem.BuildAddProperty("durationTestStartEnabled", this.durationTestStartTimeEnabled);
                parJsonItem.BuildAddProperty("durationTestStartFirstAuto", this.durationTestStartFirstAuto);
                parJsonItem.BuildAddProperty("durationTestStartDate", this.durationTestStartDate);
                parJsonItem.BuildAddProperty("durationTestStartTime", this.durationTestStartTime);
            }
        }

        public void MakePreselectLeData()
        {

        }

        /// <summary>
        /// Title followed by " used" or " not used", e.g. "Stairs used".
        /// </summary>
        public override string ToString()
        {
            if (this.used == true)
            {
                return this.title + " used";
            }
            return this.title + " not used";
        }
    }
}
