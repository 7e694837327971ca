using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// A light control list: the light outputs one set of actions drives together, built anew by
    /// AppApplication.MakeLightControlList before each generation. It holds outputs (gears, mixes),
    /// the ballast lists captured from its gears and links to other lists (Link, LeadingLevel,
    /// slaves). Its users are the action cluster helpers whose actions it serves. In the script it
    /// is an array: header, ballast lists, linked lists, level variable, change event list.
    /// </summary>
    public class AppLightControlList : ElementDataItems
    {
        public enum TypeLightList
        {
            BallastList,
            BallastListTw,
            LeadingLevel,
            Link
        }

        private static DataItemDiscriptorList dataItemList = null;

        new public const string xmlName = "AppLightControlList";

        public int index;
        public TypeLightList typeLightList = TypeLightList.BallastList;
        public AppAction_Case actionCase;
        public AppAction actionRegulation;
        public AppAction actionPir;
        public AppAction actionEffect;
        public AppAction actionTwilight;
        public AppAction actionSunFollow;
        public bool slaveLight;
        public bool ignoreOnOff;
        public double offsetValue;
        public bool offsetDynamic;
        public bool enableFeatureLightVariable;

        private readonly ElementContainer monitoringList = new ElementContainer();

        public AppLightControlList(int parIndex)
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
            base.xmlName = xmlName;
            name = "LightControlList";
            index = parIndex;
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            titel.ValidText = "LCL_" + parIndex.ToString();
            dataItems.Add(titel);
        }

        /// <summary>
        /// Takes the outputs, case and slave settings of the connection helper and replaces the
        /// helper in the cluster helpers that use it.
        /// </summary>
        public AppLightControlList(int parIndex, AppActionConnectionHelper parConnectionHelper)
            : this(parIndex)
        {
            actionCase = parConnectionHelper.actionCase;
            slaveLight = parConnectionHelper.generateSlaveLight;
            offsetValue = parConnectionHelper.offsetValue;
            offsetDynamic = parConnectionHelper.offsetDynamic;
            for (int i = 0; i < parConnectionHelper.Count; i++)
            {
                if (IsLightOutput(parConnectionHelper.GetElement(i)))
                {
                    Add(parConnectionHelper.GetElement(i), TypeMessageFilter.Nothing);
                }
            }
            for (int i = 0; i < parConnectionHelper.UserCount; i++)
            {
                AppActionClusterHelper clusterHelper = parConnectionHelper.UserGetElement(i) as AppActionClusterHelper;
                if (clusterHelper != null)
                {
                    clusterHelper.Add(this, TypeMessageFilter.Nothing);
                }
            }
        }

        private static bool IsLightOutput(Element parElement)
        {
            return parElement is AppOutput_BL || parElement is AppOutput_KnxLight;
        }

        /// <summary>
        /// A connection helper becomes a light control list when it holds a light output.
        /// </summary>
        public static bool CheckActionConnectionHelperForLightControlList(AppActionConnectionHelper parConnectionHelper)
        {
            for (int i = 0; i < parConnectionHelper.Count; i++)
            {
                if (IsLightOutput(parConnectionHelper.GetElement(i)))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            text.Append("LCL[" + index.ToString() + "] " + typeLightList.ToString() + ": Items = " + Count.ToString());
            if (slaveLight) text.Append(", Slave " + offsetValue.ToString() + "%");
            if (actionRegulation != null) text.Append(", Regulation");
            if (actionPir != null) text.Append(", Pir");
            if (actionEffect != null) text.Append(", Effect");
            return text.ToString();
        }

        public void DebugOut()
        {
            Debug.Print(ToString());
        }

        #region structure
        /// <summary>
        /// Number of gears this list drives, own ones, those of mixes and those of linked lists.
        /// </summary>
        public int GearCount
        {
            get
            {
                List<AppOutput_BLGear> gears = new List<AppOutput_BLGear>();
                CollectGears(gears, true);
                return gears.Count;
            }
        }

        private void CollectGears(List<AppOutput_BLGear> parGears, bool parWithLinks)
        {
            for (int i = 0; i < Count; i++)
            {
                Element item = GetElement(i);
                if (item is AppOutput_BLGear gear)
                {
                    if (!parGears.Contains(gear)) parGears.Add(gear);
                }
                else if (item is AppOutput_BL mix && !(item is AppOutput_BLGroup))
                {
                    for (int j = 0; j < mix.Count; j++)
                    {
                        AppOutput_BLGear mixGear = mix.GetElement(j) as AppOutput_BLGear;
                        if (mixGear != null && !parGears.Contains(mixGear)) parGears.Add(mixGear);
                    }
                }
                else if (parWithLinks && item is AppLightControlList link)
                {
                    link.CollectGears(parGears, true);
                }
            }
        }

        public int PropActionClusterHelperCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < UserCount; i++)
                {
                    if (UserGetElement(i) is AppActionClusterHelper) count++;
                }
                return count;
            }
        }

        /// <summary>
        /// The actions served by this list, through its cluster helpers.
        /// </summary>
        private List<AppAction> GetActions()
        {
            List<AppAction> actions = new List<AppAction>();
            for (int i = 0; i < UserCount; i++)
            {
                AppActionClusterHelper clusterHelper = UserGetElement(i) as AppActionClusterHelper;
                if (clusterHelper == null) continue;
                for (int j = 0; j < clusterHelper.Count; j++)
                {
                    AppAction action = clusterHelper.GetElement(j) as AppAction;
                    if (action != null && !actions.Contains(action)) actions.Add(action);
                }
            }
            return actions;
        }

        /// <summary>
        /// Mixed lights switch the list to tunable white when they control colour temperature.
        /// </summary>
        public void ResolveForMixLight()
        {
            for (int i = 0; i < Count; i++)
            {
                if (GetElement(i) is AppOutput_MiredMix || GetElement(i) is AppOutput_BLGroupMiredMix)
                {
                    typeLightList = TypeLightList.BallastListTw;
                    return;
                }
            }
        }

        /// <summary>
        /// A broadcast gear addresses its whole port: other gears of that port leave the list.
        /// </summary>
        public void ResolveForBroadcasGear()
        {
            bool[] broadcastPort = new bool[AppBallastList.conMaxPortCount];
            for (int i = 0; i < Count; i++)
            {
                AppOutput_BLGear gear = GetElement(i) as AppOutput_BLGear;
                if (gear != null && gear.IsBroadcastGear && gear.broadcastPort.Wert < broadcastPort.Length)
                {
                    broadcastPort[gear.broadcastPort.Wert] = true;
                }
            }
            for (int i = Count - 1; i >= 0; i--)
            {
                AppOutput_BLGear gear = GetElement(i) as AppOutput_BLGear;
                if (gear != null && !gear.IsBroadcastGear && gear.Port < broadcastPort.Length && broadcastPort[gear.Port])
                {
                    Delete(gear);
                }
            }
        }

        /// <summary>
        /// True (crown function) when a gear of this list is driven by another list too.
        /// </summary>
        public bool ResolveForOverlappingGroups()
        {
            return GetOverlappingList() != null;
        }

        private AppLightControlList GetOverlappingList()
        {
            for (int i = 0; i < Count; i++)
            {
                AppOutput_BL output = GetElement(i) as AppOutput_BL;
                if (output == null) continue;
                for (int u = 0; u < output.UserCount; u++)
                {
                    AppLightControlList other = output.UserGetElement(u) as AppLightControlList;
                    if (other != null && other != this && !other.ContainsAny(this) && !ContainsAny(other))
                    {
                        return other;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gears with a light offset of their own move to a new slave list per offset, linked
        /// from this one.
        /// </summary>
        public void ResolveForOffsetGroups(AppLightControlListContainer parContainer)
        {
            List<AppLightControlList> offsetLists = new List<AppLightControlList>();
            for (int i = Count - 1; i >= 0; i--)
            {
                AppOutput_BLGear gear = GetElement(i) as AppOutput_BLGear;
                if (gear == null) continue;
                bool offsetGroup = false;
                double gearOffset = 0.0;
                bool gearDynamic = false;
                gear.GetOffsetProperties(ref offsetGroup, ref gearOffset, ref gearDynamic);
                if (!offsetGroup || gearOffset == 0.0 || (slaveLight && gearOffset == offsetValue && gearDynamic == offsetDynamic))
                {
                    continue;
                }
                AppLightControlList slave = offsetLists.Find(l => l.offsetValue == gearOffset && l.offsetDynamic == gearDynamic);
                if (slave == null)
                {
                    slave = parContainer.MakeNewLightControlList();
                    slave.slaveLight = true;
                    slave.offsetValue = gearOffset;
                    slave.offsetDynamic = gearDynamic;
                    slave.actionCase = actionCase;
                    offsetLists.Add(slave);
                    Add(slave, TypeMessageFilter.Nothing);
                }
                slave.Add(gear, TypeMessageFilter.Nothing);
                Delete(gear);
            }
        }

        public void UpdateTypeLightList()
        {
            if (typeLightList == TypeLightList.LeadingLevel)
            {
                return;
            }
            bool hasOutput = false;
            bool hasLink = false;
            for (int i = 0; i < Count; i++)
            {
                if (GetElement(i) is AppOutput) hasOutput = true;
                if (GetElement(i) is AppLightControlList) hasLink = true;
            }
            if (hasLink && !hasOutput)
            {
                typeLightList = TypeLightList.Link;
            }
            else if (typeLightList == TypeLightList.Link && hasOutput)
            {
                typeLightList = TypeLightList.BallastList;
            }
            if (typeLightList != TypeLightList.Link)
            {
                ResolveForMixLight();
            }
        }

        /// <summary>
        /// The gears of this list (own and those of its mixes) go into one new ballast list held
        /// by this list; a slave list gets the slave manager offset.
        /// </summary>
        public void CaptureGearsToBallastList(AppBallastListContainer parBallastListContainer)
        {
            List<AppOutput_BLGear> gears = new List<AppOutput_BLGear>();
            CollectGears(gears, false);
            if (gears.Count == 0)
            {
                return;
            }
            AppBallastList ballastList = parBallastListContainer.MakeNewBallastList();
            foreach (AppOutput_BLGear gear in gears)
            {
                ballastList.Add(gear);
            }
            if (slaveLight)
            {
                AppSlaveManager slaveManager = ballastList.GetSlaveManager(true);
                slaveManager.offsetValue = offsetValue;
                slaveManager.offsetDynamic = offsetDynamic;
            }
            Add(ballastList, TypeMessageFilter.Nothing);
        }

        /// <summary>
        /// Hands this list to every action it serves; stops at the first refusal.
        /// </summary>
        public bool UpdateAction(ErrorContainer parError)
        {
            foreach (AppAction action in GetActions())
            {
                if (!action.SetLightControlList(this, parError))
                {
                    return false;
                }
            }
            return true;
        }

        public bool CheckUsingExclusive(AppAction parAction)
        {
            foreach (AppAction action in GetActions())
            {
                if (action != parAction) return false;
            }
            return UserGetElementByXmlName("AppLightControlList") == null;
        }

        /// <summary>
        /// A regulation on a list whose gears are also driven by another list has no clear
        /// ballast relation.
        /// </summary>
        public bool CheckUnclearRegulationBallastRelation()
        {
            return actionRegulation != null && GetOverlappingList() != null;
        }

        public bool IsBallastListConnected(AppBallastList parBallastList)
        {
            return Contains(parBallastList);
        }

        public bool CheckIfUsed()
        {
            return PropActionClusterHelperCount > 0 || UserGetElementByXmlName("AppLightControlList") != null;
        }

        public void AddDeviceToMonitoringList(Element parElement)
        {
            monitoringList.Add(parElement);
        }
        #endregion

        #region scenes
        public void SceneSetUse(string parTitel, bool parChangeable)
        {
            for (int i = 0; i < Count; i++)
            {
                Element item = GetElement(i);
                if (item is AppOutput_BL output) output.SceneSetUse(parTitel, parChangeable);
                else if (item is AppLightControlList link) link.SceneSetUse(parTitel, parChangeable);
            }
        }

        /// <summary>
        /// The scene number of the title, 255 when none is resolved.
        /// </summary>
        public byte GetSceneNumber(string parTitel)
        {
            if (string.IsNullOrEmpty(parTitel)) return 255;
            for (int i = 0; i < Count; i++)
            {
                byte number = 255;
                Element item = GetElement(i);
                if (item is AppBallastList ballastList) number = ballastList.GetSceneNumber(parTitel);
                else if (item is AppOutput_BL output) number = output.GetSceneNumber(parTitel);
                else if (item is AppLightControlList link) number = link.GetSceneNumber(parTitel);
                if (number < 16) return number;
            }
            return 255;
        }

        public void ExtendedSceneClearSceneNumberUsed()
        {
            for (int i = 0; i < Count; i++)
            {
                AppBallastList ballastList = GetElement(i) as AppBallastList;
                if (ballastList != null) ballastList.ExtendedSceneClearSceneNumberUsed();
            }
        }

        private ElementContainer GetUsedSceneTitles()
        {
            ElementContainer titles = new ElementContainer();
            for (int i = 0; i < Count; i++)
            {
                AppOutput_BL output = GetElement(i) as AppOutput_BL;
                if (output != null) output.ExtendedSceneCollectSceneDeviceTitle(titles);
            }
            return titles;
        }

        public void ExtendedSceneCollectSceneDeviceTitle(AppHelperSceneTitelNumberContainer parContainer)
        {
            foreach (Element title in GetUsedSceneTitles())
            {
                parContainer.GetMakeItem(title as DeviceTitel);
            }
        }

        /// <summary>
        /// Gives each used scene title of this list a DALI scene number: the one the title already
        /// has in parContainer when that is free here, else the lowest number free in all ballast
        /// lists of this list. False (with an error) when all 16 are taken.
        /// </summary>
        public bool ExtendedSceneResolve(AppHelperSceneTitelNumberContainer parContainer, ErrorContainer parError)
        {
            List<AppBallastList> ballastLists = new List<AppBallastList>();
            for (int i = 0; i < Count; i++)
            {
                if (GetElement(i) is AppBallastList ballastList) ballastLists.Add(ballastList);
            }
            foreach (Element element in GetUsedSceneTitles())
            {
                DeviceTitel title = element as DeviceTitel;
                if (title == null) continue;
                AppHelperSceneTitelNumber item = parContainer?.GetMakeItem(title);
                int number = -1;
                if (item != null && item.sceneNumber >= 0 && IsSceneNumberFree(ballastLists, (byte)item.sceneNumber, title))
                {
                    number = item.sceneNumber;
                }
                for (byte n = 0; n < 16 && number < 0; n++)
                {
                    if (IsSceneNumberFree(ballastLists, n, title)) number = n;
                }
                if (number < 0)
                {
                    parError.AddError(Resource.GetString("IDS_E_NoSceneDefined"), "No free scene number for " + title.Titel.Text, this, null, null);
                    return false;
                }
                foreach (AppBallastList ballastList in ballastLists)
                {
                    ballastList.ExtendedSceneSetSceneNumberUsed((byte)number, title);
                }
                if (item != null && item.sceneNumber < 0) item.sceneNumber = number;
            }
            return true;
        }

        private static bool IsSceneNumberFree(List<AppBallastList> parBallastLists, byte parNumber, DeviceTitel parTitle)
        {
            bool differentNumber = false;
            foreach (AppBallastList ballastList in parBallastLists)
            {
                if (ballastList.ExtendedSceneCheckIfSceneNumberUsed(parNumber, parTitle, ref differentNumber)) return false;
            }
            return true;
        }
        #endregion

        #region generation
        public string GenerateGetArrayName()
        {
            return "$global_LCL_" + index.ToString();
        }

        /// <summary>
        /// The level variable of the list (its actual light level).
        /// </summary>
        public string GenerateGetLightListVariableArrayName()
        {
            return GenerateGetArrayName() + "_Level";
        }

        private string GenerateGetChangeEventListName()
        {
            return "ev_LCL_" + index.ToString() + "_Change";
        }

        /// <summary>
        /// Functions bound to the list, for the controller's cloud light-list table.
        /// </summary>
        public short GetFeatureBitMap()
        {
            short map = 0;
            if (actionRegulation != null) map |= 0x0001;
            if (actionPir != null) map |= 0x0002;
            if (actionEffect != null) map |= 0x0004;
            if (actionTwilight != null) map |= 0x0008;
            if (actionSunFollow != null) map |= 0x0010;
            if (enableFeatureLightVariable) map |= 0x0020;
            if (slaveLight) map |= 0x0040;
            if (typeLightList == TypeLightList.BallastListTw) map |= 0x0080;
            return map;
        }

        /// <summary>
        /// Array layout: [0] header, then one address per ballast list, one per linked list, the
        /// level variable, the slave offset (per mille) and the change event list when present.
        /// Header: ballast-list count in the low byte, link count in bits 8..11, 0x1000 slave,
        /// 0x2000 change event list, 0x4000 ignore on/off.
        /// </summary>
        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string name = GenerateGetArrayName();
            int pos = 1, countBallast = 0, countLink = 0;

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//LightControlList[" + index.ToString() + "] " + typeLightList.ToString());
            for (int i = 0; i < Count; i++)
            {
                AppBallastList ballastList = GetElement(i) as AppBallastList;
                if (ballastList != null)
                {
                    string link = ballastList.GenerateGetVariableName();
                    if (link == null)
                    {
                        error.AddError("Missing BallastList Name", this);
                        return false;
                    }
                    bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + name + "[" + pos.ToString() + "], " + link + "[0] )");
                    pos++;
                    countBallast++;
                }
            }
            for (int i = 0; i < Count; i++)
            {
                AppLightControlList linkList = GetElement(i) as AppLightControlList;
                if (linkList != null)
                {
                    bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + name + "[" + pos.ToString() + "], " + linkList.GenerateGetArrayName() + "[0] )");
                    pos++;
                    countLink++;
                }
            }
            if (countBallast == 0 && countLink == 0 && monitoringList.Count == 0)
            {
                error.AddWarning("Light control list without light output", this);
            }

            short header = (short)(countBallast | ((countLink & 0x0f) << 8));
            string levelName = GenerateGetLightListVariableArrayName();
            bralatixData.AddBralatixSourceLine(tab, levelName + " = 0");
            bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + name + "[" + pos.ToString() + "], " + levelName + " )");
            pos++;
            if (slaveLight)
            {
                int offset = (int)(offsetValue * 10.0);
                bralatixData.AddBralatixSourceLine(tab, name + "[" + pos.ToString() + "] = " + (offsetDynamic ? -offset : offset).ToString());
                pos++;
                header |= 0x1000;
            }
            if (monitoringList.Count > 0)
            {
                bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + name + "[" + pos.ToString() + "], " + GenerateGetChangeEventListName() + " )");
                pos++;
                header |= 0x2000;
            }
            if (ignoreOnOff)
            {
                header |= 0x4000;
            }
            bralatixData.AddBralatixSourceLine(tab, name + "[0] = 0x" + header.ToString("X4"));
            return true;
        }

        /// <summary>
        /// Restores the list at project start; a list of a case only while the case is active,
        /// and linked lists through the list holding them.
        /// </summary>
        public bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            if (UserGetElementByXmlName("AppLightControlList") != null)
            {
                return true;
            }
            byte ifCount = 0;
            if (actionCase != null && !actionCase.GenerateCaseCheckForIf(bralatixData, ref tab, ref ifCount, error))
            {
                return false;
            }
            bralatixData.AddBralatixSourceLine(tab, "LightControlListRestore( " + GenerateGetArrayName() + "[], 0 )");
            for (int i = 0; i < ifCount; i++)
            {
                tab -= 2;
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }
            return true;
        }

        /// <summary>
        /// In the multi-controller handler of a port: a level sent for this list's index by
        /// another controller is set on the list when it has gears on that port.
        /// </summary>
        public bool GenerateAddInitBralatix_MultiController(BralatixData bralatixData, ref byte tab, byte port, string parParameterArray, ErrorContainer error)
        {
            List<AppOutput_BLGear> gears = new List<AppOutput_BLGear>();
            CollectGears(gears, false);
            if (!gears.Exists(g => g.Port == port))
            {
                return true;
            }
            bralatixData.AddBralatixSourceLine(tab, "If( " + parParameterArray + "[1] == " + index.ToString() + " )");
            bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + GenerateGetArrayName() + "[], " + parParameterArray + "[2], 1 )");
            bralatixData.AddBralatixSourceLine(tab, "EndIf");
            return true;
        }

        /// <summary>
        /// The change event list, started by the controller when the list's light changes, sends
        /// the feedback of every monitoring input and output.
        /// </summary>
        public bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            if (monitoringList.Count == 0)
            {
                return true;
            }
            byte tab = 2;
            string levelChanged = GenerateGetArrayName() + "_LevelChange";
            string effectChanged = null;
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Change LightControlList[" + index.ToString() + "]");
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetChangeEventListName());
            bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + levelChanged + " )");
            foreach (Element element in monitoringList)
            {
                if (element is AppInput input)
                {
                    if (!input.GenerateFeedbackAddToLightControlList(this, bralatixData, tab, levelChanged, ref effectChanged, null, error)) return false;
                }
                else if (element is AppOutput output)
                {
                    if (!output.GenerateValueAddToLightControlList(this, bralatixData, tab, levelChanged, null, error)) return false;
                }
            }
            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Scene titles of all light control lists with the number each got, so one title keeps one
    /// number across lists where possible.
    /// </summary>
    public class AppHelperSceneTitelNumberContainer
    {
        private readonly List<AppHelperSceneTitelNumber> list = new List<AppHelperSceneTitelNumber>();

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// The entry of the title, made when missing; null for a null title.
        /// </summary>
        public AppHelperSceneTitelNumber GetMakeItem(DeviceTitel parTitle)
        {
            if (parTitle == null) return null;
            AppHelperSceneTitelNumber item = list.Find(i => i.sceneDeviceTitel == parTitle);
            if (item == null)
            {
                item = new AppHelperSceneTitelNumber(parTitle);
                list.Add(item);
            }
            return item;
        }
    }
}
