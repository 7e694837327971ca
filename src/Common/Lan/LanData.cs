/*
 * Reads and writes the LAN settings of a DALI unit's adapter by sending option messages through
 * its OptionSend, using option number 1 for the DHCP flag, 2 for the IP address, 3 for the subnet
 * mask and 4 for the gateway. Setters send a set-parameter message with no callback and return 1
 * once it is sent, or -1 if the unit or adapter is null or an exception is caught. Getters reset
 * the shared event, send a query with a result callback and a fresh list as its tag, then block
 * until the callback sets the event or the timeout passes. A getter returns the list's single
 * entry when it has the expected type and otherwise returns the caller's default.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using DaliCommunication;
using DaliCommunication.Adapter;


namespace Common.Lan
{
    public class LanData
    {
        /// <summary>
        /// Shared by every getter on this instance: a Set from any callback releases whichever call
        /// is currently waiting on it.
        /// </summary>
        private ManualResetEvent lanDataDone = new ManualResetEvent(false);
        /// <summary>
        /// Upper bound on how long a getter blocks for a reply; when it passes, the list is usually
        /// empty and the default value is returned.
        /// </summary>
        private int timeout = 800;  // in ms


        /// <summary>
        /// Returns 1 only means the message was handed to the adapter, since no reply is awaited;
        /// failures inside the send are caught and give -1.
        /// </summary>
        public int SetDHPC(DaliUnit_BaseExtended parDaliUnit, bool parDHPC)
        {
            int retval = -1;

            try
            {
                if (parDaliUnit != null && parDaliUnit.adapter != null)
                {
                    byte[] value = new byte[1];
                    // The flag travels as a single byte, 1 for true and 0 for false.
                    value[0] = parDHPC == true ? (byte)1 : (byte)0;

                    byte[] data = Adapter_Base.HelperSetParameterOption(1, value);

                    parDaliUnit.adapter.OptionSend(data, null, null);
                    retval = 1;
                }
            }
            catch { }

            return retval;
        }


        /// <summary>
        /// Blocks the calling thread for up to the timeout while waiting for the reply.
        /// </summary>
        public bool GetDHPC(DaliUnit_BaseExtended parDaliUnit, bool parDefaultValue)
        {
            bool retval = parDefaultValue;

            if (parDaliUnit != null && parDaliUnit.adapter != null)
            {
                List<object> l = new List<object>();

                // Reset before sending, so a Set left over from an earlier query cannot end this
                // wait early.
                this.lanDataDone.Reset();

                byte[] data = Adapter_Base.HelperQueryParameterOption(1);
                parDaliUnit.adapter.OptionSend(data, DlgDhcpResult, l);

                // The return value of WaitOne is ignored; the list contents decide the result, so
                // a timeout and an unparsable reply both fall back to the default.
                this.lanDataDone.WaitOne(timeout, true);
                // The type check guards against a missing or unexpected entry; an empty list keeps
                // parDefaultValue.
                if (l.Count == 1 && l[0] is bool)
                {
                    retval = (bool)l[0];
                }
            }

            return retval;

        }


        /// <summary>
        /// Callback for the DHCP query; the tag is the list passed to OptionSend by GetDHPC.
        /// </summary>
        private void DlgDhcpResult(byte[] data, object tag)
        {
            try
            {
                byte[] tmp = Adapter_Base.HelperGetParameterOption(1, data);
                List<object> l = tag as List<object>;

                if (tmp != null && l != null)
                {
                    // Any non-zero byte counts as true, e.g. a reply value of 2 yields true.
                    l.Add(tmp[0] == 0 ? false : true);
                }
            }
            catch { }

            // Set outside the try so the waiting getter is released even when parsing throws,
            // instead of sitting out the full timeout.
            this.lanDataDone.Set();

        }



        public int SetSubNetMask(DaliUnit_BaseExtended parDaliUnit, IPAddress parIp)
        {
            int retval = -1;

            try
            {
                if (parDaliUnit != null && parDaliUnit.adapter != null)
                {
                    // A null parIp throws here, which the catch turns into -1.
                    byte[] value = parIp.GetAddressBytes();
                    byte[] data = Adapter_Base.HelperSetParameterOption(3, value);

                    parDaliUnit.adapter.OptionSend(data, null, null);
                    retval = 1;
                }
            }
            catch { }

            return retval;
        }


        public IPAddress GetSubNetMask(DaliUnit_BaseExtended parDaliUnit, IPAddress parDefaultValue)
        {
            IPAddress retval = parDefaultValue;

            if (parDaliUnit != null && parDaliUnit.adapter != null)
            {
                List<object> l = new List<object>();

                this.lanDataDone.Reset();

                byte[] data = Adapter_Base.HelperQueryParameterOption(3);
                parDaliUnit.adapter.OptionSend(data, DlgSubNetMaskResult, l);

                this.lanDataDone.WaitOne(this.timeout, true);
                if (l.Count == 1 && l[0] is IPAddress)
                {
                    retval = l[0] as IPAddress;
                }
            }

            return retval;

        }


        /// <summary>
        /// Callback for the subnet mask query; adds nothing if the reply cannot be read, leaving
        /// GetSubNetMask to return its default.
        /// </summary>
        private void DlgSubNetMaskResult(byte[] data, object tag)
        {
            try
            {
                byte[] tmp = Adapter_Base.HelperGetParameterOption(3, data);
                List<object> l = tag as List<object>;

                if (tmp != null && l != null)
                {
                    // Copies the first four bytes as an IPv4 address; a reply shorter than four
                    // bytes throws here, is caught, and adds nothing to the list.
                    byte[] ip = new byte[4] { tmp[0], tmp[1], tmp[2], tmp[3] };

                    l.Add(new IPAddress(ip));
                }
            }
            catch { }

            // Always signals, whether or not an address was added.
            this.lanDataDone.Set();

        }




        public int SetGateway(DaliUnit_BaseExtended parDaliUnit, IPAddress parIp)
        {
            int retval = -1;

            try
            {
                if (parDaliUnit != null && parDaliUnit.adapter != null)
                {
                    byte[] value = parIp.GetAddressBytes();
                    byte[] data = Adapter_Base.HelperSetParameterOption(4, value);

                    parDaliUnit.adapter.OptionSend(data, null, null);
                    retval = 1;
                }
            }
            catch { }

            return retval;
        }


        public IPAddress GetGateway(DaliUnit_BaseExtended parDaliUnit, IPAddress parDefaultValue)
        {
            IPAddress retval = parDefaultValue;

            if (parDaliUnit != null && parDaliUnit.adapter != null)
            {
                List<object> l = new List<object>();

                this.lanDataDone.Reset();

                byte[] data = Adapter_Base.HelperQueryParameterOption(4);
                parDaliUnit.adapter.OptionSend(data, DlgGatewayResult, l);

                this.lanDataDone.WaitOne(this.timeout, true);
                if (l.Count == 1 && l[0] is IPAddress)
                {
                    retval = l[0] as IPAddress;
                }
            }

            return retval;

        }


        /// <summary>
        /// Callback for the gateway query; parses the reply in the same four-byte way as the subnet
        /// mask callback, but for option 4.
        /// </summary>
        private void DlgGatewayResult(byte[] data, object tag)
        {
            try
            {
                byte[] tmp = Adapter_Base.HelperGetParameterOption(4, data);
                List<object> l = tag as List<object>;

                if (tmp != null && l != null)
                {
                    byte[] ip = new byte[4] { tmp[0], tmp[1], tmp[2], tmp[3] };

                    l.Add(new IPAddress(ip));
                }
            }
            catch { }

            this.lanDataDone.Set();

        }





        /// <summary>
        /// Same pattern as SetSubNetMask with option 2; returns 1 after sending, -1 on a null unit,
        /// adapter or address.
        /// </summary>
        public int SetIP(DaliUnit_BaseExtended parDaliUnit, IPAddress parIp)
        {
            int retval = -1;

            try
            {
                if (parDaliUnit != null && parDaliUnit.adapter != null)
                {
                    byte[] value = parIp.GetAddressBytes();
                    byte[] data = Adapter_Base.HelperSetParameterOption(2, value);

                    parDaliUnit.adapter.OptionSend(data, null, null);
                    retval = 1;
                }
            }
            catch { }

            return retval;
        }


        public IPAddress GetIP(DaliUnit_BaseExtended parDaliUnit, IPAddress parDefaultValue)
        {
            IPAddress retval = parDefaultValue;

            if (parDaliUnit != null && parDaliUnit.adapter != null)
            {
                List<object> l = new List<object>();

                this.lanDataDone.Reset();

                byte[] data = Adapter_Base.HelperQueryParameterOption(2);
                parDaliUnit.adapter.OptionSend(data, DlgIPResult, l);

                this.lanDataDone.WaitOne(this.timeout, true);
                if (l.Count == 1 && l[0] is IPAddress)
                {
                    retval = l[0] as IPAddress;
                }
            }

            return retval;

        }


        /// <summary>
        /// Callback for the configured IP query, option 2; a short or unreadable reply leaves the
        /// list empty.
        /// </summary>
        private void DlgIPResult(byte[] data, object tag)
        {
            try
            {
                byte[] tmp = Adapter_Base.HelperGetParameterOption(2, data);
                List<object> l = tag as List<object>;

                if (tmp != null && l != null)
                {
                    byte[] ip = new byte[4] { tmp[0], tmp[1], tmp[2], tmp[3] };

                    l.Add(new IPAddress(ip));
                }
            }
            catch { }

            this.lanDataDone.Set();

        }


        public IPAddress GetIPCurrent(DaliUnit_BaseExtended parDaliUnit, IPAddress parDefaultValue)
        {
            // This uses a different query than GetIP: it asks for the IP address that is actually in use,
            // rather than the configured one.

            IPAddress retval = parDefaultValue;

            if (parDaliUnit != null && parDaliUnit.adapter != null)
            {
                List<object> l = new List<object>();

                this.lanDataDone.Reset();

                // Built by hand instead of with HelperQueryParameterOption, so the reply is parsed
                // directly in DlgIPCurrentResult.
                byte[] data = new byte[3] { 0x05, 0x00, 0x00 };
                parDaliUnit.adapter.OptionSend(data, DlgIPCurrentResult, l);

                this.lanDataDone.WaitOne(this.timeout, true);
                if (l.Count == 1 && l[0] is IPAddress)
                {
                    retval = l[0] as IPAddress;
                }
            }

            return retval;

        }
        /// <summary>
        /// Reads the raw reply instead of calling HelperGetParameterOption.
        /// </summary>
        private void DlgIPCurrentResult(byte[] data, object tag)
        {
            try
            {
                // Accepts only replies whose first byte is 0x06 and that hold at least five bytes;
                // bytes 1 to 4 are then read as the address. Anything else adds nothing, and
                // GetIPCurrent returns its default.
                if (data != null && data.Length > 4 && data[0] == 0x06)
                {
                    List<object> l = tag as List<object>;

                    if (l != null)
                    {
                        byte[] tmp = new byte[4] { data[1], data[2], data[3], data[4] };

                        l.Add(new IPAddress(tmp));
                    }
                }
            }
            catch { }

            // Signals even for rejected replies, so GetIPCurrent returns at once instead of
            // waiting out the timeout.
            this.lanDataDone.Set();

        }



    }
}
