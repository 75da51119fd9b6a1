/*
 * Shows a FormEdit's unknown words in a list and works as a finder for them. recheck fills the
 * list, both at construction and when called again. A double-click or Enter asks the parent to
 * find the selected word and brings the parent forward. Closing tells the parent through
 * formSpellCheckClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace oduklient
{
    /// <summary>Lists the document's words that the English dictionary does not know.</summary>
    public partial class FormSpellCheck : Form
    {
        private FormEdit parent;

        public FormSpellCheck(string words, FormEdit parent)
        {
            this.parent = parent;
            InitializeComponent();
            labelWords.Text = T.WordsNotInDict;
            recheck(words);
        }

        public void setPosition(int x, int y)
        {
            Location = new Point(x, y);
        }

        /// <summary>Refills the list from the words, one a line (odu2words.xslt), each unknown word once.</summary>
        public void recheck(string words)
        {
            HashSet<string> listed = new HashSet<string>();
            listBoxWords.Items.Clear();
            foreach (string word in words.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The word is added to the set only when it is unknown, so the set holds just
                // listed words, and a repeat gets false from Add and is skipped. The comparison is
                // case-sensitive, so "Word" and "word" both appear.
                if (!Program.spellCheckers["English"].isKnown(word) && listed.Add(word))
                {
                    listBoxWords.Items.Add(word);
                }
            }
        }

        private void findSelectedWord()
        {
            // With nothing selected, Enter or a double-click does nothing.
            if (listBoxWords.SelectedItem != null)
            {
                parent.findWordInDocument((string)listBoxWords.SelectedItem);
                parent.Activate();
            }
        }

        private void listBoxWords_DoubleClick(object sender, EventArgs e)
        {
            findSelectedWord();
        }

        private void listBoxWords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                findSelectedWord();
            }
        }

        private void FormSpellCheck_FormClosed(object sender, FormClosedEventArgs e)
        {
            parent.formSpellCheckClosed();
        }
    }
}
