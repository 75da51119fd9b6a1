/*
 * Builds an 80-line ODU file with a deletion on its last line, opens it in FormEdit offline and
 * runs print preview. A WinForms timer started before the click catches the modal preview dialog,
 * prints its document through a PreviewPrintController to collect page images, and closes the
 * dialog so the click returns. ink counts dark and coloured pixels, which shows that both pages
 * carry text and that only the second holds the coloured deletion.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace oduklient.Tests
{
    public class PrintTests
    {
        [Fact]
        public void PrintPreviewFromTheEditorGivesTwoPagesOfTheDocument()
        {
            // 80 lines: more than a page, less than two; a deletion (coloured) on the last line.
            StringBuilder body = new StringBuilder();
            for (int i = 1; i < 80; i++) body.Append("Line " + i + "<br id=\"" + i + "\"/>");
            body.Append("Last line <del ws=\"all\" id=\"80\">gone</del> end");
            string path = Path.Combine(Path.GetTempPath(), "print-test.odu");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><odu><head><title>Two pages</title><status>310</status>"
                + "<maxid>80</maxid></head><body>" + body + "</body></odu>");
            Ui.Reset();
            FormEdit form = Ui.Run(() => { FormEdit f = new FormEdit(path, FileMode.offline); f.Show(); return f; });
            try
            {
                ToolStripItem item = (ToolStripItem)typeof(FormEdit).GetField("printPreviewToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The preview dialog is modal: a timer reads its document's pages and closes it.
                PreviewPageInfo[] pages = Ui.Run(() =>
                {
                    PreviewPageInfo[] found = null;
                    // A Forms timer ticks on the UI thread, so it still runs inside the modal
                    // dialog's message loop.
                    Timer timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        PrintPreviewDialog dialog = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                        // Ticks before the dialog appears do nothing.
                        if (dialog == null) return;
                        // Stopping first keeps a tick during Print from entering again.
                        timer.Stop();
                        PreviewPrintController controller = new PreviewPrintController();
                        dialog.Document.PrintController = controller;
                        // Printing through the preview controller renders the pages into images
                        // without a printer.
                        dialog.Document.Print();
                        found = controller.GetPreviewPageInfo();
                        // Closing ends the modal loop, so PerformClick returns and found is handed
                        // back.
                        dialog.Close();
                    };
                    timer.Start();
                    item.PerformClick();
                    timer.Dispose();
                    return found;
                });

                Assert.Equal(2, pages.Length);
                Bitmap first = (Bitmap)pages[0].Image, second = (Bitmap)pages[1].Image;
                Assert.True(ink(first, false) > 0 && ink(second, false) > 0);
                // The coloured deletion is on the second page only.
                Assert.True(ink(first, true) == 0 && ink(second, true) > 0);
                Assert.Empty(Ui.Messages);
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        /// <summary>Dark or (with coloured) coloured pixels of a page, every second pixel.</summary>
        static int ink(Bitmap page, bool coloured)
        {
            int n = 0;
            // Only every second row and column is read, a quarter of the pixels.
            for (int y = 0; y < page.Height; y += 2)
                for (int x = 0; x < page.Width; x += 2)
                {
                    Color c = page.GetPixel(x, y);
                    // Black text has saturation 0, so it counts only as dark. A coloured pixel
                    // needs saturation above 0.5 and brightness below 0.8, so pale tints are not
                    // counted.
                    if (coloured ? c.GetSaturation() > 0.5f && c.GetBrightness() < 0.8f : c.GetBrightness() < 0.5f) n++;
                }
            return n;
        }
    }
}
