namespace oduklient
{
    partial class FormEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEdit));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAndExit = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToDiskAsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToServerAsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.documentIsCorrectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeWithoutSavingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddCorrection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.editTheSelectedCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printsetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oDUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.comboBoxViewXslt = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChg = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonIns = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonC = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUidLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUid = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelSavingStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelHead = new System.Windows.Forms.FlowLayoutPanel();
            this.labelStudent = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.panelCorrections = new System.Windows.Forms.FlowLayoutPanel();
            this.rtfBox = new System.Windows.Forms.RichTextBox();
            this.sfdOdu = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDocument,
            this.toolStripMenuItemAddCorrection,
            this.viewToolStripMenuItem,
            this.printToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.macrosToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemDocument
            // 
            this.toolStripMenuItemDocument.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItemSaveAndExit,
            this.saveToDiskToolStripMenuItem,
            this.saveToDiskAsNewToolStripMenuItem,
            this.saveToServerToolStripMenuItem,
            this.saveToServerAsNewToolStripMenuItem,
            this.toolStripSeparator7,
            this.documentIsCorrectedToolStripMenuItem,
            this.toolStripSeparator6,
            this.closeToolStripMenuItem,
            this.closeWithoutSavingToolStripMenuItem});
            this.toolStripMenuItemDocument.Name = "toolStripMenuItemDocument";
            resources.ApplyResources(this.toolStripMenuItemDocument, "toolStripMenuItemDocument");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.clickSave);
            // 
            // toolStripMenuItemSaveAndExit
            // 
            this.toolStripMenuItemSaveAndExit.Name = "toolStripMenuItemSaveAndExit";
            resources.ApplyResources(this.toolStripMenuItemSaveAndExit, "toolStripMenuItemSaveAndExit");
            this.toolStripMenuItemSaveAndExit.Click += new System.EventHandler(this.toolStripMenuItemSaveAndExit_Click);
            // 
            // saveToDiskToolStripMenuItem
            // 
            this.saveToDiskToolStripMenuItem.Name = "saveToDiskToolStripMenuItem";
            resources.ApplyResources(this.saveToDiskToolStripMenuItem, "saveToDiskToolStripMenuItem");
            this.saveToDiskToolStripMenuItem.Click += new System.EventHandler(this.saveToDiskToolStripMenuItem_Click);
            // 
            // saveToDiskAsNewToolStripMenuItem
            // 
            this.saveToDiskAsNewToolStripMenuItem.Name = "saveToDiskAsNewToolStripMenuItem";
            resources.ApplyResources(this.saveToDiskAsNewToolStripMenuItem, "saveToDiskAsNewToolStripMenuItem");
            this.saveToDiskAsNewToolStripMenuItem.Click += new System.EventHandler(this.saveToDiskAsNewToolStripMenuItem_Click);
            // 
            // saveToServerToolStripMenuItem
            // 
            this.saveToServerToolStripMenuItem.Name = "saveToServerToolStripMenuItem";
            resources.ApplyResources(this.saveToServerToolStripMenuItem, "saveToServerToolStripMenuItem");
            this.saveToServerToolStripMenuItem.Click += new System.EventHandler(this.saveToServerToolStripMenuItem_Click);
            // 
            // saveToServerAsNewToolStripMenuItem
            // 
            this.saveToServerAsNewToolStripMenuItem.Name = "saveToServerAsNewToolStripMenuItem";
            resources.ApplyResources(this.saveToServerAsNewToolStripMenuItem, "saveToServerAsNewToolStripMenuItem");
            this.saveToServerAsNewToolStripMenuItem.Click += new System.EventHandler(this.saveToServerAsNewToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // documentIsCorrectedToolStripMenuItem
            // 
            this.documentIsCorrectedToolStripMenuItem.Name = "documentIsCorrectedToolStripMenuItem";
            resources.ApplyResources(this.documentIsCorrectedToolStripMenuItem, "documentIsCorrectedToolStripMenuItem");
            this.documentIsCorrectedToolStripMenuItem.Click += new System.EventHandler(this.documentIsCorrectedToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // closeWithoutSavingToolStripMenuItem
            // 
            this.closeWithoutSavingToolStripMenuItem.Name = "closeWithoutSavingToolStripMenuItem";
            resources.ApplyResources(this.closeWithoutSavingToolStripMenuItem, "closeWithoutSavingToolStripMenuItem");
            this.closeWithoutSavingToolStripMenuItem.Click += new System.EventHandler(this.closeWithoutSavingToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAddCorrection
            // 
            this.toolStripMenuItemAddCorrection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChg,
            this.toolStripMenuItemIns,
            this.toolStripMenuItemDel,
            this.toolStripMenuItemWo,
            this.toolStripMenuItemC,
            this.toolStripSeparator2,
            this.editTheSelectedCorrectionToolStripMenuItem});
            this.toolStripMenuItemAddCorrection.Name = "toolStripMenuItemAddCorrection";
            resources.ApplyResources(this.toolStripMenuItemAddCorrection, "toolStripMenuItemAddCorrection");
            // 
            // toolStripMenuItemChg
            // 
            this.toolStripMenuItemChg.Name = "toolStripMenuItemChg";
            resources.ApplyResources(this.toolStripMenuItemChg, "toolStripMenuItemChg");
            this.toolStripMenuItemChg.Click += new System.EventHandler(this.addChg);
            // 
            // toolStripMenuItemIns
            // 
            this.toolStripMenuItemIns.Name = "toolStripMenuItemIns";
            resources.ApplyResources(this.toolStripMenuItemIns, "toolStripMenuItemIns");
            this.toolStripMenuItemIns.Click += new System.EventHandler(this.addIns);
            // 
            // toolStripMenuItemDel
            // 
            this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            resources.ApplyResources(this.toolStripMenuItemDel, "toolStripMenuItemDel");
            this.toolStripMenuItemDel.Click += new System.EventHandler(this.addDel);
            // 
            // toolStripMenuItemWo
            // 
            this.toolStripMenuItemWo.Name = "toolStripMenuItemWo";
            resources.ApplyResources(this.toolStripMenuItemWo, "toolStripMenuItemWo");
            this.toolStripMenuItemWo.Click += new System.EventHandler(this.addWo);
            // 
            // toolStripMenuItemC
            // 
            this.toolStripMenuItemC.Name = "toolStripMenuItemC";
            resources.ApplyResources(this.toolStripMenuItemC, "toolStripMenuItemC");
            this.toolStripMenuItemC.Click += new System.EventHandler(this.addC);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // editTheSelectedCorrectionToolStripMenuItem
            // 
            this.editTheSelectedCorrectionToolStripMenuItem.Name = "editTheSelectedCorrectionToolStripMenuItem";
            resources.ApplyResources(this.editTheSelectedCorrectionToolStripMenuItem, "editTheSelectedCorrectionToolStripMenuItem");
            this.editTheSelectedCorrectionToolStripMenuItem.Click += new System.EventHandler(this.editTheSelectedCorrectionToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem1,
            this.printToolStripMenuItem2,
            this.printPreviewToolStripMenuItem1,
            this.printPreviewToolStripMenuItem,
            this.printsetupToolStripMenuItem});
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            resources.ApplyResources(this.printToolStripMenuItem1, "printToolStripMenuItem1");
            // 
            // printToolStripMenuItem2
            // 
            this.printToolStripMenuItem2.Name = "printToolStripMenuItem2";
            resources.ApplyResources(this.printToolStripMenuItem2, "printToolStripMenuItem2");
            this.printToolStripMenuItem2.Click += new System.EventHandler(this.printToolStripMenuItem2_Click);
            // 
            // printPreviewToolStripMenuItem1
            // 
            this.printPreviewToolStripMenuItem1.Name = "printPreviewToolStripMenuItem1";
            resources.ApplyResources(this.printPreviewToolStripMenuItem1, "printPreviewToolStripMenuItem1");
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            resources.ApplyResources(this.printPreviewToolStripMenuItem, "printPreviewToolStripMenuItem");
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printsetupToolStripMenuItem
            // 
            this.printsetupToolStripMenuItem.Name = "printsetupToolStripMenuItem";
            resources.ApplyResources(this.printsetupToolStripMenuItem, "printsetupToolStripMenuItem");
            this.printsetupToolStripMenuItem.Click += new System.EventHandler(this.printsetupToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oDUToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            // 
            // oDUToolStripMenuItem
            // 
            this.oDUToolStripMenuItem.Name = "oDUToolStripMenuItem";
            resources.ApplyResources(this.oDUToolStripMenuItem, "oDUToolStripMenuItem");
            this.oDUToolStripMenuItem.Click += new System.EventHandler(this.saveToDiskAsNewToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // macrosToolStripMenuItem
            // 
            this.macrosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.toolStripSeparator4});
            this.macrosToolStripMenuItem.Name = "macrosToolStripMenuItem";
            resources.ApplyResources(this.macrosToolStripMenuItem, "macrosToolStripMenuItem");
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.comboBoxViewXslt,
            this.toolStripSeparator1,
            this.toolStripButtonDel,
            this.toolStripButtonChg,
            this.toolStripButtonIns,
            this.toolStripButtonWo,
            this.toolStripButtonC,
            this.toolStripSeparator3,
            this.toolStripButton2});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonSave
            // 
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new System.EventHandler(this.clickSave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // comboBoxViewXslt
            // 
            this.comboBoxViewXslt.DropDownWidth = 168;
            this.comboBoxViewXslt.Name = "comboBoxViewXslt";
            resources.ApplyResources(this.comboBoxViewXslt, "comboBoxViewXslt");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonDel
            // 
            resources.ApplyResources(this.toolStripButtonDel, "toolStripButtonDel");
            this.toolStripButtonDel.Name = "toolStripButtonDel";
            this.toolStripButtonDel.Click += new System.EventHandler(this.addDel);
            // 
            // toolStripButtonChg
            // 
            resources.ApplyResources(this.toolStripButtonChg, "toolStripButtonChg");
            this.toolStripButtonChg.Name = "toolStripButtonChg";
            this.toolStripButtonChg.Click += new System.EventHandler(this.addChg);
            // 
            // toolStripButtonIns
            // 
            resources.ApplyResources(this.toolStripButtonIns, "toolStripButtonIns");
            this.toolStripButtonIns.Name = "toolStripButtonIns";
            this.toolStripButtonIns.Click += new System.EventHandler(this.addIns);
            // 
            // toolStripButtonWo
            // 
            resources.ApplyResources(this.toolStripButtonWo, "toolStripButtonWo");
            this.toolStripButtonWo.Name = "toolStripButtonWo";
            this.toolStripButtonWo.Click += new System.EventHandler(this.addWo);
            // 
            // toolStripButtonC
            // 
            resources.ApplyResources(this.toolStripButtonC, "toolStripButtonC");
            this.toolStripButtonC.Name = "toolStripButtonC";
            this.toolStripButtonC.Click += new System.EventHandler(this.addC);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUidLabel,
            this.toolStripStatusLabelUid,
            this.labelSavingStatus,
            this.progressBar1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabelUidLabel
            // 
            this.toolStripStatusLabelUidLabel.Name = "toolStripStatusLabelUidLabel";
            resources.ApplyResources(this.toolStripStatusLabelUidLabel, "toolStripStatusLabelUidLabel");
            // 
            // toolStripStatusLabelUid
            // 
            this.toolStripStatusLabelUid.Name = "toolStripStatusLabelUid";
            resources.ApplyResources(this.toolStripStatusLabelUid, "toolStripStatusLabelUid");
            // 
            // labelSavingStatus
            // 
            this.labelSavingStatus.Name = "labelSavingStatus";
            resources.ApplyResources(this.labelSavingStatus, "labelSavingStatus");
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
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
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // panelCorrections
            // 
            resources.ApplyResources(this.panelCorrections, "panelCorrections");
            this.panelCorrections.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCorrections.MaximumSize = new System.Drawing.Size(230, 99999);
            this.panelCorrections.MinimumSize = new System.Drawing.Size(230, 4);
            this.panelCorrections.Name = "panelCorrections";
            // 
            // rtfBox
            // 
            this.rtfBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.rtfBox, "rtfBox");
            this.rtfBox.HideSelection = false;
            this.rtfBox.Name = "rtfBox";
            this.rtfBox.ReadOnly = true;
            this.rtfBox.SelectionChanged += new System.EventHandler(this.rtfBox_SelectionChanged);
            this.rtfBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rtfBox_MouseClick);
            this.rtfBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtfBox_KeyDown);
            this.rtfBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtfBox_KeyPress);
            // 
            // sfdOdu
            // 
            this.sfdOdu.DefaultExt = "odu";
            resources.ApplyResources(this.sfdOdu, "sfdOdu");
            // 
            // FormEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtfBox);
            this.Controls.Add(this.panelCorrections);
            this.Controls.Add(this.panelHead);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEdit_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEdit_FormClosed);
            this.Load += new System.EventHandler(this.FormEdit_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDocument;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAndExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddCorrection;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIns;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonChg;
        private System.Windows.Forms.ToolStripButton toolStripButtonC;
        private System.Windows.Forms.ToolStripButton toolStripButtonDel;
        private System.Windows.Forms.ToolStripButton toolStripButtonIns;
        private System.Windows.Forms.ToolStripButton toolStripButtonWo;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label labelStudent;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemC;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.FlowLayoutPanel panelHead;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUidLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUid;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.ToolStripStatusLabel labelSavingStatus;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTheSelectedCorrectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem closeWithoutSavingToolStripMenuItem;
        public System.Windows.Forms.FlowLayoutPanel panelCorrections;
        public System.Windows.Forms.RichTextBox rtfBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.SaveFileDialog sfdOdu;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem macrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToServerAsNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oDUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToDiskAsNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printsetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem2;
        private System.Windows.Forms.ToolStripComboBox comboBoxViewXslt;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem documentIsCorrectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
