/*
 * One step of an event list: a 16-bit step id, 32-bit data and a 16-bit parameter, written as an
 * 8-byte record into the step section.
 */
using System;
using System.IO;

namespace Bralatix
{
    public class Bralatix_Step
    {
        public UInt16 stepId;
        public UInt32 data;
        public UInt16 parameter;

        /// <summary>
        /// The default constructor leaves all fields 0, the same state Reset restores.
        /// </summary>
        public Bralatix_Step()
        {
        }

        public void Reset()
        {
            this.stepId = 0;
            this.data = 0;
            this.parameter = 0;
        }

        public Bralatix_Step(UInt16 stepId, UInt32 data, UInt16 parameter)
        {
            this.stepId = stepId;
            this.data = data;
            this.parameter = parameter;
        }

        public override string ToString()
        {
            // Shows data and parameter both in decimal and in zero-padded hex.
            return ("    Step: Id = " + this.stepId.ToString() +
                      ", Data = " + this.data.ToString() +
                      " (0x" + this.data.ToString("X8") +
                      "), Para = " + this.parameter.ToString() +
                      " (0x" + this.parameter.ToString("X4") + ")");
        }

        /// <summary>
        /// Written as stepId, parameter, data, which is not the field order; the record layout
        /// depends on it. 2 + 2 + 4 bytes = BralatixConst.StepSize.
        /// </summary>
        public void WriteStepToMemoryStream(MemoryStream stream)
        {
            // A single 4-byte buffer is reused; the 16-bit writes use only its first two bytes.
            byte[] buffer = new byte[4];

            Common.Binary.SetUInt16(buffer, 0, this.stepId);
            stream.Write(buffer, 0, 2);
            Common.Binary.SetUInt16(buffer, 0, this.parameter);
            stream.Write(buffer, 0, 2);
            Common.Binary.SetUInt32(buffer, 0, this.data);
            stream.Write(buffer, 0, 4);
        }
    }
}
