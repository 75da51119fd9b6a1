/*
 * Loads XSLT stylesheets from the xslt folder and runs markup text through them. Entities are
 * hidden before parsing and restored after the transform, and non-ASCII characters in RTF output
 * become escapes. Internal scripts serve the program's own views and hand printing to an attached
 * export script. Export scripts also supply file-dialog filters and round-trip RTF through a
 * shared RichTextBox. XsltScripts keeps the internal transforms and the export list that becomes a
 * menu. Constructors must set fileName before calling initXslTransform, and a failed load leaves
 * xslTransform null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.IO;

namespace oduklient
{
    public class XsltScript
    {

        /// <summary>
        /// Path below scriptFolder; used for loading and in error messages.
        /// </summary>
        protected string fileName;
        public string name { get;
            protected set; }
        protected string description;
        public FileType fileType { get;
            protected set; }
        protected XslCompiledTransform xslTransform;


        /// <summary>
        /// Failures are reported through Program.err and yield an empty string rather than an
        /// exception.
        /// </summary>
        public virtual string convertOdu(string odu)
        {
            try
            {
                // Settings for the XmlReader.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.IgnoreWhitespace = true;
                readerSettings.IgnoreComments = true;
                readerSettings.IgnoreProcessingInstructions = true;
                // Auto conformance lets the reader accept a well-formed fragment as well as a full
                // document.
                readerSettings.ConformanceLevel = ConformanceLevel.Auto;

                // Settings for the XmlWriter.
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                // Auto on the writer too, so text-only or multi-root output from a stylesheet can
                // be written.
                writerSettings.ConformanceLevel = ConformanceLevel.Auto;

                // entitiesHide runs before parsing and one of the unhide calls runs after the
                // transform, so the two must stay paired.
                StringReader oduXml = new StringReader(Program.entitiesHide(odu));
                XmlReader reader = XmlReader.Create(oduXml, readerSettings);

                StringWriter outputXml = new StringWriter();
                XmlWriter writer = XmlWriter.Create(outputXml, writerSettings);
                xslTransform.Transform(reader, writer);

                string output = outputXml.ToString();
                // HTML and XML keep entities in entity form; RTF and TXT get them decoded into
                // characters.
                if(fileType == FileType.html || fileType == FileType.xml)
                {
                    output = Program.entitiesUnhide(output);
                }
                else
                {
                    output = Program.entitiesUnhideAndDecode(output);
                }
                // Mono's RichTextBox turns a raw character above 127 into '?': RTF gets \'hh (code page
                // 1250, as the stylesheets' header says) or \uN?.
                if (fileType == FileType.rtf)
                {
                    // Every character above 0x7F goes through rtfChar, e.g. č becomes \'e8.
                    output = Regex.Replace(output, "[^\u0000-\u007F]", m => rtfChar(m.Value[0]));
                }

                return output;
            }
            catch (Exception e)
            {
                Program.err(T.tErrCannotConvert + " " + T.File + " " + fileName + ":\n\n" + T.tInfErrMsg + "\n" + Program.exceptionText(e));
                return "";
            }

        }

        /// <summary>
        /// Tag carries the script so one shared click handler can tell which script was chosen.
        /// </summary>
        public ToolStripMenuItem menuItem(EventHandler eventHandler)
        {
            ToolStripMenuItem mi = new ToolStripMenuItem();
            mi.Tag = this;
            mi.Text = this.ToString();
            mi.ToolTipText = description;
            mi.Click += eventHandler;
            return mi;
        }

        /// <summary>
        /// Same as the overload above, plus a keyboard shortcut.
        /// </summary>
        public ToolStripMenuItem menuItem(EventHandler eventHandler, System.Windows.Forms.Keys shortcutKeys)
        {
            ToolStripMenuItem mi = new ToolStripMenuItem();
            mi.Tag = this;
            mi.Text = this.ToString();
            mi.ToolTipText = description;
            mi.ShortcutKeys = shortcutKeys;
            mi.Click += eventHandler;
            return mi;
        }

        public override string ToString()
        {
            return name;
        }

        public enum FileType : int { rtf, txt, html, xml };

        /// <summary>
        /// Relative folder prefixed to fileName when loading.
        /// </summary>
        protected const string scriptFolder = @"xslt\";

        static Encoding cp1250 = Encoding.GetEncoding(1250);

        static string rtfChar(char c)
        {
            byte[] b = cp1250.GetBytes(c.ToString());
            return cp1250.GetString(b) == c.ToString() ? "\\'" + b[0].ToString("x2") : "\\u" + (short)c + "?";
        }

        /// <summary>
        /// Mono's RichTextBox writes code page 1252 (charset 0) and a character above 255 as \'hhh
        /// (\'159 for ř), which it reads back wrongly; each character above 127 is written as rtfChar
        /// here, found in the order of the box's text. (\'hh rather than \uN?: Mono reads \uN? as a run
        /// of its own, and it gives a run of one character the format of the run before it.)
        /// </summary>
        public static string monoRtf(string rtf, string text)
        {
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            foreach (char c in text)
            {
                // ASCII characters appear literally in the RTF, so only characters above 127 are
                // matched.
                if (c < 128) continue;
                // X2 pads to at least two digits, so ř (0x159) is searched as \'159, matching what
                // the box wrote.
                string hex = "\\'" + ((int)c).ToString("X2");
                // Searching from pos keeps matches in text order; a character not found is skipped
                // without moving pos.
                int i = rtf.IndexOf(hex, pos, StringComparison.Ordinal);
                if (i < 0) continue;
                sb.Append(rtf, pos, i - pos).Append(rtfChar(c));
                pos = i + hex.Length;
            }
            string s = sb.Append(rtf, pos, rtf.Length - pos).ToString();
            // Mono ends the whole text with a \par of its own, which would read back as one more line.
            int par = s.LastIndexOf("\\par");
            // The trailing \par is removed only when text does not end in a newline and only the
            // closing brace follows it.
            if (!text.EndsWith("\n") && par >= 0 && s.Substring(par + 4).Trim() == "}") s = s.Remove(par, 4);
            // The header is switched to cp1250 and charset 238 so it matches the \'hh bytes
            // produced by rtfChar.
            return s.Replace("\\ansicpg1252", "\\ansicpg1250").Replace("\\fcharset0", "\\fcharset238");
        }

        /// <summary>
        /// Called last in each constructor, after fileName is set.
        /// </summary>
        protected void initXslTransform()
        {
            try
            {
                xslTransform = new XslCompiledTransform();
                xslTransform.Load(scriptFolder + fileName);
            }
            catch(FileNotFoundException)
            {
                // The file that we wanted to load and parse was not found.
                Program.err(T.File + " xslt\\" + fileName + T.tErrIsMissing);
                xslTransform = null;
            }
            catch(Exception e)
            {
                Program.err(T.tError + " (xslt\\" + fileName + ")\n" + T.tInfErrMsg + "\n" + Program.exceptionText(e));
                xslTransform = null;
            }
        }


    }

    public class XsltInternalScript : XsltScript
    {
        public readonly XsltExportScript printScript;
        
        /// <summary>
        /// printScript is dereferenced by convertOduForPrinting, so that call needs a non-null
        /// script.
        /// </summary>
        public XsltInternalScript(string name, string description, string fileName, FileType fileType, XsltExportScript printScript)
        {
            this.name = name;
            this.description = description;
            this.fileName = fileName;
            this.fileType = fileType;
            this.printScript = printScript;
            initXslTransform();
        }

        public override string convertOdu(string odu)
        {
            return base.convertOdu(odu);
        }

        /// <summary>
        /// Wraps the fragment in a body element so the transform receives a single root.
        /// </summary>
        public string convertOduMissingRoot(string odu)
        {
            return convertOdu("<body>" + odu + "</body>");
        }

        public string convertOduForPrinting(string odu)
        {
            return printScript.convertOdu(odu);
        }
    }


    public class XsltExportScript : XsltScript
    {

        public XsltExportScript(string name, string description, string fileName, FileType fileType)
        {
            this.name = name;
            this.description = description;
            this.fileName = fileName;
            this.fileType = fileType;
            initXslTransform();                
        }

        /// <summary>
        /// Dialog filter string, e.g. rtf gives "RTF " + T.document + "|*.rtf".
        /// </summary>
        public string filter { get { return fileType.ToString().ToUpper() + " " + T.document + "|*." + fileType.ToString(); } }

        public override string convertOdu(string odu)
        {
            string transformOutput = base.convertOdu(odu);
            
            // in case of RTF, when Pre and Suffix of the file exists,
            // they are added by RichTextBox class
            if (fileType == FileType.rtf)
            {
                // Loading into the box and reading Rtf and Text back gives monoRtf both the RTF as
                // the box writes it and the plain text in the same order.
                exportRtfBox.Rtf = transformOutput;
                transformOutput = monoRtf(exportRtfBox.Rtf, exportRtfBox.Text);
            }
            // for txt we have to get rid of multiple spaces caused by indentation
            if (fileType == FileType.txt) { transformOutput = Regex.Replace(transformOutput, " +", " "); }


            return transformOutput;
        }

        /// <summary>
        /// Shows the type first, e.g. "RTF, " + name.
        /// </summary>
        public override string ToString()
        {
            return fileType.ToString().ToUpper() + ", " + name;
        }

        /// <summary>
        /// One box shared by every export script; each RTF conversion overwrites its content.
        /// </summary>
        static RichTextBox exportRtfBox = new RichTextBox();
    }

        public static class XsltScripts
    {
        /// <summary>
        /// Static slots assigned elsewhere; they stay null until set.
        /// </summary>
        internal static XsltInternalScript defaultTransform;
        internal static XsltInternalScript correctTransform;
        internal static XsltInternalScript originalTransform;
        internal static XsltInternalScript spellCheckTransform;
        internal static XsltInternalScript correctTransformTxt;

        /// <summary>
        /// Insertion order from add becomes the menu order.
        /// </summary>
        static List<XsltExportScript> scripts = new List<XsltExportScript>();

        public static void add(XsltExportScript script) { scripts.Add(script); }

        /// <summary>
        /// AddRange appends, so calling this again adds a second set of items.
        /// </summary>
        public static void setTransformMenu(ToolStripItemCollection menu, EventHandler eventHandler)
        {
            List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
            foreach (XsltExportScript xee in scripts)
            {
                items.Add(xee.menuItem(eventHandler));
            }
            menu.AddRange(items.ToArray());
        }

  
    }
}
