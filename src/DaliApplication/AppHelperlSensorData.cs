using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Helper class for StandAlone2020 input device
    /// </summary>
    public class AppHelperlSensorData
    {
        /// <summary>
        /// Port parameter for connected bus wire.
        /// </summary>
        public byte port;

        /// <summary>
        /// Adress parameter for connected bus wire.
        /// </summary>
        public byte address;

        /// <summary>
        /// Channel for which this input element is responsible for.
        /// </summary>
        public byte channel;

        /// <summary>
        /// flag for type IEC2912(not use for IEC2912)
        /// </summary>
        public bool flagTypeIec;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parPort">The value of port for constructor.</param>
        /// <param name="parAddress">The value of address for constructor.</param>
        /// <param name="parChannel">The value of channel for constructor.</param>
        public AppHelperlSensorData(byte parPort, byte parAddress, byte parChannel)
        {
            // This overload leaves flagTypeIec at false.
            port = parPort;
            address = parAddress;
            channel = parChannel;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parPort">The value of port for constructor.</param>
        /// <param name="parAddress">The value of address for constructor.</param>
        /// <param name="parChannel">The value of channel for constructor.</param>
        /// <param name="parFlagTypeIec">This parameter does not play a role in configuration of the IEC 2990</param>
        public AppHelperlSensorData(byte parPort, byte parAddress, byte parChannel, bool parFlagTypeIec)
        {
            port = parPort;
            address = parAddress;
            channel = parChannel;
            // The flag is only stored here.
            flagTypeIec = parFlagTypeIec;
        }
    }
}
