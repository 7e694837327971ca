/*
 * Models a KNX BAOS device as an element container of KnxBaosChannel children, exchanging frames
 * with it over a TCP client through BaosFrameHelper. Outgoing frames go through TransmitData,
 * which normally keeps one request unanswered at a time; the rest wait in a queue until
 * SetReceivedData gets a reply or the 300 ms answer timer fires. SetReceivedData checks each reply
 * and parses it into channel data. While a read started by ReadConfigurationStart is running, it
 * also calls ReadConfigurationNext, which walks server items, description blocks, and then either
 * strings or function-group parameters. The other members map channels, and function groups of six
 * channels, to list texts and back, merge a freshly read device into this one, and unlink
 * application elements from channels that vanish or change.
 */
using Common;
using System;
using System.Collections;
using System.Text;
using System.Threading;
using KNX_BAOS.Forms;
using System.Windows.Forms;
using System.Drawing;
using DaliApplication;
using CloudEmma;

#pragma warning disable 649, 1591

namespace KNX_BAOS
{
    public class KnxBaos : ElementDataItems
    {
        public delegate void MonitorOutEventHandler(string parInfo);
        public delegate void ReadConfigurationResultHandler(TypeReadConfigurationState parState);
        /// <summary>
        /// Asked per channel whether it may be offered in a selection list; false hides the
        /// channel, and the ref string can carry the reason, which UpdateUsingInfo turns into the
        /// channel's usage text.
        /// </summary>
        public delegate bool CheckChannelIsUsableEventHandler(ushort parChannel, ref string par);
        /// <summary>
        /// Same check per function group number; the counting and text helpers for function codes
        /// call it with the loop's group number 1..40.
        /// </summary>
        public delegate bool CheckFunctionGroupIsUsableEventHandler(byte parFunctionGroup, ref string par);
        /// <summary>
        /// Progress is reported each time a description block is answered, Ok when the read
        /// sequence ends, and TimeOut when a step gets no reply within conReadTimeOut.
        /// </summary>
        public enum TypeReadConfigurationState  { Progress, Ok, TimeOut };
        /// <summary>
        /// Passed on to KnxBaosChannel.CompareDirection to filter the dp-type lists by direction.
        /// </summary>
        public enum TypeDirection { Nothing, In, Out}
        public const int conPort = 12004;
        /// <summary>
        /// Highest function group; with six channels per group starting at channel 5, group 40
        /// spans channels 239 to 244.
        /// </summary>
        public const ushort conMaxFunctionGroup = 40;
        /// <summary>
        /// Milliseconds a sent frame waits for its reply before the next queued frame goes out.
        /// </summary>
        const int conAnswerTimeOut = 300;
        /// <summary>
        /// Period in milliseconds of the ping that requests channel 1's value.
        /// </summary>
        const int conPingTimer = 10000;
        /// <summary>
        /// One-shot limit in milliseconds (500 s), restarted at every step of the configuration
        /// read; when it expires the read stops with TimeOut.
        /// </summary>
        const int conReadTimeOut = 500000;
       
        /// <summary>
        /// Device data items, each created by the constructor against the descriptor of the same
        /// name and added to dataItems.
        /// </summary>
        public ValidString ipAddress;
        public ValidString serialNumber;
        public ValidString macAddress;
        /// <summary>
        /// Filled from server items 4 and 6 during the configuration read; together they decide
        /// SyrovioMode. The applicationId item is registered under the descriptor name
        /// ApplicationId.
        /// </summary>
        public ValidUInt16 manufactorId;
        public ValidUInt16 applicationId;

        /// <summary>
        /// Holds byte[] frames that arrived while a request was still unanswered; every access goes
        /// through sendQueueLocker.
        /// </summary>
        Queue sendQueue = new Queue();
        object sendQueueLocker = new object();
        /// <summary>
        /// Non-null while a sent frame awaits its reply; null means the line is free, and
        /// TransmitData then sends at once instead of queuing.
        /// </summary>
        System.Threading.Timer answerTimeOut = null;
        System.Threading.Timer pingTimer = null;
        /// <summary>
        /// Optional sink for a readable trace of sent and received frames and of parse errors;
        /// every use checks it for null first.
        /// </summary>
        MonitorOutEventHandler dlgMonitorOut = null;

        DaliCommunication.Adapter.Lan.ClientTcp client = null;
        /// <summary>
        /// Shared filter naming the value and status items, created on first use by whichever of
        /// the three channel-adding paths runs first.
        /// </summary>
        StringContainer channelMessageFilter = null;

        private enum TypeReadState { Noting, ServerItem, Description, String, ParameterByte, Value }
        /// <summary>
        /// Step of the configuration read; Noting means no read is running and is the only state in
        /// which ReadConfigurationStart begins one.
        /// </summary>
        TypeReadState typeReadState = TypeReadState.Noting;
        /// <summary>
        /// Cursor of the read: first a server item id, then a channel number, and in the
        /// ParameterByte step a function group number.
        /// </summary>
        int readChannel = 0;
        /// <summary>
        /// Size of the description block last requested, used to skip past it when it returned
        /// nothing.
        /// </summary>
        ushort readChannelSize = 0;
        /// <summary>
        /// 0 while a function group's main parameter block is being read, 1 to 6 while its
        /// individual blocks are read.
        /// </summary>
        byte readSubIndividual = 0;
        /// <summary>
        /// Result of the last description reply: highest channel id returned, 0 when the block gave
        /// nothing usable, negative when description scanning should stop.
        /// </summary>
        int readAnswerHighesChannel=0;
        /// <summary>
        /// Kept after a read ends; each successful ReadConfigurationStart replaces it.
        /// </summary>
        ReadConfigurationResultHandler dlgReadConfigurationResult = null;
        /// <summary>
        /// Restarted by every step of the configuration read and disposed by
        /// ReadConfigurationFinish or by its own expiry.
        /// </summary>
        System.Threading.Timer readTimeOut = null;
        /// <summary>
        /// Channel whose value the value walk requested last; readValueChannelRunning tells
        /// SetReceivedData to request the next one after each value reply.
        /// </summary>
        int readValueChannel;
        bool readValueChannelRunning;


        /// <summary>
        /// Prefix used by ToString ahead of the child count.
        /// </summary>
        public string DebugInfo = "Project";

        /// <summary>
        /// With a valid IP address, gives the address followed by title, MAC and serial when title
        /// and MAC are both valid, or by the serial alone otherwise; without a valid address gives
        /// No Device.
        /// </summary>
        public string DeviceInfo
        {
            get
            {
                if (ipAddress.Valid)
                {
                    if (titel.Valid && macAddress.Valid)
                    {
                        return ipAddress.ToString() + "    (" + titel.Text + ", MAC: " + macAddress.Text + ", Serial: " + serialNumber.Text + ")";
                    }
                    else
                    {
                        return ipAddress.ToString() + "    (Serial: " + serialNumber.Text + ")";
                    }
                }
                return "No Device";
            }
        }

        /// <summary>
        /// True only when both ids are valid, the application id is 1 and the manufacturer id is
        /// 0x207. Function-group texts are offered only then, and Merge then replaces channel
        /// titles with auto names.
        /// </summary>
        public bool SyrovioMode
        {
            get
            {
                if (applicationId.Valid && applicationId.Wert == 1 && manufactorId.Valid && manufactorId.Wert == 0x207)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Descriptors shared by all instances, built once by the first constructor call and used
        /// for every later lookup.
        /// </summary>
        static DataItemDiscriptorList dataItemList = null;

        public KnxBaos(): base()
        {
            // Only the first instance fills the static list; later instances reuse it.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                DataItemDiscriptor Item = null;

                Item = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true);
                dataItemList.list.Add(Item);
                Item = new DataItemDiscriptor("ipAddress", "IDS_P_IpAddress" , "IDS_C_Default", true);
                dataItemList.list.Add(Item);
                Item = new DataItemDiscriptor("serialNumber", "IDS_SerialNumber" , "IDS_C_Default", true);
                dataItemList.list.Add(Item);
                Item = new DataItemDiscriptor("macAddress", "IDS_P_MacAddress" , "IDS_C_Default", true);
                dataItemList.list.Add(Item);
                Item = new DataItemDiscriptor("manufactorId", "IDS_P_ManufactorId", "IDS_C_Default", true);
                dataItemList.list.Add(Item);
                Item = new DataItemDiscriptor("ApplicationId", "IDS_P_ApplicationId", "IDS_C_Default", true);
                dataItemList.list.Add(Item);
            }

            xmlName = "KnxBaos";
            name = "BAOS";

            generateToStringMessageWithCountChange = true;

            // titel comes from the base class but is created and registered here like the device
            // fields, all against the shared descriptors.
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            ipAddress = new ValidString(dataItemList.GetDataItemByName("ipAddress"), this);
            dataItems.Add(ipAddress);

            serialNumber = new ValidString(dataItemList.GetDataItemByName("serialNumber"), this);
            dataItems.Add(serialNumber);

            macAddress = new ValidString(dataItemList.GetDataItemByName("macAddress"), this);
            dataItems.Add(macAddress);

            manufactorId = new ValidUInt16(dataItemList.GetDataItemByName("manufactorId"), this);
            dataItems.Add(manufactorId);

            applicationId = new ValidUInt16(dataItemList.GetDataItemByName("ApplicationId"), this);
            dataItems.Add(applicationId);

        }

        /// <summary>
        /// Searches this class's descriptors first and falls back to the base lookup for names it
        /// does not define.
        /// </summary>
        public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            DataItemDiscriptor discriptor = dataItemList.GetDataItemByName(parName);
            if (discriptor != null)
            {
                return discriptor;
            }
            return base.GetDataItemDiscriptorByName(parName);
        }

