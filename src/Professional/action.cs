/*
 * An action owns an ordered list of ActionItem entries for one coupler event, checks them in one
 * validation pass and reads or writes them as XML. The long isValid overload does the work. It
 * walks the items and collects per-item errors. Through ref and list parameters it also reports
 * whether the action regulates, stores light levels or steps scenes, which relays and scenes it
 * uses, and which PIR enable or disable mappings it touches. The query methods each run that pass
 * with fresh locals and return one of those results, so calling them can rewrite items, because
 * isValid normalizes StoreLightLevel subtypes. The constructor seeds one or two items, and both
 * readers clear the list and then pad it to at least two items.
 */
using System.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Common;
using RenteLor;

namespace Professional
{
    /// <summary>
    /// id gets a fresh unique value from Global.data.CreateUniqueId on construction;
    /// ReadXml_Professional_v1 later replaces it with the stored "Id" attribute.
    /// </summary>
    public class action
    {
        private int eventListId;
        /// <summary>
        /// items and Items expose the same list object, so callers that add or remove through
        /// either change this action directly.
        /// </summary>
        public List<ActionItem> items = new List<ActionItem>();
        public int EventListId { get { return eventListId; } set { eventListId = value; } }
        private string name = string.Empty;
        private CouplerEvent coupEvent = CouplerEvent.None;
        public string Name { get { return name; } set { name = value; } }
        public CouplerEvent CoupEvent { get { return coupEvent; } set { coupEvent = value; } }
        /// <summary>
        /// flag and coupEvent are the two fields Set copies from another action.
        /// </summary>
        public Modes flag = Modes.DisplayOpen;
        public string id = string.Empty;

        /// <summary>
        /// isValid returns Valid, NotValid when a checked item breaks a rule or an exception
        /// occurs, and NotAssigned when the first item has no recognized action.
        /// </summary>
        public enum ActionState { Valid = 1, NotValid = 2, NotAssigned = 3 }
        public enum RelayState { Off = 0, On = 1, Toggle = 2 }
        /// <summary>
        /// Only SingleAction items are checked in isValid; Bralatix items pass through without
        /// checks.
        /// </summary>
        public enum ActionType { SingleAction = 1, Bralatix = 2 }

        public List<ActionItem> Items { get { return items; } }

        public enum ActionId
        {
            None = 0,
            DimmDown = 1, DimmDownStep = 2, DimmDownStepSingle = 3, DimmUp = 4, DimmUpDown = 5, DimmUpStep = 6, DimmUpStepSingle = 7,
            GotoScene = 8, Off = 9, On = 10, RegulationByReferenceBallast = 11, Regulation = 12, Relay = 13,
            GotoLightLevel = 14, GotoLightLevelByCoupler = 15, StepDown = 16, StepUp = 17, StoreSetPointValue = 18, Toggle = 19,
            GotoMaxLevel = 20, GotoMinLevel = 21, GotoLastLevel = 22, StoreScene = 23, GotoAction = 24, RegulationGroupOffset = 25,
            PirEnable = 26, PirDisable = 27, ReductionTo = 28, StoreLightLevel = 29, GotoStoredLightLevel = 30, SceneStepping = 31,
            LightLevelFix = 32, LightLevelCurrent = 33,
            RegulationReduced = 33,
        }

        /// <summary>
        /// The first item, with index 0, is always created; a second item with index 1 is added
        /// only for an event other than None. For example CouplerEvent.Movement gives two items and
        /// CouplerEvent.None gives one.
        /// </summary>
        public action(CouplerEvent parCouplerEvent)
        {
            Global.data.CreateUniqueId(ref id, Common.Const.CLASS_ID_action);

            ActionItem ai = new ActionItem(0, parCouplerEvent);
            items.Add(ai);
            if (parCouplerEvent != CouplerEvent.None)
            {
                ai = new ActionItem(1, parCouplerEvent);
                items.Add(ai);
            }
        }

        /// <summary>
        /// Only the event and the flag are copied; the name, id and items of this action are kept.
        /// </summary>
        public void Set(action parAction)
        {
            coupEvent = parAction.coupEvent;
            flag = parAction.flag;
        }

        /// <summary>
        /// Returns an empty string for every id.
        /// </summary>
        public static string getTxtIdFromActionId(action.ActionId parActionId)
        {
            return string.Empty;
        }

