// Stands in for: the TCP channels an IoT unit that is not REST-only (firmware below 1.19) answers
// beside the LAN unit's ones: device info (27), device manager (26) and file transfer (14), as the
// program's DaliUnit_Professional_2P, DeviceManagerTcp and FileTransfer write and parse them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DaliControllerStandIn
{
    public partial class ControllerStandIn
    {
        // Device info, [cmd, request id, ...]: QueryDeviceInfo (1) is answered with DeviceInfo (2): GTIN u48 at 2,
        // serial u64 at 8, firmware major/minor/patch at 16/17/18, port supply at 24 (5 on, 4 off), spy mode at
        // 28 (0 off, 1 on, 2 only signal), name at 30 (16 bytes), clock at 46 (s, min, h, -, day, month, year-2000),
        // play state at 55, plug&play at 56, feature mask u32 at 57. ReadDeviceName (0x19) gives the whole name;
        // Set/QueryRtcDemoMode (0x15/0x17) give the demo mode at 2 and the clock at 3 (s, min, h, -, day, month,
        // year-2000); SetFeatureKey (0x3F) is refused with status 2 (invalid key), as the REST call is.
        byte rtcDemoMode;

        void DeviceInfoPacket(byte[] p, List<byte[]> replies)
        {
            byte[] r = new byte[PackageSize - 1];
            r[0] = (byte)(p[1] + 1); r[1] = p[2];
            switch (p[1])
            {
                case 0x01:
                    {
                        BitConverter.GetBytes(ulong.Parse(Gtin)).CopyTo(r, 2);
                        BitConverter.GetBytes(Serial).CopyTo(r, 8);
                        r[16] = (byte)VersionMajor; r[17] = (byte)VersionMinor;
                        for (int port = 0; port < 4; port++) r[24 + port] = (byte)(supplyOn ? 5 : 4);
                        r[28] = (byte)(spy == 71 ? 1 : spy == 73 ? 2 : 0);
                        byte[] name = Encoding.UTF8.GetBytes(Title);
                        Array.Copy(name, 0, r, 30, Math.Min(name.Length, 16));
                        DateTime t = DateTime.Now + clockOffset;
                        r[46] = (byte)t.Second; r[47] = (byte)t.Minute; r[48] = (byte)t.Hour; r[50] = (byte)t.Day; r[51] = (byte)t.Month; r[52] = (byte)(t.Year - 2000);
                        r[55] = (byte)(playing ? 1 : 0); r[56] = (byte)(plugAndPlay ? 1 : 0);
                        BitConverter.GetBytes((uint)Features).CopyTo(r, 57);
                        break;
                    }
                case 0x19: { byte[] name = Encoding.UTF8.GetBytes(Title); Array.Copy(name, 0, r, 2, Math.Min(name.Length, 64)); break; }
                case 0x15:
                case 0x17:
                    {
                        if (p[1] == 0x15) rtcDemoMode = p[3];
                        DateTime t = DateTime.Now + clockOffset;
                        r[2] = rtcDemoMode; r[3] = (byte)t.Second; r[4] = (byte)t.Minute; r[5] = (byte)t.Hour; r[7] = (byte)t.Day; r[8] = (byte)t.Month; r[9] = (byte)(t.Year - 2000);
                        break;
                    }
                case 0x3F: r[2] = 2; break;                                                            // a feature key is a licence check: every key is refused (invalid key)
                default: Say("device info command " + p[1] + " not played"); return;
            }
            replies.Add(Packet(27, r));
        }

        // Device manager, [cmd, request id, ...]: GetDaliDeviceTimeInfo (21) is answered (22) with the date
        // (12 bytes at 3) and time (10 bytes at 15) of the last device search. DeviceSearchStart (3) [port mask,
        // gear, input devices, SYROVIO mask, IEC mask, DALI data, stop player] runs the same random-address search
        // as the REST call (result file DeviceSearch/DaliDeviceSearch.xml, read over file transfer) and is acked
        // (4) [status 1 started, state]; GetState (1) is answered by State (2) [state, gear, SYROVIO, IEC count,
        // index, config index u16, config count u16, upload state, upload index u16, upload count u16]: the first
        // poll after a start tells the search reading its devices, the next one that it has finished, followed by
        // DeviceSearchFinish (5) [status 1, state]. DeviceSearchCancel (6) is acked (7) [status 1, state].
        byte managerState, searchPolls;

        void DeviceManagerPacket(byte[] p, List<byte[]> replies)
        {
            byte[] r = new byte[PackageSize - 1];
            r[0] = (byte)(p[1] + 1); r[1] = p[2];
            switch (p[1])
            {
                case 21:
                    {
                        byte[] date = Encoding.ASCII.GetBytes((string)Stored("search-date", "")), time = Encoding.ASCII.GetBytes((string)Stored("search-time", ""));
                        Array.Copy(date, 0, r, 2, Math.Min(date.Length, 12));
                        Array.Copy(time, 0, r, 14, Math.Min(time.Length, 10));
                        break;
                    }
                case 3:
                    DeviceSearch(new Dictionary<string, object> { { "portMask", (int)p[3] }, { "gear", p[4] != 0 }, { "coupler", p[5] != 0 }, { "stopPlayer", p[9] != 0 } });
                    managerState = 6; searchPolls = 0;                                                 // ScanCouplerIec
                    r[2] = 1; r[3] = managerState;
                    break;
                case 1:
                    if (managerState == 6 && ++searchPolls > 1) managerState = 8;                       // SearchFinish
                    r[2] = managerState; r[3] = (byte)countGear; r[5] = (byte)countCoupler;
                    replies.Add(Packet(26, r));
                    if (managerState != 8) return;
                    managerState = 0;
                    r = new byte[PackageSize - 1];
                    r[0] = 5; r[1] = p[2]; r[2] = 1; r[3] = 8;
                    break;
                case 6: managerState = 0; r[2] = 1; break;
                default: Say("device manager command " + p[1] + " not played"); return;
            }
            replies.Add(Packet(26, r));
        }

        // File transfer on the unit's files (those REST serves too): OpenFileRead [0x0B, tag, name] ->
        // [0x0C, tag, error (1 no such file), handle, segments u16]; ReadData [0x0D, handle] -> [0x0E, handle, 0,
        // length, data] (length 0 at the end); CloseFileRead [0x0F, handle] -> [0x10, handle]. OpenFileWrite
        // [0x01, tag, name] -> [0x02, tag, 0, handle]; WriteData [0x03, handle, length, data] -> [0x04, handle];
        // CloseFileWrite [0x05, handle] stores the file -> [0x06, handle, 0].
        readonly Dictionary<byte, string> fileNames = new Dictionary<byte, string>();
        readonly Dictionary<byte, MemoryStream> fileStreams = new Dictionary<byte, MemoryStream>();
        byte nextFileHandle;

        void FileTransferPacket(byte[] p, List<byte[]> replies)
        {
            byte[] r = new byte[PackageSize - 1];
            r[0] = (byte)(p[1] + 1); r[1] = p[2];
            MemoryStream s;
            switch (p[1])
            {
                case 0x0B:
                case 0x01:
                    {
                        string name = Text(p, 3);
                        byte[] data = null;
                        if (p[1] == 0x0B && name == "DeviceSearch/DaliDevice.xml") data = Encoding.UTF8.GetBytes(DeviceXml(false, 0xFF, true, true));  // the devices as they are now
                        else if (p[1] == 0x0B && !Files.TryGetValue(name, out data)) { r[2] = 1; break; }
                        byte h = ++nextFileHandle;
                        fileNames[h] = name;
                        fileStreams[h] = data != null ? new MemoryStream(data) : new MemoryStream();
                        r[3] = h;
                        if (data != null) BitConverter.GetBytes((ushort)((data.Length + 94) / 95)).CopyTo(r, 4);
                        break;
                    }
                case 0x0D:
                    if (!fileStreams.TryGetValue(p[2], out s)) { r[2] = 1; break; }
                    r[3] = (byte)s.Read(r, 4, 95);
                    break;
                case 0x03:
                    if (fileStreams.TryGetValue(p[2], out s)) s.Write(p, 4, Math.Min((int)p[3], PackageSize - 4));
                    break;
                case 0x05:
                case 0x0F:
                    if (fileStreams.TryGetValue(p[2], out s))
                    {
                        if (p[1] == 0x05) Files[fileNames[p[2]]] = s.ToArray();
                        fileStreams.Remove(p[2]); fileNames.Remove(p[2]);
                    }
                    break;
                default: Say("file transfer command " + p[1] + " not played"); return;
            }
            replies.Add(Packet(14, r));
        }
    }
}