        /// <summary>
        /// Adds this class's descriptors only at depths 1 to deepMax: the four display fields when
        /// onlyDefault is set, all six otherwise. The base class is asked in every case, even when
        /// the depth is out of range.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("ipAddress"));
                    list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
                    list.AddItem(dataItemList.GetDataItemByName("macAddress"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Handles three format keys here, with the state keys giving null; every other key goes to
        /// the base implementation.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            switch (formatText)
            {
                case "PropertyExpander":
                    {
                        return Resource.GetString("IDS_L_KnxBaos");
                    }
                case "StateImageName":
                    {
                        return null;
                    }
                case "StateText":
                    {
                        return null;
                    }
            }
            return base.GetTextInfo(formatText);
        }

        /// <summary>
        /// For example, DebugInfo "Project" and 12 children give "Project 12".
        /// </summary>
        public override string ToString()
        {
            return DebugInfo + " " + Count.ToString();
        }

        /// <summary>
        /// Starts from the base buttons, or an empty container when there are none, then adds the
        /// open-dialog button, the test button only while a link to the bus exists, and the remove
        /// button last.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer buttons = base.GetButtonParameterContainer();
            if (buttons == null)
            {
                buttons = new ButtonParameterContainer();
            }

            string text = Resource.GetString("IDS_L_KnxBaos");
            Image img = Resource.GetBitmap("KNX_logo32", "LibrarySyrovio");
            buttons.Add(text, img, DlgButtonOpenKnxBaosDialog);

            // The REST adapter is looked up only when the unit reports the KnxCloud feature;
            // otherwise restClient stays null and only the unit's online state counts.
            AppApplication appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;
            RestDeviceAdapter restClient = null;
            if(appApplication!= null && appApplication.daliUnit != null)
            {
                if(appApplication.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxCloud))
                {
                    restClient = appApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                }
            }
            if (appApplication != null)
            {
                // The test button appears when the unit is online or when the REST adapter's
                // connection check passes.
                if ((appApplication.daliUnit != null && appApplication.daliUnit.IsOnline())
                    || (restClient!= null && restClient.CheckConnection()))
                {
                    text = "Test function";
                    img = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
                    buttons.Add(text, img, DlgButtonOpenKnxTestDialog);
                }
            }

            text = Resource.GetString("IDS_Remove");
            img = Resource.GetBitmap("Button_ItemDelete", "LibrarySyrovio");
            buttons.Add(text, img, DlgButtonRemove);

