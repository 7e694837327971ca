/*
 * Turns input-device settings into display text. It decodes the configuration bit mask of button
 * channels and names the plug-play types.
 */
using System;
using System.Text;

using Common;

namespace DaliInputDevice {
	public class InputDeviceHelper {
		/// <summary>
		/// An invalid or null type gives "", and configurationId 0 gives "disabled". Only type 1 is
		/// decoded, by listing the set bits in order: 0x09 gives "short press, long press". Bits
		/// above 0x80 add no text.
		/// </summary>
		public static string GetConfigurationText(ValidByte plugPlayType, ValidUInt16 configuraionFeature, UInt16 configurationId) {
			if (plugPlayType==null || !plugPlayType.Valid) {
				return ""; 
			}

			if (configurationId==0) {
				return "disabled";
			}

			switch (plugPlayType.Wert) {
				case 1: {
						StringBuilder result = new StringBuilder();
						if ((configurationId & 0x0001) != 0)
							result.Append("short press");
						if ((configurationId & 0x0002) != 0) {
							if (result.Length != 0) result.Append(", ");
							result.Append("short press up");
						}
						if ((configurationId & 0x0004) != 0) {
							if (result.Length != 0) result.Append(", ");
							result.Append("short press down");
						}
						if ((configurationId & 0x0008) != 0) {
							if (result.Length != 0) result.Append(", ");
							result.Append("long press");
						}
						if ((configurationId & 0x0010) != 0) {
							if (result.Length != 0) result.Append(", ");
							result.Append("long press up");
						}
						if ((configurationId & 0x0020) != 0) {
							if (result.Length != 0) result.Append(", ");
							result.Append("long press down");
						}
						if ((configurationId & 0x0040) != 0) {
							if (result.Length != 0) result.Append(", ");
							result.Append("double down");
						}
						if ((configurationId & 0x0080) != 0) {
							if (result.Length != 0) result.Append(", ");
							result.Append("switch");
						}

						return result.ToString();
					}

				// Types other than 1 have no decoded text.
				default:
					return "";
			}
		}

		/// <summary>
		/// An invalid type gives "", and an unlisted valid value gives "Unknown".
		/// </summary>
		public static string GetPlugPlayTypeText(ValidByte plugPlayType) {
			if (plugPlayType.Valid) {
				switch (plugPlayType.Wert) {
					case 1: return "Button";
					case 2: return "PIR";
					case 3: return "Light Level";
					case 4: return "Slider";
					case 5: return "Encoder";
					case 6: return "Buzzer";
					default: return "Unknown";
				}
			}

			return "";
		}
	}
}
