/*
 * Holds one lighting installation in memory: units, rooms, groups, action mappings, actions,
 * conditions and scenes, with methods to look up, create, copy and remove them while keeping their
 * references to each other consistent. Loading Flexcon or Professional_v1 XML first clears the
 * lists, then reads elements into them, then FinalizeData resolves references and DataCheck
 * validates the result. CalcDaliResource, which the checks call first, rebuilds the derived data
 * from scratch: per-unit flags, per-port DALI resource usage, DALI group and scene allocation, and
 * the regulation, PIR and timer lists. Removal cascades: removing a unit strips it from groups,
 * conditions, action mappings and scenes, mappings and groups left empty are removed, and
 * CleanUpRoomUnit then drops room placements that nothing backs any more. Device methods build
 * DALI command lists for a unit's port and pass them to Global.data.SendDaliCmdLst.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DaliCommunication;
using Common;
using System.Xml;
using System.IO;

namespace Professional
{
    /// <summary>
    /// The lists reference each other by object reference: a mapping's room, a group's room, a
    /// scene's level keys, a condition item's coupler. Replacing an object in one list without
    /// updating the objects that hold it leaves them pointing at the old instance. The class has no
    /// locking, so every method reads and writes the same lists directly. The used*List fields,
    /// regSensorLst and pirFunctionLst are derived data that CalcDaliResource clears and rebuilds
    /// on each call, so they are only current right after that call.
    /// </summary>
    public class Configuration
    {
        #region enum

        /// <summary>
        /// PC has the same numeric value as Professional_v1, so no comparison or switch can tell
        /// the two apart. Enum.ToString may return either name for that value.
        /// </summary>
        public enum ConfigType
        {
            Flexcon,
            Professional_v1,
            Professional_v1_Debug,
            PC = Professional_v1
        }

        public enum LevelUnitType : int
        {
            DaliValue,
            PercentAbsolut,
            PercentMinMax,
            PercentRelative
        }

        public enum LampFailureReportType : int
        {
            None,
            RelaysInternal
        }

        public enum ApplicationTypeType : int
        {
            Office,
            Industry
        }
        #endregion

        #region delegate
        /// <summary>
        /// Passed unchanged to UnitContainer.WriteXml_Flexcon when a Flexcon file is saved. The
        /// save overloads without filter arguments pass null.
        /// </summary>
        public delegate bool Filter(Unit u);
        /// <summary>
        /// Gets this configuration together with a unit list. WriteXmlFile_Flexcon wraps it in
        /// Expand, because UnitContainer calls its own expander with the list alone.
        /// </summary>
        public delegate void Expander(Configuration cfg, List<Unit> ul);
        #endregion

        #region var
        /// <summary>
        /// Changed only through CfgType and Clear. Loading Professional_v1 sets it through Clear,
        /// and the Professional_v1 writers read it.
        /// </summary>
        private ConfigType cfgType = ConfigType.Professional_v1;
        /// <summary>
        /// usedRegulationList, usedPirList and usedTimerList are cleared in Reset, filled for each
        /// action mapping in CalcDaliResource and then calculated. DataCheckActionMapping raises an
        /// error when any of their isValid results is a non-empty string, and passes that string on
        /// as the extra error text.
        /// </summary>
        public ConfigGeneratorStateInfo usedRegulationList = new ConfigGeneratorStateInfo();
        public ConfigGeneratorStateInfo usedPirList = new ConfigGeneratorStateInfo();
        public ConfigGeneratorStateInfo usedTimerList = new ConfigGeneratorStateInfo();
        /// <summary>
        /// Both dictionaries are keyed by port index 0 to Port_Amount-1 and are created in the
        /// constructor. regSensorLst holds, per port and without duplicates, the addressed light
        /// sensors of regulated action mappings. pirFunctionLst holds the addressed PIR couplers of
        /// action mappings that use a PIR. Their counts become the LightSensorInRegulation and
        /// PirInFunction usage of each port.
        /// </summary>
        public Dictionary<int, List<Unit>> regSensorLst = new Dictionary<int, List<Unit>>();
        public Dictionary<int, List<Unit>> pirFunctionLst = new Dictionary<int, List<Unit>>();
        //--- Config description
        private string name = string.Empty;
        /// <summary>
        /// Public as a field and also as the LevelUnit property. Clear does not reset it.
        /// </summary>
        public LevelUnitType levelUnit = LevelUnitType.PercentAbsolut;
        /// <summary>
        /// checkLampFailure, lampFailureReport and applicationType are the only settings that
        /// WriteXmlData_Professional_v1 writes and ReadXmlData_Professional_v1 reads back, each
        /// with the default shown here.
        /// </summary>
        private bool checkLampFailure = true;
        private LampFailureReportType lampFailureReport = LampFailureReportType.None;
        private ApplicationTypeType applicationType = ApplicationTypeType.Office;
        /// <summary>
        /// enableTestMode, setLastLevelAtStartup and the two ballast level flags are not part of
        /// the Professional_v1 Data element, and Clear leaves them unchanged.
        /// </summary>
        private bool enableTestMode = false;
        private bool setLastLevelAtStartup = true;
        private bool checkBallastLevel = true;
        private bool checkBallastLevelContinous = true;
        //--- Data sets
        private DaliResource daliRes = new DaliResource();
        /// <summary>
        /// Emptied by Clear. ProfessionalEnable creates its own instance and does not use this one.
        /// </summary>
        private Bralatix.BralatixData bralatixData = new Bralatix.BralatixData();
        /// <summary>
        /// Each action mapping links a room, couplers, groups and one action per coupler event.
        /// DataCheckRoom deletes mappings whose room is null, and GroupRemove and
        /// UnitRemoveFromActionMapping delete mappings left with no couplers and no groups.
        /// </summary>
        private List<ActionMapping> amList = new List<ActionMapping>();
        /// <summary>
        /// Scenes per room. Their levels dictionary is keyed by Unit reference, so a replaced unit
        /// object loses its level.
        /// </summary>
        private List<SceneInRoom> sirList = new List<SceneInRoom>();
        /// <summary>
        /// Holds every Condition, including each room's roomCondition and each action mapping's
        /// cond. RoomAdd adds to it, RoomCopy and UnitAdd2Room take a mapping's default condition
        /// out of it before putting the shared one in its place, and RoomRemoveFromConditions
        /// removes a room's condition.
        /// </summary>
        private List<Condition> condList = new List<Condition>();
        /// <summary>
        /// Pool of actions that action mappings reference through UnitInRoomAction.usedAction.
        /// NameCheck treats action names and unit names as one set of names, so an action cannot
        /// share a name with a unit.
        /// </summary>
        private List<action> actionList = new List<action>();
        private List<Room> roomList = new List<Room>();
        private List<Group> groupList = new List<Group>();
        /// <summary>
        /// Public as a field and also as a settable property. Replacing the container does not
        /// update rooms, groups or scenes that still reference the old units.
        /// </summary>
        public UnitContainer unitList = new UnitContainer();
        #endregion

        #region get/set
        public ConfigType CfgType
        {
            get { return cfgType; }
            set { cfgType = value; }
        }
        #endregion

        #region DataCheck
        /// <summary>
        /// DataCheckFlexcon runs outside any try block, so its coupler-conflict exception reaches
        /// the caller. Exceptions from the other three checks are discarded, and a check that
        /// throws adds nothing to the result. The result is true when any check placed units,
        /// changed unit states or removed data. For example, a validation error thrown by
        /// DataCheckActionMapping keeps the room placements made before the throw, while rslt keeps
        /// its earlier value.
        /// </summary>
        public bool DataCheck(ConfigType parConfigType)
        {
            bool rslt = false;

            // Runs first, so that for Flexcon the default room exists and holds the units before
            // the room checks run.
            DataCheckFlexcon(parConfigType);
            try
            {
                rslt |= DataCheckActionMapping();
            }
            catch { }
            try
            {
                rslt |= DataCheckRoom();
            }
            catch { }
            try
            {
                rslt |= DataCheckUnits();
            }
            catch { }

            return rslt;
        }

        /// <summary>
        /// Does something only for ConfigType.Flexcon. It finds or creates the room whose id and
        /// name are both Flexcon_DefaultRoom_Id, then adds every group ballast and every coupler of
        /// every action mapping to it through room.UnitAdd. A coupler that is Enabled or in Failure
        /// and sends events may appear in only one coupler entry across all mappings; the second
        /// sighting throws with that coupler's id. For example, button B listed in mappings F1 and
        /// F2 throws while F2 is scanned, and so does B listed twice in F1.
        /// </summary>
        public void DataCheckFlexcon(ConfigType parConfigType)
        {
            List<SyrovioProjectError> errLst = new List<SyrovioProjectError>();
            List<Unit> CoupEvtUsageList = new List<Unit>();
            Room room = null;

            if (parConfigType == ConfigType.Flexcon)
            {

                room = RoomGetById(Common.Const.Flexcon_DefaultRoom_Id);
                if (room == null)
                {
                    room = RoomAdd(Common.Const.Flexcon_DefaultRoom_Id, null, Common.Const.Flexcon_DefaultRoom_Id);
                }

                if (room != null)
                {
                    foreach (ActionMapping am in AmList)
                    {
                        foreach (UnitInRoomGroup gr in am.Groups)
                        {
                            if (gr.grp != null)
                            {
                                foreach (Unit uu in gr.grp.Ballasts)
                                {
                                    room.UnitAdd(uu);
                                }
                            }
                        }
                        foreach (UnitInRoomCoupler c in am.Couplers)
                        {
                            room.UnitAdd(c.coupler);

                            // Disabled couplers, and couplers that send no events, can be shared
                            // freely, because only event senders are tracked in CoupEvtUsageList.
                            if (c.coupler.state == Unit.unitState.Enabled || c.coupler.state == Unit.unitState.Failure)
                            {
                                if (c.coupler.IsSendingEvents())
                                {
                                    if (!CoupEvtUsageList.Contains(c.coupler))
                                    {
                                        CoupEvtUsageList.Add(c.coupler);
                                    }
                                    else
                                    {
                                        throw new RenteLor.SolrodorExceptions(Common.Resource.GetString("IDS_CouplerOnlyOneFunction"), c.coupler.id, "", "IDS_CouplerOnlyOneFunction");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes resources, validates every function, and adds each function's couplers and
        /// group ballasts to its room at position 0,0 with size 0.05 by 0.05. Throws a
        /// SolrodorException at the first rule that fails. Returns true when a unit was newly placed
        /// in a room.
        /// </summary>
        public bool DataCheckActionMapping()
        {
            List<SyrovioProjectError> errLst = new List<SyrovioProjectError>();
            bool rslt = false;
            List<CouplerEventBallastList> used = new List<CouplerEventBallastList>();
            List<CouplerEventBallastList> eventDisabled = new List<CouplerEventBallastList>();
            List<ActionCheck> actionSensorCheckLst = new List<ActionCheck>();

            int x = 0;

            // Rebuilds DaliRes and the used* lists first, because the checks after the loop read
            // the lists this call has just filled.
            CalcDaliResource();

            foreach (ActionMapping am in AmList)
            {
                errLst.Clear();

                // Each mapping's reference ballast is rechecked before isValid. isValid also adds
                // to used, eventDisabled and actionSensorCheckLst, and those lists collect entries
                // from all mappings before the checks after the loop read them.
                am.CheckReferenceBallast(this, null);
                if (!am.isValid(errLst, this, used, eventDisabled, actionSensorCheckLst))
                {
                    // Only an entry other than NoError aborts. A false result whose error list
                    // holds only NoError entries lets the loop go on.
                    foreach (SyrovioProjectError err1 in errLst)
                    {
                        if (err1.Error != RenteLor.SolrodorProjectError.NoError)
                        {
                            throw new RenteLor.SolrodorExceptions(err1.Txt, err1.Txt, err1.TxtAdditional, "IDS_Error");
                        }
                    }
                }

                // Couplers and group ballasts are placed at 0,0 with size 0.05 by 0.05 only when
                // not already in the room. rslt turns true when at least one new placement is
                // made.
                if (am.room != null)
                {
                    foreach (UnitInRoomCoupler c in am.Couplers)
                    {
                        if (c.coupler != null)
                        {
                            rslt |= UnitAdd2Room(c.coupler, am.room, 0, 0, 0.05f, 0.05f);
                        }
                    }

                    foreach (UnitInRoomGroup gr in am.Groups)
                    {
                        if (gr.grp != null)
                        {
                            foreach (Unit uu in gr.grp.Ballasts)
                            {
                                rslt |= UnitAdd2Room(uu, am.room, 0, 0, 0.05f, 0.05f);
                            }
                        }
                    }
                }

            }

            // Drops every disabled-event entry whose action mapping isEqual matches against some
            // entry of used. Walking backwards keeps RemoveAt from skipping the next element. What
            // remains are events disabled in every mapping that has them, and the first of these
            // is reported by its mapping's name.
            for (x = eventDisabled.Count - 1; x >= 0; x--)
            {
                foreach (CouplerEventBallastList c in used)
                {
                    if (eventDisabled[x].isEqual(c.am, this))
                    {
                        eventDisabled.RemoveAt(x);
                        break;
                    }
                }
            }

            if (eventDisabled.Count != 0)
            {
                string msg = string.Format(Common.Resource.GetString("IDS_PirNotEnabledFunction"), eventDisabled[0].am.Name);
                throw new RenteLor.SolrodorExceptions(msg, msg, "", "IDS_Error");
            }

            // Fails only when both counts exceed one in the same check entry. For example,
            // pirLightOnCnt 2 with pushButtonLightOnCnt 1 passes, and 2 with 2 throws naming the
            // mapping.
            foreach (ActionCheck actSensor in actionSensorCheckLst)
            {
                if (actSensor.pirLightOnCnt > 1 && actSensor.pushButtonLightOnCnt > 1)
                {
                    string err2 = string.Format(Common.Resource.GetString("IDS_PirAndPushButtonActionCheck1Function"), actSensor.am.Name);
                    throw new RenteLor.SolrodorExceptions(err2, err2, "", "IDS_Error");
                }
            }

            string s = string.Empty;

            // The regulation list is checked first, then the PIR list, then the timer list. The
            // first non-empty isValid string stops the check and is passed on as the additional
            // error text.
            s = usedRegulationList.isValid();
            if (s.Length != 0)
            {
                string msg = Common.Resource.GetString("IDS_GroupMoreThanOneRegulation");
                throw new RenteLor.SolrodorExceptions(msg, msg, s, "IDS_Error");
            }

            s = usedPirList.isValid();
            if (s.Length != 0)
            {
                string msg = Common.Resource.GetString("IDS_GroupMoreThanOnePir");
                throw new RenteLor.SolrodorExceptions(msg, msg, s, "IDS_Error");
            }

            usedTimerList.Calculate();
            s = usedTimerList.isValid();
            if (s.Length != 0)
            {
                string msg = Common.Resource.GetString("IDS_SameTimerMultipleInGroup");
                throw new RenteLor.SolrodorExceptions(msg, msg, s, "IDS_Error");
            }

            return rslt;
        }

        /// <summary>
        /// Does nothing when the first list is null. For each action mapping, isValid adds to used,
        /// a list shared by all mappings, and may add to both given lists; its errors are collected
        /// but ignored. Afterwards the entries of parEventDisabledAndNotEnabled matched by used are
        /// removed, walking backwards, so the list ends with the disabled events that no mapping
        /// uses while enabled.
        /// </summary>
        public void DataCheckActionsEventDisable(List<CouplerEventBallastList> parEventDisabledAndNotEnabled, List<ActionCheck> parActionCheckList)
        {
            List<SyrovioProjectError> errLst = new List<SyrovioProjectError>();
            int i = 0;
            List<CouplerEventBallastList> used = new List<CouplerEventBallastList>();

            if (parEventDisabledAndNotEnabled != null)
            {
                foreach (ActionMapping am in AmList)
                {
                    errLst.Clear();
                    am.CheckReferenceBallast(this, null);
                    am.isValid(errLst, this, used, parEventDisabledAndNotEnabled, parActionCheckList);
                    for (i = parEventDisabledAndNotEnabled.Count - 1; i >= 0; i--)
                    {
                        foreach (CouplerEventBallastList c in used)
                        {
                            if (c.isEqual(parEventDisabledAndNotEnabled[i].am, this))
                            {
                                parEventDisabledAndNotEnabled.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns empty when the second list is null or empty; otherwise parEventDisabled must not
        /// be null. It finds the first entry of parEventDisabled whose mapping matches an entry
        /// still left in the second list and returns the message that names that mapping, or the
        /// generic message when addActionMapping is false. The inner break and the length test end
        /// both loops at the first match.
        /// </summary>
        public string DataCheckActionsEventDisableFormatError(List<CouplerEventBallastList> parEventDisabled, List<CouplerEventBallastList> parEventDisabledAndNotEnabled, bool addActionMapping)
        {
            string rslt = string.Empty;

            if (parEventDisabledAndNotEnabled != null && parEventDisabledAndNotEnabled.Count != 0)
            {
                foreach (CouplerEventBallastList c in parEventDisabled)
                {
                    foreach (CouplerEventBallastList c1 in parEventDisabledAndNotEnabled)
                    {
                        if (c.isEqual(c1.am, this))
                        {
                            if (addActionMapping)
                            {
                                rslt = string.Format(Common.Resource.GetString("IDS_PirNotEnabledFunction"), c.am.Name);
                                break;
                            }
                            else
                            {
                                rslt = Common.Resource.GetString("IDS_PirNotEnabled");
                                break;
                            }
                        }
                    }
                    if (rslt.Length != 0)
                    {
                        break;
                    }
                }
            }
            return rslt;
        }

        public bool DataCheckUnits()
        {
            bool rslt = false;
            Unit.unitState uState;
            string err = string.Empty;
            string devName = string.Empty;
            // CheckUnit returns None when it finds nothing to change; any other value replaces
            // u.state and makes the result true. For example, a unit whose CheckUnit returns
            // InvalidFirmwareVersion gets that state in this same pass, and the firmware test
            // below then sees it.
            foreach (Unit u in unitList.Units)
            {
                uState = u.CheckUnit();
                if (uState != Unit.unitState.None)
                {
                    u.state = uState;
                    rslt = true;
                }
                //--- Check firmware version
                if ((u.state & Unit.unitState.InvalidFirmwareVersion) == Unit.unitState.InvalidFirmwareVersion)
                {
                    // State is tested as a bit flag, so combined states count too. Only the first
                    // matching unit is named, and the exception is thrown only after every unit
                    // has been checked and updated.
                    if (err.Length == 0)
                    {
                        err = Common.Resource.GetString("IDS_E_InvalidFirmwareVersion");
                        devName = u.Name;
                    }
                }
            }
            if (err.Length != 0)
            {
                throw new RenteLor.SolrodorExceptions(err, err, devName, "IDS_Error");
            }
            return rslt;
        }

        /// <summary>
        /// Null gives false. Otherwise the result is true as soon as any action mapping reports the
        /// unit as used, and the search stops there.
        /// </summary>
        public bool isUnitUsed(Unit parUnit)
        {
            bool rslt = false;

            if (parUnit != null)
            {
                foreach (ActionMapping am in AmList)
                {
                    rslt = am.isUnitUsed(this, parUnit);
                    if (rslt)
                    {
                        break;
                    }
                }
            }
            return rslt;
        }

        /// <summary>
        /// Runs three passes. First it validates rooms that have no parent and a disabled
        /// condition, and throws on the first rule broken. Then it prunes room placements. Last it
        /// removes action mappings and groups whose room is null. The result is true when any
        /// placement, mapping or group was removed.
        /// </summary>
        public bool DataCheckRoom()
        {
            bool rslt = false;
            bool used = false;
            List<ActionMapping> toBeRemoved = null;
            List<Group> grpToBeRemoved = null;
            int i;

            foreach (Room room in RoomList)
            {
                // rooms that are not a subroom ("real room")
                if (!room.roomCondition.Enabled && (room.condParent == null))
                {
                    // A room of this kind may own no action mapping and no group, and its
                    // condition needs at least one item, a coupler on every item, and at least one
                    // item that is not NotUsed. For example, two items that are both NotUsed throw
                    // IDS_LogicDeviceAtLeastOneUsed, while one NotUsed item and one used item
                    // pass.
                    used = false;
                    foreach (ActionMapping am in AmList)
                    {
                        if (Object.ReferenceEquals(am.room, room))
                        {
                            used = true;
                            break;
                        }
                    }

                    if (!used)
                    {
                        foreach (Group gr in GroupList)
                        {
                            if (Object.ReferenceEquals(gr.room, room))
                            {
                                used = true;
                                break;
                            }
                        }
                    }

                    if (used)
                    {
                        string err = Common.Resource.GetString("IDS_RoomSuperiorNotEmpty");
                        throw new RenteLor.SolrodorExceptions(err, err, room.Name, "IDS_Error");
                    }

                    if (room.roomCondition.condItems.Count == 0)
                    {
                        string err = Common.Resource.GetString("IDS_LogicDeviceNotSelected");
                        throw new RenteLor.SolrodorExceptions(err, err, room.Name, "IDS_Error");
                    }
                    else
                    {
                        int cnt = 0;
                        foreach (ConditionItem ci in room.roomCondition.condItems)
                        {
                            if (ci.Coupler == null)
                            {
                                string err = Common.Resource.GetString("IDS_LogicDeviceNotSelected");
                                throw new RenteLor.SolrodorExceptions(err, err, room.Name, "IDS_Error");
                            }
                            if (ci.CouplerState == CouplerEvent.NotUsed)
                            {
                                cnt++;
                            }
                        }
                        if (cnt == room.roomCondition.condItems.Count)
                        {
                            string err = Common.Resource.GetString("IDS_LogicDeviceAtLeastOneUsed");
                            throw new RenteLor.SolrodorExceptions(err, err, room.Name, "IDS_Error");
                        }
                    }
                }

                // Walks the placements from the end so that RemoveAt keeps the remaining indices
                // valid. A placement stays when an action mapping of this room uses its unit, or
                // when another placement in the same room holds the same unit. Placements with a
                // null unit are never removed here.
                for (i = room.Units.Count - 1; i >= 0; i--)
                {
                    used = false;

                    if (room.Units[i].unit != null)
                    {
                        foreach (ActionMapping am in AmList)
                        {
                            if (Object.ReferenceEquals(am.room, room))
                            {
                                used = am.isUnitUsed(this, room.Units[i].unit);
                                if (used)
                                {
                                    break;
                                }
                            }
                        }

                        if (!used)
                        {
                            foreach (RoomUnit ru in room.Units)
                            {
                                // Two placements of one unit protect each other, because each
                                // finds the other when it is tested, so both stay.
                                if (!Object.ReferenceEquals(ru, room.Units[i]) && Object.ReferenceEquals(ru.unit, room.Units[i].unit))
                                {
                                    used = true;
                                    break;
                                }
                            }
                        }

                        if (!used)
                        {
                            room.Units.RemoveAt(i);
                            rslt = true;
                        }
                    }
                }
            }
            //--- Actionmappings cleanup
            toBeRemoved = new List<ActionMapping>();
            // Mappings are collected first and removed afterwards, because ActionMappingRemove
            // changes amList and changing a List inside its own foreach throws
            // InvalidOperationException.
            foreach (ActionMapping am in amList)
            {
                if (am.room == null)
                {
                    toBeRemoved.Add(am);
                }
            }
            foreach (ActionMapping am in toBeRemoved)
            {
                ActionMappingRemove(am);
                rslt = true;
            }

            //--- Groups cleanup
            grpToBeRemoved = new List<Group>();
            // Collected first for the same reason. GroupRemove also deletes mappings left with no
            // groups and no couplers, and it prunes the group's room, which is null here.
            foreach (Group g in groupList)
            {
                if (g.room == null)
                {
                    grpToBeRemoved.Add(g);
                }
            }

            foreach (Group g in grpToBeRemoved)
            {
                GroupRemove(g);
                rslt = true;
            }

            return rslt;
        }

        /// <summary>
        /// An exception from hasTimer ends the search and discards it, so the result is false
        /// unless a timer was already found.
        /// </summary>
        public bool UsesTimer()
        {
            bool rslt = false;

            try
            {
                foreach (ActionMapping am in AmList)
                {
                    if (am.hasTimer(this))
                    {
                        rslt = true;
                        break;
                    }
                }
            }
            catch { }
            return rslt;
        }
        #endregion

        #region Property
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public LevelUnitType LevelUnit
        {
            get { return levelUnit; }
            set { levelUnit = value; }
        }

        public ApplicationTypeType ApplicationType
        {
            get { return applicationType; }
            set { applicationType = value; }
        }

        public bool CheckLampFailure
        {
            get { return checkLampFailure; }
            set { checkLampFailure = value; }
        }

        public LampFailureReportType LampFailureReport
        {
            get { return lampFailureReport; }
            set { lampFailureReport = value; }
        }

        public bool EnableTestMode
        {
            get { return enableTestMode; }
            set { enableTestMode = value; }
        }

        public bool SetLastLevelAtStartup
        {
            get { return setLastLevelAtStartup; }
            set { setLastLevelAtStartup = value; }
        }

        public bool CheckBallastLevel
        {
            get { return checkBallastLevel; }
            set { checkBallastLevel = value; }
        }

        public bool CheckBallastLevelContinous
        {
            get { return checkBallastLevelContinous; }
            set { checkBallastLevelContinous = value; }
        }

        public DaliResource DaliRes
        {
            get { return daliRes; }
        }

        public Bralatix.BralatixData BralatixData
        {
            get { return bralatixData; }
        }

        public List<ActionMapping> AmList
        {
            get { return amList; }
        }

        public List<SceneInRoom> SirList
        {
            get { return sirList; }
        }

        public List<Condition> CondList
        {
            get { return condList; }
        }

        public List<action> ActionList
        {
            get { return actionList; }
        }

        public List<Room> RoomList
        {
            get { return roomList; }
        }

        public List<Group> GroupList
        {
            get { return groupList; }
        }

        public UnitContainer UnitList
        {
            get { return unitList; }
            set { unitList = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates an empty list for each port index 0 to Port_Amount-1 in both dictionaries. Reset
        /// and CalcDaliResource index them with the same range and with u.Port. Exceptions here are
        /// discarded.
        /// </summary>
        public Configuration()
        {
            try
            {
                for (int i = 0; i < Common.Const.Port_Amount; i++)
                {
                    regSensorLst.Add(i, new List<Unit>());
                    pirFunctionLst.Add(i, new List<Unit>());
                }
            }
            catch { }
        }
        #endregion

        #region read
        /// <summary>
        /// Returns null when ActionIndexGetById finds no action with that id.
        /// </summary>
        public action ActionGetById(string parId)
        {
            action rslt = null;
            int i = ActionIndexGetById(parId);

            if (i != -1)
            {
                rslt = this.ActionList[i];
            }

            return rslt;
        }

        /// <summary>
        /// Same lookup by name, case-insensitive, returning null when nothing matches.
        /// </summary>
        public action xActionGet(string name)
        {

            int index = this.ActionIndexGet(name);
            if (index == -1)
            {
                return null;
            }
            else
            {
                return this.ActionList[index];
            }
        }

        /// <summary>
        /// Returns the index of the first action whose name matches, ignoring case, or -1.
        /// </summary>
        public int ActionIndexGet(string name)
        {
            int rslt = -1;

            for (int i = 0; i < this.actionList.Count; i++)
            {
                if (string.Compare(this.actionList[i].Name, name, true) == 0)
                {
                    rslt = i;
                    break;
                }
            }

            return rslt;
        }

        /// <summary>
        /// Ids are compared ignoring case, and the first match wins.
        /// </summary>
        public int ActionIndexGetById(string parId)
        {
            int rslt = -1;

            //--- Search action
            for (int i = 0; i < this.actionList.Count; i++)
            {
                if (string.Compare(this.actionList[i].id, parId, true) == 0)
                {
                    rslt = i;
                    break;
                }
            }

            return rslt;
        }
        #endregion

        #region remove
        /// <summary>
        /// Null is ignored. With deleteFromActionMappping false the action leaves only ActionList,
        /// and any mapping that still references it keeps that reference. ActionMappingRemove uses
        /// that form because the mapping that holds the actions is being discarded.
        /// </summary>
        public void ActionRemove(action parAction, bool deleteFromActionMappping)
        {
            if (parAction != null)
            {
                if (deleteFromActionMappping)
                {
                    ActionRemoveFromActionMapping(parAction);
                }
                ActionList.Remove(parAction);
            }
        }

        /// <summary>
        /// am.ActionIndexGet returns a single index, so at most one entry is removed from each
        /// mapping per call.
        /// </summary>
        public void ActionRemoveFromActionMapping(action parAction)
        {
            int i;
            //--- List from Mapping actions
            foreach (ActionMapping am in amList)
            {
                i = am.ActionIndexGet(parAction);
                if (i != -1)
                {
                    am.Actions.RemoveAt(i);
                }
            }
        }
        #endregion

        #region create
        /// <summary>
        /// An empty name is replaced by a generated one, the localized action word plus a counter
        /// such as '&lt;Action&gt; 3'. A name already in ActionList, compared ignoring case, makes
        /// the call add nothing and return null. parAction must not be null, because its Length is
        /// read.
        /// </summary>
        public action ActionAdd(string parAction, CouplerEvent parCouplerEvent)
        {
            action rslt = null;

            if (parAction.Length == 0)
            {
                parAction = NameCreate(DataType.Action, "");
            }

            if (ActionIndexGet(parAction) == -1)
            {
                rslt = new action(parCouplerEvent);
                rslt.Name = parAction;
                ActionList.Add(rslt);
            }

            return rslt;
        }

        /// <summary>
        /// Compared ignoring case; the first mapping with that name wins, and null means none.
        /// </summary>
        public ActionMapping ActionMappingGet(string parName)
        {
            ActionMapping rslt = null;

            foreach (ActionMapping am in amList)
            {
                if (string.Compare(am.Name, parName, true) == 0)
                {
                    rslt = am;
                    break;
                }
            }
            return rslt;
        }


        /// <summary>
        /// Compared ignoring case; the first mapping with that id wins.
        /// </summary>
        public ActionMapping ActionMappingGetById(string parId)
        {
            ActionMapping rslt = null;

            foreach (ActionMapping am in amList)
            {
                if (string.Compare(am.id, parId, true) == 0)
                {
                    rslt = am;
                    break;
                }
            }
            return rslt;
        }

        /// <summary>
        /// Returns the first mapping of parRoom that lists parCoupler by reference. A null parRoom
        /// matches nothing, because am.room must be non-null.
        /// </summary>
        public ActionMapping ActionMappingGet(Room parRoom, Unit parCoupler)
        {
            ActionMapping rslt = null;
            foreach (ActionMapping am in amList)
            {
                if (am.room != null && Object.ReferenceEquals(am.room, parRoom))
                {
                    foreach (UnitInRoomCoupler c in am.Couplers)
                    {
                        if (c.coupler != null && Object.ReferenceEquals(c.coupler, parCoupler))
                        {
                            rslt = am;
                            break;
                        }
                    }
                    if (rslt != null)
                    {
                        break;
                    }
                }
            }
            return rslt;
        }

        /// <summary>
        /// Counts mappings that list the coupler; the inner break counts each mapping once. Light
        /// sensors never increase the count, so they are never flagged as used more than once. The
        /// search stops as soon as the count passes one, and a unit that is not a coupler returns
        /// false.
        /// </summary>
        private bool isCouplerInSeveralActionMappings(Unit parCoupler)
        {
            int cnt = 0;
            if (parCoupler.IsCoupler())
            {
                foreach (ActionMapping am in amList)
                {
                    foreach (UnitInRoomCoupler c in am.Couplers)
                    {
                        if (Object.ReferenceEquals(c.coupler, parCoupler))
                        {
                            if (!c.coupler.IsLightSensor())
                            {
                                cnt++;
                                break;
                            }
                        }
                    }
                    if (cnt > 1)
                    {
                        break;
                    }
                }
            }
            return cnt > 1;
        }

        /// <summary>
        /// Same search as ActionMappingGet(Room, Unit), but it returns the matching coupler entry
        /// instead of its mapping.
        /// </summary>
        public UnitInRoomCoupler ActionMappingCouplerGet(Room parRoom, Unit parCoupler)
        {
            UnitInRoomCoupler rslt = null;
            foreach (ActionMapping am in amList)
            {
                if (am.room != null && Object.ReferenceEquals(am.room, parRoom))
                {
                    foreach (UnitInRoomCoupler c in am.Couplers)
                    {
                        if (c.coupler != null && Object.ReferenceEquals(c.coupler, parCoupler))
                        {
                            rslt = c;
                            break;
                        }
                    }
                    if (rslt != null)
                    {
                        break;
                    }
                }
            }
            return rslt;
        }

        /// <summary>
        /// Returns the index of the first mapping whose name matches, ignoring case, or -1.
        /// NameCheck uses it to test uniqueness.
        /// </summary>
        public int ActionMappingIndexGet(string parName)
        {
            int i;
            int rslt = -1;
            for (i = 0; i < amList.Count; i++)
            {
                if (string.Compare(amList[i].Name, parName, true) == 0)
                {
                    rslt = i;
                    break;
                }
            }
            return rslt;
        }

        /// <summary>
        /// Renames only when no mapping already has the new name, compared ignoring case. For
        /// example, renaming 'Hall' to 'HALL' finds 'Hall' as an existing new name and does
        /// nothing. A missing old name also does nothing.
        /// </summary>
        public void ActionMappingNameChange(string parOldName, string parNewName)
        {
            //--- Check if new name already exist
            ActionMapping f = ActionMappingGet(parNewName);

            if (f == null) // nope
            {
                //--- search for existing name
                f = ActionMappingGet(parOldName);
                if (f != null)
                {
                    f.Name = parNewName;
                }
            }
        }
        #endregion

        #region functions
        /// <summary>
        /// Empties every data list and the name and sets cfgType. The settings fields, levelUnit,
        /// DaliRes and the derived per-port lists keep their values until CalcDaliResource or a
        /// loader changes them. A failure while logging is discarded so that clearing always goes
        /// on.
        /// </summary>
        public void Clear(ConfigType parCfgType)
        {
            try
            {
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Reset configuration", string.Empty);
            }
            catch { }
            name = string.Empty;
            cfgType = parCfgType;

            this.ActionList.Clear();
            this.amList.Clear();
            this.GroupList.Clear();
            this.roomList.Clear();
            this.sirList.Clear();
            this.unitList.Clear();
            this.condList.Clear();
            this.bralatixData.Clear();
        }

        /// <summary>
        /// Only CalcDaliResource calls it, at the start of each recalculation. If DaliRes.Init or
        /// one of the clears throws, the clears after it are skipped without any report.
        /// </summary>
        private void Reset()
        {
            try
            {
                DaliRes.Init();
                usedRegulationList.Clear();
                usedPirList.Clear();
                usedTimerList.Clear();

                for (int i = 0; i < Common.Const.Port_Amount; i++)
                {
                    regSensorLst[i].Clear();
                    pirFunctionLst[i].Clear();
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds, from the current lists, everything derived from them: per-unit flags, per-port
        /// DALI resource counts, DALI groups and scenes, and the regulation, PIR and timer lists.
        /// It has to run after edits and before those values are read; DataCheckActionMapping calls
        /// it first. The order is Reset, then the reset and count of each unit, then the ballast
        /// lists, groups and scenes of each mapping, then the special functions, then the managers'
        /// Calculate calls and the totals row.
        /// </summary>
        public void CalcDaliResource()
        {
            int i;
            int j = 0;
            List<SyrovioProjectError> errLst = new List<SyrovioProjectError>();
            List<Unit> CoupEvtUsageList = new List<Unit>();
            Regulation regSettings = null;
            bool pirSettings = false;
            Usedballasts ub = null;
            Usedballasts ubWithoutChannel = null;
            List<CouplerEvent> usedCouplerEvents = null;

            bool valid = false;
            bool valid2 = false;
            int validEventsMask = 0;
            bool pirInOtherGroup = false;
            List<CouplerEventBallastList> used = new List<CouplerEventBallastList>();
            List<CouplerEventBallastList> usedWarnings = new List<CouplerEventBallastList>();
            Reset();

            //--- Search used Ballasts and Couplers
            foreach (Unit u in this.UnitList.Units)
            {
                // These per-unit fields are zeroed because the later steps only add to them:
                // LongTimeRunningBy, the event masks and the Bralatix event lists.
                u.group = 0;
                u.LongTimeRunningBy.Clear();
                u.FctToBeStopped.Clear();
                u.UsedBralatixEventLists.Clear();
                u.validEventsMask = 0;
                u.TimerFunction = string.Empty;
                u.usedMultiple = false;
                if (u.IsCoupler())
                {
                    // usedMultiple is recomputed for every unit: couplers by the mappings that
                    // list them, ballasts by the groups that contain them, and any other unit
                    // stays false.
                    u.usedMultiple = this.isCouplerInSeveralActionMappings(u);
                }

                if (u.IsBallast())
                {
                    u.usedMultiple = this.isBallastInSeveralGroups(u);
                }

                // Only addressed units count toward bus resources. Timers, KNX units and LAN
                // inputs and outputs never count.
                if (u.hasValidAddress() && !u.IsTimer() && !u.IsKnxDevice() && !u.IsLanOutput() && !u.IsLanInput())
                {
                    // Units in any other state add nothing. A coupler or gateway adds one coupler
                    // unless IsChannel is set, a ballast adds one lamp, and every unit counted
                    // here adds its current. For example, an enabled ballast on port 1 with
                    // current 2 adds Lamp 1 and Current 2 to lstRes[1].
                    switch (u.GetState())
                    {
                        case Unit.unitState.Enabled:
                        case Unit.unitState.InvalidLabelAssignment:
                        case Unit.unitState.Failure:
                        case Unit.unitState.InvalidFirmwareVersion:
                            if (u.IsCoupler() || u.IsGateway())
                            {
                                 if (u.IsChannel == false)
                                 {
                                    DaliRes.lstRes[u.Port].AddValue(1, DaliResourceState.ValueType.Coupler);
                                 }
                            }
                            else if (u.IsBallast())
                            {
                                DaliRes.lstRes[u.Port].AddValue(1, DaliResourceState.ValueType.Lamp);
                            }
                            DaliRes.lstRes[u.Port].AddValue(u.current, DaliResourceState.ValueType.Current);
                            break;
                    }
                }
            }

            // GroupV2 needs all groups registered before GetUsage and GetUsageSplitted are asked
            // about single mappings further down.
            if (Usedballasts.BralatixCreation == Usedballasts.GenerationType.GroupV2)
            {
                this.DaliRes.GroupManagerV2.AddGroups(this);
            }

            //--- Search used Groups
            foreach (ActionMapping am in AmList)
            {
                ub = null;
                ubWithoutChannel = new Usedballasts();
                regSettings = null;
                pirSettings = false;
                CoupEvtUsageList.Clear();

                // Mappings that isUsed rejects add nothing to groups, scenes, masks or the
                // special-function lists.
                if (am.isUsed(this))
                {
                    usedCouplerEvents = am.GetUsedEvents(this);
                    // regSettings ends non-null when the action of any event in use is regulated.
                    // It is the mapping's own RegulationSettings object, not a copy.
                    foreach (UnitInRoomAction a in am.Actions)
                    {
                        if (usedCouplerEvents.Contains(a.coupEvent))
                        {
                            if (a.usedAction != null)
                            {
                                if (a.usedAction.isRegulated(a.coupEvent))
                                {
                                    regSettings = am.RegulationSettings;
                                }
                            }
                        }
                    }

                    foreach (UnitInRoomCoupler c in am.Couplers)
                    {
                        if (c.coupler != null)
                        {
                            if (c.coupler.GetState() == Unit.unitState.Enabled || c.coupler.GetState() == Unit.unitState.Failure)
                            {
                                CoupEvtUsageList.Add(c.coupler);
                            }
                        }
                    }

                    pirSettings = am.isPirUsed(this);

                    // Ballasts are collected only when at least one coupler is Enabled or in
                    // Failure, so a mapping whose couplers are all disabled registers an empty
                    // ballast list.
                    if (CoupEvtUsageList.Count != 0)
                    {
                        foreach (UnitInRoomGroup gr in am.Groups)
                        {
                            if (gr.grp != null)
                            {
                                foreach (Unit uu in gr.grp.Ballasts)
                                {
                                    ubWithoutChannel.AddBallast(uu);
                                }
                            }
                        }
                    }
                    ubWithoutChannel.pir = pirSettings;
                    ubWithoutChannel.regSettings = regSettings;

                    // addUsedBallastList returns the ballast list this mapping is to use, and it
                    // is stored as am.ub. When it returns null, the LongTimeRunningBy and group
                    // steps are skipped.
                    ub = DaliRes.addUsedBallastList(ubWithoutChannel);

                    if (ub != null)
                    {
                        am.ub = ub;

                        //--- Ballasts with cmd for addressing
                        for (i = 0; i < Common.Const.Port_Amount; i++)
                        {
                            List<Unit> ballastList = ub.GetUsedBallastsList(i);
                            foreach (Unit u in ballastList)
                            {
                                // For a regulated mapping, every ballast of its list on every port
                                // records the mapping once in LongTimeRunningBy.
                                if (regSettings != null)
                                {
                                    if (!u.LongTimeRunningBy.Contains(am))
                                    {
                                        u.LongTimeRunningBy.Add(am);
                                    }
                                }
                            }
                        }
                        // BralatixCreation is static on Usedballasts, so every function in one run uses
                        // the same group strategy.
                        switch (Usedballasts.BralatixCreation)
                        {
                            case Usedballasts.GenerationType.GroupV1:
                                ub.DaliGroup = DaliRes.GroupManagerV1.AddGroup(ub);
                                break;
                            case Usedballasts.GenerationType.GroupV2:
                                ub.BallastsUsage = DaliRes.GroupManagerV2.GetUsage(am);
                                ub.BallastsUsageSplitted = DaliRes.GroupManagerV2.GetUsageSplitted(am);
                                break;
                        }
                    }

                    //--- Calculate scenes
                    am.ValidEvents.Clear();
                    // An event becomes valid only when it is in use and its action's isValid
                    // returns Valid. For those actions, every item has its DALI scene reset and
                    // then requested again from SceneManager for this mapping's ballast list.
                    foreach (UnitInRoomAction a in am.Actions)
                    {
                        if (usedCouplerEvents.Contains(a.coupEvent))
                        {
                            if (a.usedAction != null)
                            {
                                if (a.usedAction.isValid(errLst, a.coupEvent, ref valid, null, ref valid2, ref pirInOtherGroup, ref validEventsMask, this, am, used, usedWarnings, null) == action.ActionState.Valid)
                                {
                                    descriptionEvent ev = Global.data.Descr.GetEvent(a.coupEvent);
                                    if (ev != null)
                                    {
                                        am.ValidEvents.Add(ev);
                                    }
                                    for (j = 0; j < a.usedAction.items.Count; j++)
                                    {
                                        a.usedAction.items[j].ResetDaliScene();
                                        if (a.usedAction.items[j].isOn() && a.usedAction.items[j].ItemActionType == action.ActionId.GotoScene || a.usedAction.items[j].ItemAction == action.ActionId.StoreScene)
                                        {
                                            if (a.usedAction.items[j].SceneGoto != null)
                                            {
                                                a.usedAction.items[j].DaliSceneGoto = DaliRes.SceneManager.AddScene(ub, a.usedAction.items[j].SceneGoto.id);
                                            }
                                        }

                                        if (a.usedAction.items[j].isOn() && a.usedAction.items[j].ItemActionType == action.ActionId.SceneStepping)
                                        {
                                            // Stepping scenes fill DaliSceneList in order and stop
                                            // at the first empty slot, so an entry after a null
                                            // slot is not registered.
                                            for (int ii = 0; ii < a.usedAction.items[j].SceneList.GetLength(0); ii++)
                                            {
                                                if (a.usedAction.items[j].SceneList[ii] == null) break;
                                                a.usedAction.items[j].DaliSceneList[ii] = DaliRes.SceneManager.AddScene(ub, a.usedAction.items[j].SceneList[ii].id);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Button couplers that are Enabled or in Failure combine the feature masks of
                    // the mapping's valid events with bitwise OR. For example, masks 0x1 and 0x4
                    // add 0x5 to whatever mask the button already got from earlier mappings in
                    // this run.
                    foreach (UnitInRoomCoupler c in am.Couplers)
                    {
                        if (c.coupler != null)
                        {
                            if (c.coupler.GetState() == Unit.unitState.Enabled || c.coupler.GetState() == Unit.unitState.Failure)
                            {
                                if (c.coupler.IsButton())
                                {
                                    foreach (descriptionEvent d in am.ValidEvents)
                                    {
                                        c.coupler.validEventsMask |= d.featureMask;
                                    }
                                }
                            }
                        }
                    }

                    //--- Calculating used special functions 
                    if (am.ub != null)
                    {
                        // Regulation and PIR use are recorded once per mapping with a ballast
                        // list, together with the type of sensor that claims the groups.
                        bool reg = false;
                        bool pir = false;
                        if (am.isRegulated(this))
                        {
                            usedRegulationList.Add(am, DataType.BrightnessSensor);
                            reg = true;
                        }

                        if (am.isPirUsed(this))
                        {
                            usedPirList.Add(am, DataType.PirSensor);
                            pir = true;
                        }

                        foreach (UnitInRoomCoupler i1 in am.Couplers)
                        {
                            if (i1.coupler != null)
                            {
                                if (i1.coupler.state == Unit.unitState.Enabled || i1.coupler.state == Unit.unitState.Failure)
                                {
                                    if (i1.coupler.hasValidAddress())
                                    {
                                        // A sensor counts once on its own port, however many
                                        // mappings use it, and only addressed couplers count.
                                        if (pir && i1.coupler.IsPir() && !pirFunctionLst[i1.coupler.Port].Contains(i1.coupler))
                                        {
                                            pirFunctionLst[i1.coupler.Port].Add(i1.coupler);
                                        }
                                        if (reg && i1.coupler.IsLightSensor() && !regSensorLst[i1.coupler.Port].Contains(i1.coupler))
                                        {
                                            regSensorLst[i1.coupler.Port].Add(i1.coupler);
                                        }
                                    }

                                    // Timers are checked whether or not they have an address. A
                                    // timer joins usedTimerList only when the mapping has a Timer
                                    // action and that action validates.
                                    if (i1.coupler.IsTimer())
                                    {
                                        int timerFidx = 0;
                                        timerFidx = am.ActionEventIndexGet(CouplerEvent.Timer);
                                        if (timerFidx != -1)
                                        {
                                            if (am.Actions[timerFidx].usedAction.isValid(errLst, CouplerEvent.Timer, ref valid, null, ref valid2, ref pirInOtherGroup, ref validEventsMask, this, am, null, null, null) == action.ActionState.Valid)
                                            {
                                                usedTimerList.Add(am, DataType.Timer, i1.coupler);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Index Port_Amount, one past the last port, is the totals row. Its used values are
            // cleared here and then rebuilt below by adding up the ports.
            int k = Common.Const.Port_Amount;
            DaliRes.lstRes[k].ClearValue(DaliResourceState.ValueType.Lamp, DaliResourceStateValue.ValueMode.Used);
            DaliRes.lstRes[k].ClearValue(DaliResourceState.ValueType.Coupler, DaliResourceStateValue.ValueMode.Used);
            DaliRes.lstRes[k].ClearValue(DaliResourceState.ValueType.Group, DaliResourceStateValue.ValueMode.Used);
            DaliRes.lstRes[k].ClearValue(DaliResourceState.ValueType.Scene, DaliResourceStateValue.ValueMode.Used);
            DaliRes.lstRes[k].ClearValue(DaliResourceState.ValueType.Current, DaliResourceStateValue.ValueMode.Used);
            DaliRes.lstRes[k].ClearValue(DaliResourceState.ValueType.LightSensorInRegulation, DaliResourceStateValue.ValueMode.Used);
            DaliRes.lstRes[k].ClearValue(DaliResourceState.ValueType.PirInFunction, DaliResourceStateValue.ValueMode.Used);

            // The group strategy is read again from the static setting, so it matches the one used
            // in the per-mapping loop above unless it changes in between.
            switch (Usedballasts.BralatixCreation)
            {
                case Usedballasts.GenerationType.GroupV1:
                    daliRes.GroupManagerV1.Calculate(this);
                    break;
                case Usedballasts.GenerationType.GroupV2:
                    daliRes.GroupManagerV2.Calculate(this);
                    break;
            }
            daliRes.SceneManager.Calculate(this);
            usedRegulationList.Calculate();
            usedPirList.Calculate();
            usedTimerList.Calculate();

            // Each port's sensor counts are set from the lists built above, and then every used
            // value of the port is added into the totals row, the sensor counts included. For
            // example, ports with 3 and 5 lamps in use give 8 lamps in lstRes[k].
            for (int m = 0; m < Common.Const.Port_Amount; m++)
            {
                DaliRes.lstRes[m].SetValue(regSensorLst[m].Count, DaliResourceState.ValueType.LightSensorInRegulation, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[m].SetValue(pirFunctionLst[m].Count, DaliResourceState.ValueType.PirInFunction, DaliResourceStateValue.ValueMode.Used);

                object o = DaliRes.lstRes[m].GetValue(DaliResourceState.ValueType.Coupler, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[k].AddValue(o, DaliResourceState.ValueType.Coupler);

                o = DaliRes.lstRes[m].GetValue(DaliResourceState.ValueType.Current, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[k].AddValue(o, DaliResourceState.ValueType.Current);

                o = DaliRes.lstRes[m].GetValue(DaliResourceState.ValueType.Group, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[k].AddValue(o, DaliResourceState.ValueType.Group);

                o = DaliRes.lstRes[m].GetValue(DaliResourceState.ValueType.Lamp, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[k].AddValue(o, DaliResourceState.ValueType.Lamp);

                o = DaliRes.lstRes[m].GetValue(DaliResourceState.ValueType.LightSensorInRegulation, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[k].AddValue(o, DaliResourceState.ValueType.LightSensorInRegulation);

                o = DaliRes.lstRes[m].GetValue(DaliResourceState.ValueType.PirInFunction, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[k].AddValue(o, DaliResourceState.ValueType.PirInFunction);

                o = DaliRes.lstRes[m].GetValue(DaliResourceState.ValueType.Scene, DaliResourceStateValue.ValueMode.Used);
                DaliRes.lstRes[k].AddValue(o, DaliResourceState.ValueType.Scene);
            }
        }
        #endregion

        #region Communication
        /// <summary>
        /// Sends the text unchanged through the unit's adapter. Nothing happens when there is no
        /// unit or no adapter.
        /// </summary>
        public void SendProfessionalCmd(DaliUnit_Base connectedUnit, string parCmd)
        {
            if (connectedUnit != null)
            {
                if (connectedUnit.adapter != null)
                {
                    connectedUnit.adapter.SendTextMessage(parCmd);
                }
            }
        }

        /// <summary>
        /// Uses a fresh BralatixData, not this configuration's. Exceptions are discarded.
        /// </summary>
        public void ProfessionalEnable(DaliUnit_Base connectedUnit)
        {
            try
            {
                Bralatix.BralatixData bralatix = new Bralatix.BralatixData();

                if (bralatix != null)
                {
                    if (connectedUnit != null)
                    {
                        if (connectedUnit.adapter != null)
                        {
                            // ReadAndStart gets the connected adapter and null. Nothing is sent
                            // when the unit or its adapter is missing.
                            bralatix.ReadAndStart(connectedUnit.adapter, null);
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        #region common

        /// <summary>
        /// With a second base name, it first tries 'base base2' alone and then adds the counter
        /// directly after it. For example, base 'Lamp', base2 '@ Room 3' and parCnt 2 try 'Lamp @
        /// Room 3', then 'Lamp @ Room 32', then 'Lamp @ Room 33'. Without a second base name it
        /// builds 'base &lt;Copy2&gt;#' and always adds the counter: 'Lamp &lt;Copy2&gt;#2', then
        /// '#3'. A parCnt of -1 starts at 1, and the loop runs until NameCheck accepts the name for
        /// parType.
        /// </summary>
        public string NameCopyCreate(DataType parType, string parBaseName, string parBaseName2, int parCnt)
        {
            string rslt = string.Empty;
            string suggest = string.Empty;
            bool ok = false;
            int cnt = parCnt == -1 ? 1 : parCnt;    

            suggest += parBaseName;
            if (parBaseName2 != null && parBaseName2.Length != 0)
            {
                suggest += " ";
                suggest += parBaseName2;

                rslt = suggest;
                ok = NameCheck(ref rslt, parType).Length == 0;
            }
            else
            {
                suggest += " ";
                suggest += Common.Resource.GetString("IDS_Copy2");
                suggest += "#";
                ok = false;
            }
            
            
            while (!ok)
            {
                rslt = suggest;
                rslt += cnt.ToString();
                ok = NameCheck(ref rslt, parType).Length == 0;
                cnt++;
            }
            return rslt;
        }

        /// <summary>
        /// Forwards to the full overload with port -1, an empty number format and checking on. For
        /// example, DataType.Room gives '&lt;Room&gt; 1', or '&lt;Room&gt; 2' when the first is
        /// taken.
        /// </summary>
        public string NameCreate(DataType parType, string parPreFix)
        {
            string rslt = string.Empty;
            return NameCreate(parType, -1, "", parPreFix, true, null);
        }

        /// <summary>
        /// Returns empty when parFormat is null. The counter i starts at 1. With parDefault 'Desk'
        /// and format '{0}' the names tried are 'Desk', 'Desk-02', 'Desk-03'; with an empty default
        /// they are '01', '02'. A candidate is rejected when NameCheck fails or when parNameLst
        /// holds it, compared ignoring case.
        /// </summary>
        public string NameCreate(DataType parType, string parFormat, string parDefault, bool parCheck, List<string> parNameLst)
        {
            string rslt = string.Empty;
            int i = 1;
            bool ok;
            string suggest=string.Empty;
            ok = false;

            if (parFormat != null)
            {

                while (!ok)
                {
                    suggest = parDefault;
                    if (suggest.Length == 0 || i > 1)
                    {
                        if (suggest.Length > 0)
                        {
                            suggest += "-";
                        }
                        suggest += i.ToString("00");
                    }
                    rslt = string.Format(parFormat, suggest);
                    ok = NameCheck(ref rslt, parType).Length == 0;
                    if (ok && parNameLst != null)
                    {
                        foreach (string s in parNameLst)
                        {
                            if (string.Compare(s, rslt, true) == 0)
                            {
                                ok = false;
                                break;
                            }
                        }
                    }
                    i++;
                }
            }
            return rslt;
        }

		/// <summary>
		/// Builds prefix, type word, a space and the counter formatted with parFormat. Unit types
		/// use the unit type name and add the port name unless parInt1 is Port_Invalid, and an
		/// empty word falls back to IDS_Unknown. Without parCheck the first candidate, numbered 1,
		/// is returned unchecked. For example, DataType.Group with format '00' gives '&lt;Group&gt;
		/// 01', then '&lt;Group&gt; 02' when that is taken.
		/// </summary>
		public string NameCreate(DataType parType, int parInt1, string parFormat, string parPreFix, bool parCheck, List<string> parNameLst)
        {
            string rslt = string.Empty;
            string s;
		    bool ok = false;
            int i = 1;

            switch (parType)
            {
                case DataType.Copy:
                    s = " (";
                    s += Common.Resource.GetString("IDS_Copy2");
                    s += ")";
                    break;
                case DataType.Room:
                    s = Common.Resource.GetString("IDS_Room");
                    break;
                case DataType.ActionMapping:
                    s = Common.Resource.GetString("IDS_Function");
                    break;
                case DataType.Group:
                    s = Common.Resource.GetString("IDS_Group");
                    break;
                case DataType.Action:
                    s = Common.Resource.GetString("IDS_Action");
                    break;
                case DataType.Scene:
                    s = Common.Resource.GetString("IDS_Scene");
                    break;
                default:
                    s = string.Empty;
                    if (Unit.IsUnit(parType))
                    {
                        s += Unit.UnitTypeName(parType);
                        if (parInt1 != Common.Const.Port_Invalid)
                        {
                            s +=  " " + Unit.PortName(parInt1);
                        }
                    }
                    break;
            }

            if (s.Length == 0)
            {
                s = Common.Resource.GetString("IDS_Unknown");
            }

            if (!parCheck)
            {
                rslt = parPreFix;
                rslt += s;
                rslt += " " + i.ToString(parFormat);
            }
            else
            {
                while (!ok)
                {
                    rslt = parPreFix;
                    rslt += s;
                    rslt += " " + i.ToString(parFormat);
                    ok = NameCheck(ref rslt, parType).Length == 0;
                    if (ok && parNameLst != null)
                    {
                        foreach (string n in parNameLst)
                        {
                            if (string.Compare(n, rslt, true) == 0)
                            {
                                ok = false;
                                break;
                            }
                        }
                    }
                    i++;
                }
            }
            return rslt;
        }

        /// <summary>
        /// Trims parName through the ref parameter, so the caller's variable holds the trimmed name
        /// afterwards. It returns empty when the name is free, and otherwise the localized message
        /// followed by ' (name)'. Rooms, mappings and groups are compared ignoring case, scenes are
        /// compared exactly, and every other type must be free among both actions and units.
        /// </summary>
        public string NameCheck(ref string parName, DataType parType)
        {
            string rslt = string.Empty;
            string s1 = string.Empty;

            parName = parName.Trim();
            if (parName == "")
            {
                s1 = "IDS_NameInvalid";
            }

            if (s1.Length == 0)
            {
                switch (parType)
                {
                    case DataType.Room:
                        if (RoomIndexGet(parName) != -1)
                        {
                            s1 = "IDS_NameAlreadyExists";
                        }
                        break;
                    case DataType.ActionMapping:
                        if (ActionMappingIndexGet(parName) != -1)
                        {
                            s1 = "IDS_NameAlreadyExists";
                        }
                        break;
                    case DataType.Group:
                        if (GroupIndexGet(parName) != -1)
                        {
                            s1 = "IDS_NameAlreadyExists";
                        }
                        break;
                    case DataType.Scene:
                        if (SceneGetByName(parName) != null)
                        {
                            s1 = "IDS_NameAlreadyExists";
                        }
                        break;
                    default:
                        if (ActionIndexGet(parName) != -1)
                        {
                            s1 = "IDS_NameAlreadyExists";
                        }

                        if (UnitIndexGet(parName) != -1)
                        {
                            s1 = "IDS_NameAlreadyExists";
                        }
                        break;
                }
            }

            if (s1.Length != 0)
            {
                rslt = Common.Resource.GetString(s1);
                if (parName.Length != 0)
                {
                    rslt += " (" + parName + ")";
                }
            }

            return rslt;
        }

        /// <summary>
        /// Ids are compared ignoring case, and null means no condition matches.
        /// </summary>
        public Condition ConditionGetById(string parId)
        {
            Condition rslt = null;
            foreach (Condition cnd in condList)
            {
                if (string.Compare(cnd.Id, parId, true) == 0)
                {
                    rslt = cnd;
                    break;
                }
            }
            return rslt;
        }
        #endregion

        #region room

        /// <summary>
        /// Makes parCnt copies of a room together with its subrooms; each pass uses its number cnt
        /// for naming. For each pass and room, dictionaries map every original to its copy: placed
        /// units, group ballasts and mapping couplers, then the room's scenes, groups, mappings,
        /// actions and conditions. The copies are filled in dependency order so that later steps
        /// can look up earlier copies. Returns every new room, subrooms included.
        /// </summary>
        public List<Room> RoomCopy(Room parRoom2Copy, int parCnt, Configuration parConfig)
        {
            Room r = null;
            List<Room> lstResult = new List<Room>();
            string s;
            var cRoom = new Dictionary<Room, Room>();
            var cUnitsInRoom = new Dictionary<Unit, Unit>();
            var cBallasts = new Dictionary<Unit, Unit>();
            var cActionMapping = new Dictionary<ActionMapping, ActionMapping>();
            var cAction = new Dictionary<action, action>();
            var cScenes = new Dictionary<SceneInRoom, SceneInRoom>();
            var cGroups = new Dictionary<Group, Group>();
            var cCond = new Dictionary<Condition, Condition>();

            int cnt = 1;
            List<Room> lstRooms = new List<Room>();

            string nameInfo = string.Empty;

            if (parRoom2Copy != null)
            {
                lstRooms.Add(parRoom2Copy);
                foreach (Room r1 in parRoom2Copy.condRoomLst)
                {
                    lstRooms.Add(r1);
                }
            }

            // Zero or a negative count becomes one copy.
            parCnt = parCnt <= 0 ? 1 : parCnt;

            for (cnt = 1; cnt <= parCnt; cnt++)
            {
                // cRoom and cBallasts last for a whole pass, so parent links and shared switch
                // couplers cover every room of that pass. The other maps start empty for each
                // room.
                cRoom.Clear();
                cBallasts.Clear();
                foreach (Room parRoom in lstRooms)
                {
                    cUnitsInRoom.Clear();
                    cActionMapping.Clear();
                    cAction.Clear();
                    cScenes.Clear();
                    cGroups.Clear();
                    cCond.Clear();

                    // The room name comes from NameCopyCreate with no second base name, such as
                    // 'Office <Copy2>#2'. nameInfo, '@ ' plus that new name, becomes the suffix of
                    // every object copied into this room.
                    s = NameCopyCreate(DataType.Room, parRoom.Name, "", cnt);
                    r = this.RoomAdd(s, null, "");
                    nameInfo = "@ " + s;
                    if (r != null)
                    {
                        if (!cRoom.ContainsKey(parRoom))
                        {
                            cRoom.Add(parRoom, r);
                        }

                        r.picture = parRoom.picture;
                        #region CondList

                        // The room's own condition is always mapped. Each mapping's cond is added
                        // below, and these are the conditions whose switch couplers get copies.
                        if (!cCond.ContainsKey(parRoom.roomCondition))
                        {
                            cCond.Add(parRoom.roomCondition, new Condition());
                        }

                        #endregion
                        #region add Units in Room
                        foreach (RoomUnit ru in parRoom.Units)
                        {
                            if (!cUnitsInRoom.ContainsKey(ru.unit))
                            {
                                cUnitsInRoom.Add(ru.unit, new Unit());
                            }
                        }
                        #endregion
                        #region add SceneInRoom
                        foreach (SceneInRoom actRoom in this.sirList)
                        {
                            if (Object.ReferenceEquals(actRoom.room, parRoom))
                            {
                                if (!cScenes.ContainsKey(actRoom))
                                {
                                    cScenes.Add(actRoom, new SceneInRoom());
                                }
                            }
                        }
                        #endregion
                        #region add Groups
                        foreach (Group gp in this.GroupList)
                        {
                            if (Object.ReferenceEquals(gp.room, parRoom))
                            {
                                if (!cGroups.ContainsKey(gp))
                                {
                                    cGroups.Add(gp, new Group());

                                    foreach (Unit u in gp.Ballasts)
                                    {
                                        if (!cUnitsInRoom.ContainsKey(u))
                                        {
                                            cUnitsInRoom.Add(u, new Unit());
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region Actionmapping

                        foreach (ActionMapping am in this.AmList)
                        {
                            if (Object.ReferenceEquals(am.room, parRoom))
                            {
                                #region Add ActionMapping
                                if (!cActionMapping.ContainsKey(am))
                                {
                                    cActionMapping.Add(am, new ActionMapping());
                                }
                                #endregion
                                #region add Condition
                                if (!cCond.ContainsKey(am.cond))
                                {
                                    cCond.Add(am.cond, new Condition());
                                }
                                #endregion
                                #region Add Unit in Room
                                foreach (UnitInRoomCoupler uir in am.Couplers)
                                {
                                    if (!cUnitsInRoom.ContainsKey(uir.coupler))
                                    {
                                        cUnitsInRoom.Add(uir.coupler, new Unit());
                                    }
                                }
                                #endregion
                                #region Add Action
                                foreach (UnitInRoomAction a in am.Actions)
                                {
                                    if (a.usedAction != null)
                                    {
                                        if (!cAction.ContainsKey(a.usedAction))
                                        {
                                            action copyAction = new action(a.usedAction.CoupEvent);
                                            cAction.Add(a.usedAction, copyAction);
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region create copy of a condition switch
                        // Every switch coupler of a mapped condition gets one copy per pass, named
                        // with nameInfo. When only a single subroom is copied, the original
                        // coupler is mapped to itself and stays shared.
                        foreach (KeyValuePair<Condition, Condition> kvpCond in cCond)
                        {
                            foreach (ConditionItem ci in kvpCond.Key.condItems)
                            {
                                if (ci.Type == ConditionItem.ConditionType.Switch && ci.Coupler != null)
                                {
                                    if (!cBallasts.ContainsKey(ci.Coupler))
                                    {
                                        Unit u = new Unit();


                                        if (lstRooms.Count == 1 && parRoom.condParent != null)
                                        {
                                            // wird in einer einzigen Base Raum keine Kopie gemacht
                                            u = ci.Coupler;
                                        }
                                        else
                                        {
                                            u.Name = this.NameCopyCreate(ci.Coupler.type, ci.Coupler.Name, nameInfo, cnt);
                                        }
                                        cBallasts.Add(ci.Coupler, u);
                                    }
                                }
                            }
                        }

                        #endregion
                        #region create copy of ballast
                        // Switch coupler mappings replace any entry that came from placements, so
                        // every reference to such a coupler leads to the same copy.
                        foreach (KeyValuePair<Unit, Unit> kvp in cBallasts)
                        {
                            if (cUnitsInRoom.ContainsKey(kvp.Key))
                            {
                                cUnitsInRoom.Remove(kvp.Key);
                            }
                            cUnitsInRoom.Add(kvp.Key, kvp.Value);
                        }

                        // A copy is filled from its original and left without an assignment
                        // (Address and Port -1) only when parConfig has no unit with the copy's
                        // id. A shared original coupler is found by its id and left as it is. A
                        // copy joins UnitList only if that exact object is not in it yet.
                        foreach (KeyValuePair<Unit, Unit> kvp in cUnitsInRoom)
                        {
                            if (kvp.Key != null)
                            {
                                if (parConfig.UnitGetById(kvp.Value.id) == null)
                                {
                                    kvp.Value.Set(kvp.Key);
                                    kvp.Value.Address = -1;
                                    kvp.Value.Port = -1;
                                    if (cBallasts.ContainsKey(kvp.Key) == false)
                                    {
                                        kvp.Value.Name = this.NameCopyCreate(kvp.Key.type, kvp.Key.Name, nameInfo, cnt); ;
                                    }


                                    if (this.UnitIndexGet(kvp.Value) == -1)
                                    {
                                        this.UnitList.Units.Add(kvp.Value);
                                    }
                                }
                            }
                        }



                        // Placements are copied with the original position and size, but only for
                        // units that have a copy.
                        foreach (RoomUnit ru in parRoom.Units)
                        {
                            if (ru.unit != null)
                            {
                                if (cUnitsInRoom.ContainsKey(ru.unit))
                                {
                                    this.UnitAdd2Room(cUnitsInRoom[ru.unit], r, ru.pos.X, ru.pos.Y, ru.pos.Width, ru.pos.Height);
                                }
                            }
                        }

                        #endregion
                        #region create copy of group
                        // Group copies are named with nameInfo, put in the new room and given the
                        // copies of the original ballasts; a ballast without a copy is left out.
                        foreach (KeyValuePair<Group, Group> kvp in cGroups)
                        {
                            kvp.Value.Name = this.NameCopyCreate(DataType.Group, kvp.Key.Name, nameInfo, cnt);
                            kvp.Value.room = r;

                            foreach (Unit u in kvp.Key.Ballasts)
                            {
                                if (cUnitsInRoom.ContainsKey(u))
                                {
                                    kvp.Value.Ballasts.Add(cUnitsInRoom[u]);
                                }
                            }
                            this.GroupList.Add(kvp.Value);
                        }

                        #endregion
                        #region create copy of sceneinroom
                        // Scene copies keep a level only for units that have a copy, and each
                        // SceneData is copied rather than shared.
                        foreach (KeyValuePair<SceneInRoom, SceneInRoom> kvp in cScenes)
                        {
                            kvp.Value.Name = this.NameCopyCreate(DataType.Scene, kvp.Key.Name, nameInfo, cnt);
                            kvp.Value.room = r;
                            foreach (KeyValuePair<Unit, SceneData> kvpSd in kvp.Key.levels)
                            {
                                if (cUnitsInRoom.ContainsKey(kvpSd.Key))
                                {
                                    SceneData s1 = new SceneData(kvpSd.Value);
                                    kvp.Value.levels.Add(cUnitsInRoom[kvpSd.Key], s1);
                                }
                            }
                            this.sirList.Add(kvp.Value);
                        }

                        #endregion
                        #region create copy of action
                        // Action copies take the original's settings and then get freshly built
                        // items. ReferenceBallast and scene slots point to copies where copies
                        // exist and otherwise keep the original reference.
                        foreach (KeyValuePair<action, action> kvp in cAction)
                        {
                            kvp.Value.Name = this.NameCopyCreate(DataType.Action, kvp.Key.Name, nameInfo, cnt);
                            kvp.Value.Set(kvp.Key);
                            kvp.Value.Items.Clear();
                            foreach (ActionItem ai in kvp.Key.Items)
                            {
                                ActionItem ai1 = new ActionItem();
                                ai1.Set(ai);
                                if (ai.ReferenceBallast != null)
                                {
                                    if (cUnitsInRoom.ContainsKey(ai.ReferenceBallast))
                                    {
                                        ai1.ReferenceBallast = cUnitsInRoom[ai.ReferenceBallast];
                                    }
                                }
                                for (int ii = 0; ii < ai.SceneList.GetLength(0); ii++)
                                {
                                    if (ai.SceneList[ii] != null)
                                    {
                                        if (cScenes.ContainsKey(ai.SceneList[ii]))
                                        {
                                            ai1.SceneList[ii] = cScenes[ai.SceneList[ii]];
                                        }
                                    }
                                }
                                kvp.Value.Items.Add(ai1);
                            }
                            this.actionList.Add(kvp.Value);
                        }
                        #endregion
                        #region create copy of condition
                        // Conditions are filled after units are copied, so switch coupler items
                        // can be pointed at the coupler copies.
                        foreach (KeyValuePair<Condition, Condition> kvp in cCond)
                        {
                            kvp.Value.Set(kvp.Key);
                            foreach (ConditionItem ci in kvp.Key.CondItems)
                            {
                                ConditionItem ci1 = new ConditionItem();

                                ci1.Set(ci);
                                if (ci.Coupler != null)
                                {
                                    if (cUnitsInRoom.ContainsKey(ci.Coupler))
                                    {
                                        ci1.Coupler = cUnitsInRoom[ci.Coupler];
                                    }
                                }
                                kvp.Value.CondItems.Add(ci1);
                            }
                            this.condList.Add(kvp.Value);
                        }
                        #endregion
                        #region create copy of Actionmapping
                        // A new ActionMapping's own cond is taken out of condList before the
                        // mapped copy replaces it, so only conditions that are in use stay listed.
                        // Couplers, light sensors, the reference ballast, groups and actions are
                        // carried over only where a copy exists.
                        foreach (KeyValuePair<ActionMapping, ActionMapping> kvp in cActionMapping)
                        {
                            kvp.Value.Name = this.NameCopyCreate(DataType.ActionMapping, kvp.Key.Name, nameInfo, cnt);
                            kvp.Value.room = r;
                            if (kvp.Key.cond != null)
                            {
                                if (cCond.ContainsKey(kvp.Key.cond))
                                {
                                    condList.Remove(kvp.Value.cond);
                                    kvp.Value.cond = cCond[kvp.Key.cond];
                                }
                            }
                            kvp.Value.RegulationSettings.Set(kvp.Key.RegulationSettings);
                            if (kvp.Key.RegulationSettings.ReferenceBallast != null)
                            {
                                if (cUnitsInRoom.ContainsKey(kvp.Key.RegulationSettings.ReferenceBallast))
                                {
                                    kvp.Value.RegulationSettings.ReferenceBallast = cUnitsInRoom[kvp.Key.RegulationSettings.ReferenceBallast];
                                }
                            }
                            foreach (Unit u in kvp.Key.RegulationSettings.LightSensorList)
                            {
                                if (cUnitsInRoom.ContainsKey(u))
                                {
                                    kvp.Value.RegulationSettings.LightSensorList.Add(cUnitsInRoom[u]);
                                }
                            }


                            foreach (UnitInRoomCoupler c in kvp.Key.Couplers)
                            {
                                if (cUnitsInRoom.ContainsKey(c.coupler))
                                {
                                    UnitInRoomCoupler c1 = new UnitInRoomCoupler();
                                    c1.coupler = cUnitsInRoom[c.coupler];
                                    kvp.Value.Couplers.Add(c1);
                                }
                            }
                            foreach (UnitInRoomGroup gr in kvp.Key.Groups)
                            {
                                if (cGroups.ContainsKey(gr.grp))
                                {
                                    kvp.Value.AddGroup(cGroups[gr.grp], false);
                                }
                            }
                            foreach (UnitInRoomAction a in kvp.Key.Actions)
                            {
                                if (cAction.ContainsKey(a.usedAction))
                                {
                                    UnitInRoomAction a1 = new UnitInRoomAction();
                                    a1.coupEvent = a.coupEvent;
                                    a1.usedAction = cAction[a.usedAction];
                                    kvp.Value.Actions.Add(a1);
                                }
                            }
                            this.amList.Add(kvp.Value);
                        }
                        #endregion
                        // Same swap for the new room: the condition RoomAdd created is taken out
                        // of condList and replaced by the copied room condition.
                        if (parRoom.roomCondition != null)
                        {
                            if (cCond.ContainsKey(parRoom.roomCondition))
                            {
                                condList.Remove(r.roomCondition);
                                r.roomCondition = cCond[parRoom.roomCondition];
                            }
                        }
                        lstResult.Add(r);
                    }
                }

                foreach (Room parRoom in lstRooms)
                {
                    // Runs after every room of the pass exists, so parent and child links can
                    // point between copies. A single copied subroom whose parent was not copied
                    // keeps the original parent and is added to that parent's child list.
                    if (parRoom.condParent != null)
                    {
                        if (cRoom.ContainsKey(parRoom))
                        {
                            if (cRoom.ContainsKey(parRoom.condParent))
                            {
                                cRoom[parRoom].condParent = cRoom[parRoom.condParent];

                            }
                            else if (lstRooms.Count == 1)
                            {
                                // wenn nur ein Raum kopiert wird soll der ursprüngliche Parent erhalten werden
                                cRoom[parRoom].condParent = parRoom.condParent;
                                parRoom.condParent.condRoomLst.Add(cRoom[parRoom]);
                            }
                        }
                    }
                    foreach (Room parRoomSub in parRoom.condRoomLst)
                    {
                        if (cRoom.ContainsKey(parRoom))
                        {
                            if (cRoom.ContainsKey(parRoomSub))
                            {
                                cRoom[parRoom].condRoomLst.Add(cRoom[parRoomSub]);
                            }
                        }
                    }

                }
            }

            return lstResult;
        }

        /// <summary>
        /// Creates a room and appends it to RoomList. With a parent it joins the parent's child
        /// list and gets a condition built from the parent's, with Enabled and ConditionActive
        /// inverted; for example, a parent with Enabled false gives a child with Enabled true. The
        /// new condition is always added to condList. An empty name is generated, and an empty id
        /// keeps the Room's own id; parRoomId must not be null.
        /// </summary>
        public Room RoomAdd(string parRoomName, Room parParent, string parRoomId)
        {
            string name = string.Empty;

            Room rslt = new Room();
            if (parParent != null)
            {
                parParent.condRoomLst.Add(rslt);
                rslt.condParent = parParent;
            }

            if (parRoomId.Length != 0)
            {
                rslt.id = parRoomId;
            }
            if (parRoomName == "")
            {
                rslt.Name = NameCreate(DataType.Room, name);
            }
            else
            {
                rslt.Name = parRoomName;
            }

            if (parParent == null)
            {
                rslt.roomCondition = new Condition();
            }
            else
            {
                rslt.roomCondition = new Condition(parParent.roomCondition);
                rslt.roomCondition.Enabled = !parParent.roomCondition.Enabled;
                rslt.roomCondition.ConditionActive = !parParent.roomCondition.ConditionActive;
            }
            condList.Add(rslt.roomCondition);

            this.RoomList.Add(rslt);
            return rslt;
        }
        #endregion

        #region dali unit
        /// <summary>
        /// Clears port, address, serial and random address on every unit and marks each one
        /// unassigned. With a device given, it also empties its gear and input containers, plus the
        /// two containers found by XML name when present.
        /// </summary>
        public void ClearAssignment(DaliUnit_BaseExtended parDaliUnit)
        {
            foreach (Unit u in this.UnitList.Units)
            {
                u.Port = -1;
                u.Address = -1;
                u.serial = string.Empty;
                u.randomAddress = string.Empty;
                u.assigned = false;
            }


            if (parDaliUnit != null)
            {
                parDaliUnit.controlGearContainer.ClearContainer();
                parDaliUnit.inputChannelContainer.ClearContainer();

                DaliInputDevice.InputDeviceContainer idc = (DaliInputDevice.InputDeviceContainer)parDaliUnit.GetElementByXmlName("InputDeviceContainer");
                if (idc != null)
                {
                    idc.ClearContainer();
                }

                DaliControlGear.ControlGearContainer cpc = (DaliControlGear.ControlGearContainer)parDaliUnit.GetElementByXmlName("ControlGearContainer");
                if (cpc != null)
                {
                    cpc.ClearContainer();
                }
            }
        }
        #endregion

        #region Groups
        /// <summary>
        /// Compared ignoring case; the first group with that name wins, and null means none.
        /// </summary>
        public Group GroupGet(string parName)
        {
            Group g;
            g = null;
            foreach (Group g1 in this.GroupList)
            {
                if (string.Compare(g1.Name, parName, true) == 0)
                {
                    g = g1;
                    break;
                }
            }
            return g;
        }

        /// <summary>
        /// Ids are compared ignoring case; the first match wins.
        /// </summary>
        public Group GroupGetById(string id)
        {
            Group g;
            g = null;
            foreach (Group g1 in this.GroupList)
            {
                if (string.Compare(g1.id, id, true) == 0)
                {
                    g = g1;
                    break;
                }
            }
            return g;
        }

        /// <summary>
        /// Index of the first group whose name matches, ignoring case, or -1. NameCheck uses it.
        /// </summary>
        public int GroupIndexGet(string parName)
        {
            int rslt = -1;

            for (int i = 0; i < groupList.Count; i++)
            {
                if (string.Compare(groupList[i].Name, parName, true) == 0)
                {
                    rslt = i;
                    break;
                }
            }
            return rslt;
        }

        /// <summary>
        /// Groups flagged AllBallasts are inserted at the front of GroupList, all others are
        /// appended. The list order is the order in which groups are written to XML.
        /// </summary>
        public void GroupAdd2Room(Group parGrp, bool parAdd2End)
        {
            if ((parGrp.flag & Modes.AllBallasts) == Modes.AllBallasts)
            {
                this.GroupList.Insert(0, parGrp);
            }
            else
            {
                this.GroupList.Add(parGrp);
            }
        }

        /// <summary>
        /// Removes every reference to the group from every mapping, walking backwards so RemoveAt
        /// is safe. Mappings left with no groups and no couplers are removed. Then the group leaves
        /// GroupList and its room's placements are pruned. Returns true for any non-null group.
        /// </summary>
        public bool GroupRemove(Group parGroup)
        {
            bool rslt = false;
            int i, j;
            Room r = null;

            if (parGroup != null)
            {
                r = parGroup.room;
                for (i = this.AmList.Count - 1; i >= 0; i--)
                {
                    for (j = this.AmList[i].Groups.Count - 1; j >= 0; j--)
                    {
                        if (Object.ReferenceEquals(this.AmList[i].Groups[j].grp, parGroup))
                        {
                            this.AmList[i].Groups.RemoveAt(j);
                            rslt = true;
                        }
                    }
                    if (rslt)
                    {
                        this.AmList[i].CheckReferenceBallast(this, null);
                    }
                    if (this.AmList[i].Groups.Count == 0 && this.AmList[i].Couplers.Count == 0)
                    {
                        ActionMappingRemove(this.AmList[i]);
                        rslt = true;
                    }
                }

                this.GroupList.Remove(parGroup);
                CleanUpRoomUnit(r);
                rslt = true;
            }
            return rslt;
        }

        /// <summary>
        /// Counts the groups that contain the ballast and stops once the count passes one. A unit
        /// that is not a ballast returns false.
        /// </summary>
        private bool isBallastInSeveralGroups(Unit parBallast)
        {
            int cnt = 0;
            if (parBallast.IsBallast())
            {
                foreach (Group grp in GroupList)
                {
                    if (grp.Ballasts.Contains(parBallast))
                    {
                        cnt++;
                    }
                    if (cnt > 1)
                    {
                        break;
                    }
                }
            }
            return cnt > 1;
        }

        /// <summary>
        /// Renames only when no group already has the new name, compared ignoring case, and the old
        /// name exists.
        /// </summary>
        public void GroupNameChange(string parOldName, string parNewName)
        {
            //--- Check if new name already exist
            Group g = GroupGet(parNewName);

            if (g == null) // nope
            {
                //--- search for existing name
                g = GroupGet(parOldName);
                if (g != null)
                {
                    g.Name = parNewName;
                }
            }
        }
        #endregion

        #region room
        /// <summary>
        /// Compared ignoring case through RoomIndexGet.
        /// </summary>
        public Room RoomGet(string parName)
        {
            Room r = null;

            int i = RoomIndexGet(parName);

            if (i != -1)
            {
                r = this.RoomList[i];
            }

            return r;
        }

        /// <summary>
        /// Compared exactly through RoomIndexGetById.
        /// </summary>
        public Room RoomGetById(string parId)
        {
            Room r = null;

            int i = RoomIndexGetById(parId);

            if (i != -1)
            {
                r = this.RoomList[i];
            }

            return r;
        }

        /// <summary>
        /// Index of the first room whose name matches, ignoring case, or -1.
        /// </summary>
        public int RoomIndexGet(string parRoom)
        {
            int i;
            int rslt = -1;
            for (i = 0; i < roomList.Count; i++)
            {
                if (string.Compare(roomList[i].Name, parRoom, true) == 0)
                {
                    rslt = i;
                    break;
                }
            }
            return rslt;
        }

        /// <summary>
        /// Unlike the name lookup, ids are compared exactly, case included.
        /// </summary>
        public int RoomIndexGetById(string parId)
        {
            int i;
            int rslt = -1;
            for (i = 0; i < roomList.Count; i++)
            {
                if (roomList[i].id == parId)
                {
                    rslt = i;
                    break;
                }
            }
            return rslt;
        }
        #endregion 

        #region actionmapping remove
        /// <summary>
        /// Removes every action the mapping uses from ActionList only, so another mapping that uses
        /// the same action keeps its reference. Then the mapping is removed and the room's
        /// placements that no group or coupler backs any more are pruned. Null input does nothing.
        /// </summary>
        public bool ActionMappingRemove(ActionMapping parAm)
        {
            bool rslt = false;
            Room r = null;

            if (parAm != null)
            {
                foreach (UnitInRoomAction act in parAm.Actions)
                {
                    ActionRemove(act.usedAction, false);
                }

                r = parAm.room;
                this.amList.Remove(parAm);
            }
            if (r != null)
            {
                CleanUpRoomUnit(r);
            }
            return rslt;
        }

        /// <summary>
        /// Walks backwards because ActionMappingRemove shortens AmList while the loop runs.
        /// </summary>
        public void RoomRemoveFromActionMapping(Configuration parConfig, Room parRoom)
        {
            for (int i = this.AmList.Count - 1; i >= 0; i--)
            {
                if (this.AmList[i].room != null)
                {
                    if (Object.ReferenceEquals(this.AmList[i].room, parRoom))
                    {
                        this.ActionMappingRemove(this.AmList[i]);
                    }
                }
            }
        }
        #endregion

        #region roomUnit
        /// <summary>
        /// Returns the first placement in the room that holds this unit by reference, or null when
        /// there is none or parRoom is null.
        /// </summary>
        public RoomUnit roomUnitGet(Unit parUnit, Room parRoom)
        {
            int i;
            RoomUnit rslt = null;

            if (parRoom != null)
            {
                for (i = 0; i < parRoom.Units.Count; i++)
                {
                    if (parRoom.Units[i].unit != null)
                    {
                        if (Object.ReferenceEquals(parRoom.Units[i].unit, parUnit))
                        {
                            rslt = parRoom.Units[i];
                            break;
                        }
                    }
                }
            }

            return rslt;

        }
        /// <summary>
        /// A placement stays only when its unit is a ballast of a group in this room or a coupler
        /// of an action mapping in this room; placements with a null unit stay as well.
        /// CheckReferenceBallast runs again on every mapping that has a room, including mappings of
        /// other rooms.
        /// </summary>
        public void CleanUpRoomUnit(Room parRoom)
        {
            List<Unit> lst = new List<Unit>();
            if (parRoom != null)
            {
                foreach (Group gr in this.GroupList)
                {
                    if (Object.ReferenceEquals(gr.room, parRoom))
                    {
                        foreach (Unit u in gr.Ballasts)
                        {
                            if (u != null)
                            {
                                if (!lst.Contains(u))
                                {
                                    lst.Add(u);
                                }
                            }
                        }
                    }
                }
                foreach (ActionMapping ac in this.amList)
                {
                    if (ac.room != null)
                    {
                        if (Object.ReferenceEquals(ac.room, parRoom))
                        {
                            foreach (UnitInRoomCoupler c in ac.Couplers)
                            {
                                if (c.coupler != null)
                                {
                                    if (!lst.Contains(c.coupler))
                                    {
                                        lst.Add(c.coupler);
                                    }
                                }
                            }
                        }
                        ac.CheckReferenceBallast(this, null);
                    }
                }

                int i;
                for (i = parRoom.Units.Count - 1; i >= 0; i--)
                {
                    if (parRoom.Units[i].unit != null)
                    {
                        if (!lst.Contains(parRoom.Units[i].unit))
                        {
                            parRoom.Units.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the room's groups directly, without the cascades GroupRemove performs on
        /// mappings and placements.
        /// </summary>
        public void RoomRemoveFromRoomGroups(Room parRoom)
        {
            for (int i = this.GroupList.Count - 1; i >= 0; i--)
            {
                if (this.GroupList[i].room != null)
                {
                    if (Object.ReferenceEquals(this.GroupList[i].room, parRoom))
                    {
                        this.GroupList.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Places the unit in the room; a light sensor is processed even when it is already there.
        /// For couplers, KNX, LAN and timer units it ensures an action mapping: a null
        /// parActionMapping gets a new mapping in parRoom that uses the room's condition, is
        /// registered in AmList and is returned through the ref. Units other than light sensors get
        /// one generated action for each possible event not yet mapped, and light sensors join the
        /// regulation sensor list instead.
        /// </summary>
        public string UnitAdd2Room(ref ActionMapping parActionMapping, Unit parUnit, Room parRoom, float parPosX, float parPosY, float parWidth, float parHeigth)
        {
            bool r = false;
            List<int> evList = new List<int>();
            UnitInRoomAction nuir = null;
            UnitInRoomCoupler coup = null;
            string rslt = string.Empty;

            if (parUnit != null && parRoom != null)
            {
                if (!parRoom.isUnitInRoom(parUnit) || parUnit.IsLightSensor())
                {
                    if (UnitAdd2Room(parUnit, parRoom, parPosX, parPosY, parWidth, parHeigth) || parUnit.IsLightSensor())
                    {
                        r = true;
                    }
                }
                r = true;
                if (r)
                {
                    if (parUnit.IsCoupler() || parUnit.IsKnxDevice() || parUnit.IsLanInput() || parUnit.IsLanOutput() || parUnit.IsTimer())
                    {
                        if (parActionMapping == null)
                        {
                            parActionMapping = new ActionMapping();
                            parActionMapping.room = parRoom;
                            // The new mapping's own condition is taken out of condList because the
                            // room's shared condition replaces it.
                            if (this.condList.Contains(parActionMapping.cond))
                            {
                                this.condList.Remove(parActionMapping.cond);
                            }
                            parActionMapping.cond = parRoom.roomCondition;
                            parActionMapping.Name = this.NameCreate(DataType.ActionMapping, "");
                            this.AmList.Add(parActionMapping);
                        }
                        if (parUnit.IsCoupler() || parUnit.IsKnxDevice() || parUnit.IsLanInput() || parUnit.IsLanOutput() || parUnit.IsTimer())
                        {
                            if (!parActionMapping.isCouplerUsed(parUnit))
                            {
                                coup = new UnitInRoomCoupler();
                                coup.coupler = parUnit;
                                parActionMapping.Couplers.Add(coup);
                            }
                        }
                        if (!parUnit.IsLightSensor())
                        {
                            // Possible events come from the global description for the unit's
                            // type, feature id and GTIN, and each new action gets a generated
                            // unique name.
                            foreach (int fi in Global.data.Descr.GetPossibleEvents(parUnit.type, parUnit.featureId, parUnit.GTIN, false))
                            {
                                descriptionEvent fe = Global.data.Descr.Events[fi];
                                if (parActionMapping.ActionEventIndexGet(fe.coupEvent) == -1)
                                {
                                    nuir = new UnitInRoomAction();
                                    nuir.usedAction = ActionAdd("", fe.coupEvent);
                                    nuir.coupEvent = fe.coupEvent;
                                    parActionMapping.Actions.Add(nuir);
                                }
                            }
                        }
                        else if(!parActionMapping.RegulationSettings.LightSensorList.Contains(parUnit))
                        {
                            parActionMapping.RegulationSettings.LightSensorList.Add(parUnit);
                        }
                    }
                    // UnitAdd2Scenes acts only on ballasts, so couplers and sensors leave the
                    // scenes unchanged.
                    UnitAdd2Scenes(parUnit, parRoom);
                }
            }
            return rslt;
        }
        #endregion 

        #region room remove
        /// <summary>
        /// Unlinks the room from every parent's child list and takes its condition out of condList.
        /// Mappings that still hold that condition keep it.
        /// </summary>
        public void RoomRemoveFromConditions(Room parRoom)
        {
            foreach (Room cndRoom in this.roomList)
            {
                if (cndRoom.condRoomLst.Contains(parRoom))
                {
                    cndRoom.condRoomLst.Remove(parRoom);
                }
            }

            if (this.condList.Contains(parRoom.roomCondition))
            {
                this.condList.Remove(parRoom.roomCondition);
            }
        }

        /// <summary>
        /// Walks backwards so that RemoveAt keeps the remaining indices valid.
        /// </summary>
        public void RoomRemoveFromScenes(Room parRoom)
        {
            for (int i = this.SirList.Count - 1; i >= 0; i--)
            {
                if (this.SirList[i].room != null)
                {
                    if (Object.ReferenceEquals(this.SirList[i].room, parRoom))
                    {
                        this.SirList.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the room was renamed, that is, when the new name was free
        /// (compared ignoring case) and the old one existed.
        /// </summary>
        public bool RoomNameChange(string parOldName, string parNewName)
        {
            bool rslt = false;
            Room r = RoomGet(parNewName);

            if (r == null)
            {
                r = RoomGet(parOldName);
                if (r != null)
                {
                    r.Name = parNewName;
                    rslt = true;
                }
            }
            return rslt;
        }
        #endregion 

        #region room get
        /// <summary>
        /// Sorted by mapping name. Two mappings of the room with the same name make SortedList.Add
        /// throw ArgumentException.
        /// </summary>
        public SortedList<string, ActionMapping> RoomGetActionMappings(Room parRoom)
        {
            SortedList<string, ActionMapping> rslt = new SortedList<string, ActionMapping>();

            if (parRoom != null)
            {
                foreach (ActionMapping am in this.AmList)
                {
                    if (Object.ReferenceEquals(am.room, parRoom))
                    {
                        rslt.Add(am.Name, am);
                    }
                }
            }

            return rslt;
        }
        #endregion

        #region scene

        /// <summary>
        /// Ids are compared exactly, case included.
        /// </summary>
        public SceneInRoom SceneGetById(string parId)
        {
            SceneInRoom rslt = null;

            foreach (SceneInRoom ir in sirList)
            {
                if (ir.id == parId)
                {
                    rslt = ir;
                    break;
                }
            }

            return rslt;
        }

        /// <summary>
        /// Names are compared exactly, unlike the other name lookups, which ignore case.
        /// </summary>
        public SceneInRoom SceneGetByName(string parName)
        {
            SceneInRoom rslt = null;


            foreach (SceneInRoom ir in this.sirList)
            {
                if (ir.Name == parName)
                {
                    rslt = ir;
                    break;
                }
            }

            return rslt;
        }

        /// <summary>
        /// A null room means every scene; a null unit changes nothing.
        /// </summary>
        public void UnitRemoveFromScene(Room parRoom, Unit parUnit)
        {
            foreach (SceneInRoom si in this.sirList)
            {
                if (parRoom == null || Object.ReferenceEquals(si.room, parRoom))
                {
                    if (parUnit != null)
                    {
                        if (si.levels.ContainsKey(parUnit))
                        {
                            si.levels.Remove(parUnit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes matching scenes, then closes the gap in every action item's SceneList by moving
        /// later slots one place left and clearing the last one. For example, [A,B,C,D] without B
        /// becomes [A,C,D,null], and [A,B,C,null] becomes [A,C,null,null].
        /// </summary>
        public bool SceneRemoveById(string parSceneId)
        {
            int i, j;
            bool r = false;

            for (i = this.sirList.Count - 1; i >= 0; i--)
            {
                if (string.Compare(this.sirList[i].id, parSceneId, true) == 0)
                {
                    sirList.RemoveAt(i);
                    r = true;
                }
            }

            foreach (action ac in this.actionList)
            {
                foreach (ActionItem ai in ac.items)
                {
                    for (i = ai.SceneList.GetLength(0) - 1; i >= 0; i--)
                    {
                        if (ai.SceneList[i] != null)
                        {
                            if (string.Compare(ai.SceneList[i].id, parSceneId, true) == 0)
                            {
                                for (j = i; j < ai.SceneList.GetLength(0); j++)
                                {
                                    if (ai.SceneList[j] != null)
                                    {
                                        if (j != ai.SceneList.GetLength(0) - 1)
                                        {
                                            ai.SceneList[j] = ai.SceneList[j + 1];
                                        }
                                        else
                                        {
                                            ai.SceneList[j] = null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// The copy stays in the same room under a generated scene name, with a separate SceneData
        /// for each unit. Returns the new scene's id, or empty when the source id is unknown.
        /// </summary>
        public string SceneCopyById(string parSceneId)
        {
            string rslt = string.Empty;

            SceneInRoom sir = SceneGetById(parSceneId);
            if (sir != null)
            {
                SceneInRoom newSir = new SceneInRoom();
                rslt = newSir.id;
                newSir.Name = NameCreate(DataType.Scene, "");
                newSir.room = sir.room;

                foreach (KeyValuePair<Unit, SceneData> kvp in sir.levels)
                {
                    SceneData sd = new SceneData(kvp.Value);
                    newSir.levels.Add(kvp.Key, sd);
                }

                this.sirList.Add(newSir);
            }
            return rslt;
        }
        #endregion 

        #region scene add unit
        /// <summary>
        /// Gives a ballast a default SceneData in every scene of the room that has no level for it
        /// yet; other unit types are ignored.
        /// </summary>
        public void UnitAdd2Scenes(Unit parUnit, Room parRoom)
        {
            if (parUnit != null)
            {
                if (parUnit.IsBallast())
                {
                    foreach (SceneInRoom si in this.SirList)
                    {
                        if (Object.ReferenceEquals(si.room, parRoom))
                        {
                            if (!si.levels.ContainsKey(parUnit))
                            {
                                SceneData sceneData = new SceneData();

                                si.levels.Add(parUnit, sceneData);
                            }
                        }
                    }
                }
            }
        }
        #endregion 

        #region addRemove
        /// <summary>
        /// Does nothing when either argument is null.
        /// </summary>
        public void UnitAdd2Group(Group parGroup, Unit parBallast)
        {
            if (parGroup != null && parBallast != null)
            {

                parGroup.AddBallast(parBallast, true);
            }
        }

        /// <summary>
        /// Returns true only when a new placement was added; a unit already in the room keeps its
        /// existing position.
        /// </summary>
        public bool UnitAdd2Room(Unit parUnit, Room parRoom, float parPosX, float parPosY, float parWidth, float parHeigth)
        {
            bool rslt = false;
            RoomUnit ru = null;

            //--- add unit to room
            if (parRoom != null && parUnit != null)
            {
                if (!parRoom.isUnitInRoom(parUnit))
                {
                    ru = new RoomUnit();
                    ru.unit = parUnit;
                    ru.pos.Y = parPosY;
                    ru.pos.X = parPosX;
                    ru.pos.Width = parWidth;
                    ru.pos.Height = parHeigth;
                    parRoom.Units.Add(ru);
                    rslt = true;
                }

            }
            return rslt;
        }

        /// <summary>
        /// Copies the position and size into a new placement, so the room does not share the
        /// caller's RoomUnit object.
        /// </summary>
        public bool UnitAdd2Room(RoomUnit parUnit, Room parRoom)
        {
            bool rslt = false;
            RoomUnit ru = null;

            //--- add unit to room
            if (parRoom != null && parUnit != null)
            {
                if (!parRoom.isUnitInRoom(parUnit.unit))
                {
                    ru = new RoomUnit();
                    ru.unit = parUnit.unit;
                    ru.pos.Y = parUnit.pos.Y;
                    ru.pos.X = parUnit.pos.X;
                    ru.pos.Width = parUnit.pos.Width;
                    ru.pos.Height = parUnit.pos.Height;
                    parRoom.Units.Add(ru);
                    rslt = true;
                }

            }
            return rslt;
        }
        #endregion 

        #region units
        /// <summary>
        /// Looks the name up ignoring case through UnitIndexGet and returns null when nothing
        /// matches.
        /// </summary>
        public Unit UnitGet(string parName)
        {
            Unit u = null;

            int i = UnitIndexGet(parName);

            //--- Da Unterscheidung bei der Benennung nicht erwünscht
            if (i != -1)
            {
                u = this.UnitList.Units[i];
            }

            return u;
        }

        /// <summary>
        /// Ids are compared ignoring case; the first match wins.
        /// </summary>
        public Unit UnitGetById(string parId)
        {
            Unit u = null;

            foreach (Unit u1 in this.UnitList.Units)
            {
                if (string.Compare(u1.id, parId, true) == 0)
                {
                    u = u1;
                    break;
                }
            }

            return u;
        }

        /// <summary>
        /// Returns the first ballast with this address on this port, or null.
        /// </summary>
        public Unit BallastGetByAddress(int parAddress, int parPort)
        {
            Unit rslt = null;
            foreach (Unit u in this.UnitList.Units)
            {
                if (u.Address == parAddress && u.Port == parPort && u.IsBallast())
                {
                    rslt = u;
                    break;
                }
            }

            return rslt;
        }

        /// <summary>
        /// Channel 0 or 255 is treated as channel 1, so those queries find the first channel. Only
        /// couplers that are Enabled, in Failure or Disabled match. For example, address 5, port 0,
        /// channel 255 returns the enabled coupler at 5 on port 0 with channel 1.
        /// </summary>
        public Unit CouplerGetByAddress(int parAddress, int parPort, int parChannel)
        {
            Unit rslt = null;
            int ch = parChannel == 0 || parChannel == 255 ? 1 : parChannel;


            foreach (Unit u in this.UnitList.Units)
            {
                if (u.Address == parAddress && u.Port == parPort)
                {
                    if (u.state == Unit.unitState.Enabled || u.state == Unit.unitState.Failure || u.state == Unit.unitState.Disabled)
                    {
                        if (u.channel == ch && u.IsCoupler())
                        {
                            rslt = u;
                            break;
                        }
                    }
                }
            }

            return rslt;
        }

        /// <summary>
        /// Index of the first unit whose name matches, ignoring case, or -1. NameCheck uses it for
        /// every type outside rooms, mappings, groups and scenes.
        /// </summary>
        public int UnitIndexGet(string name)
        {
            int rslt = -1;

            for (int i = 0; i < this.unitList.Units.Count; i++)
            {
                if (string.Compare(this.unitList.Units[i].Name, name, true) == 0)
                {
                    rslt = i;
                    break;
                }
            }

            return rslt;
        }

        /// <summary>
        /// Matches by reference, so an equal but separate Unit object is not found.
        /// </summary>
        public int UnitIndexGet(Unit parUnit)
        {
            int rslt = -1;

            for (int i = 0; i < this.unitList.Units.Count; i++)
            {
                if (Object.ReferenceEquals(this.unitList.Units[i], parUnit))
                {
                    rslt = i;
                    break;
                }
            }

            return rslt;
        }

        /// <summary>
        /// parMode is always set to displayValue. A unit with deviceIndex 0 is returned itself;
        /// otherwise the coupler with the same serial and GTIN and deviceIndex 0 is returned. Null
        /// comes back for an unknown id or when no such sibling exists.
        /// </summary>
        public Unit GetSwitchingCoupler(string parCouplerId, ref Unit.couplerLedSwitchMode parMode)
        {
            Unit rslt = null;
            Unit getunit = null;

            parMode = Unit.couplerLedSwitchMode.displayValue;
            getunit = UnitGetById(parCouplerId);
            if (getunit != null)
            {
                if (getunit.deviceIndex == 0)
                {
                    rslt = getunit;
                }
                else
                {
                    foreach (Unit u in this.unitList.Units)
                    {
                        if (u.IsCoupler() == true)
                        {
                            if (u.serial == getunit.serial && u.GTIN == getunit.GTIN)
                            {
                                if (u.deviceIndex == 0)
                                {
                                    rslt = u;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                rslt = null;
            }
            return rslt;
        }

        /// <summary>
        /// A brightness sensor looks for its PIR partner and a PIR for its brightness partner, with
        /// equal GTIN, serial compared ignoring case, and a different deviceIndex. Any other type
        /// searches for DataType.None. parUnit must not be null.
        /// </summary>
        public Unit FindUnitSameSerial(Unit parUnit)
        {
            Unit rslt = null;
            DataType dataType = DataType.None;

            switch (parUnit.type)
            {
                case DataType.BrightnessSensor:
                    dataType = DataType.PirSensor;
                    break;
                case DataType.PirSensor:
                    dataType = DataType.BrightnessSensor;
                    break;
            }

            foreach (Unit u in this.unitList.Units)
            {
                if (parUnit.GTIN == u.GTIN && string.Compare(parUnit.serial, u.serial, true) == 0 && parUnit.deviceIndex != u.deviceIndex && u.type == dataType)
                {
                    rslt = u;
                    break;
                }
            }
            return rslt;
        }

        /// <summary>
        /// The index is taken before the cascades, which change groups, conditions, mappings,
        /// scenes and placements but not UnitList. Every room is pruned afterwards, because the
        /// unit may have been placed in several rooms.
        /// </summary>
        public void UnitRemove(Unit parUnit)
        {
            int i;

            i = UnitIndexGet(parUnit);

            UnitRemoveFromRoomGroup(parUnit);
            UnitRemoveFromCondition(parUnit);
            UnitRemoveFromActionMapping(parUnit, null);
            UnitRemoveFromScene(null, parUnit);
            foreach (Room r in RoomList)
            {
                if (r != null)
                {
                    CleanUpRoomUnit(r);
                }
            }

            if (i != -1)
            {
                UnitList.Units.RemoveAt(i);
            }
        }

        /// <summary>
        /// Removes the unit from every action mapping that lists it; parRoom does not narrow the
        /// removal.
        /// </summary>
        public void CouplerRemoveFromRoom(Unit parUnit, Room parRoom)
        {
            if (parUnit != null)
            {
                UnitRemoveFromActionMapping(parUnit, null);
            }
        }

        /// <summary>
        /// Names are compared exactly, every unit with the old name is renamed, and uniqueness is
        /// not checked.
        /// </summary>
        public void UnitNameChange(string parOldName, string parNewName)
        {
            foreach (Unit u in this.UnitList.Units)
            {
                if (parOldName == u.Name)
                {
                    u.Name = parNewName;
                }
            }
        }

        /// <summary>
        /// False when the room is null.
        /// </summary>
        public bool UnitAlreadyInRoom(Room parRoom, Unit parUnit)
        {
            bool rslt = false;

            if (parRoom != null)
            {
                rslt = parRoom.isUnitInRoom(parUnit);
            }
            return rslt;
        }

        /// <summary>
        /// True when any room other than parRoom places the unit; a null parRoom counts every room.
        /// </summary>
        public bool UnitUsedInOtherRoom(Room parRoom, Unit parUnit)
        {
            bool rslt = false;

            foreach (Room r in this.RoomList)
            {
                if (!Object.ReferenceEquals(r, parRoom))
                {
                    if (r.isUnitInRoom(parUnit))
                    {
                        rslt = true;
                        break;
                    }
                }
            }
            return rslt;
        }

        /// <summary>
        /// Removes the unit from every group, walking backwards. Groups left empty go through
        /// GroupRemove, which also removes mappings that are left empty and prunes placements.
        /// </summary>
        public void UnitRemoveFromRoomGroup(Unit parUnit)
        {
            for (int i = this.GroupList.Count - 1; i >= 0; i--)
            {
                for (int j = this.GroupList[i].Ballasts.Count - 1; j >= 0; j--)
                {
                    if (Object.ReferenceEquals(this.GroupList[i].Ballasts[j], parUnit))
                    {
                        this.GroupList[i].Ballasts.RemoveAt(j);
                    }
                }
                if (this.GroupList[i].Ballasts.Count == 0)
                {
                    this.GroupRemove(this.GroupList[i]);
                }
            }
        }

        /// <summary>
        /// Removes the unit's coupler entries from every mapping, or only from parActionMapping
        /// when it is given. Once something was removed, the unit also leaves that mapping's light
        /// sensor list and the reference ballast is rechecked. Mappings left with no couplers and
        /// no groups are removed, and the rooms touched are pruned.
        /// </summary>
        public bool UnitRemoveFromActionMapping(Unit parUnit, ActionMapping parActionMapping)
        {
            int i;
            int j;
            bool rslt = false;
            List<Room> rlist = new List<Room>();

            if (parUnit != null)
            {
                for (i = this.AmList.Count - 1; i >= 0; i--)
                {
                    for (j = this.AmList[i].Couplers.Count - 1; j >= 0; j--)
                    {
                        if (parActionMapping == null || Object.ReferenceEquals(parActionMapping, this.AmList[i]))
                        {
                            if (Object.ReferenceEquals(this.AmList[i].Couplers[j].coupler, parUnit))
                            {
                                this.AmList[i].Couplers.RemoveAt(j);
                                rlist.Add(this.AmList[i].room);
                                rslt = true;
                            }
                        }
                        if (rslt)
                        {
                            if (this.AmList[i].RegulationSettings.LightSensorList.Contains(parUnit))
                            {
                                this.AmList[i].RegulationSettings.LightSensorList.Remove(parUnit);
                            }

                            this.AmList[i].CheckReferenceBallast(this, null);
                        }
                    }
                    if (this.AmList[i].Couplers.Count == 0 && this.AmList[i].Groups.Count == 0)
                    {
                        this.ActionMappingRemove(this.AmList[i]);
                        rslt = true;
                    }

                    foreach (Room r in rlist)
                    {
                        if (r != null)
                        {
                            this.CleanUpRoomUnit(r);
                        }
                    }
                }
            }
            return rslt;
        }

        /// <summary>
        /// The condition item stays in place with a null coupler, and DataCheckRoom then rejects a
        /// room condition that has such an item.
        /// </summary>
        public void UnitRemoveFromCondition(Unit parUnit)
        {
            foreach (Condition c in this.CondList)
            {
                foreach (ConditionItem ci in c.condItems)
                {
                    if (ci.Type == ConditionItem.ConditionType.Switch)
                    {
                        if (Object.ReferenceEquals(ci.Coupler, parUnit))
                        {
                            ci.Coupler = null;
                        }
                    }
                }
            }
        }
        #endregion
        #region ballast level
        /// <summary>
        /// The level is cast to byte without a range check. For example, 300 becomes 44, and 255 is
        /// sent unchanged. Nothing is sent for an unknown id.
        /// </summary>
        public void BallastLevelSet(string parId, int parLevel, DaliUnit_Base connectedUnit)
        {
            Unit u = UnitGetById(parId);
            if (u != null)
            {
                List<daliCmdEntry> cmdLstStep1 = new List<daliCmdEntry>();
                cmdLstStep1.Add(new daliCmdEntry((byte)u.Address, (byte)parLevel, SendMode.DirectArcPowerCmd | SendMode.Send2Address, (byte)u.Port));
                Global.data.SendDaliCmdLst(cmdLstStep1, u.Port, true, connectedUnit);

            }
        }

        public int BallastLevelGet(string parId, DaliUnit_Base connectedUnit)
        {
            return 0;
        }
        #endregion

        #region sensor

        /// <summary>
        /// A brightness sensor's LED belongs to its PIR partner with the same serial, and a PIR is
        /// its own LED unit. Other types return null.
        /// </summary>
        public Unit GetCouplerWithLed(string parId)
        {
            Unit u = UnitGetById(parId);
            Unit rslt = null;

            if (u != null)
            {
                switch (u.type)
                {
                    case DataType.BrightnessSensor:
                        rslt = FindUnitSameSerial(u);
                        break;
                    case DataType.PirSensor:
                        rslt = u;
                        break;
                }
            }

            return rslt;
        }

        /// <summary>
        /// Loads DTR with 1 to enable or 0 to disable, then sends the set-display-value command to
        /// the LED unit's address on its port.
        /// </summary>
        public void CouplerLedSet(string parId, bool parEnable, DaliUnit_Base connectedUnit)
        {
            Unit u = GetCouplerWithLed(parId);
            List<daliCmdEntry> cmdLstStep1 = new List<daliCmdEntry>();

            if (u != null)
            {
                cmdLstStep1.Add(new daliCmdEntry(Common.Const.DALI_Dtr, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)(parEnable ? 1 : 0), SendMode.None, (byte)u.Port));
                cmdLstStep1.Add(new daliCmdEntry((byte)u.Address, Common.Const.DALI_Coupler_SetDisplayValue, 0, SendMode.Send2Address, (byte)u.Port));
                Global.data.SendDaliCmdLst(cmdLstStep1, u.Port, true, connectedUnit);
            }
        }

        /// <summary>
        /// The reply is written into v by DlgValueSet, and v is read right after the send call. A
        /// non-zero value means on, and a missing or invalid reply gives false.
        /// </summary>
        public bool CouplerLedGet(string parId, DaliUnit_Base connectedUnit)
        {
            Unit u = GetCouplerWithLed(parId);
            List<daliCmdEntry> cmdLstStep1 = new List<daliCmdEntry>();
            bool rslt = false;
            ValidUInt16 v = new ValidUInt16();

            if (u != null)
            {
                cmdLstStep1.Add(new daliCmdEntry((byte)u.Address, Common.Const.DALI_Coupler_QueryDisplayValue, 0, SendMode.Send2Address, (byte)u.Port, new DaliSequenceReplyEventHandler(Global.data.DlgValueSet), v));
                Global.data.SendDaliCmdLst(cmdLstStep1, (byte)u.Port, true, connectedUnit);
                if (v.Valid)
                {
                    rslt = v.Wert == 0 ? false : true;
                }
            }
            return rslt;
        }
        #endregion
        #region identify
        /// <summary>
        /// First queries the current signal setting, and for buttons the configuration id, into the
        /// tmp fields, which the second command list depends on. A disabled signal (0) is then
        /// enabled. A button whose configuration id is 0 gets blink code 73, sent as DTR 73 and
        /// DTR1 0. Each enable and store command is queued twice, as DALI requires for
        /// configuration commands. Devices with daliVersion 1 or lower use the coupler commands;
        /// newer ones use the per-channel commands with the unit's channel.
        /// </summary>
        public void CouplerSet4Identify(Unit parUnit, DaliUnit_Base connectedUnit)
        {
            List<daliCmdEntry> cmdLst1 = new List<daliCmdEntry>();

            // Es werden nur Nicht-Lichtsensoren unterstützt
            if (parUnit != null && parUnit.IsCoupler() && !parUnit.IsLightSensor())
            {
                // Zeroed before the queries so that a missing reply reads as 0 and takes the
                // enable and store branches below.
                parUnit.tmpConfigurationId.ValidWert = 0;
                parUnit.tmpSignalEnable.ValidWert = 0;

                if (parUnit.daliVersion <= 1)
                {
                    cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_LowByteCmd, Common.Const.DALI_Coupler_C_QueryEnableSignal, SendMode.Send2Address, (byte)parUnit.Port, new DaliSequenceReplyEventHandler(Global.data.DlgValueSet), parUnit.tmpSignalEnable));
                    if (parUnit.IsButton())
                    {
                        // Both button replies go into tmpConfigurationId with ValueAdd set.
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_C_QueryConfigurationId, 0, SendMode.Send2Address | SendMode.ValueAdd, (byte)parUnit.Port, new DaliSequenceReplyEventHandler(Global.data.DlgValueSet), parUnit.tmpConfigurationId));
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_LowByteCmd, Common.Const.DALI_Coupler_C_QueryDTR, SendMode.Send2Address | SendMode.ValueAdd, (byte)parUnit.Port, new DaliSequenceReplyEventHandler(Global.data.DlgValueSet), parUnit.tmpConfigurationId));
                    }
                }
                else
                {
                    cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_QuerySignalMode, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, new DaliSequenceReplyEventHandler(Global.data.DlgValueSet), parUnit.tmpSignalEnable));
                    if (parUnit.IsButton())
                    {
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_QueryConfigurationID, (byte)parUnit.channel, SendMode.Send2Address | SendMode.ValueAdd, (byte)parUnit.Port, new DaliSequenceReplyEventHandler(Global.data.DlgValueSet), parUnit.tmpConfigurationId));

                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_LowByteCmd, Common.Const.DALI_Coupler_C_QueryDTR, SendMode.Send2Address | SendMode.ValueAdd, (byte)parUnit.Port, new DaliSequenceReplyEventHandler(Global.data.DlgValueSet), parUnit.tmpConfigurationId));
                    }
                }

                Global.data.SendDaliCmdLst(cmdLst1, (byte)parUnit.Port, true, connectedUnit);
                cmdLst1.Clear();

                int i = 73;     // Der Blink-Code ist 73
                if (parUnit.daliVersion <= 1)
                {
                    // Abschalten aller Signale am Unit
                    if (parUnit.tmpSignalEnable.Wert == 0)
                    {
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_LowByteCmd, Common.Const.DALI_Coupler_C_EnableSignal, SendMode.Send2Address, (byte)parUnit.Port, true));
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_LowByteCmd, Common.Const.DALI_Coupler_C_EnableSignal, SendMode.Send2Address, (byte)parUnit.Port, true));
                    }

                    // Aktiviert Blinkcode 73
                    if (parUnit.IsButton())
                    {
                        if (parUnit.tmpConfigurationId.Wert == 0)
                        {
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)(i & 0xff), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr1, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)((i & 0xff00) >> 8), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_StoreConfigurationId, 0, SendMode.Send2Address, (byte)parUnit.Port, true));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_StoreConfigurationId, 0, SendMode.Send2Address, (byte)parUnit.Port, true));
                        }
                    }
                }
                else
                {
                    // Abschalten aller Signale am Unit
                    if (parUnit.tmpSignalEnable.Wert == 0)
                    {
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_EnableSignalMode, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_EnableSignalMode, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                    }
                    // Aktivierung Blinkcode 73
                    if (parUnit.IsButton())
                    {
                        if (parUnit.tmpConfigurationId.Wert == 0)
                        {
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)(i & 0xff), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr1, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)((i & 0xff00) >> 8), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_StoreConfigurationID, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_StoreConfigurationID, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                        }
                    }
                }

                Global.data.SendDaliCmdLst(cmdLst1, (byte)parUnit.Port, true, connectedUnit);
            }
        }

        /// <summary>
        /// Undoes CouplerSet4Identify from the values it read. A signal that was disabled is
        /// disabled again. A button whose stored id was 0 gets that id written back, so both DTR
        /// bytes are 0 in this branch. Nothing is changed for light sensors or units that are not
        /// couplers, and the tmp fields must still hold the values CouplerSet4Identify read.
        /// </summary>
        public void CouplerSetAfterIdentify(Unit parUnit, DaliUnit_Base connectedUnit)
        {
            List<daliCmdEntry> cmdLst1 = new List<daliCmdEntry>();

            // Es werden nur Nicht-Lichtsensoren unterstützt
            if (parUnit != null && parUnit.IsCoupler() && !parUnit.IsLightSensor())
            {

                if (parUnit.daliVersion <= 1)
                {
                    if (parUnit.tmpSignalEnable.Wert == 0)
                    {
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_LowByteCmd, Common.Const.DALI_Coupler_C_DisableSignal, SendMode.Send2Address, (byte)parUnit.Port, true));
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_LowByteCmd, Common.Const.DALI_Coupler_C_DisableSignal, SendMode.Send2Address, (byte)parUnit.Port, true));
                    }

                    if (parUnit.IsButton())
                    {
                        if (parUnit.tmpConfigurationId.Wert == 0)
                        {
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)(parUnit.tmpConfigurationId.Wert & 0xff), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr1, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)((parUnit.tmpConfigurationId.Wert & 0xff00) >> 8), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_StoreConfigurationId, 0, SendMode.Send2Address, (byte)parUnit.Port, true));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_Coupler_StoreConfigurationId, 0, SendMode.Send2Address, (byte)parUnit.Port, true));
                        }
                    }
                }
                else
                {
                    if (parUnit.tmpSignalEnable.Wert == 0)
                    {
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_DisableSignalMode, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                        cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_DisableSignalMode, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                    }

                    if (parUnit.IsButton())
                    {
                        if (parUnit.tmpConfigurationId.Wert == 0)
                        {
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)(parUnit.tmpConfigurationId.Wert & 0xff), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry(Common.Const.DALI_Dtr1, Common.Const.DALI_Coupler_LowByteCmdSpecial, (byte)((parUnit.tmpConfigurationId.Wert & 0xff00) >> 8), SendMode.None, (byte)parUnit.Port));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_StoreConfigurationID, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                            cmdLst1.Add(new daliCmdEntry((byte)parUnit.Address, Common.Const.DALI_C_CHN_StoreConfigurationID, (byte)parUnit.channel, SendMode.Send2Address, (byte)parUnit.Port, true));
                        }
                    }
                }
                Global.data.SendDaliCmdLst(cmdLst1, (byte)parUnit.Port, true, connectedUnit);
            }
        }
        #endregion

        #region XmlData_Flexcon
        /// <summary>
        /// Writes the units (through the filter and the expander wrapper), then groups, scenes and
        /// action mappings in list order. An exception is logged and ends the writing, so the file
        /// may be cut short.
        /// </summary>
        public void WriteXmlFile_Flexcon(XmlTextWriterEx writer, ConfigType parConfigType, DaliUnit_Base daliUnit, Filter filter, Expander expander)
        {
            try
            {
                int i;
                this.unitList.WriteXml_Flexcon(writer, parConfigType, daliUnit, filter, new UnitContainer.Expander(new Expand(this, expander).Expander));

                // single units without any group
                for (i = 0; i < this.GroupList.Count; i++)
                {
                    this.GroupList[i].WriteXml_Flexcon(writer, parConfigType, this);
                }

                // generate scene
                for (i = 0; i < this.SirList.Count; i++)
                {
                    this.sirList[i].WriteXml_Flexcon(writer, parConfigType, this);
                }

                for (i = 0; i < this.AmList.Count; i++)
                {
                    this.amList[i].WriteXml_Flexcon(writer, parConfigType, this);
                }
            }
            catch (Exception exc)
            {
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, exc);
            }
        }

        /// <summary>
        /// Binds a configuration to an Expander so that UnitContainer can call it with the unit
        /// list alone.
        /// </summary>
        public class Expand
        {
            Expander expander;

            Configuration cfg;
            public Expand(Configuration cfg, Expander expander)
            {
                this.expander = expander;
                this.cfg = cfg;
            }

            /// <summary>
            /// Does nothing when no expander was supplied.
            /// </summary>
            public void Expander(List<Unit> ul)
            {
                if (expander != null)
                {
                    expander(cfg, ul);
                }
            }
        }

        /// <summary>
        /// Reads until the SolrodorConfig end tag or end of input. An empty element stops at once.
        /// Only Port, Scene, Group and Function elements are read. An error in one element is
        /// logged and reading continues with the next node.
        /// </summary>
        public void ReadXmlFile_Flexcon(XmlTextReaderEx reader, ConfigType parConfigType)
        {
            try
            {
                string Name;
                bool exit = false;
                SceneInRoom sir;
                Group grp;
                ActionMapping am;

                // An empty element has no children, so reading stops before Read moves past it.
                exit = reader.IsEmptyElement;

                while (!exit)
                {
                    exit = !reader.Read();
                    if (!exit)
                    {
                        try
                        {
                            switch (reader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    Name = reader.Name;
                                    switch (Name)
                                    {
                                        // Devices is only a container and is skipped; its Port
                                        // children are handed to UnitList.
                                        case "Devices":
                                            break;
                                        case "Port":
                                            UnitList.ReadXml_Flexcon(reader, parConfigType);
                                            break;
                                        case "Scene":
                                            sir = new SceneInRoom();
                                            sir.ReadXml_Flexcon(reader, parConfigType, this);
                                            SirList.Add(sir);
                                            break;
                                        case "Group":
                                            grp = new Group();
                                            grp.ReadXml_Flexcon(reader, parConfigType, this);
                                            GroupList.Add(grp);
                                            break;
                                        case "Function":
                                            am = new ActionMapping();
                                            am.ReadXml_Flexcon(reader, parConfigType, this);
                                            AmList.Add(am);
                                            break;
                                    }
                                    break;
                                // Only the SolrodorConfig end tag stops the loop; other end tags
                                // are passed over.
                                case XmlNodeType.EndElement:
                                    if (reader.Name == "SolrodorConfig")
                                    {
                                        exit = true;
                                    }
                                    break;
                            }
                        }
                        catch (Exception exc)
                        {
                            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, exc);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, exc);
            }
        }
        #endregion

        #region SaveConfiguration_Flexcon
        /// <summary>
        /// Save installation in a file
        /// </summary>
        private void SaveConfiguration_Flexcon(Common.XmlWriter writer, ConfigType parConfigType, DaliUnit_Base daliUnit, Filter filter, Expander expander)
        {
            // Writes the SolrodorConfig root with fade times, creator and version attributes.
            // BuildCT and ProjectName are empty, and GTIN is empty without a valid GTIN.
            string id = string.Empty;


            // Written in this order: declaration, root element with attributes, content from
            // WriteXmlFile_Flexcon, end of root, end of document.
            writer.Xml.WriteStartDocument();


            //--- Write startelement
            writer.Xml.WriteStartElement("SolrodorConfig");
            //--- Write main attributes
            writer.Xml.WriteAttributeString("FadeRate", UnitList.FadeRate.ToString());
            writer.Xml.WriteAttributeString("FadeInTime", UnitList.FadeInTime.ToString());
            writer.Xml.WriteAttributeString("FadeOutTime", UnitList.FadeOutTime.ToString());
            writer.Xml.WriteAttributeString("CreatorName", Application.ProductName);
            writer.Xml.WriteAttributeString("BuildCT", string.Empty);
            writer.Xml.WriteAttributeString("ProjectName", string.Empty);
            writer.Xml.WriteAttributeString("BuildDP", Common.Version.GetProgVersion(true, true));
            writer.Xml.WriteAttributeString("FadeOutTimePir", UnitList.FadeOutTimePir.ToString());
            DateTime dt = System.DateTime.SpecifyKind(System.DateTime.Now, System.DateTimeKind.Unspecified);
            // Local time in the sortable 's' format with '.000' added, so milliseconds are always
            // zero and no time zone is written.
            writer.Xml.WriteAttributeString("Date", dt.ToString("s") + ".000");
            writer.Xml.WriteAttributeString("xsi:noNamespaceSchemaLocation", "SolrodorConfig01.xsd");
            writer.Xml.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

            //--- Specific file attribute
            if (daliUnit != null)
            {
                if (daliUnit.daliUnitProperties != null)
                {
                    if (daliUnit.daliUnitProperties.gtin.Valid)
                    {
                        id = daliUnit.daliUnitProperties.gtin.Text;
                    }
                }
            }
            writer.Xml.WriteAttributeString("GTIN", id);

            // Errors while writing the content are logged inside WriteXmlFile_Flexcon, so the root
            // is still closed afterwards.
            WriteXmlFile_Flexcon(writer.Xml, parConfigType, daliUnit, filter, expander);


            writer.Xml.WriteEndElement();
            writer.Xml.WriteEndDocument();
        }

        /// <summary>
        /// Opens the file with DeleteExisting and UTF-8 and closes the writer when done. An
        /// exception before the close leaves the writer open.
        /// </summary>
        public void SaveConfiguration_Flexcon(string fileName, ConfigType parConfigType, DaliUnit_Base daliUnit, Filter filter, Expander expander)
        {
            Common.XmlWriter writer = new Common.XmlWriter();
            writer.Open(fileName, XmlMode.DeleteExisting, "", System.Text.Encoding.UTF8);
            SaveConfiguration_Flexcon(writer, parConfigType, daliUnit, filter, expander);
            writer.Xml.Close();
        }

        public void SaveConfiguration_Flexcon(string fileName, ConfigType parConfigType, DaliUnit_Base daliUnit)
        {
            SaveConfiguration_Flexcon(fileName, parConfigType, daliUnit, null, null);
        }

        /// <summary>
        /// Flushes without closing the writer, so the caller keeps the stream and can go on using
        /// it.
        /// </summary>
        public void SaveConfiguration_Flexcon(Stream stream, ConfigType parConfigType, DaliUnit_Base daliUnit, Filter filter, Expander expander)
        {
            Common.XmlWriter writer = new Common.XmlWriter();
            writer.Open(stream);
            SaveConfiguration_Flexcon(writer, parConfigType, daliUnit, filter, expander);
            writer.Xml.Flush();
        }

        public void SaveConfiguration_Flexcon(Stream stream, ConfigType parConfigType, DaliUnit_Base daliUnit)
        {
            SaveConfiguration_Flexcon(stream, parConfigType, daliUnit, null, null);
        }
        #endregion

        #region LoadConfiguration_Flexcon
        /// <summary>
        /// Load installation from file
        /// </summary>
        /// <param name="reader">xml reader</param>
        /// <returns></returns>
        private bool LoadConfiguration_Flexcon(Common.XmlReader reader, ConfigType parConfigType)
        {
            // Clears before reading. On the SolrodorConfig element it reads the content, then
            // FinalizeData resolves references, then DataCheck validates, in that order. An
            // XmlException clears again and returns false; any other exception propagates with the
            // partly loaded data left in place.
            bool rslt = false;

            Clear(parConfigType);

            try
            {
                while (reader.Xml.Read())
                {
                    try
                    {
                        switch (reader.Xml.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (reader.Xml.Name == "SolrodorConfig")
                                {
                                    ReadXmlFile_Flexcon(reader.Xml, parConfigType);
                                    rslt = true;
                                    FinalizeData(parConfigType);
                                    DataCheck(parConfigType);
                                }
                                break;
                            case XmlNodeType.EndElement:
                                break;
                        }

                    }
                    catch (Exception exc)
                    {
                        rslt = false;
                        throw exc;
                    }
                }
            }
            catch (XmlException)
            {
                Clear(parConfigType);
                rslt = false;
            }

            return rslt;
        }

        /// <summary>
        /// The reader is closed only when loading succeeds; exceptions are passed on to the caller.
        /// </summary>
        public bool LoadConfiguration_Flexcon(System.IO.Stream stream, ConfigType parConfigType)
        {
            bool rslt = false;

            try
            {
                Common.XmlReader reader = new Common.XmlReader();
                reader.Open(stream);
                rslt = LoadConfiguration_Flexcon(reader, parConfigType);
                reader.Xml.Close();
            }
            catch (XmlException excxml)
            {
                rslt = false;
                throw excxml;
            }
            catch (Exception exc)
            {
                rslt = false;
                throw exc;
            }

            return rslt;
        }

        /// <summary>
        /// For Flexcon it makes sure the default room exists before anything is resolved. Then
        /// mappings, scenes, groups, action items and room placements are finalized in that order
        /// against this configuration.
        /// </summary>
        public void FinalizeData(ConfigType parConfigType)
        {
            if (parConfigType == ConfigType.Flexcon)
            {
                if (RoomGetById(Const.Flexcon_DefaultRoom_Id) == null)
                {
                    RoomAdd(Const.Flexcon_DefaultRoom_Id, null, Const.Flexcon_DefaultRoom_Id);
                }
            }

            foreach (ActionMapping am in this.amList)
            {
                am.ReadXmlFinalize(this);
            }

            foreach (SceneInRoom sir in this.sirList)
            {
                sir.ReadXmlFinalize(this);
            }
            foreach (Group gr in this.GroupList)
            {
                gr.ReadXmlFinalize(this);
            }

            foreach (action act in this.actionList)
            {
                foreach (ActionItem act1 in act.items)
                {
                    act1.ReadXmlFinalize(this);
                }
            }

            foreach (Room room in this.roomList)
            {
                foreach (RoomUnit ru in room.Units)
                {
                    ru.ReadXmlFinalize(this);
                }
            }
        }

        /// <summary>
        /// Returns true only when a SolrodorConfig element was read without error.
        /// </summary>
        public bool LoadConfiguration_Flexcon(string fileName, ConfigType parConfigType)
        {
            // Clears even when the file does not exist, which leaves an empty configuration and
            // returns false.
            bool rslt = false;

            try
            {
                Clear(parConfigType);
                Common.XmlReader reader = new Common.XmlReader();
                if (File.Exists(fileName))
                {
                    reader.Open(fileName, XmlMode.None, "");
                    rslt = this.LoadConfiguration_Flexcon(reader, parConfigType);
                    reader.Xml.Close();
                }

            }
            catch (Exception exc)
            {
                rslt = false;
                throw exc;
            }
            return rslt;
        }
        #endregion

        #region XmlData Professional_v1
        /// <summary>
        /// Reads to the end of the input. Wrapper elements are passed over and item elements are
        /// read into new objects and appended. Group elements go through GroupAdd2Room, so
        /// AllBallasts groups move to the front. An error is logged and reading continues with the
        /// next node.
        /// </summary>
        public void ReadXmlFile_Professional_v1(Common.XmlReader reader)
        {
            ConfigType parConfigType = ConfigType.Professional_v1;
            try
            {
                while (reader.Xml.Read())
                {
                    try
                    {
                        XmlNodeType NodeType = reader.Xml.NodeType;

                        switch (NodeType)
                        {
                            case XmlNodeType.Element:
                                string Name = reader.Xml.Name;

                                switch (Name)
                                {
                                    case "Actions":
                                        break;
                                    case "ActionsMapping":
                                        break;
                                    case "Rooms":
                                        break;
                                    case "RoomGroups":
                                        break;
                                    case "ScenesInRoom":
                                        break;
                                    case "Timers":
                                        break;
                                    case "UnitsInRoom":
                                        break;
                                    case "Data":
                                        ReadXmlData_Professional_v1(reader.Xml);
                                        break;
                                    case "Units":
                                        UnitList.ReadXml_Professional_v1(reader.Xml);
                                        break;
                                    case "Action":
                                        action act = new action(CouplerEvent.None);
                                        act.ReadXml_Professional_v1(reader.Xml, this);
                                        this.ActionList.Add(act);
                                        break;
                                    case "ActionMapping":
                                        ActionMapping am = new ActionMapping();
                                        am.ReadXml_Professional_v1(reader.Xml, Configuration.ConfigType.Professional_v1, this);
                                        this.AmList.Add(am);
                                        break;
                                    case "Room":
                                        Room room = new Room();
                                        room.ReadXml_Professional_v1(reader.Xml, this);
                                        RoomList.Add(room);
                                        break;
                                    case "Condition":
                                        Condition cnd = new Condition();
                                        cnd.ReadXml_Professional_v1(reader.Xml, parConfigType, this);
                                        CondList.Add(cnd);
                                        break;
                                    case "RoomGroup":
                                        Group grp = new Group();
                                        grp.ReadXml_Professional_v1(reader.Xml);
                                        GroupAdd2Room(grp, false);
                                        break;
                                    case "Unit":
                                        Unit u = new Unit();
                                        u.ReadXml_Professional_v1(reader.Xml);
                                        UnitList.Add(u);
                                        break;
                                    case "SceneInRoom":
                                        SceneInRoom sir = new SceneInRoom();
                                        sir.ReadXml_Professional_v1(reader.Xml);
                                        SirList.Add(sir);
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                break;
                        }

                    }
                    catch (Exception exc)
                    {
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, exc);
                    }
                }
            }
            catch (Exception exc)
            {
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, exc);
            }
        }

        /// <summary>
        /// A missing attribute takes the default shown, which matches the field's initial value.
        /// </summary>
        public void ReadXmlData_Professional_v1(XmlTextReaderEx reader)
        {
            checkLampFailure = reader.ReadAttrBool("CheckLampFailure", true);
            lampFailureReport = (LampFailureReportType)reader.ReadAttrEnum("LampFailureReport", typeof(LampFailureReportType), (int)LampFailureReportType.None);
            applicationType = (ApplicationTypeType)reader.ReadAttrEnum("ApplicationType", typeof(ApplicationTypeType), (int)ApplicationTypeType.Office);
        }

        #endregion

        #region XmlConfig_Professional_v1
        /// <summary>
        /// Writes Data, Units, Conditions (without a wrapper element), ActionsMapping, Rooms,
        /// ScenesInRoom, RoomGroups, then Actions. Exceptions propagate to the caller.
        /// </summary>
        public void WriteXmlFile_Professional_v1(Common.XmlWriter writer)
        {
            // The order matches what ReadXmlFile_Professional_v1 accepts in any order. Conditions
            // are written without a wrapper element, and the catch only rethrows.
            try
            {
                //--- Start data element
                writer.Xml.WriteStartElement("Data");
                WriteXmlData_Professional_v1(writer.Xml, CfgType);
                writer.Xml.WriteEndElement();

                //--- Units
                writer.Xml.WriteStartElement("Units");
                this.UnitList.WriteXml_Professional_v1(writer.Xml, this.CfgType);
                writer.Xml.WriteEndElement();

                //--- Conditions
                for (int i = 0; i < CondList.Count; i++)
                {
                    CondList[i].WriteXml_Professional_v1(writer.Xml, CfgType, this);
                }

                //--- Actionmapping
                writer.Xml.WriteStartElement("ActionsMapping");
                for (int i = 0; i < this.AmList.Count; i++)
                {
                    writer.Xml.WriteStartElement("ActionMapping");
                    this.AmList[i].WriteXml_Professional_v1(writer.Xml);
                    writer.Xml.WriteEndElement();
                }
                writer.Xml.WriteEndElement();

                //--- Rooms
                writer.Xml.WriteStartElement("Rooms");
                for (int i = 0; i < this.RoomList.Count; i++)
                {
                    this.RoomList[i].WriteXml_Professional_v1(writer.Xml);
                }
                writer.Xml.WriteEndElement();

                //--- SceneInRooms
                writer.Xml.WriteStartElement("ScenesInRoom");
                for (int i = 0; i < this.SirList.Count; i++)
                {
                    writer.Xml.WriteStartElement("SceneInRoom");
                    SirList[i].WriteXml_Professional_v1(writer.Xml);
                    writer.Xml.WriteEndElement();
                }
                writer.Xml.WriteEndElement();

                //--- Groups
                writer.Xml.WriteStartElement("RoomGroups");
                for (int i = 0; i < this.GroupList.Count; i++)
                {
                    writer.Xml.WriteStartElement("RoomGroup");
                    this.GroupList[i].WriteXml_Professional_v1(writer.Xml);
                    writer.Xml.WriteEndElement();
                }
                writer.Xml.WriteEndElement();
                //--- Actions
                writer.Xml.WriteStartElement("Actions");
                for (int i = 0; i < this.ActionList.Count; i++)
                {
                    writer.Xml.WriteStartElement("Action");
                    this.ActionList[i].WriteXml_Professional_v1(writer.Xml);
                    writer.Xml.WriteEndElement();  //Action
                }
                writer.Xml.WriteEndElement();  //Actions Tags
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Writes only the three settings that ReadXmlData_Professional_v1 reads back, with the
        /// enums as their names.
        /// </summary>
        public void WriteXmlData_Professional_v1(XmlTextWriterEx writer, ConfigType parConfigType)
        {
            writer.WriteAttributeString("CheckLampFailure", checkLampFailure.ToString());
            writer.WriteAttributeString("LampFailureReport", lampFailureReport.ToString());
            writer.WriteAttributeString("ApplicationType", applicationType.ToString());
        }

        /// <summary>
        /// Save installation in a file
        /// </summary>
        /// <param name="parMode">enum</param>
        /// <param name="parPw">password. spaces in Password are not allowed</param>
        /// <returns></returns>
        public bool SaveConfiguration_Professional_v1(string fileName, ref Byte[] parData, XmlMode parMode, string parPw, int parXmlFileVersionRequired)
        {
            // An empty name is replaced with the file name without its extension. ByteArray mode
            // writes into an internal memory stream and fills parData only after the writer is
            // closed; otherwise the file is written. On error the writer is closed if still open
            // and the exception is rethrown.
            Common.XmlWriter writer = new Common.XmlWriter();
            bool r = false;

            try
            {
                if (name == null || name.Length == 0)
                {
                    name = string.Empty;
                    // Dateinamen als config name verwenden
                    name = Path.GetFileNameWithoutExtension(fileName);
                }
                try
                {
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Save configuration file", fileName);
                }
                catch { }

                if ((parMode & XmlMode.ByteArray) == XmlMode.ByteArray)
                {
                    writer.OpenInternalMemoryStream(parMode, parPw, System.Text.Encoding.UTF8);
                }
                else
                {
                    writer.Open(fileName, parMode, parPw, System.Text.Encoding.UTF8);
                }

                writer.Xml.WriteStartDocument();

                //--- Write startelement
                writer.Xml.WriteStartElement("Config");
                //--- Write main attributes
                writer.Xml.WriteAttributeString("Type", "DaliProfessionalConfig");
                // The version written is the caller's parXmlFileVersionRequired, not a value taken
                // from the data.
                writer.Xml.WriteAttributeString("Version", (parXmlFileVersionRequired).ToString());
                writer.Xml.WriteAttributeString("Name", name);
                writer.Xml.WriteAttributeString("Date", System.DateTime.Now.ToString());
                writer.Xml.WriteAttributeString("Creator", Application.ProductName + " v" + Common.Version.GetProgVersion(true, true));
                writer.Xml.WriteAttributeString("Computer", System.Environment.MachineName.ToString());
                writer.Xml.WriteAttributeString("User", System.Environment.UserName.ToString());
                writer.Xml.WriteAttributeString("Domain", System.Environment.UserDomainName.ToString());


                WriteXmlFile_Professional_v1(writer);

                writer.Xml.WriteEndElement();
                writer.Xml.WriteEndDocument();
                writer.Xml.Close();
                if ((parMode & XmlMode.ByteArray) == XmlMode.ByteArray)
                {
                    parData = writer.InternalMemoryStream2ByteArray();
                }
                r = true;
            }
            catch (Exception exc)
            {
                if (writer != null)
                {
                    if (writer.Xml.WriteState != WriteState.Closed)
                    {
                        writer.Xml.Close();
                    }
                }
                throw exc;
            }
            return r;
        }

        /// <summary>
        /// Clears first and then reads from parData in ByteArray mode, or from the file. With
        /// neither source it returns false and leaves an empty configuration. On the Config element
        /// it reads the name and hands the reader to ReadXmlFile_Professional_v1, which reads to
        /// the end of input and so ends this loop. Finalizing, conversion and DataCheck run after
        /// the close, and their exceptions are discarded.
        /// </summary>
        public bool LoadConfiguration_Professional_v1(string fileName, byte[] parData, XmlMode parMode, string parPw, int parXmlFileVersionRequired)
        {

            bool rslt = false;
            bool loadOperational = false;
            ConfigType configType = ConfigType.Professional_v1;

            try
            {
                Common.XmlReader reader = new Common.XmlReader();

                Clear(configType);
                if ((parMode & XmlMode.ByteArray) == XmlMode.ByteArray)
                {
                    loadOperational = true;
                    reader.OpenByteArray(parData, parMode, parPw);
                }
                else if (File.Exists(fileName))
                {
                    try
                    {
                        Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Load configuration file", fileName);
                    }
                    catch { }
                    loadOperational = true;
                    reader.Open(fileName, parMode, parPw);
                }

                if (loadOperational)
                {
                    while (reader.Xml != null && reader.Xml.Read())
                    {
                        try
                        {
                            switch (reader.Xml.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (reader.Xml.Name == "Config")
                                    {
                                        int version = 0;
                                        string t = string.Empty;
                                        string t2 = string.Empty;
                                        // The name attribute overwrites the name field; when the
                                        // attribute is missing it keeps the value left by Clear.
                                        reader.Xml.ReadAttrString("Name", ref name, name);
                                        reader.Xml.ReadAttrString("Date", ref t, t);
                                        reader.Xml.ReadAttrString("Creator", ref t2, t2);
                                        reader.Xml.ReadAttrInt("Version", ref version, version);

                                        ReadXmlFile_Professional_v1(reader);
                                        rslt = true;
                                    }
                                    break;
                                case XmlNodeType.EndElement:
                                    break;
                            }
                        }
                        catch
                        {
                            rslt = false;
                        }
                    }
                    reader.Xml.Close();
                    
                    try
                    {
                        FinalizeData(configType);
                        this.DataConvert_Professional_v1();
                        DataCheck(configType);
                    }
                    catch { }
                }
            }
            catch (Exception exc)
            {
                rslt = false;
                throw exc;
            }

            return rslt;
        }

        /// <summary>
        /// Repairs loaded data in two steps. An action whose first item has a delay of 30000 gets
        /// delay 0. Couplers entries that hold a unit which is not a coupler, KNX, LAN or timer are
        /// removed, and mappings left with no couplers, actions or groups are deleted, walking
        /// backwards so RemoveAt stays valid.
        /// </summary>
        public void DataConvert_Professional_v1()
        {
            bool changed = false;
            int i = 0;
            int j = 0;
            foreach (action ac in this.ActionList)
            {
                if (ac.items.Count != 0)
                {
                    if (ac.items[0].DelayBeforeAction == 30000)
                    {
                        // früher musste immer das ersste item in "Delay" einen Wert 30000 enthalten. Beim Anlegen eines Action war das aber nicht immer der fall
                        ac.items[0].DelayBeforeAction = 0;
                        changed = true;
                    }
                }
            }

            // In ein paar alten Konfigurationen war ein Coupler enthalten, der fehlerhafterweise im ActionMapping eingetragen war
            for (i = this.AmList.Count - 1; i >= 0; i--)
            {
                for (j = this.AmList[i].Couplers.Count - 1; j >= 0; j--)
                {
                    if (this.AmList[i].Couplers[j].coupler != null
                        && !this.AmList[i].Couplers[j].coupler.IsCoupler()
                        && !this.AmList[i].Couplers[j].coupler.IsKnxDevice()
                        && !this.AmList[i].Couplers[j].coupler.IsLanInput()
                        && !this.AmList[i].Couplers[j].coupler.IsLanOutput()
                        && !this.AmList[i].Couplers[j].coupler.IsTimer()
                        )
                    {
                        this.AmList[i].Couplers.RemoveAt(j);
                        changed = true;
                    }
                }
                if (this.AmList[i].Couplers.Count == 0 && this.AmList[i].Actions.Count == 0 && this.AmList[i].Groups.Count == 0)
                {
                    this.AmList.RemoveAt(i);
                    changed = true;
                }
            }
        }
        #endregion
    }
}
