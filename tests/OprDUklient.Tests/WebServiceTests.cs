/*
 * Checks the document list through the program's own list window. refreshList shows the window
 * from Program.formList, presses Refresh on the UI thread, and copies every row's subitem texts
 * before closing it. Each test sets up the server through Server, then clears Ui's messages and
 * queued answers, so the rows and message boxes it checks come from that refresh alone.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    /// <summary>The document list read through the proxy from the web service stand-in.</summary>
    public class WebServiceTests
    {
        static readonly Type program = typeof(FormEdit).Assembly.GetType("oduklient.Program");

        /// <summary>Shows the list (Program.formList.show()), presses Refresh, returns the rows' texts, closes it.</summary>
        static string[][] refreshList()
        {
            return Ui.Run(() =>
            {
                // The holder object is read from Program's static field and asked for the form
                // through its show method, both by reflection on the Program type found by name.
                object holder = program.GetField("formList").GetValue(null);
                Form list = (Form)holder.GetType().GetMethod("show").Invoke(holder, null);
                // The rows are read right after the click with no pumping, so the test relies on
                // the refresh filling the list before PerformClick returns.
                Ui.Find<ToolStrip>(list, "toolStrip1").Items["toolStripButtonRefresh"].PerformClick();
                string[][] rows = Ui.Find<ListView>(list, "listView1").Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
                list.Close();
                return rows;
            });
        }

        [Fact]
        public void RefreshListsSeedDocuments()
        {
            Server.Reset();
            Server.LogIn(Server.Password);
            Ui.Reset();
            string[][] rows = refreshList();
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "My school", "A trip to Prague", "My family", "Sample letter" }, rows.Select(r => r[0]));
            // s300 is read from T, so the expected status cell follows whatever text T gives: for
            // rows[1] it is "310 " followed by that text.
            string s300 = (string)typeof(FormEdit).Assembly.GetType("oduklient.T")
                .GetProperty("s300", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.Equal(new[] { "A trip to Prague", "Petr Novák <petr@example.org>", "2026-03-03 14:30:00", "310 " + s300, "Homework 2" }, rows[1]);
            // "My family" has an empty comment, which the stand-in sends as <comment />.
            Assert.Equal("", rows[2][4]);
        }

        [Fact]
        public void WrongPasswordListShowsErrorAndNoRows()
        {
            // There is no Server.Reset here; the refresh must fail with exactly one message box,
            // which Ui answers OK because nothing is queued.
            Server.LogIn("wrong");
            Ui.Reset();
            string[][] rows = refreshList();
            Assert.Empty(rows);
            Assert.Single(Ui.Messages);
            Assert.Contains("Wrong login or password.", Ui.Messages[0]);
        }
    }
}
