/*
 * Gives static access to Mpc memory bank creation: the first call creates one shared
 * MemoryBank_ControlGear_MpcManager, and each call forwards its arguments to it and returns its
 * bank or null.
 */
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class MemoryBank_ControlGear_MpcCenter
    {
        static MemoryBank_ControlGear_MpcManager mpcManager = null;

        public static MemoryBank_ControlGear MakeMpcMemoryBank(int parBankTypeId, byte parMemoryBank, ControlGear parDevice)
        {
            if (mpcManager == null)
            {
                mpcManager = new MemoryBank_ControlGear_MpcManager();
            }
            return mpcManager.MakeMpcMemoryBank(parBankTypeId, parMemoryBank, parDevice);
        }

    }
}
