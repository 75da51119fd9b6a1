/*
 * Opens the editor on a temporary ODU file and the viewer on document uid 1, then checks their
 * captions, docking, menu texts, shortcut keys and tool bar items, looking every control up by
 * name. Menu items are found through item, which searches a strip's top-level items and, through
 * all, every nested drop-down item.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    public class EditorWindowTests
    {
        // Mono's Items.Find does not look into drop-down items.
        static ToolStripMenuItem[] all(ToolStripItemCollection items)
        {
            // Depth first, each item before its own drop-down items; entries that are not
            // ToolStripMenuItem, such as separators, are dropped and their children are never
            // visited.
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(all(i.DropDownItems))).ToArray();
        }

        /// <summary>
        /// Top-level items are searched first, so an item that all also returns is found there;
        /// First throws InvalidOperationException when no item has the name.
        /// </summary>
        static ToolStripItem item(Form f, string strip, string name)
        {
            ToolStripItemCollection items = Ui.Find<ToolStrip>(f, strip).Items;
            return items.Cast<ToolStripItem>().Concat(all(items)).First(i => i.Name == name);
        }

        [Fact]
        public void EditorOpensAnOduFileWithItsMenusToolBarAndPanels()
        {
            // A fixed name in the temp folder, overwritten on every run; the head has an empty
            // uid, status 310 and maxid 1.
            string path = Path.Combine(Path.GetTempPath(), "editorwindow.odu");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><odu><head><uid/><title>My essay</title>"
                + "<student>jan</student><status>310</status><maxid>1</maxid></head><body>A short text.</body></odu>");
            Ui.Reset();
            // As FormOfflineWork's Open does.
            FormEdit f = Ui.Run(() => { var w = new FormEdit(path, FileMode.offline); w.Show(); return w; });
            Ui.Pump(300);
            Ui.Run(() =>
            {
                Assert.True(f.Visible);
                Assert.StartsWith("My essay", f.Text);
                Assert.Equal("My essay", Ui.Find<Label>(f, "labelTitle").Text);
                // The text fills the window beside the correction panel, below the head.
                Assert.Equal(DockStyle.Fill, f.rtfBox.Dock);
                Assert.Equal(DockStyle.Right, f.panelCorrections.Dock);
                Assert.True(f.rtfBox.Right <= f.panelCorrections.Left && f.rtfBox.Width > 300);
                Assert.True(Ui.Find<Control>(f, "panelHead").Bottom <= f.rtfBox.Top);

                Assert.Equal("&Save", item(f, "menuStrip1", "toolStripMenuItem1").Text);
                Assert.Equal(Keys.Control | Keys.S, ((ToolStripMenuItem)item(f, "menuStrip1", "toolStripMenuItem1")).ShortcutKeys);
                Assert.Equal("&Delete", item(f, "menuStrip1", "toolStripMenuItemDel").Text);
                Assert.False(item(f, "menuStrip1", "saveToServerToolStripMenuItem").Enabled);
                Assert.Equal(3, ((ToolStripMenuItem)item(f, "menuStrip1", "viewToolStripMenuItem")).DropDownItems.Count);
                ToolStripItem del = item(f, "toolStrip1", "toolStripButtonDel");
                Assert.Equal("Delete", del.Text);
                Assert.Equal(ToolStripItemDisplayStyle.Text, del.DisplayStyle);
                Assert.False(item(f, "statusStrip1", "progressBar1").Visible);
                // No menu shortcut takes a key that the editor's text box handles.
                Keys[] taken = all(Ui.Find<MenuStrip>(f, "menuStrip1").Items).Select(i => i.ShortcutKeys).ToArray();
                // A shortcut is rejected when it is set, has neither Control nor Alt, and its key
                // code lies below F1: Delete alone or Shift+A would fail, while F2 or Control+S
                // pass.
                Assert.DoesNotContain(taken, k => k != Keys.None && (k & (Keys.Control | Keys.Alt)) == 0 && (k & Keys.KeyCode) < Keys.F1);
                f.Close();
            });
        }

        [Fact]
        public void ViewerHasItsMenusAndLayout()
        {
            // Its Load asks the server for the document, so it is looked at as FormList creates it,
            // before it is shown.
            FormView v = Ui.Run(() => new FormView("1"));
            Ui.Run(() =>
            {
                Assert.Equal("ODU viewer", v.Text);
                Assert.Equal(DockStyle.Fill, Ui.Find<RichTextBox>(v, "rtfBox").Dock);
                Assert.Equal(DockStyle.Top, Ui.Find<Control>(v, "panelHead").Dock);
                Assert.Equal("&Document", item(v, "menuStrip1", "toolStripMenuItemDocument").Text);
                Assert.Equal(Keys.Control | Keys.P, ((ToolStripMenuItem)item(v, "menuStrip1", "toolStripMenuItem3")).ShortcutKeys);
                Assert.Equal("Page &setup...", item(v, "menuStrip1", "toolStripMenuItem6").Text);
                // The viewer was never shown, so it is disposed rather than closed.
                v.Dispose();
            });
        }
    }
}
