using System.IO;
using System.Net;
using System.Net.Sockets;

namespace oduklient.Tests
{
    /// <summary>
    /// Test helper: the ODU web service stand-in (stubs/OduServer) run in this process.
    /// Server.Url starts it once per test run on a free 127.0.0.1 port with a fresh copy of its seed
    /// and returns its address. Seed: user Login/Password (name Jane Teacher); documents uid 1 "My school"
    /// (210), 2 "A trip to Prague" (310, one correction of each kind, é and č), 3 "My family" (410),
    /// 4 "Sample letter" (350). Server.Reset() gives a fresh copy of the seed (call it first in a test
    /// that changes data). Server.LogIn(password) sets the program online as a good ping does.
    /// </summary>
    public static class Server
    {
        public const string Login = "teacher@example.org", Password = "secret";
        static OduServer.Server server;
        static readonly string data = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "OduServerData");

        /// <summary>A folder where the stand-in would store the next new document (uid 5), so that storing it fails.</summary>
        public static readonly string Blocked = Path.Combine(data, "documents", "5.odu");

        public static string Url { get { return start().Url; } }

        public static void Reset()
        {
            start().Reset();
        }

        static OduServer.Server start()
        {
            if (server == null)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                string dir = System.AppDomain.CurrentDomain.BaseDirectory;
                server = new OduServer.Server("http://127.0.0.1:" + port + "/oduserver/index.php",
                    Path.Combine(dir, "OduServerSeed"), data);
            }
            return server;
        }

        /// <summary>Sets Program.login, password, server, oduserver and online on the UI thread.</summary>
        public static void LogIn(string password)
        {
            string url = Url;
            Ui.Run(() =>
            {
                System.Type program = typeof(FormEdit).Assembly.GetType("oduklient.Program");
                program.GetField("login").SetValue(null, Login);
                program.GetField("password").SetValue(null, password);
                program.GetField("server").SetValue(null, url);
                program.GetField("oduserver").SetValue(null, new Oduserver.ODUserver { Url = url });
                program.GetField("online").SetValue(null, true);
            });
        }
    }
}
