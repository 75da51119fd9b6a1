namespace oduklient {
    partial class FormOfflineWork {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOfflineWork));
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.checkBoxRememberName = new System.Windows.Forms.CheckBox();
            this.checkBoxRememberEmail = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOpen
            // 
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // checkBoxRememberName
            // 
            resources.ApplyResources(this.checkBoxRememberName, "checkBoxRememberName");
            this.checkBoxRememberName.Checked = true;
            this.checkBoxRememberName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRememberName.Name = "checkBoxRememberName";
            this.checkBoxRememberName.UseVisualStyleBackColor = true;
            // 
            // checkBoxRememberEmail
            // 
            resources.ApplyResources(this.checkBoxRememberEmail, "checkBoxRememberEmail");
            this.checkBoxRememberEmail.Checked = true;
            this.checkBoxRememberEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRememberEmail.Name = "checkBoxRememberEmail";
            this.checkBoxRememberEmail.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            // 
            // labelEmail
            // 
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.labelEmail.Name = "labelEmail";
            // 
            // FormOfflineWork
            // 
            this.AcceptButton = this.buttonOpen;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonConnect;
            this.Controls.Add(this.checkBoxRememberName);
            this.Controls.Add(this.checkBoxRememberEmail);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonOpen);
            this.Name = "FormOfflineWork";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOfflineWork_FormClosed);
            this.Load += new System.EventHandler(this.FormOfflineWork_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.CheckBox checkBoxRememberName;
        private System.Windows.Forms.CheckBox checkBoxRememberEmail;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelEmail;
    }
}
