/*
 * A login dialog. On load it fills the username, password and server boxes from Program's values,
 * and the three remember checkboxes from Settings.Default. Clicking Login shows a marquee progress
 * bar and passes the entered values, plus a ping-completed callback, to FormLogin.loginCall. The
 * callback clears the busy state. Only if FormLogin.loginCompleted accepts the result does it save
 * the remember choices and close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using oduklient.Properties;

namespace oduklient
{
  public class FormLoginSimple : System.Windows.Forms.Form
  {
    private IContainer components;
    private CheckBox checkBoxRememberPassword;
    private CheckBox checkBoxRememberServer;
    private CheckBox checkBoxRememberUsername;
    private Label labelServer;
    private TextBox textBoxServer;
    private Button buttonClose;
    private ProgressBar progressBar1;
    private Button buttonLogin;
    private TextBox textBoxPassword;
    private Label labelPassword;
    private TextBox textBoxLogin;
    private Label labelUsername;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FormLoginSimple));
      this.checkBoxRememberPassword = new System.Windows.Forms.CheckBox();
      this.checkBoxRememberServer = new System.Windows.Forms.CheckBox();
      this.checkBoxRememberUsername = new System.Windows.Forms.CheckBox();
      this.labelServer = new System.Windows.Forms.Label();
      this.textBoxServer = new System.Windows.Forms.TextBox();
      this.buttonClose = new System.Windows.Forms.Button();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.buttonLogin = new System.Windows.Forms.Button();
      this.textBoxPassword = new System.Windows.Forms.TextBox();
      this.labelPassword = new System.Windows.Forms.Label();
      this.textBoxLogin = new System.Windows.Forms.TextBox();
      this.labelUsername = new System.Windows.Forms.Label();
      this.SuspendLayout();
      resources.ApplyResources(this.checkBoxRememberPassword, "checkBoxRememberPassword");
      this.checkBoxRememberPassword.Name = "checkBoxRememberPassword";
      this.checkBoxRememberPassword.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.checkBoxRememberServer, "checkBoxRememberServer");
      this.checkBoxRememberServer.Checked = true;
      this.checkBoxRememberServer.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxRememberServer.Name = "checkBoxRememberServer";
      this.checkBoxRememberServer.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.checkBoxRememberUsername, "checkBoxRememberUsername");
      this.checkBoxRememberUsername.Checked = true;
      this.checkBoxRememberUsername.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxRememberUsername.Name = "checkBoxRememberUsername";
      this.checkBoxRememberUsername.UseVisualStyleBackColor = true;
      this.checkBoxRememberUsername.CheckedChanged += new System.EventHandler(this.checkBoxRememberUsername_CheckedChanged);
      resources.ApplyResources(this.labelServer, "labelServer");
      this.labelServer.Name = "labelServer";
      resources.ApplyResources(this.textBoxServer, "textBoxServer");
      this.textBoxServer.Name = "textBoxServer";
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      resources.ApplyResources(this.buttonLogin, "buttonLogin");
      this.buttonLogin.Name = "buttonLogin";
      this.buttonLogin.UseVisualStyleBackColor = true;
      this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
      resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
      this.textBoxPassword.Name = "textBoxPassword";
      resources.ApplyResources(this.labelPassword, "labelPassword");
      this.labelPassword.Name = "labelPassword";
      resources.ApplyResources(this.textBoxLogin, "textBoxLogin");
      this.textBoxLogin.Name = "textBoxLogin";
      resources.ApplyResources(this.labelUsername, "labelUsername");
      this.labelUsername.Name = "labelUsername";
      this.AcceptButton = this.buttonLogin;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonClose;
      this.Controls.Add(this.checkBoxRememberPassword);
      this.Controls.Add(this.checkBoxRememberServer);
      this.Controls.Add(this.checkBoxRememberUsername);
      this.Controls.Add(this.labelServer);
      this.Controls.Add(this.textBoxServer);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.progressBar1);
      this.Controls.Add(this.buttonLogin);
      this.Controls.Add(this.textBoxPassword);
      this.Controls.Add(this.labelPassword);
      this.Controls.Add(this.textBoxLogin);
      this.Controls.Add(this.labelUsername);
      this.Name = "FormLoginSimple";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLoginSimple_FormClosed);
      this.Load += new System.EventHandler(this.FormLoginSimple_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public FormLoginSimple() => this.InitializeComponent();

    private void FormLoginSimple_Load(object sender, EventArgs e) => this.loadLoginSettings();

    private void buttonLogin_Click(object sender, EventArgs e)
    {
      this.progressBar1.Visible = true;
      this.Cursor = Cursors.AppStarting;
      // The result comes back through oduserver_pingCompleted rather than as a return value, so
      // the busy cursor and bar stay until that callback runs.
      FormLogin.loginCall(this.textBoxLogin.Text, this.textBoxPassword.Text, this.textBoxServer.Text, new Oduserver.pingCompletedEventHandler(this.oduserver_pingCompleted));
    }

    private void oduserver_pingCompleted(object sender, Oduserver.pingCompletedEventArgs e)
    {
      this.Cursor = Cursors.Default;
      this.progressBar1.Visible = false;
      // On a failed login the form stays open with the user's entries, so they can retry.
      if (FormLogin.loginCompleted(e))
      {
        this.saveLocalSettings();
        this.Close();
      }
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void checkBoxRememberUsername_CheckedChanged(object sender, EventArgs e)
    {
      // Remembering the password is only allowed while the username is remembered; unchecking the
      // username also unchecks and disables the password box.
      if (this.checkBoxRememberUsername.Checked)
      {
        this.checkBoxRememberPassword.Enabled = true;
      }
      else
      {
        this.checkBoxRememberPassword.Enabled = false;
        this.checkBoxRememberPassword.Checked = false;
      }
    }

    private void loadLoginSettings()
    {
      this.textBoxLogin.Text = Program.login;
      this.textBoxPassword.Text = Program.password;
      this.textBoxServer.Text = Program.server;
      this.checkBoxRememberUsername.Checked = Settings.Default.rememberLogin;
      this.checkBoxRememberPassword.Checked = Settings.Default.rememberPassword;
      this.checkBoxRememberServer.Checked = Settings.Default.rememberServer;
    }

    private void saveLocalSettings()
    {
      // This runs only after a successful login, so failed attempts never change the stored
      // remember choices.
      FormLogin.saveLoginSettings(this.checkBoxRememberUsername.Checked, this.checkBoxRememberPassword.Checked, this.checkBoxRememberServer.Checked);
      Settings.Default.Save();
    }

    private void FormLoginSimple_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Runs on every close, both from the Close button and after a successful login.
      Program.formLoginSimple.close();
    }
  }
}
