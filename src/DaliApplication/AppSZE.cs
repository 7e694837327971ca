/*
 * Keeps a list of titled scenes whose numbers 0–15 are real slots, with 16 or more counting as
 * unassigned, and assigns scene numbers to resolve items. SceneListContainer matches titles
 * case-insensitively, and AutoSceneNumbering fills unassigned entries with the lowest free slots.
 * SceneResolve collects items through AddIteem. ResolveSceneNumber then gives port-mapped items a
 * slot 0–15 that is free on every port they use, and gives KNX-only items sequential numbers from
 * 16. It also reports the per-port slot counts to the statistic container, and GetSzeneNumber
 * returns -1 for any item not yet resolved.
 */
using Common;
using DaliCommunication;
using System;
using System.Collections.Generic;
using System.Text;

namespace DaliApplication
{
    public class SceneListContainer
    {
        public List<SceneListItem> data = new List<SceneListItem>();

        /// <summary>
        /// Always returns true, except when a valid number below 16 clashes with the different
        /// number already held by a matching title. An invalid number, or one of 16 or more, stores
        /// the title without a number through Add(titel), unless the title is already present.
        /// </summary>
        public bool CheckAdd(string titel, ValidByte sceneNumber)
        {
            if (sceneNumber.Valid && (sceneNumber.Wert < 16))
            {
                foreach (SceneListItem sze in data)
                {
                    if (String.Compare(sze.titel, titel, true) == 0)
                    {
                        if (sze.sceneNumber < 16)
                        {
                            if (sze.sceneNumber == sceneNumber.Wert)
                                return true;
                            else
                                return false;
                        }
                        // A matching title that has no number takes the given one; this step does
                        // not check whether another title already uses the slot.
                        sze.sceneNumber = sceneNumber.Wert;
                        return true;
                    }
                }
                data.Add(new SceneListItem(titel, sceneNumber.Wert));
                return true;
            }
            Add(titel);
            return true;

        }
        /// <summary>
        /// Both Add overloads refuse a title that already exists under any letter case and return
        /// false.
        /// </summary>
        public bool Add(string titel, byte sceneNumber)
        {
            if (!Exist(titel))
            {
                data.Add(new SceneListItem(titel, sceneNumber));
                return true;
            }
            return false;
        }
        public bool Add(string titel)
        {
            if (!Exist(titel))
            {
                data.Add(new SceneListItem(titel));
                return true;
            }
            return false;
        }
        public bool Exist(string titel)
        {
            foreach(SceneListItem sle in data)
            {
                if (String.Compare(sle.titel, titel, true) == 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 0xff means the title was not found, so callers cannot tell it apart from an entry that
        /// is stored with 0xff.
        /// </summary>
        public byte GetSceneNumber(string titel)
        {
            foreach (SceneListItem sle in data)
            {
                if (String.Compare(sle.titel, titel, true) == 0)
                    return sle.sceneNumber;
            }
            return 0xff;
        }

        /// <summary>
        /// Returns false as soon as all 16 slots are taken; entries numbered before that keep their
        /// new numbers. Example: with entries at 0 and 1, two unassigned entries receive 2 and then
        /// 3.
        /// </summary>
        public bool AutoSceneNumbering()
        {
            foreach (SceneListItem sle in data)
            {
                if (sle.sceneNumber >= 16)
                {
                    byte number = GetNextFreeNumber();
                    if (number >= 16)
                        return false;
                    sle.sceneNumber = number;
                }
                
            }
            return true;
        }

        /// <summary>
        /// Scans slots upward and returns the lowest slot no entry holds, or 0xff when 0–15 are all
        /// in use.
        /// </summary>
        private byte GetNextFreeNumber()
        {
            for (byte number = 0; number < 16; number++)
            {
                bool used = false;
                foreach (SceneListItem sle in data)
                {
                    if (sle.sceneNumber == number)
                    {
                        used = true;
                        break;
                    }
                }
                if (!used)
                    return number;
            }
            return 0xff;
        }
    }

    public class SceneResolveItem
    {
        public DeviceTitel deviceTitel;
        public byte portBitMap;
        public bool knx;
        /// <summary>
        /// Stays -1 until ResolveSceneNumber assigns a number, and also stays -1 for items with no
        /// ports and no KNX flag.
        /// </summary>
        public int sceneNumber = -1;

        public SceneResolveItem(DeviceTitel parDeviceTitel, byte parPortBitMap, bool parKnx)
        {
            deviceTitel = parDeviceTitel;
            portBitMap = parPortBitMap;
            knx = parKnx;
        }
        public void AddPortBitMap(byte parPortBitMap)
        {
            // Merges ports with OR, so ports already set are never cleared.
            portBitMap |= parPortBitMap;
        }
        public void SetKnx()
        {
            knx = true;
        }
        /// <summary>
        /// Builds text of the form title or "?", the port map as 4 bits, an optional KNX marker and
        /// the scene number in parentheses.
        /// </summary>
        public void DebugOut()
        {
            StringBuilder sb = new StringBuilder();
            if (deviceTitel != null)
                sb.Append(deviceTitel.Titel.Text);
            else
                sb.Append("?");
            sb.Append(": ");
            sb.Append(Binary.BitMapToString(portBitMap,4));
            if (knx)
                sb.Append(" KNX");
            sb.Append("  (");
            sb.Append(sceneNumber);
            sb.Append(")");
        }
    }

    public class SceneResolve
    {
        private List<SceneResolveItem> data = new List<SceneResolveItem>();

        public void AddIteem(SceneResolveItem parItem)
        {
            data.Add(parItem);
        }

        public bool ResolveSceneNumber(Common.ErrorContainer parError, AppStatisticContainer parStatisticContainer)
        {
            bool retValue = true;
            byte knxNumber = 16;
            const int sceneMax = 16;
            // gearScene[port, slot] records which of the 16 slots each of the four ports has
            // already used.
            bool[,] gearScene = new bool[4, sceneMax];


            // Items are handled in insertion order, so items added earlier get the lower slots.
            // Example: 0b0011 takes slot 0 on ports 0 and 1, then 0b0100 also takes slot 0 because
            // port 2 is free, and 0b0001 takes slot 1.
            foreach (SceneResolveItem sre in data)
            {
                if (sre.portBitMap != 0)
                {
                    bool found = false;
                    for (int i = 0; i < sceneMax; i++)
                    {
                        bool OK = true;
                        for (int port = 0; port < 4; port++)
                        {
                            if (((sre.portBitMap & (1 << port)) != 0) && (gearScene[port, i]))
                            {
                                OK = false; break;
                            }
                        }
                        if (OK)
                        {
                            found = true;
                            for (int port = 0; port < 4; port++)
                            {
                                if ((sre.portBitMap & (1 << port)) != 0)
                                    gearScene[port, i] = true;
                            }
                            sre.sceneNumber = i;
                            break;
                        }
                    }
                    if (!found)
                    {
                        parError.AddError("Maximal number of Gear scenes reach", null);
                        retValue = false;
                        // Stops the whole loop, so the remaining items keep -1, but the statistics
                        // below are still reported.
                        break;
                    }
                    continue;
                }
                else
                {
                    if (sre.knx)
                    {
                        // KNX-only items are numbered 16 up to 249, so they never collide with the
                        // gear slots 0–15.
                        if (knxNumber < 250)
                            sre.sceneNumber = knxNumber++;
                        else
                        {
                            parError.AddError("Maximal number of KNX scenes reach", null);
                            retValue = false;
                            break;
                        }
                            continue;
                    }

                }

            }

            // Counts the occupied slots per port; the count is at most 16, so a byte holds it.
            byte[] usedNumbers = new byte[4];

            for (int i = 0; i < sceneMax; i++)
            {
                for (int port = 0; port < 4; port++)
                {
                    if (gearScene[port, i])
                        usedNumbers[port]++;
                }
            }
            parStatisticContainer.SetSceneSize(usedNumbers[0], usedNumbers[1], usedNumbers[2], usedNumbers[3]);
            return retValue;
        }

        public int GetSzeneNumber(DeviceTitel parDeviceTitel)
        {
            foreach (SceneResolveItem sre in data)
            {
                // Returns the number of the first item whose deviceTitel equals the argument, or
                // -1 if no item matches.
                if (sre.deviceTitel == parDeviceTitel)
                    return sre.sceneNumber;
            }
            return -1;
        }

        public void DebugOut()
        {
            foreach (SceneResolveItem sre in data)
            {
                sre.DebugOut();
            }
        }
    }


}
