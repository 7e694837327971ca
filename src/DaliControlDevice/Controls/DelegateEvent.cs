/*
 * Declares callbacks for an interface reply (timeout flag, error flag, reply byte) and for a
 * memory-bank result that carries an address.
 */
namespace DaliControlDevice.Controls
{
    public delegate void DelegateDaliInterfaceReply (bool replyTimeout, bool replyError, byte reply);

    public delegate void DelegateMemoryBankResult (byte address);
}
