/*
 * Gathers the receivers of an event and sends the event text to them over UDP. Multicast receivers
 * share one text that lists all their names after the message and goes out once, while every other
 * receiver gets its own text, with optional repeats. Any receiver that asks for updates, multicast
 * or not, is then sent an AddIp command and three pingping texts at its own address.
 * CaptureReceiver must be called before SendMessage; with no captured receivers nothing is sent.
 */
using System.Collections.Generic;
using System.Text;
using Syrovio.DaliProControl.RemoteLibrary.Communication;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class EventMessageBuilder
    {
        /// <summary>
        /// Created on the first CaptureReceiver call and null until then.
        /// </summary>
        private List<EventMessageBuilderItem> _list;

        public void CaptureReceiver(string parReceiver, bool parMulticast, string parIp, int parPort, uint parConnectionIpAddress, bool parRepeatMessag, bool parRequestUpdate)
        {
            if (_list == null)
            {
                _list = new List<EventMessageBuilderItem>();
            }
            EventMessageBuilderItem itm = new EventMessageBuilderItem(parReceiver, parMulticast, parIp, parPort, parConnectionIpAddress, parRepeatMessag, parRequestUpdate);
            _list.Add(itm);
        }

        public void SendMessage(UdpServer parUdpServer, string parMessage)
        {
            // Built lazily so that no multicast text is sent when no receiver is multicast. With
            // message "on" and multicast receivers A and B, it becomes "on A B".
            StringBuilder sb = null;

            if (_list != null)
            {
                foreach (EventMessageBuilderItem itm in _list)
                {
                    if (itm.Multicast)
                    {
                        if (sb == null)
                        {
                            sb = new StringBuilder();
                            sb.Append(parMessage);
                            sb.Append(" ");
                        }
                        else
                        {
                            sb.Append(" ");
                        }
                        sb.Append(itm.Receiver);
                    }
                }

                if (sb != null)
                {
                    // One text for all multicast receivers, to the multicast group (no address).
                    string mcText = sb.ToString();
                    parUdpServer.SendTextWithOwnName(0, ref mcText, null, parUdpServer.Port);
                }

                // Each unicast receiver gets "message receiver". With RepeatMessage the text is
                // sent twice more with extra arguments 1 and 2, each from a fresh copy because the
                // text is passed by ref.
                foreach (EventMessageBuilderItem itm in _list)
                {
                    if (!itm.Multicast)
                    {
                        string parText = parMessage + " " + itm.Receiver;
                        string parText2 = parText;
                        parUdpServer.SendTextWithOwnName(itm.ConnectionIpAddress, ref parText2, itm.Ip, itm.Port);
                        if (itm.RepeatMessage)
                        {
                            parText2 = parText;
                            parUdpServer.SendTextWithOwnName(itm.ConnectionIpAddress, ref parText2, itm.Ip, itm.Port, 1);
                            parText2 = parText;
                            parUdpServer.SendTextWithOwnName(itm.ConnectionIpAddress, ref parText2, itm.Ip, itm.Port, 2);
                        }
                    }

                    // Checked for every receiver inside the same loop, so for a unicast receiver
                    // the update texts follow its own message.
                    if (itm.RequestUpdate)
                    {
                        string parText = "AddIp 1 0 0";
                        parUdpServer.SendTextWithOwnName(itm.ConnectionIpAddress, ref parText, itm.Ip, itm.Port);

                        parText = "pingping 0";
                        parUdpServer.SendTextWithOwnName(itm.ConnectionIpAddress, ref parText, itm.Ip, itm.Port);
                        parText = "pingping 1";
                        parUdpServer.SendTextWithOwnName(itm.ConnectionIpAddress, ref parText, itm.Ip, itm.Port);
                        parText = "pingping 2";
                        parUdpServer.SendTextWithOwnName(itm.ConnectionIpAddress, ref parText, itm.Ip, itm.Port);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Data for one captured receiver. ConnectionIpAddress, Ip and Port are passed unchanged to
    /// SendTextWithOwnName.
    /// </summary>
    public class EventMessageBuilderItem
    {
        public string Ip { get; set; }
        public bool Multicast { get; set; }
        public int Port { get; set; }
        public string Receiver { get; set; }
        public bool RequestUpdate { get; set; }
        public bool RepeatMessage { get; set; }
        public uint ConnectionIpAddress { get; set; }

        public EventMessageBuilderItem(string parReceiver, bool parMulticast, string parIp, int parPort, uint parConnectionIpAddress, bool parRepeatMessage, bool parRequestUpdate)
        {
            Receiver = parReceiver;
            Multicast = parMulticast;
            Ip = parIp;
            Port = parPort;
            ConnectionIpAddress = parConnectionIpAddress;
            RepeatMessage = parRepeatMessage;
            RequestUpdate = parRequestUpdate;
        }
    }
}
