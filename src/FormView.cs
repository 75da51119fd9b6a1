/*
 * Fetches one document from the server by its identifier and shows it, rendered to RTF by a
 * selectable view script, in a read-only rich text box, with menus to save, export and print it.
 * On load the form gets head and body XML, parses the head elements into a dictionary, fills the
 * header labels and builds the view, print and export menus. Every display, save, export and print
 * rebuilds the complete document text from headxml and bodyxml through the odu property. The
 * viewXslt field holds the script used for display and for the print and preview items that have
 * no script of their own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;

namespace oduklient {
    /// <summary>
    /// prohlížecí okno dokumentu - v sadě obsahuje i funkce pro export
    /// </summary>
    public partial class FormView : Form {
        /// <summary>
        /// Document identifier passed to the server get call; the server save path overwrites it
        /// with the identifier of the new copy.
        /// </summary>
        string uid;
        /// <summary>
        /// Inner XML of the head element, stored without its enclosing head tags.
        /// </summary>
        string headxml;
        /// <summary>
        /// Inner XML of the body element; after a successful load, every whitespace run in it is
        /// collapsed to one space.
        /// </summary>
        string bodyxml;
        /// <summary>
        /// Maps each head element's local name to its first text value; it is filled once in
        /// FormView_Load.
        /// </summary>
        Dictionary<string, string> head = new Dictionary<string, string>();
        /// <summary>
        /// Current display script, read by displayDocument and by the print and preview items that
        /// have no script of their own.
        /// </summary>
        public XsltInternalScript viewXslt = XsltScripts.defaultTransform;

        /// <summary>
        /// Only stores the identifier, also in Tag; the server fetch happens in FormView_Load.
        /// </summary>
        public FormView(string uid) {
            InitializeComponent();
            this.uid = uid;
            Tag = uid;
        }

        private void FormView_Load(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            string r;
            try {
                r = Program.oduserver.get(Program.login, Program.password, uid, out headxml, out bodyxml);
            } catch (Exception ex) {
                // The exception text becomes the reply, so transport failures and server refusals
                // both reach the same error branch below.
                r = ex.Message;
                headxml = null;
                bodyxml = null;
            }
            if (r == "ok") {
                // The head XML is a run of sibling elements, so it is wrapped in a head root to be
                // readable as one document.
                StringReader s = new StringReader("<head>" + headxml + "</head>");
                XmlTextReader x = new XmlTextReader(s);
                x.WhitespaceHandling = WhitespaceHandling.None;
                x.ReadToFollowing("head");
                // Reads head children until the closing head tag. For each element it keeps the
                // first text node found, even inside a nested child. For example,
                // <title>Essay</title> gives title = "Essay", and <comment/> or
                // <comment></comment> gives an empty value. A repeated element name makes
                // Dictionary.Add throw.
                do {
                    x.Read();
                    if (x.NodeType == XmlNodeType.Element) {
                        string n = x.LocalName;
                        string v = "";
                        if (!x.IsEmptyElement) do {
                            x.Read();
                            if (x.NodeType == XmlNodeType.Text) {
                                v = x.Value;
                                break;
                            }
                        } while (x.NodeType != XmlNodeType.EndElement);
                        head.Add(n, v);
                    }
                } while (!(x.NodeType == XmlNodeType.EndElement && x.LocalName == "head"));

                // Ensures these five keys exist so the indexers below never meet a missing key.
                string[] headtags = { "title", "comment", "student", "studentName", "status" };
                foreach (string t in headtags) {
                    if (!head.ContainsKey(t)) {
                        head.Add(t, "");
                    }
                }
                // Falls back to the student value when no student name is present.
                if (head["studentName"] == "") {
                    head["studentName"] = head["student"];
                }

                // For example, "a\n\t b" becomes "a b"; later saves and exports write this
                // collapsed body.
                bodyxml = Regex.Replace(bodyxml, @"\s+", " ");

                this.Text = head["title"] + " - " + this.Text;

                labelTitle.Text = head["title"];
                labelStudent.Text = head["studentName"];
                labelStudent.Tag = head["student"];
                labelComment.Text = head["comment"];
                toolStripStatusLabelUid.Text = uid;

                // setting of the dynamic menus
                XsltScripts.setTransformMenu(exportToolStripMenuItem.DropDownItems, new EventHandler(xsltScriptToolStripMenuItem_Click));
                // The export dialog and the print jobs both default to a name built from the head
                // values.
                exportFileDialog = new SaveFileDialog();
                exportFileDialog.FileName = Program.head2docTitle(head);
                printFileName = Program.head2docTitle(head);
                setPrintMenu();
                bool activeView = true;
                int docStatus;
                // A numeric status below 300, such as "250", disables the view menu and combo and
                // leaves only the default script. Values of "300" or more, empty or non-numeric
                // values keep all three views.
                if (int.TryParse(head["status"], out docStatus) && (docStatus < 300) ) {
                    viewToolStripMenuItem.Enabled = false;
                    comboBoxViewXslt.Enabled = false;
                    activeView = false;
                }
                setViewMenu(activeView);

                displayDocument();
                
                this.Cursor = Cursors.Default;
            } else {
                this.Cursor = Cursors.Default;
                // Any reply other than "ok" is shown to the user, and the form closes without
                // displaying anything.
                Program.err(T.tErrDocNotDisplayable + "\n" + T.tInfErrMsg + "\n" + r);
                Close();
            }

        }

        /// <summary>
        /// Builds a fresh UTF-8 XML text on each read, with headxml and bodyxml wrapped in head and
        /// body elements inside an odu root.
        /// </summary>
        string odu {
            get {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                sb.AppendLine("<odu>");
                sb.AppendLine("<head>");
                sb.AppendLine(headxml);
                sb.AppendLine("</head>");
                sb.AppendLine("<body>");
                sb.AppendLine(bodyxml);
                sb.AppendLine("</body>");
                sb.AppendLine("</odu>");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Renders the document with the current viewXslt into RTF and replaces the box content; it
        /// runs on load and on each view change.
        /// </summary>
        public void displayDocument() {
            rtfBox.Rtf = viewXslt.convertOdu(odu);
            rtfBox.Focus();
            rtfBox.AutoWordSelection = false;
        }

        /// <summary>
        /// Only stores the script; the caller must call displayDocument to redraw.
        /// </summary>
        public void setViewXslt(XsltInternalScript xsltScript) {
            viewXslt = xsltScript;
        }

        /// <summary>
        /// Online mode uploads a new copy to the server, and any other mode writes the document
        /// text to a file chosen in a dialog. The status label reports progress and success.
        /// </summary>
        void save(FileMode savingMode) {
            bool saved = false;
            if (savingMode == FileMode.online) {
                // odeslání na server - vytvoření nového (jako jiný student apod.)
                
                if (!Program.online) {
                    // Without a connection, the method warns, opens the login form and returns
                    // without saving; the user has to choose save again.
                    Program.warn(T.tWarnMustConnect);
                    Program.formLoginSimple.show();
                    return;
                }
                labelSavingStatus.Text = T.tLabSavingDoc;
                string r;
                try {
                    // The out parameter replaces uid, so the status call below targets the new
                    // copy.
                    r = Program.oduserver.putnew(Program.login, Program.password, headxml, bodyxml, out uid);
                } catch (Exception e) {
                    r = e.Message;
                }
                if (r == "ok") {
                    saved = true;
                } else {
                    Program.err(T.tErrDocSavingFailed + "\n" + T.tInfErrMsg + "\n" + r);
                    labelSavingStatus.Text = T.tErrDocSavingFailed;
                }
                // nezapomenout nastavit i změnu stavu
                if (saved) {
                    try {
                        int statusOut;
                        // Sets status 350 on the new copy. Any reply or exception from this call
                        // is ignored.
                        Program.oduserver.set(Program.login, Program.password, uid, 350, out statusOut);
                    } catch (Exception) {
                    }
                }
                // Refreshes the open list form after every online attempt, whether it succeeded or
                // not.
                if (Program.formList.form != null) {
                    Program.formList.form.items();
                }
            } else {
                // uložení na disk - klasické uložení (s dialogem)
                labelSavingStatus.Text = T.tLabSavingDoc;
                // The suggested file name comes from the head values; cancelling the dialog leaves
                // saved false.
                sfdOdu.FileName = Program.head2docTitle(head);
                if (sfdOdu.ShowDialog() == DialogResult.OK) {
                    using (StreamWriter writer = new StreamWriter(sfdOdu.OpenFile())) {
                        writer.Write(odu);
                    }
                    saved = true;
                }
            }
            if (saved) {
                labelSavingStatus.Text = T.tInfDocSaved;
            }
        }

        /// <summary>
        /// Combo item 0 is always the default script. Setting SelectedIndex to 0 fires the change
        /// handler, which stores that script in viewXslt. When active, F10, F11 and F12 pick the
        /// three scripts through the view menu.
        /// </summary>
        void setViewMenu(bool active) {
            comboBoxViewXslt.Items.Add(XsltScripts.defaultTransform);
            if (active) {
                viewToolStripMenuItem.DropDownItems.Add(XsltScripts.defaultTransform.menuItem(new EventHandler(viewToolStripMenuItem_Click), Keys.F10));
                viewToolStripMenuItem.DropDownItems.Add(XsltScripts.correctTransform.menuItem(new EventHandler(viewToolStripMenuItem_Click), Keys.F11));
                viewToolStripMenuItem.DropDownItems.Add(XsltScripts.originalTransform.menuItem(new EventHandler(viewToolStripMenuItem_Click), Keys.F12));
                comboBoxViewXslt.Items.Add(XsltScripts.correctTransform);
                comboBoxViewXslt.Items.Add(XsltScripts.originalTransform);
            }
            comboBoxViewXslt.SelectedIndex = 0;
            comboBoxViewXslt.SelectedIndexChanged += new EventHandler(comboBoxViewXslt_SelectedIndexChanged);
        }

        /// <summary>
        /// Adds one item per view script to the print and preview submenus. The click handlers read
        /// the script from the clicked item's Tag.
        /// </summary>
        void setPrintMenu() {
            printToolStripMenuItem1.DropDownItems.Add(XsltScripts.defaultTransform.menuItem(new EventHandler(printToolStripMenuItemFromMenu_Click)));
            printToolStripMenuItem1.DropDownItems.Add(XsltScripts.correctTransform.menuItem(new EventHandler(printToolStripMenuItemFromMenu_Click)));
            printToolStripMenuItem1.DropDownItems.Add(XsltScripts.originalTransform.menuItem(new EventHandler(printToolStripMenuItemFromMenu_Click)));
            printPreviewToolStripMenuItem1.DropDownItems.Add(XsltScripts.defaultTransform.menuItem(new EventHandler(printPreviewToolStripMenuItemFromMenu_Click)));
            printPreviewToolStripMenuItem1.DropDownItems.Add(XsltScripts.correctTransform.menuItem(new EventHandler(printPreviewToolStripMenuItemFromMenu_Click)));
            printPreviewToolStripMenuItem1.DropDownItems.Add(XsltScripts.originalTransform.menuItem(new EventHandler(printPreviewToolStripMenuItemFromMenu_Click)));
        }

        /// <summary>
        /// Escape inside the read-only text box closes the window, as it does at form level.
        /// </summary>
        private void rtfBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Escape) {
                this.Close();
            }
        }

        private void FormView_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Escape) {
                this.Close();
            }
        }

        /* ----------------------

        Export funkce
        
        ------------------------*/

        SaveFileDialog exportFileDialog;

        /// <summary>
        /// The combo is the single point where the view script changes, so the displayed script and
        /// the selection stay in step.
        /// </summary>
        private void comboBoxViewXslt_SelectedIndexChanged(object sender, EventArgs e) {
            viewXslt = (XsltInternalScript)comboBoxViewXslt.SelectedItem;
            displayDocument();
        }

        /// <summary>
        /// Selects the script in the combo instead of setting viewXslt directly, letting the combo
        /// handler update and redraw.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e) {
            XsltInternalScript xsltScript = (XsltInternalScript)((ToolStripMenuItem)sender).Tag;
            comboBoxViewXslt.SelectedItem = xsltScript;
        }

        /// <summary>
        /// Writes the same text as a disk save but leaves the saving status label unchanged.
        /// </summary>
        private void oDUToolStripMenuItem_Click(object sender, EventArgs e) {
            sfdOdu.FileName = Program.head2docTitle(head);
            if (sfdOdu.ShowDialog() == DialogResult.OK) {
                using (StreamWriter writer = new StreamWriter(sfdOdu.OpenFile())) {
                    writer.Write(odu);
                }
            }
        }

        /// <summary>
        /// Asks for a file, converts the document with the given script and writes the result. A
        /// null conversion result or any exception sets ok to false and shows an error, while a
        /// cancelled dialog counts as success and shows nothing.
        /// </summary>
        void xsltExport(XsltExportScript script) {
            bool ok;
            try {
                exportFileDialog.DefaultExt = script.fileType.ToString();
                exportFileDialog.Filter = script.filter;
                if (exportFileDialog.ShowDialog() == DialogResult.OK) {
                    string s = script.convertOdu(odu);
                    if (s != null) {
                        using (StreamWriter writer = new StreamWriter(exportFileDialog.OpenFile())) {
                            writer.Write(s);
                        }
                        ok = true;
                    } else {
                        ok = false;
                    }
                } else {
                    ok = true;
                }
            } catch (Exception) {
                ok = false;
            }

            if (!ok) {
                Program.err(T.tErrCannotConvert + " " + T.tErrFileNotFound);
            }
        }

        /// <summary>
        /// The item's Tag is expected to hold an XsltExportScript placed there when
        /// setTransformMenu built the export menu.
        /// </summary>
        private void xsltScriptToolStripMenuItem_Click(object sender, EventArgs e) {
            XsltExportScript xsltScript = (XsltExportScript)((ToolStripMenuItem)sender).Tag;
            xsltExport(xsltScript);
        }

        private void saveToDiskToolStripMenuItem_Click(object sender, EventArgs e) {
            save(FileMode.offline);
        }

        private void saveToServerToolStripMenuItem_Click(object sender, EventArgs e) {
            save(FileMode.online);
        }

        private void printsetupToolStripMenuItem_Click(object sender, EventArgs e) {
            Program.rtfPrinter.printSetup();
        }

        string printFileName;

        /// <summary>
        /// Previews with the script currently on display; the FromMenu variant uses the script of
        /// the clicked item instead.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e) {
            Program.rtfPrinter.printPreview(odu, viewXslt, printFileName);
        }

        private void printPreviewToolStripMenuItemFromMenu_Click(object sender, EventArgs e) {
            XsltInternalScript xsltScript = (XsltInternalScript)((ToolStripMenuItem)sender).Tag;
            Program.rtfPrinter.printPreview(odu, xsltScript, printFileName);
        }

        /// <summary>
        /// Prints with the script currently on display, using printFileName as the job name.
        /// </summary>
        private void printToolStripMenuItem2_Click(object sender, EventArgs e) {
            Program.rtfPrinter.printWithSettings(odu, viewXslt, printFileName);
        }

        private void printToolStripMenuItemFromMenu_Click(object sender, EventArgs e) {
            XsltInternalScript xsltScript = (XsltInternalScript)((ToolStripMenuItem)sender).Tag;
            Program.rtfPrinter.printWithSettings(odu, xsltScript, printFileName);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

        


    }
}
