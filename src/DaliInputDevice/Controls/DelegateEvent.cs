/*
 * Declares the same reply and memory-bank-result callback shapes as the control-device namespace,
 * here in the input-device namespace.
 */
namespace DaliInputDevice.Controls
{

    public delegate void DelegateDaliInterfaceReply(bool replyTimeout, bool replyError, byte reply);

    public delegate void DelegateMemoryBankResult(byte address);
}
