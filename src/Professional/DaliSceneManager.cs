/*
 * Packs scenes, each identified by a scene id plus one ballast bitmask per port, into slots whose
 * members share no bits on any port, then gives the slots consecutive DALI scene numbers.
 * DaliSceneManager.AddScene puts each scene into the first UsedScene that already holds it or can
 * take it without overlap, and appends a new UsedScene otherwise. Each UsedScene keeps its members
 * as UsedSceneSingle entries and ORs every member mask into a per-port total, which drives the
 * overlap test. Calculate later walks the slots in list order to report port usage and assign
 * numbers, and GetScene finds a scene's slot again by exact match.
 */
using Common;
using System;
using System.Collections.Generic;

namespace Professional
{
    /// <summary>
    /// One member scene of a slot: the scene id and the ballast bits it uses, one ulong per port,
    /// indexed by port number.
    /// </summary>
    public class UsedSceneSingle
    {
        public string UsedBySceneId
        {
            get
            {
                return usedBySceneId;
            }
            set
            {
                usedBySceneId = value;
            }
        }

        public List<ulong> UsedBallastsMaskList
        {
            get
            {
                return usedBallastsMaskList;
            }
        }

        private string usedBySceneId = string.Empty;

        private List<ulong> usedBallastsMaskList = new List<ulong>();


        public UsedSceneSingle()
        {
            // The list gets exactly Port_Amount entries, so every port index used by the OR loops
            // in UsedScene is valid from the start.
            for (int i = 0; i < Const.Port_Amount; i++)
            {
                // In each scene reset, each port cant be used.
                usedBallastsMaskList.Add(0);
            }
        }
    }

    /// <summary>
    /// A group of scenes that can share one DALI scene number because no two members set the same
    /// bit on the same port.
    /// </summary>
    public class UsedScene
    {
        public List<UsedSceneSingle> SceneList
        {
            get
            {
                return sceneList;
            }
        }

        /// <summary>
        /// Per-port OR of every member mask; CanInsertNewScene tests new scenes against it and
        /// Calculate uses it to find the ports a slot touches.
        /// </summary>
        public List<ulong> TotalUsedBallastsMaskList
        {
            get
            {
                return totalUsedBallastsMaskList;
            }
        }
   
        public bool saveScene = false;

        //Flexcon
        private List<UsedSceneSingle> sceneList = new List<UsedSceneSingle>();
        //Used as the BitMask in Dali and sceneList
        private List<ulong> totalUsedBallastsMaskList = new List<ulong>();

        /// <summary>
        /// -1 means no DALI scene number is assigned; Calculate sets it and Clear resets it.
        /// </summary>
        public int daliSceneNumber = -1;

        public UsedScene()
        {
            for(int i = 0; i < Const.Port_Amount; i++)
            {
                // In each scene reset, each port cant be used.
                totalUsedBallastsMaskList.Add(0);
            }
        }

        //Flexcon
        public int ContainsScene(Usedballasts parUsedBallasts, string parSceneId)
        {
            // Returns the index of the first member whose id equals parSceneId and whose mask
            // equals parUsedBallasts on every port, or -1. A member with the right id but a
            // different mask on any port is rejected and the search goes on, so one id can appear
            // with several masks.
            int index = -1;
            int j;
            int i = -1;

            for (i = 0; i < sceneList.Count; i++)
            {
                if (sceneList[i].UsedBySceneId == parSceneId)
                {
                    index = i;

                    for (j = 0; j < Const.Port_Amount; j++)
                    {
                        if (sceneList[i].UsedBallastsMaskList[j] != parUsedBallasts.GetUsedBallastsMask(j))
                        {
                            index = -1;
                            break;
                        }
                    }
                    if (index != -1)
                        break;
                }
            }

            return index;
        }

