/*
 * Runs DALI addressing and analysis for one port as a state machine. Each sent sequence comes back
 * through DaliSequenceResult, which reads the replies, updates the device entries in container
 * and, depending on state, sends the next sequence. A run starts in Start with a check for any
 * device and then queries the random address behind each short address from 0 to 63. It may
 * synchronise, and then it analyses every entry that is shared or has no random address. Devices
 * are located by a bitwise 24-bit search kept in searchAddress, newSearchAddress and bitPos, and a
 * short-address query then decides between giving a new address and withdrawing the device. Failed
 * steps restart the run through TryStartAgain, and Finish sends terminate if needed and totals the
 * counters. Init must run before Start so that daliPort is set.
 */
using System;
using Common;
using System.Collections.Generic;

namespace DaliCommunication
{
    /// <summary>
    /// Definition für ein Ballast/Gerät 
    /// </summary>
    public class AddressingDeviceTitel
    {
        /// <summary>
        /// Geliefert wird die komplette Zahl, die mittels der Parameter randomHigh, randomMid und randomLow aufgebaut wird
        /// </summary>
        public uint RandomAddress
        {
            get
            {
                // Packs the three bytes into a 24-bit value with the high byte in bits 16 to 23:
                // high 0x12, mid 0x34 and low 0x56 give 0x123456. With the 0xFF defaults the
                // result is 0xFFFFFF.
                return ((uint)this.randomHigh << 16) | ((uint) this.randomMid << 8) | this.randomLow;
            }
        }

        /// <summary>
        /// Kurzadresse des Ballasts
        /// </summary>
        public byte shortAddress;

        /// <summary>
        /// Zufallsadresse - Teil 1
        /// </summary>
        public byte randomHigh = 0xFF;
        /// <summary>
        /// Zufallsadresse - Teil 2
        /// </summary>
        public byte randomMid = 0xFF;
        /// <summary>
        /// Zufallsadresse - Teil 3
        /// </summary>
        public byte randomLow = 0xFF;

        /// <summary>
        /// Set when a query on this short address returned a reply that was neither a value nor a
        /// timeout, taken as several devices answering at once. Such an entry always counts as
        /// needing analysis and prints no random address.
        /// </summary>
        public bool multi;

        /// <summary>
        /// Anzahl der Geräte??
        /// </summary>
        public byte deviceCount;

        public bool unknowDeviceCount;

