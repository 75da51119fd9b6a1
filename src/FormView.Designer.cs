namespace oduklient {
    partial class FormView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormView));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUidLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUid = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.labelSavingStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.sfdOdu = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToDiskAsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToServerAsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxViewXslt = new System.Windows.Forms.ToolStripComboBox();
            this.panelHead = new System.Windows.Forms.FlowLayoutPanel();
            this.labelStudent = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.rtfBox = new System.Windows.Forms.RichTextBox();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panelHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUidLabel,
            this.toolStripStatusLabelUid,
            this.toolStripStatusLabel1,
            this.toolStripSeparator2,
            this.labelSavingStatus});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabelUidLabel
            // 
            resources.ApplyResources(this.toolStripStatusLabelUidLabel, "toolStripStatusLabelUidLabel");
            this.toolStripStatusLabelUidLabel.Name = "toolStripStatusLabelUidLabel";
            // 
            // toolStripStatusLabelUid
            // 
            resources.ApplyResources(this.toolStripStatusLabelUid, "toolStripStatusLabelUid");
            this.toolStripStatusLabelUid.Name = "toolStripStatusLabelUid";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // labelSavingStatus
            // 
            resources.ApplyResources(this.labelSavingStatus, "labelSavingStatus");
            this.labelSavingStatus.Name = "labelSavingStatus";
            // 
            // sfdOdu
            // 
            this.sfdOdu.DefaultExt = "odu";
            resources.ApplyResources(this.sfdOdu, "sfdOdu");
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDocument,
            this.exportToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator1,
            this.viewToolStripMenuItem,
            this.comboBoxViewXslt});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemDocument
            // 
            resources.ApplyResources(this.toolStripMenuItemDocument, "toolStripMenuItemDocument");
            this.toolStripMenuItemDocument.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToDiskAsNewToolStripMenuItem,
            this.saveToServerAsNewToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.toolStripMenuItemDocument.Name = "toolStripMenuItemDocument";
            // 
            // saveToDiskAsNewToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToDiskAsNewToolStripMenuItem, "saveToDiskAsNewToolStripMenuItem");
            this.saveToDiskAsNewToolStripMenuItem.Name = "saveToDiskAsNewToolStripMenuItem";
            this.saveToDiskAsNewToolStripMenuItem.Click += new System.EventHandler(this.saveToDiskToolStripMenuItem_Click);
            // 
            // saveToServerAsNewToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToServerAsNewToolStripMenuItem, "saveToServerAsNewToolStripMenuItem");
            this.saveToServerAsNewToolStripMenuItem.Name = "saveToServerAsNewToolStripMenuItem";
            this.saveToServerAsNewToolStripMenuItem.Click += new System.EventHandler(this.saveToServerToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.oDUToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.printPreviewToolStripMenuItem1,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // viewToolStripMenuItem
            // 
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            // 
            // comboBoxViewXslt
            // 
            resources.ApplyResources(this.comboBoxViewXslt, "comboBoxViewXslt");
            this.comboBoxViewXslt.DropDownWidth = 168;
            this.comboBoxViewXslt.Name = "comboBoxViewXslt";
            this.comboBoxViewXslt.SelectedIndexChanged += new System.EventHandler(this.comboBoxViewXslt_SelectedIndexChanged);
            // 
            // panelHead
            // 
            resources.ApplyResources(this.panelHead, "panelHead");
            this.panelHead.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHead.Controls.Add(this.labelStudent);
            this.panelHead.Controls.Add(this.labelTitle);
            this.panelHead.Controls.Add(this.labelComment);
            this.panelHead.Name = "panelHead";
            // 
            // labelStudent
            // 
            resources.ApplyResources(this.labelStudent, "labelStudent");
            this.labelStudent.Name = "labelStudent";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // rtfBox
            // 
            resources.ApplyResources(this.rtfBox, "rtfBox");
            this.rtfBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtfBox.HideSelection = false;
            this.rtfBox.Name = "rtfBox";
            this.rtfBox.ReadOnly = true;
            this.rtfBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtfBox_KeyDown);
            // 
            // printToolStripMenuItem1
            // 
            resources.ApplyResources(this.printToolStripMenuItem1, "printToolStripMenuItem1");
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.printToolStripMenuItem2_Click);
            // 
            // printPreviewToolStripMenuItem1
            // 
            resources.ApplyResources(this.printPreviewToolStripMenuItem1, "printPreviewToolStripMenuItem1");
            this.printPreviewToolStripMenuItem1.Name = "printPreviewToolStripMenuItem1";
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.printsetupToolStripMenuItem_Click);
            // 
            // FormView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtfBox);
            this.Controls.Add(this.panelHead);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FormView";
            this.Load += new System.EventHandler(this.FormView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormView_KeyDown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUidLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUid;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.SaveFileDialog sfdOdu;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDocument;
        private System.Windows.Forms.ToolStripMenuItem saveToDiskAsNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToServerAsNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel panelHead;
        private System.Windows.Forms.Label labelStudent;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.ToolStripComboBox comboBoxViewXslt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel labelSavingStatus;
        private System.Windows.Forms.RichTextBox rtfBox;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
    }
}
