/*
 * Groups ballasts by action mapping and splits overlapping selections into disjoint per-port
 * groups. Callers fill Ballasts2Group through AddUsage, which records per-port ballast bitmasks in
 * BallastUsage and UsedBallastsPort. Split then passes each non-empty mask to Add2List, which
 * keeps every port's groups disjoint and sorted by ballast count. Split also numbers the groups
 * and files them back under each action mapping that uses them, in UsageSplittedData. Usedballasts
 * describes one generated group: it reads its port data from its own UsedBallastsPort list or from
 * a BallastUsage, depending on the static BralatixCreation mode, and derives its variable and
 * event names from a postfix.
 */
using System;
using System.Collections.Generic;

namespace Professional
{
    /// <summary>
    /// For one action mapping, holds one UsageSplittedPort for each port index from Port_A up to
    /// Port_Amount - 1, so a lookup by any of those ports finds an entry.
    /// </summary>
    public class UsageSplittedActionMapping
    {
        public Dictionary<int, UsageSplittedPort> lstPort = new Dictionary<int, UsageSplittedPort>();

        public UsageSplittedActionMapping()
        {
            for (int i = Common.Const.Port_A; i < Common.Const.Port_Amount; i++)
            {
                lstPort.Add(i, new UsageSplittedPort(i));
            }
        }
    }

    /// <summary>
    /// The split groups that one action mapping uses on a single port, keyed by each group's
    /// ballast mask.
    /// </summary>
    public class UsageSplittedPort
    {
        public Dictionary<UInt64, BallastUsageData> lstGroup = new Dictionary<UInt64, BallastUsageData>();
        public int port = -1;

        public UsageSplittedPort(int parPort)
        {
            port = parPort;
        }
    }

    /// <summary>
    /// Collects the ballasts each action mapping drives and turns the overlapping sets into
    /// disjoint groups. Split must run after the AddUsage calls, because it rebuilds
    /// ballastGroupsByPort and usageSplittedData from usage.
    /// </summary>
    public class Ballasts2Group
    {
        private Dictionary<ActionMapping, BallastUsage> usage = new Dictionary<ActionMapping, BallastUsage>();
        private UsageSplitted usageSplittedData = new UsageSplitted();
        /// <summary>
        /// For each port, the disjoint groups produced by Add2List, kept in non-increasing order of
        /// ballast count.
        /// </summary>
        private Dictionary<int, List<BallastUsageData>> ballastGroupsByPort = new Dictionary<int, List<BallastUsageData>>();

        public Dictionary<ActionMapping, BallastUsage> Usage
        {
            get { return usage; }
        }

        public UsageSplitted UsageSplittedData
        {
            get { return usageSplittedData; }
        }

        public Dictionary<int, List<BallastUsageData>> BallastGroupsByPort
        {
            get { return ballastGroupsByPort; }
        }

        /// <summary>
        /// Creates an empty group list for every port from Port_A to Port_Amount - 1; Split indexes
        /// this dictionary directly by port.
        /// </summary>
        public Ballasts2Group()
        {
            int i = 0;

            for (i = Common.Const.Port_A; i < Common.Const.Port_Amount; i++)
            {
                ballastGroupsByPort.Add(i, new List<BallastUsageData>());
            }
        }

        /// <summary>
        /// Drops all recorded usage and empties each port's group list but keeps the port keys.
        /// usageSplittedData is left as it is until the next Split clears and rebuilds it.
        /// </summary>
        public void Clear()
        {
            usage.Clear();
            ClearBallastGroupsByPort();
        }

        private void ClearBallastGroupsByPort()
        {
            foreach (KeyValuePair<int, List<BallastUsageData>> entry in ballastGroupsByPort)
            {
                entry.Value.Clear();
            }
        }


        /// <summary>
        /// Files a group under the given action mapping and port, creating the mapping's per-port
        /// entry on first use. A null group is ignored. If a group with the same mask is already
        /// filed on that port, the first one stays. parPort must be one of the ports created by
        /// UsageSplittedActionMapping, or the dictionary lookup throws KeyNotFoundException.
        /// </summary>
        public void AddUsageSplitted(ActionMapping parActionMapping, int parPort, BallastUsageData parUsageData)
        {
            UsageSplittedActionMapping tus = null;

            if (parUsageData != null)
            {
                if (!usageSplittedData.lstAm.ContainsKey(parActionMapping))
                {
                    tus = new UsageSplittedActionMapping();
                    usageSplittedData.lstAm.Add(parActionMapping, tus);
                }
                else
                {
                    tus = usageSplittedData.lstAm[parActionMapping];
                }

                if (!tus.lstPort[parPort].lstGroup.ContainsKey(parUsageData.mask))
                {
                    tus.lstPort[parPort].lstGroup.Add(parUsageData.mask, parUsageData);
                }
            }
        }