        public byte state;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="shortAddress">byte: Kurzadresse des Ballasts</param>
        public AddressingDeviceTitel(byte shortAddress)
        {
            // Short addresses run from 0 to 63. Anything larger is kept as 255, which
            // GetDeviceTitelByShortAddress never matches.
            if (shortAddress >= 64)
            {
                this.shortAddress = 255;
            }
            else
            {
                this.shortAddress = shortAddress;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="shortAddress">byte: Kurzadresse des Ballasts</param>
        /// <param name="searchAddress">uint: Transfer Zufallsadresse</param>
        public AddressingDeviceTitel(byte shortAddress, uint searchAddress)
        {
            if (shortAddress >= 64)
            {
                this.shortAddress = 255;
                // For an invalid short address the random bytes stay at 0xFF, so the entry still
                // counts as needing analysis.
                return;
            }
            else
            {
                this.shortAddress = shortAddress;
            }

            // Splits the 24-bit search address. Each byte cast keeps only the low eight bits of
            // its shift, so 0x123456 gives 0x12, 0x34 and 0x56.
            this.randomHigh = (byte)(searchAddress >> 16);
            this.randomMid = (byte)(searchAddress >> 8);
            this.randomLow = (byte)searchAddress;            
        }

        /// <summary>
        /// Abfrage ob der Ballast analysiert werden muss 
        /// </summary>
        /// <returns>bool: true wenn Ballast analysiert werden muss</returns>
        public bool MustByAnalysed()
        {
            // A device needs analysis when several devices share its short address or when its
            // random address is still the all-0xFF default, that is, no value was read for it.
            if (this.multi)
            {
                return true;
            }

            if (this.randomHigh == 0xff && this.randomMid == 0xff && this.randomLow == 0xff)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prints the three bytes in decimal joined by dashes, for example 18-52-86 for 0x123456. A
        /// multi entry has no single random address and gives an empty string.
        /// </summary>
        public string RandomAddressString()
        {
            if (this.multi == true)
            {
                return "";
            }

            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append(this.randomHigh);
            stringBuilder.Append("-");
            stringBuilder.Append(this.randomMid);
            stringBuilder.Append("-");
            stringBuilder.Append(this.randomLow);

            return stringBuilder.ToString();

        }

        public void DebugOut()
        {
        }

        /// <summary>
        /// Uses the same format as RandomAddressString after the short address, with a multi marker
        /// in place of the random bytes. An invalid address shows as 255.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append("Adresse: ");
            stringBuilder.Append(this.shortAddress);

            if (this.multi == true)
            {
                stringBuilder.Append(", Multi!");
            }
            else
            {
                stringBuilder.Append(", ");
                stringBuilder.Append(this.randomHigh);
                stringBuilder.Append("-");
                stringBuilder.Append(this.randomMid);
                stringBuilder.Append("-");
                stringBuilder.Append(this.randomLow);
            }

            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Klasse für den Basisaddressalgorithmus
    /// </summary>
    public class Addressing_Base
    {        
        /// <summary>
        /// Container für die Geräte, die während des Addressierens/Analysierens gefunden werden
        /// </summary>
        public List<AddressingDeviceTitel> container;

        /// <summary>
        /// DaliPort
        /// </summary>
        public DaliPort daliPort;

        /// <summary>
        /// DaliUnit
        /// </summary>
        protected DaliUnit_Base daliUnit;

        /// <summary>
        /// Device class used by GetNextFreeShortAddress to look up addresses already held in the
        /// extended unit's container. Set by Init.
        /// </summary>
        protected TypeDeviceTitelClass deviceTitelClass;        

        #region Initialise/Start/Finish

        /// <summary>
        /// Zustand des Addressierungalgorithmus
        /// </summary>
        public TypeAddressingState state;

        /// <summary>
        /// Methode zur Initialisierung des Addressierungsalgorithmus für den jeweiligen DaliPort
        /// </summary>
        /// <param name="daliPort">DaliPort: DaliPort, der addressiert werden soll</param>
        public void Init(DaliPort daliPort, TypeDeviceTitelClass parDeviceTitelClass)
        {
            this.deviceTitelClass = parDeviceTitelClass;

            // A null port leaves the earlier port and unit in place. The unit is taken from the
            // port's DaliPortContainer element when that element exists.
            if (daliPort != null)
            {
                this.daliPort = daliPort;
                DaliPortContainer daliPortContainer = daliPort.UserGetElementByXmlName("DaliPortContainer") as DaliPortContainer;

                if (daliPortContainer != null)
                {
                    this.daliUnit = daliPortContainer.daliUnit;
                }
            }

            // The list is created only once, so entries survive a later Init and are emptied only
            // by Start and TryStartAgain.
            if(this.container == null)
            {
                this.container = new List<AddressingDeviceTitel>();
            }
        }

        /// <summary>
        /// Current short address. It is the address being queried during the scan (0 to 64) or the
        /// one being analysed, and it is 0xFF once no address is left to analyse.
        /// </summary>
        private byte scanAddress;
        /// <summary>
        /// Short address whose short-address query met colliding replies. When Initialise reaches
        /// that address again, the devices are randomised before the search and this is reset to
        /// -1.
        /// </summary>
        private int scanAddressMultiRandom = -1;

        /// <summary>
        /// Container size at the previous retry, used to tell whether a restart found more devices.
        /// </summary>
        private int lastEvgCount;
        /// <summary>
        /// Counts retries in a row that found no more devices than the retry before. A value above
        /// zero also makes QueryShortAddress treat an already known address as shared.
        /// </summary>
        private byte repeatCount;
        /// <summary>
        /// Retries allowed in a row without progress before the run ends with ErrorBrokenBallast.
        /// </summary>
        private const byte conMaxRepeatCount = 3;

        /// <summary>
        /// Flag, ob Terminate-Sequenz noch an den Bus angeschickt werden muss 
        /// </summary>
        private bool flagInitialise = false;

        /// <summary>
        /// AddressingResultsEventHandler - Funktionsprototype 
        /// </summary>
        private AddressingResultsEventHandler resultEventHandler;

        /// <summary>
        /// Flag, ob das Suchen nach Geräten mit der aktuellen Suchin den Bus eingefügt werden soll
        /// </summary>
        protected bool synchroniseContainer;

        /// <summary>
        /// Konfiguration, die vom Addressieren zum Basisalgoritmus gesetzt wird
        /// </summary>
        protected TypeAddressingProtocol protocol;
        /// <summary>
        /// Konfiguratin vom Addressieren zum Basisalgorithmus
        /// </summary>
        protected bool noRandomise;
        /// <summary>
        /// Konfiguratin vom Addressieren zum Basisalgorithmus
        /// </summary>
        protected bool noAddressChange;
        /// <summary>
        /// Konfiguratin vom Addressieren zum Basisalgorithmus
        /// </summary>
        protected bool useQuiescentMode;

        /// <summary>
        /// Erste verwendete Adresse für das Suchen nach Addressen (0 oder 64)
        /// </summary>
        protected byte firstAddress;
        /// <summary>
        /// Read from the unit's options at Start. When set, short addresses written to the log are
        /// shown one higher, so address 0 appears as 1.
        /// </summary>
        private bool optionStartWithOne = false;

        /// <summary>
        /// Erste verwendete Adresse für das Suchen nach Addressen (0 oder 64)
        /// </summary>
        public byte FirstAddress
        {
            get
            {
                return this.firstAddress;
            }

            set
            {
                // Values of 64 and above are ignored and the old first address stays.
                // GetNextFreeShortAddress begins its search at this address.
                if (value < 64)
                {
                    this.firstAddress = value;
                }
            }
        }

        /// <summary>
        /// Starten des Addressieren-/Analyisieren Algorithmus
        /// </summary>
        /// <returns>bool: true, falls erfolgreich gestartet werden konnte</returns>
        public bool Start(AddressingResultsEventHandler resultEventHandler)
        {
            // Defaults are no synchronisation and no protocol bits, so nothing is logged, with
            // randomising and address changes allowed.
            return Start(resultEventHandler, false, 0, false, false);
        }

        /// <summary>
        /// Starten des Addressieren-/Analyisieren Algorithmus
        /// </summary>
        /// <returns>bool: true, falls erfolgreich gestartet werden konnte</returns>
        public bool Start(AddressingResultsEventHandler resultEventHandler, bool synchroniseContainer)
        {
            return Start(resultEventHandler, synchroniseContainer, 0, false, false);
        }

        /// <summary>
        /// Starten des Addressieren-/Analyisieren Algorithmus
        /// </summary>
        /// <returns>bool: true, falls erfolgreich gestartet werden konnte</returns>
        public bool Start(AddressingResultsEventHandler resultEventHandler, bool synchroniseContainer, TypeAddressingProtocol protocol, bool noRandomise, bool noAddressChange)
        {
            // Only one run at a time: a running algorithm rejects the start and keeps its current
            // settings.
            if(this.state != TypeAddressingState.Nothing)
            {
                return false;
            }

            this.resultEventHandler = resultEventHandler;
            this.synchroniseContainer = synchroniseContainer;
            this.protocol = protocol;

            this.noRandomise = noRandomise;
            this.noAddressChange = noAddressChange;

            // Zähler löschen
            this.state_UsedAddressCount = 0;
            this.state_MultiAddressCount = 0;
            this.state_UnAddressedDeviceCount = 0;

            // Finish builds the result counters with +=, so they must start at zero here.
            this.result_DeviceCount = 0;
            this.result_UsedAddressCount = 0;
            this.result_MultiAddressCount = 0;
            this.result_UnAddressedDeviceCount = 0;           

            this.result_UnknowDeviceCount = false;
            this.result_error = TypeAddressingResult.Nothing;

            // daliPort must have been set by Init, because it is used here without a check.
            DaliPortContainer daliPortContainer = this.daliPort.UserGetElementByXmlName("DaliPortContainer") as DaliPortContainer;
            if(daliPortContainer != null)
            {
                this.optionStartWithOne = daliPortContainer.daliUnit.optionData.GetOptionBool("startWithOne");
            }
            if (this.container != null)
            {
                // Each run rebuilds the device list from the bus.
                this.container.Clear();
            }            
            this.repeatCount = 0;
            
            // The state is set before the send because the reply to this sequence is dispatched on
            // state.
            this.state = TypeAddressingState.AnyExist;

            // Returns whether the first sequence could be sent. The state stays AnyExist either
            // way.
            return SendAnyExistSequence();            
        }

        /// <summary>
        /// Abbruchmethode
        /// </summary>
        public virtual void Abort(bool inAnyCase)
        {
            // With inAnyCase the run stops with neither a terminate sequence nor totals. Otherwise
            // Finish sends terminate if an initialise was sent, still without totals.
            if (inAnyCase)
            {
                this.state = TypeAddressingState.Nothing;
            }
            else
            {
                Finish(false);
            }
        }

        #endregion

        #region SearchFunctions

        private System.Globalization.CultureInfo english = new System.Globalization.CultureInfo("en-us");

        /// <summary>
        /// Every search starts from the full range: Reset sets the candidate to 0xFFFFFF and bitPos
        /// to 24 before the first compare step is sent.
        /// </summary>
        private bool StartSearch()
        {
            Reset();
            return SendSearchStepSequence();
        }
        #endregion

        /// <summary>
        /// Hilfsmethode, um ein Ballast aus dem Container anhand seiner Kurzadresse zu finden
        /// </summary>
        /// <param name="shortAddress">byte: Kusradresse des Ballasts</param>
        /// <returns>Device: gefundener Ballast</returns>
        public AddressingDeviceTitel GetDeviceTitelByShortAddress(byte shortAddress)
        {
            if (this.container == null)
            {
                return null;
            }

            // Addresses of 64 and above, including the 255 of invalid entries, are never looked
            // up, so callers get null for them.
            if (shortAddress >= 64)
            {
                return null;
            }

            // Linear search that returns the first entry with the given address.
            foreach(AddressingDeviceTitel testDevice in this.container)
            {
                if (testDevice.shortAddress == shortAddress)
                {
                    return testDevice;
                }
            }

            return null;
        }

        /// <summary>
        /// Hilfsmethode: liefert die nächste Kurzaddresse
        /// </summary>
        /// <returns>byte: Kurzaddresse des Ballasts</returns>
        public byte GetNextAnalyseAddress()
        {
            // Scans forward from the address after scanAddress, or from 0 when scanAddress is 64
            // or more, for the next entry that MustByAnalysed, and stores the result in
            // scanAddress. Example: with entries at 3 (multi) and 7 (no random address) and
            // scanAddress 0xFF, successive calls return 3, then 7, then 0xFF.
            byte startAddress = 0x00;

            // Each new address is allowed one re-randomise when a device turns up at 0xFFFFFF in
            // the search.
            this.flagSendRandom = false;

            if (this.scanAddress < 64)
            {
                startAddress = (byte)(this.scanAddress + 0x01);
            }

            for (byte testAddress = startAddress; testAddress < 64; testAddress++)
            {
                AddressingDeviceTitel testDevice = GetDeviceTitelByShortAddress(testAddress);

                if (testDevice != null)
                {
                    if (testDevice.MustByAnalysed() == true)
                    {
                        this.scanAddress = testAddress;
                        return this.scanAddress;
                    }
                }
            }

            // 0xFF marks that nothing is left to analyse. Initialise then moves on to the search
            // over all remaining devices.
            this.scanAddress = 0xff;
            return this.scanAddress;
        }

        /// <summary>
        /// Liefert die erste freie Kurzaddresse
        /// </summary>
        public byte GetNextFreeShortAddress()
        {
            // If an extended unit already holds devices of this class, the first pass also skips
            // addresses that the unit's container holds on this port. Example: with firstAddress
            // 0, this run holding 0 and 1 and the unit holding 2, the result is 3.
            if ((this.daliUnit is DaliUnit_BaseExtended) && (this.daliPort != null))
            {
                DaliUnit_BaseExtended daliUnitExtended = (DaliUnit_BaseExtended)this.daliUnit;
                if (daliUnitExtended.deviceTitelContainer != null)
                {
                    if (daliUnitExtended.deviceTitelContainer.GetCountOfType(deviceTitelClass) > 0)
                    {
                        for (byte address = this.firstAddress; address < 64; address++)
                        {
                            if (daliUnitExtended.deviceTitelContainer.GetDevice(deviceTitelClass, this.daliPort.port, address, 0) == null)
                            {
                                if ((this.GetDeviceTitelByShortAddress(address) == null) && (this.AddressExistInSynchronisation(address) == false))
                                {
                                    return address;
                                }
                            }
                        }
                    }
                }                
            }
            
            // Second pass, reached without an extended unit or when the first pass finds nothing.
            // It checks only this run's container and synchronisation.
            for (byte address = this.firstAddress; address < 64; address++)
            {
                if ((this.GetDeviceTitelByShortAddress(address) == null) && (this.AddressExistInSynchronisation(address) == false))
                {
                    return address;
                }
            }

            // 255 means every address from firstAddress to 63 is taken.
            return 255;
        }
        
        /// <summary>
        /// Zählerstände für die Anzahl der gefundenen Kurzadressen mit/ohne multi-addressing
        /// </summary>
        public int state_UsedAddressCount;

        /// <summary>
        /// Zählerstände für die Anzahl der gefundenen Kurzadressen mit/ohne multi-addressing
        /// </summary>
        public int state_MultiAddressCount;

        /// <summary>
        /// Zählerstände für die Anzahl der gefundenen Kurzadressen mit/ohne multi-addressing
        /// </summary>
        public int state_UnAddressedDeviceCount;
        
        /// <summary>
        /// Zählerstände am Ende des Addressiervorgangs
        /// </summary>
        public int result_DeviceCount;

        /// <summary>
        /// Zählerstände am Ende des Addressiervorgangs
        /// </summary>
        public int result_UsedAddressCount;

        /// <summary>
        /// Zählerstände am Ende des Addressiervorgangs
        /// </summary>
        public int result_MultiAddressCount;

        /// <summary>
        /// Zählerstände am Ende des Addressiervorgangs
        /// </summary>
        public int result_UnAddressedDeviceCount;

        /// <summary>
        /// Zählerstände am Ende des Addressiervorgangs
        /// </summary>
        public bool result_UnknowDeviceCount;

        /// <summary>
        /// Set only when the retries are used up, to the cause of that last failure. It stays
        /// Nothing otherwise.
        /// </summary>
        public TypeAddressingResult result_error;

        /// <summary>
        /// scanAddress at the moment the retries ran out.
        /// </summary>
        public byte result_errorAddress;

        /// <summary>
        /// Restarts the whole run from AnyExist and returns true. Once conMaxRepeatCount retries in
        /// a row have brought no new devices, it instead reports ErrorBrokenBallast, calls
        /// Finish(true) and returns false.
        /// </summary>
        public bool TryStartAgain(TypeAddressingResult typeResult)
        {
            if (this.repeatCount < conMaxRepeatCount)
            {
                // A retry counts against the limit only if the container did not grow since the
                // previous retry. Example: lastEvgCount 0 with 5 entries resets the count to 0,
                // and a following retry that again has 5 entries raises it to 1.
                if (this.lastEvgCount >= this.container.Count)
                {
                    this.repeatCount++;
                }
                else
                {
                    this.repeatCount = 0;
                }
                this.lastEvgCount = this.container.Count;

                // Two events are sent: first the cause, then ErrorTryAgain with the current retry
                // count in the last argument.
                if (this.resultEventHandler != null)
                {
                    this.resultEventHandler(this.daliPort.port, typeResult, false, this.scanAddress, 0);
                }
                if (this.resultEventHandler != null)
                {
                    this.resultEventHandler(this.daliPort.port, TypeAddressingResult.ErrorTryAgain, false, this.scanAddress, this.repeatCount);
                }

                if ((this.protocol & TypeAddressingProtocol.BitError) != 0)
                {
                    byte address = (byte)(this.scanAddress - 1);
                    if(this.optionStartWithOne)
                    {
                        address += 1;
                    }
                    string strResult = "Port " + DaliHelper.PortToString(this.daliPort.port) + " try again";
                    ProtocolAdd_Info_File(strResult);
                }

                // The list is emptied because the restarted scan adds every found address again.
                if (this.container != null)
                {
                    this.container.Clear();
                }
                
                this.state = TypeAddressingState.AnyExist;

                this.SendAnyExistSequence();

                return true;
            }            

            this.result_error = typeResult;
            this.result_errorAddress = this.scanAddress;

            if (this.resultEventHandler != null)
            {
                // Final event, marked by the true flag, with the address that failed.
                this.resultEventHandler(this.daliPort.port, TypeAddressingResult.ErrorBrokenBallast, true, this.scanAddress, 0);
            }

            if ((this.protocol & TypeAddressingProtocol.BitError) != 0)
            {
                byte address = (byte)(this.scanAddress - 1);
                if (this.optionStartWithOne)
                {
                    address += 1;
                }
                string strResult = "Port " + DaliHelper.PortToString(this.daliPort.port) + " device not unsable on address " + this.scanAddress.ToString();
                ProtocolAdd_Info_File(strResult);
            }

            // The run ends here with totals.
            this.Finish(true);

            return false;
        }

        #region SetShortAddress

        /// <summary>
        /// Picks the next free short address for the device just located by the search and sends
        /// it. readShortAddress is the address the device reported, or 0xFF if it had none.
        /// </summary>
        private bool SetNewShortAddress(byte readShortAddress)
        {
            byte newShortAddress = 0;
            newShortAddress = this.GetNextFreeShortAddress();

            // Set before the send so the reply is handled as SetShortAddress. When false is
            // returned, the caller sends withdraw and sets Withdraw itself.
            this.state = TypeAddressingState.SetShortAddress;

            // With no free address left, a device that had an address is told to clear it by
            // sending 255. A device without an address is left as it is, and false is returned.
            if (newShortAddress == 255)
            {
                if (readShortAddress < 64)
                {
                    if (this.resultEventHandler != null)
                    {
                        this.resultEventHandler(this.daliPort.port, TypeAddressingResult.ErrorMoreThan64BallastClearShortAddress, false, readShortAddress, this.searchAddress);
                    }

                    // Set-Short-address-Sequence :: parNewShortAddress = 255
                    return this.SendSetShortAddressSequence(255);
                }
                else
                {
                    if (this.resultEventHandler != null)
                    {
                        this.resultEventHandler(this.daliPort.port, TypeAddressingResult.ErrorMoreThan64Ballast, false, 255, this.searchAddress);
                    }

                    return false;
                }
            }
            else
            {
                // The new entry takes its random address from the search address that located the
                // device, so it does not need analysis.
                AddressingDeviceTitel newDevice = new AddressingDeviceTitel(newShortAddress, this.searchAddress);

                this.container.Add(newDevice);
                this.UpdateDevice(newDevice);
                
                if (this.resultEventHandler != null)
                {
                    this.resultEventHandler(this.daliPort.port, TypeAddressingResult.SetAddress, false, newShortAddress, this.searchAddress);
                }

                if ((this.protocol & TypeAddressingProtocol.BitInfo) != 0)
                {
                    byte address = newShortAddress;
                    if (this.optionStartWithOne)
                    {
                        address += 1;
                    }
                    string strResult = "Address " + address + " set to device with random addresse " + this.SearchRandomAddressString();
                    this.ProtocolAdd_Info_File(strResult);
                }

                // Adresse an Ballast senden
                return this.SendSetShortAddressSequence(newShortAddress);
            }            
        }
        #endregion

        /// <summary>
        /// Beenden des Addressiervorgangs
        /// </summary>
        public void Finish(bool flagResultOut)
        {            
            // Acts only once per run; later calls see Nothing and do nothing.
            if (this.state != TypeAddressingState.Nothing)
            {
                this.state = TypeAddressingState.Nothing;

                // Terminate is sent only if an initialise sequence was sent during this run.
                if (this.flagInitialise)
                {
                    this.SendTerminateSequence();

                    this.flagInitialise = false;
                }

                if (flagResultOut)
                {
                    // A multi entry adds the number of devices its search found, and every other
                    // entry adds one. Example: three entries, one of them multi with deviceCount
                    // 2, plus one unaddressed device give 5 devices, 3 short addresses and 1 multi
                    // address.
                    foreach (AddressingDeviceTitel device in this.container)
                    {
                        if (device.multi == true)
                        {
                            this.result_MultiAddressCount++;
                            this.result_DeviceCount += device.deviceCount;
                        }
                        else
                        {
                            this.result_DeviceCount++;
                        }
                    }
                    this.result_DeviceCount += this.result_UnAddressedDeviceCount;
                    this.result_UsedAddressCount = this.container.Count;

                    string ausgabeString;

                    ausgabeString = string.Empty;

                    if (this.daliPort != null)
                    {
                        ausgabeString = "Port " + DaliHelper.PortToString(this.daliPort.port);
                    }

                    // The summary is written only when the OnlyResult bit is set in protocol.
                    if ((this.protocol & TypeAddressingProtocol.OnlyResult) != 0)
                    {
                        ProtocolAdd_Info_File(ausgabeString + " Inital state - Number of short addresses: " + this.state_UsedAddressCount.ToString());
                        ProtocolAdd_Info_File(ausgabeString + " Inital state - Number of multi addressing: " + this.state_MultiAddressCount.ToString());
                        ProtocolAdd_Info_File(ausgabeString + " Inital state - Number of unaddressed devices: " + this.state_UnAddressedDeviceCount.ToString());
                        if (this.result_UnknowDeviceCount)
                        {
                            ProtocolAdd_Info_File(ausgabeString + " Result - Number of device (minimal): " + this.result_DeviceCount.ToString() + " or more");
                        }
                        else
                        {
                            ProtocolAdd_Info_File(ausgabeString + " Result - Number of device: " + this.result_DeviceCount.ToString());
                        }
                        ProtocolAdd_Info_File(ausgabeString + " Result - Number of short addresses: " + this.result_UsedAddressCount.ToString());
                        ProtocolAdd_Info_File(ausgabeString + " Result - Number of multi addressing: " + this.result_MultiAddressCount.ToString());
                        if (this.result_UnknowDeviceCount)
                        {
                            ProtocolAdd_Info_File(ausgabeString + " Result - of unaddressed devices: " + this.result_UnAddressedDeviceCount.ToString() + " or more");
                        }
                        else
                        {
                            ProtocolAdd_Info_File(ausgabeString + " Result - Number of unaddressed devices: " + this.result_UnAddressedDeviceCount.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Methode, die von der DaliCommunication auf die DALI-Sequenzen gesendet wird
        /// </summary>
        /// <param name="port">byte: DaliPort</param>
        /// <param name="result">DaliCommunication.TypeSequenceResult: Ergebnis der Sequenz</param>
        /// <param name="sequence">DaliCommunication.DaliSequence: ausgeweitetes Ergebnis (Antworten)</param>
        public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            // Replies are handled by state. The order is AnyExist, QueryRandomAddress, optional
            // Synchronisation, then Initialise followed by Random, RandomAndQueryRandomAddress or
            // Search. From Search the flow goes through QueryShortAddress, SetShortAddress and
            // Withdraw back to Search until Terminate.
            AddressingDeviceTitel testDevice;

            if (result == TypeSequenceResult.Ok)
            {
                switch (this.state)
                {
                    case TypeAddressingState.AnyExist:
                        // No reply to the first query means no device on the bus. The stored
                        // devices are cleared and the run ends without totals.
                        if (sequence.GetReplyType(0) == TypeReply.Timeout)
                        {
                            ClearDevice(0xffff);

                            if ((this.protocol & TypeAddressingProtocol.BitInfo) != 0)
                            {
                                string strResult = "Port " + DaliHelper.PortToString(port) + " no device existing.";
                                this.ProtocolAdd_Info_File(strResult);
                            }

                            this.Finish(false);
                            if(this.resultEventHandler != null)
                            {
                                // The Finish event uses 255 as its address, meaning no particular
                                // device.
                                this.resultEventHandler(this.daliPort.port, TypeAddressingResult.Finish, true, 255, 0);
                            }
                        }
                        else
                        {
                            // The scan starts at short address 0 and first asks only for the high
                            // random byte.
                            this.state = TypeAddressingState.QueryRandomAddress;

                            this.scanAddress = 0;
                            this.SendQueryRandomAddressSequence(this.scanAddress, false);
                        }
                        break;

                    case TypeAddressingState.QueryRandomAddress:
                        // startIndex points at the reply for the current address and becomes 2
                        // when the sequence also carries the mid and low bytes of the previous
                        // address. flagWeiter records that the current address answered with a
                        // value, so the next sequence must fetch its other two bytes.
                        byte startIndex = 0;
                        bool flagWeiter = false;

                        // More than one reply means replies 0 and 1 are the mid and low bytes of
                        // scanAddress - 1, whose high byte came in the previous step.
                        if (sequence.Count > 1)
                        {
                            testDevice = this.GetDeviceTitelByShortAddress((byte)(this.scanAddress - 1));

                            if (testDevice != null)
                            {
                                if (sequence.GetReplyType(0) == TypeReply.Value)
                                {
                                    testDevice.randomMid = sequence.GetReplyValue(0);

                                    if (sequence.GetReplyType(1) == TypeReply.Value)
                                    {
                                        testDevice.randomLow = sequence.GetReplyValue(1);

                                        if (testDevice.MustByAnalysed() == false)
                                        {
                                            if (this.resultEventHandler != null)
                                            {
                                                this.resultEventHandler(this.daliPort.port, TypeAddressingResult.FoundAddress, false, (byte)(this.scanAddress - 1), testDevice.RandomAddress);
                                            }

                                            if ((this.protocol & TypeAddressingProtocol.BitInfo) != 0)
                                            {
                                                byte address = (byte)(this.scanAddress - 1);
                                                if (this.optionStartWithOne)
                                                {
                                                    address += 1;
                                                }
                                                string strResult = String.Format("Port " + DaliHelper.PortToString(port) + " on short address {0} device with random adresse {1}", address, testDevice.RandomAddressString());
                                                this.ProtocolAdd_Info_File(strResult);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        testDevice.multi = true;
                                    }
                                }
                                else
                                {
                                    // A reply that is not a value, such as an invalid frame from
                                    // colliding answers, marks the address as shared.
                                    testDevice.multi = true;
                                }

                                if (testDevice.multi == true)
                                {
                                    if (this.resultEventHandler != null)
                                    {
                                        this.resultEventHandler(this.daliPort.port, TypeAddressingResult.SeeMulti, false, (byte)(this.scanAddress - 1), this.searchAddress);
                                    }

                                    if ((this.protocol & TypeAddressingProtocol.BitWarning) != 0)
                                    {
                                        string strResult = String.Format("Port " + DaliHelper.PortToString(port) + " multi addressing on short address {0}", (byte)(this.scanAddress - 1));
                                        this.ProtocolAdd_Info_File(strResult);
                                    }
                                }

                                // The changed entry is passed on through UpdateDevice.
                                this.UpdateDevice(testDevice);
                            }
                            startIndex = 2;
                        }

                        // At 64 the sequence held only the bytes of address 63, so no new entry is
                        // made.
                        if (this.scanAddress < 64)
                        {
                            // Any reply creates an entry. A timeout means the address is unused,
                            // and its stored device is cleared.
                            if (sequence.GetReplyType(startIndex) != TypeReply.Timeout)
                            {
                                testDevice = new AddressingDeviceTitel(this.scanAddress);

                                if (sequence.GetReplyType(startIndex) == TypeReply.Value)
                                {
                                    testDevice.randomHigh = sequence.GetReplyValue(startIndex);

                                    flagWeiter = true;
                                }
                                else
                                {
                                    // A non-value reply means several devices share this address,
                                    // so no further bytes are asked for it.
                                    testDevice.multi = true;
                                }

                                this.container.Add(testDevice);
                                if (this.resultEventHandler != null)
                                {
                                    this.resultEventHandler(this.daliPort.port, TypeAddressingResult.See, false, this.scanAddress, 0);
                                }

                                if (testDevice.multi == true)
                                {
                                    if (this.resultEventHandler != null)
                                    {
                                        this.resultEventHandler(this.daliPort.port, TypeAddressingResult.SeeMulti, false, this.scanAddress, this.searchAddress);
                                    }

                                    if ((this.protocol & TypeAddressingProtocol.BitWarning) != 0)
                                    {
                                        string strResult = String.Format("Port " + DaliHelper.PortToString(port) + " more than one device on address {0}", this.scanAddress);
                                        this.ProtocolAdd_Info_File(strResult);
                                    }
                                }

                                this.UpdateDevice(testDevice);
                            }
                            else
                            {
                                this.ClearDevice(this.scanAddress);
                            }
                        }
                                                                        
                        // Suche weiter nach freien Geräten (Kurzadressen kommen nicht vor)
                        if ((this.scanAddress < 63) || (flagWeiter))
                        {
                            // Scanning continues up to 63, and one step past that only when the
                            // last address answered, so its mid and low bytes are still fetched.
                            // Example: if address 63 answered, scanAddress becomes 64 and the next
                            // reply holds its two remaining bytes.
                            this.scanAddress++;
                            SendQueryRandomAddressSequence(this.scanAddress, flagWeiter);
                        }
                        else
                        {
                            // While synchronisation reports work, the state waits for its replies.
                            // Otherwise the initial counters are taken and the first address
                            // needing analysis is initialised.
                            if (this.AddressSynchronisation())
                            {
                                this.state = TypeAddressingState.Synchronisation;
                            }
                            else
                            {
                                // Zählerstände hochsetzen
                                foreach (AddressingDeviceTitel device in this.container)
                                {
                                    if (device.multi == true)
                                    {
                                        this.state_MultiAddressCount++;
                                    }
                                }
                                // The multi count is only added to, which relies on Start having
                                // zeroed it.
                                this.state_UsedAddressCount = this.container.Count;

                                // 0xFF makes GetNextAnalyseAddress start from address 0.
                                this.scanAddress = 0xff;
                                this.GetNextAnalyseAddress();

                                this.state = TypeAddressingState.Initialise;
                                this.SendInitialiseSequence(this.scanAddress);

                                // Remembered so that Finish sends terminate.
                                this.flagInitialise = true;
                            }
                        }                        
                        break;

                    case TypeAddressingState.Synchronisation:
                        if (this.AddressSynchronisation())
                        {
                            this.state = TypeAddressingState.Synchronisation;
                        }
                        else
                        {
                            // Zählerstände hochsetzen
                            foreach (AddressingDeviceTitel device in this.container)
                            {
                                if (device.multi == true)
                                {
                                    this.state_MultiAddressCount++;
                                }
                            }
                            this.state_UsedAddressCount = this.container.Count;

                            this.scanAddress = 0xff;
                            this.GetNextAnalyseAddress();

                            this.state = TypeAddressingState.Initialise;
                            this.SendInitialiseSequence(this.scanAddress);

                            this.flagInitialise = true;
                        }
                        break;

                    case TypeAddressingState.Initialise:
                        {
                            // A valid scanAddress means one short address is being analysed. 0xFF
                            // means all addresses are done and every remaining device is searched.
                            if (this.scanAddress < 64)
                            {
                                AddressingDeviceTitel device = this.GetDeviceTitelByShortAddress(this.scanAddress);

                                if (device == null)
                                {
                                    // With no entry for the address, no sequence is sent from
                                    // here.
                                    return;
                                }
                                else
                                {
                                    if (device.multi)
                                    {
                                        // After a short-address collision at this address, the
                                        // devices get new random addresses first. Otherwise the
                                        // search looks directly for the devices sharing the
                                        // address.
                                        if (this.scanAddressMultiRandom == this.scanAddress)
                                        {
                                            this.scanAddressMultiRandom = -1;

                                            this.state = TypeAddressingState.Random;
                                            SendRandomSequence();
                                        }
                                        else
                                        {
                                            this.state = TypeAddressingState.Search;

                                            this.StartSearch();
                                        }
                                    }
                                    else
                                    {
                                        // A single device without a known random address is
                                        // randomised, and its new random address is read back.
                                        this.state = TypeAddressingState.RandomAndQueryRandomAddress;

                                        this.SendRandomAndQueryRandomAddressSequence(this.scanAddress);
                                    }
                                }
                            }
                            else
                            {
                                // noRandomise keeps the devices' existing random addresses for the
                                // final search.
                                if (!this.noRandomise)
                                {
                                    this.state = TypeAddressingState.Random;

                                    this.SendRandomSequence();
                                }
                                else
                                {
                                    this.state = TypeAddressingState.Search;

                                    this.StartSearch();
                                }
                            }
                        }
                        break;

                    case TypeAddressingState.Random:
                        // Randomising is done, and the search starts from the full range.
                        this.state = TypeAddressingState.Search;

                        this.StartSearch();
                        break;

                    case TypeAddressingState.RandomAndQueryRandomAddress:
                        byte index = 0;

                        // Replies 2 to 4 are the high, mid and low bytes. If any of them is not a
                        // clean value, the device is located by search instead.
                        for (; index < 3; index++)
                        {
                            if (sequence.GetReplyType((byte)(index + 2)) != TypeReply.Value)
                            {
                                this.state = TypeAddressingState.Search;

                                this.StartSearch();
                                return;
                            }
                        }

                        testDevice = this.GetDeviceTitelByShortAddress(this.scanAddress);
                        
                        if (testDevice != null)
                        {
                            testDevice.randomHigh = sequence.GetReplyValue(2);
                            testDevice.randomMid = sequence.GetReplyValue(3);
                            testDevice.randomLow = sequence.GetReplyValue(4);
                            
                            if (this.resultEventHandler != null)
                            {
                                this.resultEventHandler(this.daliPort.port, TypeAddressingResult.FoundAddress, false, this.scanAddress, testDevice.RandomAddress);
                            }


                            this.UpdateDevice(testDevice);
                        }

                        // Moves on to the next address that needs analysis.
                        this.GetNextAnalyseAddress();

                        this.state = TypeAddressingState.Initialise;
                        this.SendInitialiseSequence(this.scanAddress);

                        this.flagInitialise = true;
                        break;

                    case TypeAddressingState.Search:
                        if (DeviceFound())
                        {
                            // A device found at 0xFFFFFF cannot be told apart by the search. One
                            // re-randomise is tried, and if a device turns up there again the run
                            // is retried.
                            if (this.searchAddress == 0xffffff)
                            {
                                if (!flagSendRandom)
                                {
                                    this.flagSendRandom = true;
                                    this.state = TypeAddressingState.Random;
                                    SendRandomSequence();
                                }
                                else
                                {
                                    TryStartAgain(TypeAddressingResult.ErrorMultiRandom);
                                }
                            }
                            else
                            {
                                // The device has been located, so it is asked for its short
                                // address.
                                this.SendQueryShortAddressSequence();

                                this.state = TypeAddressingState.QueryShortAddress;
                            }

                        }
                        else
                        {
                            bool bResult = false;
                            // The last reply decides the compare step. A value, or an invalid
                            // frame from colliding answers, counts as at least one device at or
                            // below the search address; a timeout counts as none.
                            if ((sequence.GetReplyType((byte)(sequence.Count - 1)) == TypeReply.Invalid) || (sequence.GetReplyType((byte)(sequence.Count - 1)) == TypeReply.Value))
                            {
                                bResult = true;
                            }
                            // SetCompareResult returns false only when nothing answered at the
                            // full range, so no device is left to find.
                            if (this.SetCompareResult(bResult))
                            {
                                this.SendSearchStepSequence();
                            }
                            else
                            {
                                // In the final search this ends addressing. In an analysis search
                                // it ends the work on scanAddress.
                                if (this.scanAddress == 0xff)
                                {
                                    this.state = TypeAddressingState.Terminate;
                                    this.SendTerminateSequence();

                                    this.flagInitialise = false;
                                }
                                else
                                {
                                    testDevice = this.GetDeviceTitelByShortAddress(this.scanAddress);

                                    // Finding only one device for a multi address means the
                                    // address is not shared after all.
                                    if (testDevice.deviceCount == 1)
                                    {
                                        testDevice.multi = false;
                                    }

                                    this.UpdateDevice(testDevice);
                                    this.GetNextAnalyseAddress();

                                    this.state = TypeAddressingState.Initialise;
                                    this.SendInitialiseSequence(this.scanAddress);

                                    this.flagInitialise = true;
                                }
                            }
                        }
                        break;

                    case TypeAddressingState.QueryShortAddress:
                        switch (sequence.GetReplyType(0))
                        {
                            case TypeReply.Invalid:
                                // Several devices answered, so the address is remembered and
                                // Initialise randomises them before searching again.
                                this.scanAddressMultiRandom = this.scanAddress;

                                TryStartAgain(TypeAddressingResult.ErrorMultiRandom);
                                break;

                            case TypeReply.Timeout:
                                TryStartAgain(TypeAddressingResult.ErrorMissingDevice);
                                break;

                            case TypeReply.Value:
                                // 0xFF means the device has no short address.
                                if (sequence.GetReplyValue(0) == 0xff)
                                {
                                    this.state_UnAddressedDeviceCount++;

                                    if (!this.noAddressChange)
                                    {
                                        // If an address could be sent, the run waits for its
                                        // reply. Otherwise it falls through and withdraws the
                                        // device as unaddressed.
                                        if (SetNewShortAddress(0xff))
                                        {
                                            break;
                                        }
                                    }

                                    // At 0xFFFFFF devices cannot be separated, so the count of
                                    // unaddressed devices is only a minimum.
                                    if (this.searchAddress == 0xffffff)
                                    {
                                        this.result_UnknowDeviceCount = true;
                                    }
                                    this.result_UnAddressedDeviceCount++;

                                    this.SendWithdrawSequence();

                                    this.state = TypeAddressingState.Withdraw;
                                }
                                else
                                {
                                    // The reply is turned into a short address and looked up among
                                    // the scan results.
                                    byte readShortAddress = this.AnalyseAnswerQueryShortAddress(sequence.GetReplyValue(0));

                                    testDevice = this.GetDeviceTitelByShortAddress(readShortAddress);

                                    // The scan did not see this address, so the run restarts.
                                    if (testDevice == null)
                                    {
                                        this.TryStartAgain(TypeAddressingResult.ErrorAppearanceDevice);
                                        return;
                                    }

                                    // A second device with an already found address, or any device
                                    // after a retry, marks the address as shared. Unless address
                                    // changes are off, that device then gets a new address.
                                    if (testDevice.deviceCount >= 1 || repeatCount > 0)
                                    {
                                        testDevice.multi = true;

                                        if (!this.noAddressChange)
                                        {
                                            if (SetNewShortAddress(readShortAddress))
                                            {
                                                break;
                                            }
                                        }

                                        // Counted only when the device keeps the shared address.
                                        testDevice.deviceCount++;

                                        this.SendWithdrawSequence();

                                        this.state = TypeAddressingState.Withdraw;
                                    }
                                    else
                                    {
                                        // This is the first device for the address, so its random
                                        // address is the current search address.
                                        testDevice.deviceCount = 1;
                                        testDevice.randomHigh = this.HighByte;
                                        testDevice.randomMid = this.MidByte;
                                        testDevice.randomLow = this.LowByte;

                                        if (this.resultEventHandler != null)
                                        {
                                            this.resultEventHandler(this.daliPort.port, TypeAddressingResult.FoundAddress, false, (byte)(sequence.GetReplyValue(0) >> 1), this.searchAddress);
                                        }

                                        this.SendWithdrawSequence();

                                        this.state = TypeAddressingState.Withdraw;
                                    }
                                }
                                break;

                        }
                        break;

                    case TypeAddressingState.SetShortAddress:
                        // After an address is set, the device is withdrawn so that later searches
                        // skip it.
                        this.SendWithdrawSequence();

                        this.state = TypeAddressingState.Withdraw;
                        break;

                    case TypeAddressingState.Withdraw:
                        // A withdrawn device no longer takes part, so the search restarts from the
                        // full range for the next device.
                        this.state = TypeAddressingState.Search;

                        this.StartSearch();
                        break;

                    case TypeAddressingState.Terminate:
                        // The stored device for 255 is cleared only when no unaddressed devices
                        // remained.
                        if(this.result_UnAddressedDeviceCount == 0)
                        {
                            this.ClearDevice(255);
                        }

                        // Totals are produced only here and when the retry limit is reached.
                        this.Finish(true);
                                                                        
                        if(this.resultEventHandler != null)
                        {
                            this.resultEventHandler(this.daliPort.port, TypeAddressingResult.Finish, true, 255, 0);
                        }
                        break;
                }
            }
            else
            {
                // Any failed sequence ends the run without a retry. The error is reported once,
                // with missing DALI voltage kept apart from other errors.
                if (this.resultEventHandler != null)
                {
                    if (result == TypeSequenceResult.ErrorNoDaliVoltage)
                    {
                        this.resultEventHandler(this.daliPort.port, TypeAddressingResult.ErrorNoDaliVoltage, true, 0xff, 0);
                    }
                    else
                    {
                        this.resultEventHandler(this.daliPort.port, TypeAddressingResult.ErrorDali, true, 0xff, 0);
                    }
                }

                this.Finish(false);
            }

        }

        #region Sequences

        /// <summary>
        /// Standardsequenz: Addressierung von allen noch nicht mit Adressen ausgestatteten Vorschaltgeräten mit einer zufälligen Kurzadresse
        /// Suche darf nicht im Addressbereich liegen
        /// </summary>
        /// <returns>bool: true, falls erfolgreich gestartet werden konnte</returns>
        protected virtual bool SendAnyExistSequence()
        {
            // abstract
            return false;
        }

        /// <summary>
        /// Standardsequenz:Ermittlung der Zufallsnummer
        /// </summary>
        /// <param name="address">byte: die von der DALI-Communication verlangte Kurzadresse</param>
        /// <param name="queryMore">bool: true, wenn schon ein Treffer in der Suche ermittelt wurde</param>
        /// <returns>bool: true, falls die Sequenz erfolgreich gestartet werden kann</returns>
        protected virtual bool SendQueryRandomAddressSequence(byte address, bool queryMore)
        {
            // abstract
            return false;
        }

        /// <summary>
        /// The state machine passes scanAddress here, which is 0xFF once no address is left to
        /// analyse.
        /// </summary>
        protected virtual bool SendInitialiseSequence(byte address)
        {
            // Abstract
            return false;
        }

        /// <summary>
        /// Standardsequenz: Zufallssequenz zum Erzeugen einer zufälligen Suchadresse 
        /// </summary>
        /// <returns>bool: true, falls die Sequenz erfolgreich gestartet werden kann</returns>
        public virtual bool SendRandomSequence()
        {
            // Abstract
            return false;
        }

        /// <summary>
        /// Its replies are read at indices 2 to 4 as the three random bytes.
        /// </summary>
        public virtual bool SendRandomAndQueryRandomAddressSequence(byte address)
        {
            // Abstract
            return false;
        }

        
        /// <summary>
        /// The GetNextSearchAddress methods report only the search bytes that differ from the last
        /// compared address.
        /// </summary>
        protected virtual bool SendSearchStepSequence()
        {
            // Abstract
            return false;
        }

        protected virtual bool SendQueryShortAddressSequence()
        {
            // Abstract
            return false;
        }

        protected virtual byte AnalyseAnswerQueryShortAddress(byte parReplayValue)
        {
            // Removes the low bit of the reply. For example, reply 0x0B gives short address 5.
            return (byte) (parReplayValue >> 1);
        }

        protected virtual bool SendSetShortAddressSequence(byte shortAddress)
        {
            // Abstract
            return false;
        }

        protected virtual bool SendWithdrawSequence()
        {
            // Abstract
            return false;
        }

        protected virtual bool SendTerminateSequence()
        {
            // Abstract
            return false;
        }
        
        #endregion

        /// <summary>
        /// Source name attached to log entries.
        /// </summary>
        protected virtual string GetSourceString()
        {
            return "Unknown";
        }

        /// <summary>
        /// Für Synchronisation
        /// </summary>
        protected virtual bool AddressSynchronisation()
        {
            // Abstract
            return false;
        }

        /// <summary>
        /// GetNextFreeShortAddress checks this so that addresses used by synchronisation are not
        /// given out.
        /// </summary>
        protected virtual bool AddressExistInSynchronisation(byte parShortAddress)
        {
            // Abstract
            return false;
        }

        protected virtual void UpdateDevice(AddressingDeviceTitel device)
        {
            // Abstract
        }

        /// <summary>
        /// Takes int so that 0xffff can be passed when no device exists at all. Other callers pass
        /// a scan address or 255.
        /// </summary>
        protected virtual void ClearDevice(int shortAddress)
        {
            // Abstract
        }
        
        #region Search

        /// <summary>
        /// Suchadresse
        /// </summary>
        private uint searchAddress = 0;

        /// <summary>
        /// Vorschlaganalysewert
        /// </summary>
        private uint newSearchAddress = 0xffffff;

        /// <summary>
        /// Bitposition in Analyserechnung
        /// </summary>
        private byte bitPos = 24;
       
        /// <summary>
        /// Lesen des oberen Byte der letzten Suchadresse
        /// </summary>
        public byte HighByte
        {
            get
            {
                // Bytes of the last compared search address. After DeviceFound they form the
                // random address of the located device.
                return (byte)((this.searchAddress & 0xff0000) >> 16);
            }
        }

        /// <summary>
        /// Lesen des mittleren Byte der letzten Suchadresse
        /// </summary>
        public byte MidByte
        {
            get
            {
                return (byte)((this.searchAddress & 0x00ff00) >> 8);
            }
        }

        /// <summary>
        /// LEsen des unteren Byte der letzten Suchadresse
        /// </summary>
        public byte LowByte
        {
            get
            {
                return (byte)(this.searchAddress & 0x0000FF);
            }
        }

        /// <summary>
        /// Rücksetze des Analyse- und Suchadressen
        /// </summary>
        public void Reset()
        {
            // 0xFFFFFF with bitPos 24 is the start of a search, so the first compare covers the
            // whole range.
            this.newSearchAddress = 0xFFFFFF;
            this.searchAddress = 0;
            this.bitPos = 24;
        }

        /// <summary>
        /// Liefert Wert des nächsten Searchaddress, wenn für das obere Byte verschieden
        /// </summary>
        /// <param name="value">out byte: nächste Searchaddress Byte</param>
        /// <returns>bool: true, wenn Werte für das obere Byte unterschiedlich</returns>
        public bool GetNextSearchAddressHigh(ref byte value)
        {
            // Returns the high byte of the next candidate only if it differs from the last
            // compared address, so unchanged bytes need not be sent. Example: last address
            // 0x7FFFFF and next 0xBFFFFF give 0xBF here and false for mid and low.
            if ((this.searchAddress & 0xFF0000) != (this.newSearchAddress & 0xFF0000))
            {
                value = (byte)((this.newSearchAddress & 0xFF0000) >> 16);
                return true;
            }

            return false;            
        }

        /// <summary>
        /// Liefert Wert des nächsten Searchaddress, wenn für das mittlere Byte verschieden
        /// </summary>
        /// <param name="value">out byte: nächste Searchaddress Byte</param>
        /// <returns>bool: true, wenn Werte für das mittlere Byte unterschiedlich</returns>
        public bool GetNextSearchAddressMid(ref byte value)
        {
            // Same rule for bits 8 to 15.
            if ((this.searchAddress & 0x00FF00) != (this.newSearchAddress & 0x00Ff00))
            {
                value = (byte)((this.newSearchAddress & 0x00FF00) >> 8);
                return true;
            }

            return false;            
        }

        /// <summary>
        /// Liefert Wert des nächsten Searchaddress, wenn für das untere Byte verschieden
        /// </summary>
        /// <param name="value">out byte: nächste Searchaddress Byte</param>
        /// <returns>bool: true, wenn Werte für das untere Byte unterschiedlich</returns>
        public bool GetNextSearchAddressLow(ref byte value)
        {
            // Same rule for bits 0 to 7.
            if ((this.searchAddress & 0x0000FF ) != (this.newSearchAddress & 0x0000FF))
            {
                value = (byte)(this.newSearchAddress & 0x0000FF);
                return true;
            }

            return false;            
        }

        /// <summary>
        /// Methode für den Vergleich der Suchadresse
        /// </summary>
        /// <param name="result">bool: Vergleichsresultat (true or false)</param>
        /// <returns>bool: true,falls Vergleichwerte neue Suchwerte ergeben haben</returns>
        public bool SetCompareResult(bool result)
        {
            // No device answered at the full range on the first step, so there is nothing left to
            // find.
            if (result == false && this.newSearchAddress == 0xFFFFFF && this.bitPos == 24)
            {
                return false;                
            }

            // Bitwise search: the candidate just compared becomes searchAddress. With no answer
            // the current bit is set again, because every device lies above it. The next lower bit
            // is then cleared to try the lower half. Example: after a first step with an answer
            // the candidate is 0x7FFFFF, and if nothing answers there the next candidate is
            // 0xBFFFFF.
            this.searchAddress = this.newSearchAddress;
            if (result == false)
            {
                this.newSearchAddress |= (1u << this.bitPos);
            }
            // At bitPos 0 nothing more is cleared. A last failed compare only sets bit 0, and the
            // following compare makes the two addresses equal.
            if (this.bitPos > 0)
            {
                this.bitPos--;
                this.newSearchAddress &= ~(1u << this.bitPos);
                
            }

            return true;
        }

        /// <summary>
        /// Prüft, ob ein Ballast gefunden wurde
        /// </summary>
        /// <returns>bool: true, falls Ballast gefunden wurde</returns>
        public bool DeviceFound()
        {
            // Found when every bit is decided and the last compare left the candidate unchanged.
            // The search address is then the lowest random address that answered.
            if ((this.bitPos == 0) & (this.searchAddress == this.newSearchAddress))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decimal bytes of the search address joined by dashes, as used in log lines.
        /// </summary>
        public string SearchRandomAddressString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append((byte)((this.searchAddress & 0xFF0000) >> 16));
            stringBuilder.Append("-");
            stringBuilder.Append((byte)((this.searchAddress & 0x00FF00) >> 8));
            stringBuilder.Append("-");
            stringBuilder.Append((byte)(this.searchAddress & 0x0000FF));
            
            return stringBuilder.ToString();
        }
        #endregion
        
        #region Protocol

        public void ProtocolAdd_Info_File(string parText)
		{
			// Writes an info entry to the file log, tagged with GetSourceString.
			ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, parText, this.GetSourceString());
		}                
        #endregion

        /// <summary>
        /// flag zur Steuerung der Randomisierung nach Adressen
        /// </summary>
        private bool flagSendRandom;

        protected ChangedDeviceInfoContainer changedDeviceInfoContainer;

        public void SetChangedDeviceInfoContainer(ChangedDeviceInfoContainer parChangedDeviceInfoContainer)
        {
            // Replaces any container set before.
            this.changedDeviceInfoContainer = parChangedDeviceInfoContainer;
        }
    }
}
