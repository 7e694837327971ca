/*
 * Holds the settings of one control gear unit, addressed by port and short address, fills them
 * from a ControlGearConfig102 and serialises them as a fixed 28-byte record. The defaults set by
 * field initialisers and the constructor stay in place for every setting the configuration leaves
 * invalid, so CaptureConfig only overwrites what is known. WriteToMemoryStream emits the fields in
 * a fixed order that forms the record, and BallastSize has to match it.
 */
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_Ballast
    {
        public byte port;
        public byte shortAddress;

        /// <summary>
        /// Group membership is packed as bitmasks: groups 0 to 7 go in group0_7 and groups 8 to 15
        /// in group8_15, built by CaptureConfig.
        /// </summary>
        public byte group0_7;
        public byte group8_15;
        public byte fadeRate = 7;
        public byte fadeTime;
        public byte levelPhysMin = 85;	        // n.u. (85) , 1..254;
        public byte levelMin = 85;	            // n.u. (85) , 1..254;
        public byte levelMax = 254;	            // n.u. (85) , 1..254;
        public byte levelPowerOn = 254;         // n.u. (85) , 1..254;
        public byte levelSysFailure = 254;	    // n.u. (85) , 1..254;
        /// <summary>
        /// The constructor writes 255 for every scene, and a scene keeps that value while the
        /// configuration leaves it invalid.
        /// </summary>
        public byte[] scenes = new byte[16];    // n.u. (255) , 0..254
        public bool[] scenesUsed = new bool[16];// used flag for each scene (used for load back configuration in software)
        public byte relayIndex;                 // 0 ... invalid, 1..13 ... valid

        /// <summary>
        /// Sets every scene to 255 and unused; all other settings keep their initialiser values,
        /// e.g. levelMin 85 and levelMax 254, and both group masks start at 0.
        /// </summary>
        public Bralatix_Ballast(byte port, byte shortAddress)
        {
            this.port = port;
            this.shortAddress = shortAddress;
            for (byte loop = 0; loop < 16; loop++)
            {
                this.scenes[loop] = 255;
                this.scenesUsed[loop] = false;
            }
        }

        /// <summary>
        /// Produces a multi-line debug listing of all settings, ending with a "  &lt;-" marker line
        /// so the container listing can nest it.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.AppendLine("  Ballast: " + Common.DaliHelper.PortToString(this.port)+ "-" + this.shortAddress.ToString());

            str.AppendLine("    Group 0-7 = 0x" + this.group0_7.ToString("X"));
            str.AppendLine("    Group 8-15 = 0x" + this.group8_15.ToString("X"));
            str.AppendLine("    FadeRate = " + this.fadeRate.ToString());
            str.AppendLine("    FadeTime = " + this.fadeTime.ToString());
            str.AppendLine("    LevelPhysMin = " + this.levelPhysMin.ToString());
            str.AppendLine("    LevelMin = " + this.levelMin.ToString());
            str.AppendLine("    LevelMax = " + this.levelMax.ToString());
            str.AppendLine("    LevelPowerOn = " + this.levelPowerOn.ToString());
            str.AppendLine("    LevelFailure = " + this.levelSysFailure.ToString());

            str.AppendLine("    Scene 0 = " + this.scenes[0].ToString());
            str.AppendLine("    Scene 1 = " + this.scenes[1].ToString());
            str.AppendLine("    Scene 2 = " + this.scenes[2].ToString());
            str.AppendLine("    Scene 3 = " + this.scenes[3].ToString());
            str.AppendLine("    Scene 4 = " + this.scenes[4].ToString());
            str.AppendLine("    Scene 5 = " + this.scenes[5].ToString());
            str.AppendLine("    Scene 6 = " + this.scenes[6].ToString());
            str.AppendLine("    Scene 7 = " + this.scenes[7].ToString());
            str.AppendLine("    Scene 8 = " + this.scenes[8].ToString());
            str.AppendLine("    Scene 9 = " + this.scenes[9].ToString());
            str.AppendLine("    Scene 10 = " + this.scenes[10].ToString());
            str.AppendLine("    Scene 11 = " + this.scenes[11].ToString());
            str.AppendLine("    Scene 12 = " + this.scenes[12].ToString());
            str.AppendLine("    Scene 13 = " + this.scenes[13].ToString());
            str.AppendLine("    Scene 14 = " + this.scenes[14].ToString());
            str.AppendLine("    Scene 15 = " + this.scenes[15].ToString());

            str.AppendLine("    Relay = " + this.relayIndex.ToString());

            str.AppendLine("  <-");

            return str.ToString();
        }

        /// <summary>
        /// Writes 11 single-byte settings, 16 scene bytes and the relay index: 11 + 16 + 1 = 28
        /// bytes, equal to BralatixConst.BallastSize; changing the order or count changes the
        /// record layout.
        /// </summary>
        public void WriteToMemoryStream(MemoryStream stream)
        {
            stream.WriteByte(this.port);
            stream.WriteByte(this.shortAddress);
            stream.WriteByte(this.group0_7);
            stream.WriteByte(this.group8_15);
            stream.WriteByte(this.fadeRate);
            stream.WriteByte(this.fadeTime);
            stream.WriteByte(this.levelPhysMin);
            stream.WriteByte(this.levelMin);
            stream.WriteByte(this.levelMax);
            stream.WriteByte(this.levelPowerOn);
            stream.WriteByte(this.levelSysFailure);
            for (byte loop = 0; loop < 16; loop++)
            {
                stream.WriteByte(this.scenes[loop]);
            }
            stream.WriteByte(this.relayIndex);
        }

        /// <summary>
        /// Copies the known parts of a control gear configuration into this ballast. The groups are
        /// rebuilt from zero on every call, while each other field is only replaced when its source
        /// is valid.
        /// </summary>
        public void CaptureConfig(DaliControlGear.ControlGearConfig102 ballast)
        {
            this.group0_7 = 0;
            // groups[0..7] map to bits of group0_7, with loop passed to SetBit as the bit
            // position.
            for (byte loop = 0; loop < 8; loop++)
            {
                if ((ballast.groups[loop]).Wert == true)
                {
                    Common.Binary.SetBit(ref this.group0_7, loop);
                }
            }
            this.group8_15 = 0;
            // groups[8..15] use the same bit positions 0..7 in group8_15; group 9, for example, is
            // set with loop = 1.
            for (byte loop = 0; loop < 8; loop++)
            {
                if ((ballast.groups[loop + 8]).Wert == true)
                {
                    Common.Binary.SetBit(ref this.group8_15, loop);
                }
            }
            if (ballast.fadeRate.Valid)
                this.fadeRate = ballast.fadeRate.Wert;
            if (ballast.fadeTime.Valid)
                this.fadeTime = ballast.fadeTime.Wert;
            if (ballast.levelPhysMin.Valid)
                this.levelPhysMin = ballast.levelPhysMin.Wert;
            if (ballast.levelMin.Valid)
                this.levelMin = ballast.levelMin.Wert;
            if (ballast.levelMax.Valid)
                this.levelMax = ballast.levelMax.Wert;
            if (ballast.levelPowerOn.Valid)
                this.levelPowerOn = ballast.levelPowerOn.Wert;
            if (ballast.levelSysFailure.Valid)
                this.levelSysFailure = ballast.levelSysFailure.Wert;
            for (byte loop = 0; loop < 16; loop++)
            {
                // A valid scene also marks scenesUsed; the flag is never cleared here, so a scene
                // stays marked across repeated captures.
                if (ballast.scenes[loop].Valid)
                {
                    this.scenes[loop] = ballast.scenes[loop].Wert;
                    this.scenesUsed[loop] = true;
                }
            }
            if (ballast.relayIndex.Valid)
                this.relayIndex = ballast.relayIndex.Wert;
        }
    }
}