        /// <summary>
        /// Returns the existing BallastUsage for the mapping, or creates, links and stores a new
        /// one. A null mapping yields null and stores nothing.
        /// </summary>
        public BallastUsage AddUsage(ActionMapping parActionMapping)
        {
            BallastUsage tub = null;

            if (parActionMapping != null)
            {
                if (usage.ContainsKey(parActionMapping))
                {
                    tub = usage[parActionMapping];
                }
                else
                {
                    tub = new BallastUsage();
                    tub.am = parActionMapping;
                    usage.Add(parActionMapping, tub);
                }
            }

            return tub;
        }

        /// <summary>
        /// Adds each unit to the UsedBallastsPort that matches its Port, which also sets that
        /// unit's address bit in the port mask. Repeated calls for the same mapping add to the same
        /// BallastUsage. Each unit's Port must be a valid index into Ubp, and parBallasts must not
        /// be null.
        /// </summary>
        public void AddUsage(ActionMapping parActionMapping, List<Unit> parBallasts)
        {
            BallastUsage tub = null;

            if (parActionMapping != null)
            {
                tub = AddUsage(parActionMapping);

                if (tub != null)
                {
                    foreach (Unit ub in parBallasts)
                    {
                        tub.Ubp[ub.Port].AddBallast(ub);
                    }
                }
            }
        }

        /// <summary>
        /// Lookup only: returns null for a null or unknown mapping and never creates an entry.
        /// </summary>
        public BallastUsage GetUsage(ActionMapping parActionMapping)
        {
            BallastUsage tub = null;

            if (parActionMapping != null)
            {
                if (usage.ContainsKey(parActionMapping))
                {
                    tub = usage[parActionMapping];
                }
            }

            return tub;
        }

        /// <summary>
        /// Returns null for a null mapping or for a mapping that the last Split filed no group
        /// under.
        /// </summary>
        public UsageSplittedActionMapping GetUsageSplitted(ActionMapping parActionMapping)
        {
            UsageSplittedActionMapping tus = null;

            if (parActionMapping != null)
            {
                if (UsageSplittedData.lstAm.ContainsKey(parActionMapping))
                {
                    tus = UsageSplittedData.lstAm[parActionMapping];
                }
            }

            return tus;
        }

        /// <summary>
        /// Rebuilds all groups from scratch. Both derived structures are cleared first so that
        /// repeated calls don't duplicate groups.
        /// </summary>
        public void Split()
        {
            int i = 0, i2 = 0, daliGroupNr = 0;

            ClearBallastGroupsByPort();
            usageSplittedData.lstAm.Clear();
            // Each non-empty port mask of each mapping is merged into that port's disjoint groups.
            foreach (KeyValuePair<ActionMapping, BallastUsage> entry in usage)
            {
                for (i = Common.Const.Port_A; i < Common.Const.Port_Amount; i++)
                {
                    if (entry.Value.Ubp[i].UsedBallastsMask != 0)
                    {
                        Add2List(i, entry.Value.Ubp[i].UsedBallastsMask, entry.Value);
                    }
                }
            }

            // nr counts across all ports, while daliGroupNumber restarts at 0 on each port.
            // Example: port A has groups of 3, 2 and 1 ballasts and port B one group of 2. They
            // get nr 0, 1, 2 and 3. On A the first two get DALI groups 0 and 1 and the
            // single-ballast group gets none; B's group gets 0.
            int globalGroupNr = 0;

            for (i = Common.Const.Port_A; i < Common.Const.Port_Amount; i++)
            {
                daliGroupNr = 0;

                for (i2 = 0; i2 < ballastGroupsByPort[i].Count; i2++)
                {
                    if (ballastGroupsByPort[i][i2].NrOfBallasts() != 0)
                    {
                        ballastGroupsByPort[i][i2].nr = globalGroupNr++;

                        // Only groups with more than one ballast get a DALI group number, and at
                        // most 16 per port (0 to 15). Because the list is sorted by ballast count,
                        // the largest groups are numbered first.
                        if ((ballastGroupsByPort[i][i2].NrOfBallasts() > 1) && (daliGroupNr <= 15))
                        {
                            ballastGroupsByPort[i][i2].daliGroupNumber = daliGroupNr++;
                        }

                        // Every mapping that shares this group gets it filed under its own entry,
                        // so one group can appear under several mappings.
                        foreach (ActionMapping am in ballastGroupsByPort[i][i2].usedBy)
                        {
                            AddUsageSplitted(am, i, ballastGroupsByPort[i][i2]);
                        }
                    }
                }
            }
        }

