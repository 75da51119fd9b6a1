/*
 * Opens a small offline document containing misspelt words and runs the English spell check from
 * FormEdit's menu. The check lists unknown words once each, in order of first appearance, and
 * double-clicking one selects it in the editor's rtfBox.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    public class SpellCheckTests
    {
        [Fact]
        public void EnglishListsUnknownWordsOnceAndPickingSelectsInEditor()
        {
            string path = Path.Combine(Path.GetTempPath(), "spellcheck.odu");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><odu><head><uid/><title>Spell</title>"
                + "<student/><studentName/><created>2024-01-01 10:00:00</created><comment/><teacher/><teacherName/>"
                + "<status>310</status><maxid>1</maxid></head><body>The dgo sat; the dgo barked at the brid.</body></odu>");
            Ui.Run(() =>
            {
                var edit = new FormEdit(path, FileMode.offline);
                edit.Show();
                try
                {
                    const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
                    ((ToolStripItem)typeof(FormEdit).GetField("englishToolStripMenuItem", any).GetValue(edit)).PerformClick();
                    Form spell = Application.OpenForms.OfType<FormSpellCheck>().Single();
                    ListBox list = Ui.Find<ListBox>(spell, "listBoxWords");
                    // "dgo" occurs twice but is listed once.
                    Assert.Equal(new[] { "dgo", "brid" }, list.Items.Cast<string>());

                    list.SelectedItem = "brid";
                    // OnDoubleClick is protected, so it is invoked by reflection to raise
                    // DoubleClick as a user's double-click would.
                    typeof(Control).GetMethod("OnDoubleClick", any).Invoke(list, new object[] { System.EventArgs.Empty });
                    RichTextBox rtf = Ui.Find<RichTextBox>(edit, "rtfBox");
                    Assert.Equal("brid", rtf.SelectedText);
                }
                finally
                {
                    // The finally block closes the editor even when an assertion fails.
                    edit.Close();
                }
            });
        }
    }
}
