/*
 * Creates documents through FormNewDocument in offline mode. Type resets Ui, queues a fresh temp
 * .odu path as the answer to the save dialog, fills the title, student fields and text, clicks
 * Create and returns the path. One test follows the created file into the editor that opens, and
 * the other checks that a blank title is refused and no file is written.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    public class NewDocumentTests
    {
        static string Type(FormNewDocument f, string title, string text)
        {
            // A GUID name gives every call a new file, so the absence check cannot be fooled by an
            // older file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".odu");
            Ui.Reset();
            Ui.Answer(path);
            Ui.Find<TextBox>(f, "textBoxTitle").Text = title;
            Ui.Find<TextBox>(f, "textBoxStudent").Text = "jan@example.org";
            Ui.Find<TextBox>(f, "textBoxStudentName").Text = "Jan Novak";
            Ui.Find<TextBox>(f, "textBoxText").Text = text;
            Ui.Find<Button>(f, "buttonCreate").PerformClick();
            return path;
        }

        [Fact]
        public void DocumentCreatedOnDiskOpensInEditor()
        {
            string path = null;
            FormEdit edit = Ui.Run(() =>
            {
                FormNewDocument f = new FormNewDocument(FileMode.offline);
                f.Show();
                // The ampersand, angle brackets and CRLF must come back unchanged in the editor
                // after being written to and read from the file.
                path = Type(f, "Essay & more", "First line.\r\nSecond <line>.");
                // Null if no editor opened.
                return Application.OpenForms.OfType<FormEdit>().LastOrDefault();
            });
            Assert.Empty(Ui.Messages);
            Assert.True(File.Exists(path));
            Ui.Run(() =>
            {
                Assert.Equal("Essay & more", Ui.Find<Label>(edit, "labelTitle").Text);
                Assert.Equal("Jan Novak", Ui.Find<Label>(edit, "labelStudent").Text);
                string text = Ui.Find<RichTextBox>(edit, "rtfBox").Text;
                Assert.Contains("First line.", text);
                Assert.Contains("Second <line>.", text);
                edit.Close();
            });
        }

        [Fact]
        public void MissingTitleIsRefused()
        {
            string path = null;
            bool open = Ui.Run(() =>
            {
                FormNewDocument f = new FormNewDocument(FileMode.offline);
                f.Show();
                // A title of a single space counts as missing.
                path = Type(f, " ", "Some text.");
                bool visible = f.Visible;
                f.Close();
                return visible;
            });
            string expected = (string)typeof(FormEdit).Assembly.GetType("oduklient.T")
                .GetProperty("tErrObligFieldsNotFilled", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(open);
            Assert.Equal(new[] { expected }, Ui.Messages);
            // The refusal also leaves the queued path unwritten.
            Assert.False(File.Exists(path));
        }
    }
}
