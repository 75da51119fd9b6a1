namespace oduklient {
    partial class FormList {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormList));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.workOfflineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createANewDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createANewDocumentOnTheDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openADocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestDocumentForCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.correctDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentIsCorrectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sendEmailToDocumentAuthorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnTitle = new System.Windows.Forms.ColumnHeader();
            this.columnStudent = new System.Windows.Forms.ColumnHeader();
            this.columnCreated = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.columnComment = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRequest = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCorrect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSubmit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCreate = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemList,
            this.documentsToolStripMenuItem,
            this.documentToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItemList
            // 
            this.toolStripMenuItemList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRefresh,
            this.toolStripMenuItemClose,
            this.workOfflineToolStripMenuItem});
            this.toolStripMenuItemList.Name = "toolStripMenuItemList";
            resources.ApplyResources(this.toolStripMenuItemList, "toolStripMenuItemList");
            // 
            // toolStripMenuItemRefresh
            // 
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            resources.ApplyResources(this.toolStripMenuItemRefresh, "toolStripMenuItemRefresh");
            this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            resources.ApplyResources(this.toolStripMenuItemClose, "toolStripMenuItemClose");
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // workOfflineToolStripMenuItem
            // 
            this.workOfflineToolStripMenuItem.Name = "workOfflineToolStripMenuItem";
            resources.ApplyResources(this.workOfflineToolStripMenuItem, "workOfflineToolStripMenuItem");
            this.workOfflineToolStripMenuItem.Click += new System.EventHandler(this.workOfflineToolStripMenuItem_Click);
            // 
            // documentsToolStripMenuItem
            // 
            this.documentsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createANewDocumentToolStripMenuItem,
            this.createANewDocumentOnTheDiskToolStripMenuItem,
            this.openADocumentToolStripMenuItem});
            this.documentsToolStripMenuItem.Name = "documentsToolStripMenuItem";
            resources.ApplyResources(this.documentsToolStripMenuItem, "documentsToolStripMenuItem");
            // 
            // createANewDocumentToolStripMenuItem
            // 
            this.createANewDocumentToolStripMenuItem.Name = "createANewDocumentToolStripMenuItem";
            resources.ApplyResources(this.createANewDocumentToolStripMenuItem, "createANewDocumentToolStripMenuItem");
            this.createANewDocumentToolStripMenuItem.Click += new System.EventHandler(this.createANewDocumentToolStripMenuItem_Click);
            // 
            // createANewDocumentOnTheDiskToolStripMenuItem
            // 
            this.createANewDocumentOnTheDiskToolStripMenuItem.Name = "createANewDocumentOnTheDiskToolStripMenuItem";
            resources.ApplyResources(this.createANewDocumentOnTheDiskToolStripMenuItem, "createANewDocumentOnTheDiskToolStripMenuItem");
            this.createANewDocumentOnTheDiskToolStripMenuItem.Click += new System.EventHandler(this.createANewDocumentOnTheDiskToolStripMenuItem_Click);
            // 
            // openADocumentToolStripMenuItem
            // 
            this.openADocumentToolStripMenuItem.Name = "openADocumentToolStripMenuItem";
            resources.ApplyResources(this.openADocumentToolStripMenuItem, "openADocumentToolStripMenuItem");
            this.openADocumentToolStripMenuItem.Click += new System.EventHandler(this.openADocumentToolStripMenuItem_Click);
            // 
            // documentToolStripMenuItem
            // 
            this.documentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewDocumentToolStripMenuItem,
            this.requestDocumentForCorrectionToolStripMenuItem,
            this.correctDocumentToolStripMenuItem,
            this.documentIsCorrectedToolStripMenuItem,
            this.deleteDocumentToolStripMenuItem,
            this.toolStripSeparator4,
            this.sendEmailToDocumentAuthorToolStripMenuItem});
            this.documentToolStripMenuItem.Name = "documentToolStripMenuItem";
            resources.ApplyResources(this.documentToolStripMenuItem, "documentToolStripMenuItem");
            // 
            // viewDocumentToolStripMenuItem
            // 
            this.viewDocumentToolStripMenuItem.Name = "viewDocumentToolStripMenuItem";
            resources.ApplyResources(this.viewDocumentToolStripMenuItem, "viewDocumentToolStripMenuItem");
            this.viewDocumentToolStripMenuItem.Click += new System.EventHandler(this.viewDocumentToolStripMenuItem_Click);
            // 
            // requestDocumentForCorrectionToolStripMenuItem
            // 
            this.requestDocumentForCorrectionToolStripMenuItem.Name = "requestDocumentForCorrectionToolStripMenuItem";
            resources.ApplyResources(this.requestDocumentForCorrectionToolStripMenuItem, "requestDocumentForCorrectionToolStripMenuItem");
            this.requestDocumentForCorrectionToolStripMenuItem.Click += new System.EventHandler(this.requestDocumentForCorrectionToolStripMenuItem_Click);
            // 
            // correctDocumentToolStripMenuItem
            // 
            this.correctDocumentToolStripMenuItem.Name = "correctDocumentToolStripMenuItem";
            resources.ApplyResources(this.correctDocumentToolStripMenuItem, "correctDocumentToolStripMenuItem");
            this.correctDocumentToolStripMenuItem.Click += new System.EventHandler(this.correctDocumentToolStripMenuItem_Click);
            // 
            // documentIsCorrectedToolStripMenuItem
            // 
            this.documentIsCorrectedToolStripMenuItem.Name = "documentIsCorrectedToolStripMenuItem";
            resources.ApplyResources(this.documentIsCorrectedToolStripMenuItem, "documentIsCorrectedToolStripMenuItem");
            this.documentIsCorrectedToolStripMenuItem.Click += new System.EventHandler(this.documentIsCorrectedToolStripMenuItem_Click);
            // 
            // deleteDocumentToolStripMenuItem
            // 
            this.deleteDocumentToolStripMenuItem.Name = "deleteDocumentToolStripMenuItem";
            resources.ApplyResources(this.deleteDocumentToolStripMenuItem, "deleteDocumentToolStripMenuItem");
            this.deleteDocumentToolStripMenuItem.Click += new System.EventHandler(this.deleteDocumentToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // sendEmailToDocumentAuthorToolStripMenuItem
            // 
            this.sendEmailToDocumentAuthorToolStripMenuItem.Name = "sendEmailToDocumentAuthorToolStripMenuItem";
            resources.ApplyResources(this.sendEmailToDocumentAuthorToolStripMenuItem, "sendEmailToDocumentAuthorToolStripMenuItem");
            this.sendEmailToDocumentAuthorToolStripMenuItem.Click += new System.EventHandler(this.sendEmailToDocumentAuthorToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // listView1
            // 
            this.listView1.AllowColumnReorder = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTitle,
            this.columnStudent,
            this.columnCreated,
            this.columnStatus,
            this.columnComment});
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnTitle
            // 
            resources.ApplyResources(this.columnTitle, "columnTitle");
            // 
            // columnStudent
            // 
            resources.ApplyResources(this.columnStudent, "columnStudent");
            // 
            // columnCreated
            // 
            resources.ApplyResources(this.columnCreated, "columnCreated");
            // 
            // columnStatus
            // 
            resources.ApplyResources(this.columnStatus, "columnStatus");
            // 
            // columnComment
            // 
            resources.ApplyResources(this.columnComment, "columnComment");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonView,
            this.toolStripButtonRequest,
            this.toolStripButtonCorrect,
            this.toolStripButtonSubmit,
            this.toolStripSeparator2,
            this.toolStripButtonCreate});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonRefresh
            // 
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonView
            // 
            resources.ApplyResources(this.toolStripButtonView, "toolStripButtonView");
            this.toolStripButtonView.Name = "toolStripButtonView";
            this.toolStripButtonView.Click += new System.EventHandler(this.toolStripButtonView_Click);
            // 
            // toolStripButtonRequest
            // 
            resources.ApplyResources(this.toolStripButtonRequest, "toolStripButtonRequest");
            this.toolStripButtonRequest.Name = "toolStripButtonRequest";
            this.toolStripButtonRequest.Click += new System.EventHandler(this.toolStripButtonRequest_Click);
            // 
            // toolStripButtonCorrect
            // 
            resources.ApplyResources(this.toolStripButtonCorrect, "toolStripButtonCorrect");
            this.toolStripButtonCorrect.Name = "toolStripButtonCorrect";
            this.toolStripButtonCorrect.Click += new System.EventHandler(this.toolStripButtonCorrect_Click);
            // 
            // toolStripButtonSubmit
            // 
            resources.ApplyResources(this.toolStripButtonSubmit, "toolStripButtonSubmit");
            this.toolStripButtonSubmit.Name = "toolStripButtonSubmit";
            this.toolStripButtonSubmit.Click += new System.EventHandler(this.toolStripButtonSubmit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonCreate
            // 
            resources.ApplyResources(this.toolStripButtonCreate, "toolStripButtonCreate");
            this.toolStripButtonCreate.Name = "toolStripButtonCreate";
            this.toolStripButtonCreate.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listView1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FormList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormList_FormClosed);
            this.Load += new System.EventHandler(this.FormList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormList_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnTitle;
        private System.Windows.Forms.ColumnHeader columnStudent;
        private System.Windows.Forms.ColumnHeader columnCreated;
        private System.Windows.Forms.ColumnHeader columnComment;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClose;
        private System.Windows.Forms.ToolStripButton toolStripButtonCorrect;
        private System.Windows.Forms.ToolStripButton toolStripButtonRequest;
        private System.Windows.Forms.ToolStripButton toolStripButtonSubmit;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem documentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem correctDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentIsCorrectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem requestDocumentForCorrectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonView;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem sendEmailToDocumentAuthorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workOfflineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createANewDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openADocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createANewDocumentOnTheDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDocumentToolStripMenuItem;
    }
}
