using System;
using System.Xml;

namespace Common
{
	/// <summary>
	/// The program options: one data item per OptionID. Options.PropOptionData holds the global
	/// set, which MainForm stores in the settings file (only the names given by SetXmlItemList);
	/// every DaliUnit keeps its own set as well.
	/// </summary>
	public class OptionData : ElementDataItems
	{
		private static DataItemDiscriptorList dataItemList;

		public ValidBool sendCommandsAllowed;
		public ValidBool sendConfigurationCommandsAllowed;
		public ValidUInt32 userFeatureLevel;
		public ValidUInt32 userAccessRight;
		public ValidByte backgroundLight;
		public ValidByte defaultProjectType;
		public ValidBool startWithOne;
		public ValidBool generateAutoTitel;
		public ValidBool disableApplicationAutoConnection;
		public ValidBool showLevelPercent;
		public ValidBool showOnlyEditDevies;
		public ValidBool blinkBackground;
		public ValidBool knxDeviceAutoGeneration;
		public ValidBool notOnlyRest;
		public ValidBool overwriteDaliData;
		public ValidString defaultUserName;
		public ValidString defaultPassword;
		public ValidString defaultMobileUserName;
		public ValidString defaultMobilePassword;

		/// <summary>
		/// Names written by WriteXml; null writes every valid item.
		/// </summary>
		private StringContainer xmlItemList;

		public OptionData()
		{
			xmlName = Const.XML_OptionData;
			name = Const.Name_OptionData;

			sendCommandsAllowed = AddBool(OptionID.SendCommandsAllowed, true);
			sendConfigurationCommandsAllowed = AddBool(OptionID.SendConfigurationCommandsAllowed, true);
			AddBool(OptionID.ChangeShortAddressAllowed, true);
			AddBool(OptionID.ChangeRandomwAddressAllowed, true);
			AddBool(OptionID.ScanConfigurationProperties, true);
			AddBool(OptionID.ScanLightScenes, true);
			AddBool(OptionID.MemoryBankConfigClone, false);
			AddBool(OptionID.BroadcastDevice, false);
			AddBool(OptionID.SimulateBehavior, false);
			AddBool(OptionID.AnalyseStatusByte, false);
			AddBool(OptionID.HighByteSensitive16Bit, false);
			startWithOne = AddBool(OptionID.StartWithOne, false);
			AddBool(OptionID.CalculateWith60Hz, false);
			AddBool(OptionID.DeleteChannelWithoutPlugPlayType, false);
			generateAutoTitel = AddBool(OptionID.GenerateAutoTitel, true);
			AddBool(OptionID.UseLan, true);
			AddBool(OptionID.UseProtocol, false);
			AddBool(OptionID.AutoResetReplayAnalyse, false);
			// Set unless the user unticks it: Connect, Search without a project and Load configuration from
			// controller make or pick the project for the chosen unit themselves (one project at a time).
			disableApplicationAutoConnection = AddBool(OptionID.DisableApplicationAutoConnection, true);
			AddBool(OptionID.WriteDataBuffered, false);
			AddBool(OptionID.DontScanPlugPlayTypeZero, false);
			showLevelPercent = AddBool(OptionID.ShowLevelPercent, false);
			AddByte(OptionID.DefaultLevelPhysMin, 1, 1, 254);
			AddByte(OptionID.ByteControlLevelShow, 0, 0, 255);
			AddByte(OptionID.OfflineConfigurationPortSize, 4, 1, 4);
			userFeatureLevel = AddUInt32(OptionID.UserFeatureLevel);
			userAccessRight = AddUInt32(OptionID.UserAccessRight);
			backgroundLight = AddByte(OptionID.BackgroundLight, 0, 0, 2);
			showOnlyEditDevies = AddBool(OptionID.ShowOnlyEditDevies, false);
			blinkBackground = AddBool(OptionID.BlinkBackground, false);
			AddBool(OptionID.SimplifyTestFunction, false);
			AddBool(OptionID.AutoOpenLastFile, false);
			knxDeviceAutoGeneration = AddBool(OptionID.KnxDeviceAutoGeneration, false);
			defaultProjectType = AddByte(OptionID.DefaultProjectType, 0, 0, 255);
			AddByte(OptionID.TwilightSensorInterval, 1, 1, 20);
			notOnlyRest = AddBool(OptionID.NotOnlyRest, false);
			overwriteDaliData = AddBool(OptionID.OverwriteDaliData, false);
			defaultUserName = AddString(OptionID.DefaultUserName);
			defaultPassword = AddString(OptionID.DefaultPassword);
			defaultMobileUserName = AddString(OptionID.DefaultMobileUserName);
			defaultMobilePassword = AddString(OptionID.DefaultMobilePassword);
		}

