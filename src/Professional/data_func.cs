/*
 * Models a function that links couplers to actions on groups of ballasts, with regulation settings
 * and a switch linkage mode, and reads and writes it in two XML formats. Most queries start from
 * GetUsedEvents, which turns the active couplers into the events they can raise; isUsed,
 * isRegulated, isValid, usedReleays and the similar scans only count actions whose event is in
 * that list. GetBallasts merges the ballasts of every group into one name-keyed list, which feeds
 * reference-ballast selection, ballast type queries and the ballast comparison behind ActionCheck
 * and CouplerEventBallastList. After a reader fills the lists from XML, ReadXmlFinalize resolves
 * the room from roomId and lets each child resolve its own references. BallastUsageData and
 * UsageSplitted only hold data for other code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Common;

namespace Professional
{
    /// <summary>
    /// A function entry. It holds three reference lists (groups, couplers, actions), an optional
    /// condition, a room, a canvas position and the regulation settings, plus query methods that
    /// scan those lists.
    /// </summary>
    public class ActionMapping
    {
        public string Name { get { return name; } set { name = value; } }
        /// <summary>
        /// Backing field for Name; ReadXml_Flexcon writes it through a ref argument, which a
        /// property cannot receive.
        /// </summary>
        string name = string.Empty;
        /// <summary>
        /// Resolved only in ReadXmlFinalize from roomId; it stays null until then, and
        /// WriteXml_Professional_v1 writes an empty Room attribute in that case.
        /// </summary>
        public Room room;
        /// <summary>
        /// Filled by the constructor with a unique value; ReadXml_Flexcon may overwrite it from the
        /// Id attribute, while the v1 reader keeps the generated one.
        /// </summary>
        public string id = string.Empty;
        /// <summary>
        /// Room key as read from XML, kept separately from room so references can be resolved once
        /// the whole configuration is loaded.
        /// </summary>
        public string roomId = String.Empty;
        /// <summary>
        /// Starts as an empty Condition; the v1 reader replaces a missing or unknown condition with
        /// a new one, so isUsed treats it as present and asks its Enabled flag.
        /// </summary>
        public Condition cond = new Condition();
        /// <summary>
        /// Canvas position; -1 is the default for both axes when no X or Y attribute is read.
        /// </summary>
        public int posX = -1;
        public int posY = -1;
        /// <summary>
        /// Written to and read from the v1 Flag attribute as its integer value.
        /// </summary>
        public Modes flag = Modes.DisplayOpen;
        /// <summary>
        /// Passed to SetCheckActionData during isValid; when it is null, no ActionCheck entry is
        /// created or updated.
        /// </summary>
        public Usedballasts ub;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionMapping()
        {
            // Asks the shared data object for a unique id tagged with the action-mapping class id;
            // it is written into this.id through the ref argument.
            Professional.Global.data.CreateUniqueId(ref this.id, Const.CLASS_ID_actionMapping);
        }


        /// <summary>
        /// How several switch devices of one function act together; isValid limits Parallel and
        /// Series to at most 16 active switches.
        /// </summary>
        public enum SwitchLinkage
        {
            Toggle,
            Parallel,
            Series
        }

        ActionMapping.SwitchLinkage switchType = SwitchLinkage.Toggle;
        public ActionMapping.SwitchLinkage SwitchType { get { return this.switchType; } set { this.switchType = value; } }
        /// <summary>
        /// Localized display text for the linkage mode; the enum name is the fallback if switchType
        /// holds a value none of the cases covers, for example an integer cast to the enum.
        /// </summary>
        public string SwitchTypeName
        {
            get
            {
                string retVal = this.switchType.ToString();
                switch(this.switchType)
                {
                    case ActionMapping.SwitchLinkage.Parallel:
                        retVal = Common.Resource.GetString("IDS_SwitchParallel");
                        break;
                    case ActionMapping.SwitchLinkage.Series:
                        retVal = Common.Resource.GetString("IDS_SwitchSeries");
                        break;
                    case ActionMapping.SwitchLinkage.Toggle:
                        retVal = Common.Resource.GetString("IDS_SwitchToggle");
                        break;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Created once and never replaced; readers call Clear on it instead, so references taken
        /// from RegulationSettings stay valid across reloads.
        /// </summary>
        Regulation regulationSettings = new Regulation();
        public Regulation RegulationSettings { get { return this.regulationSettings; } }

        /// <summary>
        /// Groups are compared by reference; AddGroup keeps one entry per Group instance and may
        /// keep them sorted by name.
        /// </summary>
        List<UnitInRoomGroup> groups = new List<UnitInRoomGroup>();

        public List<UnitInRoomGroup> Groups { get { return this.groups; } }
        private List<descriptionEvent> validEvents = new List<descriptionEvent>();
        public List<descriptionEvent> ValidEvents { get { return this.validEvents; } }
        private List<UnitInRoomAction> actions = new List<UnitInRoomAction>();
        public List<UnitInRoomAction> Actions { get { return this.actions; } }
        private List<UnitInRoomCoupler> couplers = new List<UnitInRoomCoupler>();
        public List<UnitInRoomCoupler> Couplers { get { return this.couplers; } }

        /// <summary>
        /// Picks the reference ballast for regulation: the first ballast, in name order from
        /// GetBallasts, that is not parUnitIgnore, not Disabled and whose deviceType is not 7. If
        /// no ballast qualifies or there are no ballasts, ReferenceBallast ends up null.
        /// </summary>
        public void CheckReferenceBallast(Configuration parCfg, Unit parUnitIgnore)
        {
            SortedList<string, Unit> lstBallasts = null;
            // Cleared before the search, so the test below passes whenever there is at least one
            // ballast and a new reference is always chosen from scratch.
            this.RegulationSettings.ReferenceBallast = null;
            lstBallasts = this.GetBallasts(parCfg);

            if (lstBallasts.Count > 0)
            {
                if ((this.RegulationSettings.ReferenceBallast == null) || (this.RegulationSettings.ReferenceBallast.GetState() == Unit.unitState.Disabled) || (!lstBallasts.ContainsValue(this.RegulationSettings.ReferenceBallast)))
                {
                    this.RegulationSettings.ReferenceBallast = null;

                    // SortedList enumerates by key, so with ballasts named "A1" and "B2" that both
                    // qualify, "A1" becomes the reference.
                    foreach (KeyValuePair<string, Unit> pair in lstBallasts)
                    {
                        if ((pair.Value != parUnitIgnore) && (pair.Value.GetState() != Unit.unitState.Disabled) && (pair.Value.deviceType != 7))
                        {
                            this.RegulationSettings.ReferenceBallast = pair.Value;
                            break;
                        }
                    }
                }
            }
        }


        /**
         * Is this action mapping used with the current config
         */
        public bool isUsed(Configuration parConfig)
        {
            List<CouplerEvent> lstEvents = null;
            bool retval = false;

            if ((this.Couplers.Count > 0) && (this.Actions.Count > 0))
            {
                // A null condition counts as enabled, so the function is judged by its couplers
                // and actions alone.
                if ((this.cond == null) || ((this.cond != null) && this.cond.Enabled))
                {
                    lstEvents = this.GetUsedEvents(parConfig);

                    foreach (UnitInRoomAction unitInRoomAction in this.Actions)
                    {
                        if (lstEvents.Contains(unitInRoomAction.coupEvent))
                        {
                            retval = true;
                            break;
                        }
                    }
                    // Without groups no ballast can be driven, so the function only counts as used
                    // if some action still switches a relay; this second loop does not re-check
                    // the event list.
                    if (this.Groups.Count == 0)
                    {
                        if (retval)
                        {
                            retval = false;

                            foreach (UnitInRoomAction unitInRoomAction in this.Actions)
                            {
                                if ((unitInRoomAction.usedAction != null) && unitInRoomAction.usedAction.usesRelay(unitInRoomAction.coupEvent))
                                {
                                    retval = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Collects every event that the couplers in Enabled or Failure state can raise, as listed
        /// by the description data for the coupler type, feature id and GTIN, then filtered by
        /// feature bits. Couplers in any other state and null coupler references add nothing.
        /// </summary>
        public List<CouplerEvent> GetUsedEvents(Configuration parConfig)
        {
            List<CouplerEvent> retval = new List<CouplerEvent>();
            bool add = false;

            foreach (UnitInRoomCoupler unitInRoomCoupler in this.Couplers)
            {
                if (unitInRoomCoupler.coupler != null)
                {
                    if ((unitInRoomCoupler.coupler.state == Unit.unitState.Enabled) || (unitInRoomCoupler.coupler.state == Unit.unitState.Failure))
                    {
                        foreach (int index in Professional.Global.data.Descr.GetPossibleEvents(unitInRoomCoupler.coupler.type, unitInRoomCoupler.coupler.featureId, unitInRoomCoupler.coupler.GTIN, false))
                        {
                            descriptionEvent descEvent = Professional.Global.data.Descr.Events[index];
                            add = true;

                            // A feature id of 0 skips the filter and keeps every possible event
                            // for that coupler.
                            if (unitInRoomCoupler.coupler.featureId != 0)
                            {
                                // All bits of the event's featureMask must be set in the coupler's
                                // featureId; with featureId 6 an event with mask 2 passes (6 & 2 =
                                // 2) and one with mask 8 is dropped (6 & 8 = 0).
                                if ((unitInRoomCoupler.coupler.featureId & descEvent.featureMask) == descEvent.featureMask)
                                {
                                    switch (unitInRoomCoupler.coupler.type)
                                    {
                                        case DataType.Encoder:
                                        case DataType.PushButton:
                                            // Among events that pass the bit test, a featureMask
                                            // of exactly 128 is kept only for switches and dropped
                                            // for encoders and push buttons; other coupler types
                                            // keep every passing event.
                                            add = (descEvent.featureMask != 128);
                                            break;
                                        case DataType.Switch:
                                            add = (descEvent.featureMask == 128);
                                            break;
                                        default:
                                            add = true;
                                            break;
                                    }
                                }
                                else
                                {
                                    add = false;
                                }
                            }

                            if (add)
                            {
                                // Results are collected through Descr.AddSorted rather than
                                // List.Add, so the order of the returned list follows that helper.
                                Professional.Global.data.Descr.AddSorted(retval, descEvent.coupEvent);
                            }
                        }
                    }
                }
            }
            return retval;
        }



        /// <summary>
        /// True if parTimer appears in the coupler list by reference and at least one of its
        /// entries passes isTimerUsedInternal.
        /// </summary>
        public bool isTimerUsed(Configuration parCfg, Unit parTimer)
        {
            bool retVal = false;

            foreach (UnitInRoomCoupler unitInRoomCoupler in this.Couplers)
            {
                if (unitInRoomCoupler.coupler == parTimer)
                {
                    if (this.isTimerUsedInternal(parCfg, unitInRoomCoupler))
                    {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// A timer coupler counts as used when it is Enabled or in Failure, IsTimer holds, an
        /// action for CouplerEvent.Timer exists and that action validates as Valid. Any exception,
        /// including a null usedAction on the timer action, is swallowed and gives false.
        /// </summary>
        private bool isTimerUsedInternal(Configuration parCfg, UnitInRoomCoupler parTimer)
        {
            bool retVal = false;

            try
            {
                if (parTimer.coupler != null)
                {
                    if ((parTimer.coupler.state == Unit.unitState.Enabled) || (parTimer.coupler.state == Unit.unitState.Failure))
                    {
                        if (parTimer.coupler.IsTimer())
                        {
                            int eventIndex = 0;

                            // Only the first action registered for the Timer event is checked,
                            // because ActionEventIndexGet stops at the first match.
                            eventIndex = this.ActionEventIndexGet(CouplerEvent.Timer);

                            if (eventIndex != -1)
                            {
                                // The error list and the ref flags only satisfy the signature of
                                // action.isValid; their results are discarded and only the
                                // returned state decides.
                                List<SyrovioProjectError> lstErrors = new List<SyrovioProjectError>();
                                bool minOneReferenceBallast = false;
                                bool dummyTrue = false;
                                bool dummyFalse = false;
                                int dummy = 0;
                                action.ActionState state = action.ActionState.NotValid;

                                state = this.Actions[eventIndex].usedAction.isValid(lstErrors, CouplerEvent.Timer, ref minOneReferenceBallast, null, ref dummyTrue, ref dummyFalse, ref dummy, parCfg, this, null, null, null);

                                if (state == action.ActionState.Valid)
                                {
                                    retVal = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }



        /// <summary>
        /// Couplers, KNX devices, LAN inputs and outputs and timers are looked up by reference in
        /// the coupler list. Any other unit is treated as a ballast and is used if any non-null
        /// group reports it through BallastInGroup.
        /// </summary>
        public bool isUnitUsed(Configuration parConfig, Unit parUnit)
        {
            bool retVal = false;

            // For these unit kinds, their state is not checked here; being referenced is enough.
            if (parUnit.IsCoupler() || parUnit.IsKnxDevice() || parUnit.IsLanInput() || parUnit.IsLanOutput() || parUnit.IsTimer())
            {
                retVal = this.isCouplerUsed(parUnit);
            }
            else
            {
                foreach (UnitInRoomGroup unitInRoomGroup in this.groups)
                {
                    if (unitInRoomGroup.grp != null)
                    {
                        retVal = unitInRoomGroup.grp.BallastInGroup(parUnit);

                        if (retVal)
                        {
                            break;
                        }
                    }
                }
            }

            return retVal;
        }



        public bool hasEventEnable(Configuration parCfg, CouplerEvent parEvent)
        {
            return false;
        }



        /**
         * Is a timer used in this action mapping
         */
        public bool hasTimer(Configuration parCfg)
        {
            bool retVal = false;

            try
            {
                foreach (UnitInRoomCoupler unitInRoomCoupler in this.Couplers)
                {
                    if (isTimerUsedInternal(parCfg, unitInRoomCoupler))
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }

        /// <summary>
        /// True as soon as one action whose event is raised by an active coupler reports regulation
        /// for that event; actions with a null usedAction are skipped.
        /// </summary>
        public bool isRegulated(Configuration parCfg)
        {
            List<SyrovioProjectError> lstErr = new List<SyrovioProjectError>();
            bool retVal = false;
            List<CouplerEvent> lstEvents = null;

            lstEvents = this.GetUsedEvents(parCfg);

            foreach (UnitInRoomAction unitInRoomAction in this.Actions)
            {
                lstErr.Clear();

                if (lstEvents.Contains(unitInRoomAction.coupEvent))
                {
                    if (unitInRoomAction.usedAction != null)
                    {
                        // The assignment inside the condition stores each answer in retVal, so the
                        // loop exits on the first true and otherwise returns the last false.
                        if (retVal = unitInRoomAction.usedAction.isRegulated(unitInRoomAction.coupEvent))
                        {
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Merges the relay numbers used by every action whose event is raised by an active
        /// coupler; each number appears once, in order of first appearance, and a null relay list
        /// from an action adds nothing.
        /// </summary>
        public List<int> usedReleays(Configuration parCfg)
        {
            List<int> retVal = new List<int>();
            List<int> lstRelays = null;
            List<CouplerEvent> lstEvents = null;

            lstEvents = this.GetUsedEvents(parCfg);

            foreach (UnitInRoomAction unitInRoomAction in this.Actions)
            {
                if (lstEvents.Contains(unitInRoomAction.coupEvent))
                {
                    if (unitInRoomAction.usedAction != null)
                    {
                        lstRelays = unitInRoomAction.usedAction.usesRelays(unitInRoomAction.coupEvent);

                        if (lstRelays != null)
                        {
                            foreach (int relay in lstRelays)
                            {
                                if (!retVal.Contains(relay))
                                {
                                    retVal.Add(relay);
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same scan as isRegulated, asking each reachable action whether it uses a stored level
        /// for its event; the first true ends the loop.
        /// </summary>
        public bool hasStoredlevel(Configuration parCfg)
        {
            List<SyrovioProjectError> lstErr = new List<SyrovioProjectError>();
            bool retVal = false;
            List<CouplerEvent> lstEvents = null;

            lstEvents = this.GetUsedEvents(parCfg);

            foreach (UnitInRoomAction unitInRoomAction in this.Actions)
            {
                lstErr.Clear();

                if (lstEvents.Contains(unitInRoomAction.coupEvent))
                {
                    if (unitInRoomAction.usedAction != null)
                    {
                        if (retVal = unitInRoomAction.usedAction.hasStoredlevel(unitInRoomAction.coupEvent))
                        {
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same scan as isRegulated, asking each reachable action whether it uses scene stepping
        /// for its event; the first true ends the loop.
        /// </summary>
        public bool hasSceneStepping(Configuration parCfg)
        {
            List<SyrovioProjectError> lstErr = new List<SyrovioProjectError>();
            bool retVal = false;
            List<CouplerEvent> lstEvents = null;

            lstEvents = this.GetUsedEvents(parCfg);

            foreach (UnitInRoomAction unitInRoomAction in this.Actions)
            {
                lstErr.Clear();

                if (lstEvents.Contains(unitInRoomAction.coupEvent))
                {
                    if (unitInRoomAction.usedAction != null)
                    {
                        if (retVal = unitInRoomAction.usedAction.hasSceneStepping(unitInRoomAction.coupEvent))
                        {
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        public void CleanUp(Configuration parCfg)
        {
        }

        /// <summary>
        /// Merges the scenes used by the actions whose event is raised by an active coupler;
        /// duplicates are removed with List.Contains, so equality follows SceneInRoom's own Equals.
        /// </summary>
        public List<SceneInRoom> getUsedScenes(Configuration parCfg)
        {
            List<SceneInRoom> retval = new List<SceneInRoom>();
            List<SceneInRoom> lstUsedScenes = null;
            List<SyrovioProjectError> lstErr = new List<SyrovioProjectError>();
            List<CouplerEvent> lstEvents = null;

            lstEvents = this.GetUsedEvents(parCfg);

            foreach (UnitInRoomAction unitInRoomAction in this.Actions)
            {
                lstErr.Clear();

                if (lstEvents.Contains(unitInRoomAction.coupEvent))
                {
                    if (unitInRoomAction.usedAction != null)
                    {
                        lstUsedScenes = unitInRoomAction.usedAction.usedScenes(unitInRoomAction.coupEvent);

                        if (lstUsedScenes.Count > 0)
                        {
                            foreach (SceneInRoom scene in lstUsedScenes)
                            {
                                if (!retval.Contains(scene))
                                {
                                    retval.Add(scene);
                                }
                            }
                        }
                    }
                }
            }
            return retval;
        }

        public int getLightSensorsMaxPossible(Configuration parCfg)
        {
            action.ActionId deviceType;

            deviceType = this.regulationSettings.RegulationType;

            if (deviceType == action.ActionId.Regulation)
            {
                return 10;
            }
            else
            {
                return 10;
            }
        }

        /**
         * Has the data stored in the object valid values
         */
        public bool isValid(List<SyrovioProjectError> errorList, Configuration parCfg, List<CouplerEventBallastList> parEventEnableAll, List<CouplerEventBallastList> parEventDisableAll, List<ActionCheck> parActionCheck)
        {
            List<SyrovioProjectError> errorListUnitAction = new List<SyrovioProjectError>();
            bool retval = true;
            bool dummyTrue = false;
            bool dummyFalse = false;
            // Shared across all actions through ref, so a value set while validating one action is
            // seen by the next ones.
            bool minOne3Workings = false;

            action.ActionState state = action.ActionState.Valid;

            // Not reset between actions; whatever action.isValid writes into it is forwarded to
            // SetCheckActionData as the light-on count for that event.
            int dummy = 0;

            try
            {

                errorList.Clear();

                List<CouplerEvent> lstEvents = this.GetUsedEvents(parCfg);


                foreach (UnitInRoomAction unitInRoomAction in this.Actions)
                {
                    errorListUnitAction.Clear();

                    if (lstEvents.Contains(unitInRoomAction.coupEvent))
                    {
                        if (unitInRoomAction.usedAction != null)
                        {

                            state = unitInRoomAction.usedAction.isValid(errorListUnitAction, unitInRoomAction.coupEvent, ref minOne3Workings, null, ref dummyTrue, ref dummyFalse, ref dummy, parCfg, this, parEventEnableAll, parEventDisableAll, null);

                            if (state == action.ActionState.NotValid)
                            {

                                foreach (SyrovioProjectError variable in errorListUnitAction)
                                {
                                    // The validator may report entries with NoError; only real
                                    // errors reach the caller's list and mark the function
                                    // invalid.
                                    if (variable.Error != RenteLor.SolrodorProjectError.NoError)
                                    {
                                    errorList.Add(variable);
                                    retval = false;
                                    }
                                }
                            }

                            // Records light-on counts for Movement and ShortPress events in
                            // parActionCheck even when the action was not valid.
                            this.SetCheckActionData(parActionCheck, unitInRoomAction.coupEvent, this.ub, this, dummy, parCfg);
                        }
                    }
                }

                // isRegulated computes the used events again, so regulation settings are validated
                // only when a reachable action actually regulates.
                if (this.isRegulated(parCfg))
                {
                    if (this.RegulationSettings.isValid(errorListUnitAction, parCfg, this) == action.ActionState.NotValid)
                    {
                        foreach (SyrovioProjectError variable in errorListUnitAction)
                        {
                            if(variable.Error != RenteLor.SolrodorProjectError.NoError)
                            { 
                            errorList.Add(variable);
                            retval = false;
                        }
                    }
                }
            }

                // Max. 16 switch devices on parallel/series
                if ((this.switchType == SwitchLinkage.Parallel) || (this.switchType == SwitchLinkage.Series))
                {
                    List<Unit> switchList = null;

                    switchList = this.getUsedSwitchDevices();

                    if (switchList != null)
                    {
                        // Counts only switches in Enabled or Failure state; 17 such switches add
                        // one UnspecifiedError whose text is formatted with this function's Name.
                        if (switchList.Count > 16)
                        {
                            SyrovioProjectError var = new SyrovioProjectError();
                            var.Error = RenteLor.SolrodorProjectError.UnspecifiedError;
                            var.Txt = String.Format(Common.Resource.GetString("IDS_FunctionMoreThan16"), this.Name);
                            errorList.Add(var);
                            retval = false;
                        }
                    }
                }
            }
            catch
            {
            }

            return retval;
        }




        /// <summary>
        /// Keeps one ActionCheck per set of ballasts and stores the highest light-on count seen for
        /// push buttons (ShortPress) and for motion (Movement). Other events, a null list or a null
        /// parUb leave parList unchanged.
        /// </summary>
        private void SetCheckActionData(List<ActionCheck> parList, CouplerEvent parEvent, Usedballasts parUb, ActionMapping parMapping, int parLightOnCnt, Configuration parCfg)
        {
            ActionCheck check = null;

            if ((parList != null) && (parUb != null))
            {
                if ((parEvent == CouplerEvent.Movement) || (parEvent == CouplerEvent.ShortPress))
                {
                    foreach (ActionCheck actionCheck in parList)
                    {
                        // A match is either the same mapping or one driving exactly the same
                        // ballasts, so two functions on identical ballasts share one entry.
                        if (actionCheck.isEqual(parMapping, parCfg))
                        {
                            check = actionCheck;
                            break;
                        }
                    }

                    if (check == null)
                    {
                        check = new ActionCheck();

                        check.am = parMapping;
                        check.pirLightOnCnt = 0;
                        check.pushButtonLightOnCnt = 0;

                        parList.Add(check);
                    }

                    if (parEvent == CouplerEvent.ShortPress)
                    {
                        // Keeps the maximum: an entry holding 2 that receives 3 becomes 3, and a
                        // later 1 leaves it at 3.
                        check.pushButtonLightOnCnt = Math.Max(check.pushButtonLightOnCnt, parLightOnCnt);
                    }
                    else if (parEvent == CouplerEvent.Movement)
                    {
                        check.pirLightOnCnt = Math.Max(check.pirLightOnCnt, parLightOnCnt);
                    }
                }
            }
        }


        /// <summary>
        /// Returns the id passed through StringUtil.Cleanup.
        /// </summary>
        public string FormatVar()
        {
            return StringUtil.Cleanup(this.id);
        }

        /// <summary>
        /// True if at least one coupler is a switch in Enabled or Failure state; disabled switches
        /// and null entries are ignored.
        /// </summary>
        public bool isSwitchUsed()
        {
            bool retVal = false;

            foreach (UnitInRoomCoupler unitInRoomSwitch in this.Couplers)
            {
                if (unitInRoomSwitch.coupler != null)
                {
                    if (unitInRoomSwitch.coupler.IsSwitch())
                    {
                        if ((unitInRoomSwitch.coupler.state == Unit.unitState.Enabled) || (unitInRoomSwitch.coupler.state == Unit.unitState.Failure))
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Lists the switch couplers in Enabled or Failure state in coupler-list order; a unit
        /// referenced by two entries appears twice.
        /// </summary>
        public List<Unit> getUsedSwitchDevices()
        {
            List<Unit> retVal = new List<Unit>();

            foreach (UnitInRoomCoupler unitInRoomSwitch in this.Couplers)
            {
                if (unitInRoomSwitch.coupler != null)
                {
                    if (unitInRoomSwitch.coupler.IsSwitch())
                    {
                        if ((unitInRoomSwitch.coupler.state == Unit.unitState.Enabled) || (unitInRoomSwitch.coupler.state == Unit.unitState.Failure))
                        {
                            retVal.Add(unitInRoomSwitch.coupler);
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// First requires an active PIR coupler (Enabled or Failure), then a Movement action that
        /// validates as Valid. Both must hold for true.
        /// </summary>
        public bool isPirUsed(Configuration parCfg)
        {
            bool retVal = false;
            bool pirUsed = false;
            bool dummyFalse = false;
            bool dummyTrue = false;
            bool minOneReferenceBallast = false;
            int dummy = 0;
            List<SyrovioProjectError> lstErr = new List<SyrovioProjectError>();
            // Fresh empty lists, so the validator sees no enable or disable ballast lists from
            // other functions.
            List<CouplerEventBallastList> lstEvent1 = new List<CouplerEventBallastList>();
            List<CouplerEventBallastList> lstEvent2 = new List<CouplerEventBallastList>();

            foreach (UnitInRoomCoupler unitInRoomPir in this.Couplers)
            {
                if (unitInRoomPir.coupler != null)
                {
                    if (unitInRoomPir.coupler.IsPir())
                    {
                        if ((unitInRoomPir.coupler.state == Unit.unitState.Enabled) || (unitInRoomPir.coupler.state == Unit.unitState.Failure))
                        {
                            pirUsed = true;
                            break;
                        }
                    }
                }
            }

            if (pirUsed)
            {
                foreach (UnitInRoomAction unitInRoomAction in this.actions)
                {
                    if (unitInRoomAction.coupEvent == CouplerEvent.Movement)
                    {
                        if (unitInRoomAction.usedAction != null)
                        {
                            // Reset before each call so every action is validated from the same
                            // starting count.
                            dummy = 0;

                            if (unitInRoomAction.usedAction.isValid(lstErr, unitInRoomAction.coupEvent, ref minOneReferenceBallast, null, ref dummyTrue, ref dummyFalse, ref dummy, parCfg, this, lstEvent1, lstEvent2, null) == action.ActionState.Valid)
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
            }

            return (pirUsed && retVal);
        }

        /// <summary>
        /// Index of the first entry whose Group is parGroup by reference, or -1 when it is absent.
        /// </summary>
        public int GroupIndexGet(Group parGroup)
        {
            int retVal = -1;

            for (int i = 0; i < this.groups.Count; i++)
            {
                if (this.groups[i].grp == parGroup)
                {
                    retVal = i;
                    break;
                }
            }

            return retVal;
        }


        /// <summary>
        /// Reference lookup in the coupler list regardless of the unit's state; a null argument
        /// returns false.
        /// </summary>
        public bool isCouplerUsed(Unit parCoupler)
        {
            bool retVal = false;

            if (parCoupler != null)
            {
                foreach (UnitInRoomCoupler unitInRoomCoupler in this.couplers)
                {
                    if (unitInRoomCoupler.coupler == parCoupler)
                    {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Like the single-argument overload, but a unit not in the coupler list still counts when
        /// the function is regulated and the unit is in the regulation light sensor list.
        /// </summary>
        public bool isCouplerUsed(Unit parCoupler, Configuration parCfg)
        {
            bool retVal = false;

            if (parCoupler != null)
            {
                foreach (UnitInRoomCoupler unitInRoomCoupler in this.couplers)
                {
                    if (unitInRoomCoupler.coupler == parCoupler)
                    {
                        retVal = true;
                        break;
                    }
                }

                if (!retVal)
                {
                    if (this.isRegulated(parCfg))
                    {
                        retVal = this.regulationSettings.LightSensorList.Contains(parCoupler);
                    }
                }
            }

            return retVal;
        }


        /// <summary>
        /// Matches on coupler type only, whatever the coupler's state.
        /// </summary>
        public bool couplerUsed(DataType parType)
        {
            bool retVal = false;

            foreach (UnitInRoomCoupler unitInRoomCoupler in this.couplers)
            {
                if (unitInRoomCoupler.coupler != null)
                {
                    if (unitInRoomCoupler.coupler.type == parType)
                    {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Counts list entries, not distinct units, and ignores state; a unit referenced twice
        /// counts 2.
        /// </summary>
        public int couplerUsedCount(DataType parType)
        {
            int retVal = 0;

            foreach (UnitInRoomCoupler unitInRoomCoupler in this.couplers)
            {
                if (unitInRoomCoupler.coupler != null)
                {
                    if (unitInRoomCoupler.coupler.type == parType)
                    {
                        retVal++;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// True if any non-null coupler reports IsLogicDevice, in any state.
        /// </summary>
        public bool isLogicDeviceUsed()
        {
            bool retVal = false;

            foreach (UnitInRoomCoupler unitInRoomCoupler in this.couplers)
            {
                if (unitInRoomCoupler.coupler != null)
                {
                    if (unitInRoomCoupler.coupler.IsLogicDevice())
                    {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Index of the first action entry holding parAction by reference, or -1.
        /// </summary>
        public int ActionIndexGet(action parAction)
        {
            int retVal = -1;

            for (int i = 0; i < this.actions.Count; i++)
            {
                if (this.actions[i].usedAction == parAction)
                {
                    retVal = i;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Index of the first action bound to parEvent, or -1; later entries for the same event are
        /// never returned.
        /// </summary>
        public int ActionEventIndexGet(CouplerEvent parEvent)
        {
            int retVal = -1;

            for (int i = 0; i < this.actions.Count; i++)
            {
                if (this.actions[i].coupEvent == parEvent)
                {
                    retVal = i;
                    break;
                }
            }

            return retVal;
        }



        /* 
         * little tweak to improve speed of sorted list insert
         * when sort is true, group tries to find index and inserts via list.Insert() instead of list.Add()
         * setting sort false may improve speed (when list already sorted or order not important, even duplicates allowed - ecatalogue)
         */
        public void AddGroup(Group parGroup, bool sort)
        {
            int i;
            bool flag = false;
            UnitInRoomGroup unitIn = null;

            i = this.GroupIndexGet(parGroup);

            if (i == -1)
            {
                unitIn = new UnitInRoomGroup();

                unitIn.grp = parGroup;
                if (sort)
                {
                    for (i = 0; i < this.groups.Count; i++)
                    {
                        // Uses string.Compare, which is culture-sensitive, and expects every
                        // existing entry to have a non-null grp.
                        if (string.Compare(parGroup.Name, this.groups[i].grp.Name) < 0)
                        {
                            this.groups.Insert(i, unitIn);
                            flag = true;
                            break;
                        }
                    }
                }
                if (!flag)
                {
                    this.groups.Add(unitIn);
                }
            }
        }





        /// <summary>
        /// Resolves roomId to a Room, trying RoomGetById first and then RoomGet, and then lets each
        /// group, coupler, action and the regulation settings resolve their references. Each step
        /// has its own catch, so one failing child does not stop the others.
        /// </summary>
        public void ReadXmlFinalize(Configuration parConfig)
        {

            this.room = parConfig.RoomGetById(this.roomId);

            if (this.room == null)
            {
                try
                {
                    this.room = parConfig.RoomGet(this.roomId);
                }
                catch
                {
                }
            }

            foreach (UnitInRoomGroup unitInRoomGroup in this.groups)
            {
                try
                {
                    unitInRoomGroup.ReadXmlFinalize(parConfig);
                }
                catch
                {
                }
            }

            foreach (UnitInRoomCoupler unitInRoomCoupler in this.couplers)
            {
                try
                {
                    unitInRoomCoupler.ReadXmlFinalize(parConfig);
                }
                catch
                {
                }
            }

            foreach (UnitInRoomAction unitInRoomAction in this.actions)
            {
                try
                {
                    unitInRoomAction.ReadXmlFinalize(parConfig);
                }
                catch
                {
                }
            }

            try
            {
                this.regulationSettings.ReadXmlFinalize(parConfig);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a Flexcon Function element: Id keeps the generated value when missing, Name falls
        /// back to the id, and the room is always the Flexcon default room. The lists and
        /// regulation settings are cleared first, so regulation data is empty after this reader.
        /// </summary>
        public void ReadXml_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            bool bFinished = false;

            reader.ReadAttrString("Id", ref this.id, this.id);
            reader.ReadAttrString("Name", ref this.name, this.id);
            this.roomId = Const.Flexcon_DefaultRoom_Id;


            this.groups.Clear();
            this.actions.Clear();
            this.couplers.Clear();
            this.regulationSettings.Clear();

            // An empty element has no children and no end tag, so the loop is skipped; otherwise
            // reading stops at the closing Function tag or the end of the stream.
            bFinished = reader.IsEmptyElement;
            while (!bFinished)
            {
                bFinished = !reader.Read();

                if (!bFinished)
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            {
                                // Unknown element names are ignored, and children may come in any
                                // order.
                                switch (reader.Name)
                                {
                                    case "Group":
                                        {
                                            UnitInRoomGroup group = new UnitInRoomGroup();
                                            group.ReadXml_Flexcon(reader, parConfigType, parConfig);
                                            this.groups.Add(group);
                                        }
                                        break;

                                    case "Action":
                                        {
                                            UnitInRoomAction action = new UnitInRoomAction();
                                            action.ReadXml_Flexcon(reader, parConfigType, parConfig, this);
                                            this.actions.Add(action);
                                        }
                                        break;

                                    case "Coupler":
                                        {
                                            UnitInRoomCoupler coup = new UnitInRoomCoupler();

                                            coup.ReadXml_Flexcon(reader, parConfigType, parConfig);
                                            this.couplers.Add(coup);
                                        }
                                        break;
                                }
                            }
                            break;

                        case System.Xml.XmlNodeType.EndElement:
                            {
                                if (reader.Name == "Function")
                                {
                                    bFinished = true;
                                }
                            }
                            break;
                    }
                }
            }

        }
        /// <summary>
        /// Writes a complete Function element with Id and Name, followed by groups, couplers and
        /// actions; the matching reader accepts these children in any order, and regulation
        /// settings are not part of this format.
        /// </summary>
        public void WriteXml_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            writer.WriteStartElement("Function");
            writer.WriteAttributeString("Id", this.id);
            writer.WriteAttributeString("Name", this.name);

            // everything else from the object details
            {
                foreach (UnitInRoomGroup group in this.groups)
                {
                    group.WriteXml_Flexcon(writer, parConfigType, parConfig);
                }
                foreach (UnitInRoomCoupler coup in this.couplers)
                {
                    coup.WriteXml_Flexcon(writer, parConfigType, parConfig);
                }
                foreach (UnitInRoomAction action in this.actions)
                {
                    action.WriteXml_Flexcon(writer, parConfigType, parConfig, this);
                }
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Distinct supportedValue entries of the ballasts, in ballast name order; an exception
        /// from GetBallasts leaves the list empty.
        /// </summary>
        public List<Unit.supportedValueType> getUsedBallastTypes(Configuration parCfg)
        {
            List<Unit.supportedValueType> retVal = new List<Unit.supportedValueType>();

            try
            {
                SortedList<string, Unit> lstBallasts = this.GetBallasts(parCfg);

                foreach (KeyValuePair<string, Unit> pair in lstBallasts)
                {
                    if (!retVal.Contains(pair.Value.supportedValue))
                    {
                        retVal.Add(pair.Value.supportedValue);
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }

        /// <summary>
        /// Distinct coupler units of the given type; DataType.None matches every type. The
        /// coupler's state is not checked.
        /// </summary>
        public List<Unit> GetCouplers(Configuration parCfg, DataType parType)
        {
            List<Unit> lstRet = new List<Unit>();


            foreach (var item in Couplers)
            {
                if ((item.coupler != null))
                {
                    if ((item.coupler.type == parType) || (parType == DataType.None))
                    {
                        if (!lstRet.Contains(item.coupler))
                        {
                            lstRet.Add(item.coupler);
                        }
                    }
                }
            }

            return lstRet;
        }

        /// <summary>
        /// Merges the ballasts of all groups, skipping units already present by reference and
        /// keying by Name, so the result is sorted by name. SortedList.Add throws ArgumentException
        /// if a different unit has a name already in the list.
        /// </summary>
        public SortedList<string, Unit> GetBallasts(Configuration parCfg)
        {
            SortedList<string, Unit> retval = new SortedList<string, Unit>();

            foreach (UnitInRoomGroup unitInRoomGroup in this.Groups)
            {
                if (unitInRoomGroup.grp != null)
                {
                    foreach (Unit unitBallast in unitInRoomGroup.grp.Ballasts)
                    {
                        if (!retval.ContainsValue(unitBallast))
                        {
                            retval.Add(unitBallast.Name, unitBallast);
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// A ballast is listed when its physMinlevel is 254 or its minLevel equals its maxLevel; a
        /// null configuration or an exception gives an empty list.
        /// </summary>
        public List<Unit> GetNotDimmableBallasts(Configuration parCfg)
        {
            List<Unit> retVal = new List<Unit>();

            try
            {
                SortedList<string, Unit> lstBallasts = new SortedList<string, Unit>();

                if (parCfg != null)
                {
                    lstBallasts = this.GetBallasts(parCfg);

                    foreach (KeyValuePair<string, Unit> pair in lstBallasts)
                    {
                        if ((pair.Value.physMinlevel == 254) || (pair.Value.minLevel == pair.Value.maxLevel))
                        {
                            retVal.Add(pair.Value);
                        }
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }

        /// <summary>
        /// True when both functions drive exactly the same ballast units. With {L1, L2} here and
        /// {L2, L1} there, both counts are 2, each unit is found and removed from the second list,
        /// and 0 remain, giving true.
        /// </summary>
        public bool useSameBallasts(ActionMapping parActionMapping, Configuration parCfg)
        {
            bool retVal = false;
            SortedList<string, Unit> lstBallasts = null;
            SortedList<string, Unit> lstActionBallasts = null;

            if (parActionMapping != null)
            {
                lstBallasts = this.GetBallasts(parCfg);
                // A fresh list built by GetBallasts, so removing from it below leaves the other
                // function untouched.
                lstActionBallasts = parActionMapping.GetBallasts(parCfg);

                if ((lstBallasts != null) && (lstActionBallasts != null))
                {
                    if (lstBallasts.Count == lstActionBallasts.Count)
                    {
                        retVal = true;

                        foreach (KeyValuePair<string, Unit> pair in lstBallasts)
                        {
                            if (!lstActionBallasts.ContainsValue(pair.Value))
                            {
                                retVal = false;
                                break;
                            }
                            else
                            {
                                lstActionBallasts.Remove(pair.Key);
                            }
                        }

                        // Replaces the value set in the loop; an early break leaves entries in the
                        // second list, so the result is false.
                        retVal = (lstActionBallasts.Count == 0);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads a v1 ActionMapping element. Attributes give the name, room key, condition, switch
        /// linkage, position and flag, and the Id attribute is not read, so the constructor's id
        /// stays. The lists and regulation settings are cleared, then filled from the child
        /// elements until the closing ActionMapping tag.
        /// </summary>
        public void ReadXml_Professional_v1(XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            int intFlag = (int)this.flag;
            bool bFinished = false;
            string con = string.Empty;

            reader.ReadAttrString("Name", ref this.name, this.name);
            this.roomId = string.Empty;
            reader.ReadAttrString("Room", ref this.roomId, this.roomId);

            this.cond = null;
            con = String.Empty;
            reader.ReadAttrString("Condition", ref con, con);
            // The condition is looked up by id in the configuration, so conditions must already be
            // loaded when this runs.
            this.cond = parConfig.ConditionGetById(con);
            if (this.cond == null)
            {
                // create dummy condition , cond is never null
                this.cond = new Condition();
            }


            this.switchType = (SwitchLinkage)reader.ReadAttrEnum("SwitchStatus", typeof(SwitchLinkage), (int)this.switchType);
            this.posX = reader.ReadAttrInt("X", this.posX);
            this.posY = reader.ReadAttrInt("Y", this.posY);

            try
            {
                // A bad Flag value is swallowed, leaving the flag value held before the read.
                reader.ReadAttrInt("Flag", ref intFlag, intFlag);
                this.flag = (Modes)intFlag;

            }
            catch { }

            this.groups.Clear();
            this.actions.Clear();
            this.couplers.Clear();
            this.regulationSettings.Clear();

            bFinished = reader.IsEmptyElement;
            while (!bFinished)
            {
                bFinished = !reader.Read();

                if (!bFinished)
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            {
                                switch (reader.Name)
                                {
                                    // The wrapper elements carry nothing themselves; skipping them
                                    // lets their Group, Action and Coupler children reach the
                                    // cases below.
                                    case "Groups":
                                        break;

                                    case "Couplers":
                                        break;

                                    case "Actions":
                                        break;

                                    case "Group":
                                        {
                                            UnitInRoomGroup group = new UnitInRoomGroup();
                                            group.ReadXml_Professional_v1(reader);
                                            this.groups.Add(group);
                                        }
                                        break;

                                    case "Action":
                                        {
                                            UnitInRoomAction action = new UnitInRoomAction();
                                            action.ReadXml_Professional_v1(reader);
                                            this.actions.Add(action);
                                        }
                                        break;

                                    case "Coupler":
                                        {
                                            UnitInRoomCoupler coup = new UnitInRoomCoupler();
                                            coup.ReadXml_Professional_v1(reader, parConfig);
                                            this.couplers.Add(coup);
                                        }
                                        break;

                                    // Regulation settings are read from their own element here,
                                    // unlike the Flexcon reader.
                                    case "RegulationSettings":
                                        this.regulationSettings.ReadXml_Professional_v1(reader, parConfigType, parConfig);
                                        break;
                                }
                            }
                            break;

                        case System.Xml.XmlNodeType.EndElement:
                            {
                                if (reader.Name == "ActionMapping")
                                {
                                    bFinished = true;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes attributes first, so the caller must already have started the element for this
        /// mapping. Room and Condition are written as ids, empty when unresolved, and SwitchStatus
        /// as the enum name that the reader parses back.
        /// </summary>
        public void WriteXml_Professional_v1(XmlTextWriterEx writer)
        {
            writer.WriteAttributeString("Name", this.name);
            writer.WriteAttributeString("Room", this.room != null ? this.room.id : "");
            writer.WriteAttributeString("Flag", ((int)this.flag).ToString());
            writer.WriteAttributeString("Condition", (this.cond != null) ? this.cond.Id : "");
            writer.WriteAttributeString("X", this.posX.ToString());
            writer.WriteAttributeString("Y", this.posY.ToString());
            writer.WriteAttributeString("SwitchStatus", this.switchType.ToString());
            


            
            writer.WriteStartElement("Groups");
            foreach (UnitInRoomGroup group in this.groups)
            {
                writer.WriteStartElement("Group");
                group.WriteXml_Professional_v1(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Actions");
            foreach (UnitInRoomAction action in this.actions)
            {
                writer.WriteStartElement("Action");
                action.WriteXml_Professional_v1(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Couplers");
            foreach (UnitInRoomCoupler coup in this.couplers)
            {
                writer.WriteStartElement("Coupler");
                coup.WriteXml_Professional_v1(writer);
                writer.WriteEndElement();
            }

            this.regulationSettings.WriteXml_Professional_v1(writer);
            
            writer.WriteEndElement();
        }
    }
    
    /// <summary>
    /// Pairs a function with a ballast list; isEqual treats two functions as equal when they are
    /// the same object or drive the same ballasts.
    /// </summary>
    public class CouplerEventBallastList
    {
        public ActionMapping am;

        public bool isEqual(ActionMapping parActionMapping, Configuration parCfg)
        {
            bool retVal = false;

            if (this.am == parActionMapping)
            {
                retVal = true;
            }
            else
            {
                // Calls useSameBallasts without a null check on am, so am must be set before
                // comparing.
                retVal = this.am.useSameBallasts(parActionMapping, parCfg);
            }

            return retVal;
        }
    }

    /// <summary>
    /// Per set of ballasts, the highest light-on counts recorded by SetCheckActionData for motion
    /// and push-button events.
    /// </summary>
    public class ActionCheck
    {
        public ActionMapping am;
        public int pirLightOnCnt;
        public int pushButtonLightOnCnt;

        public bool isEqual(ActionMapping parActionMapping, Configuration parCfg)
        {
            bool retVal = false;

            if (this.am == parActionMapping)
            {
                retVal = true;
            }
            else
            {
                // Same equality as CouplerEventBallastList: the same object, or exactly the same
                // ballast units according to useSameBallasts.
                retVal = this.am.useSameBallasts(parActionMapping, parCfg);
            }

            return retVal;
        }
    }

    /// <summary>
    /// Holds one ballast usage record: addresses, port, group number, the ballasts it contains and
    /// the functions using it. Numeric fields start at Const.ValueInvalid.
    /// </summary>
    public class BallastUsageData
    {
        public ulong mask;
        public int port = Const.ValueInvalid;
        public int daliGroupNumber = Const.ValueInvalid;
        public List<int> bralatixAdr = new List<int>();
        public List<int> daliAdr = new List<int>();
        public int nr = Const.ValueInvalid;
        public List<ActionMapping> usedBy = new List<ActionMapping>();
        public string id = string.Empty;
        public List<Unit> usedBallastsList = new List<Unit>();

        public BallastUsageData()
        {
            // Gets a unique id tagged with its own class id, in the same way the ActionMapping
            // constructor does.
            Professional.Global.data.CreateUniqueId(ref this.id, Const.CLASS_ID_ballast2Group);
        }

       
        public int NrOfBallasts()
        {
            return this.usedBallastsList.Count;
        }
        
        public int NrOfUsage()
        {
            return this.usedBy.Count;
        }

        /// <summary>
        /// Resets every field, including id, which becomes empty and is not regenerated.
        /// </summary>
        public void Clear()
        {
            this.mask = 0;
            this.port = Const.ValueInvalid;
            this.daliGroupNumber = Const.ValueInvalid;
            this.bralatixAdr.Clear();
            this.daliAdr.Clear();
            this.usedBy.Clear();
            this.id = string.Empty;
            this.usedBallastsList.Clear();
            this.nr = Const.ValueInvalid;
        }
    }

    /// <summary>
    /// Maps each function to its split usage data; keys are ActionMapping instances, so lookups are
    /// by reference.
    /// </summary>
    public class UsageSplitted
    {
        public Dictionary<ActionMapping, UsageSplittedActionMapping> lstAm = new Dictionary<ActionMapping, UsageSplittedActionMapping>();
    }
}
