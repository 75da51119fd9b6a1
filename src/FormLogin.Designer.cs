namespace oduklient {
    partial class FormLogin {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelServer = new System.Windows.Forms.Label();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.checkBoxRememberUsername = new System.Windows.Forms.CheckBox();
            this.checkBoxRememberPassword = new System.Windows.Forms.CheckBox();
            this.checkBoxRememberServer = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.buttonOffline = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUsername
            // 
            resources.ApplyResources(this.labelUsername, "labelUsername");
            this.labelUsername.Name = "labelUsername";
            // 
            // textBoxLogin
            // 
            resources.ApplyResources(this.textBoxLogin, "textBoxLogin");
            this.textBoxLogin.Name = "textBoxLogin";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelServer
            // 
            resources.ApplyResources(this.labelServer, "labelServer");
            this.labelServer.Name = "labelServer";
            // 
            // textBoxServer
            // 
            resources.ApplyResources(this.textBoxServer, "textBoxServer");
            this.textBoxServer.Name = "textBoxServer";
            // 
            // checkBoxRememberUsername
            // 
            resources.ApplyResources(this.checkBoxRememberUsername, "checkBoxRememberUsername");
            this.checkBoxRememberUsername.Checked = true;
            this.checkBoxRememberUsername.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRememberUsername.Name = "checkBoxRememberUsername";
            this.checkBoxRememberUsername.UseVisualStyleBackColor = true;
            this.checkBoxRememberUsername.CheckedChanged += new System.EventHandler(this.checkBoxRememberUsername_CheckedChanged);
            // 
            // checkBoxRememberPassword
            // 
            resources.ApplyResources(this.checkBoxRememberPassword, "checkBoxRememberPassword");
            this.checkBoxRememberPassword.Name = "checkBoxRememberPassword";
            this.checkBoxRememberPassword.UseVisualStyleBackColor = true;
            // 
            // checkBoxRememberServer
            // 
            resources.ApplyResources(this.checkBoxRememberServer, "checkBoxRememberServer");
            this.checkBoxRememberServer.Checked = true;
            this.checkBoxRememberServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRememberServer.Name = "checkBoxRememberServer";
            this.checkBoxRememberServer.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // buttonLogin
            // 
            resources.ApplyResources(this.buttonLogin, "buttonLogin");
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonOffline
            // 
            resources.ApplyResources(this.buttonOffline, "buttonOffline");
            this.buttonOffline.Name = "buttonOffline";
            this.buttonOffline.UseVisualStyleBackColor = true;
            this.buttonOffline.Click += new System.EventHandler(this.buttonOffline_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormLogin
            // 
            this.AcceptButton = this.buttonLogin;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxLogin);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.textBoxServer);
            this.Controls.Add(this.checkBoxRememberUsername);
            this.Controls.Add(this.checkBoxRememberPassword);
            this.Controls.Add(this.checkBoxRememberServer);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonOffline);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormLogin";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.TextBox textBoxServer;
        private System.Windows.Forms.CheckBox checkBoxRememberUsername;
        private System.Windows.Forms.CheckBox checkBoxRememberPassword;
        private System.Windows.Forms.CheckBox checkBoxRememberServer;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.Button buttonOffline;
        private System.Windows.Forms.Button buttonClose;
    }
}
