/*
 * Keeps one flat list of DeviceTitel records for control gear, control devices and their
 * instances, input couplers, channels and panels. Each record holds a name plus identifying data
 * such as port, short address, channel, device type, gtin, serial number and device index. Each
 * record is also linked to the live device element it names. The GetDevice overloads scan the list
 * in container order and return the index-th match, so callers pass 0, 1, 2, ... to walk every
 * match. The Update* methods take a scanned device, find its record by gtin and serial or else by
 * port and short address, then reattach, refresh or create that record, name it, and raise the
 * matching add event. The SetTitel overloads move a chosen name onto a device instead.
 */
using System;
using System.Text;
using Common;
using DaliControlGear;
using DaliControlDevice;
using DaliInputDevice;

namespace DaliCommunication
{
	/// <summary>
	/// Every lookup below casts each element of the inherited container to DeviceTitel, so nothing
	/// but DeviceTitel records may be placed in it. GetContainerElement keeps to this when elements
	/// are built by XML name.
	/// </summary>
	public class DeviceTitelContainer : Element
	{
		private UsedForMergingAsUnusedDeviceEventHandler delegateUsedForMergingAsUnusedDevice;
		/// <summary>
		/// Walks the elements that use this container, in order, and returns the first one that is
		/// a DaliUnit_Base. Returns null when none is.
		/// </summary>
		public DaliUnit_Base DaliUnit
		{
			get
			{
				for ( int i = 0 ; i<this.UserCount ; i++ ) {
					DaliUnit_Base daliUnit_Base = this.UserGetElement( i ) as DaliUnit_Base;
					if ( daliUnit_Base != null ) {
						return daliUnit_Base;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// When false, UpdateControlDeviceInstance returns at once, so control instance records are
		/// neither created nor refreshed from the instance's device type.
		/// </summary>
		public bool flagSetControlDeviceChannelTitelByPlugPlayType = true;
		private StringContainer controlDeviceChangeMessageFilter = new StringContainer();
		/// <summary>
		/// When false, UpdateInputDeviceChannel(InputChannel) returns at once, so input channel
		/// records are neither created nor refreshed from the plug-and-play type.
		/// </summary>
		public bool flagSetInputDeviceChannelTitelByPlugPlayType = true;
		/// <summary>
		/// InitInputDevice fills this list with the two panel item names and hands it to the direct
		/// message listener. Only changes to those two items therefore reach
		/// InputDeviceDirectChangeMessage.
		/// </summary>
		private StringContainer inputDeviceChangeMessageFilter = new StringContainer();

		public DeviceTitelContainer()
		{
			this.xmlName = "DeviceTitelContainer";
			this.name = "DeviceTitelContainer";
			this.generateToStringMessageWithCountChange = true;
			this.storeContainerInXml = true;
		}

		/// <summary>
		/// "No device" appears only when the container list has not been created. An existing but
		/// empty list gives "Count: 0".
		/// </summary>
		public override string ToString()
		{
			if ( this.container != null ) {
				return "Count: " + this.container.Count.ToString();
			}

			return "No device";
		}

		/// <summary>
		/// Counts the records of one class in container order. Returns 0 when the list is null or
		/// holds none of that class.
		/// </summary>
		public int GetCountOfType( TypeDeviceTitelClass parDeviceTitelClass )
		{
			int count = 0;

			if ( this.container != null ) {
				foreach ( Element element in this.container ) {
					if ( (element as DeviceTitel).deviceTitelClass == parDeviceTitelClass ) {
						count++;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// This default overload compares titles ignoring case, so "Hall 1" and "HALL 1" find the
		/// same record.
		/// </summary>
		public DeviceTitel GetDevice( TypeDeviceTitelClass deviceTitelClass, string titel, int index = 0 )
		{
			return this.GetDevice( deviceTitelClass, titel, index, true );
		}

		/// <summary>
		/// The index counts matches, not list positions. Example: the list holds gear A titled
		/// "Hall", gear B titled "Desk" and gear C titled "hall". With ignoreCase, index 0 returns
		/// A, index 1 returns C, and index 2 returns null. An Undefined class, a null or empty
		/// title, or a null list return null without scanning.
		/// </summary>
		public DeviceTitel GetDevice( TypeDeviceTitelClass deviceTitelClass, string titel, int index, bool ignoreCase )
		{
			int matchIndex = 0;
			if ( deviceTitelClass != TypeDeviceTitelClass.Undefined && titel != null && titel.Length != 0 && this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass ) {
						if ( string.Compare( deviceTitel.titel.Text, titel, ignoreCase ) == 0 ) {
							if ( matchIndex == index ) {
								return deviceTitel;
							}

							matchIndex++;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// A record is a candidate only when its port and short address are both Valid. A cleared
		/// field therefore never matches, even if its stored Wert equals the arguments.
		/// </summary>
		public DeviceTitel GetDevice( TypeDeviceTitelClass deviceTitelClass, byte port, byte shortAddress, int index )
		{
			int matchIndex = 0;
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.port.Valid && deviceTitel.shortAddress.Valid && deviceTitel.deviceTitelClass == deviceTitelClass ) {
						if ( deviceTitel.port.Wert == port && deviceTitel.shortAddress.Wert == shortAddress ) {
							if ( matchIndex == index ) {
								return deviceTitel;
							}

							matchIndex++;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Stricter than the port and address lookup: channel and device type must also be Valid
		/// and equal. The two Update*Channel overloads without a coupler use it when the device has
		/// no valid identification data.
		/// </summary>
		public DeviceTitel GetDevice( TypeDeviceTitelClass deviceTitelClass, byte port, byte shortAddress, byte channel, byte deviceType, int index )
		{
			int matchIndex = 0;
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass && deviceTitel.port.Valid && deviceTitel.shortAddress.Valid && deviceTitel.channel.Valid && deviceTitel.deviceType.Valid ) {
						if ( deviceTitel.port.Wert == port && deviceTitel.shortAddress.Wert == shortAddress && deviceTitel.channel.Wert == channel && deviceTitel.deviceType.Wert == deviceType ) {
							if ( matchIndex == index ) {
								return deviceTitel;
							}

							matchIndex++;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Takes no class argument. It searches only ControlGear and InputCoupler records. Gtin and
		/// serial must both be Valid, and they are compared case-sensitively with ==.
		/// UpdateControlGear walks this overload with a growing index.
		/// </summary>
		public DeviceTitel GetDevice( string xGtin, string xSerialNumber, int index )
		{
			int matchIndex = 0;
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlGear || deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputCoupler ) {
						if ( deviceTitel.xGtin.Valid && deviceTitel.xSerialNumber.Valid && deviceTitel.xGtin.Text == xGtin && deviceTitel.xSerialNumber.Text == xSerialNumber ) {
							if ( matchIndex == index ) {
								return deviceTitel;
							}

							matchIndex++;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Same gtin and serial match as above, but limited to the given class and ignoring device
		/// index. The coupler and panel lookups use it, so one coupler record serves whatever
		/// device index the device reports.
		/// </summary>
		public DeviceTitel GetDevice( TypeDeviceTitelClass deviceTitelClass, string xGtin, string xSerialNumber, int index )
		{
			int matchIndex = 0;
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass && deviceTitel.xGtin.Valid && deviceTitel.xSerialNumber.Valid && deviceTitel.xGtin.Text == xGtin && deviceTitel.xSerialNumber.Text == xSerialNumber ) {
						if ( matchIndex == index ) {
							return deviceTitel;
						}

						matchIndex++;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Adds a required Valid device index that must equal the argument. A record whose device
		/// index was never set is skipped.
		/// </summary>
		public DeviceTitel GetDevice( TypeDeviceTitelClass deviceTitelClass, string gtin, string serialNumber, byte deviceIndex, int index )
		{
			int matchIndex = 0;
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass && deviceTitel.xGtin.Valid && deviceTitel.xSerialNumber.Valid && deviceTitel.deviceIndex.Valid ) {
						if ( deviceTitel.xGtin.Text == gtin && deviceTitel.xSerialNumber.Text == serialNumber && deviceTitel.deviceIndex.Wert == deviceIndex ) {
							if ( matchIndex == index ) {
								return deviceTitel;
							}

							matchIndex++;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// A deviceIndex of 255 returns null before scanning, so no record is ever matched for that
		/// value. The channel must also be Valid and equal.
		/// </summary>
		public DeviceTitel GetDevice( TypeDeviceTitelClass deviceTitelClass, string gtin, string serialNumber, byte deviceIndex, byte channel, int index )
		{
			int matchIndex = 0;
			if ( deviceIndex == 255 ) {
				return null;
			}

			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass && deviceTitel.xGtin.Valid && deviceTitel.xSerialNumber.Valid && deviceTitel.deviceIndex.Valid && deviceTitel.channel.Valid ) {
						if ( deviceTitel.xGtin.Text == gtin && deviceTitel.xSerialNumber.Text == serialNumber && deviceTitel.deviceIndex.Wert == deviceIndex && deviceTitel.channel.Wert == channel ) {
							if ( matchIndex == index ) {
								return deviceTitel;
							}

							matchIndex++;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first record of the class whose title matches ignoring case. If there is
		/// none, it creates a record whose title is exactly the given text and adds it. It returns
		/// null for an Undefined class or an empty title, so callers must check the result.
		/// </summary>
		public DeviceTitel GetMakeDeviceTitel( TypeDeviceTitelClass deviceTitelClass, string titel )
		{
			if ( deviceTitelClass != TypeDeviceTitelClass.Undefined && titel != null && titel.Length != 0 ) {
				DeviceTitel deviceTitel = this.GetDevice( deviceTitelClass, titel, 0 );
				if ( deviceTitel == null ) {
					deviceTitel = new DeviceTitel( deviceTitelClass );
					deviceTitel.titel.ValidText = titel;
					this.Add( deviceTitel );
				}

				return deviceTitel;
			}

			return null;
		}

		/// <summary>
		/// Removes nothing. Each record of the class stays in the list with its existing flag set
		/// to false, so later Update* calls can mark the ones still present again.
		/// </summary>
		public void ClearContainer( TypeDeviceTitelClass deviceTitelClass )
		{
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass ) {
						deviceTitel.existing.ValidWert = false;
					}
				}
			}
		}

		/// <summary>
		/// With parForce false, a record that already has a valid, non-empty title keeps it and the
		/// call returns false.
		/// </summary>
		public bool GenerateAutoTitel( DeviceTitel deviceTitel )
		{
			return this.GenerateAutoTitel( deviceTitel, false );
		}

		/// <summary>
		/// Builds a title from port and short address and returns true only when it wrote one. It
		/// returns false for a null record, when CheckUsable fails, for ControlInstance and any
		/// class other than ControlGear and InputChannel, and for an InputChannel whose device type
		/// is not Valid or is 0. For ControlInstance this means callers that fall back to this
		/// method get no title.
		/// </summary>
		public bool GenerateAutoTitel( DeviceTitel deviceTitel, bool parForce )
		{
			if ( deviceTitel == null ) {
				return false;
			}

			if ( deviceTitel.titel.Valid && deviceTitel.titel.Text.Length > 0 && !parForce ) {
				return false;
			}

			if ( !deviceTitel.CheckUsable() ) {
				return false;
			}

			// With the "startWithOne" option the shown number is the short address plus one.
			// Address 4 shows as 5. byte.MaxValue is left alone so the addition cannot wrap it
			// round to 0.
			byte value = deviceTitel.shortAddress.Wert;
			if ( Options.GetOptionBool( "startWithOne" ) && value != byte.MaxValue ) {
				value += 1;
			}

			int suffixNumber = 0;
			// Retries with a growing counter until ExistTitel finds no case-insensitive clash in
			// the class. With the default gear text, a clash turns "...05" into "...05 1", then
			// "...05 2". A dlgGenerateGearTitle delegate must also return a different text for
			// each suffixNumber, or the loop never ends.
			while ( true ) {
				string text;
				switch ( deviceTitel.deviceTitelClass ) {
					case TypeDeviceTitelClass.ControlGear: {
						if ( DeviceTitelCenter.dlgGenerateGearTitle != null ) {
							text = DeviceTitelCenter.dlgGenerateGearTitle( deviceTitel.port.Wert, value, suffixNumber );
						}
						else {
							// Default gear text is the resource string, a space, the port text,
							// then the address padded to two digits. "D2" turns 5 into "05" and
							// leaves 12 as "12".
							text = Resource.GetString( "IDS_Ballast" );
							text = text + " " + DaliHelper.PortToString( deviceTitel.port.Wert );
							text += value.ToString( "D2" );
							if ( suffixNumber > 0 ) {
								text = text + " " + suffixNumber.ToString();
							}
						}

						break;
					}
					case TypeDeviceTitelClass.ControlInstance: {
						return false;
					}
					case TypeDeviceTitelClass.InputChannel: {
						if ( !deviceTitel.deviceType.Valid || deviceTitel.deviceType.Wert == 0 ) {
							return false;
						}

						// Channel text is the plug-and-play type text, a space, the port text, the
						// unpadded address, a dash and the channel. Address 12 and channel 3 give
						// "... 12-3", before any suffix.
						text = DaliInputDevice.InputDeviceHelper.GetPlugPlayTypeText( deviceTitel.deviceType );
						text = text + " " + DaliHelper.PortToString( deviceTitel.port.Wert );
						text += value.ToString();
						text = text + "-" + deviceTitel.channel.Wert.ToString();
						if ( suffixNumber > 0 ) {
							text = text + " " + suffixNumber.ToString();
						}

						break;
					}
					default: {
						return false;
					}
				}

				// ExistTitel leaves this record out of the clash test. A forced rebuild that
				// produces the record's current text therefore succeeds without a suffix.
				if ( !this.ExistTitel( deviceTitel.deviceTitelClass, text, deviceTitel ) ) {
					deviceTitel.titel.ValidText = text;
					return true;
				}

				suffixNumber++;
			}
		}

		/// <summary>
		/// Looks for a clash only within one class, ignoring case, and skips excludeDeviceTitel by
		/// reference. A null title or a null list returns false.
		/// </summary>
		public bool ExistTitel( TypeDeviceTitelClass deviceTitelClass, string titel, DeviceTitel excludeDeviceTitel )
		{
			if ( this.container != null && titel != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel != excludeDeviceTitel ) {
						if ( deviceTitel.deviceTitelClass == deviceTitelClass ) {
							if ( string.Compare( deviceTitel.titel.Text, titel, true ) == 0 ) {
								return true;
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Marks addresses 0 to 63 taken by records of this class on this port, then returns the
		/// lowest unmarked one. Only the stored Wert values are read here, not their Valid flags,
		/// and values of 64 or more are ignored. Example: taken addresses 0, 1 and 3 give 2. If all
		/// 64 are taken, the result is byte.MaxValue.
		/// </summary>
		public byte GetNextFreeShortAddress( string daliUnitSerialNumber, TypeDeviceTitelClass deviceTitelClass, byte port )
		{
			bool[] usedAddresses = new bool[ 64 ];
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass ) {
						if ( deviceTitel.port.Wert == port ) {
							if ( deviceTitel.shortAddress.Wert < 64 ) {
								usedAddresses[ deviceTitel.shortAddress.Wert ] = true;
							}
						}
					}
				}
			}

			for ( byte b = 0 ; b<64 ; b += 1 ) {
				if ( !usedAddresses[ b ] ) {
					return b;
				}
			}

			return byte.MaxValue;
		}

		/// <summary>
		/// An empty or null newTitel falls back to the new record's TitelBase. The record is named
		/// before it is added, so the name is settled before the record enters the list.
		/// </summary>
		public DeviceTitel MakeNew( TypeDeviceTitelClass typeDeviceTitelClass, string newTitel )
		{
			DeviceTitel deviceTitel = new DeviceTitel( typeDeviceTitelClass );
			string text;

			if ( newTitel != null && newTitel.Length > 0 ) {
				text = newTitel;
			}
			else {
				text = deviceTitel.TitelBase;
			}

			this.AutoTitel( deviceTitel, text, true, false );

			this.Add( deviceTitel );
			return deviceTitel;
		}

		/// <summary>
		/// Tries "&lt;base&gt; 1", "&lt;base&gt; 2" and so on until CheckTitle returns an empty
		/// string for the text. Example: if "Room 1" is taken, the record becomes "Room 2". A null
		/// titelBaseData returns null without creating anything.
		/// </summary>
		public DeviceTitel MakeNew( TypeDeviceTitelClass typeDeviceTitelClass, Element titelBaseData )
		{
			if ( titelBaseData == null ) {
				return null;
			}

			DeviceTitel deviceTitel = new DeviceTitel( typeDeviceTitelClass );
			int suffixNumber = 1;
			string text;
			while ( true ) {
				text = titelBaseData.TitelBase + " " + suffixNumber.ToString();
				if ( this.CheckTitle( ref text, deviceTitel, false ) == "" ) {
					break;
				}

				suffixNumber++;
			}

			deviceTitel.titel.ValidText = text;
			this.Add( deviceTitel );
			return deviceTitel;
		}

		/// <summary>
		/// MakeTitel and ChangeTitel differ in the separator passed to AutoTitel (blank versus
		/// underscore) and in the bool flag. Both pass DlgCompareTitel as the comparer, so name
		/// clashes count only within one class. A null record returns false without calling
		/// AutoTitel.
		/// </summary>
		public bool MakeTitel( DeviceTitel deviceTitel, string titelBase )
		{
			return deviceTitel != null && this.AutoTitel( deviceTitel, titelBase, Element.TitleSeperator.Blank, true, this.DlgCompareTitel );
		}

		public bool ChangeTitel( DeviceTitel deviceTitel, string newTitel )
		{
			return deviceTitel != null && this.AutoTitel( deviceTitel, newTitel, Element.TitleSeperator.UnderScore, false, this.DlgCompareTitel );
		}

		/// <summary>
		/// Returns true only when both elements are DeviceTitel records of the same class, both
		/// have a TitelFull, and the texts are equal ignoring case. Records of different classes
		/// may therefore share a name.
		/// </summary>
		public bool DlgCompareTitel( Element e1, Element e2 )
		{
			if ( e1 is DeviceTitel && e2 is DeviceTitel ) {
				if ( ( e1 as DeviceTitel ).TitelFull != null && ( e2 as DeviceTitel ).TitelFull != null ) {
					if ( ( e1 as DeviceTitel ).deviceTitelClass == ( e2 as DeviceTitel ).deviceTitelClass ) {
						if ( string.Compare( ( e1 as DeviceTitel ).TitelFull.Text, ( e2 as DeviceTitel ).TitelFull.Text, true ) == 0 ) {
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the first record, by position, for which that record's own Compare accepts the
		/// argument. Elements that are not DeviceTitel are passed over. Returns null when none
		/// matches.
		/// </summary>
		public DeviceTitel GetComparableItemTo( DeviceTitel deviceTitel )
		{
			for ( Int32 i = 0 ; i < this.Count ; i++ ) {
				DeviceTitel iDevice = this.GetElement( i ) as DeviceTitel;
				if ( iDevice != null ) {
					if ( iDevice.Compare( deviceTitel ) ) {
						return iDevice;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// A valid serial number on any record of the class is enough to return true. Gtin is not
		/// looked at.
		/// </summary>
		public bool IdentificationDataExisting( TypeDeviceTitelClass deviceTitelClass )
		{
			if ( this.container != null ) {
				foreach ( DeviceTitel deviceTitel in this.container ) {
					if ( deviceTitel.deviceTitelClass == deviceTitelClass ) {
						if ( deviceTitel.xSerialNumber.Valid ) {
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Same effect as ClearContainer, but for records of every class at once.
		/// </summary>
		public void SetAllToNotExist()
		{
			for ( Int32 i = 0 ; i < this.Count ; i++ ) {
				DeviceTitel iDevice = this.GetElement( i ) as DeviceTitel;
				if ( iDevice != null ) {
					iDevice.existing.ValidWert = false;
				}
			}
		}

		/// <summary>
		/// Only the "DeviceTitel" name builds an element. Any other name returns null and adds
		/// nothing. The empty record is added to the list here, before the caller fills in its
		/// data.
		/// </summary>
		public override Element GetContainerElement( string xmlName, bool autoTitel, bool makeGuid )
		{
			Element element = null;

			if ( xmlName == "DeviceTitel" ) {
				element = new DeviceTitel();
			}

			if ( element != null ) {
				// With makeGuid, the record gets a freshly generated GUID in text form. Otherwise
				// its guid field is left as the constructor set it.
				if ( makeGuid ) {
					Guid guid = Guid.NewGuid();
					element.guid.ValidText = guid.ToString();
				}

				this.Add( element );
				return element;
			}

			return null;
		}

		public override TypeMessageFilter GetDefaultAddMessageFilter( Element parElement )
		{
			return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
		}

		/// <summary>
		/// Builds a new list on every call, so a caller may change the returned list without
		/// affecting other records. The four names are the change messages named for records added
		/// to this container.
		/// </summary>
		public override StringContainer GetDefaultAddChangeMessageFilterList( Element parElement )
		{
			StringContainer stringContainer = new StringContainer();
			stringContainer.Add( "toString" );
			stringContainer.Add( "titel" );
			stringContainer.Add( "titleTemplateCoupler" );
			stringContainer.Add( "existing" );

			return stringContainer;
		}

		/// <summary>
		/// Returns true as soon as one Scene record is found. A null or empty list gives false.
		/// </summary>
		public bool ExistAnyScene()
		{
			if ( this.container != null ) {
				for ( int i = 0 ; i<this.container.Count ; i++ ) {
					DeviceTitel deviceTitel = this.GetElement( i ) as DeviceTitel;
					if ( deviceTitel != null ) {
						if ( deviceTitel.deviceTitelClass == TypeDeviceTitelClass.Scene ) {
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Only a provider "type" of InputCoupler builds anything. A null type returns null at
		/// once, and any other type also ends with null. For a coupler, it adds the coupler record
		/// named from the provider's "titelBase" (or "Coupler"), then one InputChannel record per
		/// channel of each device index.
		/// </summary>
		public DeviceTitel MakeDevice( DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin )
		{
			DeviceTitel deviceTitel = null;

			String titelStr;

			String infoString = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "type", parDeviceClass, xGtin );
			if ( infoString == null ) {
				return null;
			}

			if ( infoString == TypeDeviceTitelClass.InputCoupler.ToString() ) {
				deviceTitel = new DeviceTitel( TypeDeviceTitelClass.InputCoupler, xGtin );

				titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", parDeviceClass, xGtin );
				if ( titelStr == null ) {
					titelStr = "Coupler";
				}
				AutoTitel( deviceTitel, titelStr, false, true );
				this.Add( deviceTitel );

				byte deviceSize = 0;

				// If the provider has no "deviceSize", the caller gets null, while the coupler
				// record added just above stays in the list.
				if ( !DeviceDataProviderCenter.deviceDataProvider.GetInfoAsByte( "deviceSize", parDeviceClass, xGtin, ref deviceSize ) ) {
					return null;
				}

				DeviceTitel parentDeviceTitel = null;
				for ( byte deviceIndex = 0 ; deviceIndex < deviceSize ; deviceIndex++ ) {
					byte channelSize = 0;
					if ( DeviceDataProviderCenter.deviceDataProvider.GetInfoAsByte( "channelSize", parDeviceClass, xGtin, deviceIndex, ref channelSize ) ) {
						// The coupler becomes the parent only for a device index with at most one
						// channel. For a wider index the variable keeps its value from an earlier
						// index, and it is null until such an index has been seen.
						if ( channelSize <= 1 ) {
							parentDeviceTitel = deviceTitel;
						}
						// Channels are numbered from 1. A missing plugAndPlayType ends the
						// channels of the current device index, and the outer loop moves on to the
						// next index.
						for ( byte channelIndex = 1 ; channelIndex <= channelSize ; channelIndex++ ) {
							byte plugAndPlayType = 0;
							if ( !DeviceDataProviderCenter.deviceDataProvider.GetInfoAsByte( "plugAndPlayType", parDeviceClass, xGtin, deviceIndex, channelIndex, ref plugAndPlayType ) ) {
								break;
							}

							DeviceTitel channelTitel = new DeviceTitel( TypeDeviceTitelClass.InputChannel, xGtin, deviceIndex, channelIndex, plugAndPlayType );

							// Channel names come from the provider per gtin, device index and
							// channel, falling back to "Channel". Each channel record is named
							// before it is added and linked.
							titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", parDeviceClass, xGtin, deviceIndex, channelIndex );
							if ( titelStr == null ) {
								titelStr = "Channel";
							}

							AutoTitel( channelTitel, titelStr, false, false, true );
							this.Add( channelTitel );
							channelTitel.Add( parentDeviceTitel );
						}
					}
				}
			}

			return deviceTitel;
		}



		/// <summary>
		/// Backing store for OnDeviceTitelAddControlInstance. UpdateControlDeviceInstance raises it
		/// with the instance after linking a record to it.
		/// </summary>
		private DeviceTitelAddControlInstanceEventHandler m_OnDeviceTitelAddControlInstance;
		public event DeviceTitelAddControlInstanceEventHandler OnDeviceTitelAddControlInstance
		{
			add
			{
				m_OnDeviceTitelAddControlInstance += value;
			}
			remove
			{
				m_OnDeviceTitelAddControlInstance -= value;
			}
		}

		/// <summary>
		/// Does nothing unless the device memory bank holds Valid gtin, serialNumber and
		/// deviceIndex items and the device's instanceSize is Valid. It then finds the
		/// ControlCoupler record by gtin and serial, or builds one, links it to the device, and
		/// passes it to UpdateControlDeviceChannel for every instance.
		/// </summary>
		public void UpdateControlDevice( ControlDevice controlDevice )
		{
			DeviceTitel deviceTitel = null;
			DeviceTitel couplerTitel = null;

			if ( controlDevice == null ) {
				return;
			}

			StringObject gtinItem = controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "gtin" ) );
			StringObject serialNumberItem = controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "serialNumber" ) );
			StringObject deviceIndexItem = controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
			StringObject deviceCountItem = controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceCount" ) );

			if ( gtinItem != null && serialNumberItem != null && deviceIndexItem != null
				&& gtinItem.status == TypeStringObjcetState.Valid
				&& serialNumberItem.status == TypeStringObjcetState.Valid
				&& deviceIndexItem.status == TypeStringObjcetState.Valid
				&& controlDevice.instanceSize.Valid ) {

				deviceTitel = this.GetDevice( TypeDeviceTitelClass.ControlCoupler, gtinItem.text, serialNumberItem.text, 0 );
				if ( deviceTitel != null ) {
					// The device already carries a different coupler record. That record is
					// destroyed when CanBeCleanedUp allows it. Otherwise, linked coupler and
					// instance records whose gtin and serial differ from this device's are removed
					// from the device and from its instances.
					couplerTitel = (controlDevice.GetElementByXmlName( "DeviceTitel" ) as DeviceTitel);

					if ( couplerTitel != deviceTitel ) {
						if ( couplerTitel != null ) {
							if ( couplerTitel.CanBeCleanedUp() ) {
								couplerTitel.Destroy();
							}
							else {
								RemoveWrongDeviceTitelConnection( controlDevice, TypeDeviceTitelClass.ControlCoupler, gtinItem.text, serialNumberItem.text );

								foreach ( ControlInstance controlInstance in controlDevice.controlInstanceContainer ) {
									RemoveWrongDeviceTitelConnection( controlInstance, TypeDeviceTitelClass.ControlInstance, gtinItem.text, serialNumberItem.text );
								}
							}
						}
						couplerTitel = deviceTitel;

						controlDevice.Add( couplerTitel );

						controlDevice.SendChangeMessage( "titel" );
					}
				}
				else {
					// No coupler record exists for this gtin and serial. Each instance therefore
					// drops its old record, which is marked not existing, and the old record's
					// coupler is marked too. Every ControlInstance record using that old coupler
					// is then unlinked from its instance, and every ControlDevice using the old
					// coupler drops it, before a new coupler is built.
					foreach ( ControlInstance controlInstance in controlDevice.controlInstanceContainer ) {
						DeviceTitel instanceTitel = controlInstance.DeviceTitel;
						if ( instanceTitel != null ) {
							controlInstance.Delete( instanceTitel );
							instanceTitel.SetExisting( false );

							DeviceTitel instanceCoupler = instanceTitel.PropInputCoupler;
							if ( instanceCoupler != null ) {
								instanceCoupler.SetExisting( false );
								int nr = 0;

								while ( true ) {
									DeviceTitel subDevice = DeviceTitel.GetDeviceTitelUserByDeviceClass( TypeDeviceTitelClass.ControlInstance, instanceCoupler, nr );
									if ( subDevice == null ) {
										break;
									}
									ControlInstance sunControlInstance = subDevice.UserGetElementByXmlName( "ControlInstance" ) as ControlInstance;
									if ( sunControlInstance != null ) {
										sunControlInstance.Delete( subDevice );
									}
									nr++;
								}

								nr = 0;
								while ( true ) {
									ControlDevice subControlDevice = instanceCoupler.UserGetElementByXmlName( "ControlDevice", nr ) as ControlDevice;
									if ( subControlDevice == null ) {
										break;
									}

									subControlDevice.Delete( instanceCoupler );
									nr++;
								}
							}
						}
					}

					couplerTitel = new DeviceTitel( TypeDeviceTitelClass.ControlCoupler );

					couplerTitel.xGtin.ValidText = gtinItem.text;
					couplerTitel.xSerialNumber.ValidText = serialNumberItem.text;
					couplerTitel.randomAddress.SetValidUInt32 = controlDevice.RandomAddress;

					// The device index text is converted once and stored on the coupler.
					// UpdateControlDeviceChannel reads the device index again from the device for
					// each instance.
					byte deviceIndex = StringUtil.StringToByte( deviceIndexItem.text );
					couplerTitel.deviceIndex.ValidWert = deviceIndex;
					couplerTitel.existing.Clear();

					// The coupler name comes from the provider's "titelBase" for this gtin as a
					// ControlDevice, falling back to "Coupler". It is set before the record is
					// added to the list and linked to the device.
					String titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.ControlDevice, gtinItem.text );
					if ( titelStr == null ) {
						titelStr = "Coupler";
					}
					AutoTitel( couplerTitel, titelStr, false, true );
					this.Add( couplerTitel );

					controlDevice.Add( couplerTitel );

					couplerTitel.SendChangeMessage( "titel" );
				}

				// Runs in both branches, so every instance is reconciled against the coupler that
				// the device now carries, whether it was found or newly built.
				foreach ( ControlInstance controlInstance in controlDevice.controlInstanceContainer ) {
					this.UpdateControlDeviceChannel( controlInstance, couplerTitel );
				}
			}
		}

		/// <summary>
		/// When the instance has no record, it looks one up by the coupler's gtin and serial plus
		/// the device index and channel, creating it if absent. When the instance already has a
		/// record, only missing identification is filled in from the coupler and the port and
		/// address are kept current. Null arguments, or an instance without a device, do nothing.
		/// </summary>
		public void UpdateControlDeviceChannel( ControlInstance controlInstance, DeviceTitel deviceTitelCoupler )
		{
			if ( controlInstance == null || controlInstance.controlDevice == null || deviceTitelCoupler == null ) {
				return;
			}

			if ( controlInstance.DeviceTitel == null ) {
				if ( !controlInstance.deviceType.Valid || controlInstance.deviceType.Wert == 0 ) {
					return;
				}

				// The device index is read from the device's own data item here and must be Valid.
				// Without it the instance is left without a record.
				StringObject dataItemStringObject = controlInstance.controlDevice.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
				if ( dataItemStringObject.status != TypeStringObjcetState.Valid ) {
					return;
				}
				byte deviceIndex = StringUtil.StringToByte( dataItemStringObject.text );
				DeviceTitel deviceTitelControlInstance = GetDevice( TypeDeviceTitelClass.ControlInstance, deviceTitelCoupler.xGtin.Text, deviceTitelCoupler.xSerialNumber.Text, deviceIndex, controlInstance.channel.Wert, 0 );
				if ( deviceTitelControlInstance == null ) {
					String titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.ControlDevice, deviceTitelCoupler.xGtin.Text, deviceIndex, controlInstance.channel.Wert );
					// With no provider name, the device type picks a fallback. 1 gives
					// "Button-<channel>". 2 gives "Switch-<channel>" if the ControlInstance302
					// child has p302_Switch set, otherwise "Slider". 3 gives "Occupancy", 4 gives
					// "LightSensor", and anything else gives "Unknown-<channel>". Example: type 1
					// on channel 2 gives "Button-2".
					if ( titelStr == null ) {
						if ( !controlInstance.deviceType.Valid ) {
							return;
						}

						switch ( controlInstance.deviceType.Wert ) {
							case 1: {
									titelStr = "Button-" + controlInstance.channel.Wert.ToString();
									break;
								}
							case 2: {
									ControlInstance302 controlInstance302 = controlInstance.GetElementByXmlName( "ControlInstance302" ) as ControlInstance302;
									if ( controlInstance302 != null && controlInstance302.p302_Switch.Wert ) {
										titelStr = "Switch-" + controlInstance.channel.Wert.ToString();
									}
									else {
										titelStr = "Slider";
									}

									break;
								}
							case 3: {
									titelStr = "Occupancy";
									break;
								}
							case 4: {
									titelStr = "LightSensor";
									break;
								}
							default: {
									titelStr = "Unknown-" + controlInstance.channel.Wert.ToString();
									break;
								}
						}
					}

					// The new record copies gtin, serial and dp serial from the coupler, and takes
					// random address, port and short address from the device. Channel and type
					// come from the instance, and it is marked existing before it is named.
					deviceTitelControlInstance = new DeviceTitel( TypeDeviceTitelClass.ControlInstance );

					deviceTitelControlInstance.xGtin.SetValidString = deviceTitelCoupler.xGtin;
					deviceTitelControlInstance.xSerialNumber.SetValidString = deviceTitelCoupler.xSerialNumber;
					deviceTitelControlInstance.dpSerialNumber.SetValidString = deviceTitelCoupler.dpSerialNumber;
					deviceTitelControlInstance.randomAddress.SetValidUInt32 = controlInstance.controlDevice.RandomAddress;
					deviceTitelControlInstance.deviceIndex.ValidWert = deviceIndex;

					deviceTitelControlInstance.port.SetValidByte = controlInstance.controlDevice.port;
					deviceTitelControlInstance.shortAddress.SetValidByte = controlInstance.controlDevice.shortAddress;
					deviceTitelControlInstance.channel.SetValidByte = controlInstance.channel;
					deviceTitelControlInstance.deviceType.SetValidByte = controlInstance.deviceType;

					deviceTitelControlInstance.existing.ValidWert = true;

					// The coupler is linked before naming, so AutoTitel sees a record already tied
					// to its coupler.
					deviceTitelControlInstance.Add( deviceTitelCoupler );
					if ( titelStr != null ) {
						AutoTitel( deviceTitelControlInstance, titelStr, false, false, true );
					}
					else {
						GenerateAutoTitel( deviceTitelControlInstance );
					}

					this.Add( deviceTitelControlInstance );
					controlInstance.Add( deviceTitelControlInstance );

					deviceTitelControlInstance.SendChangeMessage( "titel" );
					return;
				}

				// The record was found by identification. Links are added in both directions only
				// where missing, and port and short address follow the device when it has been
				// readdressed.
				if ( !controlInstance.Contains( deviceTitelControlInstance ) ) {
					controlInstance.Add( deviceTitelControlInstance );
				}

				if ( !deviceTitelControlInstance.Contains( deviceTitelCoupler ) ) {
					deviceTitelControlInstance.Add( deviceTitelCoupler );
				}

				deviceTitelControlInstance.existing.ValidWert = true;

				if ( deviceTitelControlInstance.port.Wert != controlInstance.controlDevice.port.Wert ) {
					deviceTitelControlInstance.port.ValidWert = controlInstance.controlDevice.port.Wert;
				}
				if ( deviceTitelControlInstance.shortAddress.Wert != controlInstance.controlDevice.shortAddress.Wert ) {
					deviceTitelControlInstance.shortAddress.ValidWert = controlInstance.controlDevice.shortAddress.Wert;
				}
			}
			else {
				// Values already Valid on the record are kept even if the coupler's differ. Only
				// invalid fields are filled. A "titel" change message is sent only when the
				// coupler link is new.
				DeviceTitel deviceTitelControlInstance = controlInstance.DeviceTitel;
				if ( !deviceTitelControlInstance.xGtin.Valid ) {
					deviceTitelControlInstance.xGtin.SetValidString = deviceTitelCoupler.xGtin;
				}
				if ( !deviceTitelControlInstance.xSerialNumber.Valid ) {
					deviceTitelControlInstance.xSerialNumber.SetValidString = deviceTitelCoupler.xSerialNumber;
					deviceTitelControlInstance.dpSerialNumber.SetValidString = deviceTitelCoupler.dpSerialNumber;
				}
				if ( !deviceTitelControlInstance.randomAddress.Valid ) {
					deviceTitelControlInstance.randomAddress.SetValidUInt32 = controlInstance.controlDevice.RandomAddress;
				}
				if ( !deviceTitelControlInstance.deviceIndex.Valid ) {
					deviceTitelControlInstance.deviceIndex.SetValidByte = deviceTitelCoupler.deviceIndex;
				}

				if ( !deviceTitelControlInstance.Contains( deviceTitelCoupler ) ) {
					deviceTitelControlInstance.Add( deviceTitelCoupler );
					deviceTitelControlInstance.SendChangeMessage( "titel" );
				}
				if ( deviceTitelControlInstance.port.Wert != controlInstance.controlDevice.port.Wert ) {
					deviceTitelControlInstance.port.SetValidByte = controlInstance.controlDevice.port;
				}
				if ( deviceTitelControlInstance.shortAddress.Wert != controlInstance.controlDevice.shortAddress.Wert ) {
					deviceTitelControlInstance.shortAddress.SetValidByte = controlInstance.controlDevice.shortAddress;
				}

				deviceTitelControlInstance.CheckExistingControlInstance();
			}
		}


		/// <summary>
		/// Runs only while flagSetControlDeviceChannelTitelByPlugPlayType is set and the instance
		/// has a Valid, non-zero device type. An existing record just takes over a changed device
		/// type. Otherwise a record is searched for, reused or created, linked, and announced
		/// through OnDeviceTitelAddControlInstance.
		/// </summary>
		public void UpdateControlDeviceInstance( ControlInstance controlInstance )
		{
			if ( !this.flagSetControlDeviceChannelTitelByPlugPlayType ) {
				return;
			}
			if ( controlInstance.controlDevice == null || controlInstance == null || !controlInstance.deviceType.Valid || controlInstance.deviceType.Wert == 0 ) {
				return;
			}

			DeviceTitel deviceTitel = controlInstance.DeviceTitel;
			if ( deviceTitel != null ) {
				if ( !deviceTitel.deviceType.Valid || deviceTitel.deviceType.Wert != controlInstance.deviceType.Wert ) {
					deviceTitel.deviceType.ValidWert = controlInstance.deviceType.Wert;
					deviceTitel.existing.ValidWert = true;
				}
			}
			else {
				DeviceTitel instanceTitel = null;
				bool isNewRecord = true;
				int matchIndex = 0;

				// Walks the matches by gtin, serial, device index and channel when all three items
				// are Valid, otherwise by port, address, channel and type. Matches with a
				// description level below 2 are passed over. The loop ends either on a level of 2
				// or more, whose name is kept, or on a null lookup, which leads to a fresh record.
				while ( true ) {
					StringObject gtinItem = controlInstance.controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "gtin" ) );
					StringObject serialNumberItem = controlInstance.controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "serialNumber" ) );
					StringObject deviceIndexItem = controlInstance.controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
					byte deviceIndex = 0;
					if ( deviceIndexItem != null && deviceIndexItem.IsValid ) {
						deviceIndex = StringUtil.StringToByte( deviceIndexItem.text );
					}
					if ( gtinItem != null && serialNumberItem != null && deviceIndexItem != null && gtinItem.IsValid && serialNumberItem.IsValid && deviceIndexItem.IsValid ) {
						instanceTitel = this.GetDevice( TypeDeviceTitelClass.ControlInstance, gtinItem.Text, serialNumberItem.Text, deviceIndex, controlInstance.channel.Wert, matchIndex );
					}
					else {
						instanceTitel = this.GetDevice( TypeDeviceTitelClass.ControlInstance, controlInstance.controlDevice.port.Wert, controlInstance.controlDevice.shortAddress.Wert, controlInstance.channel.Wert, controlInstance.deviceType.Wert, matchIndex );
					}

					if ( instanceTitel == null ) {
						break;
					}

					if ( instanceTitel.GetDescriptionLevel() >= 2 ) {
						isNewRecord = false;
						break;
					}

					matchIndex++;
				}

				String titelStr = null;

				// A fresh record starts from the device's address and the instance's channel and
				// type. It takes the device index only when the memory bank item is Valid.
				if ( instanceTitel == null ) {
					instanceTitel = new DeviceTitel( TypeDeviceTitelClass.ControlInstance );

					instanceTitel.shortAddress.SetValidByte = controlInstance.controlDevice.shortAddress;
					instanceTitel.port.SetValidByte = controlInstance.controlDevice.port;
					instanceTitel.deviceType.SetValidByte = controlInstance.deviceType;
					instanceTitel.channel.SetValidByte = controlInstance.channel;

					StringObject deviceIndexSO = controlInstance.controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
					if ( deviceIndexSO != null && deviceIndexSO.status == TypeStringObjcetState.Valid ) {
						instanceTitel.deviceIndex.ValidWert = Common.StringUtil.StringToByte( deviceIndexSO.text );
					}
				}

				// Without a ControlCoupler record on the device, titelStr stays null. The record
				// is then passed to GenerateAutoTitel, which returns false for the ControlInstance
				// class and leaves the record unnamed.
				DeviceTitel deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.ControlCoupler, controlInstance.controlDevice, 0 );
				if ( deviceTitelCoupler != null ) {
					instanceTitel.xGtin.SetValidString = deviceTitelCoupler.xGtin;
					instanceTitel.xSerialNumber.SetValidString = deviceTitelCoupler.xSerialNumber;
					instanceTitel.dpSerialNumber.SetValidString = deviceTitelCoupler.dpSerialNumber;
					instanceTitel.randomAddress.SetValidUInt32 = controlInstance.controlDevice.RandomAddress;

					instanceTitel.port.ValidWert = controlInstance.controlDevice.port.Wert;
					instanceTitel.shortAddress.ValidWert = controlInstance.controlDevice.shortAddress.Wert;

					instanceTitel.Add( deviceTitelCoupler );

					StringObject deviceIndexSO = controlInstance.controlDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
					if ( deviceIndexSO.status == TypeStringObjcetState.Valid ) {
						byte deviceIndex = Common.StringUtil.StringToByte( deviceIndexSO.text );
						titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.ControlDevice, deviceTitelCoupler.xGtin.Text, deviceIndex, controlInstance.channel.Wert );

						// Same fallback names as in UpdateControlDeviceChannel, except that type 2
						// always gives "Switch-<channel>" here. An empty provider text also counts
						// as missing.
						if ( string.IsNullOrEmpty( titelStr ) ) {
							switch ( controlInstance.deviceType.Wert ) {
								case 1: {
										titelStr = "Button-" + controlInstance.channel.Wert.ToString();
										break;
									}
								case 2: {
										titelStr = "Switch-" + controlInstance.channel.Wert.ToString();
										break;
									}
								case 3: {
										titelStr = "Occupancy";
										break;
									}
								case 4: {
										titelStr = "LightSensor";
										break;
									}
								default: {
										titelStr = "Unknown-" + controlInstance.channel.Wert.ToString();
										break;
									}
							}
						}
					}
				}

				// A reused record with a description level of 2 or more keeps its current title
				// untouched.
				if ( isNewRecord ) {
					if ( titelStr != null ) {
						AutoTitel( instanceTitel, titelStr, false, false, true );
					}
					else {
						GenerateAutoTitel( instanceTitel );
					}
				}

				this.Add( instanceTitel );
				controlInstance.Add( instanceTitel );

				instanceTitel.SendChangeMessage( "titel" );

				instanceTitel.existing.ValidWert = true;

				// Raised for reused and newly created records alike, once the record is linked and
				// marked existing.
				if ( m_OnDeviceTitelAddControlInstance != null ) {
					m_OnDeviceTitelAddControlInstance( controlInstance );
				}
			}
		}

		/// <summary>
		/// Leaves a replaced record in the list. Use the three-argument overload with autoCleanUp
		/// to let it be destroyed.
		/// </summary>
		public bool SetTitel( ControlInstance controlInstance, string titel )
		{
			return this.SetTitel( controlInstance, titel, false );
		}

		/// <summary>
		/// If the title already belongs to the instance's own record, nothing changes. If no record
		/// has the title and the instance has one, that record is simply renamed. Otherwise the
		/// instance's record is unlinked and its description cleared, then the titled record, found
		/// or newly made, takes over the instance's address, channel and identification.
		/// </summary>
		public bool SetTitel( ControlInstance controlInstance, string titel, bool autoCleanUp )
		{
			if ( controlInstance == null ) {
				return false;
			}
			if ( titel == null || titel.Length == 0 ) {
				return false;
			}

			DeviceTitel deviceTitel = this.GetDevice( TypeDeviceTitelClass.ControlInstance, titel, 0 );
			DeviceTitel currentTitel = controlInstance.GetElementByXmlName( "DeviceTitel" ) as DeviceTitel;

			if ( deviceTitel != null && deviceTitel == currentTitel ) {
				return true;
			}

			if ( deviceTitel == null && currentTitel != null ) {
				currentTitel.titel.ValidText = titel;
				return true;
			}

			if ( currentTitel != null ) {
				controlInstance.Delete( currentTitel );
				currentTitel.ClearDescription( false );
				// CheckForDestroy_AsControlInstance returning true means the old record must not
				// be touched again, so the change message below is skipped.
				if ( autoCleanUp ) {
					if ( currentTitel.CheckForDestroy_AsControlInstance() ) {
						currentTitel = null;
					}
				}
				if ( currentTitel != null ) {
					currentTitel.SendChangeMessage( "toString" );
				}
			}

			if ( deviceTitel != null ) {
				int nr = 0;
				while ( true ) {
					ControlInstance subControlInstance = deviceTitel.UserGetElementByXmlName( "ControlInstance", nr ) as ControlInstance;
					if ( subControlInstance == null ) {
						break;
					}
					nr++;
				}
			}
			else {
				deviceTitel = this.GetMakeDeviceTitel( TypeDeviceTitelClass.ControlInstance, titel );
			}

			if ( deviceTitel == null ) {
				return false;
			}

			deviceTitel.existing.ValidWert = true;

			deviceTitel.port.ValidWert = controlInstance.controlDevice.port.Wert;
			deviceTitel.shortAddress.ValidWert = controlInstance.controlDevice.shortAddress.Wert;
			deviceTitel.channel.ValidWert = controlInstance.channel.Wert;

			// A missing xGtin or xSerialNumber item clears the matching field. The dp serial is
			// written or cleared together with the serial number.
			String xGtin = controlInstance.GetDataItemString( "xGtin" );
			String xSerialNumber = controlInstance.GetDataItemString( "xSerialNumber" );
			String dpSerialNumber = controlInstance.GetDataItemString( "DPSerialNumber" );

			if ( xGtin != null ) {
				deviceTitel.xGtin.ValidText = xGtin;
			}
			else {
				deviceTitel.xGtin.Clear();
			}

			if ( xSerialNumber != null ) {
				deviceTitel.xSerialNumber.ValidText = xSerialNumber;
				deviceTitel.dpSerialNumber.ValidText = dpSerialNumber;
			}
			else {
				deviceTitel.xSerialNumber.Clear();
				deviceTitel.dpSerialNumber.Clear();
			}
			deviceTitel.randomAddress.SetValidUInt32 = controlInstance.controlDevice.RandomAddress;
			controlInstance.Add( deviceTitel );
			deviceTitel.SendChangeMessage( "titel" );

			return true;
		}



		/// <summary>
		/// Backing store for OnDeviceTitelAddControlGear. UpdateControlGear raises it with the gear
		/// only when a record was newly linked to that gear.
		/// </summary>
		private DeviceTitelAddControlGearEventHandler m_OnDeviceTitelAddControlGear;
		public event DeviceTitelAddControlGearEventHandler OnDeviceTitelAddControlGear
		{
			add
			{
				m_OnDeviceTitelAddControlGear += value;
			}
			remove
			{
				m_OnDeviceTitelAddControlGear -= value;
			}
		}

		/// <summary>
		/// First tries to find the gear's record by its Valid xGtin and xSerialNumber. Failing
		/// that, it falls back to port and short address. The found record is linked to the gear
		/// and its address kept current. Otherwise a record without identification at that address
		/// is adopted, or a new one is generated. Identification data is then written onto the
		/// adopted or new record.
		/// </summary>
		public void UpdateControlGear( ControlGear controlGear )
		{
			DeviceTitel usedDeviceTitel = null;
			DeviceTitel deviceTitel = null;
			ControlGear ownerGear = null;
			bool hasIdentification = false;
			bool markSerialInvalid = false;
			bool recordAttached = false;

			if ( controlGear == null ) {
				return;
			}

			StringObject gtinItem = controlGear.GetDataItemStringObject( new DataItemDiscriptor( "xGtin" ) );
			StringObject serialNumberItem = controlGear.GetDataItemStringObject( new DataItemDiscriptor( "xSerialNumber" ) );
			StringObject dpSerialNumberItem = controlGear.GetDataItemStringObject( new DataItemDiscriptor( "DPSerialNumber" ) );

			Int32 nr = 0;
			if ( gtinItem != null && serialNumberItem != null ) {
				if ( gtinItem.status == TypeStringObjcetState.Valid && serialNumberItem.status == TypeStringObjcetState.Valid ) {
					hasIdentification = true;
					nr = 0;

					// Walks gtin and serial matches, which span ControlGear and InputCoupler
					// records, raising nr until a usable match is found or the matches run out.
					while ( true ) {
						deviceTitel = this.GetDevice( gtinItem.text, serialNumberItem.text, nr );
						if ( deviceTitel == null ) {
							// After the matches run out, only a serial starting with "R_" gets a
							// second chance. The ControlGear record at this port and address is
							// taken if its own Valid serial also starts with "R_". Otherwise there
							// is no match.
							if ( serialNumberItem.Text.Length < 2 || serialNumberItem.Text.Substring( 0, 2 ) != "R_" ) {
								break;
							}

							deviceTitel = this.GetDevice( TypeDeviceTitelClass.ControlGear, controlGear.port.Wert, controlGear.shortAddress.Wert, 0 );
							if ( deviceTitel != null ) {
								if ( !( deviceTitel.xSerialNumber != null && deviceTitel.xSerialNumber.Valid && deviceTitel.xSerialNumber.Text.Substring( 0, 2 ) == "R_" ) ) {
									deviceTitel = null;
								}
							}
							break;
						}
						else {
							// A record flagged serialNumberInvalid is reused only when the record
							// at this port and short address has the same gtin and serial and is
							// attached to no gear or to this one. Otherwise the search ends with
							// no match, and markSerialInvalid carries the mark to the record adopted or
							// created below.
							if ( deviceTitel.serialNumberInvalid.Wert ) {
								markSerialInvalid = true;
								deviceTitel = this.GetDevice( TypeDeviceTitelClass.ControlGear, controlGear.port.Wert, controlGear.shortAddress.Wert, 0 );
								if ( deviceTitel != null ) {
									if ( deviceTitel.xGtin.Valid && deviceTitel.xGtin.Text == gtinItem.text && deviceTitel.xSerialNumber.Valid && deviceTitel.xSerialNumber.Text == serialNumberItem.Text ) {
										ownerGear = (deviceTitel.UserGetElementByXmlName( "ControlGear" ) as ControlGear);
										if ( ownerGear == null || ownerGear == controlGear ) {
											break;
										}
									}
								}
								deviceTitel = null;
								break;
							}

							// The match is already linked to another gear whose own Valid gtin and
							// serial equal the record's, so two gears report the same
							// identification. The record is flagged serialNumberInvalid and
							// skipped, and the walk goes on.
							ownerGear = (deviceTitel.UserGetElementByXmlName( "ControlGear" ) as ControlGear);
							if ( ownerGear != null && ownerGear != controlGear ) {
								StringObject ownerGtinItem = ownerGear.GetDataItemStringObject( new DataItemDiscriptor( "xGtin" ) );
								StringObject ownerSerialNumberItem = ownerGear.GetDataItemStringObject( new DataItemDiscriptor( "xSerialNumber" ) );
								if ( ownerGtinItem != null && ownerSerialNumberItem != null ) {
									if ( ownerGtinItem.IsValid && ownerSerialNumberItem.IsValid && deviceTitel.xGtin.Text == ownerGtinItem.Text && deviceTitel.xSerialNumber.Text == ownerSerialNumberItem.Text ) {
										deviceTitel.serialNumberInvalid.ValidWert = true;
										markSerialInvalid = true;
										deviceTitel = null;
									}
								}
							}

							// A match that is unlinked, linked to this gear, or linked to a gear
							// reporting other data ends the walk and is used.
							if ( deviceTitel != null ) {
								break;
							}
						}
						nr++;
					}
				}
			}

			// A different record already on the gear is unlinked and destroyed if CanBeCleanedUp
			// allows it. If the found record belonged to another gear, it is taken away and
			// UpdateControlGear runs for that gear, so that gear can find or make its own record.
			if ( deviceTitel != null ) {
				usedDeviceTitel = (controlGear.GetElementByXmlName( "DeviceTitel" ) as DeviceTitel);
				if ( usedDeviceTitel != deviceTitel ) {
					if ( usedDeviceTitel != null ) {
						controlGear.Delete( usedDeviceTitel );
						if ( usedDeviceTitel.CanBeCleanedUp() ) {
							usedDeviceTitel.Destroy();
						}
					}

					ControlGear oldControlGear = deviceTitel.UserGetElementByXmlName( "ControlGear" ) as ControlGear;
					if ( oldControlGear != null ) {
						oldControlGear.Delete( deviceTitel );
						oldControlGear.SendChangeMessage( "titel" );
						this.UpdateControlGear( oldControlGear );
					}

					controlGear.Add( deviceTitel );
					controlGear.SendChangeMessage( "titel" );
					deviceTitel.existing.ValidWert = true;
					recordAttached = true;
				}

				// When the record moves to a new port or address, other ControlGear records at
				// that address are deleted if CanBeCleanedUp allows it, or else marked not
				// existing. nr advances only when nothing was deleted, because a deletion shifts
				// the next match down to the same index.
				bool addressChanged = false;
				if ( deviceTitel.port.Wert != controlGear.port.Wert ) {
					deviceTitel.port.ValidWert = controlGear.port.Wert;
					addressChanged = true;
				}
				if ( deviceTitel.shortAddress.Wert != controlGear.shortAddress.Wert ) {
					deviceTitel.shortAddress.ValidWert = controlGear.shortAddress.Wert;
					addressChanged = true;
				}

				if ( addressChanged ) {
					nr = 0;
					while ( true ) {
						usedDeviceTitel = this.GetDevice( TypeDeviceTitelClass.ControlGear, controlGear.port.Wert, controlGear.shortAddress.Wert, nr );
						if ( usedDeviceTitel == null ) {
							break;
						}

						if ( usedDeviceTitel.CanBeCleanedUp() ) {
							this.Delete( usedDeviceTitel );
						}
						else {
							usedDeviceTitel.existing.ValidWert = false;
							nr++;
						}
					}
				}

				// The address walk above also reaches this record, which now sits at the searched
				// address, and may have marked it not existing. This assignment sets it back.
				deviceTitel.existing.ValidWert = true;
			}
			else {
				// Walks the ControlGear records at this port and address. The first one carrying
				// neither gtin nor serial is linked to the gear and the walk stops. Records
				// carrying identification are marked not existing and passed over.
				nr = 0;
				while ( true ) {
					usedDeviceTitel = this.GetDevice( TypeDeviceTitelClass.ControlGear, controlGear.port.Wert, controlGear.shortAddress.Wert, nr++ );
					if ( usedDeviceTitel == null ) {
						// A new record is made only with the "generateAutoTitel" option or when
						// the gear has identification. It is kept only if GenerateAutoTitel names
						// it. In every other case the method returns here, writing no
						// identification and raising no event.
						if ( Options.GetOptionBool( "generateAutoTitel" ) || hasIdentification ) {
							usedDeviceTitel = new DeviceTitel( TypeDeviceTitelClass.ControlGear, controlGear.port.Wert, controlGear.shortAddress.Wert );
							if ( this.GenerateAutoTitel( usedDeviceTitel ) ) {
								usedDeviceTitel.existing.ValidWert = true;
								this.Add( usedDeviceTitel );
								controlGear.Add( usedDeviceTitel );

								controlGear.SendChangeMessage( "titel" );
								recordAttached = true;
								break;
							}
						}
						return;
					}
					else {
						if ( !usedDeviceTitel.xGtin.Valid && !usedDeviceTitel.xSerialNumber.Valid ) {
							if ( !controlGear.Contains( usedDeviceTitel ) ) {
								controlGear.Add( usedDeviceTitel );
								usedDeviceTitel.existing.ValidWert = true;
								recordAttached = true;
							}
							break;
						}

						usedDeviceTitel.existing.ValidWert = false;
					}
				}

				// Reached only with usedDeviceTitel set, since the walk above ends either by break
				// with a record or by return. The gear's gtin, serial, dp serial and random
				// address are copied over, and a serialNumberInvalid mark from the search is
				// carried along.
				if ( hasIdentification ) {
					usedDeviceTitel.xGtin.ValidText = gtinItem.text;
					usedDeviceTitel.xSerialNumber.ValidText = serialNumberItem.text;

					if ( markSerialInvalid ) {
						usedDeviceTitel.serialNumberInvalid.ValidWert = true;
					}
					if ( dpSerialNumberItem == null ) {
						usedDeviceTitel.dpSerialNumber.Text = "";
						usedDeviceTitel.dpSerialNumber.Valid = false;
					}
					else {
						usedDeviceTitel.dpSerialNumber.ValidText = dpSerialNumberItem.text;
					}
					usedDeviceTitel.randomAddress.SetValidUInt32 = controlGear.RandomAddress;
				}
			}

			if ( recordAttached && this.m_OnDeviceTitelAddControlGear != null ) {
				this.m_OnDeviceTitelAddControlGear( controlGear );
			}
		}

		/// <summary>
		/// Works like the control instance overload. Two differences: when the found record is the
		/// gear's own, its text is rewritten to the given casing ("hall" becomes "Hall"), and a
		/// replaced record is destroyed whenever CanBeCleanedUp allows it.
		/// </summary>
		public bool SetTitel( ControlGear controlGear, string titel )
		{
			ControlGear ownerGear = null;
			if ( controlGear == null ) {
				return false;
			}
			if ( titel == null || titel.Length == 0 ) {
				return false;
			}

			DeviceTitel deviceTitel = this.GetDevice( TypeDeviceTitelClass.ControlGear, titel, 0 );
			DeviceTitel currentTitel = controlGear.GetElementByXmlName( "DeviceTitel" ) as DeviceTitel;

			if ( deviceTitel != null && deviceTitel == currentTitel ) {
				if ( titel != currentTitel.titel.Text ) {
					currentTitel.titel.ValidText = titel;
				}
				return true;
			}

			if ( deviceTitel == null && currentTitel != null ) {
				currentTitel.titel.ValidText = titel;
				return true;
			}

			if ( currentTitel != null ) {
				controlGear.Delete( currentTitel );
				currentTitel.ClearDescription( false );
				if ( currentTitel.CanBeCleanedUp() ) {
					currentTitel.Destroy();
				}
			}

			if ( deviceTitel == null ) {
				deviceTitel = this.GetMakeDeviceTitel( TypeDeviceTitelClass.ControlGear, titel );
			}
			else {
				// A titled record held by another gear is taken from it. That gear goes through
				// UpdateControlGear last, after this gear holds the record with its own address
				// and identification.
				ownerGear = (deviceTitel.UserGetElementByXmlName( "ControlGear", 0 ) as ControlGear);
				if ( ownerGear != null ) {
					ownerGear.Delete( deviceTitel );
				}
			}

			if ( deviceTitel == null ) {
				return false;
			}
			deviceTitel.existing.ValidWert = true;

			deviceTitel.port.ValidWert = controlGear.port.Wert;
			deviceTitel.shortAddress.ValidWert = controlGear.shortAddress.Wert;
			string xGtin = controlGear.GetDataItemString( "xGtin" );

			if ( xGtin != null ) {
				deviceTitel.xGtin.ValidText = xGtin;
			}
			else {
				deviceTitel.xGtin.Clear();
			}
			string xSerialNumber = controlGear.GetDataItemString( "xSerialNumber" );
			string dpSerialNumber = controlGear.GetDataItemString( "DPSerialNumber" );

			if ( xSerialNumber != null ) {
				deviceTitel.xSerialNumber.ValidText = xSerialNumber;
				deviceTitel.dpSerialNumber.ValidText = dpSerialNumber;
			}
			else {
				deviceTitel.xSerialNumber.Clear();
				deviceTitel.dpSerialNumber.Clear();
			}

			controlGear.Add( deviceTitel );
			deviceTitel.SendChangeMessage( "titel" );

			if ( ownerGear != null ) {
				this.UpdateControlGear( ownerGear );
			}

			return true;
		}




		/// <summary>
		/// Backing store for OnDeviceTitelAddInputChannel. UpdateInputDeviceChannel(InputChannel)
		/// raises it with the channel after linking a record to it.
		/// </summary>
		private DeviceTitelAddInputChannelEventHandler m_OnDeviceTitelAddInputChannel;
		public event DeviceTitelAddInputChannelEventHandler OnDeviceTitelAddInputChannel
		{
			add
			{
				m_OnDeviceTitelAddInputChannel += value;
			}
			remove
			{
				m_OnDeviceTitelAddInputChannel -= value;
			}
		}


		public UsedForMergingAsUnusedDeviceEventHandler DelegateUsedForMergingAsUnusedDevice
		{
			get { return this.delegateUsedForMergingAsUnusedDevice; }
			set { this.delegateUsedForMergingAsUnusedDevice = value; }
		}


		/// <summary>
		/// Registers InputDeviceDirectChangeMessage on the unit's input device container for the
		/// panel gtin and serial items. The filter is one field, shared by every unit registered
		/// here.
		/// </summary>
		public void InitInputDevice( DaliUnit_BaseExtended daliUnit )
		{
			if ( daliUnit == null ) {
				return;
			}

			this.inputDeviceChangeMessageFilter.Add( "panelGtin" );
			this.inputDeviceChangeMessageFilter.Add( "panelSerialNumber" );

			daliUnit.inputDeviceContainer.AddDirectMessageListener( this.InputDeviceDirectChangeMessage, TypeMessageFilter.OnlyChangeMessageFilterPositiv, this.inputDeviceChangeMessageFilter );
		}

		/// <summary>
		/// Reacts only to ChangeValue messages for panelGtin or panelSerialNumber whose element is
		/// a MemoryBank used by an InputDevice. Both names rerun the same panel update.
		/// </summary>
		public void InputDeviceDirectChangeMessage( ChangeMessage message )
		{
			MemoryBank memoryBank;

			if ( message == null ) {
				return;
			}

			if ( message.type != TypeMessage.ChangeValue ) {
				return;
			}

			switch ( message.name ) {
				case "panelGtin"
				: {
						memoryBank = message.element as MemoryBank;
						if ( memoryBank != null ) {
							InputDevice inputDevice = memoryBank.UserGetElementByXmlName( "InputDevice" ) as InputDevice;
							if ( inputDevice != null ) {
								this.UpdateInputDeviceMemoryBank2( inputDevice, memoryBank );
							}
						}
						break;
					}

				case "panelSerialNumber"
				: {
						memoryBank = message.element as MemoryBank;
						if ( memoryBank != null ) {
							InputDevice inputDevice = memoryBank.UserGetElementByXmlName( "InputDevice" ) as InputDevice;
							if ( inputDevice != null ) {
								this.UpdateInputDeviceMemoryBank2( inputDevice, memoryBank );
							}
						}
						break;
					}
			}
		}


		/// <summary>
		/// Mirrors UpdateControlDevice for input devices: it needs Valid gtin, serialNumber and
		/// deviceIndex items and a Valid channelSize. On a mismatch it also removes wrong
		/// InputSubCoupler links. A new coupler takes the dp serial when that item exists, and
		/// every channel is then passed to UpdateInputDeviceChannel.
		/// </summary>
		public void UpdateInputDevice( InputDevice inputDevice )
		{
			DeviceTitel newDeviceTitel = null;
			DeviceTitel usedDeviceTitel = null;

			if ( inputDevice == null ) {
				return;
			}

			StringObject gtinItem = inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "gtin" ) );
			StringObject serialNumberItem = inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "serialNumber" ) );
			StringObject dpSerialNumberItem = inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "DPSerialNumber" ) );
			StringObject deviceIndexItem = inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
			StringObject deviceCountItem = inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceCount" ) );

			if ( gtinItem != null && serialNumberItem != null && deviceIndexItem != null && gtinItem.status == TypeStringObjcetState.Valid && serialNumberItem.status == TypeStringObjcetState.Valid && deviceIndexItem.status == TypeStringObjcetState.Valid && inputDevice.channelSize.Valid ) {
				newDeviceTitel = this.GetDevice( TypeDeviceTitelClass.InputCoupler, gtinItem.text, serialNumberItem.text, 0 );
				if ( newDeviceTitel != null ) {
					usedDeviceTitel = inputDevice.GetElementByXmlName( "DeviceTitel" ) as DeviceTitel;

					if ( usedDeviceTitel != newDeviceTitel ) {
						if ( usedDeviceTitel != null ) {
							if ( usedDeviceTitel.CanBeCleanedUp() ) {
								usedDeviceTitel.Destroy();
							}
							else {
								this.RemoveWrongDeviceTitelConnection( inputDevice, TypeDeviceTitelClass.InputCoupler, gtinItem.text, serialNumberItem.text );
								this.RemoveWrongDeviceTitelConnection( inputDevice, TypeDeviceTitelClass.InputSubCoupler, gtinItem.text, serialNumberItem.text );

								foreach ( InputChannel inputChannel in inputDevice.inputChannelContainer ) {
									this.RemoveWrongDeviceTitelConnection( inputChannel, TypeDeviceTitelClass.InputChannel, gtinItem.text, serialNumberItem.text );
								}
							}
						}

						usedDeviceTitel = newDeviceTitel;

						inputDevice.Add( usedDeviceTitel );

						inputDevice.SendChangeMessage( "titel" );
					}
				}
				else {
					foreach ( InputChannel inputChannel in inputDevice.inputChannelContainer ) {
						DeviceTitel deviceTitel = inputChannel.DeviceTitel;
						if ( deviceTitel != null ) {
							inputChannel.Delete( deviceTitel );
							deviceTitel.SetExisting( false );

							DeviceTitel deviceTitelCoupler = deviceTitel.PropInputCoupler;
							if ( deviceTitelCoupler != null ) {
								deviceTitelCoupler.SetExisting( false );

								int nr = 0;
								while ( true ) {
									DeviceTitel subDevice = DeviceTitel.GetDeviceTitelUserByDeviceClass( TypeDeviceTitelClass.InputChannel, deviceTitelCoupler, nr );
									if ( subDevice == null ) {
										break;
									}
									InputChannel subInputChannel = subDevice.UserGetElementByXmlName( "InputChannel" ) as InputChannel;
									if ( subInputChannel != null ) {
										subInputChannel.Delete( subDevice );
									}
									nr++;
								}

								nr = 0;
								while ( true ) {
									InputDevice subInputDevice = deviceTitelCoupler.UserGetElementByXmlName( "InputDevice", nr ) as InputDevice;
									if ( subInputDevice == null ) {
										break;
									}

									subInputDevice.Delete( deviceTitelCoupler );
									nr++;
								}
							}
						}
					}

					usedDeviceTitel = new DeviceTitel( TypeDeviceTitelClass.InputCoupler );

					usedDeviceTitel.xGtin.ValidText = gtinItem.text;
					usedDeviceTitel.xSerialNumber.ValidText = serialNumberItem.text;
					if ( dpSerialNumberItem != null ) {
						usedDeviceTitel.dpSerialNumber.ValidText = dpSerialNumberItem.text;
					}
					usedDeviceTitel.randomAddress.SetValidUInt32 = inputDevice.RandomAddress;

					byte deviceIndex = StringUtil.StringToByte( deviceIndexItem.text );

					usedDeviceTitel.deviceIndex.ValidWert = deviceIndex;
					usedDeviceTitel.existing.Clear();

					String titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.InputDevice, gtinItem.text );
					if ( titelStr == null ) {
						titelStr = "Coupler";
					}

					AutoTitel( usedDeviceTitel, titelStr, false, true );
					this.Add( usedDeviceTitel );
					inputDevice.Add( usedDeviceTitel );

					usedDeviceTitel.SendChangeMessage( "titel" );
				}

				foreach ( InputChannel inputChannel in inputDevice.inputChannelContainer ) {
					this.UpdateInputDeviceChannel( inputChannel, usedDeviceTitel );
				}
			}
		}

		/// <summary>
		/// Same reconciliation as UpdateControlDeviceChannel, but driven by the plug-and-play type.
		/// When the provider has no name, GenerateAutoTitel builds "&lt;type text&gt;
		/// &lt;port&gt;&lt;address&gt;-&lt;channel&gt;" from the record's device type, which was
		/// copied from plugPlayType.
		/// </summary>
		public void UpdateInputDeviceChannel( InputChannel inputChannel, DeviceTitel deviceTitelCoupler )
		{
			if ( inputChannel == null || inputChannel.inputDevice == null || deviceTitelCoupler == null ) {
				return;
			}

			if ( inputChannel.DeviceTitel == null ) {
				if ( !inputChannel.plugPlayType.Valid || inputChannel.plugPlayType.Wert == 0 ) {
					return;
				}

				StringObject dataItemStringObject = inputChannel.inputDevice.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
				if ( dataItemStringObject.status != TypeStringObjcetState.Valid ) {
					return;
				}
				byte deviceIndex = StringUtil.StringToByte( dataItemStringObject.text );
				DeviceTitel deviceTitelInputChannel = GetDevice( TypeDeviceTitelClass.InputChannel, deviceTitelCoupler.xGtin.Text, deviceTitelCoupler.xSerialNumber.Text, deviceIndex, inputChannel.channel.Wert, 0 );
				if ( deviceTitelInputChannel == null ) {
					String titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.InputDevice, deviceTitelCoupler.xGtin.Text, deviceIndex, inputChannel.channel.Wert );

					if ( titelStr == null ) {
						if ( !inputChannel.plugPlayType.Valid ) {
							return;
						}
					}

					deviceTitelInputChannel = new DeviceTitel( TypeDeviceTitelClass.InputChannel );

					deviceTitelInputChannel.xGtin.SetValidString = deviceTitelCoupler.xGtin;
					deviceTitelInputChannel.xSerialNumber.SetValidString = deviceTitelCoupler.xSerialNumber;
					deviceTitelInputChannel.dpSerialNumber.SetValidString = deviceTitelCoupler.dpSerialNumber;
					deviceTitelInputChannel.randomAddress.SetValidUInt32 = inputChannel.inputDevice.RandomAddress;
					deviceTitelInputChannel.deviceIndex.ValidWert = deviceIndex;

					deviceTitelInputChannel.port.SetValidByte = inputChannel.inputDevice.port;
					deviceTitelInputChannel.shortAddress.SetValidByte = inputChannel.inputDevice.shortAddress;
					deviceTitelInputChannel.channel.SetValidByte = inputChannel.channel;
					deviceTitelInputChannel.deviceType.SetValidByte = inputChannel.plugPlayType;

					deviceTitelInputChannel.existing.ValidWert = true;

					deviceTitelInputChannel.Add( deviceTitelCoupler );

					if ( titelStr != null ) {
						AutoTitel( deviceTitelInputChannel, titelStr, false, false, true );
					}
					else {
						GenerateAutoTitel( deviceTitelInputChannel );
					}

					this.Add( deviceTitelInputChannel );
					inputChannel.Add( deviceTitelInputChannel );

					deviceTitelInputChannel.SendChangeMessage( "titel" );
					return;
				}

				if ( !inputChannel.Contains( deviceTitelInputChannel ) ) {
					inputChannel.Add( deviceTitelInputChannel );
				}

				if ( !deviceTitelInputChannel.Contains( deviceTitelCoupler ) ) {
					deviceTitelInputChannel.Add( deviceTitelCoupler );
				}

				deviceTitelInputChannel.existing.ValidWert = true;

				if ( deviceTitelInputChannel.port.Wert != inputChannel.inputDevice.port.Wert ) {
					deviceTitelInputChannel.port.ValidWert = inputChannel.inputDevice.port.Wert;
				}
				if ( deviceTitelInputChannel.shortAddress.Wert != inputChannel.inputDevice.shortAddress.Wert ) {
					deviceTitelInputChannel.shortAddress.ValidWert = inputChannel.inputDevice.shortAddress.Wert;
				}
			}
			else {
				// An existing record only gets its invalid identification fields filled from the
				// coupler. Its port and address follow the device, and CheckExistingInputChannel
				// is called last.
				DeviceTitel deviceTitelInputChannel = inputChannel.DeviceTitel;
				if ( !deviceTitelInputChannel.xGtin.Valid ) {
					deviceTitelInputChannel.xGtin.SetValidString = deviceTitelCoupler.xGtin;
				}
				if ( !deviceTitelInputChannel.xSerialNumber.Valid ) {
					deviceTitelInputChannel.xSerialNumber.SetValidString = deviceTitelCoupler.xSerialNumber;
					deviceTitelInputChannel.dpSerialNumber.SetValidString = deviceTitelCoupler.dpSerialNumber;
				}

				if ( !deviceTitelInputChannel.randomAddress.Valid ) {
					deviceTitelInputChannel.randomAddress.SetValidUInt32 = inputChannel.inputDevice.RandomAddress;
				}

				if ( !deviceTitelInputChannel.deviceIndex.Valid ) {
					deviceTitelInputChannel.deviceIndex.SetValidByte = deviceTitelCoupler.deviceIndex;
				}

				if ( !deviceTitelInputChannel.Contains( deviceTitelCoupler ) ) {
					deviceTitelInputChannel.Add( deviceTitelCoupler );
					deviceTitelInputChannel.SendChangeMessage( "titel" );
				}
				if ( deviceTitelInputChannel.port.Wert != inputChannel.inputDevice.port.Wert ) {
					deviceTitelInputChannel.port.ValidWert = inputChannel.inputDevice.port.Wert;
				}
				if ( deviceTitelInputChannel.shortAddress.Wert != inputChannel.inputDevice.shortAddress.Wert ) {
					deviceTitelInputChannel.shortAddress.ValidWert = inputChannel.inputDevice.shortAddress.Wert;
				}

				deviceTitelInputChannel.CheckExistingInputChannel();
			}
		}


		/// <summary>
		/// Runs only while flagSetInputDeviceChannelTitelByPlugPlayType is set and the channel has
		/// a Valid, non-zero plug-and-play type. An existing record is updated in place. Otherwise
		/// a record is found or created, named, linked to coupler and panel, and announced.
		/// </summary>
		public void UpdateInputDeviceChannel( InputChannel inputChannel )
		{
			if ( this.flagSetInputDeviceChannelTitelByPlugPlayType == false ) {
				return;
			}

			if ( inputChannel.inputDevice == null || inputChannel == null || !inputChannel.plugPlayType.Valid || inputChannel.plugPlayType.Wert == 0 ) {
				return;
			}

			DeviceTitel deviceTitel = inputChannel.DeviceTitel;
			if ( deviceTitel != null ) {
				if ( !deviceTitel.deviceType.Valid || deviceTitel.deviceType.Wert != inputChannel.plugPlayType.Wert ) {
					deviceTitel.deviceType.ValidWert = inputChannel.plugPlayType.Wert;
					deviceTitel.existing.ValidWert = true;
				}

				bool flagChange = false;
				if ( deviceTitel.port.Wert != inputChannel.inputDevice.port.Wert ) {
					deviceTitel.port.ValidWert = inputChannel.inputDevice.port.Wert;
					flagChange = true;
				}
				if ( deviceTitel.shortAddress.Wert != inputChannel.inputDevice.shortAddress.Wert ) {
					deviceTitel.shortAddress.ValidWert = inputChannel.inputDevice.shortAddress.Wert;
					flagChange = true;
				}

				// After a readdress, InputChannel records at the new port and address, on any
				// channel, are deleted or marked not existing. The walk stops as soon as it
				// reaches this channel's own record, so records after it in list order stay
				// untouched.
				if ( flagChange ) {
					int nr = 0;
					while ( true ) {
						DeviceTitel deviceTitelOld = this.GetDevice( TypeDeviceTitelClass.InputChannel, inputChannel.inputDevice.port.Wert, inputChannel.inputDevice.shortAddress.Wert, nr );
						if ( deviceTitelOld == null || deviceTitelOld == deviceTitel ) {
							break;
						}
						if ( deviceTitelOld.CanBeCleanedUp() ) {
							this.Delete( deviceTitelOld );
						}
						else {
							deviceTitelOld.existing.ValidWert = false;
							nr++;
						}
					}
				}

				deviceTitel.existing.ValidWert = true;
			}
			else {
				DeviceTitel newDeviceTitel = null;
				bool autoTitel = true;
				int nr = 0;

				// Same search as in UpdateControlDeviceInstance: walk matches and keep the first
				// one with a description level of 2 or more, which keeps its title (autoTitel
				// false). A null lookup leads to a fresh record.
				while ( true ) {
					StringObject gtin = inputChannel.inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "gtin" ) );
					StringObject serialNumber = inputChannel.inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "serialNumber" ) );
					StringObject deviceIndex = inputChannel.inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
					byte deviceIndexValue = 0;
					if ( deviceIndex != null && deviceIndex.IsValid ) {
						deviceIndexValue = StringUtil.StringToByte( deviceIndex.text );
					}
					if ( gtin != null && serialNumber != null && deviceIndex != null && gtin.IsValid && serialNumber.IsValid && deviceIndex.IsValid ) {
						newDeviceTitel = this.GetDevice( TypeDeviceTitelClass.InputChannel, gtin.Text, serialNumber.Text, deviceIndexValue, inputChannel.channel.Wert, nr );
					}
					else {
						newDeviceTitel = this.GetDevice( TypeDeviceTitelClass.InputChannel, inputChannel.inputDevice.port.Wert, inputChannel.inputDevice.shortAddress.Wert, inputChannel.channel.Wert, inputChannel.plugPlayType.Wert, nr );
					}

					if ( newDeviceTitel == null ) {
						break;
					}

					if ( newDeviceTitel.GetDescriptionLevel() >= 2 ) {
						autoTitel = false;
						break;
					}

					nr++;
				}

				String titelStr = null;

				if ( newDeviceTitel == null ) {
					newDeviceTitel = new DeviceTitel( TypeDeviceTitelClass.InputChannel );

					newDeviceTitel.shortAddress.SetValidByte = inputChannel.inputDevice.shortAddress;
					newDeviceTitel.port.SetValidByte = inputChannel.inputDevice.port;
					newDeviceTitel.deviceType.SetValidByte = inputChannel.plugPlayType;
					newDeviceTitel.channel.SetValidByte = inputChannel.channel;

					StringObject deviceIndexSO = inputChannel.inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
					if ( deviceIndexSO != null && deviceIndexSO.status == TypeStringObjcetState.Valid ) {
						newDeviceTitel.deviceIndex.ValidWert = Common.StringUtil.StringToByte( deviceIndexSO.text );
					}
				}

				DeviceTitel deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputCoupler, inputChannel.inputDevice, 0 );

				if ( deviceTitelCoupler != null ) {
					newDeviceTitel.xGtin.SetValidString = deviceTitelCoupler.xGtin;
					newDeviceTitel.xSerialNumber.SetValidString = deviceTitelCoupler.xSerialNumber;
					newDeviceTitel.dpSerialNumber.SetValidString = deviceTitelCoupler.dpSerialNumber;
					newDeviceTitel.randomAddress.SetValidUInt32 = inputChannel.inputDevice.RandomAddress;

					newDeviceTitel.port.ValidWert = inputChannel.inputDevice.port.Wert;
					newDeviceTitel.shortAddress.ValidWert = inputChannel.inputDevice.shortAddress.Wert;

					newDeviceTitel.Add( deviceTitelCoupler );

					// With a sub-coupler record on the device, the name lookup keys on the coupler
					// gtin, the sub-coupler gtin and the channel, and the sub-coupler is linked
					// too. Without one, the device index from the memory bank is used instead.
					DeviceTitel deviceTitelSubCoupler = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputSubCoupler, inputChannel.inputDevice, 0 );
					if ( deviceTitelSubCoupler != null ) {
						titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.InputDevice, deviceTitelCoupler.xGtin.Text, deviceTitelSubCoupler.xGtin.Text, inputChannel.channel.Wert );
						newDeviceTitel.Add( deviceTitelSubCoupler );
					}
					else {
						StringObject deviceIndexSO = inputChannel.inputDevice.memoryBank.GetDataItemStringObject( new DataItemDiscriptor( "deviceIndex" ) );
						if ( deviceIndexSO.status == TypeStringObjcetState.Valid ) {
							byte deviceIndex = Common.StringUtil.StringToByte( deviceIndexSO.text );
							titelStr = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.InputDevice, deviceTitelCoupler.xGtin.Text, deviceIndex, inputChannel.channel.Wert );
						}
					}
				}

				if ( autoTitel ) {
					if ( titelStr != null ) {
						AutoTitel( newDeviceTitel, titelStr, false, false, true );
					}
					else {
						GenerateAutoTitel( newDeviceTitel );
					}
				}

				this.Add( newDeviceTitel );
				inputChannel.Add( newDeviceTitel );

				newDeviceTitel.SendChangeMessage( "titel" );

				newDeviceTitel.existing.ValidWert = true;

				if ( m_OnDeviceTitelAddInputChannel != null ) {
					m_OnDeviceTitelAddInputChannel( inputChannel );
				}
			}
		}


		/// <summary>
		/// Finds the InputPanel record by panel gtin and serial. If it is already the device's
		/// sub-coupler, nothing happens. A different old one is unlinked from the device and from
		/// every channel record, then the panel is linked to the device and to all channel records.
		/// A panel gtin of exactly "MASK" with no matching record returns without creating one.
		/// </summary>
		public void UpdateInputDeviceMemoryBank2( InputDevice inputDevice, MemoryBank memoryBank2 )
		{
			DeviceTitel newDeviceTitel = null;
			DeviceTitel usedDeviceTitel = null;

			if ( inputDevice == null || memoryBank2 == null ) {
				return;
			}

			StringObject panelGtin = memoryBank2.GetDataItemStringObject( new DataItemDiscriptor( "panelGtin" ) );
			StringObject panelSerialNumber = memoryBank2.GetDataItemStringObject( new DataItemDiscriptor( "panelSerialNumber" ) );
			StringObject DPPanelSerialNumber = memoryBank2.GetDataItemStringObject( new DataItemDiscriptor( "dpPanelSerialNumber" ) );

			if ( panelGtin != null && panelSerialNumber != null && panelGtin.status == TypeStringObjcetState.Valid && panelSerialNumber.status == TypeStringObjcetState.Valid ) {
				newDeviceTitel = this.GetDevice( TypeDeviceTitelClass.InputPanel, panelGtin.text, panelSerialNumber.text, 0 );
				if ( newDeviceTitel != null ) {
					usedDeviceTitel = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputSubCoupler, inputDevice, 0 );
					if ( usedDeviceTitel != newDeviceTitel ) {
						if ( usedDeviceTitel != null ) {
							inputDevice.Delete( usedDeviceTitel );

							foreach ( InputChannel inputChannel in inputDevice.inputChannelContainer ) {
								DeviceTitel panelDevice = inputChannel.DeviceTitel;
								if ( panelDevice != null ) {
									panelDevice.Delete( usedDeviceTitel );
								}
							}
						}

						usedDeviceTitel = newDeviceTitel;
					}
					else {
						return;
					}
				}
				else {
					if ( panelGtin.text == "MASK" ) {
						return;
					}

					usedDeviceTitel = new DeviceTitel( TypeDeviceTitelClass.InputPanel );

					usedDeviceTitel.xGtin.ValidText = panelGtin.text;
					usedDeviceTitel.xSerialNumber.ValidText = panelSerialNumber.text;
					if ( DPPanelSerialNumber != null ) {
						usedDeviceTitel.dpSerialNumber.ValidText = DPPanelSerialNumber.text;
					}
					usedDeviceTitel.randomAddress.SetValidUInt32 = inputDevice.RandomAddress;

					// The panel name comes from the provider, keyed on the coupler gtin and the
					// panel gtin. "Panel" is used only when the device has no coupler record.
					DeviceTitel coupler = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputCoupler, inputDevice, 0 );
					string titleBase = "Panel";
					if ( coupler != null ) {
						titleBase = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString( "titelBase", DeviceDataProviderItem.DeviceClass.InputDevice, coupler.xGtin.Text, panelGtin.text );
					}

					this.AutoTitel( usedDeviceTitel, titleBase, true, true );
					usedDeviceTitel.Add( coupler );
					this.Add( usedDeviceTitel );
				}

				inputDevice.Add( usedDeviceTitel );
				inputDevice.SendChangeMessage( "titel" );

				// Each channel that has a record gets the panel linked into it and a "titel"
				// change message, so the panel appears under every channel of the device.
				foreach ( InputChannel inputChannel in inputDevice.inputChannelContainer ) {
					DeviceTitel panelDevice = inputChannel.DeviceTitel;
					if ( panelDevice != null ) {
						panelDevice.Add( usedDeviceTitel );
						inputChannel.SendChangeMessage( "titel" );
					}
				}
			}

		}


		/// <summary>
		/// Leaves a replaced record in the list. Use the three-argument overload with autoCleanUp
		/// to let it be destroyed.
		/// </summary>
		public bool SetTitel( InputChannel inputChannel, string titel )
		{
			return this.SetTitel( inputChannel, titel, false );
		}

		/// <summary>
		/// Same steps as the ControlInstance overload, applied to an input channel. Its device
		/// supplies port and short address, and the channel's xGtin, xSerialNumber and
		/// DPSerialNumber items supply the identification.
		/// </summary>
		public bool SetTitel( InputChannel inputChannel, string titel, bool autoCleanUp )
		{
			if ( inputChannel == null ) {
				return false;
			}
			if ( titel == null || titel.Length == 0 ) {
				return false;
			}

			DeviceTitel deviceTitel = this.GetDevice( TypeDeviceTitelClass.InputChannel, titel, 0 );
			DeviceTitel currentTitel = inputChannel.GetElementByXmlName( "DeviceTitel" ) as DeviceTitel;

			if ( deviceTitel != null && deviceTitel == currentTitel ) {
				return true;
			}

			if ( deviceTitel == null && currentTitel != null ) {
				currentTitel.titel.ValidText = titel;
				return true;
			}

			if ( currentTitel != null ) {
				inputChannel.Delete( currentTitel );
				currentTitel.ClearDescription(false);
				if ( autoCleanUp ) {
					if ( currentTitel.CheckForDestroy_AsInputChannel() ) {
						currentTitel = null;
					}
				}

				if ( currentTitel != null ) {
					currentTitel.SendChangeMessage( "toString" );
				}
			}

			if ( deviceTitel != null ) {
				int nr = 0;
				while ( true ) {
					InputChannel subInputChannel = deviceTitel.UserGetElementByXmlName( "InputChannel", nr ) as InputChannel;
					if ( subInputChannel == null ) {
						break;
					}
					nr++;
				}
			}
			else {
				deviceTitel = this.GetMakeDeviceTitel( TypeDeviceTitelClass.InputChannel, titel );
			}

			if ( deviceTitel == null ) {
				return false;
			}

			deviceTitel.existing.ValidWert = true;

			deviceTitel.port.ValidWert = inputChannel.inputDevice.port.Wert;
			deviceTitel.shortAddress.ValidWert = inputChannel.inputDevice.shortAddress.Wert;
			deviceTitel.channel.ValidWert = inputChannel.channel.Wert;

			String xGtin = inputChannel.GetDataItemString( "xGtin" );
			String xSerialNumber = inputChannel.GetDataItemString( "xSerialNumber" );
			String dpSerialNumber = inputChannel.GetDataItemString( "DPSerialNumber" );

			if ( xGtin != null ) {
				deviceTitel.xGtin.ValidText = xGtin;
			}
			else {
				deviceTitel.xGtin.Clear();
			}

			if ( xSerialNumber != null ) {
				deviceTitel.xSerialNumber.ValidText = xSerialNumber;
				deviceTitel.dpSerialNumber.ValidText = dpSerialNumber;
			}
			else {
				deviceTitel.xSerialNumber.Clear();
				deviceTitel.dpSerialNumber.Clear();
			}
			deviceTitel.randomAddress.SetValidUInt32 = inputChannel.inputDevice.RandomAddress;
			inputChannel.Add( deviceTitel );
			deviceTitel.SendChangeMessage( "titel" );

			return true;
		}



		/// <summary>
		/// Walks the element's linked records of one class. It removes from the element each record
		/// that lacks both a Valid gtin and a Valid serial equal to the given pair, and keeps the
		/// records that match.
		/// </summary>
		private void RemoveWrongDeviceTitelConnection( Element element, TypeDeviceTitelClass deviceTitelClass, string gtin, string serialNumber )
		{
			int nr = 0;
			while ( true ) {
				DeviceTitel deviceTitel = DeviceTitel.GetDeviceTitelByDeviceClass( deviceTitelClass, element, nr );
				if ( deviceTitel == null ) {
					break;
				}

				bool found = false;

				if ( deviceTitel.xSerialNumber.Valid ) {
					if ( deviceTitel.xGtin.Valid ) {
						if ( deviceTitel.xGtin.Text == gtin && deviceTitel.xSerialNumber.Text == serialNumber ) {
							found = true;
						}
					}
				}

				if ( !found ) {
					element.Delete( deviceTitel );
				}

				nr++;
			}
		}



		/// <summary>
		/// Signature of the handler held by DelegateUsedForMergingAsUnusedDevice: it receives one
		/// record and answers with a bool.
		/// </summary>
		public delegate bool UsedForMergingAsUnusedDeviceEventHandler( DeviceTitel parDeviceTitel );
	}
}
