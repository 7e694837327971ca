/*
 * Identifies an addressing error by port and short address as an Element, for display and for
 * lookup in collections. The title and ToString join the port text and the address without a
 * separator, and equality compares both fields so two items for the same device match.
 */
using Common;

namespace DaliCommunication
{
    public class ErrorContainerDeviceItem : Element
    {
        public byte port;
        public byte shortAddress;

        public override ValidString Titel
        {
            get
            {
                return new ValidString()
                {
                    ValidText = "Addressing (" + DaliHelper.PortToString(port) + shortAddress.ToString() + ")"
                };
            }
        }

        public ErrorContainerDeviceItem(byte parPort, byte parShortAddress)
        {
            this.port = parPort;
            this.shortAddress = parShortAddress;
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // An unknown descriptor name gives null.
            switch (discriptor.Name)
            {
                case "port":
                    return new StringObject(DaliHelper.PortToString(port));
                case "shortAddress":
                    return new StringObject(shortAddress.ToString());
            }
            return null;
        }

        public override string ToString()
        {
            return DaliHelper.PortToString(port) + shortAddress.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ErrorContainerDeviceItem err = obj as ErrorContainerDeviceItem;
            if (err == null)
            {
                return false;
            }

            return (port == err.port) && (shortAddress == err.shortAddress);
        }

        public override int GetHashCode()
        {
            // Equal items give equal hashes, but different pairs may collide. For example, port 1
            // with address 1 and port 0 with address 0 both give 0.
            return port ^ shortAddress;
        }

    }
}
