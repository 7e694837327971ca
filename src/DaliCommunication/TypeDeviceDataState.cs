/*
 * Device data states, counted from Noting at 0 to Virtual at 5.
 */
namespace DaliCommunication
{
    public enum TypeDeviceDataState
    {
        Noting = 0,
        MissingData,
        NoGtinSupport,
        InvalidGtin,
        Valid,
        Virtual
    }
}