        /// <summary>
        /// Only None and Movement have their own resource keys; every other event maps to
        /// "IDS_EventUnknown".
        /// </summary>
        public static string getTxtIdFromCouplerEvent(CouplerEvent parEvent)
        {
            string txtId = string.Empty;
            switch (parEvent)
            {
                case CouplerEvent.None:
                    txtId = "IDS_None";
                    break;
                case CouplerEvent.Movement:
                    txtId = "IDS_Movement";
                    break;
                default:
                    txtId = "IDS_EventUnknown";
                    break;
            }
            return txtId;
        }

        /// <summary>
        /// The id is turned into a variable name. For an id of "A7" the raw name is
        /// "$global_A7_SS", which CleanUpBralatixName then adjusts.
        /// </summary>
        public string GetVarNameSceneStepping()
        {
            string varName = string.Empty;
            string prefix = "$global_" + id;
            varName = prefix + "_SS";
            return ConfigGenerator.CleanUpBralatixName(varName);
        }

        /// <summary>
        /// Runs the full validation with no configuration or mapping, so the lamp-failure, PIR and
        /// set-point checks are skipped. The result is true when an On or Toggle item with subtype
        /// Regulation was reached, whatever the validity. If an exception cuts the pass short, it
        /// reflects only the items seen before it.
        /// </summary>
        public bool isRegulated(CouplerEvent parEvent)
        {
            List<SyrovioProjectError> errorList = new List<SyrovioProjectError>();
            bool isRegulated = false;
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;

            this.isValid(errorList, parEvent, ref isRegulated, null, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, null, null, null, null, null);

            return isRegulated;
        }
        /// <summary>
        /// True when a StoreLightLevel item, or an On or Toggle item with subtype
        /// GotoStoredLightLevel or StoreLightLevel, was reached. The flag has to start false here
        /// because isValid does not reset it.
        /// </summary>
        public bool hasStoredlevel(CouplerEvent parEvent)
        {
            List<SyrovioProjectError> errorList = new List<SyrovioProjectError>();
            bool isRegulated = false;
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;

            this.isValid(errorList, parEvent, ref isRegulated, null, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, null, null, null, null, null);

            return usesStoredLightlevel;
        }
        /// <summary>
        /// True when an On or Toggle item with subtype SceneStepping was reached, even if its scene
        /// list made the action not valid.
        /// </summary>
        public bool hasSceneStepping(CouplerEvent parEvent)
        {
            List<SyrovioProjectError> errorList = new List<SyrovioProjectError>();
            bool isRegulated = false;
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;

            this.isValid(errorList, parEvent, ref isRegulated, null, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, null, null, null, null, null);

            return hasSceneStepping;
        }
        /// <summary>
        /// Passing a list makes isValid collect the relay number of each Relay item whose RelayNr
        /// is above zero; the answer is whether any was found.
        /// </summary>
        public bool usesRelay(CouplerEvent parEvent)
        {
            List<SyrovioProjectError> errorList = new List<SyrovioProjectError>();
            bool isRegulated = false;
            List<int> usedRelays = new List<int>();
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;

            this.isValid(errorList, parEvent, ref isRegulated, usedRelays, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, null, null, null, null, null);

            return usedRelays.Count != 0;
        }

        /// <summary>
        /// The list holds each relay number once, in the order first met; for Relay items numbered
        /// 3, 1, 3 it is [3, 1].
        /// </summary>
        public List<int> usesRelays(CouplerEvent parEvent)
        {
            List<SyrovioProjectError> errorList = new List<SyrovioProjectError>();
            bool isRegulated = false;
            List<int> usedRelays = new List<int>();
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;

            this.isValid(errorList, parEvent, ref isRegulated, usedRelays, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, null, null, null, null, null);

            return usedRelays;
        }
        /// <summary>
        /// usedRelays is null here, so isValid skips relay collection. The items are scanned only
        /// when the pass returns Valid. The first item whose own isValid() is true and whose
        /// DelayBeforeAction is non-zero makes the result true. This scan looks at every item type,
        /// Bralatix included.
        /// </summary>
        public bool isLongTimeRunning(CouplerEvent parEvent)
        {
            int i = 0;
            bool longRunning = false;
            List<SyrovioProjectError> errorList = new List<SyrovioProjectError>();

            bool isRegulated = false;
            List<int> usedRelays = null;
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;

            if (this.isValid(errorList, parEvent, ref isRegulated, usedRelays, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, null, null, null, null, null) == ActionState.Valid)
            {
                for (i = 0; i < items.Count; i++)
                {
                    if (items[i].isValid() && (items[i].DelayBeforeAction != 0))
                    {
                        longRunning = true;
                        break;
                    }
                }
            }
            return longRunning;
        }