            return buttons;
        }

        public void DlgButtonOpenKnxBaosDialog(object sender, EventArgs e)
        {
            AppApplication appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;
            if (appApplication != null)
            {
                appApplication.KnxOpenBaosSearchForm(this);
            }
        }

        /// <summary>
        /// Opens the modal test form for the unit when the same online or REST check as in
        /// GetButtonParameterContainer passes, and shows a not-connected message otherwise. Unlike
        /// there, the REST adapter is looked up without the feature check.
        /// </summary>
        public void DlgButtonOpenKnxTestDialog(object sender, EventArgs e)
        {
            AppApplication appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;
            RestDeviceAdapter restClient = null;
            if (appApplication != null)
            {
                restClient = appApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
            }
            if (appApplication != null)
            {
                if((appApplication.daliUnit != null && appApplication.daliUnit.IsOnline())
                    || (restClient != null && restClient.CheckConnection()))
                {
                    KnxTestForm dlg = new KnxTestForm();
                    dlg.SetData(appApplication.daliUnit);
                    dlg.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Resource.GetString("IDS_Notconnected"));
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Resource.GetString("IDS_Notconnected"));
            }
        }

        public void DlgButtonRemove(object sender, EventArgs e)
        {
            // Only a No answer aborts; Yes goes on to RemoveBaos.
            if (MessageBox.Show(Resource.GetString("IDS_Q_FunctionDelete"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            RemoveBaos();
        }


        /// <summary>
        /// Unlinks every KNX input and output element of the application from all channels by
        /// setting each channel reference to 0, whatever channel it held, then empties this device
        /// through Clear. Without an AppApplication nothing is changed.
        /// </summary>
        public void RemoveBaos()
        {
            AppApplication appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;

            if (appApplication != null)
            {
                for (int i = 0; i < appApplication.inputContainer.Count; i++)
                {
                    // Each braced block tries one element type under its own _Element name; the
                    // first type that matches resets its channel fields, and continue skips the
                    // remaining types.
                    Element element = appApplication.inputContainer.GetElement(i);
                    {
                        AppInput_KnxInput _Element = element as AppInput_KnxInput;
                        if (_Element != null)
                        {
                            _Element.knx1BitChannel.ValidWert = 0;
                            _Element.knx4BitChannel.ValidWert = 0;
                            _Element.knx1BitStatusChannel.ValidWert = 0;
                            continue;
                        }
                    }

                    {
                        AppInput_KnxInputPercent _Element = element as AppInput_KnxInputPercent;
                        if (_Element != null)
                        {
                            _Element.knx1ByteChannel.ValidWert = 0;
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputScene _Element = element as AppInput_KnxInputScene;
                        if (_Element != null)
                        {
                            _Element.knx1ByteChannel.ValidWert = 0;
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputMotion _Element = element as AppInput_KnxInputMotion;
                        if (_Element != null)
                        {
                            _Element.knx1BitChannel.ValidWert = 0;
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputLightlevel _Element = element as AppInput_KnxInputLightlevel;
                        if (_Element != null)
                        {
                            _Element.knx2ByteChannel.ValidWert = 0;
                            continue;
                        }
                    }
                }

                // Output elements are reset in the same way; blinds carry six channel references,
                // lights and light monitors two each.
                for (int i = 0; i < appApplication.outputContainer.Count; i++)
                {
                    Element element = appApplication.outputContainer.GetElement(i);
                    {
                        AppOutput_KnxLight _Element = element as AppOutput_KnxLight;
                        if (_Element != null)
                        {
                            _Element.knx1BitChannel.ValidWert = 0;
                            _Element.knx1ByteChannel.ValidWert = 0;
                            continue;
                        }
                    }
                    {
                        AppOutput_KnxLightMonitor _Element = element as AppOutput_KnxLightMonitor;
                        if (_Element != null)
                        {
                            _Element.knx1BitChannel.ValidWert = 0;
                            _Element.knx1ByteChannel.ValidWert = 0;
                            continue;
                        }
                    }
                    {
                        AppOutput_KnxBlind _Element = element as AppOutput_KnxBlind;
                        if (_Element != null)
                        {
                            _Element.knx1BitUpDownChannel.ValidWert = 0;
                            _Element.knx1BitStopChannel.ValidWert = 0;
                            _Element.knx8BitPosition.ValidWert = 0;
                            _Element.knx8BitLamella.ValidWert = 0;
                            _Element.knx8BitPositionFeedback.ValidWert = 0;
                            _Element.knx8BitLamellaFeedback.ValidWert = 0;
                            continue;
                        }
                    }

                }

                // Reached only when an application was found, so without one the device keeps its
                // channels.
                Clear();
            }

        }

        /// <summary>
        /// Returns the child with that channel number, found by a linear scan, or appends a new
        /// one. New channels go to the end, so the children are in channel order only after Merge
        /// sorts them.
        /// </summary>
        public KnxBaosChannel GetMakeKnxBaosChannel(ushort parChannel)
        {
            KnxBaosChannel channel = null;

            for (int i = 0; i < Count; i++)
            {
                channel = GetElement(i) as KnxBaosChannel;
                if(channel != null)
                {
                    if (channel.channel.Wert == parChannel)
                    {
                        return channel;
                    }
                }
            }
            channel = new KnxBaosChannel();
            channel.channel.ValidWert = parChannel;
            // The filter is built on first use and then shared by every channel added to this
            // container.
            if (channelMessageFilter == null)
            {
                channelMessageFilter = new StringContainer();
                channelMessageFilter.Add("value");
                channelMessageFilter.Add("status");
            }
            Add(channel, TypeMessageFilter.OnlyChangeMessageFilterPositiv, channelMessageFilter);

            return channel;
        }

        /// <summary>
        /// Same linear scan as GetMakeKnxBaosChannel, but it never creates; null when the channel
        /// is absent.
        /// </summary>
        public KnxBaosChannel GetKnxBaosChannel(ushort parChannel)
        {
            KnxBaosChannel channel = null;
            for (int i = 0; i < Count; i++)
            {
                channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.channel.Wert == parChannel)
                    {
                        return channel;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Number of list entries for a value type: the Disabled entry plus one for each matching
        /// channel. For example, three channels of that type give 4.
        /// </summary>
        public int GetCoutOfValueType(byte parValueType) 
        {
            int count = 1;  // 1 for Disabled

            for (int i=0; i< Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.valueType.Wert == parValueType)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Same count, except that with a delegate a matching channel counts only if the delegate
        /// accepts it. It must be paired with the filtered GetItemTextOfValueType so that both walk
        /// the same entries and indexes agree.
        /// </summary>
        public int GetCoutOfValueType(byte parValueType, CheckChannelIsUsableEventHandler parDlgCheckItemIsUsable)
        {
            int count = 1;  // 1 for Disabled

            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.valueType.Wert == parValueType)
                    {
                        if (parDlgCheckItemIsUsable != null)
                        {
                            string errorText = string.Empty;
                            if (parDlgCheckItemIsUsable(channel.channel.Wert, ref errorText))
                            {
                                count++;
                            }
                        }
                        else 
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Maps a list index to its text: 0 is the Disabled text, and index n is the n-th matching
        /// channel in container order, written as "channel : title". An index past the end gives an
        /// empty string. For example, with channels 3 and 7 of the type, index 2 gives "7 : " plus
        /// channel 7's title.
        /// </summary>
        public string GetItemTextOfValueType(byte parValueType, int parIndex)
        {
            int count = 1;  // 1 for Disabled
            string text = string.Empty;

            if (parIndex == 0)
            {
                return GetTextChannelDisabled();
            }
            // count starts at 1 because index 0 is taken by Disabled, so the first match pairs
            // with index 1.
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.valueType.Wert == parValueType)
                    {
                        if (parIndex == count)
                        {
                            text = channel.channel.Wert.ToString() + " : " + channel.Titel.Text;
                            break;
                        }
                        count++;
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Applies the delegate before counting, exactly as the filtered GetCoutOfValueType does,
        /// so rejected channels take no index.
        /// </summary>
        public string GetItemTextOfValueType(byte parValueType, int parIndex, CheckChannelIsUsableEventHandler parDlgCheckItemIsUsable)
        {
            int count = 1;  // 1 for Disabled
            string text = string.Empty;

            if (parIndex == 0)
            {
                return GetTextChannelDisabled();
            }
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.valueType.Wert == parValueType)
                    {
                        bool more = false;
                        if (parDlgCheckItemIsUsable != null)
                        {
                            string errorText = string.Empty;
                            if (parDlgCheckItemIsUsable(channel.channel.Wert, ref errorText))
                            {
                                more = true;
                            }
                        }
                        else
                        {
                            more = true;
                        }
                        if (more)
                        {
                            if (parIndex == count)
                            {
                                text = channel.channel.Wert.ToString() + " : " + channel.Titel.Text;
                                break;
                            }
                            count++;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Reverse of GetItemTextOfValueType: the Disabled text, compared without regard to case,
        /// gives 0; a matching "channel : title" gives the channel number; anything else gives -1.
        /// </summary>
        public int GetChannelOfTextAndValueType(byte parValueType, string parText)
        {
            string text = string.Empty;

            if (string.Compare(GetTextChannelDisabled(), parText, ignoreCase: true) == 0)
            {
                return 0;
            }
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.valueType.Wert == parValueType)
                    {
                        if (string.Compare(channel.channel.Wert.ToString() + " : " + channel.Titel.Text, parText, ignoreCase: true) == 0)
                        {
                            return channel.channel.Wert;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Text for a stored channel number: 0 gives Disabled, and a channel that is missing or
        /// whose value type no longer matches gives an empty string.
        /// </summary>
        public string GetItemTextOfChanneByValueType(byte parValueType, int parChannel)
        {
            string text = string.Empty;

            if (parChannel == 0)
            {
                return GetTextChannelDisabled();
            }
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.channel.Wert == parChannel)
                    {
                        if (channel.valueType.Wert != parValueType)
                        {
                            break;  // Value type changed
                        }
                        text = channel.channel.Wert.ToString() + " : " + channel.Titel.Text;
                        break;
                    }
                }
            }
            return text;
        }


        /// <summary>
        /// Same counting as GetCoutOfValueType, but by dp type.
        /// </summary>
        public int GetCoutOfDpType(byte parDpType)
        {
            int count = 1;  // 1 for Disabled

            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.dpType.Wert == parDpType)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Counts channels of a dp type whose direction matches. With a delegate, the channel given
        /// as parActualChannel always counts, so the current selection stays listed even if the
        /// delegate would reject it; other channels count only when accepted. Without a delegate
        /// every match counts.
        /// </summary>
        public int GetCoutOfDpType(byte parDpType, TypeDirection parDirection, ValidUInt16 parActualChannel, CheckChannelIsUsableEventHandler parDlgCheckItemIsUsable)
        {
            int count = 1;  // 1 for Disabled

            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.dpType.Wert == parDpType && channel.CompareDirection(parDirection))
                    {
                        if (parDlgCheckItemIsUsable != null)
                        {
                            // The current channel counts only while parActualChannel is non-null
                            // and valid.
                            if (parActualChannel != null && parActualChannel.Valid && parActualChannel.Wert == channel.channel.Wert)
                            {
                                count++;
                            }
                            else
                            {
                                string errorText = string.Empty;
                                if (parDlgCheckItemIsUsable(channel.channel.Wert, ref errorText))
                                {
                                    count++;
                                }
                            }
                        }
                        else
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Unfiltered index-to-text lookup for dp types, pairing with the one-argument
        /// GetCoutOfDpType.
        /// </summary>
        public string GetItemTextOfDpType(byte parDpType, int parIndex)
        {
            int count = 1;  // 1 for Disabled
            string text = string.Empty;

            if (parIndex == 0)
            {
                return GetTextChannelDisabled();
            }
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.dpType.Wert == parDpType)
                    {
                        if (parIndex == count)
                        {
                            text = channel.channel.Wert.ToString() + " : " + channel.Titel.Text;
                            break;
                        }
                        count++;
                    }
                }
            }

            return text;
        }


        /// <summary>
        /// Index-to-text lookup for the filtered dp-type list, using the same filter as the
        /// filtered GetCoutOfDpType so that an index names the same channel in both. For example,
        /// with matching channels 20, 21 and 22, where only 21 is rejected and not current, index 2
        /// gives channel 22.
        /// </summary>
        public string GetItemTextOfDpType(byte parDpType, TypeDirection parDirection, int parIndex, ValidUInt16 parActualChannel, CheckChannelIsUsableEventHandler parDlgCheckItemIsUsable)
        {
            int count = 1;  // 1 for Disabled
            string text = string.Empty;

            if (parIndex == 0)
            {
                return GetTextChannelDisabled();
            }
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.dpType.Wert == parDpType && channel.CompareDirection(parDirection))
                    {
                        bool more = false;
                        if (parActualChannel != null && parActualChannel.Valid && parActualChannel.Wert == channel.channel.Wert)
                        {
                            more = true;
                        }
                        else if (parDlgCheckItemIsUsable != null)
                        {
                            string errorText = string.Empty;
                            if (parDlgCheckItemIsUsable(channel.channel.Wert, ref errorText))
                            {
                                more = true;
                            }
                        }
                        else
                        {
                            more = true;
                        }
                        if (more)
                        {
                            if (parIndex == count)
                            {
                                text = channel.channel.Wert.ToString() + " : " + channel.Titel.Text;
                                break;
                            }
                            count++;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Reverse lookup by dp type: Disabled gives 0, a matching "channel : title" gives the
        /// channel, and anything else gives -1.
        /// </summary>
        public int GetChannelOfTextAndDpType(byte parDpType, string parText)
        {
            string text = string.Empty;

            if (string.Compare(GetTextChannelDisabled(), parText, ignoreCase: true) == 0)
            {
                return 0;
            }
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.dpType.Wert == parDpType)
                    {
                        if (string.Compare(channel.channel.Wert.ToString() + " : " + channel.Titel.Text, parText, ignoreCase: true) == 0)
                        {
                            return channel.channel.Wert;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Text for a stored channel: 0 gives Disabled, and a missing channel or one whose dp type
        /// changed gives an empty string.
        /// </summary>
        public string GetItemTextOfChanneWithDpType(byte parDpType, int parChannel)
        {
            string text = string.Empty;

            if (parChannel == 0)
            {
                return GetTextChannelDisabled();
            }
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.channel.Wert == parChannel)
                    {
                        if (channel.dpType.Wert != parDpType)
                        {
                            break;  // Dp type changed
                        }
                        text = channel.channel.Wert.ToString() + " : " + channel.Titel.Text;
                        break;
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Counts the function groups 1 to 40 whose code equals parFunctionCode, plus the Disabled
        /// entry. A group's code is that of the first existing channel among its six, and group g
        /// starts at channel (g-1)*6+5; for example, group 3 spans channels 17 to 22.
        /// </summary>
        public int GetCoutOfFunctionCode(byte parFunctionCode)
        {
            int count = 1;  // 1 for Disabled
            ushort channel;

            for (byte FunctionGroup = 1; FunctionGroup <= conMaxFunctionGroup; FunctionGroup++)
            {
                channel = (ushort)(((FunctionGroup - 1) * 6) + 5);
                // A group without any channel reports code 0, so asking for code 0 counts such
                // empty groups as well.
                if (GetFunctionCodeOfRange(channel, (ushort)(channel + 5)) == parFunctionCode)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// With a delegate, the group in parActualFunctionGroup always counts and other groups
        /// count only if accepted; without a delegate every group with the code counts.
        /// </summary>
        public int GetCoutOfFunctionCode(byte parFunctionCode, ValidByte parActualFunctionGroup, CheckFunctionGroupIsUsableEventHandler parDlgCheckItemIsUsable)
        {
            int count = 1;  // 1 for Disabled
            ushort channel;

            for (byte FunctionGroup = 1; FunctionGroup <= conMaxFunctionGroup; FunctionGroup++)
            {
                channel = (ushort)(((FunctionGroup - 1) * 6) + 5);
                if (GetFunctionCodeOfRange(channel, (ushort)(channel + 5)) == parFunctionCode)
                {
                    if (parDlgCheckItemIsUsable != null)
                    {
                        if (parActualFunctionGroup != null && parActualFunctionGroup.Valid && parActualFunctionGroup.Wert == FunctionGroup)
                        {
                            count++;
                        }
                        else
                        {
                            string errorText = string.Empty;
                            if (parDlgCheckItemIsUsable(FunctionGroup, ref errorText))
                            {
                                count++;
                            }
                        }
                    }
                    else
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Gives text only in SyrovioMode and is empty otherwise. Group 0 gives the "F0: ..."
        /// entry. Groups outside 1..40, or whose first channel is missing or has another code, give
        /// an empty string.
        /// </summary>
        public string GetItemTextOfFunctionGroupWithFunctionCode(byte parFunctionCode, int parFunctionGroup)
        {
            string text = string.Empty;
            ushort channel;

            if(!SyrovioMode)
            {
                return string.Empty;
            }
            if (parFunctionGroup == 0)
            {
                return GetTextFunctionGroupDisabled();
            }
            if (parFunctionGroup >= 1 && parFunctionGroup <= conMaxFunctionGroup)
            {
                // Only the group's first channel is looked at here, for example channel 11 for
                // group 2.
                channel = (ushort)(((parFunctionGroup - 1) * 6) + 5);
                KnxBaosChannel Channel = GetKnxBaosChannel(channel);
                if (Channel != null)
                {
                    if (Channel.functionCode.Wert == parFunctionCode)
                    {
                        text = "F" + parFunctionGroup.ToString() + " : " + Channel.functionDescription.Text;
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Index-to-text lookup over function groups, checking each group's first channel only;
        /// entries read "F" plus the group number, " : " and the function description, for example
        /// "F3 : " plus channel 17's description.
        /// </summary>
        public string GetItemTextOfFunctionCode(byte parFunctionCode, int parIndex)
        {
            int count = 1;  // 1 for Disabled
            string text = string.Empty;
            ushort channel;

            if (parIndex == 0)
            {
                return GetTextFunctionGroupDisabled();
            }
            for (byte FunctionGroup = 1; FunctionGroup <= conMaxFunctionGroup; FunctionGroup++)
            {
                channel = (ushort)(((FunctionGroup - 1) * 6) + 5);
                KnxBaosChannel Channel = GetKnxBaosChannel(channel);
                if (Channel != null)
                {
                    if (Channel.functionCode.Wert == parFunctionCode)
                    {
                        if (parIndex == count)
                        {
                            text = "F" + FunctionGroup.ToString() + " : " + Channel.functionDescription.Text;
                            break;
                        }
                        count++;
                    }
                }
            }
            return text;
        }

        public string GetItemTextOfFunctionCode(byte parFunctionCode, int parIndex, ValidByte parActualFunctionGroup, CheckFunctionGroupIsUsableEventHandler parDlgCheckItemIsUsable)
        {
            int count = 1;  // 1 for Disabled
            string text = string.Empty;
            ushort channel;

            if (parIndex == 0)
            {
                return GetTextFunctionGroupDisabled();
            }
            for (byte FunctionGroup = 1; FunctionGroup <= conMaxFunctionGroup; FunctionGroup++)
            {
                channel = (ushort)(((FunctionGroup - 1) * 6) + 5);
                KnxBaosChannel Channel = GetKnxBaosChannel(channel);
                if (Channel != null)
                {
                    if (Channel.functionCode.Wert == parFunctionCode)
                    {
                        bool more = false;
                        // The current selection is compared with the channel's FunctionGroup and,
                        // when equal, always kept in the list.
                        if (parActualFunctionGroup != null && parActualFunctionGroup.Valid && parActualFunctionGroup.Wert == Channel.FunctionGroup)
                        {
                            more = true;
                        }
                        else if (parDlgCheckItemIsUsable != null)
                        {
                            string errorText = string.Empty;
                            if (parDlgCheckItemIsUsable(FunctionGroup, ref errorText))
                            {
                                more = true;
                            }
                        }
                        else
                        {
                            more = true;
                        }
                        if (more)
                        {
                            if (parIndex == count)
                            {
                                text = "F" + FunctionGroup.ToString() + " : " + Channel.functionDescription.Text;
                                break;
                            }
                            count++;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Reverse lookup: the "F0" Disabled text gives 0, a matching "Fg : description" gives g,
        /// and anything else gives -1.
        /// </summary>
        public int GetFunctionGroupOfTextAndFunctionCode(byte parFunctionCode, string parText)
        {
            string text = string.Empty;
            ushort channel;

            if (string.Compare(GetTextFunctionGroupDisabled(), parText, ignoreCase: true) == 0)
            {
                return 0;
            }
            for (byte FunctionGroup = 1; FunctionGroup <= conMaxFunctionGroup; FunctionGroup++)
            {
                channel = (ushort)(((FunctionGroup - 1) * 6) + 5);
                KnxBaosChannel Channel = GetKnxBaosChannel(channel);
                if (Channel != null)
                {
                    if (Channel.functionCode.Wert == parFunctionCode)
                    {
                        if (string.Compare("F" + FunctionGroup.ToString() + " : " + Channel.functionDescription.Text, parText, ignoreCase: true) == 0)
                        {
                            return FunctionGroup;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the number of the first child, in container order, whose channel exceeds
        /// parChannel, or -1 when there is none. It yields the next higher channel only while the
        /// children are in ascending order; for example, channels 1, 5 and 9 with parChannel 5 give
        /// 9.
        /// </summary>
        public int GetNextChannelIndex(int parChannel)
        {
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    if (channel.channel.Wert > parChannel)
                    {
                        return channel.channel.Wert;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Code of the first existing channel within the inclusive range, or 0 when none of those
        /// channels exists.
        /// </summary>
        public byte GetFunctionCodeOfRange(ushort parStartChannel, ushort parEndChannel)
        {
            ushort channelIndex;
            for (channelIndex=parStartChannel; channelIndex <= parEndChannel; channelIndex++)
            {
                KnxBaosChannel channel = GetKnxBaosChannel(channelIndex);
                if(channel != null)
                {
                    return channel.functionCode.Wert;
                }
            }
            return 0;
        }

        /// <summary>
        /// Group 0 means none and gives channel 0; for example, group 2 gives 11. No upper bound is
        /// checked.
        /// </summary>
        public static ushort GetFirstChannelOfFunctionGroup(byte parFunctionGroup)
        {
            if (parFunctionGroup == 0)
            {
                return 0;
            }
            return (ushort)(((parFunctionGroup - 1) * 6) + 5);
        }

        /// <summary>
        /// Uses the same six-channel range as GetCoutOfFunctionCode. For group 0 the start wraps to
        /// 65535 and the end to 4, so the range loop does not run and 0 is returned.
        /// </summary>
        public byte GetFunctionCodeOfFunctionGroup(byte parFunctionGroup)
        {
            ushort channel = (ushort)(((parFunctionGroup - 1) * 6) + 5);
            return GetFunctionCodeOfRange(channel, (ushort)(channel + 5));
        }

        /// <summary>
        /// Description stored on the group's first channel, or null when that channel is missing.
        /// </summary>
        public string GetFunctionDescriptionOfFunctionGroup(byte parFunctionGroup)
        {
            ushort channel = (ushort)(((parFunctionGroup - 1) * 6) + 5);
            KnxBaosChannel Channel = GetKnxBaosChannel(channel);
            if (Channel != null)
            {
                return Channel.functionDescription.Text;
            }
            return null;
        }


        /// <summary>
        /// True when the channel lies among the group's six; for example, group 1 covers 5 to 10.
        /// For group 0 the first channel is 0, so channels 0 to 5 count as part of it.
        /// </summary>
        public static bool IfChannelPartOfFunctionGroup(byte parFunctionGroup, ushort parChannel)
        {
            ushort first = GetFirstChannelOfFunctionGroup(parFunctionGroup);
            if (first <= parChannel && (first + 5) >= parChannel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Channels below 5 belong to no group and give 0. Otherwise the channel minus 5 is divided
        /// by 6 and 1 is added. For example, channel 5 gives 0/6+1 = 1, channel 10 gives 5/6+1 = 1
        /// and channel 11 gives 6/6+1 = 2.
        /// </summary>
        public static byte GetFunctionGroupOfChannel(ushort parChannel)
        {
            if (parChannel < 5)
            {
                return 0;
            }
            parChannel -= 5;
            return (byte)(parChannel / 6 + 1);
        }

        public void SetDlgMonitorOut(MonitorOutEventHandler parDlgMonitorOut)
        {
            dlgMonitorOut = parDlgMonitorOut;
        }

        /// <summary>
        /// Frames are sent only while this client is set and reports a connection; Clear drops it.
        /// </summary>
        public void SetClientTcp(DaliCommunication.Adapter.Lan.ClientTcp parClient)
        {
            client = parClient;
        }

        /// <summary>
        /// Returns true when connected, whether the frame went out or was queued, and false when
        /// there is no connected client, in which case the frame is dropped.
        /// </summary>
        public bool TransmitData(byte[] data)
        {
            if (client != null)
            {
                if (client.IsConnected())
                {
                    // Wait answer
                    if (answerTimeOut == null)
                    {
                        // Timer is free
                        LowLevelTransmitData(data);
                    }
                    else
                    {
                        // The queue is also read from the answer timer's thread-pool callback and
                        // from the receive path, so both sides take this lock.
                        lock (sendQueueLocker)
                        {
                            sendQueue.Enqueue(data);
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces any running answer timer, traces the frame, sends it and starts a one-shot
        /// timer. Exceptions are swallowed; if Send throws, no timer is started, so the next
        /// TransmitData sends directly.
        /// </summary>
        private void LowLevelTransmitData(byte[] data)
        {
            try
            {
                if (client != null)
                {
                    if (client.IsConnected())
                    {
                        if (answerTimeOut != null)
                        {
                            answerTimeOut.Dispose();
                            answerTimeOut = null;
                        }
                        if (dlgMonitorOut != null)
                        {
                            dlgMonitorOut(string.Empty);
                            dlgMonitorOut(@"Send ->");
                            string text = Common.StringUtil.ByteArrayToStringDump(data, 0);
                            dlgMonitorOut(text);
                        }
                        client.Send(data, data.Length, false);
                        // An infinite period makes the timer fire once, after 300 ms, unless a
                        // reply disposes it first.
                        answerTimeOut = new System.Threading.Timer(DlgAnswerTimeOut, null, conAnswerTimeOut, System.Threading.Timeout.Infinite);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends at most one queued frame; because LowLevelTransmitData starts a new timer, the
        /// rest wait for that frame's reply or timeout.
        /// </summary>
        private void TransmitDataNext()
        {
            lock (sendQueueLocker)
            {
                if (sendQueue.Count > 0)
                {
                    byte[] data = (byte[])sendQueue.Dequeue();
                    LowLevelTransmitData(data);
                }
            }
        }

        /// <summary>
        /// Called when no reply came within 300 ms: frees the line and sends the next queued frame.
        /// The unanswered request is not repeated, and a running configuration read is not advanced
        /// here, so only its own 500 s timeout ends it.
        /// </summary>
        private void DlgAnswerTimeOut(object state)
        {
            if (answerTimeOut != null)
            {
                answerTimeOut.Dispose();
                answerTimeOut = null;
            }
            TransmitDataNext();
        }

        /// <summary>
        /// Entry point for every received frame. It stops the answer timer, rejects frames shorter
        /// than 10 bytes, frames whose big-endian length at bytes 4 and 5 differs from the array
        /// length, and frames whose byte 10 is not 0xF0, and then dispatches on byte 11. A rejected
        /// frame returns before the queue is served.
        /// </summary>
        public void SetReceivedData(byte[] parData)
        {
            bool ready = false;

            // Any reply, even one rejected below, ends the wait for the current request.
            if (answerTimeOut != null)
            {
                answerTimeOut.Dispose();
                answerTimeOut = null;
            }
            if (parData != null)
            {
                if (dlgMonitorOut != null)
                {
                    dlgMonitorOut(string.Empty);
                    dlgMonitorOut(@"Empfang <-");
                    dlgMonitorOut(Common.StringUtil.ByteArrayToStringDump(parData, 0));
                }
                if (parData.Length < 10)
                {
                    if (dlgMonitorOut != null) { dlgMonitorOut(@"Weniger als 10 Bytes"); }
                    return;
                }
                // For example, a 22-byte frame must carry 0x00 0x16 at bytes 4 and 5.
                uint length = Binary.GetUInt16BigEndian(parData, 4);
                if (length != parData.Length)
                {
                    if (dlgMonitorOut != null) { dlgMonitorOut(@"Falsche Länge"); }
                    return;
                }
                if (parData[10] != 0xF0)
                {
                    if (dlgMonitorOut != null) { dlgMonitorOut(@"Falsche Main-Service ID"); }
                    return;
                }
                // A reply advances the configuration read only when the current step expects that
                // kind of reply, so a reply of another kind is parsed but does not move the
                // sequence on.
                switch (parData[11])
                {
                    case 0x81:
                        HandlingGetServerItem(parData);
                        if (typeReadState == TypeReadState.ServerItem)
                        {
                            ready = true;
                        }
                        break;
                    case 0x83:
                        int highestChannel = HandlingGetDescription(parData);
                        if (typeReadState == TypeReadState.Description)
                        {
                            readAnswerHighesChannel = highestChannel;
                            ready = true;
                        }
                        break;
                    case 0x84:
                        HandlingGetDescriptionString(parData);
                        if (typeReadState == TypeReadState.String)
                        {
                            ready = true;
                        }
                        break;
                    case 0x87:
                        HandlingGetParameterByte(parData);
                        if (typeReadState == TypeReadState.ParameterByte)
                        {
                            ready = true;
                        }
                        break;
                    // Value replies update channel values; during a value walk each one also
                    // triggers the request for the next channel.
                    case 0x85:
                    case 0xC1:
                        HandlingGetDatapointValues(parData);
                        if (readValueChannelRunning)
                        {
                            ReadValuesNext();
                        }
                        break;
                    case 0x82:
                    case 0x86:
                    default:
                        if (dlgMonitorOut != null) { dlgMonitorOut(@"Unbekannte Sub-Service ID"); };
                        break;
                }
            }
            // The queued frame goes out before the next read step, so that step's request is
            // queued behind it, or is sent directly if the queue was empty.
            TransmitDataNext();
            if (ready)
            {
                ReadConfigurationNext();
            }
        }

        /// <summary>
        /// Parses a server item reply: from byte 16 come number records, each a two-byte id, a
        /// one-byte size and that many data bytes. Ids 4 and 6 fill the two 16-bit ids and id 8 the
        /// serial number; other ids are skipped by their size. An index error is swallowed, keeping
        /// whatever was parsed before it.
        /// </summary>
        private void HandlingGetServerItem(byte[] parData)
        {
            try
            {
                ushort start = Binary.GetUInt16BigEndian(parData, 12);
                ushort number = Binary.GetUInt16BigEndian(parData, 14);
                ushort offset = 16;
                if (number > 0)
                {
                    // offset moves past the three header bytes and the item's data; for example,
                    // an item of size 2 at 16 moves it to 21.
                    for (int i = 0; i < number; offset = (ushort)(offset + 3 + parData[offset + 2]), i++)
                    {
                        ushort id = Binary.GetUInt16BigEndian(parData, offset);
                        byte size = parData[offset + 2];
                        switch (id)
                        {
                            case 4:
                                manufactorId.ValidWert = Binary.GetUInt16BigEndian(parData, offset + 3);
                                break;
                            case 6:
                                applicationId.ValidWert = Binary.GetUInt16BigEndian(parData, offset + 3);
                                break;
                            case 8:
                                // The six bytes are printed as two-digit hex joined by dashes; for
                                // example, 12 34 56 78 9A BC gives "12-34-56-78-9A-BC".
                                serialNumber.ValidText = parData[offset + 3].ToString("X2") + @"-"
                                                        + parData[offset + 4].ToString("X2") + @"-"
                                                        + parData[offset + 5].ToString("X2") + @"-"
                                                        + parData[offset + 6].ToString("X2") + @"-"
                                                        + parData[offset + 7].ToString("X2") + @"-"
                                                        + parData[offset + 8].ToString("X2");
                                break;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Parses a description reply into channels and returns the highest channel id, which
        /// ReadConfigurationNext uses to choose the next block. number 0 marks an error reply with
        /// its code at byte 16: code 7, or code 6 for a start outside 800 to 1000, returns -1 to
        /// end the description scan; any other error returns 0.
        /// </summary>
        private int HandlingGetDescription(byte[] parData)
        {
            int highestChannel = 0;
            try
            {
                uint start = Binary.GetUInt16BigEndian(parData, 12);
                ushort number = Binary.GetUInt16BigEndian(parData, 14);

                ushort offset = 16;

                if (number == 0)
                {
                    if (dlgMonitorOut != null) dlgMonitorOut(@"Error " + parData[16].ToString() + " mit Index " + start.ToString());
                    if (parData[16] == 6)
                    {
                        // Within 800 to 1000 an error 6 returns 0, so scanning skips past the
                        // block instead of stopping.
                        if (start < 800 || start > 1000)
                        {
                            highestChannel = -1;
                        }
                    }
                    else if (parData[16] == 7)
                    {
                        highestChannel = -1;
                    }
                    return highestChannel;
                }
                // Each record is five bytes: channel id, value config, config flags and dp type;
                // unknown channels are created. The id of the last record is returned, which is
                // the highest only if the records come in ascending order.
                for (int i = 0; i < number; i++)
                {
                    ushort channelId = Binary.GetUInt16BigEndian(parData, offset);
                    byte valueConfig = parData[offset + 2];
                    byte configFlags = parData[offset + 3];
                    byte dpType = parData[offset + 4];
                    offset += 5;

                    KnxBaosChannel knxChannel = GetMakeKnxBaosChannel(channelId);
                    knxChannel.valueType.ValidWert = valueConfig;
                    knxChannel.configFlags.ValidWert = configFlags;
                    knxChannel.dpType.ValidWert = dpType;

                    highestChannel = channelId;
                }
            }
            catch
            {

            }
            return highestChannel;
        }

        /// <summary>
        /// Parses a description-string reply. The channel for entry i is start + i; each entry is a
        /// two-byte length followed by that many bytes. A non-empty text creates or updates the
        /// channel title, and an empty one clears the title of an existing channel without creating
        /// one.
        /// </summary>
        private void HandlingGetDescriptionString(byte[] parData)
        {
            try
            {
                uint start = Binary.GetUInt16BigEndian(parData, 12);
                ushort number = Binary.GetUInt16BigEndian(parData, 14);

                ushort offset = 16;

                if (number == 0)
                {
                    if (dlgMonitorOut != null) dlgMonitorOut(@"Error " + parData[16].ToString() + " mit Index " + start.ToString());
                    return;
                }
                for (int i = 0; i < number; i++)
                {
                    ushort maxLeng = Binary.GetUInt16BigEndian(parData, offset);
                    StringBuilder name = new StringBuilder();
                    for (int z = 0; z < maxLeng; z++)
                    {
                        // Each byte becomes the char with the same code, so texts are read as
                        // single-byte characters.
                        name.Append((char)parData[offset + 2 + z]);
                    }
                    offset = (ushort)(offset + 2 + maxLeng);

                    if (maxLeng > 0)
                    {
                        KnxBaosChannel knxChannel = GetMakeKnxBaosChannel((ushort)(start + i));
                        knxChannel.titel.ValidText = name.ToString();
                    }
                    else
                    {
                        KnxBaosChannel knxChannel = GetKnxBaosChannel((ushort)(start + i));
                        if (knxChannel != null)
                        {
                            knxChannel.titel.Clear();
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Parses a parameter-byte reply. Each function group owns 217 parameter indexes starting
        /// at (g-1)*217+1, and the reply's start is made relative to its group. Relative 0 is the
        /// group block: byte 16 holds the function code and the text from byte 17 the description,
        /// both written to every existing channel of the group. Relatives 31, 62 and so on up to
        /// 186 are the individual blocks of the group's six channels.
        /// </summary>
        private void HandlingGetParameterByte(byte[] parData)
        {
            try
            {
                KnxBaosChannel knxChannel = null;

                uint start = Binary.GetUInt16BigEndian(parData, 12);
                ushort number = Binary.GetUInt16BigEndian(parData, 14);

                for (ushort functionGroup = 1; functionGroup <= conMaxFunctionGroup; functionGroup++)
                {
                    // For example, group 1 covers indexes 1 to 217 and group 2 covers 218 to 434.
                    ushort indexStart = (ushort)((functionGroup - 1) * 217 + 1);
                    if (start >= indexStart && start < (indexStart + 217))
                    {
                        start -= indexStart;

                        ushort StartChannel = (ushort)(((functionGroup - 1) * 6) + 5);
                        // The text is always read from byte 17; it becomes either the function
                        // description or an individual description, depending on the block.
                        string FunctionDescription = Binary.BinaryToString(parData, 17);

                        switch (start)
                        {
                            case 0:
                                for (int i = 0; i < 6; i++)
                                {
                                    knxChannel = GetKnxBaosChannel((ushort)(StartChannel + i));
                                    if (knxChannel != null)
                                    {
                                        knxChannel.functionCode.ValidWert = parData[16];
                                        knxChannel.functionDescription.ValidText = FunctionDescription;
                                        // Code 5 keeps the individual description; any other code
                                        // clears it.
                                        if (knxChannel.functionCode.Wert != 5)
                                        {
                                            knxChannel.individualDescription.Clear();
                                        }
                                    }
                                }
                                break;

                            case 31:
                            case 62:
                            case 93:
                            case 124:
                            case 155:
                            case 186:
                                // For example, group 2 starts at index 218 and channel 11; start
                                // 280 gives relative 62, Index 62/31-1 = 1, so channel 12 is
                                // updated.
                                ushort Index = (ushort)(((start) / 31) - 1);
                                knxChannel = GetKnxBaosChannel((ushort)(StartChannel + Index));
                                if (knxChannel != null)
                                {
                                    if (knxChannel.functionCode.Wert == 5)
                                    {
                                        knxChannel.individualDescription.ValidText = FunctionDescription;
                                    }
                                    else
                                    {
                                        knxChannel.individualDescription.Clear();
                                    }
                                }
                                break;
                        }
                        break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Parses a value reply: each record is a channel id, a state byte, a length byte and that
        /// many value bytes; unknown channels are created. Only lengths 1 and 2 are decoded,
        /// big-endian; other lengths leave the value 0.
        /// </summary>
        private void HandlingGetDatapointValues(byte[] parData)
        {
            try
            {
                uint start = Binary.GetUInt16BigEndian(parData, 12);
                ushort number = Binary.GetUInt16BigEndian(parData, 14);

                ushort offset = 16;

                if (number == 0)
                {
                    if (dlgMonitorOut != null) dlgMonitorOut(@"Error " + parData[16].ToString() + " mit Index " + start.ToString());
                    return;
                }
                for (int i = 0; i < number; i++)
                {
                    ushort channelId = Binary.GetUInt16BigEndian(parData, offset);
                    byte state = parData[offset + 2];
                    byte leg = parData[offset + 3];
                    ushort value = 0;
                    // For example, length 2 with bytes 0x01 0x2C gives 300.
                    switch (leg)
                    {
                        case 1:
                            value = parData[offset + 4];
                            break;
                        case 2:
                            value = parData[offset + 4];
                            value <<= 8;
                            value |= parData[offset + 5];
                            break;
                    }
                    // offset skips the four header bytes plus the value bytes whatever the length,
                    // for example from 16 to 22 for a two-byte value.
                    offset = (ushort)(offset + 4 + leg);

                    KnxBaosChannel knxChannel = GetMakeKnxBaosChannel(channelId);
                    knxChannel.value.ValidWert = value;
                    knxChannel.status.ValidWert = state;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Restarts a periodic timer that requests channel 1's value every 10 s; the reply is
        /// handled by SetReceivedData like any other.
        /// </summary>
        public void StartPingTimer()
        {
            if (pingTimer != null)
            {
                pingTimer.Dispose();
                pingTimer = null;
            }
            pingTimer = new System.Threading.Timer(DlgPingTimer, null, conPingTimer, conPingTimer);

        }

        public void StopPingTimer()
        {
            if (pingTimer != null)
            {
                pingTimer.Dispose();
                pingTimer = null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and sends through the same queue as every other request.
        /// </summary>
        private void DlgPingTimer(object state)
        {
            ScanValues(1, 1);
        }

        /// <summary>
        /// Starts the configuration read only when none is running and returns whether it started.
        /// The handler then receives Progress, Ok or TimeOut, and the first step queries server
        /// item 4.
        /// </summary>
        public bool ReadConfigurationStart(ReadConfigurationResultHandler parDlgReadConfigurationResult)
        {
            bool ok = false;
            if (typeReadState == TypeReadState.Noting)
            {
                dlgReadConfigurationResult = parDlgReadConfigurationResult;
                readChannel = 0;
                readChannelSize = 0;
                readAnswerHighesChannel = 0;
                typeReadState = TypeReadState.Noting;
                ReadConfigurationNext();
                ok = true;
            }
            return ok;
        }

        /// <summary>
        /// Performs one step of the configuration read: called once at start and then by
        /// SetReceivedData whenever a reply of the expected kind arrives. Each call restarts the
        /// 500 s timeout. The order is server items 4, 6 and 8, then description blocks, then
        /// either one string per channel or the parameter blocks of each function group.
        /// </summary>
        private void ReadConfigurationNext()
        {
            if (readTimeOut != null)
            {
                readTimeOut.Dispose();
                readTimeOut = null;
            }
            readTimeOut = new System.Threading.Timer(DlgReadTimeOut, null, conReadTimeOut, System.Threading.Timeout.Infinite);

            switch (typeReadState)
            {
                case TypeReadState.Noting:
                    readChannel = 0x04;
                    typeReadState = TypeReadState.ServerItem;
                    QueryServerItem((byte)readChannel);
                    break;
                case TypeReadState.ServerItem:
                    switch (readChannel)
                    {
                        case 0x04:
                            readChannel = 0x06;
                            break;
                        case 0x06:
                            readChannel = 0x08;
                            break;
                        // After item 8 the description scan starts with channels 1 to 100. The
                        // QueryServerItem call after this switch runs in this case too, so item 1
                        // is requested as well; its reply does not advance the read, because the
                        // state is already Description.
                        default:
                            readChannel = 1;
                            readChannelSize = 100;
                            typeReadState = TypeReadState.Description;
                            ScanDescription((ushort)readChannel, readChannelSize);
                            break;
                    }
                    QueryServerItem((byte)readChannel);
                    break;
                case TypeReadState.Description:
                    if (dlgReadConfigurationResult != null)
                    {
                        dlgReadConfigurationResult(TypeReadConfigurationState.Progress);
                    }
                    // A negative result means the description scan is over, and reading continues
                    // from the first known channel.
                    if (readAnswerHighesChannel < 0)
                    {
                        readChannel = GetNextChannelIndex(0);
                        if (readChannel < 0)
                        {
                            ReadConfigurationFinish();
                        }
                        else
                        {
                            // Only applicationId is checked here, not the manufacturer id that
                            // SyrovioMode also needs. From this point readChannel counts function
                            // groups 1..40, not channels.
                            if (applicationId.Wert == 0x01)
                            {
                                readChannel = 1;
                                readSubIndividual = 0;
                                typeReadState = TypeReadState.ParameterByte;
                                ScanParameterByteFunctionGroup((ushort)readChannel);
                            }
                            else
                            {
                                typeReadState = TypeReadState.String;
                                ScanStrings((ushort)readChannel, 1);
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the next block starts after the highest channel returned or,
                        // when the block returned nothing, directly after the block just
                        // requested.
                        if (readAnswerHighesChannel > 0)
                        {
                            readChannel = (ushort)(readAnswerHighesChannel+1);
                        }
                        else
                        {
                            readChannel += readChannelSize;
                        }
                        readChannelSize = 100;
                        // Blocks are cut so that they end at 250 and at 1000. For example, from
                        // channel 200, 200+100+1 exceeds 250, so the size becomes 250-200+1 = 51;
                        // from 960 it becomes 1000-960+1 = 41.
                        if (readChannel < 250 && (readChannel + readChannelSize + 1) > 250)
                        {
                            readChannelSize = (ushort)(250-readChannel+1);
                        }
                        if ((readChannel + readChannelSize + 1) > 1000)
                        {
                            readChannelSize = (ushort)(1000-readChannel+1);
                        }
                        ScanDescription((ushort)readChannel, readChannelSize);
                    }
                    break;
                case TypeReadState.String:
                    // Moves to the next known channel and requests its single string; when no
                    // channel is left the read finishes.
                    readChannel = GetNextChannelIndex(readChannel);
                    if (readChannel < 0)
                    {
                        ReadConfigurationFinish();
                    }
                    else
                    {
                        typeReadState = TypeReadState.String;
                        ScanStrings((ushort)readChannel, 1);
                    }
                    break;
                case TypeReadState.ParameterByte:
                    bool sendOk = false;
                    // With readSubIndividual at 0, the group block has just been answered: if the
                    // group's code is 5, its six individual blocks follow, one per reply, and
                    // otherwise the next group is read. A code-5 group therefore takes one group
                    // request and six individual requests before readSubIndividual returns to 0.
                    if (readSubIndividual == 0)
                    {
                        ushort StartChannel = (ushort)(((readChannel - 1) * 6) + 5);
                        if (GetFunctionCodeOfRange(StartChannel, (ushort)(StartChannel + 5)) == 5)
                        {
                            readSubIndividual = 1;
                            ScanParameterByteFunctionGroupIndividual((ushort)readChannel, readSubIndividual);
                            sendOk = true;
                        }
                    }
                    else
                    {
                        readSubIndividual++;
                        if (readSubIndividual <= 6)
                        {
                            ScanParameterByteFunctionGroupIndividual((ushort)readChannel, readSubIndividual);
                            sendOk = true;
                        }
                        else
                        {
                            readSubIndividual = 0;
                        }
                    }
                    if (!sendOk)
                    {
                        // After group 40 the read finishes with Ok.
                        readChannel++;
                        if (readChannel > conMaxFunctionGroup)
                        {
                            ReadConfigurationFinish();
                        }
                        else
                        {
                            ScanParameterByteFunctionGroup((ushort)readChannel);
                        }
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fires when a step gets no reply within 500 s: resets the state so a new read can start
        /// and reports TimeOut. Frames already queued stay queued.
        /// </summary>
        private void DlgReadTimeOut(object state)
        {
            if (readTimeOut != null)
            {
                readTimeOut.Dispose();
                readTimeOut = null;
            }
            typeReadState = TypeReadState.Noting;
            if (dlgReadConfigurationResult != null)
            {
                dlgReadConfigurationResult(TypeReadConfigurationState.TimeOut);
            }
        }

        /// <summary>
        /// Stops the timeout, sets the state back to Noting so ReadConfigurationStart can run
        /// again, and reports Ok.
        /// </summary>
        private void ReadConfigurationFinish()
        {
            if (readTimeOut != null)
            {
                readTimeOut.Dispose();
                readTimeOut = null;
            }
            typeReadState = TypeReadState.Noting;
            if (dlgReadConfigurationResult != null)
            {
                dlgReadConfigurationResult(TypeReadConfigurationState.Ok);
            }
        }

        /// <summary>
        /// Walks all known channels, requesting one value at a time; each value reply calls
        /// ReadValuesNext until GetNextChannelIndex finds no higher channel.
        /// </summary>
        public void ReadValuesStart()
        {
            readValueChannel = 0;
            readValueChannelRunning = true;
            ReadValuesNext();
        }

        private void ReadValuesNext()
        {
            readValueChannel = GetNextChannelIndex(readValueChannel);
            if (readValueChannel < 0)
            {
                readValueChannelRunning = false;
                return;
            }
            ScanValues((ushort)readValueChannel, 1);
        }

        /// <summary>
        /// Builds a service-1 request with the item id as start and a count of 1; its reply is
        /// handled under sub-service 0x81.
        /// </summary>
        public void QueryServerItem(byte parItemId)
        {
            byte[] data;

            data = BaosFrameHelper.MakeFrame(1, parItemId, 1, 0);
            TransmitData(data);
        }

        /// <summary>
        /// Service-3 request for parSize channel descriptions from parStartChannel, answered under
        /// 0x83.
        /// </summary>
        public void ScanDescription(ushort parStartChannel, ushort parSize)
        {
            byte[] data;

            data = BaosFrameHelper.MakeFrame(3, parStartChannel, parSize, 0);
            TransmitData(data);
        }

        /// <summary>
        /// Service-4 request for description strings, answered under 0x84 with one entry per
        /// channel from the start.
        /// </summary>
        public void ScanStrings(ushort parStartChannel, ushort parSize)
        {
            byte[] data;

            data = BaosFrameHelper.MakeFrame(4, parStartChannel, parSize, 0);
            TransmitData(data);
        }

        /// <summary>
        /// Requests 31 (0x1F) parameter bytes at the start of the group's 217-index block; for
        /// example, group 3 starts at 2*217+1 = 435.
        /// </summary>
        public void ScanParameterByteFunctionGroup(ushort parFunctionGroupId)
        {
            byte[] data;

            ushort Index = (ushort)(((parFunctionGroupId - 1) * 217) + 1);
            data = BaosFrameHelper.MakeFrame(7, Index, 0x001F, 0);
            TransmitData(data);
        }

        /// <summary>
        /// Requests individual block k of a group at the group start plus k*31; for example, group
        /// 1 with k 6 gives 1+186 = 187, the last of the six blocks.
        /// </summary>
        public void ScanParameterByteFunctionGroupIndividual(ushort parFunctionGroupId, byte parIndividualIndex)
        {
            byte[] data;

            ushort Index = (ushort)(((parFunctionGroupId - 1) * 217) + 1);
            Index += (ushort)(parIndividualIndex * 0x1F);
            data = BaosFrameHelper.MakeFrame(7, Index, 0x001F, 0);
            TransmitData(data);
        }

        /// <summary>
        /// Service-5 request for the values of parSize channels from parStartChannel, with its
        /// single data byte set to 0; the replies go to HandlingGetDatapointValues.
        /// </summary>
        public void ScanValues(ushort parStartChannel, ushort parSize)
        {
            byte[] data;

            data = BaosFrameHelper.MakeFrame(5, parStartChannel, parSize, 1);
            data[BaosFrameHelper.conFrameDataStartIndex] = 0;
            TransmitData(data);
        }

        /// <summary>
        /// Writes one byte to a channel with service 6; the channel's stored value is not changed
        /// here, only by a later value reply.
        /// </summary>
        public void SendValue(ushort parChannel, byte parValue)
        {
            byte[] data;

            data = BaosFrameHelper.MakeFrame(6, parChannel, 1, 5);
            Binary.SetUInt16BigEndian(data, BaosFrameHelper.conFrameDataStartIndex, parChannel);  // Channel redundant
            data[18] = 0x03; // Value config
            data[19] = 0x01; // Size legth
            data[20] = parValue;  // New value
            TransmitData(data);
        }

        /// <summary>
        /// Same request as QueryServerItem(4).
        /// </summary>
        public void QueryManufactorId()
        {
            byte[] data;

            data = BaosFrameHelper.MakeFrame(1, 0x04, 1, 0);
            TransmitData(data);
        }

        /// <summary>
        /// Same request as QueryServerItem(8).
        /// </summary>
        public void QuerySerialNumber()
        {
            byte[] data;

            data = BaosFrameHelper.MakeFrame(1, 0x08, 1, 0);
            TransmitData(data);
        }

        /// <summary>
        /// Adds a device section with four fields and then, only if the device has children, a
        /// table with one header row and one row per channel showing number, title, value type, dp
        /// type and usage info.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            ReportSection subSection = null;
            ReportSectionRow row = null;
            string sectionTitle;

            sectionTitle = @"Device";
            string[] filter = new string[] { @"titel", "ipAddress", "serialNumber", "macAddress" };
            ReportFillParameter(sectionTitle, true, parSection, filter);

            sectionTitle = @"KNX Configuration";
            bool first = false;
            for (int i = 0; i < Count; i++)
            {
                // The table and its header row are created on the first pass of the loop, so with
                // no children there is no table.
                if (!first)
                {
                    subSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                    subSection.Title = sectionTitle;
                    subSection.TableOfContents = true;
                    subSection.TitleWithNumber = true;
                    parSection.AddSubSection(subSection);

                    row = new ReportSectionRow();
                    row.AddText(Resource.GetString("IDS_Number"), true);
                    row.AddText(Resource.GetString("IDS_Description"), true);
                    row.AddText(Resource.GetString("IDS_P_DataType"), true);
                    row.AddText(Resource.GetString("IDS_P_ObjectFunction"), true);
                    row.AddText(Resource.GetString("IDS_Usage"), true);
                    subSection.AddRow(row);


                    first = true;
                }
                KnxBaosChannel Channel = GetElement(i) as KnxBaosChannel;
                if (Channel != null)
                {
                    row = new ReportSectionRow();
                    HelperTableAddText(row, Channel, "channel");
                    HelperTableAddText(row, Channel, "titel");
                    HelperTableAddText(row, Channel, "valueType");
                    HelperTableAddText(row, Channel, "dpType");
                    HelperTableAddText(row, Channel, "usingInfo");
                    subSection.AddRow(row);
                }
            }
        }

        /// <summary>
        /// Creates a child from its XML name; only KnxBaosChannel is known, and any other name is
        /// logged and null returned. A new child gets an automatic title and a fresh GUID when
        /// asked for, and is added with the value/status filter.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            ElementDataItems newElement = null;
            if (xmlName == "KnxBaosChannel") { newElement = new KnxBaosChannel(); }
            else
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Make action: missing " + xmlName);
            }
            if (newElement != null)
            {
                if (autoTitel)
                {
                    AutoTitel(newElement, TitleSeperator.UnderScore);
                }
                if (makeGuid)
                {
                    Guid guid = Guid.NewGuid();
                    newElement.guid.ValidText = guid.ToString();
                }
                if (channelMessageFilter == null)
                {
                    channelMessageFilter = new StringContainer();
                    channelMessageFilter.Add("value");
                    channelMessageFilter.Add("status");
                }
                Add(newElement, TypeMessageFilter.OnlyChangeMessageFilterPositiv, channelMessageFilter);
            }

            return newElement;
        }

        /// <summary>
        /// The list helpers compare against this text, ignoring case, to recognise index 0; the
        /// channel entries use the different "n : title" form.
        /// </summary>
        public string GetTextChannelDisabled()
        {
            return @"0: " + Resource.GetString("IDS_Disabled");
        }

        /// <summary>
        /// Function-group counterpart of the Disabled text, with the "F0: " prefix.
        /// </summary>
        public string GetTextFunctionGroupDisabled()
        {
            return @"F0: " + Resource.GetString("IDS_Disabled");
        }

        /// <summary>
        /// Removes all children, clears the device fields and drops the client reference;
        /// applicationId is not among the fields cleared.
        /// </summary>
        public void Clear()
        {
            ClearContainer();
            titel.Clear();
            ipAddress.Clear();
            serialNumber.Clear();
            macAddress.Clear();
            manufactorId.Clear();
            client = null;
        }

        /// <summary>
        /// Makes this device match parKnxBaos: device fields are copied, channels are updated in
        /// place or added, the children are sorted by channel number, and channels absent from
        /// parKnxBaos are destroyed. Elements linked to a channel whose dp type changed or that
        /// disappears are unlinked, as are those linked to a function group whose code changed.
        /// Each unlink is logged when parLogChanges is given; without an AppApplication nothing is
        /// merged.
        /// </summary>
        public void Merge(KnxBaos parKnxBaos, StringContainer parLogChanges)
        {
            if (parKnxBaos == null)
            {
                return;
            }
            AppApplication appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;
            if (appApplication == null)
            {
                return;
            }
            titel.ValidText = parKnxBaos.titel.Text;
            ipAddress.ValidText = parKnxBaos.ipAddress.Text;
            serialNumber.ValidText = parKnxBaos.serialNumber.Text;
            macAddress.ValidText = parKnxBaos.macAddress.Text;
            manufactorId.ValidWert = parKnxBaos.manufactorId.Wert;

            applicationId.ValidWert = parKnxBaos.applicationId.Wert;

            for (int i = 0; i < parKnxBaos.Count; i++)
            {
                KnxBaosChannel knxBaosChannel = parKnxBaos.GetElement(i) as KnxBaosChannel;
                if (knxBaosChannel != null)
                {
                    // Channels are matched by channel number, not by position.
                    KnxBaosChannel knxBaosChannelExsist = GetKnxBaosChannel(knxBaosChannel.channel.Wert);
                    if (knxBaosChannelExsist != null)
                    {
                        // In SyrovioMode titles always come from the incoming channel's auto
                        // name, not from the read description.
                        if (!SyrovioMode)
                        {
                            if (knxBaosChannelExsist.titel.Text != knxBaosChannel.titel.Text)
                            {
                                knxBaosChannelExsist.titel.ValidText = knxBaosChannel.titel.Text;
                            }
                        }
                        else
                        {
                            knxBaosChannelExsist.titel.ValidText = knxBaosChannel.GetChannelAutoName();
                        }
                        if (knxBaosChannelExsist.valueType.Wert != knxBaosChannel.valueType.Wert)
                        {
                            knxBaosChannelExsist.valueType.ValidWert = knxBaosChannel.valueType.Wert;
                        }
                        if (knxBaosChannelExsist.configFlags.Wert != knxBaosChannel.configFlags.Wert)
                        {
                            knxBaosChannelExsist.configFlags.ValidWert = knxBaosChannel.configFlags.Wert;
                        }
                        // Users of the channel are unlinked before the new dp type is stored.
                        if (knxBaosChannelExsist.dpType.Wert != knxBaosChannel.dpType.Wert)
                        {
                            ClearUsingChannel(knxBaosChannel.channel.Wert, parLogChanges);
                            knxBaosChannelExsist.dpType.ValidWert = knxBaosChannel.dpType.Wert;
                        }
                        knxBaosChannelExsist.status.ValidWert = knxBaosChannel.status.Wert;
                        knxBaosChannelExsist.value.SetValidUInt16 = knxBaosChannel.value;

                        if (knxBaosChannelExsist.functionDescription.Text != knxBaosChannel.functionDescription.Text)
                        {
                            knxBaosChannelExsist.functionDescription.ValidText = knxBaosChannel.functionDescription.Text;
                        }
                        if (knxBaosChannelExsist.individualDescription.Text != knxBaosChannel.individualDescription.Text)
                        {
                            knxBaosChannelExsist.individualDescription.ValidText = knxBaosChannel.individualDescription.Text;
                        }
                        if (knxBaosChannelExsist.functionCode.Wert != knxBaosChannel.functionCode.Wert)
                        {
                            knxBaosChannelExsist.functionCode.ValidWert = knxBaosChannel.functionCode.Wert;
                            // Runs after the new code is stored and takes the group from the
                            // existing channel.
                            ClearUsingFunctionGroup(knxBaosChannelExsist.FunctionGroup, parLogChanges);
                        }
                    }
                    else
                    {
                        // A new channel receives a full copy of the incoming fields and is
                        // appended with the value/status filter; the sort below puts it in place.
                        knxBaosChannelExsist = new KnxBaosChannel();
                        knxBaosChannelExsist.channel.ValidWert = knxBaosChannel.channel.Wert;
                        if (!SyrovioMode)
                        {
                            knxBaosChannelExsist.titel.ValidText = knxBaosChannel.titel.Text;
                        }
                        else
                        {
                            knxBaosChannelExsist.titel.ValidText = knxBaosChannel.GetChannelAutoName();
                        }
                        knxBaosChannelExsist.valueType.ValidWert = knxBaosChannel.valueType.Wert;
                        knxBaosChannelExsist.configFlags.ValidWert = knxBaosChannel.configFlags.Wert;
                        knxBaosChannelExsist.dpType.ValidWert = knxBaosChannel.dpType.Wert;
                        knxBaosChannelExsist.status.ValidWert = knxBaosChannel.status.Wert;
                        knxBaosChannelExsist.value.SetValidUInt16 = knxBaosChannel.value;

                        knxBaosChannelExsist.functionDescription.ValidText = knxBaosChannel.functionDescription.Text;
                        knxBaosChannelExsist.individualDescription.ValidText = knxBaosChannel.individualDescription.Text;
                        knxBaosChannelExsist.functionCode.ValidWert = knxBaosChannel.functionCode.Wert;
                        if (channelMessageFilter == null)
                        {
                            channelMessageFilter = new StringContainer();
                            channelMessageFilter.Add("value");
                            channelMessageFilter.Add("status");
                        }
                        Add(knxBaosChannelExsist, TypeMessageFilter.OnlyChangeMessageFilterPositiv, channelMessageFilter);
                    }
                }
            }

            // Sorting and the ChangeOrder message happen only when the container exists.
            if (container != null)
            {
                container.Sort(CompareByChannelIndex);
                SendMessage(new ChangeMessage(this, TypeMessage.ChangeOrder));
            }

            // Delete single channels
            for (int i = Count - 1; i >= 0; i--)
            {
                KnxBaosChannel channel = GetElement(i) as KnxBaosChannel;
                if (channel != null)
                {
                    // Channel numbers unknown to parKnxBaos are unlinked from the application and
                    // destroyed; the loop runs from the end, so an element leaving the container
                    // does not shift the ones still to be visited.
                    if (parKnxBaos.GetKnxBaosChannel(channel.channel.Wert) == null)
                    {
                        ClearUsingChannel(channel.channel.Wert, parLogChanges);
                        channel.Destroy();
                    }
                }
            }
        }

        /// <summary>
        /// Orders channels ascending by number; a pair where either side is not a channel compares
        /// equal.
        /// </summary>
        static int CompareByChannelIndex(object x, object y)
        {
            KnxBaosChannel knxBaosChannelX = x as KnxBaosChannel;
            KnxBaosChannel knxBaosChannelY = y as KnxBaosChannel;
            if (knxBaosChannelX == null || knxBaosChannelY == null)
            {
                return 0;
            }
            if (knxBaosChannelX.channel.Wert < knxBaosChannelY.channel.Wert)
            {
                return -1;
            }
            if (knxBaosChannelX.channel.Wert > knxBaosChannelY.channel.Wert)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// For every KNX input or output element, each channel field equal to parChannel is set to
        /// 0 and logged separately, so an element using the channel in two fields gives two log
        /// lines.
        /// </summary>
        private void ClearUsingChannel(ushort parChannel, StringContainer parLogChanges)
        { 
            AppApplication appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;

            if (appApplication != null)
            {
                for (int i = 0; i < appApplication.inputContainer.Count; i++)
                {
                    Element element = appApplication.inputContainer.GetElement(i);
                    {
                        AppInput_KnxInput _Element = element as AppInput_KnxInput;
                        if (_Element != null)
                        {
                            if (_Element.knx1BitChannel.Wert == parChannel)
                            {
                                _Element.knx1BitChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx4BitChannel.Wert == parChannel)
                            {
                                _Element.knx4BitChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx1BitStatusChannel.Wert == parChannel)
                            {
                                _Element.knx1BitStatusChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }

                    {
                        AppInput_KnxInputPercent _Element = element as AppInput_KnxInputPercent;
                        if (_Element != null)
                        {
                            if (_Element.knx1ByteChannel.Wert == parChannel)
                            {
                                _Element.knx1ByteChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputScene _Element = element as AppInput_KnxInputScene;
                        if (_Element != null)
                        {
                            if (_Element.knx1ByteChannel.Wert == parChannel)
                            {
                                _Element.knx1ByteChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputMotion _Element = element as AppInput_KnxInputMotion;
                        if (_Element != null)
                        {
                            if (_Element.knx1BitChannel.Wert == parChannel)
                            {
                                _Element.knx1BitChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputLightlevel _Element = element as AppInput_KnxInputLightlevel;
                        if (_Element != null)
                        {
                            if (_Element.knx2ByteChannel.Wert == parChannel)
                            {
                                _Element.knx2ByteChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }
                }

                for (int i = 0; i < appApplication.outputContainer.Count; i++)
                {
                    Element element = appApplication.outputContainer.GetElement(i);
                    {
                        AppOutput_KnxLight _Element = element as AppOutput_KnxLight;
                        if (_Element != null)
                        {
                            if (_Element.knx1BitChannel.Wert == parChannel)
                            {
                                _Element.knx1BitChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx1ByteChannel.Wert == parChannel)
                            {
                                _Element.knx1ByteChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }
                    {
                        AppOutput_KnxLightMonitor _Element = element as AppOutput_KnxLightMonitor;
                        if (_Element != null)
                        {
                            if (_Element.knx1BitChannel.Wert == parChannel)
                            {
                                _Element.knx1BitChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx1ByteChannel.Wert == parChannel)
                            {
                                _Element.knx1ByteChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }
                    {
                        AppOutput_KnxBlind _Element = element as AppOutput_KnxBlind;
                        if (_Element != null)
                        {
                            if (_Element.knx1BitUpDownChannel.Wert == parChannel)
                            {
                                _Element.knx1BitUpDownChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx1BitStopChannel.Wert == parChannel)
                            {
                                _Element.knx1BitStopChannel.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx8BitPosition.Wert == parChannel)
                            {
                                _Element.knx8BitPosition.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx8BitLamella.Wert == parChannel)
                            {
                                _Element.knx8BitLamella.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx8BitPositionFeedback.Wert == parChannel)
                            {
                                _Element.knx8BitPositionFeedback.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            if (_Element.knx8BitLamellaFeedback.Wert == parChannel)
                            {
                                _Element.knx8BitLamellaFeedback.ValidWert = 0;
                                AddInfoToLogChanges(_Element, parChannel, parLogChanges);
                            }
                            continue;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Logs "Diskonnect", the element's title and "from ID" with the channel number, only when
        /// a log container was passed.
        /// </summary>
        private void AddInfoToLogChanges(Element parElement, ushort parChannel, StringContainer parLogChanges)
        {
            if (parLogChanges != null)
            {
                parLogChanges.Add(@"Diskonnect " + parElement.Titel.Text + " from ID " + parChannel.ToString());
            }
        }

        /// <summary>
        /// Resets functionGroup to 0 only on AppOutput_KnxLight and AppOutput_KnxBlind elements
        /// that use the group; the other KNX types are matched and passed over unchanged.
        /// </summary>
        private void ClearUsingFunctionGroup(byte parFunctionGroup, StringContainer parLogChanges)
        {
            AppApplication appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;

            if (appApplication != null)
            {
                for (int i = 0; i < appApplication.inputContainer.Count; i++)
                {
                    Element element = appApplication.inputContainer.GetElement(i);
                    {
                        AppInput_KnxInput _Element = element as AppInput_KnxInput;
                        if (_Element != null)
                        {
                            continue;
                        }
                    }

                    {
                        AppInput_KnxInputPercent _Element = element as AppInput_KnxInputPercent;
                        if (_Element != null)
                        {
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputScene _Element = element as AppInput_KnxInputScene;
                        if (_Element != null)
                        {
                            continue;
                        }
                    }
                    {
                        AppInput_KnxInputMotion _Element = element as AppInput_KnxInputMotion;
                        if (_Element != null)
                        {
                            continue;
                        }
                    }
                }

                for (int i = 0; i < appApplication.outputContainer.Count; i++)
                {
                    Element element = appApplication.outputContainer.GetElement(i);
                    {
                        AppOutput_KnxLight _Element = element as AppOutput_KnxLight;
                        if (_Element != null)
                        {
                            if (_Element.functionGroup.Wert == (uint)parFunctionGroup)
                            {
                                _Element.functionGroup.ValidWert = 0;
                                AddInfoFunctionGroupDisconnectToLogChanges(_Element, parFunctionGroup, parLogChanges);
                            }
                            continue;
                        }
                    }
                    {
                        AppOutput_KnxLightMonitor _Element = element as AppOutput_KnxLightMonitor;
                        if (_Element != null)
                        {
                            continue;
                        }
                    }
                    {
                        AppOutput_KnxBlind _Element = element as AppOutput_KnxBlind;
                        if (_Element != null)
                        {
                            if (_Element.functionGroup.Wert == (uint)parFunctionGroup)
                            {
                                _Element.functionGroup.ValidWert = 0;
                                AddInfoFunctionGroupDisconnectToLogChanges(_Element, parFunctionGroup, parLogChanges);
                            }
                            continue;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Logs "Diskonnect", the element's title and "from Function Group" with the group number,
        /// only when a log container was passed.
        /// </summary>
        private void AddInfoFunctionGroupDisconnectToLogChanges(Element parElement, byte parFunctionGroup, StringContainer parLogChanges)
        {
            if (parLogChanges != null)
            {
                parLogChanges.Add(@"Diskonnect " + parElement.Titel.Text + " from Function Group " + parFunctionGroup.ToString());
            }
        }

        /// <summary>
        /// Refreshes each channel's usage text: it is cleared first and then set to the
        /// application's reason when the channel is reported as not usable with a non-empty reason.
        /// With a null application every text ends up cleared.
        /// </summary>
        public void UpdateUsingInfo(AppApplication parApplication)
        {
            for (int i = 0; i < Count; i++)
            {
                KnxBaosChannel knxBaosChannel = GetElement(i) as KnxBaosChannel;
                if (knxBaosChannel != null)
                {
                    knxBaosChannel.usingInfo.Clear();
                    if (parApplication != null)
                    {
                        string errorText = string.Empty;
                        // The same usability check that the selection lists use through their
                        // delegates decides the text shown in the report's usage column.
                        if (!parApplication.DlgIsKnxBaosChannelUsable(knxBaosChannel.channel.Wert, ref errorText))
                        {
                            if (!string.IsNullOrEmpty(errorText))
                            {
                                knxBaosChannel.usingInfo.ValidText = errorText;
                            }
                        }
                    }
                }
            }
        }
    }
}
