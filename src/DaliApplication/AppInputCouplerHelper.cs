/*
 * Registers the fields that describe a physical device, lets coupler inputs show them, and finds
 * the application input that uses a given input channel or control instance.
 * FillDataItemDiscriptorList copies each entry by name, so InitDevice must first have filled the
 * list it reads from. Both lookup overloads work the same way: they find the device title for a
 * device class and object, then scan its users.
 */
using Common;
using DaliCommunication;
using DaliControlDevice;
using DaliInputDevice;

namespace DaliApplication
{
	public class AppInputCouplerHelper
	{
		public static void InitDevice(DataItemDiscriptorList parDataItemList)
		{
			// All twelve entries share the real-device category and the same true flag. Their
			// names are the keys that FillDataItemDiscriptorList and the slider input look up
			// later, so renaming one breaks those lookups.
			parDataItemList.AddItem(new DataItemDiscriptor("protocolMode", "IDS_P_ProtocolMode", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("gtinInfo", "IDS_P_GtinText", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("firmwareVersion", "IDS_P_FirmwareVersion", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("version", "IDS_P_DaliVersion", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("randomAddress", "IDS_P_RandomAddress", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("port", "IDS_Port", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("shortAddress", "IDS_P_ShortAddress", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("channel", "IDS_Channel", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("instance", "IDS_P_Instance", "IDS_C_RealDevice", true));
			parDataItemList.AddItem(new DataItemDiscriptor("deviceIndex", "IDS_DeviceIndex", "IDS_C_RealDevice", true));
		}

		/// <summary>
		/// A control instance shows "instance"; any other input shows "channel". The common fields
		/// come first in a fixed order.
		/// </summary>
		public static void FillDataItemDiscriptorList(AppInput parInput, DataItemDiscriptorList parList, DataItemDiscriptorList parDataItemList)
		{
			// This order sets the display order: deviceIndex comes right after serialNumber and
			// before firmwareVersion, unlike the order in which InitDevice registers them.
			parList.AddItem(parDataItemList.GetDataItemByName("protocolMode"));
			parList.AddItem(parDataItemList.GetDataItemByName("gtin"));
			parList.AddItem(parDataItemList.GetDataItemByName("gtinInfo"));
			parList.AddItem(parDataItemList.GetDataItemByName("serialNumber"));
			parList.AddItem(parDataItemList.GetDataItemByName("deviceIndex"));
			parList.AddItem(parDataItemList.GetDataItemByName("firmwareVersion"));
			parList.AddItem(parDataItemList.GetDataItemByName("version"));
			parList.AddItem(parDataItemList.GetDataItemByName("randomAddress"));
			parList.AddItem(parDataItemList.GetDataItemByName("port"));
			parList.AddItem(parDataItemList.GetDataItemByName("shortAddress"));
			// A null parInput is allowed and yields the channel entry.
			if (parInput != null && parInput.RealControlInstance != null)
			{
				parList.AddItem(parDataItemList.GetDataItemByName("instance"));
			}
			else
			{
				parList.AddItem(parDataItemList.GetDataItemByName("channel"));
			}
		}

		/// <summary>
		/// Returns the first user of the channel's device title that is an AppInput and skips users
		/// of other types. Returns null when the channel is null, has no title, or no user
		/// qualifies.
		/// </summary>
		public static AppInput GetAppInputFromRealInputChannel(InputChannel parInputChannel)
		{
			if (parInputChannel != null)
			{
				DeviceTitel deviceTitelByDeviceClass = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputChannel, parInputChannel);
				if (deviceTitelByDeviceClass != null)
				{
					for (int i = 0; i < deviceTitelByDeviceClass.UserCount; i++)
					{
						AppInput appInput = deviceTitelByDeviceClass.UserGetElement(i) as AppInput;
						if (appInput != null)
						{
							return appInput;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Does the same scan as the InputChannel overload, but looks the title up under the
		/// ControlInstance class, so it needs the control instance itself rather than a channel.
		/// </summary>
		public static AppInput GetAppInputFromRealInputChannel(ControlInstance parControlInstance)
		{
			if (parControlInstance != null)
			{
				DeviceTitel deviceTitelByDeviceClass = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlInstance, parControlInstance);
				if (deviceTitelByDeviceClass != null)
				{
					for (int i = 0; i < deviceTitelByDeviceClass.UserCount; i++)
					{
						AppInput appInput = deviceTitelByDeviceClass.UserGetElement(i) as AppInput;
						if (appInput != null)
						{
							return appInput;
						}
					}
				}
			}
			return null;
		}
	}
}
