/*
 * Represents one channel of a DALI input device as a set of validated data items, each bound to a
 * descriptor in a shared static list that InitClass builds and Init uses to create the fields.
 * Scanning is split into two calls: ScanStep picks a bus query for the item the scan manager
 * names, based on the parent device's version, and records the chosen branch in
 * scanManager.UserIndex. SetScanStepResult then reads UserIndex to decide where the replies go:
 * the parent's version, device-wide values for version 1 or lower, or this channel's own fields.
 * PropertyChange queues change items, and ChangeStep turns the current one into command sequences
 * sent through the parent's port. Display code (GetDataItemStringObject, Titel, ToString, derived
 * input values) and change-message forwarding read from both this channel and its parent
 * InputDevice, and XML reading adds DeviceTitel children.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliInputDevice
{  
   /// <summary>
   /// Kanal eines Eingabegeräts
   /// </summary>
   public class InputChannel : ElementDataItems
   {  
      /// <summary>
      /// DataItemDiscriptorList
      /// </summary>
      public static DataItemDiscriptorList dataItemList;

      /// <summary>
      /// Zeitweiliges Testen ohne Events
      /// </summary>
      DataChangeLog dataChangeLog;

      /// <summary>
      /// inputDevice
      /// </summary>
      public InputDevice inputDevice;
           
      /// <summary>
      /// channel
      /// </summary>
      public ValidByte channel;

      /// <summary>
      /// inputValue
      /// </summary>
      public ValidUInt16 inputValue;
      /// <summary>
      /// inputValueOdd
      /// </summary>
      public ValidBool inputValueOdd;

      /// <summary>
      /// Konfigurations Id
      /// </summary>
      public ValidUInt16 configurationId;
      /// <summary>
      /// displayValue
      /// </summary>
      public ValidByte displayValue;
      /// <summary>
      /// plugPlayType
      /// </summary>
      public ValidByte plugPlayType;
      /// <summary>
      /// resolution
      /// </summary>
      public ValidByte resolution;
      /// <summary>
      /// configurationFeature
      /// </summary>
      public ValidUInt16 configurationFeature;
      /// <summary>
      /// signalMode
      /// </summary>
      public ValidBool signalMode;
      /// <summary>
      /// inTheLoop
      /// </summary>
      public ValidBool inTheLoop;
      /// <summary>
      /// lastSendEvent
      /// </summary>
      public ValidByte lastSendEvent;

      /// <summary>
      /// Const
      /// </summary>
      public const byte constMidByte = 0xc0;

      /// <summary>
      /// Aenderungsauftraege
      /// </summary>
      ChangeItemContainer changeItemContainer;
      
      #region Methoden fuer ChangeMessages

      /// <summary>
      /// None
      /// </summary>
      /// <param name="message"></param>
      public override void ChangeMessageInformContainerItems( ChangeMessage message )
      {
         //aktuelles message.source infoemiert nicht den senden
         if( message.source == this )
            return;

         // Messages whose source is this element were dropped above. Only a fixed set of
         // device-level names is passed on under this channel with the original source; every
         // other name is ignored.
         string lName = message.name;
         switch( lName )
         {
         // These device-level properties are shown through this channel, so the message is re-sent
         // and the method ends here without the extra version-dependent re-sends below.
         case "shortAddress":
         case "port":
         case "channelSize":
         case "quiescentMode":
         case "inTheLoop":
            SendChangeMessage( message.name, message.source );
            return;
         // Unlike the names above, "version" falls through to the re-sends below, because the
         // version decides which values this channel presents.
         case "version":
            SendChangeMessage( message.name, message.source );
            break;
         default:
            return;
         }

         // This picks the same value as the SignalMode property. With a known version of 1 or
         // lower, the device-wide signalMode counts; with an unknown version or version 2 and up,
         // the channel's own field counts.
         if( inputDevice.version.Valid && inputDevice.version.Wert <= 1 )
         {
            //alte Version 1 Geraet
            if( inputDevice.signalMode.Valid )
               SendChangeMessage( "signalMode", message.source );
         }
         else if( signalMode.Valid )
            SendChangeMessage( "signalMode", message.source );

         // The version-dependent channel values are announced only when Valid, so values that were
         // never scanned produce no message.
         if( plugPlayType.Valid )
            SendChangeMessage( "plugPlayType", message.source );

         if( resolution.Valid )
            SendChangeMessage( "resolution", message.source );

         if( configurationFeature.Valid )
            SendChangeMessage( "configurationFeature", message.source );
      }
      #endregion

      #region Methoden zur Darstellung in CmbDetectedElementView

      /// <summary>
      /// FillDataItemDiscriptorList. aendern: zb wenn online dann evt. ReadOnly und keine Hidden Eigenschaften
      /// -> deklaration in DataItemContainer.cs.GetDataItemDiscriptorList
      /// </summary>
      /// <param name="list"></param>
      /// <param name="onlyDefault"></param>
      /// <param name="deep"></param>
      /// <param name="deepMax"></param>
      public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax )
      {
         // The class's own columns are added only when deep lies in 1..deepMax. For deep 0 or
         // beyond deepMax only the base part (the title) is filled. dataItemList must already
         // exist, which Init ensures.
         if(deep <= deepMax && deep > 0 )
         {
            // The default view shows five fixed columns. Otherwise the whole static list is
            // appended in the order InitClass added it.
            if( onlyDefault )
            {
               list.AddItem( dataItemList.GetDataItemByName( "channel" ) );
               list.AddItem( dataItemList.GetDataItemByName( "inputValue" ) );
               list.AddItem( dataItemList.GetDataItemByName( "displayValue" ) );
               list.AddItem( dataItemList.GetDataItemByName( "configurationId" ) );
               list.AddItem( dataItemList.GetDataItemByName( "signalMode" ) );
            }
            else
               list.AddList( dataItemList );
         }

         //fuer Titel
         base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
      }

      /// <summary>
      /// GetDataItemStringObject
      /// </summary>
      /// <param name="discriptor"></param>
      /// <returns></returns>
      public override StringObject GetDataItemStringObject( DataItemDiscriptor discriptor )
      {
         // A null descriptor yields null instead of a string object.
         if( discriptor != null )
         {
            switch( discriptor.Name )
            {
            case "channel": return new StringObject( channel.ToString() );
            // These names have no field on the channel and are answered by the parent device. If
            // inputDevice is null, the break leaves the switch and the method returns null.
            case "shortAddress":
            case "port":
            case "channelSize":
            case "version":
            case "quiescentMode":
               if( inputDevice != null )
                  return inputDevice.GetDataItemStringObject( discriptor );
               break;
            // A valid type is shown as its number followed by the helper's text in parentheses. An
            // invalid type gives an empty string marked not valid.
            case "plugPlayType":
               if( plugPlayType.Valid )
                  return new StringObject( plugPlayType.ToString() + " (" + InputDeviceHelper.GetPlugPlayTypeText( plugPlayType ) + ")", plugPlayType.Valid );
               else
                  return new StringObject( "", false );
            case "resolution":
               return resolution.ToStringObject();
            case "configurationFeature":
               return configurationFeature.ToStringObject( discriptor );
            // signalMode and inTheLoop go through the version-dependent properties, so a version 1
            // device shows its device-wide value for every channel.
            case "signalMode":
               return SignalMode.ToStringObject();
            case "inTheLoop":
               return InTheLoop.ToStringObject();
            // Both derived values are computed on each call from inputValue and resolution. The
            // percent variant is returned as text, because RealInputValueProzent is already a
            // formatted string.
            case "realInputValue":
               return RealInputValue.ToStringObject();
            case "realInputValueProzent":
               return new StringObject( RealInputValueProzent );
            // Any name not handled here, including guid and inputValue, is left to the base class.
            case "titel":
               return Titel.ToStringObject();
            default:
               return base.GetDataItemStringObject( discriptor );
            }
         }
         // Reached when the descriptor is null, or when a device-level name is asked for without a
         // parent device.
         return null;
      }

      /// <summary>
      /// ToString
      /// </summary>
      /// <returns></returns>
      public override string ToString()
      {
         // Builds "<full title> [<port><short address>-<channel>]: ", using "???" when the channel
         // has no DeviceTitel. inputDevice must be set, because its port and shortAddress are read
         // without a check.
         StringBuilder lBuilder = new StringBuilder();
         DeviceTitel lDeviceTitel = DeviceTitel;
         if( lDeviceTitel != null )
            lBuilder.Append( lDeviceTitel.TitelFull.Text );
         else
            lBuilder.Append( "???" );

         lBuilder.Append( " [" );
         lBuilder.Append( DaliHelper.PortToString( inputDevice.port.Wert ) );
         lBuilder.Append( inputDevice.shortAddress.Wert.ToString() );
         lBuilder.Append( "-" );
         lBuilder.Append( channel.ToString() );
         lBuilder.Append( "]" );
         lBuilder.Append( ": " );
         return lBuilder.ToString();
      }
      #endregion

      #region Methoden fuer Darstellung in CmbDataItemContainerView
      /// <summary>
      /// Titel
      /// </summary>
      [System.ComponentModel.Browsable( false )]
      public override ValidString Titel
      {
         get
         {
            ValidString lRetVal;
            // All three titles are looked up with index 0. The coupler and sub-coupler titles
            // belong to the parent device, and the last one belongs to this channel.
            DeviceTitel lDeviceTitel = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputCoupler, inputDevice, 0 );
            DeviceTitel lSubCouplerTitel = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputSubCoupler, inputDevice, 0 );
            DeviceTitel lSelfTitel = DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputChannel, this, 0 );
            // Without a valid own channel title, the result is a new ValidString with no text
            // assigned, whatever the device titles hold.
            if( lSelfTitel != null && lSelfTitel.Titel.Valid )
            {
               // The title is joined with dots. With coupler "A", sub-coupler "B" and channel "C",
               // the result is "A.B.C". Without a valid sub-coupler title it is "A.C", and without
               // a valid coupler title it is "C". A sub-coupler title alone is not used.
               if( lDeviceTitel != null && lDeviceTitel.Titel.Valid )
               {
                  if( lSubCouplerTitel != null && lSubCouplerTitel.Titel.Valid )
                  {
                     lRetVal = new ValidString();
                     lRetVal.ValidText = lDeviceTitel.Titel.Text + "." + lSubCouplerTitel.Titel.Text + "." + lSelfTitel.Titel.Text;
                  }
                  else
                  {
                     lRetVal = new ValidString();
                     lRetVal.ValidText = lDeviceTitel.Titel.Text + "." + lSelfTitel.Titel.Text;
                  }
               }
               else
               {
                  lRetVal = new ValidString();
                  lRetVal.ValidText = lSelfTitel.Titel.Text;
               }
            }
            else
               lRetVal = new ValidString();

            return lRetVal;
         }
      }
      
      /// <summary>
      /// DeviceTitel
      /// </summary>
      public DeviceTitel DeviceTitel
      {
         // This is the same lookup Titel uses for lSelfTitel, and it can return null. ToString and
         // ReadXmlElement rely on it.
         get { return DeviceTitel.GetDeviceTitelByDeviceClass( TypeDeviceTitelClass.InputChannel, this, 0 ); }
      }
      #endregion

      #region Methoden fuer Device basic

      /// <summary>
      /// SignalMode
      /// </summary>
      public ValidBool SignalMode { get { if( inputDevice.version.Valid && inputDevice.version.Wert <= 1 ) return inputDevice.signalMode; else return signalMode; } }
      /// <summary>
      /// InTheLoop
      /// </summary>
      public ValidBool InTheLoop { get { if( inputDevice.version.Valid && inputDevice.version.Wert <= 1 ) return inputDevice.inTheLoop; else return inTheLoop; } }
                  
      /// <summary>
      /// RealInputValue bezogen auf resolution
      /// </summary>
      public ValidUInt16 RealInputValue
      {
         // Scales the raw 16-bit reading down to the channel's resolution by dropping the low
         // bits.
         get
         {
            ValidUInt16 lRetVal = new ValidUInt16();
            // Both inputValue and resolution must be valid. If either is missing, the result is
            // explicitly marked invalid.
            if( inputValue.Valid && resolution.Valid )
            {
               //etwas vondder ValueTable abgekupfert
               lRetVal.ValidWert = (ushort)( inputValue.Wert >> ( 16 - resolution.Wert ) );
            }
            else
               lRetVal.Valid = false;
            return lRetVal;
         }
      }

      /// <summary>
      /// isOverloaded
      /// </summary>
      public ValidBool isOverloaded
      {
         // Tells whether the scaled reading has reached the top of its range. When inputValue or
         // resolution is invalid, a new ValidBool is returned with no value assigned.
         get
         {
            ValidBool lRetVal = new ValidBool();

            if( inputValue.Valid && resolution.Valid )
            {
               // Int32.MaxValue is 2^31-1, so taking it modulo 2^resolution gives 2^resolution-1
               // for resolutions up to 31. For resolution 8 that is 255, so a RealInputValue of
               // 255 counts as overloaded.
               int lMaximumValue = Int32.MaxValue % ( 1 << resolution.Wert );
               ValidUInt16 lRealInputValue = RealInputValue;
               lRetVal.ValidWert = ( lRealInputValue.Wert >= lMaximumValue );
            }

            return lRetVal;
         }
      }

      /// <summary>
      /// RealInputValueProzent bezogen auf voller Wert
      /// inputValue.Wert >> ( 16 - resolution.Wert )
      /// </summary>
      public string RealInputValueProzent
      {
         get
         {
            // Unlike RealInputValue, this ignores resolution and relates the full 16-bit value to
            // 65535. It is rounded to one decimal and formatted with the current culture: 1000
            // gives 1.5259, which prints as "1.5 %". An invalid reading gives an empty string.
            if( inputValue.Valid )
               return Math.Round( inputValue.Wert * 100.0 / 65535.0, 1 ).ToString() + " %";
            else
               return "";
         }
      }

      /// <summary>
      /// RealInputValueProzent bezogen auf voller Wert
      /// </summary>
      public double RealInputValueProzentDouble
      {
         get
         {
            // This is the unrounded numeric form of the percentage. An invalid reading returns
            // 0.0, which cannot be told apart from a real zero reading.
            if( inputValue.Valid )
               return inputValue.Wert * 100.0 / 65535.0;
            else
               return 0.0;
         }
      }

      #endregion

      #region Methoden fuer Database

      /// <summary>
      /// InitInputChannelClass
      /// </summary>
      public static void InitClass()
      {
         // Fills the shared static descriptor list once. Later calls find it non-null and change
         // nothing, and every channel instance uses the same descriptors.
         DataItemDiscriptor lItem = null;

         if( dataItemList == null )
         {
            dataItemList = new DataItemDiscriptorList();
            // The list order is the column order added by FillDataItemDiscriptorList when
            // onlyDefault is false. quiescentMode is listed even though its value lives on the
            // parent device.
            dataItemList.list.Add( new DataItemDiscriptor( "guid", 100 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "channel", 60 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "inputValue", 60, TypeDataItemFormat.Nothing, false, false, true ) );
            dataItemList.list.Add( new DataItemDiscriptor( "inputValueOdd", 40, TypeDataItemFormat.Nothing, false, false, true ) );
            //Konfigurations Id
            lItem = new DataItemDiscriptor( "configurationId", "IDS_P_ConfigurationId", "IDS_C_InputChannelBasic", 75, TypeDataItemDescriptorFlags.ChangeItem | TypeDataItemDescriptorFlags.ViewDefault, true );
            lItem.DataItemEditor = new DataItemEditor_Number( 0.0, 65535.0 );
            lItem.EnableRange = true;
            dataItemList.list.Add( lItem );
            dataItemList.list.Add( new DataItemDiscriptor( "displayValue", 75, TypeDataItemFormat.Nothing, false, false, true ) );
            dataItemList.list.Add( new DataItemDiscriptor( "plugPlayType", 75 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "resolution", 75 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "configurationFeature", 75 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "signalMode", 75 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "quiescentMode", 75 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "inTheLoop", 75 ) );
            dataItemList.list.Add( new DataItemDiscriptor( "lastSendEvent", 75 ) );
         }
      }

      /// <summary>
      /// Init
      /// </summary>
      /// <param name="inputDevice"></param>
      /// <param name="channel"></param>
      public void Init( InputDevice inputDevice, byte channel )
      {
         // Called by every constructor. It sets the XML name and display name, attaches the parent
         // device and creates one data item per descriptor, adding each to dataItems in the same
         // order as the descriptor list.
         this.xmlName = "InputChannel";
         this.name = "Channel";
         this.SendChangeMessageUpdateWithAdd = true;
         this.inputDevice = inputDevice;

         // Lets a channel be built even when InitClass has not been called, because every
         // GetDataItemByName below needs the list.
         if( dataItemList == null )
            InitClass();

         // guid and channel are created without the change log. All later items receive
         // dataChangeLog, which must be assigned before Init runs; in the first constructor it
         // stays null.
         guid = new ValidString( dataItemList.GetDataItemByName( "guid" ), this );
         dataItems.Add( guid );

         this.channel = new ValidByte( dataItemList.GetDataItemByName( "channel" ), this );
         // The channel number is the only value made valid at construction. The other items stay
         // as constructed until a scan or an XML read sets them.
         this.channel.ValidWert = channel;
         dataItems.Add( this.channel );

         inputValue = new ValidUInt16( dataItemList.GetDataItemByName( "inputValue" ), this, dataChangeLog );
         dataItems.Add( inputValue );

         inputValueOdd = new ValidBool( dataItemList.GetDataItemByName( "inputValueOdd" ), this, dataChangeLog );
         dataItems.Add( inputValueOdd );

         configurationId = new ValidUInt16( dataItemList.GetDataItemByName( "configurationId" ), this, dataChangeLog );
         dataItems.Add( configurationId );

         displayValue = new ValidByte( dataItemList.GetDataItemByName( "displayValue" ), this, dataChangeLog );
         dataItems.Add( displayValue );

         plugPlayType = new ValidByte( dataItemList.GetDataItemByName( "plugPlayType" ), this, dataChangeLog );
         dataItems.Add( plugPlayType );

         resolution = new ValidByte( dataItemList.GetDataItemByName( "resolution" ), this, dataChangeLog );
         dataItems.Add( resolution );

         configurationFeature = new ValidUInt16( dataItemList.GetDataItemByName( "configurationFeature" ), this, dataChangeLog );
         dataItems.Add( configurationFeature );

         signalMode = new ValidBool( dataItemList.GetDataItemByName( "signalMode" ), this, dataChangeLog );
         dataItems.Add( signalMode );
         
         inTheLoop = new ValidBool( dataItemList.GetDataItemByName( "inTheLoop" ), this, dataChangeLog );
         dataItems.Add( inTheLoop );
         
         lastSendEvent = new ValidByte( dataItemList.GetDataItemByName( "lastSendEvent" ), this, dataChangeLog );
         dataItems.Add( lastSendEvent );
      }

      /// <summary>
      /// Konstruktor. Ein neuer Kanal wurde auf dem Bus gefunden
      /// </summary>
      /// <param name="inputDevice"></param>
      /// <param name="channel"></param>
      public InputChannel( InputDevice inputDevice, byte channel )
      {
         // No change log is assigned, so the items created in Init receive a null dataChangeLog.
         Init( inputDevice, channel );
      }

      /// <summary>
      /// Konstruktor mit dataChangeLog
      /// </summary>
      /// <param name="inputDevice"></param>
      /// <param name="channel"></param>
      /// <param name="dataChangeLog"></param>
      public InputChannel( InputDevice inputDevice, byte channel, DataChangeLog dataChangeLog )
      {
         // The log is stored before Init because Init hands it to each data item it creates.
         this.dataChangeLog = dataChangeLog;
         Init( inputDevice, channel );
      }

      /// <summary>
      /// Konstruktor mit dataChangeLog, optional mit neuer guid
      /// </summary>
      /// <param name="inputDevice"></param>
      /// <param name="channel"></param>
      /// <param name="dataChangeLog"></param>
      /// <param name="makeGuid"></param>
      public InputChannel( InputDevice inputDevice, byte channel, DataChangeLog dataChangeLog, bool makeGuid )
      {
         this.dataChangeLog = dataChangeLog;
         Init( inputDevice, channel );

         // A fresh random guid replaces the one Init created only on request. Otherwise guid is
         // left exactly as Init made it.
         if( makeGuid )
         {
            System.Guid newGuid = System.Guid.NewGuid();
            guid.ValidText = newGuid.ToString();
         }
      }
      #endregion 

      #region CheckMessage//----------------------------
      /// <summary>
      /// CheckMessage
      /// </summary>
      /// <param name="message"></param>
      public override void SendMessage( ChangeMessage message )
      {
         // A value change of resolution or inputValue on this element also changes the two derived
         // values, so their names are announced as well. The message is then always passed on to
         // the base class.
         if( message.element == this && message.type == TypeMessage.ChangeValue )
         {
            switch( message.name )
            {
            case "resolution":
            case "inputValue":
               SendChangeMessage( "realInputValue" );
               SendChangeMessage( "realInputValueProzent" );
               break;
            }
         }

         base.SendMessage( message );
      }
      #endregion

      #region Methoden für Scannen und Ändern//-----------------------------------

      /// <summary>
      /// GetParameterByName für Change
      /// </summary>
      /// <param name="name"></param>
      /// <returns></returns>
      public override Common.ValidBase GetParameterByName( string name )
      {
         // signalMode is resolved through the version-dependent property. Callers such as
         // SetInvalid therefore act on the device-wide value for version 1 or lower devices and on
         // the channel's own field otherwise.
         if( name == "signalMode" )
            return SignalMode;

         return base.GetParameterByName( name );
      }

      /// <summary>
      /// SetInvalid
      /// </summary>
      /// <param name="parList">parList != null wenn nur ein Online-Sinc benoetigt wird</param>
      /// <param name="parTag"></param>
      public override void SetInvalid( DataItemDiscriptorList parList, object parTag )
      {
         // With no list, every item except guid, channel and configurationFeature is cleared.
         // Those three survive a full reset.
         if( parList == null ) 
         {
            //alles Löschen
            foreach( ValidBase lParameter in this.dataItems )
            {
               switch( lParameter.Name )
               {
               case "guid":
               case "channel":
               case "configurationFeature":
                  break;
               default:
                  lParameter.Clear();
                  break;
               }
            }
         }
         else
         {
            //nur bestimmte Eigenschaften Löschen
            for( int i = 0; i < parList.Count; i++ )
            {
               // With a list, only the named parameters are cleared. Names that resolve to null
               // are skipped, and channel and configurationFeature are still kept. guid is cleared
               // here if it appears in the list.
               ValidBase lParameter = GetParameterByName( parList[i].Name ); 
               if( lParameter != null )
               {
                  switch( lParameter.Name )
                  {
                  case "channel":
                  case "configurationFeature":
                     break;
                  default:                                                               
                     lParameter.Clear();
                     break;
                  }
               }
            }
         }
      }

      /// <summary>
      /// CaptureValueRange - fuer Auto Change fuer DtrScanDialog
      /// </summary>
      /// <param name="parName"></param>
      /// <param name="valueRange"></param>
      /// <param name="parRealChanged"></param>
      public override void CaptureValueRange( string parName, ref ValueRange valueRange, bool parRealChanged )
      {
         // In changed mode, the pending value of a queued change item is recorded as uint. If the
         // property does not exist, nothing is queued, or no item matches, valueRange is left
         // untouched.
         if( parRealChanged )
         {
            if( ExistProperty( parName, true ) && changeItemContainer != null )
            {
               ChangeItem lChangeItem = changeItemContainer.GetChangeItem( this, parName );
               if( lChangeItem != null )
                  valueRange.CaptureUInt32( (uint)lChangeItem.PropertyValue );
            }
         }
         else
         {
            // Otherwise the current values are recorded. signalMode here reads the channel's own
            // field, not the SignalMode property, and other names go to the base class.
            switch( parName )
            {
            case "configurationId": valueRange.CaptureValidUInt16( configurationId ); break;
            case "signalMode": valueRange.CaptureValidBool( signalMode ); break;
            default: base.CaptureValueRange( parName, ref valueRange, parRealChanged ); break;
            }
         }
      }
      #endregion;

      #region ScanScep,SetResult//-------------------------------------
      /// <summary>
      /// ScanStep
      /// </summary>
      /// <param name="scanManager"></param>
      public override TypeQueryDataItemResult ScanStep( ScanManager_Base scanManager )
      {
         // Returns Ok when nothing needs to be sent for this step, and Run after a sequence has
         // been handed to the scan manager.
         DaliSequence lSequence = null;

         // Channels whose device has no parent, or sits on another port, are skipped without
         // error.
         if( inputDevice == null || inputDevice.port.Wert != scanManager.Port )// 0011.17
            return TypeQueryDataItemResult.Ok;

         // Skipped when the scan manager's only-if-invalid check reports, from this channel's data
         // items, that there is nothing to do.
         if( CheckScanOnlyIfInvalid( scanManager, dataItems ) )
            return TypeQueryDataItemResult.Ok;

         // When the flag is set, a channel whose plug-and-play type is known to be 0 skips every
         // item except plugPlayType itself.
         if( plugPlayType.Valid && plugPlayType.Wert == 0 && scanManager.GetItemName() != "plugPlayType" && scanManager.FlagDontScanPlugPlayTypeZero )
            return TypeQueryDataItemResult.Ok;

         // The version-dependent items below share one pattern. With an unknown version, they
         // first query the device version (UserIndex 1). With version 1 or lower, they send a
         // device-wide constMidByte query (UserIndex 2). Otherwise they send a per-channel opcode
         // with this channel number (UserIndex 3).
         switch( scanManager.GetItemName() )
         {
         case "inputValue":
            //x s -- 0xc1 Parsungen
            lSequence = new DaliSequence( TypePriority.low );
            // The two replies become the high byte (reply 0) and low byte (reply 1) of inputValue
            // in SetScanStepResult.
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc1, channel.Wert, null ); //Lese Input Value pro Kanal 
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc2, channel.Wert, null ); //Lese Input Value pro Kanal 
            break;
         case "displayValue":
            lSequence = new DaliSequence( TypePriority.low );
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc4, channel.Wert, null ); //Lese Display Value 
            break;
         case "configurationId":
            lSequence = new DaliSequence( TypePriority.low );
            // The configuration id arrives in two parts. The first reply is stored as the high
            // byte and the Extended Value reply as the low byte.
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc6, channel.Wert, null ); //Lese Configuration Id pro Kanal
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x98, null );//Query Extended Value
            break;
         case "quiescentMode":
            // This is a single device-wide query. SetScanStepResult stores its reply on
            // inputDevice.quiescentMode, not on the channel.
            lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x94 );
            break;

         case "plugPlayType":
            // UserIndex 1 makes SetScanStepResult store only the version and request a rescan, so
            // this item is asked again with the correct branch.
            if( !inputDevice.version.Valid )//no_version_found
            {
               //version noch nicht bekannt
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x97 );//Query Device Version 
               scanManager.UserIndex = 1;
            }
            else if( inputDevice.version.Wert <= 1 )
            {
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x99 );//Query Device Plug & Play Type 
               scanManager.UserIndex = 2;
            }
            else
            {
               // For version 2 and up the reply is stored in the channel's own plugPlayType field
               // (UserIndex 3).
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, 0xc7, channel.Wert ); //Read Specific Configuration Element
               scanManager.UserIndex = 3;
            }
            break;
         case "resolution":
            if( !inputDevice.version.Valid )
            {
               //version noch nicht bekannt
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x97 );//Query Device Version 
               scanManager.UserIndex = 1;
            }
            else if( inputDevice.version.Wert <= 1 )
            {
               // For version 1 or lower the resolution is device-wide, and the reply is handed to
               // the channel container (UserIndex 2).
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x9b );//Query Input Resolution für Schaltgeräte (channel==0)
               scanManager.UserIndex = 2;
            }
            else
            {
               //analoges Eingabegerät
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, 0xc8, channel.Wert );//Query Input Resolution
               scanManager.UserIndex = 3;
            }            
            break;
         case "configurationFeature":
            if( !inputDevice.version.Valid )
            {
               //version noch nicht bekannt
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x97 );//Query Device Version 
               scanManager.UserIndex = 1;
            }
            else if( inputDevice.version.Wert <= 1 )
            {
               // Both configuration-feature branches add Extended Value as a second command,
               // because the result is assembled from a high and a low reply byte.
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x9e );//Query digital input configuration features (channel==0)
               lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x98, null );//Query Extended Value
               scanManager.UserIndex = 2;
            }
            else
            {
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, 0xc9, channel.Wert );//Query specialized input config features (channel!=0)
               lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x98, null );//Query Extended Value
               scanManager.UserIndex = 3;
            }
            break;
         case "signalMode":
            if( !inputDevice.version.Valid )
            {
               //version noch nicht bekannt
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x97 );//Query Device Version 
               scanManager.UserIndex = 1;
            }
            else if( inputDevice.version.Wert <= 1 )
            {
               // For version 1 or lower the reply goes to inputDevice.signalMode. This matches the
               // SignalMode property, which reads the device-wide value for those versions.
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x93 );//Type of input signal ? – Switch/Sensor/Button + settings ? 
               scanManager.UserIndex = 2;
            }
            else
            {
               //analoges Eingabegerät
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, 0xcc, channel.Wert );//Query Signal Mode
               scanManager.UserIndex = 3;
            }
            break;
         case "inTheLoop":
            if( !inputDevice.version.Valid )
            {
               //version noch nicht bekannt
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x97 );//Query Device Version 
               scanManager.UserIndex = 1;
            }
            else if( inputDevice.version.Wert <= 1 )
            {
               // As with signalMode, a version 1 or lower reply goes to inputDevice.inTheLoop,
               // which the InTheLoop property then returns.
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x9f );//Query Device Operating Mode (always Normal for version 1 units) 
               scanManager.UserIndex = 2;
            }
            else
            {
               //analoges Eingabegerät
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, 0xcd, channel.Wert );//Query Input Mode
               scanManager.UserIndex = 3;
            }
            break;
         case "realInputValue":
         case "realInputValueProzent":
            // The derived values need a known version only to choose the resolution query. Once
            // the version is known, the input value is always read per channel.
            if( !inputDevice.version.Valid )
            {
               //version noch nicht bekannt
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, constMidByte, 0x97 );//Query Device Version 
               scanManager.UserIndex = 1;
            }
            else
            {
               //analoges Eingabegerät
               lSequence = new DaliSequence( TypePriority.low, inputDevice.HighByteEins, 0xc1, channel.Wert ); //Lese Input Value pro Kanal 
               lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc2, channel.Wert, null ); //Lese Input Value pro Kanal 
               // RealInputValue needs a valid resolution, so a third command is appended when it
               // is missing. Its reply is reply 2 in SetScanStepResult.
               if( !resolution.Valid )
               {
                  //Resulution muss nocht parst werden
                  if( inputDevice.version.Wert <= 1 )
                  {
                     lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x9b, null );//Query Input Resolution für Schaltgeräte (channel==0)
                     scanManager.UserIndex = 2;
                  }
                  else
                  {
                     lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc8, channel.Wert, null );//Query Input Resolution
                     scanManager.UserIndex = 3;
                  }
               }
            }
            break;
         default:
            // Unknown item names end the step without sending anything.
            return TypeQueryDataItemResult.Ok;// Kein error da wahrscheinlich plugPlayType
         }

         // Every path that reaches this point has created lSequence.
         scanManager.SendSequence( lSequence );
         return TypeQueryDataItemResult.Run;
      }

      /// <summary>
      /// SetScanStepResult
      /// </summary>
      /// <param name="scanManager"></param>
      /// <param name="sequence"></param>
      /// <returns></returns>
      public override bool SetScanStepResult( ScanManager_Base scanManager, DaliSequence sequence )
      {
         // A return of true makes the scan manager repeat the step; false means the step is
         // finished. lError is set only by the plugPlayType and configurationFeature channel
         // branches.
         bool lError = false;

         // UserIndex 1 means the reply is the device version, whichever item asked. It is stored
         // when results are due or the version is still invalid, and only the parent's version
         // field is touched.
         if( scanManager.UserIndex == 1 )
         {
            //Version unbekannt, hier nur das eigene Objekt Version bearbeiten, Kein Recursiver Aufruf des anderen Objektes
            if( scanManager.StoreResultNow || !inputDevice.version.Valid )
               inputDevice.version.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ) );

            // Once the version is valid, UserIndex is reset to 0 and true is returned. The item is
            // then scanned again, and ScanStep now chooses branch 2 or 3.
            if( inputDevice.version.Valid )
            {
               //UserInterrupt im ScanManager -> ScanStart
               scanManager.UserIndex = 0;
               return true;//Damit nach dem wiederholen, die suche schneller geht
            }
            else
               return false;
         }
         
         // From here on, the item name together with UserIndex (2 or 3, set by ScanStep) decides
         // where each reply is stored.
         switch( scanManager.GetItemName() )
         {
         case "plugPlayType":

            switch( scanManager.UserIndex )
            {
            case 2://inputDevice.version.Wert <= 1 -> Master -> don't use replyType
               // A device-wide plug-and-play type is passed to the channel container's master
               // method with the main error container. This happens only when results are due.
               if( scanManager.StoreResultNow )
               {
                  if( inputDevice != null && inputDevice.inputChannelContainer != null )
                     inputDevice.inputChannelContainer.Master_PlugAndPlayType_ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), scanManager.errorContainer );

                  // This chain up to daliPortContainer must be non-null here.
                  // lForceClearInputDeviceTitle is always false, so the title update depends only
                  // on the unit not being an IoT board.
                  DaliUnit_Base lDaliUnit = inputDevice.inputDeviceContainer.daliPortContainer.daliUnit;
                  bool lForceClearInputDeviceTitle = false;
                  if( lDaliUnit != null && ( !lDaliUnit.IotBoard || lForceClearInputDeviceTitle ) )
                  {
                     if( inputDevice != null && inputDevice.inputDeviceContainer != null && inputDevice.inputDeviceContainer.deviceTitelContainer != null )
                        inputDevice.inputDeviceContainer.deviceTitelContainer.UpdateInputDeviceChannel( this );
                  }
               }
               break;
            case 3://inputDevice.version.Wert >= 2 -> Channel -> don't use replyType
               // The channel's own type is stored with temporary error reporting. The device and
               // this channel's ToString text are passed in, and the result decides whether the
               // retry logic at the end runs.
               lError = plugPlayType.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), scanManager.errorContainerTemp, inputDevice, this.ToString() );
               break;
            }

            // This title update runs for both branches whenever results are due, with the same
            // conditions as above.
            if( scanManager.StoreResultNow )
            {
               DaliUnit_Base lDaliUnit = inputDevice.inputDeviceContainer.daliPortContainer.daliUnit;
               bool lForceClearInputDeviceTitle = false;
               if( lDaliUnit != null && ( !lDaliUnit.IotBoard || lForceClearInputDeviceTitle ) )
               {
                  if( inputDevice != null && inputDevice.inputDeviceContainer != null && inputDevice.inputDeviceContainer.deviceTitelContainer != null )
                     inputDevice.inputDeviceContainer.deviceTitelContainer.UpdateInputDeviceChannel( this );
               }
            }
            break;

         case "resolution":
            switch( scanManager.UserIndex )
            {
            case 2://inputDevice.version.Wert <= 1 -> Master -> don't use replyType
               // A version 1 or lower resolution is device-wide and goes to the channel container,
               // only when results are due. For version 2 and up it is written straight into the
               // channel's field.
               if( scanManager.StoreResultNow && inputDevice != null && inputDevice.inputChannelContainer != null )
                  inputDevice.inputChannelContainer.Master_Resolution_ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), scanManager.errorContainer );
               break;
            case 3://inputDevice.version.Wert >= 2 -> Channel -> don't use replyType
               resolution.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), scanManager.errorContainer );
               break;
            }
            break;

         case "configurationFeature":
            switch( scanManager.UserIndex )
            {
            case 2://inputDevice.version.Wert <= 1 -> Master -> don't use replyType
               if( scanManager.StoreResultNow && inputDevice != null && inputDevice.inputChannelContainer != null )
               {
                  // The device-wide feature value is built from two replies: reply 0 is the high
                  // byte and reply 1 the low byte, matching the two commands ScanStep sent.
                  inputDevice.inputChannelContainer.Master_ConfigurationFeature_ClearSetReplayHigh( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), false );
                  inputDevice.inputChannelContainer.Master_ConfigurationFeature_SetReplayLow( sequence.GetReplyType( 1 ), sequence.GetReplyValue( 1 ) );
               }
               break;
            case 3://inputDevice.version.Wert >= 2 -> Channel -> don't use replyType
               // For the channel's own value the same two replies are stored. lError ends up
               // holding the value returned by the low-byte call.
               lError = configurationFeature.ClearSetReplayHigh( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), false );
               lError = configurationFeature.SetReplayLow( sequence.GetReplyType( 1 ), sequence.GetReplyValue( 1 ) );
               break;
            }
            break;

         case "signalMode":
            switch( scanManager.UserIndex )
            {
            case 2://inputDevice.version.Wert <= 1 -> Master -> don't use replyType
               // Device-wide signal mode is written only when results are due, while the channel's
               // own field is always written.
               if( scanManager.StoreResultNow )
                  inputDevice.signalMode.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ) );
               break;
            case 3://inputDevice.version.Wert >= 2 -> Channel -> don't use replyType
               signalMode.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ) );
               break;
            }
            break;

         case "inTheLoop":
            switch( scanManager.UserIndex )
            {
            case 2://inputDevice.version.Wert <= 1 -> Master -> don't use replyType
               // inTheLoop follows the same rule as signalMode: the device-wide value is written
               // only when results are due.
               if( scanManager.StoreResultNow )
                  inputDevice.inTheLoop.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ) );
               break;
            case 3://inputDevice.version.Wert >= 2 -> Channel -> don't use replyType
               inTheLoop.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ) );
               break;
            }
            break;

         case "realInputValue":
         case "realInputValueProzent":
            // The input value bytes are stored whatever StoreResultNow says. Only the resolution
            // reply (reply 2) depends on the branch.
            inputValue.ClearSetReplayHigh( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), false );
            inputValue.SetReplayLow( sequence.GetReplyType( 1 ), sequence.GetReplyValue( 1 ) );

            switch( scanManager.UserIndex )
            {
            case 2://inputDevice.version.Wert <= 1 -> Master -> don't use replyType
               if( scanManager.StoreResultNow && inputDevice != null && inputDevice.inputChannelContainer != null )
               {
                  inputDevice.inputChannelContainer.Master_Resolution_ClearSetReplay( sequence.GetReplyType( 2 ), sequence.GetReplyValue( 2 ), scanManager.errorContainer );
                  //x s
                  if( inputValue.Valid )
                  {
                     // The low bit of the reading sets inputValueOdd. For example, 0x0101 gives
                     // true and 0x0100 gives false. An invalid reading clears it. This happens
                     // only in the version 1 or lower branch.
                     if( ( inputValue.Wert & 1 ) != 0 )
                        inputValueOdd.ValidWert = true;
                     else
                        inputValueOdd.ValidWert = false;
                  }
                  else
                     inputValueOdd.Clear();
               }
               break;
            case 3://inputDevice.version.Wert >= 2 -> Channel -> don't use replyType
               // For version 2 and up, reply 2 is stored as the channel's resolution.
               resolution.ClearSetReplay( sequence.GetReplyType( 2 ), sequence.GetReplyValue( 2 ) );
               break;
            }
            break;
         }

         // Items without version branches are stored only when results are due. inputValue and
         // configurationId are each assembled from a high reply and a low reply.
         if( scanManager.StoreResultNow )
         {
            switch( scanManager.GetItemName() )
            {
            case "inputValue":
               inputValue.ClearSetReplayHigh( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), false );
               inputValue.SetReplayLow( sequence.GetReplyType( 1 ), sequence.GetReplyValue( 1 ) );
               break;
            case "displayValue":
               displayValue.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ) );
               break;
            case "configurationId":
               configurationId.ClearSetReplayHigh( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ), false );
               configurationId.SetReplayLow( sequence.GetReplyType( 1 ), sequence.GetReplyValue( 1 ) );
               break;
            case "quiescentMode":
               // The quiescent mode reply belongs to the parent device, matching the delegation in
               // GetDataItemStringObject.
               inputDevice.quiescentMode.ClearSetReplay( sequence.GetReplyType( 0 ), sequence.GetReplyValue( 0 ) );
               break;
            }
         }

         if( lError )
         {
            // While retries remain, the counter is raised, UserIndex is reset and the temporary
            // errors are dropped, and true makes the step run again.
            if( scanManager.repeatCounter < scanManager.repeatCounterMax )
            {
               scanManager.repeatCounter++;
               //UserInterrupt im ScanManager -> ScanStart
               scanManager.UserIndex = 0;
               // 0011.17
               if( scanManager.errorContainerTemp != null ) 
                  scanManager.errorContainerTemp.Clear();

               return true;
            }
            else
            {
               // With no retries left, the temporary errors are merged into the main error
               // container and cleared, and the step ends with false.
               if( scanManager.errorContainer != null ) // 0011.17
               {
                  scanManager.errorContainer.AddErrorContainer( scanManager.errorContainerTemp );
                  if( scanManager.errorContainerTemp != null )
                     scanManager.errorContainerTemp.Clear();
               }
            }
         }
         return false;
      }
      #endregion

      #region PropertyChange und ChangeStep//----------------------------

      /// <summary>
      /// Erzeugt bzw ersetzt den vorhandene Aenderungsauftrag
      /// </summary>
      /// <param name="parPropertyName"></param>
      /// <param name="parPropertyValue"></param>
      /// <returns></returns>
      public override bool PropertyChange( string parPropertyName, int parPropertyValue )
      {
         // Only properties that ExistProperty accepts are queued. The container is created on
         // first use, and an existing pending change for the same name is replaced rather than
         // added again.
         if( ExistProperty( parPropertyName, true ) )
         {
            if( changeItemContainer == null )
               changeItemContainer = new ChangeItemContainer();

            changeItemContainer.AddReplaceProperty( this, parPropertyName, parPropertyValue );

            // Announcing the name lets views pick up the pending change. For unknown names nothing
            // is queued and false is returned.
            SendChangeMessage( parPropertyName );
            return true;
         }
         else
            return false;
      }

      /// <summary>
      /// Holt den artenaenderungsauftrag heraus
      /// </summary>
      /// <param name="parPropertyNames"></param>
      /// <returns></returns>
      public override ChangeItem MoveChangeItem( StringContainer parPropertyNames )
      {
         // With no change ever queued there is no container, so null is returned.
         if( changeItemContainer != null )
            return changeItemContainer.MoveChangeItem( parPropertyNames );

         return null;
      }

      /// <summary>
      /// ChangeStep
      /// </summary>
      /// <param name="parChangeManager"></param>
      /// <returns></returns>
      public override TypeChangeStepResult ChangeStep( ChangeManager parChangeManager )
      {
         DaliSequence lSequence = null;
         TypeChangeStepResult lTypeChangeStepResult = TypeChangeStepResult.Nothing;

         // Each handled property sends one sequence and returns SendCommand. Any other property id
         // returns Nothing without bus traffic.
         switch( parChangeManager.ActualChangeItem.PropertyId )
         {
         case "configurationId"://fuer auto Erkennung
            lSequence = new DaliSequence( TypePriority.low, parChangeManager.DlgDaliSequenceResult );
            lSequence.tag = parChangeManager;
            // The 16-bit id is split into high and low bytes for the first two commands. For
            // example, 0x1234 sends 0x12 and then 0x34.
            UInt16 lData_16 = (UInt16)parChangeManager.ActualChangeItem.PropertyValue;
            lSequence.AddThreeByteCommand( 0xc3, 0xff, (byte)( lData_16 >> 8 ), null );
            lSequence.AddThreeByteCommand( 0xa3, 0xff, (byte)( lData_16 & 0xff ), null );
            // The set command for this channel is sent twice in a row, as is the mode command in
            // each signalMode branch below.
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc5, channel.Wert, null );//Set Configuration ID für Kanal wird im Scan abgefragt
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc5, channel.Wert, null );//Set Configuration ID für Kanal wird im Scan abgefragt
            SendSequence( lSequence );
            return TypeChangeStepResult.SendCommand;
         case "signalMode":// für Eing gerät
            lSequence = new DaliSequence( TypePriority.low, parChangeManager.DlgDaliSequenceResult );
            // A value of 0 selects analog operation; any other value selects the non-analog mode.
            if( parChangeManager.ActualChangeItem.PropertyValue == 0 )
            {
               // Only a known version of exactly 2 uses the per-channel opcodes. Version 1 or
               // lower, version 3 and up, and an unknown version all use the device-wide
               // constMidByte commands.
               if( inputDevice.version.Valid && inputDevice.version.Wert == 2 )
               {
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xd1, channel.Wert, null );//Enable Analog Operation
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xd1, channel.Wert, null );//Enable Analog Operation
               }
               else
               {
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x28, null );//Type of input: analog 
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x28, null );//Type of input: analog
               }
            }
            else
            {
               if( inputDevice.version.Valid && inputDevice.version.Wert == 2 )
               {
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xd0, channel.Wert, null );//Disable Analog Operation
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xd0, channel.Wert, null );//Disable Analog Operation
               }
               else
               {
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x27, null );//Type of input: Enhanced switch 
                  lSequence.AddThreeByteCommand( inputDevice.HighByteEins, constMidByte, 0x27, null );//Type of input: Enhanced switch
               }
            }
            SendSequence( lSequence );
            return TypeChangeStepResult.SendCommand;
         case "displayValue"://für Eing gerät
            lSequence = new DaliSequence( TypePriority.low, parChangeManager.DlgDaliSequenceResult );
            lSequence.tag = parChangeManager;                                    
            // The display value is sent as a single byte, so only the low 8 bits of the queued
            // value are used. Then the command for this channel follows.
            byte lData_8 = (byte)parChangeManager.ActualChangeItem.PropertyValue;
            lSequence.AddThreeByteCommand( 0xa3, 0xff, lData_8, null );
            lSequence.AddThreeByteCommand( inputDevice.HighByteEins, 0xc3, channel.Wert, null );//Display Value für Kanal wird im Scan abgefragt
            SendSequence( lSequence );
            return TypeChangeStepResult.SendCommand;
         }
         return lTypeChangeStepResult;
      }

      /// <summary>
      /// SetChangeStepResult
      /// </summary>
      /// <param name="parChangeManager"></param>
      /// <param name="parSequence"></param>
      /// <returns></returns>
      public override bool SetChangeStepResult( ChangeManager parChangeManager, DaliSequence parSequence )
      {
         // No change step on this channel evaluates its replies; false is returned for every call.
         return false;
      }
      #endregion

      #region Methoden um Befehle auf den Bus zu schicken//--------------------------------

      /// <summary>
      /// SendSequence
      /// </summary>
      /// <param name="sequence"></param>
      /// <returns></returns>
      public bool SendSequence( DaliSequence sequence )
      {
         // Returns false when there is no parent device or the device has no port. Otherwise it
         // returns the port's own result.
         if( inputDevice != null && inputDevice.DaliPort != null )
            return inputDevice.DaliPort.SendSequence( sequence );
         else
            return false;
      }

      /// <summary>
      /// ConfigurationIdReset
      /// </summary>
      public void ResetCommand()
      {
         // Only the local values are set to their reset state: configuration id 0, signal mode
         // true, display value 0. Nothing is sent on the bus, and for version 1 or lower devices
         // the device-wide signalMode stays unchanged.
         configurationId.ValidWert = 0;
         signalMode.ValidWert = true;
         displayValue.ValidWert = 0;
      }
      #endregion///----------------------------------------

      #region Methoden für XML Dateien//------------

      /// <summary>
      /// ReadAttributeXml
      /// </summary>
      /// <param name="reader"></param>
      public override void ReadAttributeXml( XmlReader reader )
      {
         // No channel-specific attributes are read; all attribute handling is left to the base
         // class.
         base.ReadAttributeXml( reader );
      }

      /// <summary>
      /// ReadXmlElement
      /// </summary>
      /// <param name="reader"></param>
      public override void ReadXmlElement( XmlReader reader )
      {
         Element lElement = null;
         // Only "DeviceTitel" child elements are created and added to this channel. Any other
         // element name is ignored.
         if( reader.Xml.Name == "DeviceTitel" )
         {
            lElement = new DeviceTitel();
            Add( lElement );
         }
               
         if( lElement != null )
         {
            lElement.ReadXml( reader );
            // After a title is read, the channel's DeviceTitel is looked up again and its existing
            // flag is set to false.
            if( lElement.XmlName == "DeviceTitel" )
               this.DeviceTitel.existing.ValidWert = false;

            // Elements with a valid guid are registered in the GuidConnectionContainer carried in
            // reader.Tag, if the reader has one.
            if( lElement.guid != null && lElement.guid.Valid )
            {
               GuidConnectionContainer lGuidContainer = reader.Tag as GuidConnectionContainer; 
               if( lGuidContainer != null )
                  lGuidContainer.Add( lElement );
            }
         }
      }

      /// <summary>
      /// GetContainerElement
      /// </summary>
      /// <param name="xmlName"></param>
      /// <param name="autoTitel"></param>
      /// <param name="makeGuid"></param>
      /// <returns></returns>
      public override Element GetContainerElement( string xmlName, bool autoTitel, bool makeGuid )
      {
         // Returns null for every name, so no container elements are created through this method.
         return null;
      }
      #endregion
   }
}
