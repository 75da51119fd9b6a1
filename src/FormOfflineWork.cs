/*
 * Lets the user work without a server. Load fills the name and email boxes from
 * Program.offlineName and Program.offlineEmail, and the checkboxes from the saved settings. New
 * and Open each run setSettings first, which refuses an empty name or email. On success it copies
 * the values into Program and the settings, and then the editor window opens in offline mode.
 */
using System;
using System.Windows.Forms;

namespace oduklient {
    public partial class FormOfflineWork : Form {
        public FormOfflineWork() {
            InitializeComponent();
        }

        private void buttonConnect_Click(object sender, EventArgs e) {
            Program.formLoginSimple.show();
        }
        private void buttonNew_Click(object sender, EventArgs e) {
            if (setSettings()) {
                FormNewDocument f = new FormNewDocument(FileMode.offline);
                f.Show();
            } else {
                Program.err(T.tErrGiveNameAndEmail);
            }
        }
        /// <summary>
        /// Returns false without touching Program or the settings unless both boxes are non-empty.
        /// Program.name and Program.login are passed by ref, so setStringIfEmpty can fill them from
        /// the offline values.
        /// </summary>
        private bool setSettings() {
            if (textBoxEmail.Text == "" || textBoxName.Text == "") {
                return false;
            }
            Program.offlineName = textBoxName.Text;
            Program.offlineEmail = textBoxEmail.Text;
            Program.setStringIfEmpty(ref Program.name, Program.offlineName);
            Program.setStringIfEmpty(ref Program.login, Program.offlineEmail);
            saveSettings();
            return true;
        }
        /// <summary>
        /// The two remember flags are always stored. A name or email is written only while its box
        /// is checked, so unchecking a box leaves the value stored earlier in the settings. Save
        /// persists everything.
        /// </summary>
        private void saveSettings() {
            Properties.Settings.Default.rememberOfflineName = checkBoxRememberName.Checked;
            Properties.Settings.Default.rememberOfflineEmail = checkBoxRememberEmail.Checked;
            if (checkBoxRememberName.Checked) {
                Properties.Settings.Default.offlineName = textBoxName.Text;
            }
            if (checkBoxRememberEmail.Checked) {
                Properties.Settings.Default.offlineEmail = textBoxEmail.Text;
            }
            Properties.Settings.Default.Save();
        }
        private void loadSettings() {
            textBoxName.Text = Program.offlineName;
            textBoxEmail.Text = Program.offlineEmail;
            // These replace the designer default of checked with the stored choice.
            checkBoxRememberName.Checked = Properties.Settings.Default.rememberOfflineName;
            checkBoxRememberEmail.Checked = Properties.Settings.Default.rememberOfflineEmail;
        }

        private void buttonOpen_Click(object sender, EventArgs e) {
            if (setSettings()) {
                // The using block disposes the dialog whether or not a file is chosen; cancelling
                // opens nothing.
                using (OpenFileDialog f = new OpenFileDialog()) {
                    f.Filter = T.tFileFilterOdu;
                    if(f.ShowDialog() == DialogResult.OK) {
                        FormEdit w = new FormEdit(f.FileName, FileMode.offline);
                        w.Show();
                    }
                }
            } else {
                Program.err(T.tErrGiveNameAndEmail);
            }
        }

        private void FormOfflineWork_FormClosed(object sender, FormClosedEventArgs e) {
            Program.formOfflineWork.close();
        }

        private void FormOfflineWork_Load(object sender, EventArgs e) {
            loadSettings();
        }
    }
}
