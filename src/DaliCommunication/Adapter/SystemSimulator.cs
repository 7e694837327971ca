/*
 * Builds a simulated bus of ballast devices, which take two-byte frames, and coupler devices,
 * which take three-byte frames, and merges their answers into one reply. Every device in the
 * chosen list receives each frame, so all of them update their state. No reply becomes a timeout
 * and more than one becomes a collision.
 */
using System;
using System.Collections.Generic;

namespace DaliCommunication.Adapter
{
    public class SystemSimulator
    {
        public List<DeviceTitelSymulator> couplerContainer;
        public SystemSimulator(byte numberOfBallast, byte numberOfCoupler)
        {
            Byte b;
            DeviceTitelSymulator d;

            if (numberOfBallast > 0)
            {
                ballastContainer = new List<DeviceTitelSymulator>();
                // Each list holds at most 64 devices, addressed 0 to count − 1. A count of 0
                // leaves the list null, so its commands answer Timeout.
                if (numberOfBallast > 64) numberOfBallast = 64;
                for (b = 0; b < numberOfBallast; b++)
                {
                    d = new DeviceTitelSymulator(b);
                    ballastContainer.Add(d);
                }  
            }
            if (numberOfCoupler > 0)
            {
                couplerContainer = new List<DeviceTitelSymulator>();
                if (numberOfCoupler > 64) numberOfCoupler = 64;
                for (b = 0; b < numberOfCoupler; b++)
                {
                    d = new DeviceTitelSymulator(b);
                    couplerContainer.Add(d);
                }
            }
        }

        public List<DeviceTitelSymulator> ballastContainer;

        public SimulatorAnswer TwoByteCommand(byte highByte, byte lowByte)
        {
            SimulatorAnswer reply = null;
            if (ballastContainer == null) return new SimulatorAnswer(Common.TypeReply.Timeout);

            // The first non-null answer is kept and any later one turns the reply into Collision.
            // For example, answers null, 0x14, 0x14 give Collision, while null, 0x14, null give
            // 0x14. The loop never stops early, so every device still sees the frame.
            foreach (DeviceTitelSymulator item in ballastContainer)
            {
                SimulatorAnswer d = item.TwoByteCommand(highByte, lowByte);
                if (reply == null)
                {
                    reply = d;
                }
                else
                {
                    if (d != null) reply = new SimulatorAnswer(Common.TypeReply.Collision);
                }
            }

            if (reply == null) 
            {
                reply = new SimulatorAnswer(Common.TypeReply.Timeout); 
            }
            return reply;
        }

        public SimulatorAnswer TreeByteCommand(byte highByte, byte lowByte, byte thirdByte)
        {
            SimulatorAnswer reply = null;
            // Merges answers the same way as TwoByteCommand, over the coupler list.
            if (couplerContainer == null) return new SimulatorAnswer(Common.TypeReply.Timeout);
            foreach (DeviceTitelSymulator item in couplerContainer)
            {
                SimulatorAnswer d = item.TreeByteCommand(highByte, lowByte, thirdByte);
                if (reply == null)
                {
                    reply = d;
                }
                else
                {
                    if (d != null) reply = new SimulatorAnswer(Common.TypeReply.Collision);
                }
            }

            if (reply == null)
            {
                reply = new SimulatorAnswer(Common.TypeReply.Timeout);
            }
            return reply;
        }

    }
}