		/// <summary>
		/// Option set of one DaliUnit.
		/// </summary>
		public OptionData(Element parOwner) : this()
		{
		}

		private static DataItemDiscriptor GetDiscriptor(string parName)
		{
			if (dataItemList == null)
				dataItemList = new DataItemDiscriptorList();
			DataItemDiscriptor d = dataItemList.GetDataItemByName(parName);
			if (d == null)
			{
				// text id "IDS_P_" + name with a capital first letter, e.g. IDS_P_StartWithOne
				d = new DataItemDiscriptor(parName, "IDS_P_" + char.ToUpper(parName[0]) + parName.Substring(1), "IDS_C_Options", false);
				dataItemList.list.Add(d);
			}
			return d;
		}

		private ValidBool AddBool(string parName, bool parDefault)
		{
			DataItemDiscriptor d = GetDiscriptor(parName);
			if (d.DataItemEditor == null)
				d.DataItemEditor = new DataItemEditor_Bool();
			ValidBool v = new ValidBool(d, this);
			v.Wert = parDefault;
			dataItems.Add(v);
			return v;
		}

		private ValidByte AddByte(string parName, byte parDefault, byte parMin, byte parMax)
		{
			DataItemDiscriptor d = GetDiscriptor(parName);
			if (d.DataItemEditor == null)
				d.DataItemEditor = new DataItemEditor_Number(parMin, parMax);
			ValidByte v = new ValidByte(d, this);
			v.Wert = parDefault;
			dataItems.Add(v);
			return v;
		}

		private ValidUInt32 AddUInt32(string parName)
		{
			ValidUInt32 v = new ValidUInt32(GetDiscriptor(parName), this);
			dataItems.Add(v);
			return v;
		}

		private ValidString AddString(string parName)
		{
			DataItemDiscriptor d = GetDiscriptor(parName);
			if (d.DataItemEditor == null)
				d.DataItemEditor = new DataItemEditor_String();
			ValidString v = new ValidString(d, this);
			dataItems.Add(v);
			return v;
		}

		/// <summary>
		/// False for an unknown name or one that is no bool option.
		/// </summary>
		public bool GetOptionBool(string parName)
		{
			ValidBool v = GetParameterByName(parName) as ValidBool;
			return v != null && v.Wert;
		}

		public byte GetOptionByte(string parName)
		{
			ValidByte v = GetParameterByName(parName) as ValidByte;
			return v != null ? v.Wert : (byte)0;
		}

		public UInt32 GetOptionUInt32(string parName)
		{
			ValidUInt32 v = GetParameterByName(parName) as ValidUInt32;
			return v != null ? v.Wert : 0;
		}

		/// <summary>
		/// The option set sends no more change messages (its unit is closed).
		/// </summary>
		public void Terminate()
		{
			supressChangeMessages++;
		}

		public void SetXmlItemList(StringContainer parList)
		{
			xmlItemList = parList;
		}

		public override int WriteAttributeXml(XmlWriter writer)
		{
			if (xmlItemList == null)
				return base.WriteAttributeXml(writer);

			int cntValid = 0;
			foreach (ValidBase dataItem in dataItems)
			{
				if (xmlItemList.Exist(dataItem.Name) && dataItem.WriteXml(writer))
					cntValid++;
			}
			return cntValid;
		}

		/// <summary>
		/// Reads the OptionData element of a settings file section and stops at the end of the
		/// section, so the sections behind it are still read.
		/// </summary>
		public new void ReadXml(XmlReader parReader, XmlFileItemRead parItemRead)
		{
			try
			{
				if (parReader == null || parReader.Xml.IsEmptyElement)
					return;
				while (parReader.Xml.Read() && !parReader.isItemEnd())
				{
					if (parReader.Xml.NodeType == XmlNodeType.Element && parReader.Xml.Name == xmlName)
						ReadXml(parReader);
				}
			}
			catch { }
		}
	}
}
