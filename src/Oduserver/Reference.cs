namespace oduklient.Oduserver {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void delCompletedEventHandler(object sender, delCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void headCompletedEventHandler(object sender, headCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void itemsCompletedEventHandler(object sender, itemsCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void pingCompletedEventHandler(object sender, pingCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void putCompletedEventHandler(object sender, putCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void putnewCompletedEventHandler(object sender, putnewCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void setCompletedEventHandler(object sender, setCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void settingsGetCompletedEventHandler(object sender, settingsGetCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void settingsPutCompletedEventHandler(object sender, settingsPutCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void studentsCompletedEventHandler(object sender, studentsCompletedEventArgs e);
}

// Declarations only until issue 3 fills them.
namespace oduklient.Oduserver {
    using System;
    public class pingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { public pingCompletedEventArgs() : base(null, false, null) { } public string Result { get { throw new NotImplementedException(); } } }
    public class delCompletedEventArgs {} public class headCompletedEventArgs {} public class itemsCompletedEventArgs {} public class putCompletedEventArgs {} public class putnewCompletedEventArgs {} public class setCompletedEventArgs {} public class settingsGetCompletedEventArgs {} public class settingsPutCompletedEventArgs {} public class studentsCompletedEventArgs {}
    public class ODUserver : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public event pingCompletedEventHandler pingCompleted;
        public void pingAsync(string login, string password) { throw new NotImplementedException(); }
        public string items(string login, string password, int statusFrom, int statusTo, out string xml) { throw new NotImplementedException(); }
        public string get(string login, string password, string uid, out string head, out string body) { throw new NotImplementedException(); }
        public string put(string login, string password, string uid, string body, int maxid) { throw new NotImplementedException(); }
        public string putnew(string login, string password, string head, string body, out string uid) { throw new NotImplementedException(); }
        public string set(string login, string password, string uid, int status, out int statusOut) { throw new NotImplementedException(); }
        public string del(string login, string password, string uid) { throw new NotImplementedException(); }
        public string settingsGet(string login, string password, out string xml) { throw new NotImplementedException(); }
        public string settingsPut(string login, string password, string xml) { throw new NotImplementedException(); }
    }
}
