/*
 * Represents an output node in a tree of elements whose children can be nested outputs, actions,
 * groups, gears and scenes. Most methods walk that tree recursively, using a shared depth counter
 * passed by ref that stops at 10 levels. They build action bit maps, propagate a slave-light flag
 * and collect control gear into containers owned by the caller. The scene methods manage AppScene
 * children through a "used" flag and a shared SceneListContainer. SceneSetUse must mark scenes as
 * used before SceneCatchSceneTitel, SetSceneNumber or ExtendedSceneCollectSceneDeviceTitle take
 * them into account.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Common;
using DaliCommunication;
using DaliControlGear;
using Bralatix;


namespace DaliApplication
{
    public class AppOutput_BL : AppOutput
    {
        public ValidString luminaireTitle;

        /// <summary>
        /// Set by ActionGenerateSlaveLightUpdate. It is reset only by ClearActionUserMap, and only
        /// when actionUserMap already exists.
        /// </summary>
        public bool generateSlaveLight;
        public ValidBool slaveLight;

        public const double conMinColourTemp = 1000;
        public const double conMaxColourTemp = 30000;

        #region Properties
        /// <summary>
        /// Counts only the direct children that are AppOutput_BLGear; gears inside nested outputs
        /// or groups are not counted. For example, three children of which two are gears gives 2.
        /// </summary>
        [Browsable(false)]
        public int OutputCount
        {
            get
            {
                int result = 0;
                for (int i = 0; i < Count; i++)
                {
                    if (GetElement(i) is AppOutput_BLGear)
                    {
                        result++;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The base returns null, so callers must handle a missing minimum level unless a subclass
        /// overrides this.
        /// </summary>
        public virtual ValidDouble LevelMin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// -1 means "not set"; CalculateColourTemperatureLimits treats any negative value as
        /// absent.
        /// </summary>
        public virtual double ParGroupWarmTemperature
        {
            get
            {
                return -1;
            }
        }

        public virtual double ParGroupCouldTemperature
        {
            get
            {
                return -1;
            }
        }
        #endregion


        #region Methode virtual
        /// <summary>
        /// Children with either of the two XmlNames are gathered before base.Destroy runs. Once
        /// this output is destroyed, each of them gets a "toString" change message so it can
        /// refresh its text. The container is created only when a match is found, so no messages
        /// are sent when nothing matches.
        /// </summary>
        public override void Destroy(bool blockToStringMessage, Common.Element sourceContainer)
        {
            ElementContainer container = null;

            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                if(element != null)
                {
                    if(element.XmlName == "AppOutput_UdpSenderLightLevel" || element.XmlName == "AppOutput_KnxLightMonitor")
                    {
                        if(container == null)
                        {
                            container = new ElementContainer();
                        }
                        container.Add(element);
                    }
                }
            }

            base.Destroy(blockToStringMessage, sourceContainer);

            if(container != null)
            {
                for(int i = 0; i < container.Count; i++)
                {
                    container[i].SendChangeMessage("toString");
                }
            }
        }


        /// <summary>
        /// Forwards the item to every child output and ORs the results, so the method returns true
        /// if any child handled it. Later children are still visited after a success. Because
        /// valueString and parError are passed by ref, a change made by one child is seen by the
        /// next. With no output children the result is false.
        /// </summary>
        public virtual bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError, bool parFlagIndirectCall)
        {
            // Meldung verarbeitet
            bool result = false;

            for (int i = 0; i < Count; i++)
            {
                AppOutput_BL appOutput = GetElement(i) as AppOutput_BL;
                if(appOutput != null)
                {
                    result |= appOutput.SetDataItem(name, discriptor, ref valueString, ref parError, parFlagIndirectCall);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a bit map of action connection indices from the user list, merging in the maps of
        /// nested outputs recursively. The depth guard returns before incrementing, so the counter
        /// stays balanced.
        /// </summary>
        public override void UpdateActionConnectionMap(ref int callCount)
        {
            if (callCount > 10)
            {
                return;
            }
            callCount++;
            if (actionConnectionMap == null)
            {
                actionConnectionMap = new BitMap();
            }

            // The map is rebuilt only while it has no bits set, so an existing map works as a
            // cache until something clears it.
            if (!actionConnectionMap.IfAnyBitSet())
            {
                foreach (UserItem item in user)
                {
                    AppAction action = item.user as AppAction;
                    if (action != null)
                    {
                        // Negative connection indices are skipped instead of being set as bits.
                        if (action.connectionUserIndex >= 0)
                        {
                            actionConnectionMap.SetBit(action.connectionUserIndex);
                        }
                    }
                    else
                    {
                        AppOutput_BL output = item.user as AppOutput_BL;
                        if (output != null)
                        {
                            output.UpdateActionConnectionMap(ref callCount);
                            actionConnectionMap.Add(output.actionConnectionMap);
                        }
                    }
                }
            }
            // Restoring the depth lets each sibling branch start with the same remaining budget.
            callCount--;
        }

        public override void ClearActionUserMap()
        {
            if (actionUserMap != null)
            {
                actionUserMap.Clear();
                generateSlaveLight = false;
            }
        }

        /// <summary>
        /// Unlike the connection map, this has no emptiness check, so bits keep accumulating across
        /// calls until ClearActionUserMap empties the map.
        /// </summary>
        public override void UpdateActionUserMap(ref int callCout)
        {
            if (callCout > 10)
            {
                return;
            }
            callCout++;
            if (actionUserMap == null)
            {
                actionUserMap = new BitMap();
            }

            foreach (UserItem item in user)
            {
                AppAction action = item.user as AppAction;

                if (action != null)
                {
                    int userIndex = action.GetOutputUserIndex();
                    if (userIndex >= 0)
                    {
                        actionUserMap.SetBit(userIndex);
                    }
                }
                else
                {
                    AppOutput_BL output = item.user as AppOutput_BL;

                    if (output != null)
                    {
                        output.UpdateActionUserMap(ref callCout);
                        actionUserMap.Add(output.actionUserMap);
                    }
                }
            }
            callCout--;
        }

        /// <summary>
        /// Sets the flag when this output's own slaveLight is valid and true. Otherwise it recurses
        /// into nested outputs in the user list until one of them reports the flag. For example, if
        /// this output's slaveLight is invalid and the first nested output has it set, the flag
        /// becomes true and the remaining items are skipped. The flag is never reset here, and
        /// slaveLight must not be null.
        /// </summary>
        public void ActionGenerateSlaveLightUpdate(ref int callCout, int stateId)
        {
            const bool conTrue = true;

            if (callCout > 10)
            {
                return;
            }
            callCout++;

            if ((slaveLight.Valid) && (slaveLight.Wert))
            {
                generateSlaveLight = true;
            }

            foreach (UserItem item in user)
            {
                // Once the flag is true, the remaining items are not visited.
                if(!generateSlaveLight)
                {
                    AppOutput_BL output = item.user as AppOutput_BL;

                    if (output != null)
                    {
                        output.ActionGenerateSlaveLightUpdate(ref callCout, stateId);
                        if (output.generateSlaveLight)
                        {
                            generateSlaveLight |= conTrue;
                        }
                    }
                }
            }
            callCout--;
        }

        /// <summary>
        /// The base adds nothing and reports false; subclasses that support scenes override this.
        /// </summary>
        public virtual bool AddScene(string sceneTitel, string ballastTitel, double lightValue, int callIndex)
        {
            return false;
        }


        /// <summary>
        /// Delegates to nested outputs and actions, passing the same gear container and broadcast
        /// array down. All results therefore accumulate in the caller's objects. Other element
        /// types are ignored.
        /// </summary>
        public virtual void CollectControlGear(ref int callCout, ControlGearContainer collectGearContainer, bool[] broadcastPortArray, bool parNoOffsetDevice)
        {
            if (callCout > 10)
            {
                return;
            }
            callCout++;

            if (this.Count > 0)
            {
                foreach (Element item in container)
                {
                    AppOutput_BL appOutput = item as AppOutput_BL;
                    if (appOutput != null)
                    {
                        appOutput.CollectControlGear(ref callCout, collectGearContainer, broadcastPortArray, parNoOffsetDevice);
                    }
                    else
                    {
                        AppAction appAction = item as AppAction;
                        if (appAction != null)
                        {
                            appAction.CollectControlGear(ref callCout, collectGearContainer, broadcastPortArray, parNoOffsetDevice);
                        }
                    }
                }
            }
            callCout--;
        }


        /// <summary>
        /// Resets every scene child to unused, not changeable and with no number, ready for a fresh
        /// SceneSetUse pass.
        /// </summary>
        public void SceneClear()
        {
            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppScene scene = item as AppScene;
                    if(scene != null)
                    {
                        scene.used.ValidWert = false;
                        scene.changeable.ValidWert = false;
                        scene.sceneNumber.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first scene whose title matches, ignoring case. An unknown title changes
        /// nothing. The changeable flag can only be raised here, never lowered.
        /// </summary>
        public virtual void SceneSetUse(string titel, bool changeable)
        {
            AppScene sceneFind = null;

            if (container != null)
            {
                foreach (Element item in container)
                {
                    sceneFind = item as AppScene;
                    if (sceneFind != null)
                    {
                        if (string.Compare(sceneFind.Titel.Text, titel, true) == 0)
                        {
                            break;
                        }
                        // Without this reset, a non-matching scene seen last would be left in
                        // sceneFind and wrongly marked as used.
                        sceneFind = null;
                    }
                }
            }

            if(sceneFind != null)
            {
                sceneFind.used.ValidWert = true;
                if (changeable)
                {
                    if (!sceneFind.changeable.Wert)
                    {
                        sceneFind.changeable.ValidWert = true;
                    }
                }
            }
        }

        /// <summary>
        /// Registers each used scene's title and number in the shared list. At the first title that
        /// already carries a different number, it records an error (if a container was given) and
        /// returns false. Entries added before the conflict stay in the list.
        /// </summary>
        public bool SceneCatchSceneTitel(SceneListContainer list, ErrorContainer error)
        {
            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppScene scene = item as AppScene;
                    if (scene != null)
                    {
                        if (scene.used.Wert)
                        {
                            if (!list.CheckAdd(scene.Titel.Text, scene.sceneNumber))
                            {
                                if (error != null)
                                {
                                    error.AddError("Different scene numbers for the same scene title", this);
                                }
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The base reports no gear bits.
        /// </summary>
        public virtual byte GetSceneGearBitMap()
        {
            return 0;
        }

        /// <summary>
        /// Copies the number from the shared list into each used scene whose title the list knows.
        /// Returns true if at least one scene received a number.
        /// </summary>
        public virtual bool SetSceneNumber(SceneListContainer list)
        {
            bool result = false;

            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppScene scene = item as AppScene;
                    if (scene != null)
                    {
                        if (scene.used.Wert)
                        {
                            if (list.Exist(scene.Titel.Text))
                            {
                                scene.sceneNumber.ValidWert = list.GetSceneNumber(scene.Titel.Text);
                                result = true;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 255 means "no scene"; only numbers 0 to 15, the DALI scene range, are returned. Only the
        /// first title match counts. For example, a match holding number 16 or an invalid number
        /// returns 255 without searching further.
        /// </summary>
        public virtual byte GetSceneNumber(string titel)
        {
            byte result = 255;

            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppScene scene = item as AppScene;
                    if (scene != null)
                    {
                        if (string.Compare(scene.Titel.Text, titel, true) == 0)
                        {
                            if(scene.sceneNumber.Valid && scene.sceneNumber.Wert < 16)
                            {
                                return scene.sceneNumber.Wert;
                            }
                            return 255;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The test is a valid number below 16; the scene's used flag is not checked.
        /// </summary>
        public bool ExistAnyUsedScene()
        {
            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppScene scene = item as AppScene;
                    if (scene != null)
                    {
                        if(scene.sceneNumber.Valid && scene.sceneNumber.Wert < 16)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the connected device title of every used scene to the caller's container.
        /// </summary>
        public void ExtendedSceneCollectSceneDeviceTitle(ElementContainer parSceneDeviceTitelContainer)
        {
            if (container != null)
            {
                foreach (Element item in container)
                {
                    AppScene scene = item as AppScene;
                    if (scene != null)
                    {
                        if(scene.used.Wert)
                        {
                            parSceneDeviceTitelContainer.Add(scene.ConnectDeviceTitel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Warm maps to the minimum and cold to the maximum; for example, 2700 and 6500 give min
        /// 2700, max 6500 and true. If warm is set but cold is negative, parMinColourTemp is
        /// already overwritten while false is returned. If warm is negative, neither value changes.
        /// </summary>
        public virtual bool CalculateColourTemperatureLimits(ref double parMinColourTemp, ref double parMaxColourTemp)
        {
            double temperature = this.ParGroupWarmTemperature;
            if(temperature >= 0)
            {
                parMinColourTemp = temperature;
                temperature = this.ParGroupCouldTemperature;
                if(temperature >= 0)
                {
                    parMaxColourTemp = temperature;
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Walks direct action children, then their groups, then the gears in each group; gears
        /// placed elsewhere in the tree are not reached. Each gear with a real control gear gets
        /// levelPowerOn set to 255 in the configuration. A change order is queued for it only when
        /// it is not a preselect port.
        /// </summary>
        public void HelperSetMixLightPowerOnConfigurationMask(BralatixData parBralatixData)
        {
            for(int i = 0; i < Count; i++)
            {
                AppAction action = GetElement(i) as AppAction;

                if(action != null)
                {
                    for (int j = 0; j < action.Count; j++)
                    {
                        AppOutput_BLGroup group = action.GetElement(j) as AppOutput_BLGroup;
                        if (group != null)
                        {
                            for (int m = 0; m < group.Count; m++)
                            {
                                AppOutput_BLGear gear = group.GetElement(m) as AppOutput_BLGear;
                                if (gear != null)
                                {
                                    ControlGear controlGear = gear.RealControlGear;
                                    if (controlGear != null)
                                    {
                                        if(!gear.IsPreselectPort)
                                        {
                                            string orderName = "levelPowerOn";
                                            ChangeItem orderChange = new ChangeItem(controlGear, orderName, 255);
                                            parBralatixData.changeItemContainer_Main.Add(orderChange);
                                        }


                                        // GetMakeGear is keyed by port and short address and may
                                        // return null, which is checked before the value is
                                        // written.
                                        ControlGearConfig102 configGear = parBralatixData.controlGearConfigContainer.GetMakeGear(controlGear.port.Wert, controlGear.shortAddress.Wert);
                                        if(configGear != null)
                                        {
                                            configGear.levelPowerOn.ValidWert = 255;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
