// Declaration only until issue 6 fills it.
using System;
using System.Windows.Forms;
namespace oduklient
{
    public partial class FormLogin : Form
    {
        public static void loginCall(string login, string password, string server, Oduserver.pingCompletedEventHandler handler) { throw new NotImplementedException(); }
        public static bool loginCompleted(Oduserver.pingCompletedEventArgs e) { throw new NotImplementedException(); }
        public static void saveLoginSettings(bool rememberLogin, bool rememberPassword, bool rememberServer) { throw new NotImplementedException(); }
    }
}
