/*
 * Declares a parameterless, void callback type for change notifications.
 */
namespace DaliCommunication
{
    public delegate void ChangeEventHandler();
}
