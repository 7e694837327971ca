/*
 * Describes one UDP receive input, identified by an input number and an optional sub number, that
 * leads to an event list and a variable, along with a list of text filters. It writes a
 * variable-length record whose leading word is its size from GetSize, so the sub number byte and
 * each filter's size must be counted the same way in both methods. Bralatix_UdpReceiveContainer
 * calls MakeReady on each instance and then sorts them by input number and sub number.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace  Bralatix
{
    public class Bralatix_UdpReceive
    {

        byte inputNumber;
        byte inputSubNumber;

        public UInt16 InputNumber
        {
            get { return inputNumber; }
        }
        public UInt16 InputSubNumber
        {
            get { return inputSubNumber; }
        }



        public List<Bralatix_UdpReceiveFilter> container = new List<Bralatix_UdpReceiveFilter>();

        ushort eventListId = 0xffff;
        ushort variableId = 0xffff;

        public Bralatix_UdpReceive(byte parInputNumber,  byte parInputSubNumber, ushort parEventListId, ushort parVariableId)
        {
            inputNumber = parInputNumber;
            inputSubNumber = parInputSubNumber;
            eventListId = parEventListId;
            variableId = parVariableId;
        }

        /// <summary>
        /// Appends a filter built from the given text without checking the text, and always returns
        /// true.
        /// </summary>
        public bool AddJUdpReceiveFilter(string parFilterText)
        {
            Bralatix_UdpReceiveFilter filter = new Bralatix_UdpReceiveFilter(parFilterText);
            container.Add(filter);
            return (true);
        }


        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  UdpReceive ");
            foreach (Bralatix_UdpReceiveFilter filter in this.container)
            {
                sb.AppendLine(filter.ToString());
            }
            sb.AppendLine("  <-");
            return sb.ToString();
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift entries that are still to be visited.
        /// </summary>
        public void MakeReady()
        {
            for (int index = container.Count - 1; index >= 0 ; index--)
            {
                if (container[index].GetSize() == 0)
                {
                    container.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Eight fixed bytes are counted: 2 for size, 1 for the input number, 2 for the event list
        /// id, 2 for the variable id and 1 for the filter count. One more is added when a sub
        /// number is present, plus each filter's size. Example: sub number 3 and one filter "abc"
        /// (size 5) give 8 + 1 + 5 = 14.
        /// </summary>
        public UInt32 GetSize()
        {
            UInt32 ret = 8;
            if (inputSubNumber > 0)
            {
                ret ++;
            }
            foreach (Bralatix_UdpReceiveFilter inner in container)
            {
                ret = ret + inner.GetSize();
            }
            return ret;
        }
        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[2];

            UInt16 filterElementSize = (UInt16)GetSize();
            Common.Binary.SetUInt16(buffer, 0, filterElementSize);
            stream.Write(buffer, 0, 2);

            stream.WriteByte(inputNumber);
            // A sub number of zero is not written at all, so the record is one byte shorter, and
            // GetSize leaves that byte out too.
            if (inputSubNumber > 0)
            {
                stream.WriteByte(inputSubNumber);
            }

            Common.Binary.SetUInt16(buffer, 0, this.eventListId);
            stream.Write(buffer, 0, 2);

            Common.Binary.SetUInt16(buffer, 0, this.variableId);
            stream.Write(buffer, 0, 2);

            // The filter count is a single byte, so only the low 8 bits of the count are written.
            stream.WriteByte((byte)container.Count);
            if (container != null)
            {
                foreach (Bralatix_UdpReceiveFilter filter in container)
                {
                    filter.WriteToMemoryStream(stream);
                }
            }
        }
    }
}
