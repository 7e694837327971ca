/*
 * Checks stored control gear configurations against the gear found on the live DALI unit and
 * collects every difference in errorList. Compare selects configs by port bit and hands each one
 * to CompareGear. CompareGear finds the matching live device and compares a fixed set of byte
 * parameters, each looked up by name on both sides. A typed compare method adds an error only when
 * the configured value is valid and the live value is missing, invalid or different. Errors build
 * up on the instance, so the result of Compare covers every earlier call as well.
 */
using Common;
using DaliControlGear;
using System.Collections.Generic;
namespace DaliApplication.Forms
{
	public class DeviceCompareFormHelper
	{
		public List<DeviceCompareError> errorList = new List<DeviceCompareError>();

		/// <summary>
		/// Returns true when errorList is empty; nothing is checked when the application or its
		/// DALI unit is null.
		/// </summary>
		public bool Compare(uint parPortMaskGear, uint parPortMaskCoupler, AppApplication parApplication)
		{
			if (parApplication != null && parApplication.DaliUnit != null)
			{
				for (int i = 0; i < parApplication.bralatixData.controlGearConfigContainer.Count; i++)
				{
					DaliControlGear.ControlGearConfig102 controlGearConfig = parApplication.bralatixData.controlGearConfigContainer.GetElement(i) as DaliControlGear.ControlGearConfig102;
					// Bit n of the mask selects port n; for example, a mask of 5 (binary 101)
					// takes configs on ports 0 and 2 and skips those on port 1.
					if ((parPortMaskGear & (1u << controlGearConfig.port.Wert)) != 0u)
					{
						this.CompareGear(controlGearConfig, parApplication.DaliUnit.controlGearContainer);
					}
				}
			}
			return this.errorList.Count == 0;
		}

		private void CompareGear(DaliControlGear.ControlGearConfig102 parControlGearConfig102, DaliControlGear.ControlGearContainer parControlGearContainer)
		{
			if (parControlGearConfig102 != null && parControlGearContainer != null)
			{
				// Live gear is matched by the same port and short address as the config; no match
				// is recorded as an error against the config, with no property.
				DaliControlGear.ControlGear validBase = parControlGearContainer.GetDevice(parControlGearConfig102.port.Wert, parControlGearConfig102.shortAddress.Wert);
				if (validBase == null)
				{
					this.errorList.Add(new DeviceCompareError(parControlGearConfig102));
				}
				else
				{
					this.CompareByteParameterByte("levelMin", parControlGearConfig102, validBase);
					this.CompareByteParameterByte("levelMax", parControlGearConfig102, validBase);
					this.CompareByteParameterByte("group0_7", parControlGearConfig102, validBase);
					this.CompareByteParameterByte("group8_15", parControlGearConfig102, validBase);
					// The scene parameters are named scene_0 through scene_15.
					for (int i = 0; i < 16; i++)
					{
						string parName = "scene_" + i.ToString();
						this.CompareByteParameterByte(parName, parControlGearConfig102, validBase);
					}
					// The mired limits sit in the device type 8 config; when it is absent or of
					// another type, c is null and both compares below do nothing.
					ControlGearConfig209 c = parControlGearConfig102.GetDeviceTypeConfig(8) as ControlGearConfig209;
					this.CompareByteParameterByte("p209_MinMired", c, validBase);
					this.CompareByteParameterByte("p209_MaxMired", c, validBase);
				}
			}
		}

		/// <summary>
		/// Only a configured value that is valid is checked; an invalid or absent one is never
		/// reported.
		/// </summary>
		private void CompareByteParameterBool(string parName, ElementDataItems parSource, ElementDataItems parRealitiy)
		{
			if (parSource != null && parRealitiy != null)
			{
				ValidBool validBase = parSource.GetParameterByName(parName) as ValidBool;
				ValidBool validBool = parRealitiy.GetParameterByName(parName) as ValidBool;
				if (validBase != null && validBase.Valid)
				{
					if (!validBool.Valid)
					{
						this.errorList.Add(new DeviceCompareError(parSource, parName, validBase));
					}
					else if (validBase.Wert != validBool.Wert)
					{
						this.errorList.Add(new DeviceCompareError(parSource, parName, validBase, validBool));
					}
				}
			}
		}

		private void CompareByteParameterByte(string parName, ElementDataItems parSource, ElementDataItems parRealitiy)
		{
			if (parSource != null && parRealitiy != null)
			{
				ValidByte validBase = parSource.GetParameterByName(parName) as ValidByte;
				ValidByte validByte = parRealitiy.GetParameterByName(parName) as ValidByte;
				if (validBase != null && validBase.Valid)
				{
					// A live value that is absent or invalid is recorded with only the expected
					// value. A valid but different one is recorded with both; for example,
					// configured 10 against a live 12 gives a WrongValue error showing 12.
					if (validByte == null || !validByte.Valid)
					{
						this.errorList.Add(new DeviceCompareError(parSource, parName, validBase));
					}
					else if (validBase.Wert != validByte.Wert)
					{
						this.errorList.Add(new DeviceCompareError(parSource, parName, validBase, validByte));
					}
				}
			}
		}

		private void CompareByteParameterUInt16(string parName, ElementDataItems parSource, ElementDataItems parRealitiy)
		{
			if (parSource != null && parRealitiy != null)
			{
				ValidUInt16 validBase = parSource.GetParameterByName(parName) as ValidUInt16;
				ValidUInt16 validUInt = parRealitiy.GetParameterByName(parName) as ValidUInt16;
				if (validBase != null && validBase.Valid)
				{
					if (!validUInt.Valid)
					{
						this.errorList.Add(new DeviceCompareError(parSource, parName, validBase));
					}
					else if (validBase.Wert != validUInt.Wert)
					{
						this.errorList.Add(new DeviceCompareError(parSource, parName, validBase, validUInt));
					}
				}
			}
		}
	}
}
