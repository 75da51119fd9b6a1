/*
 * Drives the program's windows the way a user would, by setting text boxes and clicking buttons
 * and menu items found by name, then checks what was stored: the ODU file on disk, the document on
 * the server, the list window's rows or the macro table. Program's static fields (window holders,
 * the server proxy, the online flag) and the macros table are reached by reflection. Each test
 * calls Ui.Reset before its first window, and the tests that use the server start from
 * Server.Reset.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    /// <summary>Saving from the editor, macros and offline work, through the program's own windows.</summary>
    public class JobsEditorTests
    {
        /// <summary>
        /// Looked up by name and used only through reflection; if the type is missing, this is null
        /// and the first GetField on it throws NullReferenceException.
        /// </summary>
        static readonly Type program = typeof(FormEdit).Assembly.GetType("oduklient.Program");
        /// <summary>
        /// Finds members of any access, static or instance; needed where a member is not public,
        /// such as Form's protected ProcessCmdKey.
        /// </summary>
        const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        static string file(string body)
        {
            // Each call gets a new name (32 hex digits, no dashes), so tests never share a file;
            // the body is inserted unescaped, so it may hold markup. The files stay in the temp
            // folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".odu");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><odu><head><uid/><title>Essay</title>"
                + "<student>jan</student><status>310</status><maxid>1</maxid></head><body>" + body + "</body></odu>");
            return path;
        }

        static FormEdit open(string uidOrFile, FileMode mode)
        {
            // online opens a document by its server uid and offline opens one by file path, as the
            // tests below call it.
            FormEdit f = Ui.Run(() => { var w = new FormEdit(uidOrFile, mode); w.Show(); return w; });
            Ui.Pump(300);
            return f;
        }

        /// <summary>Selects the word and deletes it with the tool bar button.</summary>
        static void delete(FormEdit f, string word)
        {
            f.rtfBox.Select(f.rtfBox.Text.IndexOf(word), word.Length);
            Ui.Find<ToolStrip>(f, "toolStrip1").Items["toolStripButtonDel"].PerformClick();
        }

        /// <summary>Clicks an item of the editor's Document menu.</summary>
        static void menu(FormEdit f, string name)
        {
            ((ToolStripMenuItem)f.MainMenuStrip.Items["toolStripMenuItemDocument"]).DropDownItems[name].PerformClick();
        }

        static Form holder(string name, bool show)
        {
            // Reads a static field of Program that holds a window: with show, its public
            // parameterless show method is called and the Form it returns is used; otherwise its
            // form field is read as it is, which may still be null.
            object h = program.GetField(name).GetValue(null);
            return (Form)(show ? h.GetType().GetMethod("show").Invoke(h, null) : h.GetType().GetField("form").GetValue(h));
        }

        [Fact]
        public void SavesToServerAndAsNewCopySeenInList()
        {
            Server.Reset();
            Server.LogIn(Server.Password);
            Ui.Reset();
            FormEdit f = open("2", FileMode.online);
            Ui.Run(() =>
            {
                // The list window is shown before the saves, so its rows can be checked after each
                // one.
                Form list = holder("formList", true);
                delete(f, "summer");
                menu(f, "toolStripMenuItem1");
                Assert.False(f.Text.StartsWith("*"));
                string head, body;
                // Document 2 is read straight from the server through the program's own proxy, so
                // the deletion is checked in the stored body and not only in the editor.
                Assert.Equal("ok", ((Oduserver.ODUserver)program.GetField("oduserver").GetValue(null)).get(Server.Login, Server.Password, "2", out head, out body));
                Assert.Contains(">summer</del>", body);

                // A copy the server fails to store leaves the opened document's status as it was.
                Directory.CreateDirectory(Server.Blocked);
                menu(f, "saveToServerAsNewToolStripMenuItem");
                Assert.Single(Ui.Messages);
                // Sub-item 3 of row 1 is the status column; it must still start with 310 after the
                // failed copy.
                Assert.StartsWith("310 ", Ui.Find<ListView>(list, "listView1").Items[1].SubItems[3].Text);
                Directory.Delete(Server.Blocked);

                menu(f, "saveToServerAsNewToolStripMenuItem");
                ListViewItem[] rows = Ui.Find<ListView>(list, "listView1").Items.Cast<ListViewItem>().ToArray();
                // The successful copy adds a fifth row, last in the list, with status 350.
                Assert.Equal(5, rows.Length);
                Assert.Equal("A trip to Prague", rows[4].Text);
                Assert.StartsWith("350 ", rows[4].SubItems[3].Text);
                f.Close();
                list.Close();
            });
            // The single message is the one from the blocked save; the successful save adds none.
            Assert.Single(Ui.Messages);
            // Other tests count the seed documents.
            Server.Reset();
        }

        [Fact]
        public void SavesToDiskAsNewFileAndExits()
        {
            // ChangeExtension puts the copy beside the file: x.odu becomes x.copy.odu.
            string path = file("I has a dog. He like bones."), copy = Path.ChangeExtension(path, "copy.odu");
            Ui.Reset();
            FormEdit f = open(path, FileMode.offline);
            Ui.Run(() =>
            {
                delete(f, "has");
                menu(f, "toolStripMenuItem1");
                Assert.Contains(">has</del>", File.ReadAllText(path));
                Ui.Answer(copy);
                menu(f, "saveToDiskAsNewToolStripMenuItem");
                Assert.Contains(">has</del>", File.ReadAllText(copy));
                delete(f, "like");
                menu(f, "toolStripMenuItemSaveAndExit");
                Assert.True(f.IsDisposed);
            });
            Assert.Empty(Ui.Messages);
            // The original file has the later deletion of "like" but the copy does not, so after
            // save-as-new the editor keeps saving to the file it opened.
            Assert.Contains(">like</del>", File.ReadAllText(path));
            Assert.DoesNotContain(">like</del>", File.ReadAllText(copy));
        }

        [Fact]
        public void ClosingWithChangesAsksCancelNoYes()
        {
            string path = file("I has a dog.");
            Ui.Reset();
            FormEdit f = open(path, FileMode.offline);
            Ui.Run(() =>
            {
                delete(f, "has");
                Ui.Answer(DialogResult.Cancel);
                menu(f, "closeToolStripMenuItem");
                // Cancel keeps the window open with its changes.
                Assert.False(f.IsDisposed);
                Ui.Answer(DialogResult.No);
                f.Close();
                Assert.True(f.IsDisposed);
            });
            // No closed the window without writing the deletion.
            Assert.DoesNotContain("<del", File.ReadAllText(path));
            // The file is reopened unchanged, and this time Yes on close writes the deletion.
            FormEdit g = open(path, FileMode.offline);
            Ui.Run(() => { delete(g, "has"); Ui.Answer(DialogResult.Yes); g.Close(); });
            Assert.Contains(">has</del>", File.ReadAllText(path));
            // Close without saving asks nothing and keeps the file.
            FormEdit h = open(path, FileMode.offline);
            Ui.Run(() => { delete(h, "dog"); menu(h, "closeWithoutSavingToolStripMenuItem"); Assert.True(h.IsDisposed); });
            Assert.DoesNotContain(">dog</del>", File.ReadAllText(path));
            // One question for each close with unsaved changes (the Cancel, No and Yes closes);
            // closing without saving adds none.
            Assert.Equal(3, Ui.Messages.Count);
        }

        [Fact]
        public void MacroDefinedShowsAppliesAndReloads()
        {
            var settings = (ApplicationSettingsBase)typeof(FormEdit).Assembly.GetType("oduklient.Properties.Settings").GetProperty("Default").GetValue(null);
            // The program's static macro table; it is cleared below to act as a restart.
            var macros = (SortedDictionary<char, Macro>)typeof(Macros).GetField("macros", any).GetValue(null);
            // Kept so that the finally block can put the user settings back and save them.
            string saved = (string)settings["userSettings"];
            Server.Reset();
            Server.LogIn(Server.Password);
            Ui.Reset();
            FormEdit f = open(file("I has a dog."), FileMode.offline), g = open(file("A cat."), FileMode.offline);
            try
            {
                Ui.Run(() =>
                {
                    var m = new FormMacros();
                    m.Show();
                    // 'Q' - 'A' is 16, the index of Q when the combo box lists the letters in
                    // order from A.
                    Ui.Find<ComboBox>(m, "comboBoxKey").SelectedIndex = 'Q' - 'A';
                    Ui.Find<TextBox>(m, "textBoxName").Text = "Verb";
                    Ui.Find<TextBox>(m, "textBoxR").Text = "have";
                    Ui.Find<Button>(m, "buttonSave").PerformClick();
                    m.Close();
                    // In the menu of each open editor, once.
                    foreach (FormEdit e in new[] { f, g })
                        Assert.Single(((ToolStripMenuItem)e.MainMenuStrip.Items["macrosToolStripMenuItem"]).DropDownItems.OfType<ToolStripMenuItem>(),
                            i => i.Text == "Verb [chg]" && i.ShortcutKeys == (Keys.Shift | Keys.Alt | Keys.Q) && i.Owner != null);
                    // g has no changes, so closing it asks nothing.
                    g.Close();

                    // Shift+Alt+Q as the window's key handling dispatches it.
                    f.rtfBox.Select(f.rtfBox.Text.IndexOf("has"), 3);
                    // ProcessCmdKey takes its Message by ref, so both arguments go in an object
                    // array; a return of true means the key was handled.
                    object[] key = { Message.Create(f.rtfBox.Handle, 0x104, (IntPtr)Keys.Q, IntPtr.Zero), Keys.Shift | Keys.Alt | Keys.Q };
                    Assert.True((bool)typeof(Form).GetMethod("ProcessCmdKey", any).Invoke(f, key));
                    // The selected "has" is wrapped in a chg element, with the macro's replacement
                    // in r.
                    Assert.Contains(">has<r>have</r></chg>", f.bodyxml);
                    Ui.Answer(DialogResult.No);
                    f.Close();

                    // After a restart: offline from the saved user settings, online from the server.
                    macros.Clear();
                    program.GetField("online").SetValue(null, false);
                    settings.Reload();
                    ApplicationSettings.loadSettings();
                    Assert.Equal("have", Macros.getMacro('Q').logR);
                    macros.Clear();
                    // With the user settings emptied and online set, Q can only come back from the
                    // server.
                    settings["userSettings"] = "";
                    program.GetField("online").SetValue(null, true);
                    ApplicationSettings.loadSettings();
                    Assert.Equal("have", Macros.getMacro('Q').logR);
                });
                // The single message is f's close question, asked because its text changed.
                Assert.Single(Ui.Messages);
            }
            finally
            {
                // Q is removed, online is turned off and the user settings are saved back as they
                // were, so later tests and runs start from the old state.
                Ui.Run(() =>
                {
                    macros.Remove('Q');
                    program.GetField("online").SetValue(null, false);
                    settings["userSettings"] = saved;
                    settings.Save();
                });
                Server.Reset();
            }
        }

        [Fact]
        public void OfflineWindowRefusesOpensAndConnects()
        {
            string path = file("A text.");
            Server.Reset();
            Ui.Reset();
            // The expected message for a missing name, read by reflection with the any flags.
            string refused = (string)typeof(FormEdit).Assembly.GetType("oduklient.T").GetProperty("tErrGiveNameAndEmail", any).GetValue(null);
            Form offline = Ui.Run(() =>
            {
                program.GetField("online").SetValue(null, false);
                Form w = holder("formOfflineWork", true);
                Ui.Find<CheckBox>(w, "checkBoxRememberName").Checked = false;
                Ui.Find<CheckBox>(w, "checkBoxRememberEmail").Checked = false;
                Ui.Find<TextBox>(w, "textBoxName").Text = "";
                Ui.Find<TextBox>(w, "textBoxEmail").Text = "jane@example.org";
                // The first click, with an empty name, is refused; the second, with a name filled
                // in, opens the path given just before it.
                Ui.Find<Button>(w, "buttonOpen").PerformClick();
                Ui.Find<TextBox>(w, "textBoxName").Text = "Jane Teacher";
                Ui.Answer(path);
                Ui.Find<Button>(w, "buttonOpen").PerformClick();
                return w;
            });
            // Only the refusal has produced a message so far.
            Assert.Equal(new[] { refused }, Ui.Messages);
            Ui.Pump(300);
            Form login = Ui.Run(() =>
            {
                // The editor opened from the offline window is found by its Tag, which holds the
                // file path; Single throws unless exactly one editor matches.
                FormEdit edit = Application.OpenForms.OfType<FormEdit>().Single(e => (string)e.Tag == path);
                Assert.Equal("Essay", Ui.Find<Label>(edit, "labelTitle").Text);
                Assert.Contains("A text.", edit.rtfBox.Text);
                edit.Close();

                Ui.Find<Button>(offline, "buttonConnect").PerformClick();
                // The login window is read from the holder's form field, without calling show.
                Form w = holder("formLoginSimple", false);
                Ui.Find<TextBox>(w, "textBoxLogin").Text = Server.Login;
                Ui.Find<TextBox>(w, "textBoxPassword").Text = Server.Password;
                Ui.Find<TextBox>(w, "textBoxServer").Text = Server.Url;
                Ui.Find<Button>(w, "buttonLogin").PerformClick();
                return w;
            });
            // The login counts as done once the login window is disposed and a list window exists.
            Assert.True(Ui.WaitFor(() => login.IsDisposed && holder("formList", false) != null));
            Ui.Run(() =>
            {
                Assert.True((bool)program.GetField("online").GetValue(null));
                // Four rows, the seed documents, since Server.Reset ran at the start.
                Assert.Equal(4, Ui.Find<ListView>(holder("formList", false), "listView1").Items.Count);
                holder("formList", false).Close();
                offline.Close();
            });
            // Still only the refusal: connecting adds no message.
            Assert.Single(Ui.Messages);
        }
    }
}
