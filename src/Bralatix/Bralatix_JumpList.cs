/*
 * Holds the jumps of one device, identified by port and short address, and writes them as a count
 * byte followed by one 2-byte event list id per channel. MakeReady turns the jumps into a dense
 * table indexed by channel. GetSize reports the bytes WriteToMemoryStream will emit, for the
 * section length.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_JumpList
    {
        public List<Bralatix_Jump> container;
        public byte port;
        public byte shortAddress;
        /// <summary>
        /// Set only through the three-argument constructor; the two-argument one leaves it false.
        /// </summary>
        public bool flagIecDevice;

        public Bralatix_JumpList(byte port, byte shortAddress, bool parFlagIecDevice)
        {
            this.container = new List<Bralatix_Jump>();
            this.port = port;
            this.shortAddress = shortAddress;
            this.flagIecDevice = parFlagIecDevice;
        }

        public Bralatix_JumpList(byte port, byte shortAddress)
        {
            this.container = new List<Bralatix_Jump>();
            this.port = port;
            this.shortAddress = shortAddress;
        }

        public bool AddJump(Bralatix_Jump jump)
        {
            this.container.Add(jump);
            return (true);
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.AppendLine("  JumpList ");
            foreach (Bralatix.Bralatix_Jump jump in this.container)
            {
                str.AppendLine(jump.ToString());
            }
            str.AppendLine("  <-");

            return (str.ToString());
        }

        public string ToString(int index)
        {
            StringBuilder str = new StringBuilder();

            str.AppendLine("  JumpList " + index.ToString());
            foreach (Bralatix.Bralatix_Jump jump in this.container)
            {
                str.AppendLine(jump.ToString());
            }
            str.AppendLine("  <-");

            return (str.ToString());
        }

        /// <summary>
        /// Sorts by channel, then inserts a 0xFFFF placeholder wherever a channel number is
        /// skipped, so position equals channel; e.g. channels 0 and 3 become 0, 1, 2, 3 with 1 and
        /// 2 unassigned. The loop reads Count on each pass, so inserted entries are visited too.
        /// </summary>
        public void MakeReady()
        {
            int loop = 0;

            // sort the jumps by channel (must be done!)
            container.Sort(CompareByIndex);

            for (; loop < this.container.Count; loop++)
            {
                if (this.container[loop].channel > loop)
                {
                    // add invalid jump
                    Bralatix_Jump jump = new Bralatix_Jump((byte)loop, UInt16.MaxValue);
                    this.container.Insert(loop, jump); // new jump
                }
            }
        }

        private static int CompareByIndex(Bralatix_Jump x, Bralatix_Jump y)
        {
            if (x.channel < y.channel)
            {
                return -1;
            }
            else if (x.channel > y.channel)
            {
                return 1;
            }
            return 0;
        }

        public UInt32 GetSize()
        {
            // One count byte plus 2 bytes per jump; e.g. 4 jumps give 9 bytes.
            return (UInt32)((2 * this.container.Count) + 1);
        }

        public void WriteToMemoryStream(MemoryStream stream)
        {
            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // The jump count is stored in a single byte.
            stream.WriteByte((byte)this.container.Count);

            foreach (Bralatix_Jump jump in this.container)
            {
                jump.WriteToMemoryStream(stream);
            }

        }
    }
}
