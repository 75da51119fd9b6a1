using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    /// <summary>Login and the document list, through the proxy to the web service stand-in.</summary>
    public class WebServiceTests
    {
        static readonly Type program = typeof(FormEdit).Assembly.GetType("oduklient.Program");

        static Form list()
        {
            object holder = program.GetField("formList").GetValue(null);
            return (Form)holder.GetType().GetField("form").GetValue(holder);
        }

        /// <summary>The texts of the list's rows; closes the list.</summary>
        static string[][] rowsAndClose(Form list)
        {
            string[][] rows = Ui.Find<ListView>(list, "listView1").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
            list.Close();
            return rows;
        }

        [Fact]
        public void LogInListsSeedDocuments()
        {
            Server.Reset();
            Ui.Run(() => { });
            Ui.Reset();
            Form login = Ui.Run(() =>
            {
                FormLogin f = new FormLogin();
                f.Show();
                Ui.Find<TextBox>(f, "textBoxLogin").Text = Server.Login;
                Ui.Find<TextBox>(f, "textBoxPassword").Text = Server.Password;
                Ui.Find<TextBox>(f, "textBoxServer").Text = Server.Url;
                Ui.Find<Button>(f, "buttonLogin").PerformClick();
                return f;
            });
            Assert.True(Ui.WaitFor(() => list() != null && !login.Visible));
            string[][] rows = Ui.Run(() => rowsAndClose(list()));
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "My school", "A trip to Prague", "My family", "Sample letter" }, rows.Select(r => r[0]));
            string s300 = (string)typeof(FormEdit).Assembly.GetType("oduklient.T")
                .GetProperty("s300", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.Equal(new[] { "A trip to Prague", "Petr Novák <petr@example.org>", "2026-03-03 14:30:00", "310 " + s300, "Homework 2" }, rows[1]);
        }

        [Fact]
        public void WrongPasswordListShowsErrorAndNoRows()
        {
            Server.LogIn("wrong");
            Ui.Reset();
            string[][] rows = Ui.Run(() =>
            {
                object holder = program.GetField("formList").GetValue(null);
                Form f = (Form)holder.GetType().GetMethod("show").Invoke(holder, null);
                Ui.Find<ToolStrip>(f, "toolStrip1").Items["toolStripButtonRefresh"].PerformClick();
                return rowsAndClose(f);
            });
            Assert.Empty(rows);
            Assert.Single(Ui.Messages);
            Assert.Contains("Wrong login or password.", Ui.Messages[0]);
        }
    }
}