        /// <summary>
        /// Scenes come from StoreScene items and from On or Toggle items with subtype GotoScene or
        /// SceneStepping. Each scene is added once, and null entries in a scene list are skipped.
        /// </summary>
        public List<SceneInRoom> usedScenes(CouplerEvent parEvent)
        {
            List<SyrovioProjectError> errorList = new List<SyrovioProjectError>();
            List<SceneInRoom> scenes = new List<SceneInRoom>();

            bool isRegulated = false;
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;

            this.isValid(errorList, parEvent, ref isRegulated, null, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, null, null, null, null, scenes);

            return scenes;
        }

        /// <summary>
        /// Passes the configuration and mapping so the relay, lamp-failure, PIR and set-point
        /// checks run, but discards the flags and collects no relays, scenes or PIR lists.
        /// </summary>
        public ActionState isValid(List<SyrovioProjectError> errorList, CouplerEvent parEvent, Configuration parCfg, ActionMapping parActionMapping)
        {
            bool isRegulated = false;
            bool usesStoredLightlevel = false;
            bool hasSceneStepping = false;
            int lightOnCnt = 0;
            return this.isValid(errorList, parEvent, ref isRegulated, null, ref usesStoredLightlevel, ref hasSceneStepping, ref lightOnCnt, parCfg, parActionMapping, null, null, null);
        }

