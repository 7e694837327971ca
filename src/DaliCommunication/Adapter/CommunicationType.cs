namespace DaliCommunication.Adapter
{
    /// <summary>
    /// Command byte at the start of every adapter package (values as AdapterComType). Several
    /// names stand for one value: the older adapter code uses the first names, Adapter_Base the others.
    /// </summary>
    public static class CommunicationType
    {
        public const byte DaliEvent = (byte)AdapterComType.DaliEvent;
        public const byte ReportAnswer = (byte)AdapterComType.DaliEvent;
        public const byte TextMessage = (byte)AdapterComType.Terminal;
        public const byte Text = (byte)AdapterComType.Terminal;
        public const byte Clock = (byte)AdapterComType.Clock;
        public const byte Update = (byte)AdapterComType.Updater;
        public const byte Version = (byte)AdapterComType.Updater;
        public const byte DiskAccess = (byte)AdapterComType.Disk;
        public const byte Event = (byte)AdapterComType.Disk;
        public const byte DaliSequenceStep = (byte)AdapterComType.DaliSequence;
        public const byte Sequence = (byte)AdapterComType.DaliSequence;
        public const byte Option = (byte)AdapterComType.Option;
        public const byte Tester = (byte)AdapterComType.Tester;
        public const byte Configuration = (byte)AdapterComType.Configuration;
        public const byte RawDataAnswerPackage = (byte)AdapterComType.DaliEventCollection;
        public const byte DaliEventAnswer = (byte)AdapterComType.DaliEventCollection;
        public const byte LanCode = (byte)AdapterComType.LanCode;
        public const byte KnxBaos = (byte)AdapterComType.KnxBaos;
        /// <summary>
        /// Saved events with time stamp: 13, the one number AdapterComType leaves free.
        /// </summary>
        public const byte SavedEvent = 13;
        public const byte FileTransfer = (byte)AdapterComType.FileTransfer;
        public const byte SendPing = (byte)AdapterComType.Ping;
    }
}
