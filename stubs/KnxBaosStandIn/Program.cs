// Stands in for: a KNX BAOS object server (KNXnet/IP device with the BAOS protocol on TCP) on
// 127.0.0.1, for the program's BAOS search, select, test and debug forms. Start:
// mono KnxBaosStandIn.exe [options]
//   --tcp-port N      BAOS object server frames (default 12004)
//   --search-port N   KNXnet/IP search request -> search response (UDP, default 3671; -1 = off);
//                     also joins 224.0.23.12 on the loopback interface where the system allows
//   --name T          device name in the search response (default BAOS StandIn)
//   --datapoints N    datapoints 1..N (default 10; odd ones 1 bit DPT 1, even ones 1 byte DPT 5)
// Port 0 picks a free port; the chosen ports are printed.
using System;

namespace KnxBaosStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            BaosStandIn b = new BaosStandIn { Log = Console.Out };
            try
            {
                for (int k = 0; k + 1 < args.Length; k += 2)
                {
                    string v = args[k + 1];
                    switch (args[k])
                    {
                        case "--tcp-port": b.TcpPort = int.Parse(v); break;
                        case "--search-port": b.SearchPort = int.Parse(v); break;
                        case "--name": b.Name = v; break;
                        case "--datapoints": b.DatapointCount = int.Parse(v); break;
                        default: throw new ArgumentException("unknown option " + args[k]);
                    }
                }
                b.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            Console.WriteLine("Stand-in BAOS running; Ctrl+C ends it.");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