        /// <summary>
        /// Items are checked in order, and the state only moves away from Valid. Once an item sets
        /// NotValid or NotAssigned, no later item restores Valid, though a later rule break can
        /// turn NotAssigned into NotValid. errorList, isRegulated, lightOnCnt, hasSceneStepping and
        /// usedRelays are reset at the start; usesStoredLightlevel is not, so a true passed in
        /// stays true. A null list, configuration or mapping argument turns off the work that needs
        /// it.
        /// </summary>
        public ActionState isValid(List<SyrovioProjectError> errorList, CouplerEvent parEvent, ref bool isRegulated, List<int> usedRelays, ref bool usesStoredLightlevel, ref bool hasSceneStepping, ref int lightOnCnt, Configuration parCfg, ActionMapping parActionMapping, List<CouplerEventBallastList> parEventEnableAll, List<CouplerEventBallastList> parEventDisableAll, List<SceneInRoom> parUsedScenes)
        {
            // ct is the current item's delay in whole seconds, and delayOffPir is the running
            // total over the items so far.
            int i = 0; int ct = 0; int delayOffPir = 0; string sErr = string.Empty; string sEx2 = string.Empty;
            // Each On or Toggle item sets this: true only when its subtype is Regulation, false
            // otherwise. A ReductionTo item is therefore accepted only after such an item and
            // before the next On or Toggle.
            bool regulationAllowsReduction = false;
            bool relaysUsed = false;
            bool isFix = false;
            ActionState actionState = ActionState.Valid;
            // Holds the resource key of the message for the current error entry and keeps its last
            // value until another case sets a new one.
            string sErr2 = "IDS_ActionNotSelected";
            SyrovioProjectError pe = new SyrovioProjectError();
            // Per-call PIR lists: each PirEnable or PirDisable item puts the mapping in one list
            // and takes it out of the other, so with several such items the last one decides.
            // After the loop both lists are merged into the caller's lists.
            List<CouplerEventBallastList> eventEnable = new List<CouplerEventBallastList>();
            List<CouplerEventBallastList> eventDisable = new List<CouplerEventBallastList>();

            if (errorList != null)
            {
                errorList.Clear();
            }
            isRegulated = false;
            relaysUsed = false;
            if (usedRelays != null)
            {
                usedRelays.Clear();
            }
            lightOnCnt = 0;
            hasSceneStepping = false;

            if (parCfg != null)
            {
                // When lamp failures are checked and reported through internal relays, any Relay
                // item with a valid number makes the action not valid.
                isFix = parCfg.CheckLampFailure && (parCfg.LampFailureReport == Configuration.LampFailureReportType.RelaysInternal);
            }
            // An exception ends the loop and marks the action not valid, with errorList
            // holding only the entries added before it.
            try
            {
                for (i = 0; i < items.Count; i++)
                {
                    // A fresh error object per item, so each entry added to errorList is a
                    // separate object.
                    pe = new SyrovioProjectError();
                    ct = 0;
                    switch (items[i].Type)
                    {
                        case ActionType.SingleAction:
                            // Integer division truncates: 2500 ms gives 2, and anything under 1000
                            // ms gives 0.
                            ct = items[i].DelayBeforeAction / 1000;
                            if (items[i].isOn())
                            {
                                // lightOnCnt counts the single-action items whose isOn() is true,
                                // whatever their action.
                                lightOnCnt++;
                            }
                            {
                                switch (items[i].ItemAction)
                                {
                                    // These actions need no check.
                                    case ActionId.GotoLightLevel:
                                    case ActionId.GotoLightLevelByCoupler:
                                    case ActionId.GotoStoredLightLevel:
                                    case ActionId.StepDown:
                                    case ActionId.StepUp:
                                        break;
                                    // A relay number of zero or below is not valid; a valid one is
                                    // recorded once in usedRelays.
                                    case ActionId.Relay:
                                        sErr2 = "IDS_RelayNrNotSelected";
                                        pe.Error = SolrodorProjectError.RelayNrNotSelected;
                                        if (items[i].RelayNr <= 0)
                                        {
                                            actionState = ActionState.NotValid;
                                        }
                                        else
                                        {
                                            relaysUsed = true;
                                            if (usedRelays != null)
                                            {
                                                if (!usedRelays.Contains(items[i].RelayNr))
                                                {
                                                    usedRelays.Add(items[i].RelayNr);
                                                }
                                            }
                                        }
                                        // relaysUsed stays true once any Relay item had a valid
                                        // number, so with isFix every later Relay item is also
                                        // rejected.
                                        if (relaysUsed && isFix)
                                        {
                                            sErr2 = "IDS_RelayUsedForLampFailure";
                                            pe.Error = SolrodorProjectError.UnspecifiedError;
                                            actionState = ActionState.NotValid;
                                        }
                                        break;
                                    case ActionId.PirDisable:
                                        // Without a mapping there is nothing to enable or disable,
                                        // so PIR items are then ignored.
                                        if (parActionMapping != null)
                                        {
                                            CheckIfInList(eventEnable, parActionMapping, false, parCfg);
                                            CheckIfInList(eventDisable, parActionMapping, true, parCfg);
                                        }
                                        break;
                                    case ActionId.PirEnable:
                                        if (parActionMapping != null)
                                        {
                                            CheckIfInList(eventEnable, parActionMapping, true, parCfg);
                                            CheckIfInList(eventDisable, parActionMapping, false, parCfg);

                                        }
                                        break;
                                    case ActionId.StoreSetPointValue:
                                        if (parActionMapping != null)
                                        {
                                            // Storing a set point needs a mapping that is
                                            // regulated under the given configuration.
                                            if (!parActionMapping.isRegulated(parCfg))
                                            {
                                                sErr2 = "IDS_NoRegulationInFunction";
                                                pe.Error = SolrodorProjectError.UnspecifiedError;
                                                actionState = ActionState.NotValid;
                                            }
                                        }
                                        break;
                                    case ActionId.StoreScene:
                                        sErr2 = "IDS_SceneNotSelected";
                                        pe.Error = SolrodorProjectError.SceneNotSelected;
                                        // A StoreScene item must name a scene; the scene is
                                        // collected only if a list was passed.
                                        if (items[i].SceneGoto == null)
                                        {
                                            actionState = ActionState.NotValid;
                                        }
                                        else if (parUsedScenes != null)
                                        {
                                            if (!parUsedScenes.Contains(items[i].SceneGoto))
                                            {
                                                parUsedScenes.Add(items[i].SceneGoto);
                                            }
                                        }
                                        break;
                                    case ActionId.ReductionTo:
                                        // regulationAllowsReduction reflects the most recent On or
                                        // Toggle item; with none before this item it is still
                                        // false.
                                        if (!regulationAllowsReduction)
                                        {
                                            sErr2 = "IDS_ReductionOnlyWithRegulation";
                                            pe.Error = SolrodorProjectError.UnspecifiedError;
                                            actionState = ActionState.NotValid;
                                        }
                                        break;

                                    case ActionId.DimmDown:
                                    case ActionId.DimmDownStep:
                                    case ActionId.DimmDownStepSingle:
                                    case ActionId.DimmUp:
                                    case ActionId.DimmUpDown:
                                    case ActionId.DimmUpStep:
                                    case ActionId.DimmUpStepSingle:
                                        break;
                                    case ActionId.StoreLightLevel:
                                        usesStoredLightlevel = true;
                                        break;
                                    case ActionId.On:
                                    case ActionId.Toggle:
                                        // Toggle is rejected under the Movement event; On and
                                        // Toggle then share the subtype checks below.
                                        if (items[i].ItemAction == ActionId.Toggle)
                                        {
                                            if (parEvent == CouplerEvent.Movement)
                                            {
                                                sErr2 = "IDS_ToggleNotAllowedWithPir";
                                                pe.Error = SolrodorProjectError.UnspecifiedError;
                                                actionState = ActionState.NotValid;
                                            }
                                        }
                                        {
                                            // Reset first, so that only a Regulation subtype on
                                            // this item allows a following ReductionTo.
                                            regulationAllowsReduction = false;
                                            switch (items[i].ItemActionType)
                                            {
                                                default:
                                                    break;
                                                case ActionId.GotoLightLevel:
                                                case ActionId.GotoMaxLevel:
                                                case ActionId.GotoMinLevel:
                                                case ActionId.GotoLastLevel:
                                                    break;
                                                case ActionId.GotoScene:
                                                    sErr2 = "IDS_SceneNotSelected";
                                                    pe.Error = SolrodorProjectError.SceneNotSelected;
                                                    if (items[i].SceneGoto == null)
                                                    {
                                                        actionState = ActionState.NotValid;
                                                    }
                                                    else if (parUsedScenes != null)
                                                    {
                                                        if (!parUsedScenes.Contains(items[i].SceneGoto))
                                                        {
                                                            parUsedScenes.Add(items[i].SceneGoto);
                                                        }
                                                    }
                                                    break;
                                                case ActionId.SceneStepping:
                                                    hasSceneStepping = true;
                                                    sErr2 = "IDS_SceneNotSelected";
                                                    pe.Error = SolrodorProjectError.SceneNotSelected;
                                                    // Only the first entry of the scene list must be
                                                    // set; null entries after it are skipped when
                                                    // collecting.
                                                    if (items[i].SceneList[0] == null)
                                                    {
                                                        actionState = ActionState.NotValid;
                                                    }
                                                    else if (parUsedScenes != null)
                                                    {
                                                        foreach (SceneInRoom sc in items[i].SceneList)
                                                        {
                                                            if ((sc != null) && !parUsedScenes.Contains(sc))
                                                            {
                                                                parUsedScenes.Add(sc);
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ActionId.GotoStoredLightLevel:
                                                    usesStoredLightlevel = true;
                                                    break;
                                                case ActionId.StoreLightLevel:
                                                    // This rewrites the item. ItemAction becomes
                                                    // StoreLightLevel. Because the subtype here is
                                                    // StoreLightLevel, which is neither LightLevelFix
                                                    // nor LightLevelCurrent, the subtype becomes
                                                    // LightLevelFix. On the next pass the outer
                                                    // StoreLightLevel case handles the item.
                                                    items[i].ItemAction = ActionId.StoreLightLevel;
                                                    if ((items[i].ItemActionType != ActionId.LightLevelFix) && (items[i].ItemActionType != ActionId.LightLevelCurrent))
                                                    {
                                                        items[i].ItemActionType = ActionId.LightLevelFix;
                                                    }
                                                    usesStoredLightlevel = true;
                                                    break;
                                                case ActionId.Regulation:
                                                    isRegulated = true;
                                                    regulationAllowsReduction = true;
                                                    break;
                                            }
                                        }
                                        break;
                                    case action.ActionId.Off:
                                        // Under Movement, an Off item needs some delay in the
                                        // items up to and including it. Items of 0 ms and then an
                                        // Off of 2500 ms total 2 s and pass. An Off of 800 ms with
                                        // no earlier delay totals 0 and fails.
                                        if ((parEvent == CouplerEvent.Movement) && ((delayOffPir + ct) == 0))
                                        {
                                            sErr2 = "IDS_OffWaitTimeZeroPir";
                                            pe.Error = SolrodorProjectError.UnspecifiedError;
                                            actionState = ActionState.NotValid;
                                        }
                                        break;
                                    default:
                                        // Any other action, such as None, adds no delay. Only an
                                        // unassigned first item marks the action NotAssigned;
                                        // unassigned later items are ignored.
                                        ct = 0;
                                        if (i == 0)
                                        {
                                            sErr2 = "IDS_ActionNotSelected";
                                            actionState = ActionState.NotAssigned;
                                        }
                                        break;
                                }
                            }
                            break;

                        // Bralatix items are not checked and add no delay.
                        case ActionType.Bralatix:
                            break;
                    }
                    // The total is updated after the Off check, which therefore sees the earlier
                    // items plus the current one through ct.
                    delayOffPir = delayOffPir + ct;
                    // While the action is still valid, the entry is marked NoError but is not
                    // added to errorList.
                    if (actionState == ActionState.Valid)
                    {
                        sErr2 = "IDS_ActionValid";
                        pe.Error = SolrodorProjectError.NoError;
                    }
                    // The message text comes from the resources by key; sErr is formatted into it
                    // only when non-empty.
                    pe.Txt = Resource.GetString(sErr2);
                    if (sErr.Length != 0)
                    {
                        pe.Txt = string.Format(pe.Txt, sErr);
                    }
                    // Once the state is not Valid, an entry is added for this item and every later
                    // one, each with the last message key set. The extra text is the IDS_Function
                    // text, the mapping name in parentheses, two spaces and then the event text.
                    if (actionState != ActionState.Valid)
                    {
                        if (parActionMapping != null)
                        {
                            pe.TxtAdditional = Resource.GetString("IDS_Function") + ": (" + parActionMapping.Name + ")";
                        }
                        if (pe.TxtAdditional.Length != 0)
                        {
                            pe.TxtAdditional += "  ";
                        }
                        // The event text key comes from Global.data.Descr, not from this class's
                        // own getTxtIdFromCouplerEvent.
                        pe.TxtAdditional += Resource.GetString(Global.data.Descr.GetTxtIdFromCouplerEvent(parEvent));
                        if (sEx2.Length != 0)
                        {
                            pe.TxtAdditional += "  (";
                            pe.TxtAdditional += sEx2;
                            pe.TxtAdditional += ")";
                        }
                        if (errorList != null)
                        {
                            errorList.Add(pe);
                        }

                    }
                }
                // When every item passed, the list ends with a single ActionValid entry.
                if (actionState == ActionState.Valid)
                {
                    pe = new SyrovioProjectError();
                    pe.Txt = Resource.GetString("IDS_ActionValid");
                    pe.Error = SolrodorProjectError.NoError;
                    if (errorList != null)
                    {
                        errorList.Add(pe);
                    }
                }

                // Each mapping left in the per-call lists is added to the caller's list if it is
                // not already there; both merges only add and never remove.
                if (parEventEnableAll != null)
                {
                    foreach (CouplerEventBallastList cebl in eventEnable)
                    {
                        CheckIfInList(parEventEnableAll, cebl.am, true, parCfg);
                    }
                }
                if (parEventDisableAll != null)
                {
                    foreach (CouplerEventBallastList cebl in eventDisable)
                    {
                        CheckIfInList(parEventDisableAll, cebl.am, true, parCfg);
                    }
                }
            }
            catch
            {
                actionState = ActionState.NotValid;
            }
            return actionState;
        }

        /// <summary>
        /// Looks for the first entry equal to the mapping under isEqual. In add mode a match is
        /// kept and a missing mapping is appended; in remove mode the match is removed. The break
        /// right after Remove leaves the foreach before it enumerates the changed list, which would
        /// throw.
        /// </summary>
        void CheckIfInList(List<CouplerEventBallastList> parList, ActionMapping parActionMapping, bool parAdd, Configuration parCfg)
        {
            bool found = false;
            foreach (CouplerEventBallastList cebl in parList)
            {
                if (cebl.isEqual(parActionMapping, parCfg) == true)
                {
                    found = true;
                    if (parAdd == true)
                    {
                        break;
                    }
                    parList.Remove(cebl);
                    break;
                }
            }
            if ((parAdd == true) && (found == false))
            {
                CouplerEventBallastList cebl = new CouplerEventBallastList();
                cebl.am = parActionMapping;
                parList.Add(cebl);
            }
        }

        /// <summary>
        /// Reads the Name attribute, then ActionItem children until the closing Action element or
        /// the end of input; each item gets its list position as its index. An empty element reads
        /// no items. One ActionItem read yields that item plus a new item with index 1 after
        /// padding.
        /// </summary>
        public void ReadXml_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig, ActionMapping parActionMapping)
        {
            bool empty = false;
            XmlNodeType nType;

            reader.ReadAttrString("Name", ref name, name);
            empty = reader.IsEmptyElement; // (Check if there are Items)
            items.Clear();
            while (!empty)
            {
                empty = !reader.Read();
                if (!empty)
                {
                    nType = reader.NodeType;
                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            // Items is only a wrapper, and other elements are skipped.
                            string s = reader.Name;
                            switch (s)
                            {
                                case "Items":
                                    break;
                                case "ActionItem":
                                    ActionItem ai = new ActionItem(items.Count, CouplerEvent.None);
                                    ai.ReadXml_Flexcon(reader, parConfigType, parConfig, parActionMapping);
                                    items.Add(ai);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (reader.Name == "Action")
                            {
                                empty = true;
                            }
                            break;
                    }
                }
            }
            // Padding keeps at least two items, as the constructor does for an event other than
            // None.
            while (items.Count < 2)
            {
                ActionItem ai = new ActionItem(items.Count, CouplerEvent.None);
                items.Add(ai);
            }
        }
        /// <summary>
        /// Writes only the items, each through its own writer, with no element or attribute for the
        /// action itself.
        /// </summary>
        public void WriteXml_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig, ActionMapping parActionMapping)
        {
            foreach (ActionItem ai in items)
            {
                ai.WriteXml_Flexcon(writer, parConfigType, parConfig, parActionMapping);
            }
        }
        /// <summary>
        /// Name and Id are attributes of the element the caller has open, so they must be written
        /// before the Items element starts. Each item is wrapped in its own Item element.
        /// </summary>
        public void WriteXml_Professional_v1(XmlTextWriterEx writer)
        {
            writer.WriteAttributeString("Name", name);
            writer.WriteAttributeString("Id", id);
            writer.WriteStartElement("Items");
            foreach (ActionItem ai in items)
            {
                writer.WriteStartElement("Item");
                ai.WriteXml_Professional_v1(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        /// <summary>
        /// Reads Name and Id and finds the mapping whose actions use this action. It then reads
        /// Item children until the closing Action element and pads the list to two items, as
        /// ReadXml_Flexcon does.
        /// </summary>
        public void ReadXml_Professional_v1(XmlTextReaderEx reader, Configuration parConfig)
        {
            bool empty = false;
            XmlNodeType nType;
            ActionMapping am = null;

            reader.ReadAttrString("Name", ref name, name);
            reader.ReadAttrString("Id", ref id, id);
            // The first mapping in AmList with an action whose usedActionId equals this id or name
            // is used; if none matches, am stays null and every item is read without a mapping.
            foreach (ActionMapping lam in parConfig.AmList)
            {
                foreach (UnitInRoomAction uira in lam.Actions)
                {
                    if ((id == uira.usedActionId) || (name == uira.usedActionId))
                    {
                        am = lam;
                        break;
                    }
                }
                if (am != null)
                {
                    break;
                }
            }
            empty = reader.IsEmptyElement; // (Check if there are Items)
            items.Clear();
            while (!empty)
            {
                empty = !reader.Read();
                if (!empty)
                {
                    nType = reader.NodeType;
                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            string s = reader.Name;
                            switch (s)
                            {
                                case "Items":
                                    break;
                                // The element name matches what WriteXml_Professional_v1 writes.
                                case "Item":
                                    ActionItem ai = new ActionItem(items.Count, CouplerEvent.None);
                                    ai.ReadXml_Professional_v1(reader, parConfig, am);
                                    items.Add(ai);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (reader.Name == "Action")
                            {
                                empty = true;
                            }
                            break;
                    }
                }
            }
            while (items.Count < 2)
            {
                ActionItem ai = new ActionItem(items.Count, CouplerEvent.None);
                items.Add(ai);
            }
        }
    }
}
