/*
 * Collects constant 16-bit values in the order they are added, and each entry's address is its
 * position in the container. SetConstData appends a value and returns its address. MakeReady
 * copies the entries into a Bralatix_ConstDataContainer after checking that every address still
 * equals its position. GetContainerElement creates entries while the container is loaded from XML.
 */
using System;
using System.Linq;
using System.Text;

using _bool = System.Boolean;
using _byte = System.Byte;
using _uint16 = System.UInt16;

using Common;

namespace Bralatix
{
    public class ConstDataConfigContainer : Element
    {
        /// <summary>
        /// Appending is refused once the count exceeds this limit, so the highest address handed
        /// out is 0x2000.
        /// </summary>
        private const _uint16 constMaxAddress = 0x2000;

        public ConstDataConfigContainer() : base()
        {
            xmlName = "ConstDataConfigContainer";
            name = "ConstDataConfigContainer";
            this.isOnlyContainer = true;
        }   // ConstDataConfigContainer

        public override string ToString()
        {
            if (container != null)
            {
                return "Number of const data: " + container.Count.ToString();
            }
            return "No const data existing";
        }   // ToString

        public string ToStringLines()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Const Data");
            if (container != null)
            {
                foreach (ConstDataConfig el in container)
                {
                    sb.Append("  ");
                    sb.AppendLine(el.ToString());
                }
            }
            sb.AppendLine("<-");

            return sb.ToString();
        }   // ToStringLines

        /// <summary>
        /// The new entry takes the current count as its address: with three entries present it gets
        /// address 3, and 3 is returned. A return of -1 means the limit was passed.
        /// </summary>
        public int SetConstData(Int16 parWert, string parTitle)
        {
            int count = this.Count;

            if (count > constMaxAddress) return -1;

            ConstDataConfig cde = new ConstDataConfig(parTitle, (ushort)count, parWert);
            Add(cde);

            return count;
        }   // SetConstData


        // In Vorbereitung der Umwandlung in Binärdaten wird das Container-Gefäss auf Übereinstimmung zwischen Adresse und Count überwacht
        public _bool MakeReady(Bralatix_ConstDataContainer parConstDataContainer)
        {
            // The target is cleared first. If a mismatch is found, the target keeps only the
            // entries copied before it.
            parConstDataContainer.Clear();

            if (container != null)
            {
                if (container.Count == 0) return true;

                for (int i = 0; i < Count; i++)
                {
                    ConstDataConfig cde = GetElement(i) as ConstDataConfig;
                    if (cde != null)
                    {
                        // Any entry whose stored address differs from its position fails the whole
                        // check.
                        if (i != cde.address.Wert) return false;

                        parConstDataContainer.AddConstData(cde.address.Wert, cde.wert.Wert);
                    }
                }   // for i
            }   // if container

            return true;

        }   // MakeReady

        /// <summary>
        /// Used while reading XML: a ConstDataConfig element yields a new empty entry, already
        /// added, for the reader to fill; other element names get null.
        /// </summary>
        public override Element GetContainerElement(string xmlName, _bool autoTitel, _bool makeGuid)
        {
            if (xmlName == "ConstDataConfig")
            {
                ConstDataConfig cde = new ConstDataConfig();
                Add(cde);
                return cde;
            }

            return null;
        }   // GetContainerElement



    }   // class ConstDataConfigContainer


}   // namespace Bralatix
