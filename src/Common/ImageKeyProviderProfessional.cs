/*
 * Registers image keys for the application, input, output and action types and for the title and
 * view-box containers. Each Add pairs a key name with a 16-pixel icon file, with the second
 * argument left null. Several keys share one file, so renaming an icon file affects every key that
 * uses it. Create must run before these keys are used, and nothing here guards against being
 * called twice.
 */
namespace Common
{
	public class ImageKeyProviderProfessional
	{
		//--------------------------------------------------------------------------------
		public static void Create()
		{
			// Each key is one type name. The icon files used here are Room16, Units16, Sun16,
			// Ledpurple16 and Home16.
			ImageKeyProvider.Add(new ImageKeyInfo("AppInput_ClockEvent", null, "Room16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppInput_LoadShed", null, "Units16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppInput_LampFailure", null, "Units16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppInput_DaliLineFailure", null, "Units16.png"));

			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_UdpSenderButton", null, "Room16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_UdpSenderSwitch", null, "Room16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_UdpSenderPir", null, "Room16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_BLGear", null, "Sun16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_MiredMix", null, "Sun16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_RgbMix", null, "Sun16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_RgbwMix", null, "Sun16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("AppOutput_Relay", null, "Room16.png"));

			ImageKeyProvider.Add(new ImageKeyInfo("AppAction_Sequencer", null, "Room16.png"));

			ImageKeyProvider.Add(new ImageKeyInfo("DeviceTitel", null, "Ledpurple16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("DeviceTitelContainer", null, "Room16.png"));

			ImageKeyProvider.Add(new ImageKeyInfo("ViewBoxRegion", null, "Room16.png"));
			ImageKeyProvider.Add(new ImageKeyInfo("ViewBoxRegionContainer", null, "Home16.png"));
		}
	}
}
