// Starts one payment stand-in on 127.0.0.1 from the command line, for running the program by hand
// against it (SYSTEM.json ODEALBASEURL = the address printed):
//   PaymentServers.exe pavo  PORT SERIALNO [LASTSEQUENCE]
//   PaymentServers.exe odeal PORT EMAIL PASSWORD VKN DEVICEKEY...
using System;
using System.Linq;
using System.Threading;

namespace PaymentServers
{
    static class Program
    {
        static int Main(string[] args)
        {
            JsonSunucu sunucu;
            if (args.Length >= 3 && args[0] == "pavo")
                sunucu = new PavoSunucu(args[2], args.Length > 3 ? int.Parse(args[3]) : 0);
            else if (args.Length >= 6 && args[0] == "odeal")
                sunucu = new OdealSunucu(args[2], args[3], args[4], args.Skip(5).ToArray());
            else
            {
                Console.Error.WriteLine("usage: PaymentServers pavo PORT SERIALNO [LASTSEQUENCE] | odeal PORT EMAIL PASSWORD VKN DEVICEKEY...");
                return 2;
            }
            sunucu.Baslat(int.Parse(args[1]));
            Console.WriteLine(sunucu.Adres);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