        public void Dump(Configuration parCfg)
        {
            int i = 0, i2 = 0, i3 = 0;
            string s;

            foreach (Unit ub in parCfg.unitList.Units)
            {
                if (ub.IsBallast())
                {
                    s = ub.Name;
                    s += " P(";
                    s += ub.Port.ToString();
                    s += ") A(";
                    s += ub.Address.ToString();
                    s += ") M(";
                    s += ub.AddressMask.ToString();
                    s += ") B(";
                    s += UInt64ToBinary(ub.AddressMask);
                    s += ")";
                }
            }

            foreach (KeyValuePair<ActionMapping, BallastUsage> entry in usage)
            {
                s = String.Empty;
                s = entry.Key.Name;
                s += " ";

                for (i2 = Common.Const.Port_A; i2 < Common.Const.Port_Amount; i2++)
                {
                    foreach (Unit ub in entry.Value.Ubp[i2].UsedBallastsList)
                    {
                        s += ub.Name;
                        s += ", ";
                    }
                }
            }

            for (i3 = Common.Const.Port_A; i3 < Common.Const.Port_Amount; i3++)
            {
                for (i = 0; i < ballastGroupsByPort[i3].Count; i++)
                {
                    s = "P(";
                    s += i3.ToString();
                    s += ") M(";
                    s += ballastGroupsByPort[i3][i].mask.ToString();
                    s += ") B(";
                    s += UInt64ToBinary(ballastGroupsByPort[i3][i].mask);
                    s += ") Id(";
                    s += ballastGroupsByPort[i3][i].id;
                    s += ")";
                    s = " Group(";
                    s += ballastGroupsByPort[i3][i].daliGroupNumber.ToString();
                    s += ")";
                    s = " bralatixAdr(Cnt:";
                    s += ballastGroupsByPort[i3][i].bralatixAdr.Count.ToString();
                    s += ")";

                    foreach (int adr in ballastGroupsByPort[i3][i].bralatixAdr)
                    {
                        s = "  ";
                        s += adr.ToString();
                    }

                    s = " daliAdr(Cnt:";
                    s += ballastGroupsByPort[i3][i].daliAdr.Count.ToString();
                    s += ")";
                    foreach (int adr in ballastGroupsByPort[i3][i].daliAdr)
                    {
                        s = "  ";
                        s += adr.ToString();
                    }

                    s = " Ballasts(";
                    s += ballastGroupsByPort[i3][i].NrOfBallasts().ToString();
                    s += ")";
                    foreach (Unit ub in ballastGroupsByPort[i3][i].usedBallastsList)
                    {
                        s = "  ";
                        s += ub.Name;
                    }

                    s = " Functions(";
                    s += ballastGroupsByPort[i3][i].NrOfUsage().ToString();
                    s += ")";
                    foreach (ActionMapping am in ballastGroupsByPort[i3][i].usedBy)
                    {
                        s = "  ";
                        s += am.Name;
                    }
                }
            }

            foreach (KeyValuePair<ActionMapping, UsageSplittedActionMapping> am in usageSplittedData.lstAm)
            {
                s = String.Empty;
                s = am.Key.Name;

                foreach (KeyValuePair<int, UsageSplittedPort> port in am.Value.lstPort)
                {
                    foreach (KeyValuePair<UInt64, BallastUsageData> group in port.Value.lstGroup)
                    {
                        s = " P(";
                        s += port.Key.ToString();
                        s += ")";

                        if (group.Value != null)
                        {
                            s = " M(";
                            s += group.Value.mask.ToString();
                            s += ") B(";
                            s += UInt64ToBinary(group.Value.mask);
                            s += ")";
                            s = "  Ballasts(";
                            s += group.Value.NrOfBallasts().ToString();
                            s += ")";

                            foreach (Unit ub in group.Value.usedBallastsList)
                            {
                                s = "   ";
                                s += ub.Name;
                            }
                        }
                    }
                }
            }
        }

