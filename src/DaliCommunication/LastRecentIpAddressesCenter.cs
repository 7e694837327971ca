/*
 * Lazily creates one LastRecentIpAddresses instance and shares it process-wide through a static
 * property.
 */
namespace DaliCommunication
{
    public class LastRecentIpAddressesCenter
    {
        static LastRecentIpAddresses lastRecentIpAddresses = null;
        public static LastRecentIpAddresses GlobalLastRecentIpAddresses
        {
            get
            {
                if (lastRecentIpAddresses == null)
                {
                    lastRecentIpAddresses = new LastRecentIpAddresses();
                }
                return lastRecentIpAddresses;
            }
        }
    }
}