        //Flexcon
        public bool CanInsertNewScene(Usedballasts parUsedBallasts, string parSceneId)
        {
            int i;
            bool result = true;

            // A scene already present counts as insertable, which lets AddScene pick the slot that
            // holds it. Otherwise each port with nonzero bits is ANDed with the total: total
            // 0b0101 and new 0b0010 give 0, so the scene fits; new 0b0100 gives 0b0100, so it is
            // refused.
            if (ContainsScene(parUsedBallasts, parSceneId) == -1)
            {
                for (i = 0; i < Const.Port_Amount; i++)
                {
                    if (parUsedBallasts.GetUsedBallastsMask(i) != 0)
                    {
                        if ((TotalUsedBallastsMaskList[i] & parUsedBallasts.GetUsedBallastsMask(i)) != 0)
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        //Flexcon
        public void AddBallasts(Usedballasts parUsedBallasts, string parSceneId)
        {
            int i;

            // An exact duplicate changes nothing. The OR below merges bits without testing
            // overlap, so callers rely on CanInsertNewScene having approved the slot first.
            if (ContainsScene(parUsedBallasts, parSceneId) == -1)
            {
                UsedSceneSingle usedBallastsScene = new UsedSceneSingle();
                usedBallastsScene.UsedBySceneId = parSceneId;
                sceneList.Add(usedBallastsScene);
                for (i = 0; i < Const.Port_Amount; i++)
                {
                    usedBallastsScene.UsedBallastsMaskList[i] |= parUsedBallasts.GetUsedBallastsMask(i);
                    TotalUsedBallastsMaskList[i] |= parUsedBallasts.GetUsedBallastsMask(i);
                }
            }
        }

        //Flexcon
        public void Clear()
        {
            // Masks are zeroed in place, so the total list keeps its Port_Amount entries for later
            // ORs.
            for (int i = 0; i < Const.Port_Amount; i++)
            {
                TotalUsedBallastsMaskList[i] = 0;
            }
            sceneList.Clear();
            daliSceneNumber = -1;
            saveScene = false;
        }
    }

    //Represents a single PC scene.
    public class DaliSceneManager
    {
        // List of used Flexcon scenes in one PC scene
        public List<UsedScene> usedBallastsSceneList = new List<UsedScene>();

        /// <summary>
        /// For each port with any bits, a slot adds one Scene value to that port's resource entry,
        /// whether or not the slot gets a number. Numbers count up from Scene_Min in list order;
        /// once Scene_Max is used, later slots keep their current daliSceneNumber, which is -1 for
        /// a slot never numbered before.
        /// </summary>
        public void Calculate(Configuration parConfig)
        {
            int i;
            int daliUsedSceneNumber = Const.Scene_Min;

            foreach (UsedScene usedBallastsScene in usedBallastsSceneList)
            {
                for (i = 0; i < Const.Port_Amount; i++)
                {
                    if (usedBallastsScene.TotalUsedBallastsMaskList[i] != 0)
                    {
                        //Call to value state
                        parConfig.DaliRes.lstRes[i].AddValue(1, DaliResourceState.ValueType.Scene);
                    }
                }

                //Connects used Flexcon and Dali scenes, if there are enough Dali scenes for them
                if (daliUsedSceneNumber <= Const.Scene_Max)
                {
                    usedBallastsScene.daliSceneNumber = daliUsedSceneNumber;
                    daliUsedSceneNumber++;
                }
            }
        }

        public void Clear()
        {
            usedBallastsSceneList.Clear();
        }

        public UsedScene AddScene(Usedballasts parUsedBallasts, string parSceneId)
        {
            UsedScene usedBallastsScene = null;


            // First fit in list order: the first slot that holds the scene or has no overlapping
            // bits is chosen, so earlier slots fill before new ones are made.
            foreach (UsedScene current in usedBallastsSceneList)
            {
                if (current.CanInsertNewScene(parUsedBallasts, parSceneId))
                {
                    usedBallastsScene = current;
                    //Found already existing UsedScene for the new ballasts, no need to continue
                    break;
                }
            }

            //No existing UsedScene for all the ballasts found, create a new one
            if (usedBallastsScene == null)
            {
                usedBallastsScene = new UsedScene();
                usedBallastsSceneList.Add(usedBallastsScene);
            }

            if (usedBallastsScene != null)
            {
                // Has no effect when the chosen slot already contains the scene.
                usedBallastsScene.AddBallasts(parUsedBallasts, parSceneId);
            }

            return usedBallastsScene;
        }

        public UsedScene GetScene(Usedballasts parUsedBallasts, string parSceneId)
        {
            UsedScene result = null;

            try
            {
                // Only a match on the id and on every port mask counts; an exception during the
                // search is swallowed and null is returned.
                foreach (UsedScene current in usedBallastsSceneList)
                {
                    if (current.ContainsScene(parUsedBallasts, parSceneId) != -1)
                    {
                        result = current;
                        break;
                    }
                }
            }
            catch { }

            return result;
        }
    }
}
