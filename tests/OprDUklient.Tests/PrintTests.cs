using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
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
                ToolStripItem item = Ui.Run(() => Ui.Find<MenuStrip>(form, "menuStrip1").Items.Find("printPreviewToolStripMenuItem", true)[0]);
                // The preview dialog is modal: it is read and closed from the UI thread's timer meanwhile.
                Task click = Task.Run(() => Ui.Run(() => item.PerformClick()));
                Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<PrintPreviewDialog>().Any()));
                PreviewPageInfo[] pages = Ui.Run(() =>
                {
                    PrintPreviewDialog dialog = Application.OpenForms.OfType<PrintPreviewDialog>().First();
                    PreviewPrintController controller = new PreviewPrintController();
                    dialog.Document.PrintController = controller;
                    dialog.Document.Print();
                    dialog.Close();
                    return controller.GetPreviewPageInfo();
                });
                click.Wait();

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
            for (int y = 0; y < page.Height; y += 2)
                for (int x = 0; x < page.Width; x += 2)
                {
                    Color c = page.GetPixel(x, y);
                    if (coloured ? c.GetSaturation() > 0.5f && c.GetBrightness() < 0.8f : c.GetBrightness() < 0.5f) n++;
                }
            return n;
        }
    }
}
