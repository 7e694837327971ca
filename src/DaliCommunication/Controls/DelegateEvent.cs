/*
 * Declares ActionEventHandle, a callback type that takes no arguments and returns nothing.
 */
namespace DaliCommunication.Controls
{
    public delegate void ActionEventHandle();
}
