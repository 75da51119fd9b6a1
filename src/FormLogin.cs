using System;
using System.Net;
using System.Windows.Forms;
using oduklient.Properties;

namespace oduklient {
    /// <summary>
    /// The start window. Its static methods do the login for FormLoginSimple as well.
    /// </summary>
    public partial class FormLogin : Form {
        public FormLogin() {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the values in Program, points the web service at the server and starts the ping;
        /// the handler gets the answer.
        /// </summary>
        public static void loginCall(string login, string password, string server, Oduserver.pingCompletedEventHandler handler) {
            Program.login = login;
            Program.password = password;
            Program.server = server;
            // A new proxy each time, so the handlers of earlier attempts are not called again.
            Program.oduserver = new Oduserver.ODUserver();
            Program.oduserver.Url = server;
            Program.oduserver.pingCompleted += handler;
            Program.oduserver.pingAsync(login, password);
        }

        /// <summary>
        /// Reports a failed login and returns false; on "ok" goes online, loads the settings and
        /// shows the document list.
        /// </summary>
        public static bool loginCompleted(Oduserver.pingCompletedEventArgs e) {
            if (e.Error != null) {
                // No answer at all is a failed connection; an answer that is no proper reply is a
                // server out of order.
                WebException we = e.Error as WebException;
                string text = (we != null && we.Response == null) ? T.tErrConnectionFailed : T.tErrServerOutOfOrder;
                Program.err(text + "\n" + T.tInfErrMsg + "\n" + Program.exceptionText(e.Error));
                return false;
            }
            if (e.Result != "ok") {
                Program.err(T.tErrIncorrectCredentials + "\n" + T.tInfServerMsg + "\n" + e.Result);
                return false;
            }
            Program.online = true;
            ApplicationSettings.loadSettings();
            Program.formList.show().items();
            return true;
        }

        /// <summary>
        /// Stores the flags and the values they keep in Settings.Default (the caller saves).
        /// </summary>
        public static void saveLoginSettings(bool rememberLogin, bool rememberPassword, bool rememberServer) {
            Settings.Default.rememberLogin = rememberLogin;
            Settings.Default.rememberPassword = rememberPassword;
            Settings.Default.rememberServer = rememberServer;
            Settings.Default.login = rememberLogin ? Program.login : "";
            Settings.Default.password = rememberPassword ? Program.password : "";
            Settings.Default.oduklient_oduserver_ODUserver = rememberServer ? Program.server : (string)Settings.Default.Properties["oduklient_oduserver_ODUserver"].DefaultValue;
        }

        private void FormLogin_Load(object sender, EventArgs e) {
            textBoxLogin.Text = Program.login;
            textBoxPassword.Text = Program.password;
            textBoxServer.Text = Program.server;
            // The username box first: its handler enables or disables the password box.
            checkBoxRememberUsername.Checked = Settings.Default.rememberLogin;
            checkBoxRememberPassword.Checked = Settings.Default.rememberPassword;
            checkBoxRememberServer.Checked = Settings.Default.rememberServer;
        }

        private void buttonLogin_Click(object sender, EventArgs e) {
            progressBar1.Visible = true;
            Cursor = Cursors.AppStarting;
            loginCall(textBoxLogin.Text, textBoxPassword.Text, textBoxServer.Text, new Oduserver.pingCompletedEventHandler(oduserver_pingCompleted));
        }

        private void oduserver_pingCompleted(object sender, Oduserver.pingCompletedEventArgs e) {
            Cursor = Cursors.Default;
            progressBar1.Visible = false;
            if (loginCompleted(e)) {
                saveLoginSettings(checkBoxRememberUsername.Checked, checkBoxRememberPassword.Checked, checkBoxRememberServer.Checked);
                Settings.Default.Save();
                // Hidden, not closed: closing would end Application.Run; Program.checkExit ends
                // the program when the other windows are closed.
                Hide();
            }
        }

        private void buttonOffline_Click(object sender, EventArgs e) {
            Program.formOfflineWork.show();
            Hide();
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// A password can only be remembered together with the login.
        /// </summary>
        private void checkBoxRememberUsername_CheckedChanged(object sender, EventArgs e) {
            checkBoxRememberPassword.Enabled = checkBoxRememberUsername.Checked;
            if (!checkBoxRememberUsername.Checked) {
                checkBoxRememberPassword.Checked = false;
            }
        }
    }
}
