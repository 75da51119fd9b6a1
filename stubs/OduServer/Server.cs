// Stand-in for the ODU web service (not the real server): answers the SOAP 1.1 document/literal calls
// of the client's proxy (src/Oduserver/Reference.cs) over HTTP, working on a copy of the seed data.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace OduServer
{
    public class Server
    {
        const string soap = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener listener = new HttpListener();
        readonly string seed;
        readonly Service service;
        /// <summary>The address answered and the working data folder (a fresh copy of the seed, made at the start).</summary>
        public readonly string Url, Data;

        public Server(string url, string seed, string data)
        {
            Url = url;
            this.seed = Path.GetFullPath(seed);
            Data = Path.GetFullPath(data);
            Reset();
            service = new Service(Data);
            // A listener prefix ends with '/': listen on the folder of the address.
            Uri u = new Uri(url);
            listener.Prefixes.Add(u.GetLeftPart(UriPartial.Authority) + u.AbsolutePath.Substring(0, u.AbsolutePath.LastIndexOf('/') + 1));
            listener.Start();
            Thread thread = new Thread(loop);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Replaces the working data with a fresh copy of the seed.</summary>
        public void Reset()
        {
            lock (this)
            {
                if (Directory.Exists(Data)) Directory.Delete(Data, true);
                foreach (string f in Directory.GetFiles(seed, "*", SearchOption.AllDirectories))
                {
                    string to = Path.Combine(Data, f.Substring(seed.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(to));
                    File.Copy(f, to);
                }
            }
        }

        void loop()
        {
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                string answer;
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(c.Request.InputStream);
                    XmlElement call = (XmlElement)request.GetElementsByTagName("Body", soap)[0].SelectSingleNode("*");
                    lock (this) answer = service.Call(call);
                }
                catch (Exception e)
                {
                    c.Response.StatusCode = 500;
                    answer = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
                }
                byte[] b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + soap + "\"><soap:Body>" + answer + "</soap:Body></soap:Envelope>");
                // One request a connection: Mono's client failed on reused connections ("Error writing headers").
                c.Response.KeepAlive = false;
                c.Response.ContentType = "text/xml; charset=utf-8";
                c.Response.ContentLength64 = b.Length;
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }
        }
    }
}
