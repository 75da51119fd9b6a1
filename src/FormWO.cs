/*
 * Edits the word order of one correction by working on the shared cor object. Load builds one
 * spinner and label per word. Each spinner change writes the order into cor and re-renders the
 * original and corrected previews. The outcome goes to corPanel through submitChange,
 * discardCorrection or correctionPanel_deactivate, and then the window closes. Every Close raises
 * FormClosing, which re-enables the parent edit window.
 */
using System;
using System.Windows.Forms;

namespace oduklient {
    /// <summary>Okno úpravy pořadí slov</summary>
    public partial class FormWO : Form {
        private FormEdit parent;
        private FormEdit.CorrectionPanelWo corPanel;
        private CorrectionWo cor;

        public FormWO(CorrectionWo cor, FormEdit.CorrectionPanelWo corPanel, FormEdit parent)
            : base() {
            this.cor = cor;
            this.corPanel = corPanel;
            this.parent = parent;
            this.InitializeComponent();
        }

        /// <summary>Nakreslení ovládacích prvků</summary>
        private void FormWO_Load(object sender, EventArgs e) {
            // vykreslení ovládacích prvků
            FlowLayoutPanel p;
            NumericUpDown n;
            Label l;
            for(int i = 0; i < cor.wordsNumber; i++) {
                // panel
                p = new FlowLayoutPanel();
                p.AutoSize = true;
                p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                // pořadí
                n = new NumericUpDown();
                // The word index travels in Tag so that the one shared handler knows which word
                // changed.
                n.Tag = i;
                // The handler is attached only after Value and Maximum are set, so building the
                // rows never calls setOrder. A word without an order shows 0; with 4 words each
                // spinner runs from 0 to 4.
                n.Value = (cor.getOrder(i) == null)? 0 : cor.getOrder(i).o;
                n.Maximum = cor.wordsNumber;
                n.Width = 45; // Mono gives an AutoSize NumericUpDown almost no size
                n.Margin = new Padding(0);
                n.ValueChanged += numericUpDown_ValueChanged;
                // korekce
                l = new Label();
                // Doubling & stops the label from treating it as a mnemonic prefix, so a word
                // containing & displays as typed.
                l.Text = cor.xmlWords[i].correct.Replace("&", "&&");
                l.AutoSize = true;
                l.Anchor = AnchorStyles.Left;
                l.Margin = new Padding(0);
                l.Padding = new Padding(0);
                // umístění celku
                p.Controls.Add(n);
                p.Controls.Add(l);
                flowLayoutPanelWo.Controls.Add(p);
            }
            // nastavení náhledů
            richTextBoxOrig.Rtf = XsltScripts.defaultTransform.convertOduMissingRoot(cor.xmlInner);
            richTextBoxCorrect.Rtf = XsltScripts.correctTransform.convertOduMissingRoot(cor.xmlInner);
        }

        /// <summary>Nastavení nebo zrušení pořadí slova</summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e) {
            NumericUpDown n = sender as NumericUpDown;
            int i  = (int)n.Tag; // index původního slova
            int o = (int)n.Value; // nově zadané pořadí
            // 0 removes the word's position. For example, moving word 2's spinner from 3 to 0
            // calls unsetOrder(2), while moving it from 3 to 1 calls setOrder(2, 1).
            if (o == 0) { // pokud je rovno 0, pořadí se ruší
                cor.unsetOrder(i);
            }
            else {
                cor.setOrder(i, o);
            }
            // aktualizace náhledů
            richTextBoxOrig.Rtf = XsltScripts.defaultTransform.convertOduMissingRoot(cor.xmlInner);
            richTextBoxCorrect.Rtf = XsltScripts.correctTransform.convertOduMissingRoot(cor.xmlInner);
        }

        /// <summary>Použije změny</summary>
        private void buttonApply_Click(object sender, EventArgs e) {
            apply();
        }

        /// <summary>Zruší změny</summary>
        private void buttonDiscard_Click(object sender, EventArgs e) {
            discard();
        }

        /// <summary>Zpřístupní rodičovské okno po zavření</summary>
        private void FormWO_FormClosing(object sender, FormClosingEventArgs e) {
            parent.Enabled = true;
        }

        /// <summary>Esc jako storno</summary>
        private void FormWO_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview is on, so Esc reaches this handler even while a spinner has focus. A
            // correction still of type newCor is thrown away; an existing one is only deactivated.
            if(e.KeyCode == Keys.Escape) {
                if (corPanel.corType == FormEdit.CorrectionPanel.CorType.newCor) {
                    discard();
                } else {
                    deactivate();
                }
            }
        }

        /// <summary>Potvrzení změn a zavření okna</summary>
        private void apply() {
            // isOkOrder returns an empty string when the order is acceptable. Otherwise its
            // message is appended to the error text, and the window stays open for another try.
            string r = cor.isOkOrder();
            if (r == "") { // zadané pořadí je OK
                corPanel.submitChange();
                Close();
            }
            else {
                Program.err(T.tErrWo +"\n"+ r);
            }
        }

        /// <summary>Zahození opravy a zavření okna</summary>
        private void discard() {
            corPanel.discardCorrection();
            Close();
        }

        /// <summary>Deaktivace opravy a zavření okna</summary>
        private void deactivate() {
            corPanel.correctionPanel_deactivate();
            Close();
        }
    }
}
