/*
 * Holds light control list entries, resolves their variable titles to addresses and sorts them by
 * list id in MakeReady. It then writes them as one section: type byte, 32-bit payload length,
 * 16-bit count, record size 6, then the records. MakeReady needs the compiled variable container
 * and must run before WriteToMemoryStream, because writing neither resolves names nor sorts.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Bralatix
{
    public class Bralatix_LightControlListContainer
    {
        public List<Bralatix_LightControlList> container;

        public int Count
        {
            get { return container.Count; }
        }

        public Bralatix_LightControlListContainer()
        {
            this.container = new List<Bralatix_LightControlList>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        /// <summary>
        /// An index at or past Count returns null. A negative index throws from the list indexer.
        /// </summary>
        public Bralatix_LightControlList GetLightControlListData(int index)
        {
            if (index < container.Count)
            {
                return container[index];
            }
            return (null);
        }

        public bool AddConstData(Bralatix_LightControlList parLightControlList)
        {
            this.container.Add(parLightControlList);
            return true;
        }

        public bool AddLightControlList(ushort parLightControllListId, string parVariableTitle, short parFeatureBitMap)
        {
            this.container.Add(new Bralatix_LightControlList(parLightControllListId, parVariableTitle, parFeatureBitMap));
            return true;
        }

        public override String ToString()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("LightControlList Container");
            foreach (Bralatix_LightControlList lightControlList in this.container)
            {
                sb.Append(lightControlList.ToString());
                index++;
            }
            sb.AppendLine("<-");

            return sb.ToString();
        }

        /// <summary>
        /// Each variableId is replaced by the address GetAddressByName returns for the title. The
        /// cast to ushort keeps only the low 16 bits. The list is then sorted by
        /// lightControllListId.
        /// </summary>
        public void MakeReady(BralatixCompile_VariableContainer parVariableContainer)
        {
            foreach (Bralatix_LightControlList lightControlList in container)
            {
                lightControlList.variableId = (ushort)parVariableContainer.GetAddressByName(lightControlList.variableTitle);
            }
            this.container.Sort(CompareByIndex);
        }

        /// <summary>
        /// Compares only lightControllListId. Because List.Sort is unstable, entries with equal ids
        /// have no defined order.
        /// </summary>
        static private int CompareByIndex(Bralatix_LightControlList x, Bralatix_LightControlList y)
        {
            if (x.lightControllListId < y.lightControllListId)
            {
                return -1;
            }
            if (x.lightControllListId > y.lightControllListId)
            {
                return 1;
            }
            return 0;
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 length = 0;

            if (this.container.Count == 0)
            {
                // An empty container writes nothing, so the section is omitted.
                return;
            }

            // Example: four entries give length 24. The count 4 and record size 6 follow, then 24
            // record bytes.
            length = (UInt32)this.container.Count * 6;

            stream.WriteByte((byte)BralatixType.LightControllListCotainer);
            Binary.SetUInt32(buffer, 0, length);
            stream.Write(buffer, 0, 4);

            Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);

            // Fixed record size; it must match Bralatix_LightControlList's 6-byte output.
            Binary.SetUInt16(buffer, 0, 6);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_LightControlList lightControlList in this.container)
            {
                lightControlList.WriteToMemoryStream(stream);
            }
        }
    }
}
