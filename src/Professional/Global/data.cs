/*
 * Keeps one static catalogue of known coupler devices (keyed by GTIN), their per-channel units,
 * unit types and coupler events, and offers lookups and DALI send helpers built on it. The static
 * constructor creates the description container, the access-right holder and the config generator,
 * then calls CreateDescriptionData. That method calls Descr.Clear() and refills the catalogue in a
 * fixed order: events, unit types, each device with its units, and finally CalcData. The lookup
 * methods scan these lists in insertion order and take the first match, except
 * GetUnitFormatDescription, which keeps the last. On the command side, SendDaliCmdLst turns
 * daliCmdEntry items into a DaliSequence through AddEntry2Sequence and sends it on one port of a
 * connected unit, while DlgValueSet writes a reply byte into the Valid* holder carried by a tag
 * object.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Text;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;

using System.Linq;

using System.IO.Compression;
using Common;
using DaliCommunication;
using Makaretu.Dns;

namespace Professional.Global
{
	// This datatype holds all custom general data used in Dali Professional
	
	public static class data
	{
		/// <summary>
		/// Shared disk-info instance; it is public and reassignable, and the static constructor
		/// creates it once.
		/// </summary>
		public static ProfessionalDiskInfo pdi;
		
        /// <summary>
        /// Backing store for Descr. The object is created once, and CreateDescriptionData only
        /// rebuilds its contents.
        /// </summary>
        static description descr;
				
		/// <summary>
		/// Placeholder with the same length as the thirteen-digit codes below; none of the device
		/// builders in this class registers it.
		/// </summary>
		public const string GTIN_UNDEFINED= "xxxxxxxxxxxxx";
        /// <summary>
        /// Device GTINs used as catalogue keys. Each Add_ builder stores one of these in
        /// descriptionDevice.GTIN, and DescriptionDeviceGet matches them by exact string
        /// comparison, so a code with extra spaces finds nothing.
        /// </summary>
        public const string GTIN_DALI_TORVEREX_GATEWAY = "4008321957085";
        public const string GTIN_GLASTOUCH_6 = "4008321957108";
        public const string GTIN_GLASTOUCH_6TR = "4008321957054";
        public const string GTIN_GLASTOUCH_12 = "4008321957115";
		public const string GTIN_TOUCH_PANEL = "4008321957009";
        public const string GTIN_SYROVIO_PUSHBUTTON_COUPLER = "4050300870811";
        public const string GTIN_DALIPRO_PUSHBUTTON_COUPLER = "4008321496461";
        public const string GTIN_DALIPRO_HIGHBAY_ADAPTER = "4008321774132";
        public const string GTIN_DALIPRO_SENSOR_COUPLER = "4008321379269";
        public const string GTIN_DALI_LS_PD_LI_SENSOR_COUPLER = "4052899043954";
        public const string GTIN_DALI_HF_LS_LI_SENSOR_COUPLER = "4052899141728";
        public const string GTIN_WAGO_SENSOR_COUPLER = "4050821708407";
        public const string GTIN_SIEMENS_PUSHBUTTON_COUPLER = "4001869417332";
        public const string GTIN_SIEMENS_SENSOR_COUPLER = "4001869428154";
        public const string GTIN_DALIPRO_USER_REMOTE = "4000000000001";

		/// <summary>
		/// Read-only access to the catalogue. The lookup methods and every Add_ builder go through
		/// this property, so all of them work on the same instance.
		/// </summary>
		public static description   Descr            { get { return descr; } }
		
		/// <summary>
		/// Holds the current access right; AccessLevel reads and writes its Val.
		/// </summary>
		static Common.RightManagementBase	access;

        // CfgGenerator
        static ConfigGenerator cfgGenerator;

        // default data
        static data()
		{
			// Runs once, before any member of data is used. descr must exist before
			// CreateDescriptionData runs, because that method fills the catalogue through Descr.
			// cfgGenerator is created here so the AccessLevel setter has a generator to forward
			// values to.
			pdi   = new ProfessionalDiskInfo();
			
			descr = new description();
			access = new Common.RightManagementBase();
            cfgGenerator = new ConfigGenerator();
            // An exception while building the catalogue is logged inside CreateDescriptionData and
            // not rethrown, so type initialisation still completes, possibly with a partial
            // catalogue.
            data.CreateDescriptionData();
		}

		// create a unqiue id for this Configuration
		public static void CreateUniqueId(ref string parId, string parPrefix)
		{
			// Only an empty id is replaced, so an existing id stays the same across calls. parId
			// must not be null, because its Length is read directly. Example: an empty id with
			// prefix "cfg" becomes "cfg_" followed by the 36-character hyphenated GUID text.
			if (parId.Length==0)
			{
				parId = parPrefix;
				parId += "_";

				Guid guid = Guid.NewGuid();
                parId += guid.ToString();
            }
		}

		// calculate dimm value

		public static int Percent2Value(double parValue, Professional.Unit parUnit)
		{
			// Default range used when no unit is given: DALI levels 85 to 254.
			int max = 254;
			int min = 85;

			// A unit supplies its own minLevel and maxLevel, and these replace both defaults.
			if (parUnit != null)
			{
				max = parUnit.maxLevel;
				min = parUnit.minLevel;
			}

			return Percent2Value(parValue, min, max);
		}
		
		public static int Percent2Value(double parValue, int parValueMin, int parValueMax)
		{
			// The result stays 0 for any percentage below 1.0, so 0 % and negative input both
			// yield level 0.
			byte	value  = 0;
			double	dimMin = 0;
			double	dimMax = 0;

			if (parValue >= 1.0)
			{
				// Both ends of the level range are first mapped onto the dimming curve as
				// percentages, and the user value is placed linearly between them. A value of 1
				// lands on the curve percentage of the minimum level, 100 on that of the maximum,
				// and 50.5 exactly halfway, since (50.5 - 1) / 99 = 0.5. The inverse curve then
				// maps that percentage back to a DALI level byte. No check here limits values
				// above 100.
				dimMin = DaliUtil.DimmkurveDaliToPercent(parValueMin);
				dimMax = DaliUtil.DimmkurveDaliToPercent(parValueMax);
			
				// user value 1..100% = actual level min..100%
				value = DaliUtil.InverseDimmkurvePercentToDali(dimMin + (dimMax - dimMin) * ((parValue - 1) / 99.0));
			}

			return value;
		}
		
		// Descriptions handling
		
		// get the current coupler name
        public static descriptionDevice DescriptionDeviceGet(string parGTIN)
		{
		   // Compares against the normal GTIN field, not GTIN_Special.
		   return DescriptionDeviceGet(parGTIN, false);
        }

        public static string GetProductName(string parGtin)
        {
            // The result is the empty string for an unknown GTIN and for any exception thrown
            // during the lookup or the resource access, because the catch below swallows
            // everything.
            string result = string.Empty;

            try
            {
                descriptionDevice descr = null;

                descr = DescriptionDeviceGet(parGtin);

                if (descr != null)
                {
                    // txtId is a resource key that Resource.GetString turns into the display name.
                    // Some devices are registered without a txtId, so for them the field's default
                    // value is passed.
                    result = Common.Resource.GetString(descr.txtId);
                }
            }
            catch { }

            return result;
        }

        // get the current unit name
        public static descriptionDeviceUnit DescriptionDeviceUnitGet(string parGTIN, int parDeviceIndex, int parChannel, bool parSpecial)
        {
            descriptionDeviceUnit descr = null;
            descriptionDevice     descrDevice = null;

            // The device is located first, by GTIN or by GTIN_Special depending on parSpecial, and
            // then its units are scanned in insertion order.
            descrDevice = DescriptionDeviceGet(parGTIN, parSpecial);

            if (descrDevice != null)
            {
                foreach (descriptionDeviceUnit descrLoop in descrDevice.Units)
                {
                    // Only channel and deviceIndex are compared; plugandPlayType is ignored here,
                    // unlike in GetUnitFormatDescription. For a sensor coupler, channel 1 with
                    // deviceIndex 0 finds the PIR unit and channel 1 with deviceIndex 1 finds the
                    // brightness unit.
                    if ((descrLoop.channel == parChannel) && (descrLoop.deviceIndex == parDeviceIndex))
                    {
                        descr = descrLoop;
                        break;
                    }
                }
            }

            // Null when the device is unknown or none of its units matches.
            return descr;
        }
    
        // get the current coupler name
        public static descriptionDevice DescriptionDeviceGet(string parGTIN, bool parSpecial)
		{
			descriptionDevice descr = null;
			
			string	test = null;

			// A null GTIN skips the search, so the method returns null.
			if (parGTIN != null)
			{
				test = parGTIN;
                
				foreach (descriptionDevice descrLoop in Descr.Devices)
				{
                    // && binds tighter than ||, so this reads as (GTIN matches and not special) or
                    // (GTIN_Special matches and special): parSpecial chooses which of the two
                    // fields is compared. The first device in Devices order wins, and that order
                    // is the order in which CreateDescriptionData runs the Add_ builders.
                    if (test == descrLoop.GTIN && parSpecial == false || test == descrLoop.GTIN_Special && parSpecial != false)
					{
						descr = descrLoop;
						break;
					}
				}
			}
			return descr;
		}


		// get description	
		public static string GetUnitFormatDescription(string parGTIN, DataType parType, int parPort, int parAddress, int parPlugAndPlayType, int parChannelIndex, int parDeviceIndex)
		{
			string			port;
			string			address;
			string			result = string.Empty;

			int				i;
			descriptionDevice	descrDevice = null;

			// Looks for a unit defined for this exact channel, device index and plug-and-play
			// type. When one is found, that unit's own format text is used; otherwise a generic
			// text is built from the unit type and the port.
			descrDevice = DescriptionDeviceGet(parGTIN);

			if (descrDevice != null)
			{
				// overwrite if defined
				for (i = 0; i < descrDevice.Units.Count; i++)
				{
					// The loop does not break, so if several units match all three keys, the last
					// one in the list decides the text.
					if ((parChannelIndex == descrDevice.Units[i].channel)
						&& (parDeviceIndex == descrDevice.Units[i].deviceIndex)
                        && (parPlugAndPlayType == descrDevice.Units[i].plugandPlayType))
					{
						port	 = string.Empty;
						// In this branch -1 means no port; any other value is turned into a port
						// name.
						if (parPort != -1)
						{	
							port = Unit.PortName(parPort);
						}
						address	 = string.Empty;
						// The DALI address is added only for units whose mode has
						// fmtAddDaliAddress (in this catalogue, only the touch-panel buttons set
						// it) and only for a real address: -1 and 255 are both treated as no
						// address.
						if (((descrDevice.Units[i].mode & descriptionDeviceUnit.Mode.fmtAddDaliAddress) != 0) && (parAddress != -1) && (parAddress != 255))
						{
							address = Unit.AddressName(parAddress);
						}

						result = descrDevice.Units[i].GetFormatDescription(port, address, parType);
					}
				}
			}

			// The fallback also applies when a matching unit's GetFormatDescription returned an
			// empty string.
			if (result.Length == 0)
			{				
                if (Unit.IsUnit(parType))
				{
                    result += Unit.UnitTypeName(parType);

                    // This fallback compares the port with Const.Port_Invalid, not with -1 as the
                    // branch above does.
                    if (parPort != Const.Port_Invalid)
                    {
                        result += " " + Unit.PortName(parPort);
                    }
				}
				else
				{
					// A type that is not a unit gets the localized IDS_Unknown text.
					result = Resource.GetString("IDS_Unknown");
				}
				// Both fallback texts end in a {0} composite-format placeholder. Example: a
				// push-button type on a valid port gives the type name, a space, the port name,
				// and then " {0}".
				result += " {0}";
			}

			return result;
		}


		/*
		 * @brief get information about a particular event
		 * 
		 * @param parEvent - [in] event to search for
		 * 
		 * @return index, -1 on error
		 */
		public static int DescriptionEventIndexGet(CouplerEvent parEvent)
		{
			int		result = -1;

			for (int i = 0; i < data.Descr.Events.Count; i++)
			{
				// Only coupEvent is compared, not couplerType. ShortPress, LongPress and
				// DoublePress are registered several times (for push button, KNX and the LAN
				// button types), so with the list as Add_Events builds it, ShortPress gives index
				// 0, the push-button entry, and never a later duplicate.
				if (data.Descr.Events[i].coupEvent == parEvent)
				{
					result = i;
					break;
				}
			}

			return result;
		}

		public static void SendProfessionalCommand(string parCmd, DaliCommunication.DaliUnit_Base parConnectedUnit)
		{
			// Text commands are dropped without notice when no unit is connected or the unit is
			// offline; the method returns nothing that would show whether the command was sent.
			if ((parConnectedUnit != null) && (parConnectedUnit.IsOnline()))
            {
                parConnectedUnit.adapter.SendTextMessage(parCmd);
			}
		}
	

		/// <summary>
		/// Returns a new, empty DaliItem only when a waited send succeeds. The result is null for
		/// an asynchronous send, when every attempt fails, and when any guard below fails, so it
		/// serves only as a success marker.
		/// </summary>
		public static DaliCommunication.DaliItem SendDaliCmdLst(List<daliCmdEntry> parCmdList, int parPort, bool parWait, DaliCommunication.DaliUnit_Base parConnectedUnit)
		{
			DaliCommunication.DaliItem dlitem = null;

			// Guards: a connected and online unit, a non-empty list, and a port index below the
			// number of ports. Only the upper bound is checked, so the index is expected to be
			// zero or more.
			if ((parConnectedUnit != null)
				&& (parConnectedUnit.IsOnline() == true)
				&& (parCmdList != null)
				&& (parCmdList.Count > 0)
				&& (parPort < parConnectedUnit.daliPortContainer.container.Count))
			{
				DaliCommunication.DaliSequence	sequ = new DaliCommunication.DaliSequence();

				foreach (daliCmdEntry curEntry in parCmdList)
				{
					// Entries are converted in list order. AddEntry2Sequence rewrites each entry's
					// highByte in place, so passing the same entry objects again rewrites them
					// again: an address already turned into 0x0B is shifted to 0x16 and then
					// becomes 0x17 with the selector bit.
					data.AddEntry2Sequence(curEntry, sequ);
				}

				DaliCommunication.DaliPort		daliPort = null;

				// The container element is cast to DaliPort; an element of any other type throws
				// InvalidCastException here.
				daliPort = (DaliCommunication.DaliPort)parConnectedUnit.daliPortContainer.container[parPort];

                if (parWait == true)
				{
                    // Makes up to five synchronous attempts and stops at the first result equal to
                    // TypeSequenceResult.Ok, so the same sequence may go out as many as five times
                    // when earlier attempts fail.
                    for (int i = 0; i<5; i++)
					{
						TypeReply status = TypeReply.Timeout;

						// The result is cast to TypeReply and compared with TypeSequenceResult.Ok
						// cast the same way, so the two enums are compared by their underlying
						// values.
						status = (TypeReply)daliPort.SendSequenceSync(sequ);

						if (status == (TypeReply)TypeSequenceResult.Ok)
						{
							dlitem = new DaliCommunication.DaliItem();
							break;
						}
					}

					// After a waited send the caller's list is emptied whether or not an attempt
					// succeeded. The asynchronous branch leaves the list as it is.
					parCmdList.Clear();
				}
				else
				{
                    // Queued without waiting. No outcome is known, so dlitem stays null.
                    daliPort.SendSequence(sequ);
                }
			}

			return dlitem;
		}

		public static DaliCommunication.DaliItem SendDaliCmd(daliCmdEntry parCmd, int parPort, bool parWait, DaliCommunication.DaliUnit_Base parConnectedUnit)
		{
			// Wraps the single command in a new list so it goes through the same guards,
			// conversion and retry logic as SendDaliCmdLst.
			List<daliCmdEntry>	lstCmd = new List<daliCmdEntry>();
			
			lstCmd.Add(parCmd);

			data.SendDaliCmdLst(lstCmd, parPort, parWait, parConnectedUnit);

			// This is always null: the DaliItem returned by SendDaliCmdLst is discarded, so this
			// overload gives no success indication even when parWait is true.
			return null;
		}

		/// <summary>
		/// Turns one command entry into a frame in the sequence. It first rewrites the entry's
		/// highByte in place into the address byte (address shift, group bit, selector bit) and
		/// then chooses the two-byte or the three-byte form. A null entry adds nothing.
		/// </summary>
		public static void AddEntry2Sequence(daliCmdEntry parEntry, DaliCommunication.DaliSequence parSequence)
		{
			if (parEntry != null)
			{
				// Address rewriting applies when either the address flag or the group flag is set.
				if ((parEntry.sendMode & SendMode.Send2Address) == SendMode.Send2Address
						|| (parEntry.sendMode & SendMode.Send2Group) == SendMode.Send2Group)
				{
					// A high byte of exactly 0xFE is neither shifted nor given the group bit, but
					// the selector step below can still set its lowest bit.
					if (parEntry.highByte != 0xFE)
					{
						// Moves the address up one bit to free bit 0 for the selector, so address
						// 5 becomes 0x0A. The byte cast drops whatever was in bit 7, so only
						// values up to 127 pass through the shift intact.
						parEntry.highByte = (byte)(parEntry.highByte << 1);
       
						// Example: group 3 becomes 0x06 after the shift and 0x86 once the group
						// bit is set.
						if ((parEntry.sendMode & SendMode.Send2Group) == SendMode.Send2Group)
						{
							// it is a group address
							parEntry.highByte |= 0x80;	// Mark as address
						}
					}
				}

				// Special cases:
				// - DIRECT ARC POWER CONTROL doesn't have the SELECTOR BIT = 1
				// - COUPLER EVENT is just a dummy command with no specific command
				if (((parEntry.sendMode & SendMode.DirectArcPowerCmd) == 0)
					&& ((parEntry.sendMode & SendMode.CouplerEvent) == 0)
					&& ((parEntry.sendMode & SendMode.Raw) == 0)
                    && ((parEntry.sendMode & SendMode.Syrovio) == 0)
                    || ((parEntry.sendMode & SendMode.SyrovioCmd) != 0))
				{
					// && binds tighter than ||. So the selector bit is set when none of
					// DirectArcPowerCmd, CouplerEvent, Raw or Syrovio is set, and always when
					// SyrovioCmd is set, even together with Syrovio. Example: a plain command to
					// address 5 goes out as 0x0B, and one to group 3 as 0x87.
					parEntry.highByte |= 0x01;
				}

				// bitSize selects the frame length; only exactly 16 gives a two-byte frame.
				if (parEntry.bitSize == 16)
				{
                    // Either Syrovio flag sends the two bytes through AddSyrovioCommand instead
                    // of the plain two-byte command.
                    if ((parEntry.sendMode & SendMode.Syrovio) == SendMode.Syrovio
                        || (parEntry.sendMode & SendMode.SyrovioCmd) == SendMode.SyrovioCmd)
                    {
                        parSequence.AddSyrovioCommand(parEntry.highByte, parEntry.lowByte, false, parEntry.dlgReply, parEntry.tag);
                    }
                    else
                    {
                       parSequence.AddTwoByteCommand(parEntry.highByte, parEntry.lowByte, parEntry.dlgReply, parEntry.tag);
                    }
				}
				else
				{
					// Any bitSize other than 16, not only 24, ends up here, and thirdByte is sent
					// as it is.
					parSequence.AddThreeByteCommand(parEntry.highByte, parEntry.lowByte, parEntry.thirdByte, parEntry.dlgReply, parEntry.tag);
				}
			}
		}


		/// <summary>
		/// Stores one reply byte into the value holder carried by the tag. The tag's sendMode flags
		/// decide whether the byte replaces the current value or is added to it, and, for 16-bit
		/// holders, whether it goes into the high byte, which lets several replies build up one
		/// value.
		/// </summary>
		public static void DlgValueSet(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			// Untagged replies and timeouts change nothing; any other reply type is written.
			if ((tag != null) && (replyType != Common.TypeReply.Timeout))
			{
				// This tests with GetType() equality rather than is, so a subclass of
				// daliCmdEntryData would be ignored. The holder checks below use the same
				// exact-type test, and entry.data must not be null because GetType is called on
				// it.
				if (tag.GetType() == typeof(daliCmdEntryData))
				{
					daliCmdEntryData	entry = (daliCmdEntryData)tag;

					if (entry.data.GetType() == typeof(Common.ValidByte))
					{
						// With ValueAdd the byte sum wraps around: a current value of 200 plus a
						// reply of 100 stores 44.
						byte	tmpByte = replyValue;
						byte	currenl = ((Common.ValidByte)entry.data).Wert;

						// Differenzieren ob der erhaltene Wert zum aktuellen Wert addiert werden soll
						if ((entry.sendMode & SendMode.ValueAdd) != 0)
						{
							((Common.ValidByte)entry.data).ValidWert = (byte)(currenl + tmpByte);
						}
						else
						{
							((Common.ValidByte)entry.data).ValidWert = tmpByte;
						}
					}
					if (entry.data.GetType() == typeof(Common.ValidUInt16))
					{
						// With ValueShift8 and ValueAdd, a reply of 0x12 becomes 0x1200 and is
						// added to the current Wert, so a current 0x0034 gives 0x1234. Without
						// ValueShift8 the byte stays in the low half.
						ushort	tmpUInt16 = replyValue;
						ushort	currenl   = ((Common.ValidUInt16)entry.data).Wert;

						if ((entry.sendMode & SendMode.ValueShift8) != 0)
						{
							tmpUInt16 <<= 8;
						}
					
						// Differenzieren ob der erhaltene Wert zum aktuellen Wert addiert werden soll
						if ((entry.sendMode & SendMode.ValueAdd) != 0)
						{
							((Common.ValidUInt16)entry.data).ValidWert = (ushort)(currenl + tmpUInt16);
						}
						else
						{
							((Common.ValidUInt16)entry.data).ValidWert = tmpUInt16;
						}
					}

					// The three type checks are separate if statements, but because each compares
					// the exact type, at most one of them runs for a given holder.
					if (entry.data.GetType() == typeof(Common.ValidString))
					{
						// The byte becomes decimal text, so 10 turns into "10", not a hexadecimal
						// digit.
						string	tmpString = replyValue.ToString();
						string	currenl   = ((Common.ValidString)entry.data).Text;

						// Differenzieren ob der erhaltene Wert zum aktuellen Wert addiert werden soll
						if ((entry.sendMode & SendMode.ValueAdd) != 0)
						{
							currenl += tmpString;
						}
						else
						{
							currenl = tmpString;
						}
						
						// Seperator zwischen den Bytes einfügen
						if ((entry.sendMode & SendMode.ValueAddSep) != 0)
						{
							// The separator is appended after the value. With ValueAdd and
							// ValueAddSep, a current text "1-" and a reply of 2 give "1-2-".
							currenl += "-";
						}

						((Common.ValidString)entry.data).ValidText = currenl;
					}
				}
			}
		}

		/*
		 * @brief get/set access level
		 */
		public static Common.AccessRight AccessLevel
		{
			get
			{
				return access.Val;
			}
			set
			{
				// The new level is stored first and then copied to the config generator, so both
				// hold the same right.
				access.Val = value;

                if (cfgGenerator != null)
                {
                    cfgGenerator.AccessLevel = value;
                }
			}
		}

        /// <summary>
        /// Exposes the generator created in the static constructor; the AccessLevel setter keeps
        /// its access level in step.
        /// </summary>
        public static ConfigGenerator CfgGenerator { get { return cfgGenerator; } }
		
		// lookup event corresponding to the input
		public static CouplerEvent CouplerEventGet(Professional.Unit parUnit, int parEvent)
		{
			// Stays CouplerEvent.None when the unit type has no catalogue entry or none of its
			// events carries this raw value. parUnit must not be null, because its type is read
			// directly.
			CouplerEvent	result = CouplerEvent.None;
			descriptionUnit descrUnit = null;
					
			// search by unitType
			foreach (descriptionUnit descrLoop in descr.Units)
			{
				// The first descriptionUnit with the unit's type is used.
				if (descrLoop.unitType == parUnit.type)
				{
					descrUnit = descrLoop;
					break;
				}
			}

			// ok
			if (descrUnit != null)
			{
				// The unit's events are tried in the order the unit lists them, and each one is
				// looked up in the global event list to get its raw value; the first match
				// decides. Example: a PushButton with raw value 10 passes ShortPress (1),
				// LongPress (4) and DoublePress (8) without a match, then reaches On, whose entry
				// has value 10, and returns On.
				foreach (descriptionUnitEvent eventType in descrUnit.Events)
				{
					// check if it is a common event
					foreach (descriptionEvent eventLoop in descr.Events)
					{
						// Matching is by coupEvent only, ignoring the entry's couplerType. The
						// ShortPress entries for push button, KNX and the LAN types all carry
						// value 1, so this makes no difference for the events that Add_Events
						// registers.
						if (eventType.coupEvent == eventLoop.coupEvent)
						{
							// Raw values overlap between unit types (ShortPress and Movement both
							// use 1), which is why the unit's own event list is searched first
							// rather than the global list alone.
							if (eventLoop.evntValue == parEvent)
							{
								result = eventLoop.coupEvent;
								break;
							}
						}
					}
					// Leaves the outer loop as soon as the inner loop has found a match.
					if (result != CouplerEvent.None)
						break;
				}
			}

			// Types without events (BrightnessSensor, Buzzer) and the Value event, which no unit
			// lists, can only produce None here.
			return result;
		
		}		
		
		
		// creates general data used for communication (i.E language independent data)
		public static void CreateDescriptionData()
		{
			try
			{
				// Starts with Descr.Clear() and then adds every part again, so the catalogue is
				// rebuilt from scratch each time this runs.
				Descr.Clear();
				
				// Events and unit types come before the devices, and CalcData runs only after all
				// of them have been added.
				Add_Events();
				Add_Units();

                // The device order set here becomes the search order of DescriptionDeviceGet,
                // which returns the first GTIN match.
                Add_SyrovioPushButtonCoupler();
                Add_DaliProfessionalPushButtonCoupler();
                Add_DaliProSensorCoupler();
                Add_DaliLsPdLiSensorCoupler();
                Add_DaliHfLsLiSensorCoupler();

                Add_SyrovioUserRemote();

                Add_GlassTouch_6T();
                Add_GlassTouch_6TR();
                Add_GlassTouch_12T();
                Add_HighbaySensor();
                
                Add_EBusDaliGateWay();

                Add_Touchpanel32ButtonCoupler();

                Add_WagoSensorCoupler();

                Add_SiemensFlexconPushButtonCoupler();
                Add_SiemensFlexconDaliSensorCoupler();

                Descr.CalcData();	// e.g. calculate possible command
			}
			catch (Exception e)
			{
				// Errors are written to the log file and swallowed. Whatever was added before the
				// failure stays in the catalogue, and CalcData is skipped.
				ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, e);
			}
            
        }

        /// <summary>
        /// Four push-button units share channel 1 and plug-and-play type 1 and differ only in
        /// deviceIndex 0 to 3. Their label suffixes run C, D, A, B for indexes 0 to 3, unlike the A
        /// to D order of the other push-button couplers. display is false for this device.
        /// </summary>
        static void Add_SyrovioPushButtonCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.txtId = "IDS_SYROVIOPushButtonCoupler";
            descrCoupler.display = false;
            descrCoupler.autoNaming = false;
            descrCoupler.multiChannel = false;

            descrCoupler.GTIN = data.GTIN_SYROVIO_PUSHBUTTON_COUPLER;

            // The device is added to Devices before its units. Because the list holds the same
            // object, units added afterwards are still visible through the catalogue; the other
            // builders rely on this too.
            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

            descrItem.deviceIndex = 0;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_C";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 1;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_D";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 2;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_A";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 3;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_B";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);
        }

        /// <summary>
        /// Same four-unit layout as the Syrovio coupler, but labelled A to D for indexes 0 to 3 and
        /// with display set to true.
        /// </summary>
        static void Add_DaliProfessionalPushButtonCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = false;
            descrCoupler.multiChannel = false;
            descrCoupler.txtId = "IDS_DaliProPushButtonCoupler";

            descrCoupler.GTIN = data.GTIN_DALIPRO_PUSHBUTTON_COUPLER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

			descrItem.deviceIndex = 0;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_A";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201; 
			descrCoupler.Units.Add(descrItem);

			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 1;
			descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_B";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
			descrCoupler.Units.Add(descrItem);
			
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 2;
			descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_C";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
			descrCoupler.Units.Add(descrItem);

			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 3;
			descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_D";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
			descrCoupler.Units.Add(descrItem);
		}

        /// <summary>
        /// Same unit layout as the DALI professional push-button coupler, registered under the
        /// Siemens GTIN with its own name key.
        /// </summary>
        static void Add_SiemensFlexconPushButtonCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = false;
            descrCoupler.multiChannel = false;
            descrCoupler.txtId = "IDS_SiemensFlexconDaliPushbuttonCoupler";

            descrCoupler.GTIN = GTIN_SIEMENS_PUSHBUTTON_COUPLER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

            descrItem.deviceIndex = 0;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_A";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 1;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_B";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 2;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_C";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 3;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_PushbuttonPb";
            descrItem.postFix = "IDS_Pushbutton_D";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 201;
            descrCoupler.Units.Add(descrItem);
        }

        /// <summary>
        /// All seven buttons sit on deviceIndex 0 and differ by channel 1 to 7. Channel 1, the
        /// bottom key, uses feature id 65; channels 2 to 7 alternate left and right for rows 1 to 3
        /// and use feature id 73. autoNaming and multiChannel are both on.
        /// </summary>
        static void Add_GlassTouch_6T()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.txtId = "IDS_DaliProGlassTouch6T";
            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = true;
            descrCoupler.GTIN = data.GTIN_GLASTOUCH_6;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();


            // Device 1 
            // -------------------
            // Channel 1
            descrItem.deviceIndex   = 0;
			descrItem.channel       = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix        = "IDS_GlassTouch_6T";
            descrItem.postFix       = "IDS_GlassTouch_6T_Bottom";
            descrItem.unitType      = DataType.PushButton;
			descrItem.featureId     = 65;
			descrCoupler.Units.Add(descrItem);
			// Channel 2
			descrItem               = new descriptionDeviceUnit();
			descrItem.deviceIndex   = 0;
            descrItem.channel       = 2;
            descrItem.plugandPlayType = 1;
            descrItem.preFix        = "IDS_GlassTouch_6T";
            descrItem.postFix       = "IDS_GlassTouch_6T_Left_1";
            descrItem.unitType      = DataType.PushButton;
			descrItem.featureId     = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 3
			descrItem               = new descriptionDeviceUnit();
			descrItem.deviceIndex   = 0;
            descrItem.channel       = 3;
            descrItem.plugandPlayType = 1;
            descrItem.preFix        = "IDS_GlassTouch_6T";
            descrItem.postFix       = "IDS_GlassTouch_6T_Right_1";
            descrItem.unitType      = DataType.PushButton;
			descrItem.featureId     = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 4
			descrItem               = new descriptionDeviceUnit();
			descrItem.deviceIndex   = 0;
            descrItem.channel       = 4;
            descrItem.plugandPlayType = 1;
            descrItem.preFix        = "IDS_GlassTouch_6T";
            descrItem.postFix       = "IDS_GlassTouch_6T_Left_2";
            descrItem.unitType      = DataType.PushButton;
			descrItem.featureId     = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 5
			descrItem               = new descriptionDeviceUnit();
			descrItem.deviceIndex   = 0;
            descrItem.channel       = 5;
            descrItem.plugandPlayType = 1;
            descrItem.preFix        = "IDS_GlassTouch_6T";
            descrItem.postFix       = "IDS_GlassTouch_6T_Right_2";
            descrItem.unitType      = DataType.PushButton;
			descrItem.featureId     = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 6
			descrItem               = new descriptionDeviceUnit();
			descrItem.deviceIndex   = 0;
            descrItem.channel       = 6;
            descrItem.plugandPlayType = 1;
            descrItem.preFix        = "IDS_GlassTouch_6T";
            descrItem.postFix       = "IDS_GlassTouch_6T_Left_3";
			descrItem.unitType      = DataType.PushButton;
			descrItem.featureId     = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 7
			descrItem               = new descriptionDeviceUnit();
			descrItem.deviceIndex   = 0;
            descrItem.channel       = 7;
            descrItem.plugandPlayType = 1;
            descrItem.preFix        = "IDS_GlassTouch_6T";
            descrItem.postFix       = "IDS_GlassTouch_6T_Right_3";
            descrItem.unitType      = DataType.PushButton;
			descrItem.featureId     = 73;
			descrCoupler.Units.Add(descrItem);
		}
		
		
		/// <summary>
		/// Repeats the seven-channel layout of Add_GlassTouch_6T, reusing its postfix keys with the
		/// 6TR prefix, and adds an eighth channel.
		/// </summary>
		static void Add_GlassTouch_6TR()
		{
			descriptionDevice descrCoupler = new descriptionDevice();

			descrCoupler.txtId = "IDS_DaliProGlassTouch6TR";
			descrCoupler.display = true;
			descrCoupler.autoNaming = true;
			descrCoupler.multiChannel = true;
			descrCoupler.GTIN = data.GTIN_GLASTOUCH_6TR;

			Descr.Devices.Add(descrCoupler);

			// Register Units
			descriptionDeviceUnit descrItem = new descriptionDeviceUnit();


			// Device 1 
			// -------------------
			// Channel 1
			descrItem.deviceIndex = 0;
			descrItem.channel = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_GlassTouch_6TR";
			descrItem.postFix = "IDS_GlassTouch_6T_Bottom";
			descrItem.unitType = DataType.PushButton;
			descrItem.featureId = 65;
			descrCoupler.Units.Add(descrItem);
			// Channel 2
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
			descrItem.channel = 2;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_GlassTouch_6TR";
			descrItem.postFix = "IDS_GlassTouch_6T_Left_1";
			descrItem.unitType = DataType.PushButton;
			descrItem.featureId = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 3
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
			descrItem.channel = 3;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_GlassTouch_6TR";
			descrItem.postFix = "IDS_GlassTouch_6T_Right_1";
			descrItem.unitType = DataType.PushButton;
			descrItem.featureId = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 4
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
			descrItem.channel = 4;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_GlassTouch_6TR";
			descrItem.postFix = "IDS_GlassTouch_6T_Left_2";
			descrItem.unitType = DataType.PushButton;
			descrItem.featureId = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 5
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
			descrItem.channel = 5;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_GlassTouch_6TR";
			descrItem.postFix = "IDS_GlassTouch_6T_Right_2";
			descrItem.unitType = DataType.PushButton;
			descrItem.featureId = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 6
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
			descrItem.channel = 6;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_GlassTouch_6TR";
			descrItem.postFix = "IDS_GlassTouch_6T_Left_3";
			descrItem.unitType = DataType.PushButton;
			descrItem.featureId = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 7
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
			descrItem.channel = 7;
            descrItem.plugandPlayType = 1;
            descrItem.preFix = "IDS_GlassTouch_6TR";
			descrItem.postFix = "IDS_GlassTouch_6T_Right_3";
			descrItem.unitType = DataType.PushButton;
			descrItem.featureId = 73;
			descrCoupler.Units.Add(descrItem);
            // Channel 8
            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 0;
            descrItem.channel = 8;
            // Channel 8 differs from the others in plug-and-play type (5) and feature id (0xf9),
            // so GetUnitFormatDescription finds it only when the caller passes type 5.
            descrItem.plugandPlayType = 5;
            descrItem.preFix = "IDS_GlassTouch_6TR";
            descrItem.postFix = "IDS_GlassTouch_6TR_Top";
            descrItem.unitType = DataType.PushButton;
            descrItem.featureId = 0xf9;
			descrCoupler.Units.Add(descrItem);
		}
		
		/// <summary>
		/// Thirteen push buttons on deviceIndex 0: channel 1 is the bottom key with feature id 65,
		/// and channels 2 to 13 alternate left and right for rows 1 to 6 with feature id 73.
		/// </summary>
		static void Add_GlassTouch_12T()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.txtId = "IDS_DaliProGlassTouch12T";
            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = true;
            descrCoupler.GTIN = data.GTIN_GLASTOUCH_12;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();


            // Device 1 
            // -------------------
            // Channel 1
            descrItem.deviceIndex = 0;
			descrItem.channel     = 1;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Bottom";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 65;
			descrCoupler.Units.Add(descrItem);
			// Channel 2
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 2;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Left_1";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 3
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 3;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Right_1";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 4
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 4;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Left_2";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 5
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 5;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Right_2";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 6
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 6;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Left_3";
			descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 7
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 7;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Right_3";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 8
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 8;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Left_4";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 9
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 9;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Right_4";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 10
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 10;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Left_5";
			descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 11
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 11;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Right_5";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 12
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 12;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Left_6";
			descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
			// Channel 13
			descrItem = new descriptionDeviceUnit();
			descrItem.deviceIndex = 0;
            descrItem.channel     = 13;
            descrItem.plugandPlayType = 1;
            descrItem.preFix      = "IDS_GlassTouch_12T";
            descrItem.postFix     = "IDS_GlassTouch_12T_Right_6";
            descrItem.unitType    = DataType.PushButton;
			descrItem.featureId   = 73;
			descrCoupler.Units.Add(descrItem);
        }
		
		/// <summary>
		/// Two units, both on channel 1: deviceIndex 0 is the PIR sensor with plug-and-play type 2,
		/// and deviceIndex 1 is the brightness sensor with type 3. The other sensor couplers below
		/// repeat this layout.
		/// </summary>
		static void Add_DaliProSensorCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = false;
            descrCoupler.txtId = "IDS_DaliProSensorCoupler";

            descrCoupler.GTIN = data.GTIN_DALIPRO_SENSOR_COUPLER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

			descrItem.deviceIndex = 0;
            descrItem.channel = 1;
			descrItem.plugandPlayType = 2;
            descrItem.preFix = "IDS_Pirsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.PirSensor;
			descrItem.featureId = 0;
			descrCoupler.Units.Add(descrItem);

			descrItem = new descriptionDeviceUnit(); 
			descrItem.deviceIndex = 1;
			descrItem.channel = 1;
			descrItem.plugandPlayType = 3;
            descrItem.preFix = "IDS_Lightsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.BrightnessSensor;
			descrItem.featureId = 0;
			descrCoupler.Units.Add(descrItem);
		}

        /// <summary>
        /// Same two-unit sensor layout. No txtId is assigned here, so GetProductName works with the
        /// field's default value for this device.
        /// </summary>
        static void Add_DaliLsPdLiSensorCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = false;
            descrCoupler.GTIN = data.GTIN_DALI_LS_PD_LI_SENSOR_COUPLER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

            descrItem.deviceIndex = 0;
            descrItem.channel = 1;
			descrItem.plugandPlayType = 2;
            descrItem.preFix = "IDS_Pirsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.PirSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 1;
            descrItem.channel = 1;
			descrItem.plugandPlayType = 3;
            descrItem.preFix = "IDS_Lightsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.BrightnessSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);
        }

        /// <summary>
        /// Same sensor layout as the coupler above, also without a txtId, under its own GTIN.
        /// </summary>
        static void Add_DaliHfLsLiSensorCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = false;
            descrCoupler.GTIN = data.GTIN_DALI_HF_LS_LI_SENSOR_COUPLER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

            descrItem.deviceIndex = 0;
            descrItem.channel = 1;
			descrItem.plugandPlayType = 2;
            descrItem.preFix = "IDS_Pirsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.PirSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 1;
            descrItem.channel = 1;
			descrItem.plugandPlayType = 3;
            descrItem.preFix = "IDS_Lightsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.BrightnessSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);
        }

        /// <summary>
        /// Same two-unit sensor layout under the WAGO GTIN, again without a txtId.
        /// </summary>
        static void Add_WagoSensorCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = false;
            descrCoupler.GTIN = GTIN_WAGO_SENSOR_COUPLER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

            descrItem.deviceIndex = 0;
            descrItem.channel = 1;
			descrItem.plugandPlayType = 2;
            descrItem.preFix = "IDS_Pirsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.PirSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 1;
            descrItem.channel = 1;
			descrItem.plugandPlayType = 3;
            descrItem.preFix = "IDS_Lightsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.BrightnessSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);
        }

        /// <summary>
        /// Same PIR-plus-brightness layout, but both units use high-bay prefix keys.
        /// </summary>
        static void Add_HighbaySensor()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = false;
            descrCoupler.txtId = "IDS_HighBaySensorCoupler";

            descrCoupler.GTIN = data.GTIN_DALIPRO_HIGHBAY_ADAPTER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

            descrItem.deviceIndex = 0;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 2;
            descrItem.preFix = "IDS_HighBaySensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.PirSensor;
            descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 1;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 3;
            descrItem.preFix = "IDS_HighBayLightsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.BrightnessSensor;
            descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);
        }

        /// <summary>
        /// Same sensor layout as the DALI professional sensor coupler, under the Siemens GTIN and
        /// name key.
        /// </summary>
        static void Add_SiemensFlexconDaliSensorCoupler()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.display = true;
            descrCoupler.autoNaming = true;
            descrCoupler.multiChannel = false;
            descrCoupler.txtId = "IDS_SiemensFlexconDaliSensorCoupler";
            descrCoupler.GTIN = GTIN_SIEMENS_SENSOR_COUPLER;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem = new descriptionDeviceUnit();

            descrItem.deviceIndex = 0;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 2;
            descrItem.preFix = "IDS_Pirsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.PirSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);

            descrItem = new descriptionDeviceUnit();
            descrItem.deviceIndex = 1;
            descrItem.channel = 1;
            descrItem.plugandPlayType = 3;
            descrItem.preFix = "IDS_Lightsensor";
            descrItem.postFix = "";
            descrItem.unitType = DataType.BrightnessSensor;
			descrItem.featureId = 0;
            descrCoupler.Units.Add(descrItem);
        }

        /// <summary>
        /// Registers a device without units, so unit lookups for this GTIN return null and
        /// GetUnitFormatDescription falls back to the generic text. It is the only device here that
        /// sets a type and a required version (major 0x01, minor 0x07); multiChannel keeps its
        /// default.
        /// </summary>
        static void Add_EBusDaliGateWay()
        {
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.txtId = "IDS_SyrovioEBusDaliGateWay";
            descrCoupler.display = false;
            descrCoupler.autoNaming = false;

            descrCoupler.GTIN = data.GTIN_DALI_TORVEREX_GATEWAY;
            descrCoupler.type = DataType.EBusDaliGateway;

            descrCoupler.requiredVersionMajor = 0x01;
            descrCoupler.requiredVersionMinor = 0x07;

            Descr.Devices.Add(descrCoupler);
        }
		
        static void Add_SyrovioUserRemote()
        {
        }

        /// <summary>
        /// Thirty-two buttons on deviceIndex 0, channels 1 to 32, each with fmtAddDaliAddress so
        /// that GetUnitFormatDescription adds the DALI address to their text.
        /// </summary>
        static void Add_Touchpanel32ButtonCoupler()
        {
            // Declartion of coupler and its Units
            descriptionDevice descrCoupler = new descriptionDevice();

            descrCoupler.txtId = "IDS_TouchPanelButton32";
            descrCoupler.display = true;
            descrCoupler.autoNaming = false;
            descrCoupler.multiChannel = true;
            descrCoupler.GTIN = data.GTIN_TOUCH_PANEL;

            Descr.Devices.Add(descrCoupler);

            // Register Units
            descriptionDeviceUnit descrItem;

            // Device 1 
            // -------------------
            for (int i = 1; i < 33; i++)
            {
                // i runs from 1 to 32 inclusive, because the bound 33 is exclusive.
                descrItem = new descriptionDeviceUnit();
                descrItem.deviceIndex = 0;
                descrItem.channel = i;
                descrItem.plugandPlayType = 1;
                descrItem.mode = descriptionDeviceUnit.Mode.fmtAddDaliAddress;
                descrItem.preFix = "IDS_TouchpanelTP";
                descrItem.postFix = "";
                descrItem.unitType = DataType.PushButton;
                // 0x49 is the same value as the 73 used for the glass-touch side buttons.
                descrItem.featureId = 0x49;
                descrCoupler.Units.Add(descrItem);
            }
		}

		/// <summary>
		/// Each entry links a coupler event to the raw value a device reports (evntValue), the unit
		/// type it belongs to, and a feature mask. The push-button masks use one bit per event:
		/// ShortPress 0x01, LongPress 0x08, RightLongPress 0x10, LeftLongPress 0x20 and DoublePress
		/// 0x40; the two switch events share 0x80. The order of this list fixes the indexes that
		/// DescriptionEventIndexGet returns.
		/// </summary>
		static void Add_Events()
		{
			descriptionEvent desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventShortPress";
			desEvnt.evntValue  = 1;
			desEvnt.coupEvent  = CouplerEvent.ShortPress;
            desEvnt.couplerType = DataType.PushButton;
            desEvnt.featureMask = 0x01;
			
			Descr.Events.Add(desEvnt);
			
			desEvnt = new descriptionEvent();

			desEvnt.txtId     = "IDS_EventLongPress";
            desEvnt.couplerType = DataType.PushButton;
			desEvnt.evntValue = 4;
			desEvnt.coupEvent = CouplerEvent.LongPress;
            desEvnt.featureMask = 0x08;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventDoublePress";
            desEvnt.couplerType = DataType.PushButton;
			desEvnt.evntValue  = 8;
			desEvnt.coupEvent  = CouplerEvent.DoublePress;
            desEvnt.featureMask = 0x40;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventRightLongPress";
            desEvnt.couplerType = DataType.PushButton;
			desEvnt.evntValue  = 5;
			desEvnt.coupEvent  = CouplerEvent.RightLongPress;
            desEvnt.featureMask = 0x10;

			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLeftLongPress";
            desEvnt.couplerType = DataType.PushButton;
			desEvnt.evntValue  = 6;
			desEvnt.coupEvent  = CouplerEvent.LeftLongPress;
            desEvnt.featureMask = 0x20;

			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventOpen";
            desEvnt.couplerType = DataType.Switch;
			// Open maps to Off with value 9, and Close, below, maps to On with value 10.
			desEvnt.evntValue  = 9;	// Off
			desEvnt.coupEvent  = CouplerEvent.Off;
            desEvnt.featureMask = 0x80;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventClose";
            desEvnt.couplerType = DataType.Switch;
			desEvnt.evntValue  = 10;
			desEvnt.coupEvent  = CouplerEvent.On;
            desEvnt.featureMask = 0x80;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventMovement";
			desEvnt.couplerType = DataType.PirSensor;
			// Movement reuses raw value 1, the same as ShortPress; CouplerEventGet keeps them
			// apart through each unit's own event list.
			desEvnt.evntValue  = 1;
			desEvnt.coupEvent = CouplerEvent.Movement;
            desEvnt.featureMask = 0x0;

			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventValue";
			// The Value entry sets no couplerType or featureMask, so both keep their defaults, and
			// no unit type lists this event.
			desEvnt.evntValue  = 0;
			desEvnt.coupEvent  = CouplerEvent.Value;
           
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailureAnyDetected";
			// Lamp failure values: 16 for any detected and 32 for last disappeared; for ports A to
			// D, 17 to 20 for detected and 33 to 36 for disappeared, so the two values for each
			// port differ by 16.
			desEvnt.evntValue  = 16;
            desEvnt.couplerType = DataType.Controller;
			desEvnt.coupEvent  = CouplerEvent.LampFailureAnyDetected;
            desEvnt.featureMask = 0x0;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailureLast_Disappeared";
			desEvnt.evntValue  = 32;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailureLast_Disappeared;
            desEvnt.featureMask = 0x0;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortA_Detected";
			desEvnt.evntValue  = 17;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortA_Detected;
            desEvnt.featureMask = 0x0;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortA_Disappeared";
			desEvnt.evntValue  = 33;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortA_Disappeared;
            desEvnt.featureMask = 0x0;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortB_Detected";
			desEvnt.evntValue  = 18;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortB_Detected;
            desEvnt.featureMask = 0x0;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortB_Disappeared";
			desEvnt.evntValue  = 34;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortB_Disappeared;
            desEvnt.featureMask = 0x0;
                Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortC_Detected";
			desEvnt.evntValue  = 19;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortC_Detected;
            desEvnt.featureMask = 0x0;
                Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortC_Disappeared";
			desEvnt.evntValue  = 35;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortC_Disappeared;
            desEvnt.featureMask = 0x0;
                Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortD_Detected";
			desEvnt.evntValue  = 20;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortD_Detected;
            desEvnt.featureMask = 0x0;
                Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventLampFailurePortD_Disappeared";
			desEvnt.evntValue  = 36;
            desEvnt.couplerType = DataType.Controller;
            desEvnt.coupEvent  = CouplerEvent.LampFailurePortD_Disappeared;
            desEvnt.featureMask = 0x0;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventTimer";
			// Timer uses 4096, far above the other raw values.
			desEvnt.evntValue  = 4096;
            desEvnt.couplerType = DataType.Timer;
			desEvnt.coupEvent  = CouplerEvent.Timer;
            desEvnt.featureMask = 0x0;
			Descr.Events.Add(desEvnt);

			desEvnt = new descriptionEvent();

			desEvnt.txtId      = "IDS_EventShortPress";
			// The push-button events are registered again for KNX and both LAN button types with
			// the same values and masks; KNX gets only ShortPress.
			desEvnt.evntValue  = 1;
            desEvnt.coupEvent  = CouplerEvent.ShortPress;
            desEvnt.couplerType = DataType.KnxDevice;
            desEvnt.featureMask = 0x01;
            Descr.Events.Add(desEvnt);

            desEvnt = new descriptionEvent();

            desEvnt.txtId = "IDS_EventShortPress";
            desEvnt.evntValue = 1;
            desEvnt.coupEvent = CouplerEvent.ShortPress;
            desEvnt.couplerType = DataType.LanInputButton;
            desEvnt.featureMask = 0x01;
            Descr.Events.Add(desEvnt);

            desEvnt = new descriptionEvent();

            desEvnt.txtId = "IDS_EventLongPress";
            desEvnt.couplerType = DataType.LanInputButton;
            desEvnt.evntValue = 4;
            desEvnt.coupEvent = CouplerEvent.LongPress;
            desEvnt.featureMask = 0x08;
            Descr.Events.Add(desEvnt);

            desEvnt = new descriptionEvent();

            desEvnt.txtId = "IDS_EventDoublePress";
            desEvnt.couplerType = DataType.LanInputButton;
            desEvnt.evntValue = 8;
            desEvnt.coupEvent = CouplerEvent.DoublePress;
            desEvnt.featureMask = 0x40;
            Descr.Events.Add(desEvnt);

            desEvnt = new descriptionEvent();

            desEvnt.txtId = "IDS_EventShortPress";
            desEvnt.evntValue = 1;
            desEvnt.coupEvent = CouplerEvent.ShortPress;
            desEvnt.couplerType = DataType.LanOutputButton;
            desEvnt.featureMask = 0x01;
            Descr.Events.Add(desEvnt);

            desEvnt = new descriptionEvent();

            desEvnt.txtId = "IDS_EventLongPress";
            desEvnt.couplerType = DataType.LanOutputButton;
            desEvnt.evntValue = 4;
            desEvnt.coupEvent = CouplerEvent.LongPress;
            desEvnt.featureMask = 0x08;
            Descr.Events.Add(desEvnt);

            desEvnt = new descriptionEvent();

            desEvnt.txtId = "IDS_EventDoublePress";
            desEvnt.couplerType = DataType.LanOutputButton;
            desEvnt.evntValue = 8;
            desEvnt.coupEvent = CouplerEvent.DoublePress;
            desEvnt.featureMask = 0x40;
            Descr.Events.Add(desEvnt);
        }

		static void Add_Units()
		{
            // Declares which coupler events each unit type can raise, and CouplerEventGet walks
            // these lists in the order given here. conditionPossible is true only for the switch
            // type.
            descriptionUnit descUnit = new descriptionUnit();

			// PushButton
			descUnit.conditionPossible = false;
			descUnit.txtId             = "IDS_Pushbutton";
			descUnit.unitType          = DataType.PushButton;

			Descr.Units.Add(descUnit);

			descriptionUnitEvent unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.ShortPress;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LongPress;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.DoublePress;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			// Push buttons also accept On and Off, so raw values 9 and 10 from a push button
			// resolve to the switch events.
			unitEvent.coupEvent = CouplerEvent.On;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.Off;
			descUnit.Events.Add(unitEvent);
			
			// Switch
			descUnit = new descriptionUnit();

			descUnit.conditionPossible = true;
			descUnit.txtId             = "IDS_Switch";
			descUnit.unitType          = DataType.Switch;

			Descr.Units.Add(descUnit);
			
			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.On;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.Off;
			descUnit.Events.Add(unitEvent);
				
			// Encoder
			descUnit = new descriptionUnit();

			descUnit.conditionPossible = false;
			descUnit.txtId             = "IDS_Encoder";
			descUnit.unitType          = DataType.Encoder;

			Descr.Units.Add(descUnit);
			
			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.ShortPress;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LongPress;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LeftLongPress;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.RightLongPress;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.DoublePress;
			descUnit.Events.Add(unitEvent);

			// Brightness Sensor
			descUnit = new descriptionUnit();

			// The brightness sensor and the buzzer get no events, so CouplerEventGet returns None
			// for them.
			descUnit.conditionPossible = false;
			descUnit.txtId             = "IDS_Lightsensor";
			descUnit.unitType          = DataType.BrightnessSensor;

			Descr.Units.Add(descUnit);

			// Beeper
			descUnit = new descriptionUnit();

			descUnit.conditionPossible = false;
			descUnit.txtId             = "IDS_Buzzer";
			descUnit.unitType          = DataType.Buzzer;

			Descr.Units.Add(descUnit);

			// Pir Sensor
			descUnit = new descriptionUnit();

			descUnit.conditionPossible = false;
			descUnit.txtId             = "IDS_Pirsensor";
			descUnit.unitType          = DataType.PirSensor;

			Descr.Units.Add(descUnit);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.Movement;
			descUnit.Events.Add(unitEvent);

			// Timer
			descUnit = new descriptionUnit();

			descUnit.conditionPossible = false;
			descUnit.txtId             = "IDS_Timer";
			descUnit.unitType          = DataType.Timer;

			Descr.Units.Add(descUnit);
			
			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.Timer;
			descUnit.Events.Add(unitEvent);

            // KNX
            descUnit = new descriptionUnit();

            // The KNX type has no txtId and lists only ShortPress.
            descUnit.conditionPossible = false;
            descUnit.unitType = DataType.KnxDevice;

            Descr.Units.Add(descUnit);

            unitEvent = new descriptionUnitEvent();

            unitEvent.coupEvent = CouplerEvent.ShortPress;
            descUnit.Events.Add(unitEvent);

            // LAN Unit
            descUnit = new descriptionUnit();

            descUnit.conditionPossible = false;
            descUnit.txtId = "IDS_LanInput_Button";
            descUnit.unitType = DataType.LanInputButton;

            Descr.Units.Add(descUnit);

            unitEvent = new descriptionUnitEvent();

            unitEvent.coupEvent = CouplerEvent.ShortPress;
            descUnit.Events.Add(unitEvent);

            unitEvent = new descriptionUnitEvent();

            unitEvent.coupEvent = CouplerEvent.LongPress;
            descUnit.Events.Add(unitEvent);

            unitEvent = new descriptionUnitEvent();

            unitEvent.coupEvent = CouplerEvent.DoublePress;
            descUnit.Events.Add(unitEvent);

            // LAN Unit
            descUnit = new descriptionUnit();

            descUnit.conditionPossible = false;
            descUnit.txtId = "IDS_LanOutput_Button";

            descUnit.unitType = DataType.LanOutputButton;

            Descr.Units.Add(descUnit);


            unitEvent = new descriptionUnitEvent();

            unitEvent.coupEvent = CouplerEvent.ShortPress;
            descUnit.Events.Add(unitEvent);

            unitEvent = new descriptionUnitEvent();

            unitEvent.coupEvent = CouplerEvent.LongPress;
            descUnit.Events.Add(unitEvent);

            unitEvent = new descriptionUnitEvent();

            unitEvent.coupEvent = CouplerEvent.DoublePress;
            descUnit.Events.Add(unitEvent);

            // Controller
            descUnit = new descriptionUnit();

			// The controller lists all ten lamp failure events, matching the Controller entries in
			// Add_Events.
			descUnit.conditionPossible = false;
			descUnit.txtId             = "IDS_Controller";
			descUnit.unitType          = DataType.Controller;

			Descr.Units.Add(descUnit);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailureAnyDetected;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailureLast_Disappeared;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortA_Detected;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortA_Disappeared;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortB_Detected;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortB_Disappeared;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortC_Detected;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortC_Disappeared;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortD_Detected;
			descUnit.Events.Add(unitEvent);

			unitEvent = new descriptionUnitEvent();

			unitEvent.coupEvent = CouplerEvent.LampFailurePortD_Disappeared;
			descUnit.Events.Add(unitEvent);

        }

	}
}
