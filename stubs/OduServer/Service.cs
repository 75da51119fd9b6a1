// Stand-in for the ODU web service (not the real server): the operations, over a data folder holding
// users.xml (login, password, name), documents/UID.odu (one ODU file per document) and settings/LOGIN.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace OduServer
{
    class Service
    {
        const string ns = "urn:oduserver";
        readonly string data, documents;

        public Service(string data)
        {
            this.data = data;
            documents = Path.Combine(data, "documents");
        }

        /// <summary>Answers one call (the wrapper element of the SOAP body) with its response element.</summary>
        public string Call(XmlElement call)
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            foreach (XmlNode n in call.ChildNodes) if (n is XmlElement) p[n.LocalName] = n.InnerText;
            List<string[]> outs = new List<string[]>();
            string result = loggedIn(p["login"], p["password"]) ? run(call.LocalName, p, outs) : "Wrong login or password.";
            StringBuilder sb = new StringBuilder();
            XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true });
            w.WriteStartElement(call.LocalName + "Response", ns);
            w.WriteElementString(call.LocalName + "Result", ns, result);
            foreach (string[] o in outs) w.WriteElementString(o[0], ns, o[1]);
            w.WriteEndElement();
            w.Close();
            return sb.ToString();
        }

        bool loggedIn(string login, string password)
        {
            XmlDocument users = new XmlDocument();
            users.Load(Path.Combine(data, "users.xml"));
            foreach (XmlElement u in users.GetElementsByTagName("user"))
                if (u.GetAttribute("login") == login && u.GetAttribute("password") == password) return true;
            return false;
        }

        string run(string op, Dictionary<string, string> p, List<string[]> outs)
        {
            string settings = Path.Combine(data, "settings", p["login"] + ".xml");
            if (op == "ping") return "ok";
            if (op == "items")
            {
                int from = int.Parse(p["statusFrom"]), to = int.Parse(p["statusTo"]);
                StringBuilder sb = new StringBuilder();
                XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment });
                string[] files = Directory.GetFiles(documents, "*.odu");
                Array.Sort(files);
                foreach (string f in files)
                {
                    XmlDocument d = load(f);
                    int status;
                    int.TryParse(field(d, "status").InnerText, out status);
                    if (!(from == 0 && to == 0) && (status < from || status > to)) continue;
                    w.WriteStartElement("item");
                    text(w, "uid", Path.GetFileNameWithoutExtension(f));
                    // The whole stored head, uid first: the client's reader skips the first element in it.
                    w.WriteStartElement("head");
                    head(w, d);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.Close();
                outs.Add(new string[] { "xml", sb.ToString() });
                return "ok";
            }
            if (op == "putnew")
            {
                int uid = 0, n;
                foreach (string f in Directory.GetFiles(documents, "*.odu"))
                    if (int.TryParse(Path.GetFileNameWithoutExtension(f), out n) && n > uid) uid = n;
                XmlDocument d = new XmlDocument();
                d.PreserveWhitespace = true;
                d.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<odu><head>" + p["head"] + "</head><body>" + p["body"] + "</body></odu>");
                XmlElement head = d.DocumentElement["head"];
                (head["uid"] ?? (XmlElement)head.PrependChild(d.CreateElement("uid"))).InnerText = (uid + 1).ToString();
                d.Save(path((uid + 1).ToString()));
                outs.Add(new string[] { "uid", (uid + 1).ToString() });
                return "ok";
            }
            if (op == "settingsGet")
            {
                outs.Add(new string[] { "xml", File.Exists(settings) ? File.ReadAllText(settings) : "" });
                return "ok";
            }
            if (op == "settingsPut")
            {
                Directory.CreateDirectory(Path.GetDirectoryName(settings));
                File.WriteAllText(settings, p["xml"]);
                return "ok";
            }

            // The rest work on one stored document.
            string file = path(p["uid"]);
            if (!File.Exists(file)) return "Document " + p["uid"] + " not found.";
            XmlDocument doc = load(file);
            switch (op)
            {
                case "get":
                    StringBuilder sb = new StringBuilder();
                    XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment });
                    head(w, doc);
                    w.Close();
                    outs.Add(new string[] { "head", sb.ToString() });
                    outs.Add(new string[] { "body", doc.DocumentElement["body"].InnerXml });
                    return "ok";
                case "put":
                    doc.DocumentElement["body"].InnerXml = p["body"];
                    field(doc, "maxid").InnerText = p["maxid"];
                    doc.Save(file);
                    return "ok";
                case "set":
                    field(doc, "status").InnerText = p["status"];
                    doc.Save(file);
                    outs.Add(new string[] { "statusOut", field(doc, "status").InnerText });
                    return "ok";
                case "del":
                    File.Delete(file);
                    return "ok";
            }
            throw new NotSupportedException("Unknown operation " + op);
        }

        string path(string uid)
        {
            return Path.Combine(documents, Path.GetFileName(uid) + ".odu");
        }

        static XmlDocument load(string file)
        {
            XmlDocument d = new XmlDocument();
            d.PreserveWhitespace = true;
            d.Load(file);
            return d;
        }

        /// <summary>The head's child element of that name, added when missing.</summary>
        static XmlElement field(XmlDocument d, string name)
        {
            XmlElement head = d.DocumentElement["head"];
            return head[name] ?? (XmlElement)head.AppendChild(d.CreateElement(name));
        }

        /// <summary>Writes the children of the document's head.</summary>
        static void head(XmlWriter w, XmlDocument d)
        {
            foreach (XmlNode n in d.DocumentElement["head"].ChildNodes)
                if (n is XmlElement) text(w, n.Name, n.InnerText);
        }

        /// <summary>Writes an element with its text; an empty one as an empty-element tag.</summary>
        static void text(XmlWriter w, string name, string value)
        {
            w.WriteElementString(name, value);
        }
    }
}