        private string UInt64ToBinary(UInt64 parValue)
        {
            string s = String.Empty;

            // The mask is reinterpreted as Int64 because Convert.ToString has no base-2 overload
            // for UInt64. The bit pattern is unchanged: mask 5 gives "101", and a mask with the
            // top bit set gives 64 digits.
            s = Convert.ToString((Int64)parValue, 2);
            return s;
        }

        /// <summary>
        /// Merges one mapping's ballast mask on one port into that port's disjoint groups. It does
        /// nothing for a zero mask, for port -1 or for a port not below the dictionary's count.
        /// Changes are collected in lstRm and lstNew and applied after the scan, so the list is not
        /// modified while it is being indexed.
        /// </summary>
        public void Add2List(int parPort, UInt64 parMask, BallastUsage parUb2g)
        {
            int i;
            UInt64 iSame, iRest;
            List<BallastUsageData> lstNew = new List<BallastUsageData>();
            List<BallastUsageData> lstRm = new List<BallastUsageData>();
            BallastUsageData ubNew = null;

            if (parMask != 0 && parPort != -1 && ballastGroupsByPort.Count > parPort)
            {
                for (i = 0; i < ballastGroupsByPort[parPort].Count; i++)
                {
                    // iSame is the part of the new mask this group already covers. iRest is the
                    // part still unassigned, and it becomes parMask for the next group.
                    iSame = ballastGroupsByPort[parPort][i].mask & parMask;
                    iRest = parMask & ~iSame;
                    parMask = iRest;

                    if (iSame != 0)
                    {
                        // The group lies wholly inside the new mask, so it is reused and the
                        // mapping is added to its users only once.
                        if (ballastGroupsByPort[parPort][i].mask == iSame)
                        {
                            if (!ballastGroupsByPort[parPort][i].usedBy.Contains(parUb2g.am))
                            {
                                ballastGroupsByPort[parPort][i].usedBy.Add(parUb2g.am);
                            }
                        }
                        else
                        {
                            // Partial overlap: the old group keeps only its bits outside the new
                            // mask, and a new group takes the shared bits with the old users plus
                            // this mapping. Example: a group with mask 0110 used by A meets mask
                            // 0011 from B. The old group becomes 0100 for A, the new one 0010 for
                            // A and B, and 0001 is left in iRest.
                            ballastGroupsByPort[parPort][i].mask = ballastGroupsByPort[parPort][i].mask & ~iSame;
                            // The old group is removed and then added again through lstNew,
                            // because its ballast count changes and it has to be re-sorted.
                            lstRm.Add(ballastGroupsByPort[parPort][i]);

                            lstNew.Add(ballastGroupsByPort[parPort][i]);

                            ubNew = new BallastUsageData();
                            ubNew.mask = iSame;
                            ubNew.port = parPort;

                            foreach (ActionMapping am in ballastGroupsByPort[parPort][i].usedBy)
                            {
                                ubNew.usedBy.Add(am);
                            }

                            if (!ubNew.usedBy.Contains(parUb2g.am))
                            {
                                ubNew.usedBy.Add(parUb2g.am);
                            }

                            lstNew.Add(ubNew);

                            // Runs backwards so that RemoveAt does not skip entries. Each unit
                            // whose AddressMask shares a bit with the shared bits moves from the
                            // old group to the new one.
                            for (int i2 = ballastGroupsByPort[parPort][i].usedBallastsList.Count - 1; i2 >= 0; i2--)
                            {
                                if ((ballastGroupsByPort[parPort][i].usedBallastsList[i2].AddressMask & iSame) != 0)
                                {
                                    ubNew.usedBallastsList.Add(ballastGroupsByPort[parPort][i].usedBallastsList[i2]);
                                    ballastGroupsByPort[parPort][i].usedBallastsList.RemoveAt(i2);
                                }
                            }
                        }
                    }

                    parMask = iRest;

                    // Stops once every bit of the new mask has been placed.
                    if (parMask == 0)
                    {
                        break;
                    }
                }

                // Bits that no existing group covered form a group used only by this mapping. It
                // gets the mapping's units on this port whose AddressMask touches those bits; in
                // the example above this is 0001 for B.
                if (parMask != 0)
                {
                    ubNew = new BallastUsageData();
                    ubNew.mask = parMask;
                    ubNew.port = parPort;
                    ubNew.usedBy.Add(parUb2g.am);
                    lstNew.Add(ubNew);

                    foreach (Unit ub in parUb2g.Ubp[parPort].UsedBallastsList)
                    {
                        if ((ub.AddressMask & parMask) != 0)
                        {
                            ubNew.usedBallastsList.Add(ub);
                        }
                    }
                }

                foreach (BallastUsageData ub in lstRm)
                {
                    ballastGroupsByPort[parPort].Remove(ub);
                }

                // Each new or changed group is inserted before the first group with fewer
                // ballasts. The list thus stays in non-increasing order of NrOfBallasts, and a
                // group goes after existing groups with the same count.
                foreach (BallastUsageData ub in lstNew)
                {
                    int insertPosition = 0;

                    foreach (BallastUsageData ub0 in ballastGroupsByPort[parPort])
                    {
                        if (ub.NrOfBallasts() > ub0.NrOfBallasts())
                        {
                            break;
                        }
                        insertPosition++;
                    }

                    ballastGroupsByPort[parPort].Insert(insertPosition, ub);
                }
            }
        }
    }

