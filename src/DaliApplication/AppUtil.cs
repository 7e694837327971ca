/*
 * Static lookup helpers that translate port numbers to port resource keys, translate between
 * fade-time keys and DALI fade codes 0 to 15, and map input XML names to plug-and-play type bytes.
 */
using System;
using System.Windows.Forms;
using DaliApplication;
using Common;

namespace DaliApplication
{
	public class AppUtil
	{
		public AppUtil()
		{
		}
		
		
		/// <summary>
		/// Ports 0 to 3 map to port keys; any other number falls back to its decimal text, so 7
		/// gives "7".
		/// </summary>
		public static string PortToBralatixConst(int port)
		{
			switch (port)
			{
				case 0:
					return "Port_A";
				case 1:
					return "Port_B";
				case 2:
					return "Port_C";
				case 3:
					return "Port_D";
				default:
					return port.ToString();
			}
		}
		
		
		
		
		/// <summary>
		/// Returns 255 as the "no fade time" marker for a null value, an invalid value, or
		/// unrecognized text. For keys 0 to 15 it is the inverse of DaliFadeTimeToString.
		/// </summary>
		public static byte GetDaliFadeTime(ValidString fadeTime)
		{
			if (fadeTime == null || fadeTime.Valid == false)
			{
				return 255;
			}
			
			switch (fadeTime.Text)
			{
				case "fadeTime_0":
					return 0;
				case "fadeTime_1":
					return 1;
				case "fadeTime_2":
					return 2;
				case "fadeTime_3":
					return 3;
				case "fadeTime_4":
					return 4;
				case "fadeTime_5":
					return 5;
				case "fadeTime_6":
					return 6;
				case "fadeTime_7":
					return 7;
				case "fadeTime_8":
					return 8;
				case "fadeTime_9":
					return 9;
				case "fadeTime_10":
					return 10;
				case "fadeTime_11":
					return 11;
				case "fadeTime_12":
					return 12;
				case "fadeTime_13":
					return 13;
				case "fadeTime_14":
					return 14;
				case "fadeTime_15":
					return 15;
			}
			return 255;
		}
		
		/// <summary>
		/// Codes outside 0 to 15 return "nothing", which GetDaliFadeTime in turn maps to 255.
		/// </summary>
		public static string DaliFadeTimeToString(int daliFadeTime)
		{
			switch (daliFadeTime)
			{
				case 0:
					return "fadeTime_0";
				case 1:
					return "fadeTime_1";
				case 2:
					return "fadeTime_2";
				case 3:
					return "fadeTime_3";
				case 4:
					return "fadeTime_4";
				case 5:
					return "fadeTime_5";
				case 6:
					return "fadeTime_6";
				case 7:
					return "fadeTime_7";
				case 8:
					return "fadeTime_8";
				case 9:
					return "fadeTime_9";
				case 10:
					return "fadeTime_10";
				case 11:
					return "fadeTime_11";
				case 12:
					return "fadeTime_12";
				case 13:
					return "fadeTime_13";
				case 14:
					return "fadeTime_14";
				case 15:
					return "fadeTime_15";
			}
			return "nothing";
		}
		
		/// <summary>
		/// Switch couplers report the same type byte as buttons; any unlisted name yields the
		/// unknown type.
		/// </summary>
		public static byte GetIntputPlugPlayType(string xmlName)
		{
			switch (xmlName)
			{
				case "AppInput_CouplerButton":
					return (byte)AppInput.Type.button;
				case "AppInput_CouplerSwitch":
					return (byte)AppInput.Type.button;
				case "AppInput_CouplerPir":
					return (byte)AppInput.Type.pir;
				case "AppInput_CouplerLightSensor":
					return (byte)AppInput.Type.lightSensor;
				case "AppInput_CouplerEncoder":
					return (byte)AppInput.Type.encoder;
			}
			return (byte)AppInput.Type.unknown;
		}
	}
}
