// Stand-in for the ODU web service (not the real server): starts the SOAP server of Server.cs.
// Usage: mono OduServer.exe [address] [seed folder] [working folder]; the working folder is replaced
// by a copy of the seed at each start.
using System;
using System.IO;
using System.Threading;

namespace OduServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            // The client's default server address (src/Properties/Settings.cs), so a first start needs no typing.
            string url = args.Length > 0 ? args[0] : "http://localhost/site.example/oprdu/oduserver/index.php";
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OduServerSeed");
            string data = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OduServerData");
            Server server = new Server(url, seed, data);
            Console.WriteLine("ODU web service stand-in at " + url + ", working data in " + server.Data);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
