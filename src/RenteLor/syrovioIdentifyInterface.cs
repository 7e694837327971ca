/*
 * Declares the contract for a component that reads and sets ballast levels and sensor LEDs and
 * raises sensor events, together with the status, error and event types passed through it. The
 * read and set methods of ISyrovioIdentify return void and take ISyrovioBallastStatus or
 * ISyrovioSensorStatus objects whose members all have setters, so the interface itself offers no
 * return value for results. Sensor events reach subscribers through SensorEventDelegate as
 * ISensorEventInfo objects carrying id, port, address and event kind.
 */
namespace RenteLor
{
    //-----------------------------------------------------------------------------

    public delegate void SensorEventDelegate(ISensorEventInfo info);

    //-----------------------------------------------------------------------------

    public interface ISyrovioBallastStatus
    {
        string Id { get; set; }

        int Level { get; set; }

        SolrodorBallastError Error { get; set; }
    };

    //-----------------------------------------------------------------------------

    public enum SolrodorBallastError
    {
        /// <summary>
        /// Undefined is 0 and NoError is 1, so an unassigned SolrodorBallastError reads Undefined, not
        /// NoError.
        /// </summary>
        Undefined,
        NoError,
        UnspecifiedError
    }

    //-----------------------------------------------------------------------------

    public enum SolrodorControllerDeviceStatus
    {
        /// <summary>
        /// NotConnected is 0, so an unassigned SolrodorControllerDeviceStatus reads NotConnected.
        /// </summary>
        NotConnected,
        Connected
    }

    //-----------------------------------------------------------------------------

    public enum SolrodorPortStatus
    {
        /// <summary>
        /// Off is 0 and the default; the four values are consecutive, not bits, so a variable holds
        /// one status at a time.
        /// </summary>
        Off,
        On,
        ShortCircuit,
        OverVoltage
    }

    //-----------------------------------------------------------------------------

    public interface ISyrovioIdentify
    {
        void ReadCurrentLevel(ISyrovioBallastStatus device);

        void SetLevel(ISyrovioBallastStatus device);

        /// <summary>
        /// This event shares the name SensorEvent with the enum declared below, which types
        /// ISensorEventInfo.Event; the two are distinct, and handlers are SensorEventDelegate
        /// instances taking one ISensorEventInfo.
        /// </summary>
        event SensorEventDelegate SensorEvent;

        void StartEventReceiving();

        void StopEventReceiving();

        void ReadSensorLed(ISyrovioSensorStatus device);

        void SetSensorLed(ISyrovioSensorStatus device);
    }

    //-----------------------------------------------------------------------------

    public interface ISyrovioProjectError
    {
        /// <summary>
        /// Both members are get-only, unlike those of the status interfaces, so code holding an
        /// ISyrovioProjectError can read them but not set them.
        /// </summary>
        SolrodorProjectError Error { get; }

        string ObjectId { get; }
    }

    //-----------------------------------------------------------------------------

    public interface ISyrovioSensorStatus
    {
        string Id { get; set; }

        bool LED {get; set;}

        SolrodorSensorError Error { get; set; }
    }

    //-----------------------------------------------------------------------------

    public enum SolrodorProjectError
    {
        /// <summary>
        /// Values are implicit, so ActionNotSelected is 0 and an unassigned SolrodorProjectError reads
        /// as that error. NoError is 5 and Undefined is 12, and inserting a member renumbers all
        /// later ones.
        /// </summary>
        ActionNotSelected,
        CompilationError,
        ConfigurationError,
        LightSensorNotSelected,
        LightSensorTooManyAdded,
        NoError,
        PirActionTimeMin,
        BallastsNotInFunction,
        BallastInvalidState,
        LightSensorInvalidState,
        RelayNrNotSelected,
        SceneNotSelected,
        Undefined,
        UnspecifiedError,
        UploadError,
        UnitWithInvalidAddress
    }

    //-----------------------------------------------------------------------------

    public enum SolrodorSensorError
    {
        /// <summary>
        /// NoError is 0 here, unlike in SolrodorBallastError and SolrodorProjectError.
        /// </summary>
        NoError,
        UnspecifiedError,
        SelectButtonIsPressed
    }

    //-----------------------------------------------------------------------------

    public enum SensorEvent
    {
        /// <summary>
        /// ShortPress is 0 here but 1 in Professional.CouplerEvent, and LongPress is 1 here but 4
        /// there, so translate between the two enums by name.
        /// </summary>
        ShortPress,
        LongPress,
        DoublePress,
        Movement,
        /// <summary>
        /// SelectButtonIsPressed is 4 here but 2 in SolrodorSensorError, so convert between the two by
        /// name.
        /// </summary>
        SelectButtonIsPressed
    }

    //-----------------------------------------------------------------------------

    public interface ISensorEventInfo
    {
        string Id { get; set; }

        int Port { get; set; }

        int Address { get; set; }

        SensorEvent Event { get; set; }
    }

    //-----------------------------------------------------------------------------
}
