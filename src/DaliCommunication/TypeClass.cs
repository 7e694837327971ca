namespace DaliCommunication
{
    #region Delegate

    /// <summary>
    /// Handlers get the outcome as a TypeResult; parTag arrives as an untyped object and must be
    /// cast to whatever type the handler expects.
    /// </summary>
    public delegate void UserProcessResultEventHandler(TypeResult parTypeResult, object parTag);

    #endregion // Delegate

    #region Enum

    /// <summary>
    /// Error is 0, so a field that is never assigned reads as Error rather than Ok. Ok is 2, not 1,
    /// because NotPossible sits between them.
    /// </summary>
    public enum TypeResult                          // Resultat bei Nachricht von/an Device
    {
        Error = 0,                                  // Fehler
        NotPossible,                                // Kommando von Device nicht ausführbar
        Ok,                                         // alles ok
        Wait,                                       // Wartezeit
        ErrorTimeOut,                               // Fehler, time out
    }

    /// <summary>
    /// This enum is byte-backed and starts at 1. A byte of 0, or one above 4, has no named member,
    /// and Enum.IsDefined returns false for it.
    /// </summary>
    public enum TypeDiskData : byte                 // Datenart bei Lese/Schreib operationen
    {
        End = 1,
        ProfessionalCfg = 2,
        ProfessionalCfgInfo = 3,
        StartInvalidDate = 4,
    }

    /// <summary>
    /// Numbering runs on implicitly from 1, so InvalidData is 6 and TimeOut_1 to TimeOut_5 are 7 to
    /// 11. The timeout for attempt n is TimeOut_1 + (n - 1). Inserting a member above them shifts
    /// every later value.
    /// </summary>
    public enum TypeDiskError                       // Fehlercode bei Lese/Schreib operationen
    {
        NoError = 0,                                // kein Fehker
        WriteWrongAnswer = 1,                       // Fehler,   Schreibloop Falsche Antwort bekommen
        WriteCancel,                                // Fehler, Schreibloop Cancel
        ReadWrongAnswer,                            // Fehler,   Leseloop Falsche Antwort bekommen
        ReadCancel,                                 // Fehler, Leseloop Cancel
        SizeWrongAnswer,                            // Access Fehler,   Laengen Falsche Antwort bekommen
        InvalidData,                                // Access Fehler,   Daten falsch

        TimeOut_1,                                  // Access Fehler,   time out Versuch 1
        TimeOut_2,                                  // Access Fehler,   time out Versuch 2
        TimeOut_3,                                  // Access Fehler,   time out Versuch 3
        TimeOut_4,                                  // Access Fehler,   time out Versuch 4
        TimeOut_5,                                  // Access Fehler,   time out Versuch 5
    }

    /// <summary>
    /// Nothing is 0, so an unset value reports no feature. Every value is explicit, so a new
    /// feature takes the next free number, 41 onward, and existing numbers stay as they are.
    /// </summary>
    public enum TypeFeatureSupported                // vom Gerät unterstützte Features
    {
        Nothing = 0,
        VirtualWiring = 1,
        CloudLightList = 2,
        CloudDevice = 3,
        InversBlinking = 4,
        DeviceHostName = 5,
        DaylightSimulationScenes = 6,
        DaylightSimulationRegulation = 7,
        RgbEffectTableFadeTime = 8,
        DimSpeed = 9,
        Feature = 10,
        Swarm = 11,
        InterconnectionMonitor = 12,
        InputSlider = 13,
        GearOperationMode = 14,
        EmergencyLight = 15,
        EmergencyLightFeatuerTwo = 16,
        PirLightCanBeOff = 17,
        RecallLastScene = 18,
        CentralEMail = 19,
        ServiceApi = 20,
        KnxIpAddressSearch = 21,
        KnxMonior = 22,
        KnxCloud = 23,
        EffectChangeByApi = 24,
        EffectChangeByApiMaster = 25,
        TriggerLinuxAction = 26,
        FastDimUp = 27,
        KnxTwState = 28,
        KnxSceneState = 29,
        ChangeScene = 30,
        EffectControlRegulation = 31,
        EffectFade = 32,
        AppTestFunctionIoT = 33,
        KnxMessageFiler = 34,
        ZoneSeperatorExtension = 35,
        EffectScale = 36,
        DaliFrameTiming = 37,
        ReuploadConfiguration = 38,
        OnlyRest = 39,
        IdentifySupported = 40,
    }

    /// <summary>
    /// Magic uses the top bit, 0x80, apart from the low values of Con4 and Iot2, so it can be OR-ed
    /// with one of them: Iot2 | Magic gives 0x82. Without a Flags attribute such a combination
    /// prints as a plain number.
    /// </summary>
    public enum TypeFilterDaliPro : byte
    {
        Nothing = 0x00,                             // tue nichts
        Con4 = 1,                                   // Filter für Professional Con 4
        Iot2 = 2,                                   // Filter für Professional Con 4 IoT 2
        Magic = 0x80,                               // Schalter für Dali Magic
        None = Nothing,
        AllGatewayDaliPro = Con4 | Iot2,            // all DALI PRO gateways
        All = Con4 | Iot2 | Magic,                  // all units
        TemporaryOnlyQuery = 0x10 | Con4 | Iot2,    // search all, units only queried (replace device config)
        VirtualWiring = 0x20 | Con4 | Iot2,         // search for virtual wiring
    }

    public enum TypeInstanceByte
    {
        InstanceNumber = 0,
        InstanceGroup = 1,
        InstanceType = 2,
        FeatureInstanceNumber = 3,
        FeatureInstanceGroup = 4,
        FeatureInstanceType = 5,
        FeatureBroadcast = 6,
        FeatureInstanceBroadcast = 7,
        InstanceBroadcast = 8,
        FeatureDevice = 9,
        Device = 10,
        SpecialCommand = 11,
        Reserved = 12,
    }

    public enum TypeLanCodeCommand : byte
    {
        Code = 0,
        QueryCode = 1,
        CheckCode = 2,
        SetCode = 3,
    }

    /// <summary>
    /// Unknow is 0, so an unset state means unknown, not unlocked.
    /// </summary>
    public enum TypeLockState
    {
        Unknow = 0,
        NotSupportet = 1,
        Lock = 2,
        UnLock = 3,
    }

    public enum TypeTwice
    {
        No = 0,
        Yes = 1,
        Type = 2
    }

    public enum TypeManufacture
    {
        Unknown = 0,                                // unbekannt
        SYROVIO = 1,                                  // wird nicht verwendet
        Jaldetia = 2,                                 // alle Dali Pro arbeiten als Jaldetia Device
    }

    public enum TypeMemoryStringFormat
    {
        Nothing = 0,
        Version = 1,
        GtinText = 2,
        Current = 3,
        DPSerial = 4,
    }

    /// <summary>
    /// Unknow is 0, so an unset state means unknown rather than NoPassword.
    /// </summary>
    public enum TypePasswordState
    {
        Unknow = 0,
        Password = 1,
        NoPassword = 2,
        WrongPassword = 3,
        PasswordChanged = 4,
        PasswordRemoved = 5,
        Unlocked = Password, New = NoPassword,
    }

    public enum TypePriority : byte
    {
        SuperFast = 0,
        Sequence = 1,
        Light = 2,
        Signal = 3,
        Command = 4,
        AutoLight = 5,
        // Names callers use for the same priorities (the number in a name is the value).
        High = Sequence, high = Sequence, highPriority = Sequence, PriorityHigh = Sequence, Medium = Sequence, Address = Sequence, immediately = Sequence,
        Priority2 = Light, Event_2 = Light, Priority_TriggeredByUser = Light, PpM_Menu = Light,
        Priority3 = Signal, Level3_Command = Signal,
        Priority4 = Command, priority4 = Command, Priority_4 = Command, _4 = Command, Level4 = Command, Scan = Command, Change = Command, Config = Command,
        Low = Command, low = Command, PriorityLow = Command, Middle = Command, middle = Command, PriSystem = Command, TwoSend = Command, LedSongle = Command, PriorityDefault = Command, Normal = Command,
        priority5 = AutoLight,
    }

    public enum TypeValueFormat
    {
        Nothing = 0,
        Value = 1,
        Address = 2,
    }

    /// <summary>
    /// Codes fall into ranges. 0 to 10 cover starting a sequence, 30 to 91 cover the analysis, 101
    /// to 105 form the BL group, and 250 marks a bad data packet.
    /// </summary>
    public enum TypeSequenceResult : byte           // Ergebnis der Sequenzerfassung
    {
        // aus der Ifk für Sequenz
        // Start Sequenz:
        // 00 ist ok,
        Ok = 0x00,

        // 01 No transmission seen (after PWR_STSRT_SEQUENCE command)
        ErrorNoTransmissionSeen = 1,

        // 02 unbekannt,
        ErrorNr2 = 2,

        // 03 Over voltage on Bus bei der Sequenz
        ErrorOverVoltage = 3,

        // 04 unbekannt,
        ErrorNr4 = 4,

        // 05 Lost Dali Supply
        ErrorLostDaliVoltage = 5,

        // 06 No Dali Supply
        ErrorNoDaliVoltage = 6,

        // 10 Sequenz Buffer ist voll
        ErrorBufferFull = 10,


        // Fehler bei der Analyse
        DaliInvalidPortA = 30,              // Activ Bus am Port A ist zu klein
        DaliInvalidPortB = 31,              // Activ Bus am Port B ist zu klein

        /// <summary>
        /// Each port B code is its port A code plus one, for example DaliShortCircuitPortA 60 and
        /// DaliShortCircuitPortB 61.
        /// </summary>
        DaliErrorPortA = 40,                // Frame Error am Port A
        DaliErrorPortB = 41,                // Frame Error am Port B

        ToManyCollisionsPortA = 50,         // zu viele Kollisionen am Port A
        ToManyCollisionsPortB = 51,         // zu viele Kollisionen am Port B

        DaliShortCircuitPortA = 60,         // Kurzschluss am Port A
        DaliShortCircuitPortB = 61,         // Kurzschluss am Port B

        CommunicationTimeOnPortA = 90,      // Kommunikation am Port A benötigt zu lang Zeit
        CommunicationTimeOnPortB = 91,      // Kommunikation am Port B benötigt zu lang Zeit


        // BL Fehlercodes
        ErrorUnknown = 101,

        ErrorNoBusAccess = 103,

        ErrorBlocked = 104,

        ErrorMissingResult = 105,

        UnknownError = 250,                 // Bei einem falschen Datenpaket

        SendOk = Ok, Finish = Ok, ok = Ok,
    }
    #endregion // Enum

    #region Class
    #endregion // Class
}
