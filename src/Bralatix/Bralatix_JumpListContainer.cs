/*
 * Gathers jump lists keyed by port and short address, building them one jump at a time, and writes
 * them all as one jump list section. MakeReady finalises each list and then sorts the lists by
 * port and short address; the coupler container relies on that order to number the lists. Because
 * lists differ in length, the section header carries an element size of 0 and a length summed from
 * each list's GetSize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_JumpListContainer
    {
        public List<Bralatix_JumpList> container;

        public int Count { get { return this.container.Count; } }

        public Bralatix_JumpListContainer()
        {
            this.container = new List<Bralatix_JumpList>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        /// <summary>
        /// Returns null for an index at or past Count; a negative index reaches the List indexer,
        /// which throws.
        /// </summary>
        public Bralatix_JumpList GetJumpList(int index)
        {
            if (index < this.container.Count)
                return (this.container[index]);
            return null;
        }

        public bool AddJumpList(Bralatix_JumpList jumpList)
        {
            this.container.Add(jumpList);
            return (true);
        }

        public void AddJump(byte port, byte shortAddress, byte channel, ushort eventListId)
        {
            AddJump(port, shortAddress, channel, eventListId, false);
        }

        /// <summary>
        /// Appends to the existing list for this port and short address if there is one, otherwise
        /// creates a list with this flag; the flag of an existing list is not changed.
        /// </summary>
        public void AddJump(byte port, byte shortAddress, byte channel, ushort eventListId, bool parFlagIecDevice)
        {
            Bralatix_JumpList jumpList = null;        
            Bralatix_Jump jump = new Bralatix_Jump(channel, eventListId);

            // first of all seatch existing and use this
            foreach (Bralatix_JumpList list in this.container)
            {
                if ((list.port == port) && (list.shortAddress == shortAddress))
                {
                    list.AddJump(jump);
                    return;
                }
            }

            // no existing, create new
            jumpList = new Bralatix_JumpList(port, shortAddress, parFlagIecDevice);
            jumpList.AddJump(jump);
            this.container.Add(jumpList);
        }

        /// <summary>
        /// Lists are labelled by their position, the same number the couplers use after MakeReady
        /// has sorted them.
        /// </summary>
        public override string ToString()
        {
            int loop = 0;

            StringBuilder str = new StringBuilder();

            str.AppendLine("JumpList Container");
            foreach (Bralatix_JumpList jumpList in this.container)
            {
                str.Append(jumpList.ToString(loop));
                loop++;
            }
            str.AppendLine("<-");

            return str.ToString();
        }

        public void MakeReady()
        {
            foreach (Bralatix_JumpList jumpList in this.container)
            {
                jumpList.MakeReady();
            }

            // sort the jump lists
            this.container.Sort(CompareByIndex);
        }

        /// <summary>
        /// Orders by port first, then short address, the same order the coupler and ballast
        /// containers use.
        /// </summary>
        private static int CompareByIndex(Bralatix_JumpList x, Bralatix_JumpList y)
        {
            if (x.port < y.port)
            {
                return -1;
            }
            if (x.port == y.port)
            {
                if (x.shortAddress < y.shortAddress)
                {
                    return -1;
                }
                else if (x.shortAddress > y.shortAddress)
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }

            return 0;
        }

        public void WriteToMemoryStream(MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 len = 0;

            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // Sums the bytes each list will write; e.g. lists of 2 and 4 jumps give 5 + 9 = 14.
            foreach (Bralatix_JumpList jumpList in this.container)
            {
                len = len + jumpList.GetSize();
            }

            // JumpLists
            stream.WriteByte(Bralatix.BralatixConst.HeaderType_JumpList);
            Common.Binary.SetUInt32(buffer, 0, len);
            stream.Write(buffer, 0, 4);
            Common.Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);
            // The element size is written as 0 because each list's size depends on its jump count.
            Common.Binary.SetUInt16(buffer, 0, 0);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_JumpList jumpList in this.container)
            {
                jumpList.WriteToMemoryStream(stream);
            }

        }
    }
}
