/*
 * Discovers control devices over UDP and passes every received datagram to a shared
 * ControlDeviceDataContainer. StartSearch broadcasts "Show 0 0" on each channel of the UdpServer,
 * sends it again after 100 and 200 ms, and arms a timeout timer; each Exist answer or data change
 * restarts that timer, and when it finally fires OnDeviceSearchFinish is raised. DlgUdpReceive,
 * hooked to the server's receive event in Init, wraps each datagram in a MessageData and lets the
 * container process it. It then replies by multicast or unicast and schedules a new search when
 * the message reports an alternation. A separate loop sends AddIp to unicast devices and repeats
 * every nine minutes.
 */
using System;
using System.Linq;

using System.Threading;

using Syrovio.DaliProControl.RemoteLibrary.Model;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Communication
{
    /// <summary>
    /// Init subscribes DlgUdpReceive to the server's receive event, so Destructor must be called to
    /// detach it before the instance is dropped.
    /// </summary>
    public class ControlDeviceUdp
    {
        /// <summary>
        /// One-shot timer that re-runs the AddIp loop; it stays null when the last loop found no
        /// unicast device.
        /// </summary>
        private Timer _addIpAddressTimer;

        /// <summary>
        /// One-shot 1 s timer set by StartSearchDelayed; while it is non-null a delayed search is
        /// already pending.
        /// </summary>
        private Timer _searchDelayedTimer;
        private ControlDeviceDataContainer _controlDeviceDataContainer;
        /// <summary>
        /// Flags combined in Init and handed to every MessageData so the container knows how to
        /// treat each message.
        /// </summary>
        private TypeMessageFlags _messageFlags;

        /// <summary>
        /// Retry timers that resend the search broadcast 100 ms and 200 ms after StartSearch.
        /// </summary>
        private Timer _searchTriay2Timer;
        private Timer _searchTriay3Timer;

        /// <summary>
        /// Exists only while a search is running; IsSearching reports whether it is set.
        /// </summary>
        private Timer _searchTimeOutTimer;
        /// <summary>
        /// Period in ms used each time the timeout timer is re-armed; zero means no timer is
        /// created.
        /// </summary>
        private int _searchTimeOut;

        /// <summary>
        /// Address list of the last StartSearch, kept so both retry broadcasts reach the same
        /// unicast targets.
        /// </summary>
        private string[] searchRepeatIpAddressList;

        public UdpServer PropUdpServer { get; set; }

        /// <summary>
        /// Raised after a message changed data, and after an alternation cleared the container.
        /// </summary>
        private event ChangedEventHandler _onContentChangedEventHandler;

        public event ChangedEventHandler OnContentChangedEventHandler
        {
            add
            {
                _onContentChangedEventHandler += value;
            }
            remove
            {
                _onContentChangedEventHandler -= value;
            }
        }

        /// <summary>
        /// Raised on the timeout timer's thread once no answer or change arrived within
        /// _searchTimeOut.
        /// </summary>
        private event ChangedEventHandler _onDeviceSearchFinish;

        public event ChangedEventHandler OnDeviceSearchFinish
        {
            add
            {
                _onDeviceSearchFinish += value;
            }
            remove
            {
                _onDeviceSearchFinish -= value;
            }
        }

        /// <summary>
        /// Same as the five-argument constructor with flagUnitData false.
        /// </summary>
        public ControlDeviceUdp(ControlDeviceDataContainer parControlDeviceDataContainer, UdpServer parUdpServer, Boolean flagOnlyExisting, Boolean flagInfoIsDeviceFount)
        {
            Init(parControlDeviceDataContainer, parUdpServer, flagOnlyExisting, flagInfoIsDeviceFount, false);
        }

        public ControlDeviceUdp(ControlDeviceDataContainer parControlDeviceDataContainer, UdpServer parUdpServer, Boolean flagOnlyExisting, Boolean flagInfoIsDeviceFount, Boolean flagUnitData)
        {
            Init(parControlDeviceDataContainer, parUdpServer, flagOnlyExisting, flagInfoIsDeviceFount, flagUnitData);
        }


        /// <summary>
        /// _messageFlags is only ever ORed, so calling Init again adds flags to the old ones and
        /// adds a second receive subscription.
        /// </summary>
        public void Init(ControlDeviceDataContainer parControlDeviceDataContainer, UdpServer parUdpServer, Boolean flagOnlyExisting, Boolean flagInfoIsDeviceFount, Boolean flagUnitData)
        {
            _controlDeviceDataContainer = parControlDeviceDataContainer;

            PropUdpServer = parUdpServer;

            if (PropUdpServer != null)
                PropUdpServer.OnUdpReceiveEventHandler += new UdpReceiveEventHandler(DlgUdpReceive);

            // flagOnlyExisting sets InfoIsDeviceFount as well, so flagInfoIsDeviceFount adds
            // nothing when it is also true.
            if (flagOnlyExisting)
            {
                _messageFlags |= TypeMessageFlags.NoConfigurationData;
                _messageFlags |= TypeMessageFlags.InfoIsDeviceFount;
            }

            if (flagInfoIsDeviceFount)
            {
                _messageFlags |= TypeMessageFlags.InfoIsDeviceFount;
            }

            if (flagUnitData)
            {
                _messageFlags |= TypeMessageFlags.UnitData;
            }
        }

        /// <summary>
        /// A new delegate instance still removes the handler, because delegate removal matches by
        /// target and method.
        /// </summary>
        public void Destructor()
        {
            if (PropUdpServer != null)
                PropUdpServer.OnUdpReceiveEventHandler -= new UdpReceiveEventHandler(DlgUdpReceive);
        }

        public void DlgUdpReceive(UdpChannel parSourceUdpChannel, String parSourceIpAddress, ushort parSourcePort, byte[] parData)
        {
            bool useMulticast = false;
            // The whole datagram decoded as text from offset 0; the multicast check and
            // MessageData both use this text.
            string messageCommand = BinaryUtils.BinaryToString(parData, 0);
            // A channel still in Unknown switches to multicast on the first message containing
            // "Exist". SendSearchByChannel resets every channel to Unknown before each search.
            if (parSourceUdpChannel.SupportMulticast == TypeSupportMulicast.Unknown && messageCommand.Contains("Exist"))
            {
                parSourceUdpChannel.SupportMulticast = TypeSupportMulicast.Yes;
            }
            // Without a container, only the multicast detection above takes place.
            if (_controlDeviceDataContainer != null)
            {
                if (parSourceUdpChannel.SupportMulticast == TypeSupportMulicast.Yes)
                {
                    useMulticast = true;
                }
                // MessageData receives the receiving channel's own address and port, not the
                // sender's, together with the raw bytes.
                var messageData = new MessageData(messageCommand,
                                                  UdpBase.DeviceName,
                                                  parSourceUdpChannel.OwnIpAddress,
                                                  parSourceUdpChannel.OwnIpPort,
                                                  useMulticast,
                                                  _messageFlags,
                                                  parData);
                _controlDeviceDataContainer.SetMessage(messageData);
                // An Exist answer counts as search activity, so the timeout gets a full new period
                // before the reply is sent.
                if (messageData.ExistAnswer())
                {
                    RestartSearchTimeOutTimer();
                    // A multicast-capable channel with a message that allows multicast replies
                    // through the server; otherwise the reply goes straight to the sender's
                    // address and port on the same channel, and any repeat handler the message
                    // carries is started there.
                    if (useMulticast && !messageData.NoMulticast)
                    {
                        PropUdpServer.Send(messageData.Answer);
                    }
                    else
                    {
                        parSourceUdpChannel.Send(messageData.Answer, parSourceIpAddress, parSourcePort);
                        if (messageData.TimeOutSendRepeat != null)
                        {
                            messageData.TimeOutSendRepeat.StartHandling(parSourceUdpChannel, parSourceIpAddress, parSourcePort);
                        }
                    }
                }
                // Listeners are notified first, then the container adjusts suppression and
                // property queries through the server; restarting the timeout keeps the search
                // alive while data keeps arriving.
                if (messageData.DataChanged)
                {
                    if (_onContentChangedEventHandler != null)
                        _onContentChangedEventHandler();

                    _controlDeviceDataContainer.ManageSupressUsing(PropUdpServer);

                    RestartSearchTimeOutTimer();
                    _controlDeviceDataContainer.InitDevicePropertyQueryHelper(PropUdpServer);
                }

                // An alternation schedules a fresh search 1 s later and empties the container, so
                // listeners see an empty list until devices answer again.
                if (messageData.Alternation)
                {
                    StartSearchDelayed();
                    _controlDeviceDataContainer.Clear();

                    if (_onContentChangedEventHandler != null)
                        _onContentChangedEventHandler();
                }
            }
        }

        /// <summary>
        /// Only one delayed search can be pending; further calls are ignored until the timer fires.
        /// </summary>
        public void StartSearchDelayed()
        {
            if (_searchDelayedTimer == null)
                _searchDelayedTimer = new System.Threading.Timer(DlgSearchDelayed, null, 1000, Timeout.Infinite);
        }

        /// <summary>
        /// Disposes its own timer, then searches with a 2000 ms timeout only if no timeout timer is
        /// running, i.e. no search is already under way.
        /// </summary>
        private void DlgSearchDelayed(object state)
        {
            // Timer stoppen
            if (_searchDelayedTimer != null)
            {
                _searchDelayedTimer.Dispose();
                _searchDelayedTimer = null;
            }

            if (_searchTimeOutTimer == null)
            {
                StartSearch(2000);
            }
        }

        public void StartSearch(int parSearchTimeOut)
        {
            StartSearch(parSearchTimeOut, null);
        }

        /// <summary>
        /// Does nothing without a container or server. The timeout timer is armed before the first
        /// broadcast so early answers can restart it; with parSearchTimeOut 0 no timer is made,
        /// IsSearching stays false and OnDeviceSearchFinish is not raised for this search.
        /// </summary>
        public void StartSearch(int parSearchTimeOut, string[] parIpAddressList)
        {
            if (_controlDeviceDataContainer == null || PropUdpServer == null)
            {
                return;
            }
            _searchTimeOut = parSearchTimeOut;
            RestartSearchTimeOutTimer();
            searchRepeatIpAddressList = parIpAddressList;
            // The server is refreshed before SendSearchByChannel walks its UdpChannelList.
            PropUdpServer.Refresh();

            SendSearchByChannel(parIpAddressList);

            // Old retry timers are disposed before new ones start, so a repeated StartSearch still
            // leads to exactly two resends.
            if (_searchTriay2Timer != null)
            {
                _searchTriay2Timer.Dispose();
                _searchTriay2Timer = null;
            }
            _searchTriay2Timer = new System.Threading.Timer(DlgSearchTriay2Timer, null, 100, Timeout.Infinite);

            if (_searchTriay3Timer != null)
            {
                _searchTriay3Timer.Dispose();
                _searchTriay3Timer = null;
            }
            _searchTriay3Timer = new System.Threading.Timer(DlgSearchTriay3Timer, null, 200, Timeout.Infinite);
        }

        private void DlgSearchTriay2Timer(object state)
        {
            // Timer stoppen
            if (_searchTriay2Timer != null)
            {
                _searchTriay2Timer.Dispose();
                _searchTriay2Timer = null;
            }

            SendSearchByChannel(searchRepeatIpAddressList);
        }

        private void DlgSearchTriay3Timer(object state)
        {
            // Timer stoppen
            if (_searchTriay3Timer != null)
            {
                _searchTriay3Timer.Dispose();
                _searchTriay3Timer = null;
            }

            SendSearchByChannel(searchRepeatIpAddressList);
        }

        /// <summary>
        /// For each channel, multicast detection is reset, "Show 0 0" is broadcast to the channel's
        /// local broadcast address on the server port and port + 1, and then sent to each listed
        /// address on the server port only. Each send gets its own variable or a freshly assigned
        /// string, because SendTextWithOwnName takes the text by ref.
        /// </summary>
        private void SendSearchByChannel(string[] parIpAddressList)
        {
            try
            {
                if (PropUdpServer != null && PropUdpServer.UdpChannelList != null && PropUdpServer.UdpChannelList.Count > 0)
                {
                    foreach (UdpChannel udpChannel in PropUdpServer.UdpChannelList)
                    {
                        // An exception on one channel is logged and the loop moves on to the next
                        // channel.
                        try
                        {
                            udpChannel.SupportMulticast = TypeSupportMulicast.Unknown;
                            var commandStr = "Show 0 0";
                            var commandStrSecondPort = "Show 0 0";
                            string localBroadcastIpV4Address = udpChannel.LocalBroadcastIpAddress;
                            udpChannel.SendTextWithOwnName(ref commandStr, localBroadcastIpV4Address, PropUdpServer.Port);
                            udpChannel.SendTextWithOwnName(ref commandStrSecondPort, localBroadcastIpV4Address, PropUdpServer.Port + 1);
                            if (parIpAddressList != null)
                            {
                                for(var i=0;i< parIpAddressList.Length;i++)
                                {
                                    commandStr = "Show 0 0";
                                    udpChannel.SendTextWithOwnName(ref commandStr, parIpAddressList[i], PropUdpServer.Port);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            System.Console.WriteLine(e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
            }
        }

        /// <summary>
        /// True while the timeout timer exists, i.e. from StartSearch with a positive timeout until
        /// DlgSearchTimeOut runs.
        /// </summary>
        public Boolean IsSearching()
        {
            if (_searchTimeOutTimer != null)
                return true;
            return false;
        }

        /// <summary>
        /// Replacing the timer grants a whole new period: with 2000 ms, an answer at 1500 ms moves
        /// the finish to 3500 ms.
        /// </summary>
        private void RestartSearchTimeOutTimer()
        {
            if (_searchTimeOutTimer != null)
                _searchTimeOutTimer.Dispose();
            if (_searchTimeOut > 0)
                _searchTimeOutTimer = new System.Threading.Timer(DlgSearchTimeOut, null, _searchTimeOut, Timeout.Infinite);
            else
                _searchTimeOutTimer = null;
        }

        /// <summary>
        /// Setting _searchTimeOut to 0 stops later answers from re-arming the timer until
        /// StartSearch sets a new timeout; exceptions from finish handlers are swallowed.
        /// </summary>
        private void DlgSearchTimeOut(object state)
        {
            try
            {
                // Timer stoppen
                if (_searchTimeOutTimer != null)
                {
                    _searchTimeOutTimer.Dispose();
                    _searchTimeOutTimer = null;
                }
                _searchTimeOut = 0;

                if (_onDeviceSearchFinish != null)
                    _onDeviceSearchFinish();
            }
            catch { }
        }

        // --- AddIpAddressToDevice
        public void StartAddIpAddressToDeviceLoop(Boolean parUpdate)
        {
            AddIpAddressToDeviceLoop(parUpdate);
        }

        /// <summary>
        /// Only devices with UseMulticast false get AddIp, with "AddIp 1 0 0" when parUpdate is set
        /// and "AddIp 0 0 0" otherwise. The repeat delay 60000*9 = 540000 ms is nine minutes, and
        /// every repeat uses the non-update form.
        /// </summary>
        private void AddIpAddressToDeviceLoop(Boolean parUpdate)
        {
            // Timer stoppen
            if (_addIpAddressTimer != null)
            {
                _addIpAddressTimer.Dispose();
                _addIpAddressTimer = null;
            }

            Boolean flagTimer = false;
            if (_controlDeviceDataContainer != null && PropUdpServer != null)
            {
                for (int i = 0; i < _controlDeviceDataContainer.Count; i++)
                {
                    ControlDeviceData controlDeviceData = _controlDeviceDataContainer.GetControlDeviceData(i);
                    if (controlDeviceData.UseMulticast == false)
                    {
                        String commandStr;
                        // --- AddIpAddressToDeviceLoop (update)
                        if (parUpdate)
                            commandStr = "AddIp 1 0 0";
                        else
                            commandStr = "AddIp 0 0 0";

                        PropUdpServer.SendTextWithOwnName(ref commandStr, controlDeviceData.IpAddress, controlDeviceData.IpPortUdp);
                        flagTimer = true;
                    }
                }
            }

            // Startet den Wiederholung-Timer nur, falls kein Multicast
            if (flagTimer)
                _addIpAddressTimer = new System.Threading.Timer(DlgAddIpAddressTimer, null, 60000*9, Timeout.Infinite);
        }

        /// <summary>
        /// Runs the loop with parUpdate false; the loop disposes this timer and starts a new one if
        /// a unicast device remains.
        /// </summary>
        public void DlgAddIpAddressTimer(object state)
        {
            StartAddIpAddressToDeviceLoop(false);
        }
    }
}
