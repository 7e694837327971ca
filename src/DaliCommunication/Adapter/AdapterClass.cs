namespace DaliCommunication.Adapter
{
    #region Delegate

    /// <summary>
    /// @brief Delegate to the function with the Dali data source
    /// </summary>
    /// <param name="data">data</param>
    /// <param name="dlgAdpaterResult">function to send data back</param>
    /// <returns>true = function gets information</returns>
    public delegate bool AdapterDataEventHandler(byte[] data, AdapterResultEventHandler dlgAdpaterResult);

    /// <summary>
    /// @brief Delegate to the function with result from Dali data
    /// </summary>
    /// <param name="data">data</param>
    /// <param name="tag">transparent information</param>
    public delegate void AdapterResultEventHandler(byte[] data, object tag, bool timeOut);


    /// <summary>
    /// @brief function for result from terminal
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetTesterData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for result from terminal
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetOptionData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for set update data from the updater
    /// </summary>
    /// <param name="number"></param>
    public delegate void DlgSetUpdateData(byte[] data);

    /// <summary>
    /// @brief function for ping data
    /// </summary>
    /// <param name="number"></param>
    public delegate void DlgSetPingData(byte number);

    /// <summary>
    /// @brief function for result from clock
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetClockData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for result from disk
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetDiskData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for result from configuration
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetConfigurationData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for result from lancode
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetLanCodeData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for result from knx
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetKnxBaosData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for data from lan input test
    /// </summary>
    /// <param name="data">data</param>
    public delegate void DlgSetLanInputTestData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for data from file transfer
    /// </summary>
    /// <param name="data">data</param>
    public delegate void DlgSetFileTransferData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for data from Bralatix debug
    /// </summary>
    /// <param name="data">data</param>
    public delegate void DlgSetBralatixDebugData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for data from localization
    /// </summary>
    /// <param name="parData">data</param>
    public delegate void DlgSetLocalizationData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for data from device manager
    /// </summary>
    /// <param name="data">data</param>
    public delegate void DlgSetDeviceManagerData(byte[] data, object parTag);

    /// <summary>
    /// @brief function for data from device info
    /// </summary>
    /// <param name="data">data</param>
    public delegate void DlgSetDeviceInfoData(byte[] data, object parTag);

    #endregion // Delegate

    #region Enum

    /// <summary>
    /// @brief Enum to describe the requested device
    /// </summary>
    [System.Flags]
    public enum AdapterDevice
    {
        /// <summary>
        /// This is a Flags enum, and All is its own bit (1), not the union of the others.
        /// Professional | Magic | Simulator is 14, so All has to be tested with HasFlag(All) on its
        /// own.
        /// </summary>
        None = 0,                // no device
        All = 1,                 // Request an all devices are ok
        Professional = 2,        // A Dali Professional Device is a valid sender/answer
        Magic = 4,               // A Dali Magic Device is a valid sender/answer
        Simulator = 8,           // A simulator is a valid sender/answer
        DALI_All = Professional | Magic  // every DALI adapter type is a valid sender/answer
    }

    /// <summary>
    /// @brief Enum to describe the driver action on this data 
    /// </summary>
    public enum AdapterDiskAction
    {
        /// <summary>
        /// Nothing is 0, so an unset action does nothing.
        /// </summary>
        Nothing = 0,             // nothing to do with this data
        Write = 1,               // write data to flash memory
        Read = 2,                // read data to flash memory
    }

    /// <summary>
    /// @brief Enum to describe the direction of a message
    /// </summary>
    public enum CommunicationDirection
    {
        /// <summary>
        /// Nothing is 0, so an unset direction is neither send nor receive.
        /// </summary>
        Nothing = 0,             // no direction
        Send = 1,                // message is sent
        Receive = 2,             // message is received
    }

    /// <summary>
    /// @brief Enum for communication type this identifier is send in every massage
    /// </summary>
    public enum AdapterComType : byte
    {
        /// <summary>
        /// This enum is byte-backed and not contiguous: 13 and 17 to 23 have no member, and Ping
        /// and Unknown sit at 254 and 255, the top of the byte range. A received byte such as 13
        /// casts without error but matches no named value.
        /// </summary>
        DaliEvent = 0,           // Find event message
        Terminal = 1,            // For test of communication module 
        Clock = 2,               // set Time for leap activity
        Updater = 3,             // Scan and update different modules
        Disk = 4,                // Read data from flash disk
        DaliSequence = 5,        // Read Sequence result
        Option = 6,              // Read Device options  
        Tester = 7,              // Device tester
        Configuration = 8,       // Configuration device and software
        DaliEventCollection = 9, // Dali Event with more as one type in one message
        LanCode = 10,            // LanCode
        KnxBaos = 11,            // KnxBaog   
        LanInputTest = 12,       // Lan Input test
        /// <summary>
        /// 14 follows 12 directly; 13 has no member.
        /// </summary>
        FileTransfer = 14,       // File Transfer
        DaliEventCollection2 = 15, // Dali Event with more as one type in one message with a persistent IP Adress
        FastBootloader = 16,     // TFTP Bootloader 
        BralatixDebug = 24,           // Periodic requests for debug data from BRALATIX to tool
        Localization = 25,       // Query for localization files & their content
        DeviceManager = 26,      // Getting DeviceInfo and knowig what features are supported
        DeviceInfo = 27,         // Increased accuracy against DeviceManager
        Ping = 254,              // Ping message
        Unknown = 255            // Invalid message
    }

    /// <summary>
    /// @brief Enumeration of control command for performing data request
    /// </summary>
    public enum OptionCommand : byte
    {
        /// <summary>
        /// Values are implicit and run 0 to 6 in declaration order, so locConCommandSet is 2 and
        /// locConCommandAnswerActualIpAddress is 6. Reordering or inserting members changes these
        /// numbers.
        /// </summary>
        locConCommandError = 0x00,                  // Fehler Kommando
        locConCommandQuery,                         // Lesen einer Option
        locConCommandSet,                           // Setzen einer Option
        locConCommandSetToDefault,                  // Auf Default setzen
        locConCommandUpdateLan,                     // Update Lan Adresse, welche direkt im DC geändert wurde
        locConCommandQueryActualIpAddress,          // Abfrage des tatsächliche IP Adresse
        locConCommandAnswerActualIpAddress,         // Antwort: tatsächliche IP Adresse
    }

    /// <summary>
    /// @brief Enumeration of Option: parameter
    /// </summary>
    public enum OptionId : byte
    {
        /// <summary>
        /// Ids are explicit and byte-backed. IpTelnetPort_x (7) and IpTelnetPort (16) are different
        /// ids, and the current telnet port is held under 16.
        /// </summary>
        Name = 0,                   // Der Name des Gerätes       
        DhcpEnabled = 1,            // IP Adresse holen mit dem DHCP Protocol
        IpAddress = 2,              // IP Adresse des Gerätes
        IpSubnetMask = 3,           // Subnetz des Gerätes
        IpGateway = 4,              // Gateway des Gerätes
        IpDNS_1 = 5,                // DNS Server 1 des Gerätes
        IpDNS_2 = 6,                // DNS Server 2 des Gerätes 
        IpTelnetPort_x = 7,         // veralted
        IpUdpPort = 8,              // UDP Port des Gerätes, nur für firmware = 220
        DaliSupplyOn = 9,           // DALI Supply ein bzw. Einschaltdauer bei Update
        RealTimeClock = 10,         // die aktuelle Zeit aus der RTC
        ConfigurationCode = 11,     // Configuration Code
        ConfigurationCodeChangeId = 12, // Configuration Code Change Id
        DaylightSavingTime = 13,    // Sommer /Winterzeit
        ProductionDate = 14,        // Herstellungsdatum des Gerätes
        IpAddressMulticast = 15,    // IP Adresse Multicast
        IpTelnetPort = 16,          // der aktuelle Telnet Port des Gerätes
        IpPassword = 17,            // das aktuelle Telnet Password
        DemoModeClock = 18          // Demo mode with turbo clock
    }
    #endregion // Enum

    #region Class


    #endregion // Class
}
