/*
 * Holds a class of resource-id string constants and a four-port DALI unit with four relays. The
 * unit's constructor builds a port container sized by PortSize and a relay container sized by
 * RelaySize, and registers them with different message filters. GoOnline asks the relays for their
 * current state. Incoming text messages whose first token is "R" are handed to the relay
 * container's decoder. The capacity properties return fixed counts chosen by the hardware id in
 * the unit properties, and 0 for any id they do not list.
 */
using Common;

namespace CytaVik.Professional
{
    /// <summary>
    /// Each constant's value is identical to its own name, so a misspelt identifier fails at
    /// compile time instead of producing an unknown key string.
    /// </summary>
    public class TxtId
    {
        public const string IDS_L_UpdateToVersion = "IDS_L_UpdateToVersion";
        public const string IDS_L_UpdatePresentVersion = "IDS_L_UpdatePresentVersion";
        public const string IDS_L_UpdateNotPossible = "IDS_L_UpdateNotPossible";
        public const string IDS_L_UpdateNoDevice = "IDS_L_UpdateNoDevice";
        public const string IDS_L_PressStart = "IDS_L_PressStart";
        public const string IDS_L_PressCloseExit = "IDS_L_PressCloseExit";
        public const string IDS_L_UpdateInProgress = "IDS_L_UpdateInProgress";
        public const string IDS_L_UpdateTransfer = "IDS_L_UpdateTransfer";
        public const string IDS_L_UpdateInstall = "IDS_L_UpdateInstall";
        public const string IDS_L_UpdateDone = "IDS_L_UpdateDone";
        public const string IDS_P_DateTimeLastSearch = "IDS_P_DateTimeLastSearch";
        public const string IDS_C_History = "IDS_C_History";
        public const string IDS_E_NoConnectionPossible = "IDS_E_NoConnectionPossible";
        public const string IDS_E_ConnectionNotPossible = "IDS_E_ConnectionNotPossible";
        public const string IDS_L_RemoteAccess = "IDS_L_RemoteAccess";
        public const string IDS_L_Email = "IDS_L_Email";
        public const string IDS_L_Change = "IDS_L_Change";
        public const string IDS_L_RemoteAccessOn = "IDS_L_RemoteAccessOn";
        public const string IDS_L_RemoteAccessOff = "IDS_L_RemoteAccessOff";
        public const string IDS_L_Synchronize = "IDS_L_Synchronize";
        public const string IDS_L_DeviceInformation = "IDS_L_DeviceInformation";
        public const string IDS_L_Interval = "IDS_L_Interval";
        public const string IDS_L_ReportConfiguration = "IDS_L_ReportConfiguration";
        public const string IDS_L_OnlyInside = "IDS_L_OnlyInside";
        public const string IDS_L_Download = "IDS_L_Download";
        public const string IDS_L_Last = "IDS_L_Last";
        public const string IDS_L_Next = "IDS_L_Next";
        public const string IDS_L_EmergencyError = "IDS_L_EmergencyError";
        public const string IDS_L_SystemSettings = "IDS_L_SystemSettings";
        public const string IDS_L_SystemDateTime = "IDS_L_SystemDateTime";
        public const string IDS_L_TimeZone = "IDS_L_TimeZone";
        public const string IDS_L_Manually = "IDS_L_Manually";
        public const string IDS_L_Ntp = "IDS_L_Ntp";
        public const string IDS_L_GlobalPositioning = "IDS_L_GlobalPositioning";
        public const string IDS_L_Location = "IDS_L_Location";
        public const string IDS_L_Latitude = "IDS_L_Latitude";
        public const string IDS_L_Longitude = "IDS_L_Longitude";
        public const string IDS_L_GmtOffset = "IDS_L_GmtOffset";
        public const string IDS_L_Ethernet = "IDS_L_Ethernet";
        public const string IDS_L_StaticIp = "IDS_L_StaticIp";
        public const string IDS_L_IpAddress = "IDS_L_IpAddress";
        public const string IDS_L_SubnetMask = "IDS_L_SubnetMask";
        public const string IDS_L_GatewayAddress = "IDS_L_GatewayAddress";
        public const string IDS_L_DnsAddress = "IDS_L_DnsAddress";
        public const string IDS_L_WiFiAp = "IDS_L_WiFiAp";
        public const string IDS_L_Advanced = "IDS_L_Advanced";
        public const string IDS_L_Firmware = "IDS_L_Firmware";
        public const string IDS_L_CurrentVersion = "IDS_L_CurrentVersion";
        public const string IDS_L_ComponentsList = "IDS_L_ComponentsList";
        public const string IDS_L_OnlineFirmwareUpdate = "IDS_L_OnlineFirmwareUpdate";
        public const string IDS_L_OfflineFirmwareUpdate = "IDS_L_OfflineFirmwareUpdate";
        public const string IDS_L_KeepUpdated = "IDS_L_KeepUpdated";
        public const string IDS_L_SelectFirmwareFile = "IDS_L_SelectFirmwareFile";
        public const string IDS_L_System = "IDS_L_System";
        public const string IDS_L_FactoryDefault = "IDS_L_FactoryDefault";
        public const string IDS_L_NetworkSettings = "IDS_L_NetworkSettings";
        public const string IDS_L_SystemRestart = "IDS_L_SystemRestart";
        public const string IDS_Q_SystemRestart = "IDS_Q_SystemRestart";
        public const string IDS_Q_FactoryDefault = "IDS_Q_FactoryDefault";
        public const string IDS_L_FunctionTests = "IDS_L_FunctionTests";
        public const string IDS_L_DurationTests = "IDS_L_DurationTests";
        public const string IDS_L_DurationTestWindow = "IDS_L_DurationTestWindow";
        public const string IDS_L_OncePerMonth = "IDS_L_OncePerMonth";
        public const string IDS_L_TwicePerMonth = "IDS_L_TwicePerMonth";
        public const string IDS_L_Weekly = "IDS_L_Weekly";
        public const string IDS_L_Daily = "IDS_L_Daily";
        public const string IDS_L_OncePerYear = "IDS_L_OncePerYear";
        public const string IDS_L_TwicePerYear = "IDS_L_TwicePerYear";
        public const string IDS_L_Quarterly = "IDS_L_Quarterly";
        public const string IDS_L_Monthly = "IDS_L_Monthly";
        public const string IDS_L_ListReports = "IDS_L_ListReports";
        public const string IDS_L_DownloadAllReports = "IDS_L_DownloadAllReports";
        public const string IDS_L_EMailAdmin = "IDS_L_EMailAdmin";
        public const string IDS_L_EMail = "IDS_L_EMail";
    }

