namespace oduklient {
    partial class FormWO {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWO));
            this.flowLayoutPanelWo = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonDiscard = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richTextBoxOrig = new System.Windows.Forms.RichTextBox();
            this.flowLayoutPanelContent = new System.Windows.Forms.FlowLayoutPanel();
            this.richTextBoxCorrect = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelWo
            // 
            resources.ApplyResources(this.flowLayoutPanelWo, "flowLayoutPanelWo");
            this.flowLayoutPanelWo.MaximumSize = new System.Drawing.Size(350, 0);
            this.flowLayoutPanelWo.Name = "flowLayoutPanelWo";
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonDiscard
            // 
            resources.ApplyResources(this.buttonDiscard, "buttonDiscard");
            this.buttonDiscard.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDiscard.Name = "buttonDiscard";
            this.buttonDiscard.UseVisualStyleBackColor = true;
            this.buttonDiscard.Click += new System.EventHandler(this.buttonDiscard_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.buttonApply);
            this.panel1.Controls.Add(this.buttonDiscard);
            this.panel1.Name = "panel1";
            // 
            // richTextBoxOrig
            // 
            resources.ApplyResources(this.richTextBoxOrig, "richTextBoxOrig");
            this.richTextBoxOrig.Name = "richTextBoxOrig";
            this.richTextBoxOrig.ReadOnly = true;
            // 
            // flowLayoutPanelContent
            // 
            resources.ApplyResources(this.flowLayoutPanelContent, "flowLayoutPanelContent");
            this.flowLayoutPanelContent.Controls.Add(this.flowLayoutPanelWo);
            this.flowLayoutPanelContent.Controls.Add(this.richTextBoxOrig);
            this.flowLayoutPanelContent.Controls.Add(this.richTextBoxCorrect);
            this.flowLayoutPanelContent.Controls.Add(this.panel1);
            this.flowLayoutPanelContent.Name = "flowLayoutPanelContent";
            // 
            // richTextBoxCorrect
            // 
            resources.ApplyResources(this.richTextBoxCorrect, "richTextBoxCorrect");
            this.richTextBoxCorrect.Name = "richTextBoxCorrect";
            this.richTextBoxCorrect.ReadOnly = true;
            // 
            // FormWO
            // 
            this.AcceptButton = this.buttonApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Controls.Add(this.flowLayoutPanelContent);
            this.Name = "FormWO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWO_FormClosing);
            this.Load += new System.EventHandler(this.FormWO_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormWO_KeyDown);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanelContent.ResumeLayout(false);
            this.flowLayoutPanelContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelWo;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonDiscard;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox richTextBoxOrig;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelContent;
        private System.Windows.Forms.RichTextBox richTextBoxCorrect;
    }
}
