/*
 * Models a ballast list: a titled collection of DALI address or group entries, links to other
 * ballast lists, optional regulation and PIR actions and an optional slave manager. It also turns
 * this collection into Bralatix source. Gear outputs are first added as plain children.
 * UpdateGearPortSize counts them per port, and ResolveGearGroups then folds them into
 * address-group entries, either one per gear or one shared entry per port and group number. Scene,
 * relay-mask, gear-property and report queries walk the children and recurse into linked lists.
 * Generation shares per-instance flags: GenerateInit clears them, requesting event-list names and
 * writing the declaration sets them, and GenerateAddEventList emits an event list for each flag
 * that is set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
    public class AppBallastList : ElementDataItems
    {
        #region class methods
        /// <summary>
        /// Chooses which property GetGearProperty collects. The value is handed unchanged to each
        /// address group, which decides how to read it.
        /// </summary>
        public enum TypeGearProperty
        {
            Maximal_MinMired = 0,
            Minimal_MaxMired = 1
        }
        #endregion

        #region init methods
        /// <summary>
        /// Shared by all instances and built once by InitClass. It holds three descriptors, and
        /// Init binds guid and titel to them by name.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// When set, ToString and FillReport mention this action, and the Bralatix declaration
        /// stores its variable address in the list array and sets header bit 0x1000.
        /// </summary>
        public AppAction actionRegulation = null;
        /// <summary>
        /// Counterpart of actionRegulation for PIR. It adds an array slot and header bit 0x2000
        /// when set.
        /// </summary>
        public AppAction actionPir = null;

        /// <summary>
        /// Number of unresolved gear children per port, indexed 0 to conMaxPortCount-1.
        /// UpdateGearPortSize fills it, and PortMask and GetBallastCount read it.
        /// </summary>
        public int[] gearPortCount;
        /// <summary>
        /// Per-port grouping rule for ResolveGearGroups. -1, which Init sets for every port, gives
        /// one address entry per gear. A value of 0 or more merges all gears on that port into the
        /// group with that number and makes GetBallastCount return 0.
        /// </summary>
        public int[] gearGroup;
        public const int conMaxPortCount = 4;
        public int UseIndex;

        public AppOutput_BLGear ReferenceBallast
        {
            get
            {
                // First pass looks only at direct address-group entries, in child order. The first
                // non-null reference ballast wins, so a list's own entries always take precedence
                // over anything reached through a link.
                for (int i = 0; i < Count; i++)
                {
                    AppBallastListAddressGroup item = GetElement(i) as AppBallastListAddressGroup;
                    if (item != null)
                    {
                        AppOutput_BLGear ret = item.ReferenceBallast;
                        if (ret != null)
                            return ret;
                    }
                }
                //wenn kein ballast nehme Ersten Link
                for (int i = 0; i < Count; i++)
                {
                    // Recursion into linked lists only happens when no direct entry produced a
                    // ballast. It returns null when neither pass finds one, including for an empty
                    // list.
                    AppBallastList item = GetElement(i) as AppBallastList;
                    if (item != null)
                    {
                        AppOutput_BLGear ret = item.ReferenceBallast;
                        if (ret != null)
                            return ret;
                    }
                }
                return null;
            }
        }

        public bool IsNoSubBallastList
        {
            get
            {
                // Walks the elements that use this list, not its children. The result is false as
                // soon as one of them is another AppBallastList, which means this list is linked
                // from another list. With no users it is true.
                foreach (UserItem item in user)
                    if (item.user is AppBallastList)
                        return false;
                return true;
            }
        }

        public bool IsSlaveList
        {
            get
            {
                // Passing false makes this a pure lookup: a missing slave manager is never created
                // just by asking.
                if (GetSlaveManager(false) == null)
                    return false;
                return true;
            }
        }

        public string DebugName
        {
            get { return titel.Text; }
        }

        public static void InitClass()
        {
            // Idempotent: the shared descriptor list is built only on the first call, so calling
            // it again from each Init is harmless.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        /// <summary>
        /// Both constructors run this before anything else. It registers guid and titel as data
        /// items and allocates the two port arrays. gearPortCount starts at all zeros and gearGroup
        /// at all -1, so without further setup every gear resolves to its own address entry.
        /// </summary>
        public void Init()
        {
            if (dataItemList == null)
                InitClass();

            xmlName = "AppBallastList";
            name = "BallastList";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            gearPortCount = new int[conMaxPortCount];
            gearGroup = new int[conMaxPortCount];
            for (byte i = 0; i < conMaxPortCount; i++)
                gearGroup[i] = -1;
        }
        #endregion

        #region constructor/destructor
        public AppBallastList()
        {
            Init();
        }

        public AppBallastList(string titel)
        {
            Init();
            // Init must already have created the titel item before the constructor argument can be
            // written into it.
            this.titel.ValidText = titel;
        }
        #endregion

        #region public methods

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // This list's own descriptors are added only for depths from 1 to deepMax. The base
            // class is always called, so inherited descriptors are collected at every depth.
            if ((deep <= deepMax) && (deep > 0))
                list.AddList(dataItemList);
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            // Counts direct children by XML name only; nested lists are not descended into. For
            // example, two address groups and one linked list give "BL[...]: Items = 2, Links =
            // 1". A null container gives zero for both.
            byte countItem = 0, countList = 0;
            if (container != null)
            {
                foreach (Element item in container)
                    switch (item.XmlName)
                    {
                        case "AppBallastList":
                            countList++;
                            break;
                        case "AppBallastListAddressGroup":
                            countItem++;
                            break;
                    }
            }

            StringBuilder text = new StringBuilder(); ;
            text.Append("BL[");
            // Appends the titel item itself, so the text comes from that object's ToString and not
            // directly from titel.Text.
            text.Append(titel);
            text.Append("]: Items = ");
            text.Append(countItem);
            text.Append(", Links = ");
            text.Append(countList);
            if (actionRegulation != null)
                text.Append(", Regulation");
            if (actionPir != null)
                text.Append(", Pir");
            return text.ToString();
        }

        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            // Builds one table section per list under parSection. The rows are slave settings when
            // present, entry and link counts and attached actions. Two optional subsections then
            // list each address entry and each linked list by title. parFilterString is not used
            // here.
            ReportSectionRow row = null;
            ReportSection table = null;

            byte countItem = 0, countList = 0;
            foreach (Element item in container)
                switch (item.XmlName)
                {
                    case "AppBallastList":
                        countList++;
                        break;
                    case "AppBallastListAddressGroup":
                        countItem++;
                        break;
                }

            ReportSection section = new ReportSection(ReportSection.SectionStyle.Table, true);
            section.Title = "BallastList: " + DebugName;
            section.TableOfContents = true;
            parSection.AddSubSection(section);

            // Slave details appear only when a SlaveManager child already exists. The second
            // lookup also passes false, so building a report never adds one.
            if (IsSlaveList)
            {
                row = new ReportSectionRow();
                row.AddText("Slave List", true);
                row.AddText("Yes", false);
                section.AddRow(row);

                AppSlaveManager slaveManager = GetSlaveManager(false);
                if (slaveManager != null)
                {
                    row = new ReportSectionRow();
                    row.AddText("Offset", true);
                    string text = StringUtil.DoubleToProzentString(slaveManager.offsetValue, 1);
                    row.AddText(text, false);
                    section.AddRow(row);

                    row = new ReportSectionRow();
                    row.AddText("Offset-Dynamic", true);
                    if (slaveManager.offsetDynamic)
                        row.AddText("Yes", false);
                    else
                        row.AddText("No", false);
                    section.AddRow(row);
                }
            }

            row = new ReportSectionRow();
            row.AddText("Ballast Size", true);
            row.AddText(countItem.ToString(), false);
            section.AddRow(row);

            row = new ReportSectionRow();
            row.AddText("Link Size", true);
            row.AddText(countList.ToString(), false);
            section.AddRow(row);

            if (actionRegulation != null)
            {
                row = new ReportSectionRow();
                row.AddText("Regulation", true);
                row.AddText(actionRegulation.Titel.Text, false);
                section.AddRow(row);
            }

            if (actionPir != null)
            {
                row = new ReportSectionRow();
                row.AddText("Pir", true);
                row.AddText(actionPir.Titel.Text, false);
                section.AddRow(row);
            }

            //EVG Liste
            if (countItem > 0)
            {
                table = new ReportSection(ReportSection.SectionStyle.none, true);
                table.Title = "EVG";
                table.TableOfContents = false;
                section.AddSubSection(table);
                foreach (Element item in container)
                {
                    AppBallastListAddressGroup groupItem = item as AppBallastListAddressGroup;
                    if (groupItem != null)
                    {
                        row = new ReportSectionRow();
                        // typeAddressGroup true means addressGroup holds a DALI group number;
                        // false means it holds a short address. AddGearToBallastListAddressGroup
                        // and the declaration generator use the same convention.
                        if (groupItem.typeAddressGroup.Wert == true)
                        {
                            row.AddText("Port " + DaliHelper.PortToString(groupItem.port.Wert) + ", Group " + groupItem.addressGroup.Wert.ToString(), false);
                        }
                        else
                        {
                            row.AddText("Port " + DaliHelper.PortToString(groupItem.port.Wert) + ", Address " + groupItem.addressGroup.Wert.ToString(), false);
                        }
                        table.AddRow(row);
                    }
                }
            }

            // Links are listed by DebugName, which is the linked list's title text.
            if (countList > 0)
            {
                table = new ReportSection(ReportSection.SectionStyle.none, true);
                table.Title = "Link Ballast Listen";
                table.TableOfContents = false;
                section.AddSubSection(table);
                foreach (Element item in container)
                {
                    AppBallastList linkedList = item as AppBallastList;
                    if (linkedList != null)
                    {
                        row = new ReportSectionRow();
                        row.AddText(linkedList.DebugName);
                        table.AddRow(row);
                    }
                }
            }
        }
        #endregion

        #region slave manager
        /// <summary>
        /// Finds the child whose XML name is "SlaveManager". With flagGenerate true, a missing
        /// manager is created and added as a child so later lookups find it. With false the result
        /// may be null.
        /// </summary>
        public AppSlaveManager GetSlaveManager(bool flagGenerate)
        {
            AppSlaveManager ret = GetElementByXmlName("SlaveManager") as AppSlaveManager;
            if (ret == null && flagGenerate == true)
            {
                ret = new AppSlaveManager();
                Add(ret);
            }
            return ret;
        }
        #endregion

        #region BallastListAddresGroup
        public void AddGearToBallastListAddressGroup(AppOutput_BLGear gear, int group)
        {
            // A negative group puts each gear in its own entry keyed by port and short address.
            // Calling this twice for the same gear gives two entries, because nothing checks for
            // an existing address entry.
            if (group < 0)
            {
                AppBallastListAddressGroup item = new AppBallastListAddressGroup();
                item.typeAddressGroup.ValidWert = false;
                item.addressGroup.ValidWert = gear.ShortAddress;
                item.port.ValidWert = gear.Port;
                item.Add(gear);
                Add(item);
            }
            else
            {
                //Suche vorhandene Gruppe
                for (int i = 0; i < Count; i++)
                {
                    AppBallastListAddressGroup item = GetElement(i) as AppBallastListAddressGroup;
                    if ((item != null) && (item.typeAddressGroup.Wert == true) && (item.port.Wert == gear.Port) && (item.addressGroup.Wert == group))
                    {
                        item.Add(gear);
                        return;
                    }
                }

                //Gruppe nicht vorhanden, also erstellen 
                AppBallastListAddressGroup groupItem = new AppBallastListAddressGroup();
                groupItem.typeAddressGroup.ValidWert = true;
                // The group number is stored as a byte. Callers pass values from gearGroup, where
                // 0 or more selects grouping.
                groupItem.addressGroup.ValidWert = (byte)group;
                groupItem.port.ValidWert = gear.Port;
                groupItem.Add(gear);
                Add(groupItem);
            }
        }
        #endregion

        #region copy

        /// <summary>
        /// The copy is created through the AppBallastListContainer that uses this list, so without
        /// such a container the result is null. Only address-group entries are copied; linked
        /// lists, actions and any slave manager stay behind.
        /// </summary>
        public AppBallastList MakeCopy()
        {
            AppBallastList ret = null;
            AppBallastListContainer list = this.UserGetElementByXmlName("AppBallastListContainer") as AppBallastListContainer;
            if (list != null)
            {
                ret = list.MakeNewBallastList();
                if (container != null)
                {
                    foreach (Element item in container)
                    {
                        if (item is AppBallastListAddressGroup)
                        {
                            ret.Add(((AppBallastListAddressGroup)item).MakeCopy());
                        }
                    }
                }
            }
            return ret;
        }
        #endregion

        #region output
        /// <summary>
        /// Depth-first over children: linked lists recurse and address groups handle themselves.
        /// The first false result stops the walk and is passed straight up, leaving later children
        /// unvisited. An empty or null container counts as success.
        /// </summary>
        public bool SceneCatchSceneTitel(SceneListContainer list, ErrorContainer error)
        {
            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppBallastList linkedList = item as AppBallastList;
                    if (linkedList != null)
                    {
                        if (!linkedList.SceneCatchSceneTitel(list, error))
                            return false;
                    }
                    else
                    {
                        AppBallastListAddressGroup groupItem = item as AppBallastListAddressGroup;
                        if (groupItem != null)
                        {
                            if (!groupItem.SceneCatchSceneTitel(list, error))
                                return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same traversal as SceneCatchSceneTitel, but it never stops early: every address group in
        /// this list and in all linked lists is visited.
        /// </summary>
        public void SetSceneNumber(SceneListContainer list)
        {
            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppBallastList linkedList = item as AppBallastList;
                    if (linkedList != null)
                    {
                        linkedList.SetSceneNumber(list);
                    }
                    else
                    {
                        AppBallastListAddressGroup groupItem = item as AppBallastListAddressGroup;
                        if (groupItem != null)
                        {
                            groupItem.SetSceneNumber(list);
                        }
                    }
                }
            }
        }

        public byte GetSceneNumber(string titel)
        {
            // 255 is the "not found" result and is returned at once for a null or empty title.
            // Only answers below 16, the range of DALI scene numbers, end the search. Otherwise
            // the value from the last child asked is returned, or 255 if no child was asked.
            byte ret = 255;
            if (titel == null || titel.Length == 0)
                return ret;
            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppBallastList linkedList = item as AppBallastList;
                    if (linkedList != null)
                    {
                        ret = linkedList.GetSceneNumber(titel);
                        if (ret < 16)
                            return ret;
                    }
                    else
                    {
                        AppBallastListAddressGroup groupItem = item as AppBallastListAddressGroup;
                        if (groupItem != null)
                        {
                            ret = groupItem.GetSceneNumber(titel);
                            if (ret < 16)
                                return ret;
                        }
                    }
                }
            }
            return ret;
        }


        //Implementierung Extended Scene
        public void ExtendedSceneClearSceneNumberUsed()
        {
            for (int i = 0; i < Count; i++)
            {
                AppBallastListAddressGroup item = GetElement(i) as AppBallastListAddressGroup;
                if (item != null)
                    item.ExtendedSceneClearSceneNumberUsed();
            }
        }

        public bool ExtendedSceneCheckIfSceneNumberUsed(byte parSceneNumber, DeviceTitel parSceneTitle, ref bool parErrorDifferentNumber)
        {
            // Returns true at the first entry that reports the scene number as used.
            // parErrorDifferentNumber is passed by reference to each entry visited, so any of them
            // can set it.
            for (int i = 0; i < Count; i++)
            {
                AppBallastListAddressGroup item = GetElement(i) as AppBallastListAddressGroup;
                if (item != null)
                    if (item.ExtendedSceneCheckIfSceneNumberUsed(parSceneNumber, parSceneTitle, ref parErrorDifferentNumber) == true)
                        return true;
            }
            return false;
        }

        public void ExtendedSceneSetSceneNumberUsed(byte parSceneNumber, DeviceTitel parSceneTitle)
        {
            for (int i = 0; i < Count; i++)
            {
                AppBallastListAddressGroup item = GetElement(i) as AppBallastListAddressGroup;
                if (item != null)
                    item.ExtendedSceneSetSceneNumberUsed(parSceneNumber, parSceneTitle);
            }
        }


        #endregion


        #region BallastList Panel
        /// <summary>
        /// Bitwise OR of the relay masks of all address entries, reached recursively through linked
        /// lists. For example, child masks 0x1 and 0x4 give 0x5. An empty list gives 0.
        /// </summary>
        public uint GetRelayMask()
        {
            uint ret = 0;
            foreach (Element item in container)
            {
                AppBallastList linkedList = item as AppBallastList;
                if (linkedList != null)
                {
                    ret = ret | linkedList.GetRelayMask();
                }
                else
                {
                    AppBallastListAddressGroup groupItem = item as AppBallastListAddressGroup;
                    if (groupItem != null)
                    {
                        ret = ret | groupItem.GetRelayMask();
                    }
                }
            }
            return ret;
        }
        #endregion


        #region working
        public byte ProzentToDali(double prozent)
        {
            // Clamps the input to 0..100 before the inverse dimming-curve conversion. For example,
            // 150 is treated as 100 and -5 as 0.
            if (prozent > 100)
                prozent = 100;
            if (prozent < 0)
                prozent = 0;
            return DaliUtil.InverseDimmkurvePercentToDali(prozent);
        }

        /// <summary>
        /// value and valueSet are threaded by reference through every entry in this list and all
        /// linked lists, and each entry decides how to combine its own gear data into them. The
        /// return value is just the final valueSet, so it stays as the caller passed it when no
        /// entry sets it.
        /// </summary>
        public bool GetGearProperty(TypeGearProperty parProperty, ref ushort value, ref bool valueSet)
        {
            for (int i = 0; i < Count; i++)
            {
                AppBallastList item = container[i] as AppBallastList;
                if (item != null)
                {
                    item.GetGearProperty(parProperty, ref value, ref valueSet);
                }
                else
                {
                    AppBallastListAddressGroup groupItem = container[i] as AppBallastListAddressGroup;
                    if (groupItem != null)
                    {
                        groupItem.GetGearProperty(parProperty, ref value, ref valueSet);
                    }
                }
            }
            return valueSet;
        }

        public void ResolveGearGroups()
        {
            byte port = 0;
            // Runs backwards because each resolved gear is deleted from this list. Going from the
            // end keeps the lower indices still to be visited valid. Entries added during the loop
            // are address groups, so the gear cast skips them.
            for (int i = Count - 1; i >= 0; i--)
            {
                AppOutput_BLGear item = GetElement(i) as AppOutput_BLGear;
                if (item != null)
                {
                    port = item.Port;
                    // Gears whose port is conMaxPortCount or higher have no grouping rule. They
                    // stay as plain children and are not moved into an entry.
                    if (port < conMaxPortCount)
                    {
                        AddGearToBallastListAddressGroup(item, gearGroup[port]);
                        Delete(item);
                    }
                }
            }
        }

        /// <summary>
        /// Recounts from scratch so stale counts never remain. For example, gears on ports 0, 0 and
        /// 2 give {2, 0, 1, 0}. It counts only plain gear children, so it must run before
        /// ResolveGearGroups removes them.
        /// </summary>
        public void UpdateGearPortSize()
        {
            for (byte i = 0; i < conMaxPortCount; i++)
                gearPortCount[i] = 0;
            for (int i = 0; i < Count; i++)
            {
                AppOutput_BLGear item = container[i] as AppOutput_BLGear;
                if (item != null)
                {
                    byte port = item.Port;
                    if (port < conMaxPortCount)
                        gearPortCount[port] = gearPortCount[port] + 1;
                }
            }
        }

        public int GetBallastCount(byte port)
        {
            // port must be below conMaxPortCount, or the array access throws. A port with a group
            // rule reports 0 regardless of how many gears it had.
            if (gearGroup[port] >= 0)
                return 0;
            return gearPortCount[port];
        }

        /// <summary>
        /// Bit i is set when port i has at least one counted gear. For example, counts {2, 0, 1, 0}
        /// give 0b0101 = 5. With no arrays allocated, the mask is 0.
        /// </summary>
        public byte PortMask
        {
            get
            {
                byte ret = 0;
                if (gearPortCount != null)
                {
                    for (int i = 0; i < gearPortCount.Length; i++)
                    {
                        if (gearPortCount[i] > 0)
                            ret |= (byte)(1 << i);
                    }
                }
                return ret;
            }
        }

        public bool GetIsPortReserved(byte parPort, bool parOnlyCheck)
        {
            // In normal mode a port that already has a group rule is never reported as reserved.
            // parOnlyCheck true skips that short-cut and always inspects the groups.
            if (parOnlyCheck == false && gearGroup[parPort] >= 0)
                return false;
            for (int j = 0; j < Count; j++)
            {
                AppOutput_BLGear item = container[j] as AppOutput_BLGear;
                if (item != null)
                {
                    // Scans every element that uses each plain gear child for an
                    // AppOutput_BLGroup. Port 0 checks reservePortA and port 1 checks
                    // reservePortB. Ports 2 and 3 have no case, so for them the result is always
                    // false.
                    for (int i = 0; i < item.UserCount; i++)
                    {
                        AppOutput_BLGroup outputGroup = item.UserGetElement(i) as AppOutput_BLGroup;
                        if (outputGroup != null)
                        {
                            switch (parPort)
                            {
                                case 0:
                                    if (outputGroup.reservePortA.Wert == true)
                                        return true;
                                    break;

                                case 1:
                                    if (outputGroup.reservePortB.Wert == true)
                                        return true;
                                    break;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region generation
        /// <summary>
        /// The title is passed through StringUtil.Cleanup here, while the other generated names use
        /// titel.Text unchanged.
        /// </summary>
        public string LightControlListGetArrayName()
        {
            return "$global_LCL_" + StringUtil.Cleanup(titel.Text);
        }

        /// <summary>
        /// Per-scene flags for scenes 0..15, set when a blink or update event-list name for that
        /// scene is requested. GenerateAddEventList emits both lists for each flagged scene.
        /// </summary>
        public bool[] generation_StoreScene = new bool[16];
        /// <summary>
        /// Set by requesting the UpdateLevel event-list name. It makes GenerateAddEventList emit
        /// the level-query event list.
        /// </summary>
        public bool generation_UpdateLevel = false;
        /// <summary>
        /// Set by the declaration generator when a slave manager uses this list or an address entry
        /// asks for it. It adds the change event-list slot and the event list itself.
        /// </summary>
        public bool generation_UpdateChange = false;

        /// <summary>
        /// Must run at the start of each generation pass. Otherwise flags left over from an earlier
        /// pass would emit event lists nobody referenced.
        /// </summary>
        public void GenerateInit()
        {
            generation_UpdateLevel = false;
            generation_UpdateChange = false;

            for (byte i = 0; i < 16; i++)
            {
                generation_StoreScene[i] = false;
            }
        }

        public bool GenerateInteractionQuery(string queryId)
        {
            // Asks direct actions and recursively linked lists. The first one that answers true
            // ends the search; other child types are ignored.
            for (int i = 0; i < Count; i++)
            {
                Element item = GetElement(i);
                AppAction action = item as AppAction;
                if (action != null)
                {
                    if (action.GenerateInteractionQuery(queryId) == true)
                        return true;
                }
                else
                {
                    AppBallastList linkedList = item as AppBallastList;
                    if (linkedList != null)
                    {
                        if (linkedList.GenerateInteractionQuery(queryId) == true)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Requesting a name also registers that event list for emission, so every place that
        /// references a name gets a matching EventList from GenerateAddEventList. For example,
        /// UpdateScene with scene 3 sets generation_StoreScene[3] and returns
        /// "ev_&lt;title&gt;_Scene_3_Update". A scene of 16 or more returns null and sets nothing.
        /// Change sets no flag here.
        /// </summary>
        public string GenerateGetEventListName(TypeBallastListEventList typeBallastListEventList, byte daliScene)
        {
            switch (typeBallastListEventList)
            {
                case TypeBallastListEventList.UpdateLevel:
                    generation_UpdateLevel = true;
                    return "ev_" + titel.Text + "_Level";

                case TypeBallastListEventList.BlinkingScene:
                    if (daliScene < 16)
                    {
                        generation_StoreScene[daliScene] = true;
                        return "ev_" + titel.Text + "_Scene_" + daliScene.ToString() + "_Blink";
                    }
                    break;

                case TypeBallastListEventList.UpdateScene:
                    if (daliScene < 16)
                    {
                        generation_StoreScene[daliScene] = true;
                        return "ev_" + titel.Text + "_Scene_" + daliScene.ToString() + "_Update";
                    }
                    break;

                case TypeBallastListEventList.Change:
                    return "ev_" + titel.Text + "_Change";
            }
            return null;
        }

        public string GenerateGetVariableName()
        {
            // Null for an invalid or empty title. The declaration generator treats that as an
            // error, and a linked list with no name only raises a warning there.
            if (titel.Valid == false || titel.Text.Length == 0)
                return null;
            return "$global_" + titel.Text;
        }

        /// <summary>
        /// Writes the list array. Slot 0 is a header word, then come the valid address entries, the
        /// addresses of linked lists, the regulation and PIR action variables and finally the
        /// change event-list id. Each optional slot sets one header flag. An entry with any invalid
        /// field only raises a warning and is left out of both the array and the count.
        /// </summary>
        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, AppDefaultParameter defaultParameter, ErrorContainer error)
        {
            int countBallast = 0, countList = 0, pos = 1;
            short ballastlistHeader;
            string link;

            string name = GenerateGetVariableName();
            if (name == null)
            {
                error.AddError("Missing BallastList Name", this);
                return false;
            }
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//BallastList: " + titel.Text);
            foreach (Element item in container)
            {
                AppBallastListAddressGroup groupItem = item as AppBallastListAddressGroup;
                if (groupItem != null)
                {
                    if (groupItem.typeAddressGroup.Valid == true && groupItem.addressGroup.Valid == true && groupItem.port.Valid == true)
                    {
                        groupItem.GenerateConfigurateBallast(bralatixData, defaultParameter, error);

                        // Group entries are encoded as port << 8 plus 64 plus the group number,
                        // and address entries as port << 8 plus the address. For example, port 1
                        // group 5 gives 0x0145, and port 0 address 10 gives 0x000A.
                        if (groupItem.typeAddressGroup.Wert == true)
                        {
                            ballastlistHeader = (short)((groupItem.port.Wert << 8) + (64 + groupItem.addressGroup.Wert));
                            bralatixData.AddBralatixSourceLine(tab, name + "[" + pos.ToString() + "] = 0x" + ballastlistHeader.ToString("X4"));
                        }
                        else
                        {
                            ballastlistHeader = (short)((groupItem.port.Wert << 8) + groupItem.addressGroup.Wert);
                            bralatixData.AddBralatixSourceLine(tab, name + "[" + pos.ToString() + "] = 0x" + ballastlistHeader.ToString("X4"));
                        }
                        pos++;
                        countBallast++;
                    }
                    else
                    {
                        error.AddWarning(titel.Text + " invalid ballast-group item", this);
                    }
                }
            }
            // Linked lists are written after all address entries in a second pass, so their slots
            // always follow the ballast slots whatever the child order.
            foreach (Element element in container)
            {
                AppBallastList linkedList = element as AppBallastList;
                if (linkedList != null)
                {
                    link = linkedList.GenerateGetVariableName();
                    if (link == null)
                        error.AddWarning(titel.Text + " invalid link", this);
                    bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + name + "[" + pos.ToString() + "], " + link + "[0] )");
                    pos++;
                    countList++;
                }
            }

            // Low byte holds the ballast count and bits 8-11 the link count, masked to four bits.
            // For example, 3 entries, 2 links and a regulation action give 0x0003 | 0x0200 |
            // 0x1000 = 0x1203.
            ballastlistHeader = (short)(countBallast | ((countList & 0x0f) << 8));

            if (actionRegulation != null)
            {
                link = "$global_" + actionRegulation.titel;
                if (link != null)
                {
                    bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + name + "[" + pos.ToString() + "], " + link + "[0] )");
                    pos++;
                    ballastlistHeader |= 0x1000;
                }
            }
            if (actionPir != null)
            {
                link = "$global_" + actionPir.titel;
                if (link != null)
                {
                    bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + name + "[" + pos.ToString() + "], " + link + "[0] )");
                    pos++;
                    ballastlistHeader |= 0x2000;
                }
            }

            // A change event list is needed when any slave manager uses this list. Only without
            // one are the address entries asked, stopping at the first that requires it.
            if (GenerateExistSlaveBallastList())
            {
                generation_UpdateChange = true;
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    AppBallastListAddressGroup item = container[i] as AppBallastListAddressGroup;
                    if (item != null)
                    {
                        if (item.GenerateExistBallastListBralatix())
                        {
                            generation_UpdateChange = true;
                            break;
                        }
                    }
                }
            }
            if (generation_UpdateChange == true)
            {
                // Uses the same name GenerateAddEventList later gives the change list, so the id
                // stored here matches the emitted EventList.
                link = GenerateGetEventListName(TypeBallastListEventList.Change, 0);
                bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + name + "[" + pos.ToString() + "], " + link + " )");
                pos++;
                ballastlistHeader |= 0x4000;
            }

            // The header is written last because its flag bits are only known after all optional
            // slots have been emitted.
            bralatixData.AddBralatixSourceLine("  " + name + "[0] = 0x" + ballastlistHeader.ToString("X4"));
            bralatixData.AddBralatixSourceLine("");

            // Any slave manager child writes its own declarations right after this list's, and a
            // failure there fails the whole declaration.
            AppSlaveManager slaveManager = GetSlaveManager(false);
            if (slaveManager != null)
            {
                if (slaveManager.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error) == false)
                    return false;
            }
            return true;
        }

        public bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Only lists that no other AppBallastList uses get a restore call. A linked list is
            // therefore restored only as part of the lists that include it.
            if (UserGetElementByXmlName("AppBallastList") == null)
            {
                string name = GenerateGetVariableName();
                byte count = 0;

                for (int i = 0; i < Count; i++)
                {
                    AppAction_Case caseAction = GetElement(i) as AppAction_Case;
                    if (caseAction != null)
                    {
                        // Each case action may open conditional blocks around the restore and
                        // reports how many through count. One EndIf is then written per block,
                        // with tab reduced by 2 each time.
                        caseAction.GenerateCaseCheckForIf(bralatixData, ref tab, ref count, error);
                    }
                }
                bralatixData.AddBralatixSourceLine(tab, "RestoreBallastList( " + name + "[] )");
                for (int i = 0; i < count; i++)
                {
                    tab = (byte)(tab - 2);
                    bralatixData.AddBralatixSourceLine(tab, "EndIf");
                }
            }
            return true;
        }

        /// <summary>
        /// Emits only the event lists whose flags were set earlier in the pass by name requests or
        /// the declaration. This means it has to run after those calls and before the next
        /// GenerateInit.
        /// </summary>
        public bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            string EventListName, name;
            AppSlaveManager slaveManager = null;

            if (generation_UpdateLevel)
            {
                EventListName = GenerateGetEventListName(TypeBallastListEventList.UpdateLevel, 0);
                name = "$global_" + titel.Text + "_Level";

                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Update Level: " + titel?.ToString());
                bralatixData.AddBralatixSourceLine(0, "EventList " + EventListName);
                bralatixData.AddBralatixSourceLine(2, "SetPriorityLow()");
                bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                bralatixData.AddBralatixSourceLine(2, name + " = 0");
                // Each level query first resets the result variable to 0 after a low-priority
                // delay, then queries the whole list into it with the fixed query code 160.
                bralatixData.AddBralatixSourceLine(2, "QueryBallastList( " + GenerateGetVariableName() + "[], " + name + ", " + 160.ToString() + " )");
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            // Each flagged scene gets two lists. The blink list alternates two commands four times
            // with delays and then recalls the scene. The update list queries the scene with code
            // 176 plus the scene number, so scene 3 uses 179.
            for (byte scene = 0; scene < 16; scene++)
            {
                if (generation_StoreScene[scene])
                {
                    EventListName = GenerateGetEventListName(TypeBallastListEventList.BlinkingScene, scene);

                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "//Blinking " + titel.Text + " Scene[" + scene.ToString() + "]");
                    bralatixData.AddBralatixSourceLine(0, "EventList " + EventListName);
                    bralatixData.AddBralatixSourceLine(2, "Send2Byte( " + GenerateGetVariableName() + "[], 5, 2 )");
                    bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                    bralatixData.AddBralatixSourceLine(2, "Send2Byte( " + GenerateGetVariableName() + "[], 6, 2 )");
                    bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                    bralatixData.AddBralatixSourceLine(2, "Send2Byte( " + GenerateGetVariableName() + "[], 5, 2 )");
                    bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                    bralatixData.AddBralatixSourceLine(2, "Send2Byte( " + GenerateGetVariableName() + "[], 6, 2 )");
                    bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                    bralatixData.AddBralatixSourceLine(2, "RecallScene( " + GenerateGetVariableName() + "[], " + scene.ToString() + ", 2 )");
                    bralatixData.AddBralatixSourceLine(0, "EndList");

                    EventListName = GenerateGetEventListName(TypeBallastListEventList.UpdateScene, scene);
                    name = "$global_" + titel.Text + "_Scene";
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "//Update " + titel.Text + " Scene[" + scene.ToString() + "]");
                    bralatixData.AddBralatixSourceLine(0, "EventList " + EventListName);
                    bralatixData.AddBralatixSourceLine(2, "SetPriorityLow()");
                    bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
                    bralatixData.AddBralatixSourceLine(2, name + " = 0");
                    bralatixData.AddBralatixSourceLine(2, "QueryBallastList( " + GenerateGetVariableName() + "[], "
                        + name + ", " + (176 + scene).ToString() + " )");
                    bralatixData.AddBralatixSourceLine(0, "EndList");
                }
            }

            if (generation_UpdateChange)
            {
                EventListName = GenerateGetEventListName(TypeBallastListEventList.Change, 0);
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Change " + titel.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + EventListName);

                byte tab = 2;
                // The change list restarts the event list of each slave manager that uses this
                // list. Slave managers are found among users here, not among children.
                for (int i = 0; i < UserCount; i++)
                {
                    slaveManager = UserGetElement(i) as AppSlaveManager;
                    if (slaveManager != null)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "Restart( " + slaveManager.GenerateGetEventListName() + " )");
                    }
                }
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            // The slave manager child, if any, emits its own event lists after this list's, and
            // its failure is passed up.
            slaveManager = GetSlaveManager(false);
            if (slaveManager != null)
            {
                if (slaveManager.GenerateAddEventList(bralatixData, error) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True as soon as any element using this list is a slave manager. The declaration
        /// generator uses it to decide whether a change event is needed.
        /// </summary>
        public bool GenerateExistSlaveBallastList()
        {
            for (int i = 0; i < UserCount; i++)
            {
                if (UserGetElement(i) is AppSlaveManager)
                    return true;
            }
            return false;
        }
        #endregion


    }
}
