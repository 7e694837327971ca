/*
 * Holds the daylight regulation settings of one function (reference ballast, light sensors,
 * tolerance, geometry factor, set point and calibration items), checks them and saves them to or
 * loads them from XML. Loading has two stages: ReadXml_Professional_v1 collects unit id strings,
 * and ReadXmlFinalize must be called afterwards with the configuration to turn them into Unit
 * objects in ReferenceBallast and LightSensorList. isValid runs a chain of checks, and each check
 * runs only while no error has been recorded, so the first failure decides the single error entry
 * and the returned state. Writing packs the light-switch-off flag into the tolerance attribute,
 * and the sensor result and arc power into one integer. Reading unpacks them with the same masks.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using System.Globalization;
using RenteLor;

namespace Professional
{
    public class Regulation
    {
        /// <summary>
        /// Bit 8 of the written RegulationTolerance attribute holds RegulationLightSwitchOff, above
        /// the eight tolerance bits selected by maskRegulationTolerance. For example, tolerance 25
        /// with switch-off set is written as 25 | 0x100 = 281.
        /// </summary>
        public static int maskRegulationLightSwitchOff = 0x100;
        public static int maskRegulationTolerance = 0xff;
        /// <summary>
        /// Keeps the low 16 bits of the geometry factor, both when it is written as
        /// RegulationDaylightCorrection and when it is read back.
        /// </summary>
        public static int maskRegulationGeometryFactor = 0xffff;
        private List<Unit> lightSensorList = new List<Unit>();
        public List<Unit> LightSensorList { get { return lightSensorList; } }
        /// <summary>
        /// Raw unit id strings collected while reading XML. They become Unit objects in
        /// lightSensorList only when ReadXmlFinalize runs.
        /// </summary>
        private List<string> lightSensorIdList = new List<string>();
        public List<string> LightSensorIdList { get { return lightSensorIdList; } }
        private action.ActionId regulationType = action.ActionId.RegulationByReferenceBallast;
        /// <summary>
        /// Filled by ReadXml_Professional_v1 and resolved into referenceBallast by ReadXmlFinalize.
        /// Writing uses referenceBallast.id instead, and the ReferenceBallast setter does not
        /// update this string.
        /// </summary>
        public string referenceBallastId = String.Empty;
        private Unit referenceBallast;
        private string comment = String.Empty;
        private bool regulationStartCalculate = true;
        /// <summary>
        /// Clamped to 0..100 when read from XML.
        /// </summary>
        private double xregulationStart = 80;
        private bool regulationLightSwitchOff = false;
        private bool xregulationLightDoNotSwitchOn = false;
        /// <summary>
        /// Only the low eight bits survive an XML round trip, so 300 is read back as 300 &amp; 0xff
        /// = 44.
        /// </summary>
        private int regulationTolerance = 25;
        private int regulationGeometryFactor;
        /// <summary>
        /// Packed together with regulationArcPower255Prozent into the RegulationParam1 attribute:
        /// this value takes the low 16 bits and the arc power takes the high 16 bits.
        /// </summary>
        private ushort regulationSensorResult;
        private ushort regulationArcPower255Prozent;
        private List<RegulationItem> regulationItems = new List<RegulationItem>();
        private double regulationSetPoint = 30;
        public List<RegulationItem> RegulationItems { get { return regulationItems; } }
        public double RegulationSetPoint { get { return regulationSetPoint; } set { regulationSetPoint = value; } }
        public action.ActionId RegulationType { get { return regulationType; } set { regulationType = value; } }
        public Unit ReferenceBallast { get { return referenceBallast; } set { referenceBallast = value; } }
        public bool RegulationStartCalculate { get { return regulationStartCalculate; } set { regulationStartCalculate = value; } }
        public double xRegulationStart { get { return xregulationStart; } set { xregulationStart = value; } }
        public bool RegulationLightSwitchOff { get { return regulationLightSwitchOff; } set { regulationLightSwitchOff = value; } }
        public bool xRegulationLightDoNotSwitchOn { get { return xregulationLightDoNotSwitchOn; } set { xregulationLightDoNotSwitchOn = value; } }
        public int RegulationTolerance { get { return regulationTolerance; } set { regulationTolerance = value; } }
        public int RegulationGeometryFactor { get { return regulationGeometryFactor; } set { regulationGeometryFactor = value; } }
        public ushort RegulationSensorResult { get { return regulationSensorResult; } set { regulationSensorResult = value; } }
        public ushort RegulationArcPower255Prozent { get { return regulationArcPower255Prozent; } set { regulationArcPower255Prozent = value; } }
        public string Comment { get { return comment; } set { comment = value; } }
        public Regulation()
        {
            // Stores the default geometry factor scaled by 16 and rounded to an integer, so a
            // default of 1.5 would give 24.
            regulationGeometryFactor = (int)Math.Round(Common.RegulationSetPoint.geometryDefault * 16.0);
        }
        /// <summary>
        /// Copies only the scalar settings from parRegulation. The sensor lists, calibration items,
        /// reference ballast and referenceBallastId of this instance are left as they are.
        /// </summary>
        public void Set(Regulation parRegulation)
        {
            regulationType = parRegulation.regulationType;
            regulationStartCalculate = parRegulation.regulationStartCalculate;
            xregulationStart = parRegulation.xregulationStart;
            regulationLightSwitchOff = parRegulation.regulationLightSwitchOff;
            xregulationLightDoNotSwitchOn = parRegulation.xregulationLightDoNotSwitchOn;
            regulationTolerance = parRegulation.regulationTolerance;
            regulationGeometryFactor = parRegulation.regulationGeometryFactor;
            regulationSensorResult = parRegulation.regulationSensorResult;
            regulationArcPower255Prozent = parRegulation.regulationArcPower255Prozent;
            comment = parRegulation.comment;
            regulationSetPoint = parRegulation.regulationSetPoint;
        }
        /// <summary>
        /// Empties the sensor lists and calibration items but keeps every scalar setting and the
        /// reference ballast.
        /// </summary>
        public void Clear()
        {
            lightSensorList.Clear();
            lightSensorIdList.Clear();
            regulationItems.Clear();
        }
        /// <summary>
        /// Validates the settings for parActionMapping and replaces the contents of errorList with
        /// exactly one entry describing the outcome. The message is kept as a resource key until
        /// the end. With a null parActionMapping nothing is checked, and NotAssigned is returned
        /// with the IDS_RegulationNotUsed text.
        /// </summary>
        public action.ActionState isValid(List<SyrovioProjectError> errorList, Configuration parCfg, ActionMapping parActionMapping)
        {
            string txt = "IDS_RegulationNotUsed";
            string txtAdditional = String.Empty;
            SyrovioProjectError errorItem = new SyrovioProjectError();
            action.ActionState state = action.ActionState.NotAssigned;

            errorList.Clear();

            if (parActionMapping != null)
            {
                //Regulation used and configured
                if (parActionMapping.isRegulated(parCfg) == false)
                {
                    // A function without regulation is not an error: the entry carries NoError and
                    // the state stays NotAssigned.
                    txt = "IDS_RegulationNotUsed";
                    txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                    errorItem.Error = SolrodorProjectError.NoError;
                    state = action.ActionState.NotAssigned;
                }
                else if (this.regulationType == action.ActionId.RegulationByReferenceBallast)
                {
                    if (errorItem.Error == SolrodorProjectError.NoError)
                    {
                        // Between one and ten light sensors are accepted; the upper limit is
                        // checked next.
                        if (this.LightSensorList.Count == 0)
                        {
                            txt = "IDS_LightSensorNotSelected";
                            errorItem.Error = SolrodorProjectError.LightSensorNotSelected;
                            txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                            state = action.ActionState.NotValid;
                        }
                    }
                    if (errorItem.Error == SolrodorProjectError.NoError)
                    {
                        if (this.LightSensorList.Count > 10)
                        {
                            txt = "IDS_LightSensorTooManyAdded";
                            errorItem.Error = SolrodorProjectError.LightSensorTooManyAdded;
                            txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                            state = action.ActionState.NotValid;
                        }
                    }
                    if (errorItem.Error == SolrodorProjectError.NoError)
                    {
                        // Checked before GetState below, which dereferences ReferenceBallast and
                        // would throw on null.
                        if (ReferenceBallast == null)
                        {
                            state = action.ActionState.NotValid;
                            txt = "IDS_BallastsDimmableNotInFunction";
                            txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                            errorItem.Error = SolrodorProjectError.BallastsNotInFunction;
                        }
                    }
                    if (errorItem.Error == SolrodorProjectError.NoError)
                    {
                        // Enabled and Failure are both accepted. Any other state invalidates the
                        // regulation, and the message names the ballast.
                        switch (ReferenceBallast.GetState())
                        {
                            case Unit.unitState.Enabled:
                            case Unit.unitState.Failure:
                                //OK
                                break;
                            default:
                                state = action.ActionState.NotValid;
                                txt = "IDS_BallastInvalidState";
                                txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                                txtAdditional += "  ";
                                txtAdditional += Common.Resource.GetString("IDS_Ballast") + ": (" + ReferenceBallast.Name + ")";
                                errorItem.Error = SolrodorProjectError.BallastInvalidState;
                                break;
                        }

                    }
                    if (errorItem.Error == SolrodorProjectError.NoError)
                    {
                        // Stops at the first sensor whose state is neither Enabled nor Failure, so
                        // only that sensor is reported.
                        foreach (Unit ls in this.lightSensorList)
                        {
                            switch (ls.GetState())
                            {
                                case Unit.unitState.Enabled:
                                case Unit.unitState.Failure:
                                    //OK
                                    break;
                                default:
                                    state = action.ActionState.NotValid;
                                    txt = "IDS_LightSensorInvalidState";
                                    txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                                    txtAdditional += "  ";
                                    txtAdditional += Common.Resource.GetString("IDS_Ballast") + ": (" + ls.Name + ")";
                                    errorItem.Error = SolrodorProjectError.LightSensorInvalidState;
                                    break;
                            }
                            if (errorItem.Error != SolrodorProjectError.NoError)
                            {
                                break;
                            }
                        }
                    }
                    // The remaining checks need both the mapping and the configuration. The state
                    // becomes Valid only at the end of this block, so with a null parCfg, settings
                    // that passed the earlier checks are returned as NotAssigned.
                    if (parActionMapping != null && parCfg != null)
                    {
                        //Is regulation ballast used in function?
                        if (errorItem.Error == SolrodorProjectError.NoError)
                        {
                            // The reference ballast must be among the units this function uses.
                            // This failure is reported with UnspecifiedError.
                            if (parActionMapping.isUnitUsed(parCfg, ReferenceBallast) == false)
                            {
                                state = action.ActionState.NotValid;
                                txt = "IDS_BallastNotInFunction";
                                txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                                txtAdditional += "  ";
                                txtAdditional += Common.Resource.GetString("IDS_Ballast") + ": (" + ReferenceBallast.Name + ")";
                                errorItem.Error = SolrodorProjectError.UnspecifiedError;
                            }
                        }

                        // Check the Lightsensors are on different groups
                        if (errorItem.Error == SolrodorProjectError.NoError)
                        {
                            // A light sensor shared with another regulated function is allowed
                            // only when both functions use the same ballasts. The sensors checked
                            // here are those of parActionMapping.RegulationSettings.
                            foreach (Unit ls in parActionMapping.RegulationSettings.lightSensorList)
                            {
                                foreach (ActionMapping am in parCfg.AmList)
                                {
                                    if (am != parActionMapping)
                                    {
                                        if (am.isRegulated(parCfg))
                                        {
                                            if (am.RegulationSettings.lightSensorList.Contains(ls))
                                            {
                                                // Two rooms count as the same unless both have the
                                                // same condParent but different roomCondition
                                                // objects; in that case Condition.isSame decides. In
                                                // particular, two different rooms with a null
                                                // condParent or condition count as the same.
                                                bool rommsAreSame = true;
                                                if (am.room != parActionMapping.room)
                                                {
                                                    if ((am.room.condParent != null) && (am.room.roomCondition != null) && (parActionMapping.room.condParent != null) && (parActionMapping.room.roomCondition != null))
                                                    {
                                                        if ((am.room.condParent == parActionMapping.room.condParent) && (am.room.roomCondition != parActionMapping.room.roomCondition))
                                                        {
                                                            rommsAreSame = am.room.roomCondition.isSame(parActionMapping.room.roomCondition, true);
                                                        }
                                                    }
                                                }
                                                if (rommsAreSame)
                                                {
                                                    if (parActionMapping.useSameBallasts(am, parCfg) == false)
                                                    {
                                                        // The first conflict writes the header with the
                                                        // sensor and this function, and each conflicting
                                                        // function is appended after it, giving text shaped
                                                        // like "<sensor label> (S1): F1 (R1), F2 (R2)".
                                                        if (errorItem.Error == SolrodorProjectError.NoError)
                                                        {
                                                            txt = "IDS_LightSensorInDifferentGroups";
                                                            errorItem.Error = SolrodorProjectError.LightSensorNotSelected;
                                                            txtAdditional = Common.Resource.GetString("IDS_Lightsensor") + " (" + ls.Name + "): ";
                                                            txtAdditional += parActionMapping.Name + " (" + parActionMapping.room.Name + ")";
                                                            state = action.ActionState.NotValid;
                                                        }
                                                        txtAdditional += ", ";
                                                        txtAdditional += am.Name + " (" + am.room.Name + ")";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Leaves the scan of other functions after a conflict. The
                                    // outer loop over sensors goes on, but once an error is set no
                                    // new header is written.
                                    if (errorItem.Error != SolrodorProjectError.NoError)
                                    {
                                        break;
                                    }

                                }
                            }
                        }
                        if (errorItem.Error == SolrodorProjectError.NoError)
                        {
                            state = action.ActionState.Valid;
                        }

                    }
                }
                else
                {
                    // Any regulation type other than RegulationByReferenceBallast is reported as
                    // not configured.
                    txt = "IDS_RegulationNotConfigured";
                    errorItem.Error = SolrodorProjectError.UnspecifiedError;
                    txtAdditional = Common.Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                    state = action.ActionState.NotValid;
                }
            }
            // Only a Valid state replaces the message with IDS_RegulationValid. NotAssigned and
            // NotValid keep the text chosen above.
            if(state == action.ActionState.Valid)
            {
                txt = "IDS_RegulationValid";
                errorItem.Error = SolrodorProjectError.NoError;
            }
            errorItem.Txt = Common.Resource.GetString(txt);
            errorItem.TxtAdditional = txtAdditional;
            errorList.Add(errorItem);

            return state;
        }
        /// <summary>
        /// Call this after ReadXml_Professional_v1, once the units of parConfig exist. Each id is
        /// looked up with UnitGetById first and, if that returns null, with UnitGet using the same
        /// string. Ids that resolve to nothing are skipped. Sensors already in lightSensorList are
        /// not added twice, which also drops the duplicate that arises when the first sensor is
        /// read from both the Sensor attribute and a LightSensor element.
        /// </summary>
        public void ReadXmlFinalize(Configuration parConfig)
        {
            Unit unit = null;

            this.referenceBallast = parConfig.UnitGetById(referenceBallastId);
            if (this.referenceBallast == null)
            {
                this.referenceBallast = parConfig.UnitGet(referenceBallastId);
            }
            foreach (String id in lightSensorIdList)
            {
                unit = parConfig.UnitGetById(id);
                if (unit == null)
                {
                    unit = parConfig.UnitGet(id);
                }
                if (unit != null)
                {
                    if (!lightSensorList.Contains(unit))
                    {
                        lightSensorList.Add(unit);
                    }
                }
            }
        }
        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer)
        {
            int val = 0;
            // The en-us culture makes doubles use a dot as the decimal separator on every machine.
            CultureInfo culture = new System.Globalization.CultureInfo("en-us");

            writer.WriteStartElement("RegulationSettings");
            writer.WriteAttributeString("Regulation", regulationType.ToString());
            // Writes the id of the resolved unit, not referenceBallastId, or an empty string when
            // no ballast is set.
            writer.WriteAttributeString("ReferenceBallast", (referenceBallast != null ? referenceBallast.id : ""));
            writer.WriteAttributeString("RegulationStart", xregulationStart.ToString("G", culture));
            writer.WriteAttributeString("RegulationStartCalculate", regulationStartCalculate.ToString());
            val = 0;
            // Tolerance goes in bits 0-7 and the switch-off flag in bit 8: tolerance 25 with
            // switch-off true gives 281.
            val = RegulationTolerance & maskRegulationTolerance;
            val |= (RegulationLightSwitchOff) ? (maskRegulationLightSwitchOff) : (0);
            writer.WriteAttributeString("RegulationTolerance", val.ToString());
            val = 0;
            val = RegulationGeometryFactor & maskRegulationGeometryFactor;
            writer.WriteAttributeString("RegulationDaylightCorrection", val.ToString());
            // RegulationToleranceCount and RegulationParam2 are always written as -1.
            val = -1;
            writer.WriteAttributeString("RegulationToleranceCount", val.ToString());
            val = -1;
            // Sensor result 500 and arc power 3 give 500 + (3 << 16) = 197108. An arc power of
            // 0x8000 or more reaches the sign bit and makes the written number negative.
            val = RegulationSensorResult;
            val += RegulationArcPower255Prozent << 16;
            writer.WriteAttributeString("RegulationParam1", val.ToString());
            val = -1;
            writer.WriteAttributeString("RegulationParam2", val.ToString());
            writer.WriteAttributeString("RegulationSetPoint", RegulationSetPoint.ToString("G", culture));
            // The first sensor is also written as the Sensor attribute, in addition to its
            // LightSensor child element below.
            if (lightSensorList.Count != 0)
            {
                writer.WriteAttributeString("Sensor", lightSensorList[0].id);
            }
            writer.WriteAttributeString("Comment", comment);
            foreach (Unit unit in lightSensorList)
            {
                writer.WriteStartElement("LightSensor");
                writer.WriteAttributeString("IdRef", unit.id);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        /// <summary>
        /// Reads the attributes of the current RegulationSettings element and falls back to the
        /// current field values where an attribute is missing. It then consumes child elements up
        /// to the matching end tag. Units are stored only as id strings, so ReadXmlFinalize must be
        /// called afterwards to fill ReferenceBallast and LightSensorList.
        /// </summary>
        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            string tmpUnitId = String.Empty;
            int val = 0;

            // lightSensorIdList is not cleared here, so ids collected by an earlier read stay in
            // it.
            lightSensorList.Clear();
            regulationItems.Clear();

            regulationType = (action.ActionId)reader.ReadAttrEnum("Regulation", typeof(action.ActionId), (int)regulationType);
            referenceBallastId = string.Empty;
            reader.ReadAttrString("ReferenceBallast", ref referenceBallastId, referenceBallastId);
            tmpUnitId = string.Empty;
            reader.ReadAttrString("Sensor", ref tmpUnitId, tmpUnitId);
            // Appended even when the Sensor attribute is absent.
            lightSensorIdList.Add(tmpUnitId);
            // Clamped to 0..100: 120 becomes 100 and -5 becomes 0.
            xregulationStart = Math.Min(100.0, reader.ReadAttrDouble("RegulationStart", xregulationStart));
            xregulationStart = Math.Max(0.0, xregulationStart);
            regulationStartCalculate = reader.ReadAttrBool("RegulationStartCalculate", regulationStartCalculate);
            // Uses the same 0..100 clamp as RegulationStart.
            RegulationSetPoint = Math.Min(100.0, reader.ReadAttrDouble("RegulationSetPoint", RegulationSetPoint));
            RegulationSetPoint = Math.Max(0.0, RegulationSetPoint);
            val = 0;
            // The default is built from the current values, so a missing attribute keeps both the
            // tolerance and the switch-off flag. The value read is then split again: 281 gives
            // tolerance 25 and switch-off true.
            val = RegulationTolerance & maskRegulationTolerance;
            val |= (RegulationLightSwitchOff) ? (maskRegulationLightSwitchOff) : (0);
            val = reader.ReadAttrInt("RegulationTolerance", val);
            RegulationTolerance = val & maskRegulationTolerance;
            RegulationLightSwitchOff = (val & maskRegulationLightSwitchOff) == maskRegulationLightSwitchOff ;
            val = 0;
            val = RegulationGeometryFactor & maskRegulationGeometryFactor;
            val = reader.ReadAttrInt("RegulationDaylightCorrection", val);
            RegulationGeometryFactor = val & maskRegulationGeometryFactor;

            val = reader.ReadAttrInt("RegulationParam1", val);
            // 0 and -1 both mean no stored data and reset both values, so a packed pair of 0xffff
            // and 0xffff, which equals -1, reads back as zeros. Otherwise 197108 splits into
            // sensor result 500 and arc power 3. The long mask keeps the high half correct when
            // the number is negative.
            if ((val != 0) && (val != -1))
            {
                RegulationSensorResult = (ushort)(val & 0xffff);
                RegulationArcPower255Prozent = (ushort)((val & 0xffff0000L) >> 16);
            }
            else
            {
                RegulationSensorResult = 0;
                RegulationArcPower255Prozent = 0;
            }

            reader.ReadAttrString("Comment", ref comment, "");
            bool done = false; ;
            // An empty element has no children and no end tag, so the loop is skipped. Otherwise
            // reading continues until the RegulationSettings end tag or the end of the input.
            done = reader.IsEmptyElement;
            while (done == false)
            {
                done = !reader.Read();
                if (done == false)
                {
                    XmlNodeType nType = reader.NodeType;
                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            string s = reader.Name;
                            switch (s)
                            {
                                case "RegulationItem":
                                    RegulationItem ri = new RegulationItem();
                                    // The item reads only the attributes of its element, so this
                                    // loop continues from there.
                                    ri.ReadXml_Professional_v1(reader, parConfigType, parConfig);
                                    regulationItems.Add(ri);
                                    break;
                                case "LightSensor":
                                    tmpUnitId = string.Empty;
                                    reader.ReadAttrString("IdRef", ref tmpUnitId, tmpUnitId);
                                    lightSensorIdList.Add(tmpUnitId);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case System.Xml.XmlNodeType.EndElement:
                            // continue re-tests done and so leaves the loop. End tags of other
                            // elements are passed over.
                            if (reader.Name == "RegulationSettings") { done = true; continue; } else { break; }
                        default:
                            break;
                    }
                }
            }
        }

    }
} //Namespace 
