/*
 * Holds an application's input elements, builds new ones by XML name, and works through them for
 * reports, checks and generation. Most operations loop over the elements and pass the call to each
 * AppInput, often only to inputs that are used. Virtual DALI inputs get preselect short addresses
 * per port, avoiding addresses held by real devices on the DALI unit. LAN (AppInput_Udp) inputs
 * keep their own order, which the up/down moves change while other inputs stay where they are. The
 * owning AppApplication is looked up by its XML name whenever it is needed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using Common;
using DaliCommunication;
using Bralatix;

namespace DaliApplication
{
	/// <summary>
	/// Container element whose children are AppInput subclasses; the methods below cast them to
	/// AppInput, AppInput_Udp or a clock input type as each needs.
	/// </summary>
	public class AppInputContainer : Element
	{
		/// <summary>
		/// Signature for a callback that gets a device title and returns a bool; an instance is
		/// kept in delegateUsedForMergingAsUnusedDevice.
		/// </summary>
		public delegate bool UsedForMergingAsUnusedDeviceEventHandler( DeviceTitel parDeviceTitel );

		private const string constEventListTitelUpdateFeedback = "ev_UdpdateUdpFeedback";

		private UsedForMergingAsUnusedDeviceEventHandler		delegateUsedForMergingAsUnusedDevice	= null;

		/// <summary>
		/// Sets the XML name and display name and marks the container to be stored in XML. It also
		/// flags that count changes should produce a ToString message, since ToString is built from
		/// Count.
		/// </summary>
		public AppInputContainer() 
		{
			xmlName								= "AppInputContainer";
			name								= "Input Container";
			generateToStringMessageWithCountChange	= true;
			storeContainerInXml					= true;
		}

		/// <summary>
		/// Looks the application up by the XML name "AppApplication" on each call; the as-cast
		/// gives null when no such element is found, so callers must handle null.
		/// </summary>
		[Browsable(false)]
		public AppApplication Application
		{
			get
			{
				return UserGetElementByXmlName("AppApplication") as AppApplication;
			}
		}

		/// <summary>
		/// Plain get/set for the merging callback; it stays null until an owner assigns it.
		/// </summary>
		public UsedForMergingAsUnusedDeviceEventHandler DelegateUsedForMergingAsUnusedDevice
		{
			set{delegateUsedForMergingAsUnusedDevice = value;}
			get{return delegateUsedForMergingAsUnusedDevice;}
		}

		/// <summary>
		/// For three child elements this yields "3 Input".
		/// </summary>
		public override string ToString()
		{
			return Count.ToString() + " Input";
		}

		/// <summary>
		/// Adds an "Inputs" section with two tables, clock events and clock ranges, each with a
		/// header row even when the container is empty. Each table gets only the inputs of its own
		/// type, and the filter string is not passed on: the inputs get null.
		/// </summary>
		public override void FillReport( ReportSection parSection, string parFilterString )
		{
			ReportSection section = null;
			ReportSection subSection = null;
			ReportSectionRow row = null;
			section = new ReportSection( ReportSection.SectionStyle.none, true );
			section.Title = "Inputs";
			section.TableOfContents = true;
			parSection.AddSubSection( section );

			subSection = new ReportSection( ReportSection.SectionStyle.Table, true );
			subSection.Title = "Clock Events";
			subSection.TableOfContents = true;
			section.AddSubSection( subSection );
			row = new ReportSectionRow();
			row.AddText( "Name", true );
			row.AddText( "Time", true );
			subSection.AddRow( row );
			if( container != null )
			{
				for( int i = 0; i < container.Count; i++ )
				{
					// The as-cast filters by type: any other input gives null and is skipped here.
					AppInput_ClockEvent input = container[i] as AppInput_ClockEvent;
					if( input != null )
					{
						input.FillReport( subSection, null );
					}
				}
			}

			subSection = new ReportSection( ReportSection.SectionStyle.Table, true );
			subSection.Title = "Clock Range";
			subSection.TableOfContents = true;
			section.AddSubSection( subSection );
			row = new ReportSectionRow();
			row.AddText( "Name", true );
			row.AddText( "On Time", true );
			row.AddText( "Off Time", true );
			subSection.AddRow( row );
			if( container != null )
			{
				for( int i = 0; i < container.Count; i++ )
				{
					AppInput_ClockRange input = container[i] as AppInput_ClockRange;
					if( input != null )
					{
						input.FillReport( subSection, null );
					}
				}
			}
		}

		/// <summary>
		/// Every element must be an AppInput: any other element gives null from the as-cast, and
		/// the call then throws.
		/// </summary>
		public void UpdateToRealDevice()
		{
			if( container != null )
			{
				foreach( Element element in container )
				{
					AppInput input = element as AppInput;
					input.UpdateToRealDevice();
				}
			}
		}

		/// <summary>
		/// Returns true at the first input that is in the DALI family, not used and virtual; an
		/// empty or null container returns false.
		/// </summary>
		public bool ExistUnusedVitualDaliInputs()
		{
			if( container != null )
			{
				for( int i = 0; i < Count; i++ )
				{
					AppInput input = GetElement(i) as AppInput;
					if( input != null && input.InputFamily == AppInput.TypeInputFamily.Dali && !input.IsUsed && input.IsVirtual ) return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Same pattern as UpdateToRealDevice: each element is cast to AppInput and told to refresh
		/// its feedback connection.
		/// </summary>
		public void UpdateFeedbackConnection()
		{
			if( container != null )
			{
				foreach( Element element in container )
				{
					AppInput input = element as AppInput;
					input.UpdateFeedbackConnection();
				}
			}
		}

		/// <summary>
		/// Runs Check on every input even after one fails, so the error container collects all
		/// problems; the result is false if any input failed.
		/// </summary>
		public bool Check( ErrorContainer parError )
		{
			bool ret = true;
			if( container != null )
			{
				foreach( AppInput input in container )
				{
					if( !input.Check( parError ) )
					{
						ret = false;
					}
                    // The deactivated-device warning is added only when the application is not
                    // template-only, the input's activated flag is valid and false, the input is
                    // not a dummy device, and an error container was given. Warnings do not change
                    // the return value.
                    AppApplication app = Application;
                    if( app != null )
                    {
                        bool template = false;
                        if( app.onlyTemplate != null && app.onlyTemplate.Wert ) template = true;
                        if( !template )
                        {
                            bool dummyDevice = false;
                            if( input.dummyDevice != null ) dummyDevice = input.dummyDevice.Wert;
                            if( input.activated != null && input.activated.Valid && !input.activated.Wert && !dummyDevice && parError != null ) 
                            {
                                parError.AddWarning(Common.Resource.GetString("IDS_E_DeviceDeactivated"), "Device is not activated", this, input.GetConnectedRegionsString( false ), input.TitelFull.Text );
                            }
                        }
                    }
				}
			}
			return ret;
		}

		/// <summary>
		/// For each of the ports 0 to 3, two passes run. The first clears preselect short addresses
		/// that clash with a real device or another input. The second gives each input without an
		/// address the lowest free address from 0 to 63. If a port runs out of addresses, an error
		/// is added and false is returned at once: later ports are left unresolved and changes
		/// already made stay.
		/// </summary>
		public bool GenerateResolveVirtualPreselectCoupler( ErrorContainer error )
		{
			// first remove all virtual short addres from inputs that are no longer free
			// because real device ist now connected to the port
			for( byte port = 0; port < 4; port++ )
			{
				for( int i = 0; i < Count; i++ )
				{
					AppInput parInput = GetElement(i) as AppInput;
					if( parInput != null && parInput.preselectPort != null && parInput.preselectPort.Wert == port 
						&& parInput.preselectShortAddress.Valid )
					{
						// The input itself is excluded from the search. When inputs A and B both
						// hold port 0, address 5, A is checked first and cleared because B still
						// holds 5. B is then kept, because A no longer holds a valid address.
						if( GenerationHelperExistPreselectShortAddressOnPort( port, parInput.preselectShortAddress.Wert, parInput ) )
						{
							// invalidate short address
							parInput.preselectShortAddress.Clear();
						}
					}
				}
                
				for( int i = 0; i < Count; i++ )
				{
					AppInput parInput = GetElement(i) as AppInput;
					if( parInput != null && parInput.preselectPort != null && parInput.preselectPort.Wert == port 
						&& !parInput.preselectShortAddress.Valid )
					{
						// The search passes null as the excluded input, which works because this
						// input has no valid address yet. Example: addresses 0, 1 and 3 taken, so
						// the loop stops at 2.
						for( byte preselectAddress = 0; preselectAddress < 64; preselectAddress++ )
						{
							if( !GenerationHelperExistPreselectShortAddressOnPort( port , preselectAddress , null ) )
							{
								parInput.preselectShortAddress.ValidWert = preselectAddress;
								break;
							}
						}
						if( !parInput.preselectShortAddress.Valid )
						{
							if( error != null )
							{
								string msgPort = DaliHelper.PortToString( port );
								string msgText = string.Format( Resource.GetString( "IDS_E_ToManyPreselectInputs" ) , msgPort );
								error.AddError( msgText , "To many preselect virtual inputs on port " + msgPort , this );
							}
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// True if a real input device on the application's DALI unit sits at this port and short
		/// address, or if any input other than parNotThisInput holds that port with the same valid
		/// preselect address. Without an application or DALI unit, only the inputs are checked.
		/// </summary>
		private bool GenerationHelperExistPreselectShortAddressOnPort( byte parPort , byte parShortAddress , AppInput parNotThisInput )
		{
			AppApplication app = UserGetElementByXmlName( "AppApplication" ) as AppApplication;
			if( app != null &&  app.daliUnit != null )
			{
				var real = app.daliUnit.inputDeviceContainer.GetDevice( parPort , parShortAddress );
				if( real != null ) return true;
			}
            
			for( int i = 0; i < Count; i++ )
			{
				AppInput input = GetElement(i) as AppInput;
				if( input != null && input != parNotThisInput && input.preselectPort != null && input.preselectPort.Wert == parPort && input.preselectShortAddress.Valid && 
					input.preselectShortAddress.Wert == parShortAddress )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Every element must be an AppInput, as in UpdateToRealDevice; each is given its
		/// generation init.
		/// </summary>
		public void GenerateInit()
		{
			if( container != null )
			{
				foreach( Element element in container )
				{
					AppInput input = element as AppInput;
					input.GenerateInit();
				}
			}
		}

		/// <summary>
		/// Only used inputs are generated. The first failure stops generation, and whatever was
		/// already added to bralatixData stays there.
		/// </summary>
		public bool GenerateAddInitBralatix_Declaration( BralatixData bralatixData , ref byte tab , ErrorContainer error )
		{
			if( container != null )
			{
				foreach( AppInput input in container )
				{
					if( input.IsUsed )
					{
						if( !input.GenerateAddInitBralatix_Declaration( bralatixData , ref tab , error ) ) return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Same pattern as the declaration step: only used inputs, stopping at the first failure,
		/// with tab shared through all calls by reference.
		/// </summary>
		public bool GenerateAddInitBralatix_Function( BralatixData bralatixData , ref byte tab , ErrorContainer error )
		{
			if( container != null )
			{
				foreach( AppInput input in container )
				{
					if( input.IsUsed )
					{
						if( !input.GenerateAddInitBralatix_Function( bralatixData , ref tab , error ) ) return false;
					}
				}
			}
			return true;
		}
        
		/// <summary>
		/// Used inputs add their event lists; unused inputs still get prepared, since they may be
		/// referenced from scenes. The first failure returns false. changeOver starts as false for
		/// each input, and the value the input sets is not read.
		/// </summary>
		public bool GenerateAddEventList( BralatixData bralatixData, ErrorContainer error )
		{
			if( container != null )
			{
				foreach( AppInput input in container )
				{
					if( input.IsUsed )
					{
						bool changeOver = false;
						if( !input.GenerateAddEventList( bralatixData , error , ref changeOver ) ) return false;
					}
					else
					{
						// if input is not used, is may has used inside scene
						if( !input.GeneratePrepareForNotUsed( bralatixData , error ) ) return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// True as soon as any used input reports a feedback LAN update; unused inputs are not
		/// asked.
		/// </summary>
		public bool GenerateFeedbackLanUpdateBralatixExist()
		{
			if( container != null )
			{
				foreach( AppInput input in container )
				{
					if( input.IsUsed )
					{
						if( input.GenerateFeedbackLanUpdateBralatixExist() )
						{
							return true;
                        }
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Writes nothing unless some used input needs a feedback LAN update. After each input's
		/// block, a "Delay( 10 )" line is added at a fixed indent of 2, whatever tab holds.
		/// </summary>
		public bool GenerateFeedbackLanUpdateAddBralatix( BralatixData bralatixData , ref byte tab , ErrorContainer error )
		{
			if( GenerateFeedbackLanUpdateBralatixExist() && container != null  )
			{
				foreach( AppInput input in container )
				{
					if( input.IsUsed )
					{
						if( input.GenerateFeedbackLanUpdateBralatixExist() )
						{
							if( !input.GenerateFeedbackLanUpdateAddBralatix( bralatixData , ref tab , error ) ) return false;
							bralatixData.AddBralatixSourceLine( 2 , "Delay( 10 )" );
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The title is cleaned up first. If the input is linked to a device title, that title is
		/// renamed; otherwise the input is auto-titled with an underscore separator. The input's
		/// resulting title text is returned, which can differ from the requested text.
		/// </summary>
		public string ChangeTitel( AppInput parInput, string parNewTitel )
		{
			parNewTitel = StringUtil.Cleanup( parNewTitel , false , true , true , false );
			DeviceTitel titleDevice = parInput.ConnectDeviceTitel;
			if( titleDevice != null ) titleDevice.ChangeTitel( parNewTitel );
			else AutoTitel( parInput , parNewTitel , TitleSeperator.UnderScore , false , null );
            
			return parInput.Titel.Text;
		}

		/// <summary>
		/// Sorts all elements by full title alone, then sends an Update message so views refresh.
		/// </summary>
		public void OrderAlphabetically()
		{
			if( container != null )
			{
				container.Sort( CompareByIndexCoupler );
				SendMessage( new ChangeMessage( this, TypeMessage.Update ) );
			}
		}
		/// <summary>
		/// A null element compares as equal to anything.
		/// </summary>
		private int CompareByIndexCoupler( Element x, Element y )
		{
			if( x == null || y == null ) return 0;
			return x.TitelFull.Text.CompareTo( y.TitelFull.Text );
		}
		/// <summary>
		/// Sorts DALI inputs first by full title, with the non-DALI inputs after them, then sends
		/// an Update message.
		/// </summary>
		public void OrderCouplerAlphabetically()
		{
			if( container != null )
			{
				container.Sort( CompareByIndex );
				SendMessage( new ChangeMessage( this, TypeMessage.Update ) );
			}
		}
		/// <summary>
		/// Dali inputs sort by full title ahead of the non-Dali inputs. Two non-Dali inputs compare
		/// as equal, so the comparison leaves their relative order to the sort.
		/// </summary>
		private int CompareByIndex( Element x, Element y )
		{
			if( x == null || y == null ) return 0;
			AppInput xx = x as AppInput;
			AppInput yy = y as AppInput;
			if( xx != null && yy != null )
			{
				if( xx.InputFamily != AppInput.TypeInputFamily.Dali 
					|| yy.InputFamily != AppInput.TypeInputFamily.Dali )
				{
					// false sorts before true in bool.CompareTo. With x DALI and y not, this gives
					// false.CompareTo(true) = -1, so x comes first; with neither DALI it gives 0.
					// Elements that are not AppInputs skip this and compare by title.
					return ( yy.InputFamily == AppInput.TypeInputFamily.Dali ).CompareTo( xx.InputFamily == AppInput.TypeInputFamily.Dali );
				}
			}
			return x.TitelFull.Text.CompareTo( y.TitelFull.Text );
		}

		/// <summary>
		/// Same as the four-argument overload with no title base.
		/// </summary>
		public override Element GetContainerElement( string xmlName, bool autoTitel, bool makeGuid )
		{
			return GetContainerElement( xmlName, autoTitel, makeGuid, null );
		}
		/// <summary>
		/// Maps an XML name to a new input and adds it. Some names differ from the class created,
		/// such as the XML_ prefixed names and "AppInput_TimeSlider", which creates
		/// AppInput_UdpTimeSlider. An unknown name returns null and adds nothing. When asked, the
		/// new element gets an auto title with a blank separator and a fresh GUID string before
		/// Add.
		/// </summary>
		public Element GetContainerElement( string xmlName, bool autoTitel, bool makeGuid, string parTitelBase )
		{
			ElementDataItems el = null;
			switch( xmlName ) 
			{
				case "AppInput_CouplerButton":
					el = new AppInput_CouplerButton();
					break;
				case "AppInput_CouplerSwitch":
					el = new AppInput_CouplerSwitch();
					break;
				case "AppInput_CouplerPir":
					el = new AppInput_CouplerPir();
					break;
				case "AppInput_CouplerLightSensor":
					el = new AppInput_CouplerLightSensor();
					break;
				case "AppInput_CouplerEncoder":
					el = new AppInput_CouplerEncoder();
					break;
				case "AppInput_CouplerSlider":
					el = new AppInput_CouplerSlider();
					break;
				case "AppInput_CouplerPirPlugPlay":
					el = new AppInput_CouplerPirPlugPlay();
					break;
                case "AppInput_ClockEvent":
					el = new AppInput_ClockEvent();
					break;
				case "AppInput_ClockRange":
					el = new AppInput_ClockRange();
					break;
				case "AppInput_Clock2DateRange":
					el = new AppInput_Clock2DateRange();
					break;
				case "AppInput_DateRange":
					el = new AppInput_DateRange();
					break;
				case "AppInput_LeadingLevel":
					el = new AppInput_LeadingLevel();
					break;
				case "AppInput_LoadShed":
					// For load shed, lamp failure and DALI line failure, an element already found
					// by XML name is reused; a new one is made only if none exists. Either way the
					// element goes through the titling, GUID and Add steps below.
					el = GetElementByXmlName("AppInput_LoadShed") as ElementDataItems;
					if( el == null ) el = new AppInput_LoadShed();
					break;
				case "AppInput_LampFailure":
					el = GetElementByXmlName("AppInput_LampFailure") as ElementDataItems;
					if( el == null ) el = new AppInput_LampFailure();
					break;
				case "AppInput_DaliLineFailure":
					el = GetElementByXmlName("AppInput_DaliLineFailure") as ElementDataItems;
					if( el == null ) el = new AppInput_DaliLineFailure();
					break;
				case "AppInput_StateVariable":
					el = new AppInput_StateVariable();
					break;
				case "AppInput_EffectLight":
					el = new AppInput_EffectLight();
					break;
				case "AppInput_EffectDayLightSimulation":
					el = new AppInput_EffectDayLightSimulation();
					break;
				case "AppInput_EffectRgb":
					el = new AppInput_EffectRgb();
					break;
				case "AppInput_EffectFade":
					el = new AppInput_EffectFade();
					break;
				case "XML_AppInput_ActionCaseStart":
					el = new AppInput_ActionCaseStart();
					break;
				case "XML_AppInput_SwarmZoneState":
					el = new AppInput_SwarmZoneState();
					break;
				case "AppInput_SceneReservation":
					el = new AppInput_SceneReservation();
					break;
				case "AppInput_EmergencyLight":
					el = new AppInput_EmergencyLight();
					break;
				case "AppInput_AutoConfiguration":
					el = new AppInput_AutoConfiguration();
					break;
				case "AppInput_UdpButton":
					el = new AppInput_UdpButton();
					break;
				case "AppInput_UdpSwitch":
					el = new AppInput_UdpSwitch();
					break;
				case "AppInput_UdpPir":
					el = new AppInput_UdpPir();
					break;
				case "AppInput_UdpEncoder":
					el = new AppInput_UdpEncoder();
					break;
				case "AppInput_UdpSliderLevel":
					el = new AppInput_UdpSliderLevel();
					break;
				case "AppInput_UdpSliderMired":
					el = new AppInput_UdpSliderMired();
					break;
				case "AppInput_UdpSliderRgb":
					el = new AppInput_UdpSliderRgb();
					break;
				case "AppInput_UdpLeadingLevel":
					el = new AppInput_UdpLeadingLevel();
					break;
				case "AppInput_RegulationParameter":
					el = new AppInput_UdpRegulationParameter();
					break;
				case "AppInput_TimeSlider":
					el = new AppInput_UdpTimeSlider();
					break;
				case "AppInput_UdpState":
					el = new AppInput_UdpState();
					break;
				case "AppInput_UdpButtonLevel":
					el = new AppInput_UdpButtonLevel();
					break;
				case "AppInput_UdpButtonLevelRgb":
					el = new AppInput_UdpButtonLevelRgb();
					break;
					case "AppInput_UdpButtonLevelRgbw":
						el = new AppInput_UdpButtonLevelRgbw();
						break;
				case "AppInput_UdpButtonLevelMired":
					el = new AppInput_UdpButtonLevelMired();
					break;
				case "AppInput_UdpChangeScene":
					el = new AppInput_UdpChangeScene();
					break;
				case "AppInput_KnxInput":
					el = new AppInput_KnxInput();
					break;
				case "AppInput_KnxInputPercent":
					el = new AppInput_KnxInputPercent();
					break;
				case "AppInput_KnxInputScene":
					el = new AppInput_KnxInputScene();
					break;
				case "AppInput_KnxInputMotion":
					el = new AppInput_KnxInputMotion();
					break;
				case "AppInput_KnxInputLightlevel":
					el = new AppInput_KnxInputLightlevel();
					break;
			}
			if( el != null )
			{
				if( autoTitel )
				{
					AutoTitel( el , TitleSeperator.Blank , parTitelBase );
				}
				if( makeGuid )
				{
					Guid guid = Guid.NewGuid();
					el.guid.ValidText = guid.ToString();
				}
				this.Add(el);
			}
			return el;
		}

		/// <summary>
		/// Added elements use the positive change-message filter, with the list below naming the
		/// properties it covers.
		/// </summary>
		public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
		{
			return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
		}
		public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
		{
			return new StringContainer()
			{
				"toString",
				"titel",
				"titelFull",
				"titleCoupler",
				"existing",
				"activated",
                "label",
				"preselectPort",
				"titleTemplate",
                "titleTemplateCoupler"
			};
		}

		public void ResetAutoTitel()
		{
		}

		/// <summary>
		/// Same as the three-argument overload, with the neighbour positions thrown away.
		/// </summary>
		public int GetRemoteInputIndex( AppInput_Udp parInputUdp )
		{
			int posBefore = -1;
			int posAfter = -1;
			return GetRemoteInputIndex( parInputUdp , ref posBefore , ref posAfter );
		}
		/// <summary>
		/// Returns the 1-based rank of the given input among the AppInput_Udp elements, or 0 if it
		/// is not found. posBefore gets the container index of the last LAN input before it, and
		/// posAfter the index of the first LAN input after it. Example: in [A, Clock, B, C], for B
		/// this returns 2, with posBefore 0 and posAfter 3.
		/// </summary>
		public int GetRemoteInputIndex( AppInput_Udp parInputUdp , ref int posBefore , ref int posAfter )
		{
			int indexChanal = 0;
			int ret = 0;
			posBefore = -1;
			posAfter = -1;
			for( int i = 0; i < Count; i++ )
			{
				AppInput_Udp input = GetElement(i) as AppInput_Udp;
				if( input != null )
				{
					indexChanal++;
					if( input == parInputUdp )
					{
						ret = indexChanal;
					}
					else if( ret == 0 )
					{
						posBefore = i;
					}
					else if( posAfter < 0 ) 
					{
						posAfter = i;
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Counts only AppInput_Udp elements, so it is the highest rank GetRemoteInputIndex can
		/// return.
		/// </summary>
		public int GetRemoteMaxInputIndex()
		{
			int ret = 0;
			for( int i = 0; i < Count; i++ )
			{
				AppInput_Udp input = GetElement(i) as AppInput_Udp;
				if( input!= null )
				{
					ret++;
				}
			}
			return ret;
		}

		/// <summary>
		/// Moves a LAN input in front of the previous LAN input, stepping over any non-LAN elements
		/// between them. Example: in [A, Clock, B], moving B up removes it and inserts it at 0,
		/// giving [B, A, Clock]. After the move, an index change and a ChangeOrderUp message are
		/// sent and the application is marked changed.
		/// </summary>
		public bool RemoteInputUp( Element parElement )
		{
			if( Count > 1 && container.IndexOf( parElement ) > 0 )
			{
				int posBefore = -1;
				int posAfter = -1;
				if( GetRemoteInputIndex( parElement as AppInput_Udp , ref posBefore , ref posAfter ) > 0 && posBefore >= 0 )
				{
					container.Remove( parElement );
					container.Insert( posBefore , parElement );
					parElement.SendChangeMessage( "index" );
					SendMessage( new ChangeMessage( parElement , TypeMessage.ChangeOrderUp ) );
					Application.ChangedParameter();
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Moves a LAN input behind the next LAN input. Removing it first shifts later items left
		/// by one, so inserting at posAfter puts it just after that neighbour. Example: in [A,
		/// Clock, B], A is removed to give [Clock, B], then inserted at 2 to give [Clock, B, A].
		/// Any exception is caught, and false is returned.
		/// </summary>
		public bool RemoteInputDown( Element parElement )
		{
			try
			{
				if( Count > 1 && container.IndexOf( parElement ) < Count - 1 )
				{
					int posBefore = -1;
					int posAfter = -1;
					if( GetRemoteInputIndex( parElement as AppInput_Udp , ref posBefore , ref posAfter ) > 0 && posAfter >= 0 )
					{
						container.Remove( parElement );
						container.Insert( posAfter , parElement );
						parElement.SendChangeMessage( "index" );
						SendMessage( new ChangeMessage( parElement , TypeMessage.ChangeOrderDown ) );
						Application.ChangedParameter();
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// parPortMask holds one bit per port, bit p for port p. Example: mask 5 covers ports 0 and
		/// 2, so an input whose real input device is on port 2 gives 5 &amp; 4, which is not 0, and
		/// the result is true.
		/// </summary>
		public bool ExistCouplerSyrovio( byte parPortMask )
		{
			for( int i = 0; i < Count; i++ )
			{
				AppInput input = GetElement(i) as AppInput;
				if( input != null )
				{
					DaliInputDevice.InputChannel channel = input.RealInputChannel;
					if( channel != null && channel.inputDevice != null 
						&& channel.inputDevice.port.Valid && ( parPortMask & ( 1 << channel.inputDevice.port.Wert ) ) != 0 )
					{
                        return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same port-mask test as ExistCouplerSyrovio, but on the port of the input's real control
		/// device.
		/// </summary>
		public bool ExistCouplerIec( byte parPortMask )
		{
			for( int i = 0; i < Count; i++ )
			{
				AppInput input = GetElement(i) as AppInput;
				if( input != null )
				{
					DaliControlDevice.ControlInstance control = input.RealControlInstance;
					if( control != null && control.controlDevice != null 
						&& control.controlDevice.port.Valid && ( parPortMask & ( 1 << control.controlDevice.port.Wert ) ) != 0 )
					{
                        return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Finds the device title for an input channel, an input device (through its channel 1) or
		/// a control instance. It then returns the first AppInput among that title's users, or null
		/// if there is no title or no such user.
		/// </summary>
		public static AppInput GetInputFromRealDevice( Element parElement )
		{
			Element titleElement = null;
			DaliInputDevice.InputChannel channel1 = parElement as DaliInputDevice.InputChannel;
			if( channel1 != null )
			{
				titleElement = channel1.DeviceTitel;
			}
			else
			{
				DaliInputDevice.InputDevice device = parElement as DaliInputDevice.InputDevice;
				if( device != null )
				{
					channel1 = device.GetInputChannel( 1 , false );
					if( channel1 != null )
					{
						titleElement = channel1.DeviceTitel;
					}
				}
				else
				{
					DaliControlDevice.ControlInstance control = parElement as DaliControlDevice.ControlInstance;
					if( control != null )
					{
						titleElement = control.DeviceTitel;
					}
				}
			}

			if( titleElement != null )
			{
				for( int i = 0; i < titleElement.UserCount; i++ )
				{
					AppInput input = titleElement.UserGetElement(i) as AppInput;
					if( input != null )
					{
						return input;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The "Lan Input" table and its header row are created only when the first LAN input is
		/// met, so no section appears if there are none. The filter string is passed on to each
		/// input.
		/// </summary>
		public void InputUdp_FillReport( ReportSection parSection , string parFilterString )
		{
			bool sectionCreated = false;
			ReportSection section = null;
			for( int i = 0; i < Count; i++ )
			{
				AppInput_Udp input = GetElement(i) as AppInput_Udp;
				if( input != null )
				{
					if( !sectionCreated )
					{
						sectionCreated = true;
						section = new ReportSection( ReportSection.SectionStyle.Table, true );
						section.Title = "Lan Input";
						section.TableOfContents = true;
						parSection.AddSubSection( section );

						ReportSectionRow row = null;
						row = new ReportSectionRow();
						row.AddText( "Name", true );
						row.AddText( "Type", true );
						row.AddText( "Professional", true );
						row.AddText( "User", true );
						
						section.AddRow( row );
					}
					input.FillReport( section , parFilterString );
				}
			}
		}

		/// <summary>
		/// Returns false for every gear; the argument is not read.
		/// </summary>
		public bool LeadingLevelIsGearConnected( AppOutput_BLGear parGear )
		{
			return false;
		}
    }
}