    /// <summary>
    /// The ballasts one action mapping uses, as one UsedBallastsPort per port from Port_A to
    /// Port_Amount - 1, indexed by port.
    /// </summary>
    public class BallastUsage
    {
        private List<UsedBallastsPort> ubp = new List<UsedBallastsPort>();
        public ActionMapping am = null;

        public List<UsedBallastsPort> Ubp
        {
            get { return ubp; }
        }

        public BallastUsage()
        {
            for (int i = Common.Const.Port_A; i < Common.Const.Port_Amount; i++)
            {
                ubp.Add(new UsedBallastsPort());
            }
        }
    }

    /// <summary>
    /// A set of ballast units on one port plus a bitmask of their addresses; only AddBallast and
    /// Clear change the mask.
    /// </summary>
    public class UsedBallastsPort
    {
        private ulong usedBallastsMask = 0;
        private List<Unit> usedBallastsList = new List<Unit>();

        public ulong UsedBallastsMask
        {
            get { return usedBallastsMask; }
        }

        public List<Unit> UsedBallastsList
        {
            get { return usedBallastsList; }
        }

        public void Clear()
        {
            usedBallastsMask = 0;
            usedBallastsList.Clear();
        }

        public int Count()
        {
            return usedBallastsList.Count;
        }

        /// <summary>
        /// Adds the unit once; a unit already in the list leaves both list and mask unchanged. Its
        /// bit is 1 shifted left by Address, so address 3 adds the value 8 (binary 1000). For a
        /// 64-bit value C# uses only the low six bits of the shift count.
        /// </summary>
        public bool AddBallast(Unit parUnit)
        {
            bool ret = false;

            if (!usedBallastsList.Contains(parUnit))
            {
                usedBallastsList.Add(parUnit);
                usedBallastsMask |= (UInt64)1 << parUnit.Address;
            }

            return ret;
        }
    }

    /// <summary>
    /// Ballast set of one generated group. BralatixCreation picks where the port data live: ubp for
    /// GroupV1, BallastsUsage for GroupV2.
    /// </summary>
    public class Usedballasts
    {
        public enum GenerationType
        {
            GroupV1,
            GroupV2
        }

        public enum VarType
        {
            BallastList,
            Button,
            Regulation,
            Pir,
            SetPoint,
            GotoLightlevelStore,
            SceneStepping,
            Timer,
            BallastListMultiple
        }

        public Regulation regSettings = null;
        public bool pir = false;

        /// <summary>
        /// Shared by all instances; the port accessors, AddBallast and Clear all switch on it.
        /// Without an assignment it holds GroupV1, the enum's first value.
        /// </summary>
        private static GenerationType bralatixCreation;
        private List<string> regFunc2Stop = new List<string>();
        public string name = String.Empty;
        private string varName = String.Empty;
        private string evName = String.Empty;
        private string postFix = String.Empty;

