/*
 * Shows the documents the server returns for the current login and lets the user act on the
 * selected one: change its status, view or edit it, delete it, or mail its author. items calls
 * Program.oduserver.items, parses each item's head from the returned XML into a DocumentItem, and
 * adds one list row per item with that object in the row's Tag. Most actions read the selection
 * through selDI, call the server, and on "ok" call items to reload, which reselects the same
 * document by uid. listView1_SelectedIndexChanged enables the request, correct and submit commands
 * from the selected status, read in bands of hundreds: below 200, 200s, 300s, and 400 and up.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Media;

namespace oduklient
{
    public partial class FormList : Form
    {
        /// <summary>
        /// Returns the DocumentItem kept in the Tag of the one selected row, or null when no row is
        /// selected; the designer sets MultiSelect to false, so the count is 0 or 1.
        /// </summary>
        private DocumentItem selDI
        {
            get
            {
                if (listView1.SelectedItems.Count == 1)
                {
                    return ((DocumentItem)listView1.SelectedItems[0].Tag);
                }
                return null;
            }
        }

        /// <summary>
        /// One list row: uid is fixed when the object is made, and the other fields are set as the
        /// matching elements of the item's head are read.
        /// </summary>
        private class DocumentItem
        {
            public readonly string uid;

            public string title;
            public string student;
            public string studentName;
            public string created;
            public int status;
            public string comment;

            public DocumentItem(string uid)
            {
                this.uid = uid;
            }

            /// <summary>
            /// Gives the cell texts in the designer's column order: title, student, created,
            /// status, comment. The status cell is the number, a space and Program.statusText, so
            /// status 250 shows as "250 " followed by that text.
            /// </summary>
            public String[] toStringArray()
            {
                return new string[] {
                    title,
                    Program.user2text(this.student, this.studentName),
                    created,
                    status+" "+Program.statusText(status),
                    comment
                    };
            }
        }

        /// <summary>
        /// Reloads the list, passing 0 for both status bounds to the server.
        /// </summary>
        public void items()
        {
            items(0, 0);
        }

        private void items(int statusFrom, int statusTo)
        {
            this.Cursor = Cursors.WaitCursor;

            // The uid is saved before Clear, since clearing the rows also drops the selection; an
            // empty string stands for no earlier selection.
            string prev_selected_uid = selDI == null ? "" : selDI.uid;
            
            listView1.Items.Clear();

            string xml, endresult;

            try
            {
                // An exception is turned into its message, so a thrown error and a non-"ok" reply
                // from the server both reach the same error branch below.
                endresult = Program.oduserver.items(Program.login, Program.password, statusFrom, statusTo, out xml);
            }
            catch (Exception ex)
            {
                endresult = ex.Message;
                xml = null;
            }

            if (endresult == "ok")
            {
                // The reply is a run of item elements with no single root, so it is wrapped in an
                // items element to be read as one document.
                StringReader sr = new StringReader("<items>" + xml + "</items>");
                XmlTextReader reader = new XmlTextReader(sr);
                // With no resolver, no external resources are fetched while reading.
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;
                // For each item the reader moves to uid, steps to its text node, then reads
                // elements until the closing head tag; anything after head is passed over by the
                // next ReadToFollowing.
                while (reader.ReadToFollowing("item"))
                {
                    reader.ReadToFollowing("uid");
                    while (reader.NodeType != XmlNodeType.Text) reader.Read();
                    DocumentItem di = new DocumentItem(reader.Value);
                    string elemname;
                    // Each element's value is its first text node; for an empty element, or one
                    // with no text, the reader is left on a node whose Value is an empty string,
                    // so that field becomes "".
                    while ((reader.NodeType != XmlNodeType.EndElement) || (reader.LocalName != "head"))
                    {
                        reader.Read();
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            elemname = reader.LocalName;
                            if (!reader.IsEmptyElement) do
                            {
                                reader.Read();
                                if (reader.NodeType == XmlNodeType.Text)
                                {
                                    break;
                                }
                            } while (reader.NodeType != XmlNodeType.EndElement);
                            switch (elemname)
                            {
                                case "title":
                                    di.title = reader.Value;
                                    break;
                                case "student":
                                    di.student = reader.Value;
                                    break;
                                case "studentName":
                                    di.studentName = reader.Value;
                                    break;
                                case "created":
                                    di.created = reader.Value;
                                    break;
                                case "status":
                                    try
                                    {
                                        // Only the first three characters are parsed, so "310"
                                        // gives 310; a value shorter than three characters or not
                                        // numeric throws and gives 0.
                                        di.status = int.Parse(reader.Value.Substring(0, 3));
                                    }
                                    catch (Exception)
                                    {
                                        di.status = 0;
                                    }
                                    break;
                                case "comment":
                                    di.comment = reader.Value;
                                    break;
                            }
                        }
                    }

                    ListViewItem item = new ListViewItem(di.toStringArray());
                    item.Tag = di;

                    listView1.Items.Add(item);
                    // Reselects the row whose uid was selected before the reload, so a refresh
                    // after a status change keeps the same document selected.
                    if (prev_selected_uid == di.uid) listView1.Items[listView1.Items.Count - 1].Selected = true;

                }

                // Columns are fitted to their content once every row has been added.
                foreach (ColumnHeader ch in listView1.Columns) ch.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.Default;
                Program.err(T.tErrDocListNotDisplayable + "\n" + T.tInfErrMsg + "\n" + endresult);
            }

            // Called directly to set the command states for the new selection, also after a failed
            // load, when the list is empty and all three commands are turned off.
            listView1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Sends newstatus for the selected document; on "ok" reloads the list, plays Exclamation
        /// and returns true; on any other result shows the error and returns false; with nothing
        /// selected plays Asterisk and returns false.
        /// </summary>
        private bool statusChange(int newstatus)
        {
            if (selDI != null)
            {
                // The marquee progress bar and busy cursor show only while the server call runs
                // and are reset before any message is shown.
                progressBar1.Visible = true;
                this.Cursor = Cursors.AppStarting;
                string uid = selDI.uid;
                int newver;
                string endresult;
                try
                {
                    endresult = Program.oduserver.set(Program.login, Program.password, uid, newstatus, out newver);
                }
                catch (Exception e)
                {
                    endresult = e.Message;
                }
                this.Cursor = Cursors.Default;
                progressBar1.Visible = false;
                
                if (endresult == "ok")
                {
                    items();
                    SystemSounds.Exclamation.Play();
                    return true;
                }
                else
                    Program.err(T.tErrStatusChgUnsucc + "\n" + T.tInfErrMsg + "\n" + endresult);
                return false;
            }
            SystemSounds.Asterisk.Play();
            return false;
        }

        public FormList()
        {
            InitializeComponent();
        }

        private void FormList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to the object held in Program.formList.
            Program.formList.close();
        }

        private void FormList_Load(object sender, EventArgs e)
        {

        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            refreshToolStripMenuItem_Click(sender, e);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            items();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            
        }

        private void toolStripButtonCorrect_Click(object sender, EventArgs e)
        {
            correctDocumentToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButtonRequest_Click(object sender, EventArgs e)
        {
            requestDocumentForCorrectionToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButtonSubmit_Click(object sender, EventArgs e)
        {
            documentIsCorrectedToolStripMenuItem_Click(sender, e);
        }

        private void requestDocumentForCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selDI == null)
            {
                SystemSounds.Asterisk.Play();
                return;
            }
            int status = selDI.status;
            // A status in the 200s moves up by 100, so 250 becomes 350; any other status is set to
            // 300.
            if (status >= 200 && status < 300) statusChange(status + 100);
            else statusChange(300);
        }

        /// <summary>
        /// Chooses by status band: below 200 shows an error; 400 and up offers to open the view
        /// instead; the 200s ask first and move the status up by 100 before editing; the 300s go
        /// straight to the edit form.
        /// </summary>
        private void correctDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selDI == null)
            {
                SystemSounds.Asterisk.Play();
                return;
            }
            int status = selDI.status;
            if (status < 200)
            {
                Program.err(T.tErrDocNotEditable);
                return;
            }
            if (status >= 400)
            {
                DialogResult res = MessageBox.Show(T.tErrDocNotEditable + "\n" + T.tQviewDoc, T.tQview, MessageBoxButtons.OKCancel);
                if (res == DialogResult.OK) viewDocumentToolStripMenuItem_Click(sender, e);
                return;
            }
            if (status >= 200 && status < 300)
            {
                DialogResult res = MessageBox.Show(T.tErrDocNotEditable + "\n" + T.tQreqDocForCorr, T.tQreqForCorr, MessageBoxButtons.OKCancel);
                if (res == DialogResult.Cancel) return;
                // Editing stops if the status change fails; if it succeeds the list has been
                // reloaded, and selDI below relies on items having reselected the same document.
                if (!statusChange(status + 100)) return;
            }

            FormEdit editform = new FormEdit(selDI.uid, FileMode.online);
            editform.Show();
        }

        private void documentIsCorrectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selDI == null)
            {
                SystemSounds.Asterisk.Play();
                return;
            }
            int status = selDI.status;
            // A status in the 300s moves up by 100, so 330 becomes 430; any other status is set to
            // 400.
            if (status >= 300 && status < 400) statusChange(status + 100);
            else statusChange(400);
        }

        /// <summary>
        /// Return opens the edit path and Shift+Return the view; Escape closes the window.
        /// FormList_KeyDown sends the form's own key presses here too.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (e.Shift) viewDocumentToolStripMenuItem_Click(sender, e);
                else correctDocumentToolStripMenuItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FormList_KeyDown(object sender, KeyEventArgs e)
        {
            listView1_KeyDown(sender, e);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection counts as status 0, which turns all three commands off; request is on
            // for 200–299, correct for 200–399, submit for 300–399.
            int status = selDI == null ? 0 : selDI.status;
            requestDocumentForCorrectionToolStripMenuItem.Enabled = toolStripButtonRequest.Enabled = ((status >= 200) && (status < 300));
            correctDocumentToolStripMenuItem.Enabled = toolStripButtonCorrect.Enabled = ((status >= 200) && (status < 400));
            documentIsCorrectedToolStripMenuItem.Enabled = toolStripButtonSubmit.Enabled = ((status >= 300) && (status < 400));
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            correctDocumentToolStripMenuItem_Click(sender, e);
        }


        private void createANewDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormNewDocument newform = new FormNewDocument(FileMode.online);
            newform.Show();
        }

        private void createANewDocumentOnTheDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormNewDocument newform = new FormNewDocument(FileMode.offline);
            newform.Show();
        }


        private void viewDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selDI == null)
            {
                SystemSounds.Asterisk.Play();
                return;
            }
            FormView viewform = new FormView(selDI.uid);
            viewform.Show();
        }


        private void toolStripButtonCreate_Click(object sender, EventArgs e)
        {
            createANewDocumentToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButtonView_Click(object sender, EventArgs e)
        {
            viewDocumentToolStripMenuItem_Click(sender, e);
        }

        private void sendEmailToDocumentAuthorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selDI == null)
            {
                SystemSounds.Asterisk.Play();
                return;
            }
            // The author text is placed into the mailto string as it is; the title is encoded,
            // so that an "&", "#" or "?" in it does not cut the subject.
            string url = "mailto:" + Program.user2text(selDI.student, selDI.studentName) + "?subject=" + Uri.EscapeDataString(selDI.title);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono's shell execute of a URL fails; xdg-open hands it to the desktop's handler.
                System.Diagnostics.Process.Start("xdg-open", "\"" + url + "\"");
            }
        }

        private void workOfflineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the program to offline work, shows the offline window and closes this list.
            Program.online = false;
            Program.formOfflineWork.show();
            this.Close();
        }

        private void openADocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = T.tFileFilterOdu;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FormEdit editform = new FormEdit(ofd.FileName, FileMode.offline);
                editform.Show();
            }
        }

        private void deleteDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selDI == null)
            {
                SystemSounds.Asterisk.Play();
                return;
            }
            int state = selDI.status;
            // Tests the tens digit of the status: 250 gives 50 % 100 = 50, 50 / 10 = 5, so it can
            // be deleted; 230 gives 3 and shows a warning instead.
            if ((state % 100) / 10 == 5) deleteDoc(selDI.uid);
            else Program.warn(T.tWarnStudentDocNotDeletable);
        }

        /// <summary>
        /// Asks for a Yes/No confirmation first; only a reply of "ok" from the server reloads the
        /// list, and any other result or exception message is shown as an error.
        /// </summary>
        private void deleteDoc(string uid)
        {
            if (MessageBox.Show(T.tQdelDoc, T.tQdel, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string endresult;
                try
                {
                    endresult = Program.oduserver.del(Program.login, Program.password, uid);
                }
                catch (Exception e)
                {
                    endresult = e.Message;
                }
                if (endresult == "ok") 
                {
                    items();
                    SystemSounds.Exclamation.Play();
                }
                else Program.err(T.tErrCannotDelete + "\n" + T.tInfErrMsg + "\n" + endresult);
            }
        }

    }
}
