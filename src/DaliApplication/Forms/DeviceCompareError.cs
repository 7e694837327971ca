/*
 * Records a single mismatch between a configured DALI device and what was read back from it, and
 * turns that record into display text. Each constructor fixes the error kind from the arguments it
 * receives. A two- or three-argument constructor marks a read error. The four-argument one marks a
 * wrong value and keeps both values. The string properties give "?" or an empty string instead of
 * throwing when the device is of another type or a value is absent.
 */
using Common;
namespace DaliApplication.Forms
{
	public class DeviceCompareError
	{
		/// <summary>
		/// Chooses which resource text ErrorString returns; Nothing and unknown values fall through
		/// to "?".
		/// </summary>
		public enum TypeError
		{
			Nothing,
			DeviceMissing,
			ReadError,
			WrongValue
		}

		public DeviceCompareError.TypeError error;

		/// <summary>
		/// The configured value the device should hold; null when the error came from the
		/// single-argument constructor.
		/// </summary>
		public ValidBase correctValue;

		/// <summary>
		/// The value actually read from the device; only the four-argument constructor sets it,
		/// which is also the only path to WrongValue.
		/// </summary>
		public ValidBase wrongValue;

		public Element device;

		public string property = string.Empty;

		/// <summary>
		/// The class label comes from the runtime type of device, so any Element other than the two
		/// handled types shows "?".
		/// </summary>
		public string DeviceClass
		{
			get
			{
				if (this.device is DaliControlGear.ControlGearConfig102)
				{
					return "ECG";
				}
				if (this.device is DaliInputDevice.InputChannel)
				{
					return "Coupler";
				}
				return "?";
			}
		}

		public string DeviceTitle
		{
			get
			{
				if (this.device != null)
				{
					return this.device.TitelFull.Text;
				}
				return "?";
			}
		}

		/// <summary>
		/// Port and short address exist only on control gear configs; other device types show "?".
		/// </summary>
		public string DevicePort
		{
			get
			{
				DaliControlGear.ControlGearConfig102 controlGearConfig = this.device as DaliControlGear.ControlGearConfig102;
				if (controlGearConfig != null)
				{
					return DaliHelper.PortToString(controlGearConfig.port.Wert);
				}
				return "?";
			}
		}

		public string DeviceShortAddress
		{
			get
			{
				DaliControlGear.ControlGearConfig102 controlGearConfig = this.device as DaliControlGear.ControlGearConfig102;
				if (controlGearConfig != null)
				{
					return controlGearConfig.shortAddress.Wert.ToString();
				}
				return "?";
			}
		}

		public string CorrectValueString
		{
			get
			{
				if (this.correctValue != null)
				{
					return this.correctValue.ToString();
				}
				return string.Empty;
			}
		}

		public string ErrorString
		{
			get
			{
				switch (this.error)
				{
				case DeviceCompareError.TypeError.Nothing:
					break;
				case DeviceCompareError.TypeError.DeviceMissing:
					return Resource.GetString("IDS_L_DeviceMissing");
				case DeviceCompareError.TypeError.ReadError:
					return Resource.GetString("IDS_L_NoAnswerFromDevice");
				case DeviceCompareError.TypeError.WrongValue:
					// For example, a wrong value of 12 gives the localized wrong-value text
					// followed by " (12)".
					return Resource.GetString("IDS_L_WrongValue") + " (" + this.wrongValue.ToString() + ")";
				default:
					return "?";
				}
				return "?";
			}
		}

		public DeviceCompareError(Element parDevice)
		{
			this.error = DeviceCompareError.TypeError.ReadError;
			this.device = parDevice;
		}

		public DeviceCompareError(Element parDevice, string parProperty, ValidBase parCorrectValue)
		{
			this.error = DeviceCompareError.TypeError.ReadError;
			this.device = parDevice;
			this.property = parProperty;
			this.correctValue = parCorrectValue;
		}

		public DeviceCompareError(Element parDevice, string parProperty, ValidBase parCorrectValue, ValidBase parWrongValue)
		{
			this.error = DeviceCompareError.TypeError.WrongValue;
			this.device = parDevice;
			this.property = parProperty;
			this.correctValue = parCorrectValue;
			this.wrongValue = parWrongValue;
		}
	}
}