        private List<UsedBallastsPort> ubp = new List<UsedBallastsPort>();
        private UsedGroup daliGroup = null;
        private BallastUsage ballastsUsage = null;
        private UsageSplittedActionMapping ballastsUsageSplitted = null;


        public static GenerationType BralatixCreation
        {
            get { return bralatixCreation; }
        }

        public List<string> RegFunc2Stop
        {
            get { return regFunc2Stop; }
        }

        public List<UsedBallastsPort> Ubp
        {
            get { return ubp; }
        }

        public UsedGroup DaliGroup
        {
            set { daliGroup = value; }
            get { return daliGroup; }
        }

        public BallastUsage BallastsUsage
        {
            set { ballastsUsage = value; }
            get { return ballastsUsage; }
        }

        public UsageSplittedActionMapping BallastsUsageSplitted
        {
            set { ballastsUsageSplitted = value; }
            get { return ballastsUsageSplitted; }
        }

        /// <summary>
        /// Clear sets up the port data for the current mode: a fresh port list for GroupV1 or a
        /// fresh BallastUsage for GroupV2.
        /// </summary>
        public Usedballasts()
        {
            Clear();
        }

        /// <summary>
        /// In GroupV2 mode BallastsUsage must be non-null, here and in the list and mask getters.
        /// isEqual and isOverlapping rely on these getters.
        /// </summary>
        public int GetPortCnt()
        {
            int ret = 0;

            switch (BralatixCreation)
            {
                case GenerationType.GroupV1:
                    ret = Ubp.Count;
                    break;

                case GenerationType.GroupV2:
                    ret = BallastsUsage.Ubp.Count;
                    break;
            }

            return ret;
        }

        public List<Unit> GetUsedBallastsList(int parPort)
        {
            List<Unit> lstRet = null;

            switch (BralatixCreation)
            {
                case GenerationType.GroupV1:
                    lstRet = ubp[parPort].UsedBallastsList;
                    break;

                case GenerationType.GroupV2:
                    lstRet = BallastsUsage.Ubp[parPort].UsedBallastsList;
                    break;
            }

            return lstRet;
        }

        public ulong GetUsedBallastsMask(int parPort)
        {
            ulong maskRet = 0;

            switch (BralatixCreation)
            {
                case GenerationType.GroupV1:
                    maskRet = ubp[parPort].UsedBallastsMask;
                    break;

                case GenerationType.GroupV2:
                    maskRet = BallastsUsage.Ubp[parPort].UsedBallastsMask;
                    break;
            }

            return maskRet;
        }

