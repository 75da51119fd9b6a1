/*
 * Opens each window of the program on the UI thread, checks its texts, menus and layout, and
 * closes it in finally so later tests do not find it still open. Windows come from the static
 * holders in Program (formList, formOfflineWork, formLoginSimple) or are constructed directly. The
 * word-order test drives the editor: it writes a small .odu file, opens it offline, selects two
 * words, presses a tool bar button, and pumps the UI thread between steps so FormWO can appear.
 * TextsHaveEveryName checks that every static string property of T has a text.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    /// <summary>The windows open with their resources (texts, layout) and T has a text for each name.</summary>
    public class WindowsTests
    {
        static readonly Type program = typeof(FormList).Assembly.GetType("oduklient.Program");

        /// <summary>
        /// With a method name, it calls that method on the holder in Program's field and returns
        /// the form it gives. With null, it reads the holder's form field instead, for a window
        /// another window has already opened, such as the login window opened by buttonConnect.
        /// </summary>
        static Form holder(string name, string method)
        {
            object h = program.GetField(name).GetValue(null);
            return (Form)(method == null ? h.GetType().GetField("form").GetValue(h) : h.GetType().GetMethod(method).Invoke(h, null));
        }

        /// <summary>Checks the controls' texts (name, text pairs) and that the form's controls lie apart inside it.</summary>
        static void check(Form f, params string[] nameText)
        {
            Assert.True(f.Visible);
            // Pairs are read two at a time, so nameText must have an even length. A missing or
            // hidden control fails with its name as the message.
            for (int i = 0; i < nameText.Length; i += 2)
            {
                Control c = Ui.Find<Control>(f, nameText[i]);
                Assert.True(c != null && c.Visible, nameText[i]);
                Assert.Equal(nameText[i + 1], c.Text);
            }
            // Only the form's direct visible children are compared, so controls nested inside
            // panels are not checked for overlap. Each pair is tested in both orders, and a != b
            // keeps a control from being tested against itself.
            var shown = f.Controls.Cast<Control>().Where(c => c.Visible).ToList();
            foreach (Control a in shown)
            {
                Assert.True(f.ClientRectangle.Contains(a.Bounds), a.Name + " outside the window");
                foreach (Control b in shown)
                    Assert.False(a != b && a.Bounds.IntersectsWith(b.Bounds), a.Name + " overlaps " + b.Name);
            }
        }

        [Fact]
        public void ListWindowOpens()
        {
            Ui.Run(() =>
            {
                Form f = holder("formList", "show");
                try
                {
                    check(f, "listView1", "");
                    ListView list = Ui.Find<ListView>(f, "listView1");
                    Assert.Equal("Status", list.Columns[3].Text);
                    Assert.True(list.Columns[3].Width > 50);
                    ToolStrip menu = f.MainMenuStrip;
                    // Menu items are found by position: the third top item must be Document, and
                    // its fourth entry Submit as corrected. Reordering the menu breaks these
                    // asserts.
                    var document = (ToolStripMenuItem)menu.Items[2];
                    Assert.Equal("&Document", document.Text);
                    Assert.Equal("&Submit as corrected", document.DropDownItems[3].Text);
                    // The first entry of the first top menu must carry the F5 shortcut.
                    Assert.Equal(Keys.F5, ((ToolStripMenuItem)((ToolStripMenuItem)menu.Items[0]).DropDownItems[0]).ShortcutKeys);
                    Assert.Equal("Refresh", ((ToolStrip)Ui.Find<Control>(f, "toolStrip1")).Items[0].Text);
                }
                finally { f.Close(); }
            });
        }

        [Fact]
        public void OfflineWindowOpensLoginWindow()
        {
            Ui.Run(() =>
            {
                Form offline = holder("formOfflineWork", "show");
                Form login = null;
                try
                {
                    check(offline, "labelName", "Name:", "labelEmail", "E-mail:", "buttonNew", "New document",
                        "buttonOpen", "Open document...", "buttonConnect", "Connect...");
                    Ui.Find<Button>(offline, "buttonConnect").PerformClick();
                    // buttonConnect opens the login window and keeps the offline one visible, so
                    // the login form is taken from its holder's form field instead of being shown
                    // again.
                    login = holder("formLoginSimple", null);
                    Assert.True(offline.Visible);
                    check(login, "labelUsername", "Login:", "labelPassword", "Password:", "labelServer", "Server:",
                        "checkBoxRememberPassword", "Remember password", "buttonLogin", "Log in", "buttonClose", "Close");
                    Assert.Equal('*', Ui.Find<TextBox>(login, "textBoxPassword").PasswordChar);
                    Assert.False(Ui.Find<ProgressBar>(login, "progressBar1").Visible);
                }
                finally
                {
                    if (login != null) login.Close();
                    offline.Close();
                }
            });
        }

        [Fact]
        public void MacrosWindowOpens()
        {
            Ui.Run(() =>
            {
                // As FormEdit's settings menu item opens it.
                var f = new FormMacros();
                f.Show();
                try
                {
                    check(f, "labelKey", "Key:", "labelCorrTag", "Correction:", "labelR", "Replacement:",
                        "labelOther", "Related text:", "labelC", "Comment:", "checkBoxWsL", "before", "buttonSave", "Save");
                    // The key list must hold exactly 26 entries, and checkBoxWsR must allow a
                    // third, indeterminate state.
                    Assert.Equal(26, Ui.Find<ComboBox>(f, "comboBoxKey").Items.Count);
                    Assert.True(Ui.Find<CheckBox>(f, "checkBoxWsR").ThreeState);
                }
                finally { f.Close(); }
            });
        }

        [Fact]
        public void WordOrderWindowOpensFromTheEditor()
        {
            // The file is rewritten in the temp folder on each run. It has a head with status 310
            // and a body sentence in which "here words" is selected later.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wordorder.odu");
            System.IO.File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><odu><head><uid/><title>T</title>"
                + "<student>jan</student><status>310</status><maxid>1</maxid></head><body>The here words stand.</body></odu>");
            Ui.Reset();
            // As the editor's tool bar button makes a new word-order correction of a selection.
            FormEdit f = Ui.Run(() => { var w = new FormEdit(path, FileMode.offline); w.Show(); return w; });
            // The editor gets time to load before the selection, because selecting by IndexOf
            // needs the body text to be in rtfBox already.
            Ui.Pump(300);
            Ui.Run(() =>
            {
                f.rtfBox.Select(f.rtfBox.Text.IndexOf("here words"), "here words".Length);
                ((ToolStrip)Ui.Find<Control>(f, "toolStrip1")).Items["toolStripButtonWo"].PerformClick();
            });
            // The word-order window appears after the click, so the thread is pumped again before
            // it is looked up. Single fails if no FormWO is open or if more than one is.
            Ui.Pump(300);
            Ui.Run(() =>
            {
                Form wo = Application.OpenForms.OfType<FormWO>().Single();
                check(wo, "buttonApply", "Apply", "buttonDiscard", "Discard");
                Assert.Contains("here words", Ui.Find<RichTextBox>(wo, "richTextBoxOrig").Text);
                // Each child of flowLayoutPanelWo holds its number box as its first control, one
                // per selected word, so "here words" gives two.
                var order = Ui.Find<Control>(wo, "flowLayoutPanelWo").Controls.Cast<Control>().Select(p => p.Controls[0]).ToList();
                Assert.Equal(2, order.Count);
                Assert.True(order.All(n => n is NumericUpDown && n.Visible && n.Width > 30 && n.Height > 15));
                Ui.Find<Button>(wo, "buttonDiscard").PerformClick();
                // Discard must dispose the word-order window and leave the editor enabled again.
                Assert.True(wo.IsDisposed && f.Enabled);
                // The queued No is for the message box that f.Close opens, so Ui answers it and
                // the close does not wait on it.
                Ui.Answer(DialogResult.No);
                f.Close();
            });
        }

        [Fact]
        public void TextsHaveEveryName()
        {
            Type t = typeof(FormList).Assembly.GetType("oduklient.T");
            // Only string properties are checked; each must be non-empty, and its name is the
            // failure message.
            var names = t.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)).ToList();
            Assert.NotEmpty(names);
            foreach (PropertyInfo p in names)
                Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name);
        }
    }
}
