/*
 * Holds one event list: its index, an ordered list of steps, a priority flag, and the offset of
 * its first step within the combined step section. The container assigns that offset through
 * UpdateFirstStepIndex before writing, and the list header and its steps are written to separate
 * sections.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_EventList
    {
        public UInt16 index;
        /// <summary>
        /// Stays 0xFFFF for a list without steps, because UpdateFirstStepIndex leaves it unchanged
        /// then.
        /// </summary>
        public UInt16 firstStepIndex = UInt16.MaxValue; // not set yet
        public bool highPriority = true;

        public List<Bralatix_Step> steps;

        // may not be used outside the Bralatix library!
        // used as information for making ready only!
        // used together with control devices
        public string eventListName;

        public Bralatix_EventList()
        {
            this.steps = new List<Bralatix_Step>();
        }

        public Bralatix_EventList(UInt16 index)
        {
            this.steps = new List<Bralatix_Step>();
            this.index = index;
            this.highPriority = true;
        }

        public Bralatix_EventList(UInt16 index, string eventListName)
        {
            this.steps = new List<Bralatix_Step>();
            this.index = index;
            this.eventListName = eventListName;
            this.highPriority = true;
        }

        public Bralatix_EventList(UInt16 index, string eventListName, bool highPriority)
        {
            this.steps = new List<Bralatix_Step>();
            this.index = index;
            this.eventListName = eventListName;
            this.highPriority = highPriority;
        }

        public void Clear()
        {
            this.steps.Clear();
        }

        /// <summary>
        /// Steps have to be added in order: a step is appended only when index equals the current
        /// step count. Adding index 2 to a list with two steps succeeds, while index 3 returns
        /// false and adds nothing.
        /// </summary>
        public bool AddStep(UInt16 index, UInt16 stepId, UInt32 data, UInt16 parameter)
        {
            if (this.steps.Count == index)
            {
                Bralatix_Step step = new Bralatix_Step(stepId, data, parameter);
                this.steps.Add(step);
                return (true);
            }
            return (false);
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            if (this.eventListName == null)
                str.AppendLine("  EventList: " + this.index.ToString());
            else
                str.AppendLine("  EventList: " + this.index.ToString() + " (" + this.eventListName + ")");

            str.AppendLine("    FirstStepIndex: 0x" + this.firstStepIndex.ToString("X"));
            foreach (Bralatix.Bralatix_Step element in this.steps)
            {
                str.AppendLine(element.ToString());
            }
            str.AppendLine("  <-");

            return str.ToString();
        }

        /// <summary>
        /// Takes the running step offset, stores it as this list's first step index and returns the
        /// offset for the next list; e.g. offset 10 with 3 steps stores 10 and returns 13. An empty
        /// list returns the offset unchanged.
        /// </summary>
        public UInt16 UpdateFirstStepIndex(UInt16 index)
        {
            // no step, no Index size
            if (this.steps.Count == 0)
                return index;
            else
            {
                this.firstStepIndex = index;
                return (UInt16)(index + (UInt16)this.steps.Count);
            }
        }

        /// <summary>
        /// Writes the 5-byte header: step count, first step index and a priority byte of 1 or 0,
        /// matching BralatixConst.EventListSize.
        /// </summary>
        public void WriteToMemoryStream(MemoryStream stream)
        {
            byte[] buffer = new byte[2];

            Common.Binary.SetUInt16(buffer, 0, (UInt16)this.steps.Count);
            stream.Write(buffer, 0, 2);

            Common.Binary.SetUInt16(buffer, 0, this.firstStepIndex);
            stream.Write(buffer, 0, 2);

            if (this.highPriority == true)
                stream.WriteByte(1);
            else
                stream.WriteByte(0);
        }

        public void WriteStepsToMemoryStream(MemoryStream stream)
        {
            foreach (Bralatix_Step step in this.steps)
            {
                step.WriteStepToMemoryStream(stream);
            }
        }
    }
}