        public bool AddBallast(Unit parUnit)
        {
            bool ret = false;

            if (parUnit != null)
            {
                // Only units in state Enabled or Failure are added. A unit whose port index lies
                // beyond the port list, or a missing BallastsUsage in GroupV2 mode, makes the call
                // do nothing.
                if (parUnit.GetState() == Unit.unitState.Enabled || parUnit.GetState() == Unit.unitState.Failure)
                {
                    switch (BralatixCreation)
                    {
                        case GenerationType.GroupV1:
                            if (Ubp.Count > parUnit.Port)
                            {
                                ret = Ubp[parUnit.Port].AddBallast(parUnit);
                            }
                            break;

                        case GenerationType.GroupV2:
                            if (BallastsUsage != null && BallastsUsage.Ubp.Count > parUnit.Port)
                            {
                                ret = BallastsUsage.Ubp[parUnit.Port].AddBallast(parUnit);
                            }
                            break;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Resets regulation data and the port data of the active mode. In GroupV2 mode this
        /// replaces any BallastsUsage assigned through the property.
        /// </summary>
        public void Clear()
        {
            regSettings = null;
            regFunc2Stop.Clear();

            switch (BralatixCreation)
            {
                case GenerationType.GroupV1:
                    ubp.Clear();

                    for (int i = 0; i < Common.Const.Port_Amount; i++)
                    {
                        ubp.Add(new UsedBallastsPort());
                    }
                    break;

                case GenerationType.GroupV2:
                    ballastsUsage = new BallastUsage();
                    break;
            }
        }

        /// <summary>
        /// Derives all names from one postfix; for example "7" gives name ub_7 and variable prefix
        /// $global_group_7. GetVarName and GetEvName build on these fields, which are empty strings
        /// until SetName runs.
        /// </summary>
        public void SetName(string parPostFix)
        {
            postFix = parPostFix;
            name = "ub_" + parPostFix;
            varName = "$global_group_" + parPostFix;
            evName = ConfigGenerator.GetEventListName("group_" + parPostFix);
        }


        /// <summary>
        /// If the mapping has a condition, the condition's Id becomes the name postfix, so each
        /// conditioned mapping gets distinct names.
        /// </summary>
        public string GetEvName(VarType parVarType, ActionMapping parAm)
        {
            string postFix = String.Empty;

            if (parAm != null && parAm.cond != null)
            {
                postFix = parAm.cond.Id;
            }

            return GetEvName(parVarType, postFix);
        }

        /// <summary>
        /// Builds evName + "_" plus a suffix for Pir, Timer or Regulation; other types keep only
        /// the underscore. It then appends "_" + postfix if one is given and cleans the result.
        /// Regulation requires regSettings to be set. Example: evName E, Pir and postfix c1 give
        /// E_Pir_c1 before cleanup.
        /// </summary>
        private string GetEvName(VarType parVarType, string parPostFix)
        {
            string varName = evName + "_";

            switch (parVarType)
            {
                case VarType.Pir:
                    varName += "Pir";
                    break;

                case VarType.Timer:
                    varName += "Timer";
                    break;

                case VarType.Regulation:
                    varName += regSettings.RegulationType.ToString();
                    break;
            }

            if (parPostFix != null && parPostFix.Length > 0)
            {
                varName += "_";
                varName += parPostFix;
            }

            varName = ConfigGenerator.CleanUpBralatixName(varName);

            return varName;
        }

        public string GetVarName(VarType parVarType, ActionMapping parAm)
        {
            string postFix = String.Empty;

            if (parAm != null && parAm.cond != null)
            {
                postFix = parAm.cond.Id;
            }

            return GetVarName(parVarType, postFix);
        }

        public string GetVarName(VarType parVarType)
        {
            return GetVarName(parVarType, "");
        }

        public string GetVarName(VarType parVarType, string parPostFix)
        {
            // Starts from the $global_group_ prefix; GotoLightlevelStore and SetPoint replace it
            // with persistent names. GotoLightlevelStore uses the postfix stored by SetName, not
            // parPostFix. After SetName("7"), a call with parPostFix c1 gives
            // $persistent_Level_7_Store_c1. Types without a case keep only the trailing
            // underscore.
            string varName = this.varName + "_";

            switch (parVarType)
            {
                case VarType.GotoLightlevelStore:
                    varName = "$persistent_Level_" + postFix + "_";
                    varName += "Store";
                    break;

                case VarType.SetPoint:
                    varName = "$persistent_SetPoint";
                    break;

                case VarType.BallastList:
                    varName += "BalLst";
                    break;

                case VarType.BallastListMultiple:
                    varName += "BalLstMul";
                    break;

                case VarType.Button:
                    varName += "Button";
                    break;

                case VarType.Regulation:
                    varName += "Regulation";
                    break;

                case VarType.Pir:
                    varName += "Pir";
                    break;
            }

            if (parPostFix != null && parPostFix.Length > 0)
            {
                varName += "_";
                varName += parPostFix;
            }

            varName = ConfigGenerator.CleanUpBralatixName(varName);

            return varName;
        }

        /// <summary>
        /// Equal when both report the same port count and identical masks on every port; the unit
        /// lists themselves are not compared.
        /// </summary>
        public bool isEqual(Usedballasts parBallastList)
        {
            bool ret = false;
            int i = 0;

            if (GetPortCnt() == parBallastList.GetPortCnt())
            {
                ret = true;

                for (i = 0; i < GetPortCnt(); i++)
                {
                    if (GetUsedBallastsMask(i) != parBallastList.GetUsedBallastsMask(i))
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns true as soon as the masks on any one port share a bit. It loops over this
        /// instance's port count, so parBallastList needs at least as many ports.
        /// </summary>
        public bool isOverlapping(Usedballasts parBallastList)
        {
            bool ret = false;
            int i = 0;

            for (i = 0; i < GetPortCnt(); i++)
            {
                if ((GetUsedBallastsMask(i) & parBallastList.GetUsedBallastsMask(i)) > 0)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }
    }
}
