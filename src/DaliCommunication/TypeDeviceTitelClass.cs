/*
 * Byte-backed device classes in bands of ten, with counted members inside each band, e.g.
 * InputRemote 30 through MediaDevice 34.
 */
namespace DaliCommunication
{
	public enum TypeDeviceTitelClass : byte
	{
        Nothing = 0,
        ControlGear = 1,
		InputCoupler = 10, InputSubCoupler, InputChannel,
		DaliUnit = 20,
		InputRemote = 30, OutputRemote, TouchPannel, DaliUnitRemote, MediaDevice,
        Scene = 40,
        ControlCoupler = 50,
        ControlInstance = 52,
        /// <summary>
        /// These aliases share values with earlier members, so Enum.ToString may show any of them,
        /// e.g. ControlGear, Gear or OutputBallast for 1.
        /// </summary>
        Unknown = Nothing, Undefined = Nothing, Gear = ControlGear, OutputBallast = ControlGear,
        TorverexGateway = InputCoupler, InputPanel = InputSubCoupler, D4iDevice = InputSubCoupler, PirCoupler = Scene
    }
}
