/*
 * printPreview and printWithSettings both build a PrintDocument through document. That method runs
 * the odu through the script's print conversion, has read turn the RTF into styled pieces, and
 * lays the pieces out in its PrintPage handler. The handler keeps the index of the next piece
 * between pages. One PageSettings object is shared by printSetup and every document made
 * afterwards, so changes made in the setup dialog apply to later prints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace oduklient
{
    /// <summary>
    /// Prints a document in a view: the RTF of the view's print script, with its fonts, sizes, bold,
    /// italic, struck text and colours, word-wrapped onto as many pages as it takes. Mono's RichTextBox
    /// cannot format a range for a printer, so the RTF is read here into styled pieces.
    /// </summary>
    public class RtfPrinter
    {
        PageSettings pageSettings;

        public void printSetup()
        {
            PageSetupDialog dialog = new PageSetupDialog();
            // The dialog edits the shared object itself, so its changes last for later documents.
            dialog.PageSettings = settings;
            dialog.ShowDialog();
        }

        public void printPreview(string odu, XsltInternalScript script, string name)
        {
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            dialog.Document = document(odu, script, name);
            dialog.ShowDialog();
        }

        public void printWithSettings(string odu, XsltInternalScript script, string name)
        {
            PrintDialog dialog = new PrintDialog();
            dialog.Document = document(odu, script, name);
            if (dialog.ShowDialog() == DialogResult.OK) dialog.Document.Print();
        }

        // Made on first use: under Mono page settings need an installed printer.
        PageSettings settings { get { if (pageSettings == null) pageSettings = new PageSettings(); return pageSettings; } }

        /// <summary>
        /// Each piece holds a word, a single space or "\n", with the font and brush of its run.
        /// </summary>
        class Piece { public string text; public Font font; public Brush brush; }

        PrintDocument document(string odu, XsltInternalScript script, string name)
        {
            List<Piece> pieces = read(script.convertOduForPrinting(odu));
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = name;
            doc.DefaultPageSettings = settings;
            // The typographic format adds no padding to measured widths, and MeasureTrailingSpaces
            // makes a lone " " piece measure wider than zero.
            StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            // This is the first piece not yet printed; the page handler keeps it from one page to
            // the next.
            int next = 0;
            // The index is reset when a print starts, so printing again begins at the first piece.
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                if (Type.GetType("Mono.Runtime") != null && !doc.PrintController.IsPreview)
                {
                    // Mono's printer graphics takes a display unit (1/100 inch) for a point.
                    e.Graphics.ResetTransform();
                    // 0.72 is 72 points over 100 display units.
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                    // Mono 6.8 gives the job's name to a copy of its DOCINFO struct only: it is set in the table.
                    Hashtable docs = (Hashtable)typeof(PrintDocument).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix")
                        .GetField("doc_info", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    // The keys are copied first because entries are reassigned during the loop.
                    foreach (object key in new ArrayList(docs.Keys))
                    {
                        object info = docs[key];
                        info.GetType().GetField("title").SetValue(info, name);
                        docs[key] = info;
                    }
                }
                Rectangle m = e.MarginBounds;
                float y = m.Top;
                while (next < pieces.Count)
                {
                    // The line is next..end-1; it breaks at a "\n" piece or before the word that does not fit.
                    int end = next;
                    float x = 0;
                    for (; end < pieces.Count && pieces[end].text != "\n"; end++)
                    {
                        float w = e.Graphics.MeasureString(pieces[end].text, pieces[end].font, PointF.Empty, format).Width;
                        // A space never breaks the line and may hang past the margin. The first
                        // piece is always taken, so a word wider than the page still prints.
                        // Example with width 100: "aa" (60) and " " (5) give x = 65, and then "bb"
                        // (50) breaks with end = 2.
                        if (x + w > m.Width && pieces[end].text != " " && end > next) break;
                        x += w;
                    }
                    bool wrapped = end < pieces.Count && pieces[end].text != "\n";
                    if (wrapped)
                    {
                        // Back to the start of the word (a word may be made of several pieces).
                        int start = end;
                        while (start > next && pieces[start - 1].text != " ") start--;
                        // If the line holds no space, start reaches next and the line is cut at
                        // the piece boundary instead.
                        if (start > next) end = start;
                    }
                    // An empty line is as high as its paragraph mark.
                    float height = end > next ? 0 : pieces[end].font.GetHeight(e.Graphics);
                    // The line is as high as its tallest font.
                    for (int i = next; i < end; i++) height = Math.Max(height, pieces[i].font.GetHeight(e.Graphics));
                    // The line moves to the next page unless it is the page's first line, so a
                    // line taller than the page still prints instead of making empty pages.
                    if (y + height > m.Bottom && y > m.Top) break;
                    x = m.Left;
                    for (int i = next; i < end; i++)
                    {
                        Piece p = pieces[i];
                        // Every piece is drawn at the bottom of the line, so smaller fonts line up
                        // with the tallest one.
                        e.Graphics.DrawString(p.text, p.font, p.brush, x, y + height - p.font.GetHeight(e.Graphics), format);
                        x += e.Graphics.MeasureString(p.text, p.font, PointF.Empty, format).Width;
                    }
                    y += height;
                    // After a wrap the next line starts at the cut. Otherwise the "\n" piece is
                    // stepped over, and the loop below drops spaces left at the start of a wrapped
                    // line.
                    next = wrapped ? end : end + 1;
                    while (wrapped && next < pieces.Count && pieces[next].text == " ") next++;
                }
                e.HasMorePages = next < pieces.Count;
            };
            return doc;
        }

        /// <summary>
        /// size is in half-points, font and color are table indexes, and dest is one of the
        /// constants in read.
        /// </summary>
        struct Style { public int size, font, color, dest; public bool bold, italic, strike; }

        /// <summary>
        /// Reads RTF as Mono's RichTextBox writes it into pieces: words, single spaces and "\n" for each
        /// paragraph or line end. Groups of fonts, colours and \* are not text.
        /// </summary>
        static List<Piece> read(string rtf)
        {
            const int text = 0, skip = 1, colorTable = 2, fontTable = 3;
            List<Piece> pieces = new List<Piece>();
            List<Color> colors = new List<Color>();
            Dictionary<int, string> fonts = new Dictionary<int, string>();
            Stack<Style> groups = new Stack<Style>();
            // 24 half-points is 12 pt until an \fs.
            Style style = new Style { size = 24 };
            StringBuilder run = new StringBuilder();
            string fontName = "";
            Encoding codePage = Encoding.GetEncoding(1252);
            int red = 0, green = 0, blue = 0;

            // Emits only in the text destination. The run is split into words and single spaces,
            // so "ab  c" gives "ab", " ", " ", "c". A newline adds "\n" even when the run is
            // empty. The pieces from one flush share a new Font and brush.
            void flush(bool newLine)
            {
                if (style.dest != text || run.Length == 0 && !newLine) return;
                string family;
                if (!fonts.TryGetValue(style.font, out family)) family = FontFamily.GenericSerif.Name;
                Font font = new Font(family, style.size / 2f, (style.bold ? FontStyle.Bold : 0)
                    | (style.italic ? FontStyle.Italic : 0) | (style.strike ? FontStyle.Strikeout : 0));
                // The colour table's leading ";" stores black as entry 0, and an index past the
                // table also prints black.
                Brush brush = new SolidBrush(style.color < colors.Count ? colors[style.color] : Color.Black);
                foreach (Match w in Regex.Matches(run.ToString(), " |[^ ]+"))
                    pieces.Add(new Piece { text = w.Value, font = font, brush = brush });
                if (newLine) pieces.Add(new Piece { text = "\n", font = font, brush = brush });
                run.Clear();
            }
            void add(char c)
            {
                // Tabs and non-breaking spaces become spaces, so they split words. In the font
                // table, characters gather until ";" stores the name under the index set by \f. In
                // the colour table, ";" stores the collected components and resets them.
                if (style.dest == text) run.Append(c == '\t' || c == '\u00a0' ? ' ' : c);
                else if (style.dest == fontTable && c != ';') fontName += c;
                else if (style.dest == fontTable) { fonts[style.font] = fontName.Trim(); fontName = ""; }
                else if (style.dest == colorTable && c == ';') { colors.Add(Color.FromArgb(red, green, blue)); red = green = blue = 0; }
            }

            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                // A group saves the whole style, dest included, so leaving a font table, colour
                // table or \* group returns to text. A '}' with nothing saved is ignored.
                if (c == '{') { flush(false); groups.Push(style); }
                else if (c == '}') { flush(false); if (groups.Count > 0) style = groups.Pop(); }
                else if (c == '\r' || c == '\n') { }
                else if (c != '\\') add(c);
                else
                {
                    int j = i + 1;
                    while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                    string word = rtf.Substring(i + 1, j - i - 1);
                    if (word == "")
                    {
                        char symbol = j < rtf.Length ? rtf[j] : ' ';
                        i = j;
                        if (symbol == '\'')
                        {
                            // The two hex digits after \' are one byte in the current code page.
                            // Setting i to j + 2 lets the loop step past them.
                            add(codePage.GetString(new byte[] { byte.Parse(rtf.Substring(j + 1, 2), NumberStyles.HexNumber) })[0]);
                            i = j + 2;
                        }
                        else if (symbol == '*') style.dest = skip;
                        else if (symbol == '\\' || symbol == '{' || symbol == '}') add(symbol);
                        continue;
                    }
                    int k = j;
                    if (k < rtf.Length && rtf[k] == '-') k++;
                    while (k < rtf.Length && char.IsDigit(rtf[k])) k++;
                    // A missing parameter counts as 1, so \b turns bold on and \b0 turns it off.
                    int value = k > j ? int.Parse(rtf.Substring(j, k - j)) : 1;
                    if (k < rtf.Length && rtf[k] == ' ') k++;
                    // One space after the control word is its delimiter and is skipped; the loop's
                    // i++ lands on k.
                    i = k - 1;
                    switch (word)
                    {
                        case "ansicpg": codePage = Encoding.GetEncoding(value); break;
                        case "fonttbl": style.dest = fontTable; break;
                        case "colortbl": style.dest = colorTable; break;
                        case "red": red = value; break;
                        case "green": green = value; break;
                        case "blue": blue = value; break;
                        case "par": case "line": flush(true); break;
                        case "tab": add(' '); break;
                        // Text read before the change keeps the old font. Inside the font table
                        // the index only names the entry being read, and flush does nothing there.
                        case "f": flush(false); style.font = value; break;
                        case "u":
                            add((char)(value < 0 ? value + 65536 : value));
                            i++; // the fallback character
                            break;
                        default:
                            // The run before a formatting word is flushed so it keeps the old
                            // style.
                            flush(false);
                            switch (word)
                            {
                                case "b": style.bold = value != 0; break;
                                case "i": style.italic = value != 0; break;
                                case "strike": style.strike = value != 0; break;
                                case "fs": style.size = value; break;
                                case "cf": style.color = value; break;
                            }
                            break;
                    }
                }
            }
            // This emits text that follows the last \par.
            flush(false);
            return pieces;
        }
    }
}
