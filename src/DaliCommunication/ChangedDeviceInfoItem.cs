/*
 * Pairs an element with the kind of change found for it (missing, double address or new, with
 * Nothing as the neutral value); the constructor stores both as given.
 */
using Common;
namespace DaliCommunication
{
    public class ChangedDeviceInfoItem
    {
        public enum TypeChangeState
        {
            Nothing,
            Missing,
            DoubleAddress,
            New
        }
        public TypeChangeState state;
        public Element element;

        public ChangedDeviceInfoItem(TypeChangeState parState, Element parElement)
        {
            this.state = parState;
            this.element = parElement;
        }
    }
}
