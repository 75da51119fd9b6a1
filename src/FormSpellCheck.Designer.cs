namespace oduklient {
    partial class FormSpellCheck {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSpellCheck));
            this.labelWords = new System.Windows.Forms.Label();
            this.listBoxWords = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labelWords
            // 
            resources.ApplyResources(this.labelWords, "labelWords");
            this.labelWords.Name = "labelWords";
            // 
            // listBoxWords
            // 
            resources.ApplyResources(this.listBoxWords, "listBoxWords");
            this.listBoxWords.FormattingEnabled = true;
            this.listBoxWords.Name = "listBoxWords";
            this.listBoxWords.DoubleClick += new System.EventHandler(this.listBoxWords_DoubleClick);
            this.listBoxWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxWords_KeyDown);
            // 
            // FormSpellCheck
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxWords);
            this.Controls.Add(this.labelWords);
            this.Name = "FormSpellCheck";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSpellCheck_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelWords;
        private System.Windows.Forms.ListBox listBoxWords;
    }
}
