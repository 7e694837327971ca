/*
 * Holds one DeviceDataProvider in a static field, which the whole program shares and which is
 * created when this class is initialized.
 */
namespace DaliCommunication
{
    namespace DataSet
    {
    }
}

namespace DaliCommunication
{
    using Common;

    public class DeviceDataProviderCenter
    {
        public static DeviceDataProvider deviceDataProvider = new DeviceDataProvider();
    }
}
