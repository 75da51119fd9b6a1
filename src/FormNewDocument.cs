/*
 * Builds a new document from the typed fields and opens it in a FormEdit. The text becomes an
 * entity-encoded body with numbered br elements between lines. The head gets the login as teacher
 * when online, or the offline address and name otherwise. The mode given to the constructor picks
 * the target: the server through putnew, whose uid opens the editor, or a file chosen in a save
 * dialog, whose path opens it. The form closes only after the editor is shown, so an error or a
 * cancelled dialog keeps what was typed.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace oduklient {
    /// <summary>
    /// Makes a new document from what is typed, stores it on the server (status 350) or on disk,
    /// and opens it in the editor.
    /// </summary>
    public partial class FormNewDocument : Form {
        FileMode fileMode;

        public FormNewDocument(FileMode fileMode) {
            InitializeComponent();
            this.fileMode = fileMode;
            Text = T.NewDoc;
            buttonCancel.Text = T.tLabCancel;
        }

        private void buttonCreate_Click(object sender, EventArgs e) {
            string title = textBoxTitle.Text.Trim(), student = textBoxStudent.Text.Trim(), studentName = textBoxStudentName.Text.Trim();
            if (title == "" || student == "" || textBoxText.Text.Trim() == "") {
                Program.err(T.tErrObligFieldsNotFilled);
                return;
            }
            if (!Regex.IsMatch(student, @"^[^@\s<>]+@[^@\s<>]+\.[^@\s<>]+$")) {
                Program.err(T.tErrEmailBad);
                return;
            }

            // Each line break becomes an empty br element with the next id.
            int maxid = 0;
            StringBuilder body = new StringBuilder();
            // Any of CRLF, CR or LF ends a line: "one\r\ntwo\nthree" gives three lines and the
            // body one<br id="1"/>two<br id="2"/>three, with maxid 2.
            string[] lines = Regex.Split(textBoxText.Text, "\r\n|\r|\n");
            for (int i = 0; i < lines.Length; i++) {
                if (i > 0) body.Append("<br id=\"" + (++maxid) + "\"/>");
                body.Append(Program.entitiesEncode(lines[i]));
            }

            // The head as FormEdit.headGenerated writes it; the editor takes a maxid of 0 for a
            // corrupted file, so it is at least 1.
            bool online = fileMode == FileMode.online;
            StringBuilder head = new StringBuilder();
            head.AppendLine("<uid></uid>");
            head.AppendLine("<title>" + Program.entitiesEncode(title) + "</title>");
            head.AppendLine("<student>" + Program.entitiesEncode(student) + "</student>");
            head.AppendLine("<studentName>" + Program.entitiesEncode(studentName) + "</studentName>");
            head.AppendLine("<created>" + DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss") + "</created>");
            head.AppendLine("<comment>" + Program.entitiesEncode(textBoxComment.Text.Trim()) + "</comment>");
            head.AppendLine("<teacher>" + Program.entitiesEncode(online ? Program.login : Program.offlineEmail) + "</teacher>");
            head.AppendLine("<teacherName>" + Program.entitiesEncode(online ? Program.login : Program.offlineName) + "</teacherName>");
            head.AppendLine("<status>350</status>");
            head.AppendLine("<maxid>" + Math.Max(maxid, 1) + "</maxid>");

            FormEdit editform;
            if (online) {
                string uid, r;
                try {
                    // On success putnew answers "ok" and gives the new uid. An exception's message
                    // takes the place of the answer, so both kinds of failure are reported the
                    // same way.
                    r = Program.oduserver.putnew(Program.login, Program.password, head.ToString(), body.ToString(), out uid);
                } catch (Exception ex) {
                    r = ex.Message;
                    uid = null;
                }
                if (r != "ok") {
                    Program.err(T.tErrDocNotSavableToServer + "\n" + T.tInfErrMsg + "\n" + r);
                    return;
                }
                try {
                    int statusOut;
                    // The document is already stored at this point, so a failure to set the status
                    // is passed over.
                    Program.oduserver.set(Program.login, Program.password, uid, 350, out statusOut);
                } catch (Exception) {
                }
                // The list is refreshed only if its window exists.
                if (Program.formList.form != null) {
                    Program.formList.form.items();
                }
                editform = new FormEdit(uid, FileMode.online);
            } else {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = T.tFileFilterOdu;
                sfd.FileName = Program.head2docTitle(studentName, title);
                // A cancelled dialog leaves this form open with its input.
                if (sfd.ShowDialog() != DialogResult.OK) return;
                try {
                    File.WriteAllText(sfd.FileName, Program.generateOduDocument(head.ToString(), body.ToString()));
                } catch (Exception ex) {
                    Program.err(T.tErrDocSavingFailed + "\n" + T.tInfErrMsg + "\n" + Program.exceptionText(ex));
                    return;
                }
                editform = new FormEdit(sfd.FileName, FileMode.offline);
            }
            editform.Show();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
