/*
 * Drives the program's document list, viewer and editor against the seeded server held by Server,
 * using reflection and clicks on named menu and toolbar items. Each test starts with showList,
 * which resets the server data, sets the program online and opens a refreshed list form on the UI
 * thread through Ui.Run. The helpers look up items by name across the menu strip and the tool
 * strip and read a row's status column. export saves every Export entry to a temp file, and
 * checkExports compares those outputs with the seed's "A trip to Prague" document. Dialog answers
 * are queued with Ui.Answer before the click that asks, and the tests then check Ui.Messages and
 * the status text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    /// <summary>The online jobs through the list, the viewer and the editor, on the stand-in's seed.</summary>
    public class JobsOnlineTests
    {
        /// <summary>
        /// The program assembly is reached through FormEdit, so internal types such as oduklient.T
        /// and oduklient.Program can be found by name.
        /// </summary>
        static readonly Assembly app = typeof(FormEdit).Assembly;

        static string t(string name)
        {
            // Reads a static non-public string property of oduklient.T, so assertions compare
            // against the program's own texts instead of copies of them. A wrong name makes
            // GetProperty return null, and the test fails here.
            return (string)app.GetType("oduklient.T").GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        // Mono's Items.Find does not look into drop-down items.
        static ToolStripItem item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                // The search is depth-first: a match on Name wins; otherwise a drop-down item's
                // children are searched recursively, and the first non-null result ends the loop.
                ToolStripItem found = i.Name == name ? i : i is ToolStripDropDownItem ? item(((ToolStripDropDownItem)i).DropDownItems, name) : null;
                if (found != null) return found;
            }
            // Null when no item at any depth has the name.
            return null;
        }

        static ToolStripItem item(Form f, string name)
        {
            ToolStrip bar = Ui.Find<ToolStrip>(f, "toolStrip1");
            // The menu strip is searched before the tool strip, so a name present in both resolves
            // to the menu item.
            return item(Ui.Find<MenuStrip>(f, "menuStrip1").Items, name) ?? item(bar.Items, name);
        }

        static void click(Form f, string name)
        {
            // An unknown name gives null here, and the test fails with a NullReferenceException at
            // this click.
            item(f, name).PerformClick();
        }

        /// <summary>Logs in on a fresh seed, shows the list (Program.formList.show()) and refreshes it.</summary>
        static Form showList()
        {
            // Resetting the server data first makes the refresh below load the untouched seed,
            // even when an earlier test deleted or changed documents.
            Server.Reset();
            Server.LogIn(Server.Password);
            Ui.Reset();
            return Ui.Run(() =>
            {
                object holder = app.GetType("oduklient.Program").GetField("formList").GetValue(null);
                // Program.formList is a holder object whose show method returns the form, so both
                // are reached by reflection.
                Form list = (Form)holder.GetType().GetMethod("show").Invoke(holder, null);
                // The refresh fills listView1 from the server, so the rows reflect the seed just
                // reset.
                click(list, "toolStripButtonRefresh");
                return list;
            });
        }

        static ListViewItem row(Form list, string title)
        {
            // Returns the first row whose text equals the title, or null; tests use the null to
            // confirm a deletion.
            return Ui.Find<ListView>(list, "listView1").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == title);
        }

        static string status(Form list, string title)
        {
            // The status sits in the fourth column (index 3) as the code followed by its text, for
            // example "310 " plus T.s300. A missing row throws here.
            return row(list, title).SubItems[3].Text;
        }

        /// <summary>Clicks each item of the Export menu (ODU first, then the stylesheets) and returns the files' texts.</summary>
        static string[] export(Form f)
        {
            ToolStripItemCollection items = ((ToolStripMenuItem)item(f, "exportToolStripMenuItem")).DropDownItems;
            return items.Cast<ToolStripItem>().Select((mi, n) =>
            {
                // Entry 0 is saved with the .odu extension. Every other entry takes the part of
                // its label before the first comma, lowercased, so a label like "RTF, corrected"
                // at index 1 would give jobsonline1.rtf.
                string path = Path.Combine(Path.GetTempPath(), "jobsonline" + n + "." + (n == 0 ? "odu" : mi.Text.Split(',')[0].ToLower()));
                // Deleting first means the text read back was written by this click and not left
                // from an earlier run.
                File.Delete(path);
                // The path is queued before the click, so the save dialog that the click opens
                // receives it.
                Ui.Answer(path);
                mi.PerformClick();
                return File.ReadAllText(path);
            }).ToArray();
        }

        /// <summary>Each file holds its view of "Last summer we go(went) to Prague."</summary>
        static void checkExports(string[] files)
        {
            // files[0] is the ODU export: the chg element keeps its id, title and replacement.
            Assert.Contains("<chg ws=\"all\" id=\"2\" title=\"past tense\">go<r>went</r></chg>", files[0]);
            // The highest id is kept as maxid in the exported head.
            Assert.Contains("<maxid>10</maxid>", files[0]);
            // The default RTF view shows the original struck through, the replacement and the
            // comment in parentheses.
            Assert.Contains("\\strike", files[1]);
            Assert.Contains("went", files[1]);
            Assert.Contains("(past tense)", files[1]);
            // Index 2 is the corrected RTF view: the replacement only, with no comment.
            Assert.Contains("we went to Prague.", files[2]);
            Assert.DoesNotContain("(past tense)", files[2]);
            Assert.Contains("we go to Prague.", files[3]);
            Assert.DoesNotContain("went", files[3]);
            // The HTML export wraps the original and the replacement in spans classed by element
            // name.
            Assert.Contains("<span class=\"chg\">go</span> <span class=\"r\">went</span>", files[4]);
            Assert.Contains("Last summer we went to Prague.", files[5]);
            Assert.Contains("Last summer we go to Prague.", files[6]);
        }

        [Fact]
        public void ListEnablesActionsByStatusAndChangesIt()
        {
            Form list = showList();
            Ui.Run(() =>
            {
                // Request, Correct and Submit as listView1_SelectedIndexChanged enables them.
                foreach (string[] e in new[] { new[] { "My school", "110" }, new[] { "A trip to Prague", "011" },
                    new[] { "My family", "000" }, new[] { "Sample letter", "011" } })
                {
                    // Each pair holds a title and the expected Enabled flags of Request, Correct
                    // and Submit as three digits. For example, "My school" at status 210 gives
                    // "110": Request and Correct are on and Submit is off.
                    row(list, e[0]).Selected = true;
                    Assert.Equal(e[1], string.Concat(new[] { "Request", "Correct", "Submit" }
                        .Select(b => item(list, "toolStripButton" + b).Enabled ? "1" : "0")));
                }
                row(list, "My school").Selected = true;
                click(list, "toolStripButtonRequest");
                // Request moves "My school" from 210 to 310.
                Assert.Equal("310 " + t("s300"), status(list, "My school"));
                click(list, "toolStripButtonSubmit");
                // Submit then moves it to 410.
                Assert.Equal("410 " + t("s400"), status(list, "My school"));
                click(list, "deleteDocumentToolStripMenuItem");
                // At 410 the delete is refused with one warning and no question, so Messages holds
                // only that text and the row stays.
                Assert.Equal(new[] { t("tWarnStudentDocNotDeletable") }, Ui.Messages);
                Assert.NotNull(row(list, "My school"));

                row(list, "Sample letter").Selected = true;
                // Yes is queued for the confirmation that this delete asks.
                Ui.Answer(DialogResult.Yes);
                click(list, "deleteDocumentToolStripMenuItem");
                // Messages is not cleared between steps, so the question follows the earlier
                // warning at index 1.
                Assert.Equal(t("tQdelDoc"), Ui.Messages[1]);
                Assert.Null(row(list, "Sample letter"));
                // The seed's four documents minus the one deleted leaves 3.
                Assert.Equal(3, Ui.Find<ListView>(list, "listView1").Items.Count);
                list.Close();
            });
        }

        [Fact]
        public void EmailToTheAuthorGoesToTheMailClient()
        {
            // The mail-client stand-in (stubs/mail.sh) appends each mailto: URL to $HOME/Mail/outbox.
            string outbox = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Mail", "outbox");
            // Lines already in the outbox are counted so that only lines added by this test are
            // compared.
            int before = File.Exists(outbox) ? File.ReadAllLines(outbox).Length : 0;
            Form list = showList();
            Ui.Run(() =>
            {
                row(list, "My school").Selected = true;
                click(list, "sendEmailToDocumentAuthorToolStripMenuItem");
                list.Close();
            });
            // xdg-open runs apart from the program: wait for its line.
            Assert.True(Ui.WaitFor(() => File.Exists(outbox) && File.ReadAllLines(outbox).Length > before));
            // The URL carries the author's name and address, and the title as subject with its
            // space percent-encoded, so "My school" becomes My%20school.
            Assert.Equal(new[] { "mailto:Anna Smith <anna@example.org>?subject=My%20school" }, File.ReadAllLines(outbox).Skip(before));
        }

        [Fact]
        public void ViewerShowsAndExportsEachView()
        {
            Form list = showList();
            Ui.Run(() =>
            {
                row(list, "A trip to Prague").Selected = true;
                click(list, "toolStripButtonView");
                // The newest FormView is the one this click opened.
                FormView v = Application.OpenForms.OfType<FormView>().Last();
                RichTextBox box = Ui.Find<RichTextBox>(v, "rtfBox");
                // The default view shows the correction markers, joined with "##", next to both
                // words.
                Assert.Contains("go##", box.Text);
                Assert.Contains("went", box.Text);
                ToolStripItemCollection views = ((ToolStripMenuItem)item(v, "viewToolStripMenuItem")).DropDownItems;
                // Entry 1 is the corrected view and entry 2 the original view.
                views[1].PerformClick();
                Assert.Contains("Last summer we went to Prague.", box.Text);
                Assert.DoesNotContain("we go", box.Text);
                views[2].PerformClick();
                Assert.Contains("Last summer we go to Prague.", box.Text);

                // ODU, RTF default/corrected/original, HTML, TXT corrected/original.
                checkExports(export(v));
                // None of the seven exports raised a message.
                Assert.Empty(Ui.Messages);
                // A copy the server fails to store leaves the shown document's status as it was.
                Directory.CreateDirectory(Server.Blocked);
                // Saving as new fails because a folder sits at the new document's path, which
                // gives exactly one message.
                click(v, "saveToServerAsNewToolStripMenuItem");
                Assert.Single(Ui.Messages);
                Assert.Equal("310 " + t("s300"), status(list, "A trip to Prague"));
                // The folder is removed before the next steps, so later saves in any test can
                // succeed.
                Directory.Delete(Server.Blocked);
                v.Close();

                // An empty comment, sent as <comment />, shows empty.
                row(list, "My family").Selected = true;
                click(list, "toolStripButtonView");
                v = Application.OpenForms.OfType<FormView>().Last();
                Assert.Equal("", Ui.Find<Label>(v, "labelComment").Text);
                v.Close();

                // Below status 300 only the default view.
                row(list, "My school").Selected = true;
                click(list, "toolStripButtonView");
                v = Application.OpenForms.OfType<FormView>().Last();
                // At status 210 the XSLT combo holds one entry and the View menu is disabled.
                Assert.Equal(1, ((ToolStripComboBox)item(v, "comboBoxViewXslt")).Items.Count);
                Assert.False(item(v, "viewToolStripMenuItem").Enabled);
                v.Close();
                list.Close();
            });
        }

        [Fact]
        public void EditorExportsAndSubmitsAsCorrected()
        {
            Form list = showList();
            Ui.Run(() =>
            {
                row(list, "A trip to Prague").Selected = true;
                click(list, "toolStripButtonCorrect");
                // Correct opens an editor, and the last open FormEdit is that one.
                FormEdit f = Application.OpenForms.OfType<FormEdit>().Last();
                checkExports(export(f));

                Ui.Answer(DialogResult.Yes);
                // Answered Yes, the tQsubmit question leads to submission: the editor is disposed
                // and the row reaches 410.
                click(f, "documentIsCorrectedToolStripMenuItem");
                Assert.Equal(new[] { t("tQsubmit") }, Ui.Messages);
                Assert.True(f.IsDisposed);
                Assert.Equal("410 " + t("s400"), status(list, "A trip to Prague"));
                list.Close();
            });
        }
    }
}
