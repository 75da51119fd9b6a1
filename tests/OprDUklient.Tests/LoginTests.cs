/*
 * Checks the login window and the user settings the program saves, reaching FormLogin, the offline
 * form and Properties.Settings through reflection. LogIn fills the form with the Server account,
 * asks to remember the login and password but not the server, and clicks Login. The tests then
 * poll with Ui.WaitFor until the list form opens or a message appears. Settings.Reload rereads the
 * saved file, so the assertions see what the next start would load.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Resets the server data and Ui, fills and submits the form on the UI thread, and returns
        /// the form so callers can check whether it stays visible.
        /// </summary>
        static FormLogin LogIn(string password)
        {
            Server.Reset();
            Ui.Reset();
            return Ui.Run(() =>
            {
                FormLogin f = new FormLogin();
                f.Show();
                Ui.Find<TextBox>(f, "textBoxLogin").Text = Server.Login;
                Ui.Find<TextBox>(f, "textBoxPassword").Text = password;
                Ui.Find<TextBox>(f, "textBoxServer").Text = Server.Url;
                Ui.Find<CheckBox>(f, "checkBoxRememberUsername").Checked = true;
                Ui.Find<CheckBox>(f, "checkBoxRememberPassword").Checked = true;
                // With the server not remembered, the saved server setting is expected back at its
                // default.
                Ui.Find<CheckBox>(f, "checkBoxRememberServer").Checked = false;
                Ui.Find<Button>(f, "buttonLogin").PerformClick();
                return f;
            });
        }

        static ApplicationSettingsBase Settings()
        {
            // Default is the static instance of the generated settings class.
            return (ApplicationSettingsBase)typeof(FormEdit).Assembly.GetType("oduklient.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        static FormList List()
        {
            // Null until a list form is open, which is what WaitFor polls for.
            return Application.OpenForms.OfType<FormList>().FirstOrDefault();
        }

        [Fact]
        public void GoodLoginOpensListAndSavesSettings()
        {
            FormLogin f = LogIn(Server.Password);
            // WaitFor polls until the list exists and the login form is hidden.
            Assert.True(Ui.WaitFor(() => List() != null && !f.Visible));
            Assert.Empty(Ui.Messages);
            // The seed holds four documents.
            Assert.Equal(4, Ui.Run(() => Ui.Find<ListView>(List(), "listView1").Items.Count));

            // Read back from the saved file: login and password kept, the server back to its default.
            ApplicationSettingsBase settings = Settings();
            settings.Reload();
            Assert.Equal(Server.Login, settings["login"]);
            Assert.Equal(Server.Password, settings["password"]);
            Assert.False((bool)settings["rememberServer"]);
            // The saved server is compared with the property's declared DefaultValue, not with the
            // address typed into the form.
            Assert.Equal(settings.Properties["oduklient_oduserver_ODUserver"].DefaultValue, settings["oduklient_oduserver_ODUserver"]);
            Ui.Run(() => List().Close());
        }

        [Fact]
        public void OfflineSaveKeepsTheDefaultServerForTheNextStart()
        {
            // A new user: no settings file (this test run's, under $XDG_DATA_HOME), every setting at its default.
            ApplicationSettingsBase settings = Settings();
            // Only user.config files whose path contains the test assembly's name are deleted, so
            // settings of other programs under the same folder stay.
            foreach (string file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
                if (file.Contains("OprDUklient.Tests")) File.Delete(file);
            settings.Reload();
            Ui.Reset();
            Ui.Run(() =>
            {
                object holder = typeof(FormEdit).Assembly.GetType("oduklient.Program").GetField("formOfflineWork").GetValue(null);
                // Program.formOfflineWork is a holder whose show method returns the offline form.
                Form offline = (Form)holder.GetType().GetMethod("show").Invoke(holder, null);
                Ui.Find<TextBox>(offline, "textBoxName").Text = "Ann";
                Ui.Find<TextBox>(offline, "textBoxEmail").Text = "ann@example.org";
                Ui.Find<Button>(offline, "buttonNew").PerformClick();
                // Single asserts that exactly one new-document form opened, then closes it.
                Application.OpenForms.OfType<FormNewDocument>().Single().Close();
                offline.Close();
            });

            // The next start reads the saved file.
            settings.Reload();
            Assert.Equal("Ann", settings["offlineName"]);
            // The offline save must not replace the server setting.
            Assert.Equal(settings.Properties["oduklient_oduserver_ODUserver"].DefaultValue, settings["oduklient_oduserver_ODUserver"]);
            FormLogin f = LogIn(Server.Password);
            Assert.True(Ui.WaitFor(() => List() != null && !f.Visible));
            Assert.Empty(Ui.Messages);
            Ui.Run(() => List().Close());
        }

        [Fact]
        public void WrongPasswordKeepsTheWindow()
        {
            FormLogin f = LogIn("wrong");
            // The failure is reported through a message, so the test waits for the first one.
            Assert.True(Ui.WaitFor(() => Ui.Messages.Count > 0));
            string expected = (string)typeof(FormEdit).Assembly.GetType("oduklient.T")
                .GetProperty("tErrIncorrectCredentials", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // StartsWith allows the message to carry more text after the credentials error.
            Assert.StartsWith(expected, Ui.Messages[0]);
            Assert.True(Ui.Run(() => f.Visible));
            Ui.Run(() => f.Close());
        }
    }
}
