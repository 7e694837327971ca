/*
 * Keeps six lists of pairs, each linking a source object (group, unit, scene in room or room) to
 * the application-side object created for it, so later steps can find the counterpart. Every Add
 * method appends without checking for duplicates. Every Get method scans its list in insertion
 * order and returns the first pair whose key compares equal with ==, or null when none does. The
 * pairs must therefore be added before the lookups that need them. Conditions can also be found by
 * master room and bit mask instead of by room.
 */
using System;
using System.Collections.Generic;
using Professional;
using ViewBoxes;

namespace DaliApplication
{
    public class JalvonoCaptureHelper
    {
        /// <summary>
        /// The lists are independent, so the same Unit can be a key in both the gear list and the
        /// input list without conflict.
        /// </summary>
        List<GroupHelper> listGroupHelper = new List<GroupHelper>();
        List<GearHelper> listGearHelper = new List<GearHelper>();
        List<SceneHelper> listSceneHelper = new List<SceneHelper>();
        List<InputHelper> listInputHelper = new List<InputHelper>();
        List<ZoneHelper> listZoneHelper = new List<ZoneHelper>();
        List<ConditionHelper> listConditionHelper = new List<ConditionHelper>();

        class GroupHelper
        {
            public Group wGroup;
            public AppOutput_BLGroup appGroup;

            public GroupHelper(Group parWGroup, AppOutput_BLGroup parAppGroup)
            {
                wGroup = parWGroup;
                appGroup = parAppGroup;
            }
        }
        public void AddGroup(Group parWGroup, AppOutput_BLGroup parAppGroup)
        {
            listGroupHelper.Add(new GroupHelper(parWGroup, parAppGroup));
        }

        /// <summary>
        /// Linear search. If a group was added twice, the pairing added first is always the one
        /// returned.
        /// </summary>
        public AppOutput_BLGroup GetGroup(Group parWGroup)
        {
            foreach (GroupHelper groupHelper in listGroupHelper)
            {
                if (groupHelper.wGroup == parWGroup)
                {
                    return groupHelper.appGroup;
                }
            }
            return null;
        }

        class GearHelper
        {
            public Unit wGear;
            public AppOutput_BLGear appGear;

            public GearHelper(Unit parWGear, AppOutput_BLGear parAppGear)
            {
                wGear = parWGear;
                appGear = parAppGear;
            }
        }
        public void AddGear(Unit parWGear, AppOutput_BLGear parAppGear)
        {
            listGearHelper.Add(new GearHelper(parWGear, parAppGear));
        }

        /// <summary>
        /// Returns null when no gear was registered for this unit, including when the unit was only
        /// added as an input.
        /// </summary>
        public AppOutput_BLGear GetGear(Unit parWGear)
        {
            foreach (GearHelper gearHelper in listGearHelper)
            {
                if (gearHelper.wGear == parWGear)
                {
                    return gearHelper.appGear;
                }
            }
            return null;
        }

        class SceneHelper
        {
            public SceneInRoom wScene;
            public AppScene appScene;

            public SceneHelper(SceneInRoom parWScene, AppScene parAppScene)
            {
                wScene = parWScene;
                appScene = parAppScene;
            }
        }
        public void AddScene(SceneInRoom parWScene, AppScene parAppScene)
        {
            listSceneHelper.Add(new SceneHelper(parWScene, parAppScene));
        }

        /// <summary>
        /// Keys are compared with ==, so an equal-looking SceneInRoom that is a different instance
        /// is found only if that type's == says so.
        /// </summary>
        public AppScene GetScene(SceneInRoom parWScene)
        {
            foreach (SceneHelper sceneHelper in listSceneHelper)
            {
                if (sceneHelper.wScene == parWScene)
                {
                    return sceneHelper.appScene;
                }
            }
            return null;
        }

        class InputHelper
        {
            public Unit wUnit;
            public AppInput appInput;

