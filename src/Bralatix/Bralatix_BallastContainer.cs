/*
 * Keeps one ballast record per port and short address, fills the records from a control gear
 * configuration container and writes them as one ballast section. MakeReady has to run before
 * WriteToMemoryStream: it captures the configuration and then sorts the records by port and short
 * address, which fixes the order they are written in. GetBallast is a get-or-create lookup, so
 * repeated configuration entries for the same address land in the same record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_BallastContainer
    {
        private const byte locConMaxPortSize = 4;           // maximale Anzahl Port 0..3

        public List<Bralatix_Ballast> container;

        public Bralatix_BallastContainer()
        {
            container = new List<Bralatix_Ballast>();
        }

        public void Clear()
        {
            container.Clear();
        }

        public bool AddBallast(Bralatix_Ballast ballast)
        {
            container.Add(ballast);
            return (true);
        }

        /// <summary>
        /// Returns null for ports 4 and above or short addresses 64 and above; otherwise it
        /// searches linearly and, when no record matches, creates one with default settings, adds
        /// it and returns it.
        /// </summary>
        public Bralatix_Ballast GetBallast( byte port, byte shortAddress)
        {
            // no valid call
            if (port >= locConMaxPortSize || shortAddress >= 64)
                return null;

            // search for available
            foreach(Bralatix_Ballast bralatixBallast in this.container)
            {
                if((bralatixBallast.port == port) && (bralatixBallast.shortAddress == shortAddress))
                    return(bralatixBallast);
            }

            // not found, create new element and return
            Bralatix_Ballast ballast = new Bralatix_Ballast(port, shortAddress);
            AddBallast(ballast);
            return (ballast);
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.AppendLine("Ballast Container");
            foreach (Bralatix.Bralatix_Ballast element in this.container)
            {
                str.Append(element.ToString());
            }
            str.AppendLine("<-");

            return str.ToString();
        }

        public void MakeReady(DaliControlGear.ControlGearConfigContainer controlGearConfigContainer)
        {
            CaptureConfig(controlGearConfigContainer);

            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // sort the ballasts by port and short address (must be done!)
            this.container.Sort(CompareByIndex);
        }

        /// <summary>
        /// Orders by port first, then by short address; e.g. (0,5) comes before (1,0), and (1,2)
        /// before (1,7). Equal port and address yield 0.
        /// </summary>
        private static int CompareByIndex(Bralatix_Ballast x, Bralatix_Ballast y)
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
            UInt32 len;

            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // Count *  28 Byte
            len = (UInt32)this.container.Count * BralatixConst.BallastSize;

            // Ballasts
            stream.WriteByte(Bralatix.BralatixConst.HeaderType_Ballast);
            // The payload length is count times 28; e.g. 3 ballasts give 84, and 84 bytes of
            // records follow the 9-byte header.
            Common.Binary.SetUInt32(buffer, 0, len);
            stream.Write(buffer, 0, 4);
            // The header continues with the element count and the fixed element size, so each
            // record starts at a multiple of 28 within the payload.
            Common.Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);
            Common.Binary.SetUInt16(buffer, 0, BralatixConst.BallastSize);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_Ballast eventList in this.container)
            {
                eventList.WriteToMemoryStream(stream);
            }
        }

        public void CaptureConfig(DaliControlGear.ControlGearConfigContainer controlGearConfigContainer)
        {
            if (controlGearConfigContainer != null)
            {
                for (int loop = 0; loop < controlGearConfigContainer.Count; loop++)
                {
                    // Each element is cast to ControlGearConfig102; an element of another type
                    // makes the cast throw.
                    DaliControlGear.ControlGearConfig102 ballast = (DaliControlGear.ControlGearConfig102)controlGearConfigContainer.GetElement(loop);
                    // Entries with an invalid port or address are skipped. Address 64 passes this
                    // test but GetBallast returns null for it, and the null check below absorbs
                    // that.
                    if (ballast.port.Valid && ballast.shortAddress.Valid && (ballast.shortAddress.Wert < 65))
                    {
                        Bralatix.Bralatix_Ballast bralatixBallast = this.GetBallast(ballast.port.Wert, ballast.shortAddress.Wert);
                        if (bralatixBallast != null)
                            bralatixBallast.CaptureConfig(ballast);
                    }
                }
            }
        }
    }
}
