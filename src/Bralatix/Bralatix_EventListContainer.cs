/*
 * Collects event lists, makes their indices dense and assigns step offsets, then writes two
 * sections: one with the 5-byte list headers and one with every step of every list. MakeReady has
 * to run before either write, because it sorts the lists, fills gaps and computes stepCount, which
 * the step section header uses. Both writers go through the lists in the same order MakeReady used
 * to hand out offsets, so each list's firstStepIndex points at its own first step in the step
 * section.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_EventListContainer
    {
        public List<Bralatix_EventList> container;
        public UInt16 stepCount;

        public Bralatix_EventListContainer()
        {
            container = new List<Bralatix_EventList>();
        }

        public void Clear()
        {
            if (container.Count > 0)
            {
                foreach (Bralatix_EventList eventList in container)
                {
                    if (eventList != null)
                        eventList.Clear();
                }
            }
            container.Clear();
        }

        /// <summary>
        /// Null is refused and reported with false.
        /// </summary>
        public bool AddEventList(Bralatix_EventList eventList)
        {
            if (eventList != null)
            {
                container.Add(eventList);
                return (true);
            }
            return (false);
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.AppendLine("EventList Container");
            foreach (Bralatix.Bralatix_EventList element in this.container)
            {
                str.Append(element.ToString());
            }
            str.AppendLine("<-");

            return str.ToString();
        }

        /// <summary>
        /// Returns the index of the first list whose name matches case-insensitively, or 65535 when
        /// none matches; the coupler code treats 65535 as not found.
        /// </summary>
        public UInt16 GetEventListId(string eventListName)
        {
            foreach (Bralatix_EventList eventList in container)
            {
                if (String.Compare(eventList.eventListName, eventListName, true) == 0)
                    return (eventList.index);
            }

            return 65535;
        }

        /// <summary>
        /// After sorting, the list at position n has to carry index n; where it does not, an empty
        /// list with index n is inserted, so indices 0 and 3 become 0, 1, 2, 3. Each list then
        /// takes the running step offset; e.g. lists with 2, 0 and 3 steps get first step indices
        /// 0, 0xFFFF and 2, and stepCount becomes 5.
        /// </summary>
        public void MakeReady()
        {
            int index = 0;
            UInt16 firstStepIndex = 0;
            Bralatix_EventList eventList = null;

            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // sort the EventLists by eventList.index (must be done!)
            this.container.Sort(CompareByIndex);

            // correction due to empty event lists (no steps)
            // mark FirstStepIndex all empty event lists (no steps) with 0xFFFF
            // create list entries if index values are missing in between
            do
            {
                if (index != this.container[index].index)
                {
                    eventList = new Bralatix_EventList((UInt16)index);
                    this.container.Insert(index, eventList); // new event list
                }

                // get new firstStepIndex value
                firstStepIndex = this.container[index].UpdateFirstStepIndex(firstStepIndex);

                // next step
                ++index;
            } while ( index < this.container.Count);

            this.stepCount = firstStepIndex;
        }

        private static int CompareByIndex(Bralatix_EventList x, Bralatix_EventList y)
        {
            if (x.index < y.index)
            {
                return -1;
            }
            else if (x.index > y.index)
            {
                return 1;
            }
            return 0;
        }

        public void WriteToMemoryStream(MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 len;

            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // Count * 5 Byte (2 Byte + 2 Byte + 1 Byte)
            len = (UInt32)this.container.Count * BralatixConst.EventListSize;

            // EventLists
            stream.WriteByte(Bralatix.BralatixConst.HeaderType_EventList);
            // The payload is 5 bytes per list; e.g. 4 lists give a length of 20.
            Common.Binary.SetUInt32(buffer, 0, len);
            stream.Write(buffer, 0, 4);
            Common.Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);
            // Element size, matching BralatixConst.EventListSize.
            Common.Binary.SetUInt16(buffer, 0, BralatixConst.EventListSize);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_EventList step in this.container)
            {
                step.WriteToMemoryStream(stream);
            }
        }

        public void WriteStepsToMemoryStream(MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 len;

            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // count Steps of all EventLists
            int stepCount = 0;
            foreach (Bralatix_EventList eventList in this.container)
            {
                if (eventList.steps != null)
                    stepCount += eventList.steps.Count;
            }

            // len ... size of all steps in byte
            len = (UInt32)this.stepCount * BralatixConst.StepSize;

            // Steps
            stream.WriteByte(Bralatix.BralatixConst.HeaderType_Step);
            // The header uses stepCount from MakeReady, so length and count describe the steps as
            // they were when MakeReady ran; e.g. a stepCount of 5 gives a length of 40.
            Common.Binary.SetUInt32(buffer, 0, len);
            stream.Write(buffer, 0, 4);
            Common.Binary.SetUInt16(buffer, 0, this.stepCount);
            stream.Write(buffer, 0, 2);
            // Element size, matching BralatixConst.StepSize.
            Common.Binary.SetUInt16(buffer, 0, BralatixConst.StepSize);
            stream.Write(buffer, 0, 2);

            // Steps follow in list order with no per-list header, which is why firstStepIndex is
            // needed to find where a list's steps start.
            foreach (Bralatix_EventList eventList in this.container)
            {
                eventList.WriteStepsToMemoryStream(stream);
            }
        }

    }
}