            public InputHelper(Unit parWUnit, AppInput parAppInput)
            {
                wUnit = parWUnit;
                appInput = parAppInput;
            }
        }
        public void AddInput(Unit parWUnit, AppInput parAppInput)
        {
            listInputHelper.Add(new InputHelper(parWUnit, parAppInput));
        }

        public AppInput GetInput(Unit parWUnit)
        {
            foreach (InputHelper inputHelper in listInputHelper)
            {
                if (inputHelper.wUnit == parWUnit)
                {
                    return inputHelper.appInput;
                }
            }
            return null;
        }

        class ZoneHelper
        {
            /// <summary>
            /// Rooms are keys here and in the condition list, so one room can map to both a region
            /// and a condition.
            /// </summary>
            public Room wRoom;
            public ViewBoxRegion viewBoxRegion;

            public ZoneHelper(Room parWRoom, ViewBoxRegion parViewBoxRegion)
            {
                wRoom = parWRoom;
                viewBoxRegion = parViewBoxRegion;
            }
        }
        public void AddZone(Room parWRoom, ViewBoxRegion parViewBoxRegion)
        {
            listZoneHelper.Add(new ZoneHelper(parWRoom, parViewBoxRegion));
        }

        public ViewBoxRegion GetZone(Room parWRoom)
        {
            foreach (ZoneHelper zoneHelper in listZoneHelper)
            {
                if (zoneHelper.wRoom == parWRoom)
                {
                    return zoneHelper.viewBoxRegion;
                }
            }
            return null;
        }

        class ConditionHelper
        {
            public Room wRoom;
            public AppAction_Case actionCase;
            /// <summary>
            /// masterRoom and bitMask form a second key for GetConditionByBitMask and are set only
            /// by the four-argument constructor.
            /// </summary>
            public Room masterRoom;
            public Int32 bitMask;

            /// <summary>
            /// Leaves masterRoom null and bitMask 0.
            /// </summary>
            public ConditionHelper(Room parWRoom, AppAction_Case parActionCase)
            {
                wRoom = parWRoom;
                actionCase = parActionCase;
            }

            public ConditionHelper(Room parWRoom, AppAction_Case parActionCase, Room parMasterRoom, Int32 parBitMask)
            {
                wRoom = parWRoom;
                actionCase = parActionCase;
                masterRoom = parMasterRoom;
                bitMask = parBitMask;
            }
        }

        public void AddCondition(Room parWRoom, AppAction_Case parActionCase)
        {
            listConditionHelper.Add(new ConditionHelper(parWRoom, parActionCase));
        }

        public void AddCondition(Room parWRoom, AppAction_Case parActionCase, Room parMasterRoom, Int32 parBitMask)
        {
            listConditionHelper.Add(new ConditionHelper(parWRoom, parActionCase, parMasterRoom, parBitMask));
        }

        /// <summary>
        /// Matches on wRoom for entries added by either overload and returns the first one added
        /// for that room.
        /// </summary>
        public AppAction_Case GetCondition(Room parWRoom)
        {
            foreach (ConditionHelper conditionHelper in listConditionHelper)
            {
                if (conditionHelper.wRoom == parWRoom)
                {
                    return conditionHelper.actionCase;
                }
            }
            return null;
        }

        /// <summary>
        /// Both parts must match. Entries from the two-argument overload carry null and 0, so a
        /// call with a null master room and mask 0 can return them. Example: after AddCondition(r,
        /// a, m, 4), a call with (m, 4) returns a, but (m, 2) returns null.
        /// </summary>
        public AppAction_Case GetConditionByBitMask(Room parMasterRoom, Int32 parBitMask)
        {
            foreach (ConditionHelper conditionHelper in listConditionHelper)
            {
                if (conditionHelper.masterRoom == parMasterRoom && conditionHelper.bitMask == parBitMask)
                {
                    return conditionHelper.actionCase;
                }
            }
            return null;
        }
    }
}