    public class DaliUnit_ProfessionalLight_4P_4R :
                 DaliCommunication.DaliUnit_Base
    {
        /// <summary>
        /// This is a separate static list from the Magic unit's one, shared only by instances of
        /// this class and built once by InitClass.
        /// </summary>
        protected static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Created in the constructor with RelaySize entries. GoOnline and ReceiveTextMessage call
        /// into it without a null check, so it must be set before either runs.
        /// </summary>
        public RelaisContainer relaisContainer;

        public override byte PortSize
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Bits 0 to 3 are set, one bit per port, matching PortSize = 4.
        /// </summary>
        public override byte DefaultPortMask
        {
            get
            {
                return 0x0F; // bedeutet: 4 Ports
            }
        }

        /// <summary>
        /// This value sizes the relay container in the constructor.
        /// </summary>
        public override byte RelaySize
        {
            get { return 4; }
        }

        /// <summary>
        /// Only the first call builds the list; later calls leave it unchanged. The list holds just
        /// toString and titel.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor(
                           "toString", 350));
                dataItemList.list.Add(new DataItemDiscriptor(
                           "titel", 150));
            }
        }

        public DaliUnit_ProfessionalLight_4P_4R()
        {
            // This must run before the titel lookup below, because the static list is null until
            // InitClass creates it.
            InitClass();
            xmlName = "DaliUnitProfessionalLight_4P_4R";
            name = "Professional Light";

            titel = new ValidString(
                dataItemList.GetDataItemByName("titel"), this);

            // The container size comes from the PortSize property, which is 4 here, rather than a
            // literal.
            daliPortContainer = new DaliCommunication.DaliPortContainer(
                                   PortSize,
                                   this);
            // Ports are registered with TypeMessageFilter.All and relays with
            // TypeMessageFilter.Nothing, so the two children are not registered alike.
            Add(daliPortContainer, TypeMessageFilter.All);

            relaisContainer = new RelaisContainer(RelaySize);
            Add(relaisContainer, TypeMessageFilter.Nothing);
            // BaseInit runs last, after both child containers are in place.
            BaseInit();
        }


        /// <summary>
        /// Example: with no adapter the result is "DALI ProfessionalLight: Offline". Otherwise the
        /// prefix is followed by the adapter's own text.
        /// </summary>
        public override string ToString()
        {
            if (adapter == null)
            {
                return "DALI ProfessionalLight: Offline";
            }
            else
            {
                return "DALI ProfessionalLight: " + adapter.ToString();
            }
        }

        /// <summary>
        /// The base's online handling completes before the relay state query is issued. The reply
        /// is then handled in ReceiveTextMessage.
        /// </summary>
        public override void GoOnline()
        {
            base.GoOnline();

            relaisContainer.QueryActualState();
        }

        public override void ReceiveTextMessage(string text)
        {
            // The base sees the full, unmodified text before the relay prefix is split off.
            base.ReceiveTextMessage(text);
            // Antwort auf Abfrage kommt im Format:
            // Rn p1 p2...
            string prefix = StringUtil.StringSpaceCut(ref text);
            // The comparison ignores case, so "r" also matches. Since text is passed by ref to
            // StringSpaceCut, the decoder gets whatever text remains after that call. Messages
            // with any other first token are handled only by the base.
            if (0 == string.Compare("R", prefix, true))
            {
                relaisContainer.ProfessionalMessageDecoder(text);
            }
        }

        /// <summary>
        /// Example: hardwareId 3 or 6 gives 256, 4 gives 200, and 5 gives 1000. Any other id, such
        /// as 2, falls to default and returns 0.
        /// </summary>
        public override int VolatileVariableCount
        {
            get
            {
                int returnCount = 0;
                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 3:
                    case 6:
                        returnCount = 256;
                        break;
                    case 4:
                        returnCount = 200;
                        break;
                    case 5:
                        returnCount = 1000;
                        break;
                    default:
                        break;
                }
                return returnCount;
            }
        }

        /// <summary>
        /// Every listed hardware id (3, 4, 5 and 6) gives 100, and any other id gives 0.
        /// </summary>
        public override int PersitentVariableCount
        {
            get
            {
                int returnCount = 0;
                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 3:
                    case 6:
                        returnCount = 100;
                        break;
                    case 4:
                        returnCount = 100;
                        break;
                    case 5:
                        returnCount = 100;
                        break;
                    default:
                        break;
                }
                return returnCount;
            }
        }

        /// <summary>
        /// Hardware ids 3 and 6 give 30, ids 4 and 5 give 200, and any other id gives 0.
        /// </summary>
        public override int EventListCount
        {
            get
            {
                int returnCount = 0;
                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 3:
                    case 6:
                        returnCount = 30;
                        break;
                    case 4:
                        returnCount = 200;
                        break;
                    case 5:
                        returnCount = 200;
                        break;
                    default:
                        break;
                }
                return returnCount;
            }
        }

        /// <summary>
        /// Hardware ids 3 and 6 give 250, ids 4 and 5 give 3000, and any other id gives 0.
        /// </summary>
        public override int StepCount
        {
            get
            {
                int returnCount = 0;
                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 3:
                    case 6:
                        returnCount = 250;
                        break;
                    case 4:
                        returnCount = 3000;
                        break;
                    case 5:
                        returnCount = 3000;
                        break;
                    default:
                        break;
                }
                return returnCount;
            }
        }

    }
}
