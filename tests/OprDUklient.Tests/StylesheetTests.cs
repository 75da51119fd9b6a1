/*
 * Exercises the XSLT views and FormEdit's correction editing on Odu, a short Czech document with
 * one correction of each kind: del, chg, ins, c, and wo with its order elements. view reads a
 * private static script from XsltScripts, and text turns a script's RTF output into plain text
 * through a RichTextBox. The editor tests write Odu to a temp file, drive rtfBox by selecting text
 * and invoking its private key handlers through key, and press panelCorrections buttons found by
 * position with all.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    public class StylesheetTests
    {
        /// <summary>
        /// maxid 9 equals the highest id in the body, so the next correction made in the editor
        /// gets id 10.
        /// </summary>
        const string Odu = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<odu><head><uid>u1</uid><title>Pokus</title><student>s@x.cz</student>" +
            "<created>2024-01-02 10:00:00</created><status>310</status><maxid>9</maxid></head>\n<body>Žluťoučký kůň " +
            "<del ws=\"all\" id=\"3\" title=\"navíc\">velmi</del> <chg ws=\"all\" id=\"4\">teh<r>the</r></chg> dog" +
            "<ins ws=\"right\" id=\"5\"><r>,</r></ins> <c ws=\"all\" id=\"6\" title=\"hezké\">pěl</c> <wo ws=\"all\" id=\"7\">" +
            "<order o=\"2\" id=\"8\">ódy</order><order o=\"1\" id=\"9\">ďábelské</order></wo> end.<br id=\"1\"/>Ahoj</body></odu>";

        static XsltInternalScript view(string name)
        {
            return (XsltInternalScript)typeof(XsltScripts).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        static string text(XsltScript script, string odu)
        {
            var box = new RichTextBox();
            // convertOdu returns RTF, and reading Text back from the box drops the formatting.
            box.Rtf = script.convertOdu(odu);
            return box.Text;
        }

        [Fact]
        public void ViewsGiveTheirText()
        {
            Ui.Reset();
            // The default view's printScript is used in place of the default script itself.
            var views = Ui.Run(() => new XsltScript[] { view("correctTransform"), view("originalTransform"), view("defaultTransform").printScript }
                .Select(s => text(s, Odu).TrimEnd()).ToArray());
            // The messages are joined so a failure shows their text.
            Assert.Equal("", string.Join("|", Ui.Messages));
            // The corrected view drops del, uses each r, adds the inserted comma, orders wo by o
            // and turns br into a newline.
            Assert.Equal("Žluťoučký kůň the dog, pěl ďábelské ódy end.\nAhoj", views[0]);
            Assert.Equal("Žluťoučký kůň velmi teh dog pěl ódy ďábelské end.\nAhoj", views[1]);
            // The default view keeps both words, puts comments in parentheses and follows each wo
            // item with its o number.
            Assert.Equal("Žluťoučký kůň velmi (navíc) teh the dog, pěl (hezké) ódy 2 ďábelské 1 end.\nAhoj", views[2]);
        }

        static FormEdit open(string odu)
        {
            string path = Path.Combine(Path.GetTempPath(), "stylesheet-test.odu");
            File.WriteAllText(path, odu);
            var f = new FormEdit(path, FileMode.offline);
            f.Show();
            return f;
        }

        static void key(FormEdit f, string selected, int start, int length, Keys k, char c = '\0')
        {
            // The selection starts start characters after the first occurrence of selected. For
            // example, ("## the", 4, 1) selects the "h" of "the".
            f.rtfBox.Select(f.rtfBox.Text.IndexOf(selected) + start, length);
            var kd = typeof(FormEdit).GetMethod("rtfBox_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            kd.Invoke(f, new object[] { f.rtfBox, new KeyEventArgs(k) });
            // KeyPress is raised only when a character is given, as when typing onto the
            // selection.
            if (c != '\0')
                typeof(FormEdit).GetMethod("rtfBox_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { f.rtfBox, new KeyPressEventArgs(c) });
        }

        static T[] all<T>(Control c) where T : Control
        {
            // Collects every descendant of type T depth-first, each parent before its children.
            // The tests pick text boxes and buttons by index in this order.
            return c.Controls.Cast<Control>().SelectMany(x => (x is T ? new[] { (T)x } : new T[0]).Concat(all<T>(x))).ToArray();
        }

        [Fact]
        public void CorrectionMadeInTheEditorIsSavedAndShown()
        {
            Ui.Reset();
            string saved = Ui.Run(() =>
            {
                FormEdit f = open(Odu);
                // type "t" onto the selected "dog": a chg whose replacement starts with it
                key(f, "dog", 0, 3, Keys.T, 't');
                // The first text box of the panel holds the replacement.
                all<TextBox>(f.panelCorrections)[0].Text = "dogs";
                // The button before the last one applies the edit; the last one discards the
                // correction, as the discard test below shows.
                all<Button>(f.panelCorrections).Reverse().Skip(1).First().PerformClick();
                typeof(FormEdit).GetMethod("clickSave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
                f.Close();
                // f.Tag holds the file path, and the file is read after Close.
                return File.ReadAllText((string)f.Tag);
            });
            Assert.Empty(Ui.Messages);
            // The new chg gets id 10 and ws "left", and it sits just before the existing ins.
            Assert.Contains("<chg ws=\"left\" id=\"10\">dog<r>dogs</r></chg><ins", saved);
            Assert.Contains("<maxid>10</maxid>", saved);
            Assert.Contains("the dogs, pěl", Ui.Run(() => text(view("correctTransform"), saved)));
        }

        [Fact]
        public void CorrectingInAnotherViewAsksToSwitchBack()
        {
            Ui.Reset();
            Ui.Answer(DialogResult.Yes);
            Ui.Run(() =>
            {
                FormEdit f = open(Odu);
                var views = Ui.Find<ToolStrip>(f, "toolStrip1").Items.OfType<ToolStripComboBox>().First();
                // Index 1 selects another view, where the Delete prompts a question. Answered Yes,
                // the view switches back to index 0 and the deletion is not made.
                views.SelectedIndex = 1;
                key(f, "dog", 0, 3, Keys.Delete);
                Assert.Equal(0, views.SelectedIndex);
                Assert.DoesNotContain("dog</del>", f.bodyxml);
                f.Close();
            });
            Assert.Single(Ui.Messages);
        }

        [Fact]
        public void ExistingCorrectionIsEditedAndDiscarded()
        {
            Ui.Reset();
            Ui.Run(() =>
            {
                FormEdit f = open(Odu);
                // a selection ending inside a marker is refused, not a crash
                key(f, "kůň ##", 0, 6, Keys.Delete);
                Assert.Single(Ui.Messages);
                // so is one that ends before the close of a marker it starts
                key(f, "kůň ##", 0, 15, Keys.Delete);
                Assert.Equal(2, Ui.Messages.Count);
                // the replacement shown beside a chg leads to it too
                key(f, "## the", 4, 1, Keys.Return);
                Assert.Equal("the", all<TextBox>(f.panelCorrections)[0].Text);
                // The open panel is closed before the next correction is opened.
                f.panelCorrections_deactivate();
                key(f, "velmi", 2, 1, Keys.Return);
                TextBox comment = all<TextBox>(f.panelCorrections)[1];
                Assert.Equal("navíc", comment.Text);
                comment.Text = "zbytečné";
                all<Button>(f.panelCorrections).Reverse().Skip(1).First().PerformClick();
                Assert.Contains("<del ws=\"all\" id=\"3\" title=\"zbytečné\">velmi</del>", f.bodyxml);
                // rtfBox shows the marker with the element name and id, and the new comment in
                // parentheses.
                Assert.Contains("velmi##odu@@-del 3## (zbytečné)##odu@@-del 3##oduend@@", f.rtfBox.Text);

                key(f, "velmi", 2, 1, Keys.Return);
                // The last button discards the del, leaving "velmi" as plain text.
                all<Button>(f.panelCorrections).Last().PerformClick();
                Assert.Contains("Žluťoučký kůň velmi", f.bodyxml);
                Assert.DoesNotContain("del", f.bodyxml);
                Assert.Contains("kůň  velmi ", f.rtfBox.Text);
                // Clearing the flag keeps Close from asking about unsaved changes.
                f.changedSinceSave = false;
                f.Close();
            });
            // Only the two refusals produced messages.
            Assert.Equal(2, Ui.Messages.Count);
        }

        [Fact]
        public void WordOrderReordersTheCorrectedView()
        {
            Ui.Reset();
            string body = Ui.Run(() =>
            {
                FormEdit f = open(Odu.Replace("Ahoj", "Ahoj big red car"));
                // The Divide key on a selection starts a word-order correction and opens FormWO.
                key(f, "big red", 0, 7, Keys.Divide);
                Form wo = Application.OpenForms.OfType<FormWO>().Single();
                NumericUpDown[] n = all<NumericUpDown>(wo);
                // "big" goes to position 2 and "red" to position 1.
                n[0].Value = 2;
                n[1].Value = 1;
                all<TextBox>(f.panelCorrections)[0].Text = "\"big\" & <red>";
                all<Button>(wo).First(b => b.Name == "buttonApply").PerformClick();
                f.changedSinceSave = false;
                f.Close();
                return f.bodyxml;
            });
            Assert.Empty(Ui.Messages);
            // The corrected view applies the new order.
            Assert.Contains("Ahoj red big car", Ui.Run(() => text(view("correctTransform"), "<body>" + body + "</body>")));
            // the comment is kept in the saved XML as it was typed
            var saved = new System.Xml.XmlDocument();
            saved.LoadXml("<body>" + body + "</body>");
            // XmlDocument decodes the entities, so the attribute equals the typed text.
            Assert.Equal("\"big\" & <red>", saved.SelectSingleNode("//wo[last()]/@title").Value);
        }
    }
}
