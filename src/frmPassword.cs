/*
 * A modal dialog that checks the typed text against the password held in SettingsHelper.Config and
 * reports the outcome only through DialogResult. A wrong entry keeps the dialog open, shows a
 * warning and clears the box for another try. Enter presses OK and Escape presses Cancel, through
 * AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GuardoBO.Service;

namespace BelbeTor
{
    /// <summary>
    /// Asks the panel password at start. OK only with the stored UserPassword; Cancel returns Cancel.
    /// </summary>
    public class frmPassword : XtraForm
    {
        private IContainer components = null;
        private PictureBox pictureKey;
        private LabelControl labelPassword;
        private TextEdit txtPassword;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public frmPassword()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The comparison is ordinal, so case and culture both count: "Secret" and "secret" do
            // not match.
            if (string.Equals(txtPassword.Text, SettingsHelper.Config.UserPassword, StringComparison.Ordinal))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                XtraMessageBox.Show("The password is wrong!", "Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The box is cleared and focused so the next attempt starts from an empty field.
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureKey = new PictureBox();
            this.labelPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.pictureKey)).BeginInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.SuspendLayout();
            this.pictureKey.Image = global::BelbeTor.Properties.Resources.Password;
            this.pictureKey.Location = new Point(12, 12);
            this.pictureKey.Name = "pictureKey";
            this.pictureKey.Size = new Size(32, 32);
            this.pictureKey.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureKey.TabIndex = 0;
            this.pictureKey.TabStop = false;
            this.labelPassword.Location = new Point(56, 12);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(200, 13);
            this.labelPassword.TabIndex = 1;
            this.labelPassword.Text = "Password:";
            this.txtPassword.Location = new Point(56, 30);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(216, 20);
            this.txtPassword.TabIndex = 2;
            this.btnOk.Image = global::BelbeTor.Properties.Resources.Ok24;
            this.btnOk.Location = new Point(56, 62);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(104, 32);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Image = global::BelbeTor.Properties.Resources.Cancel24;
            this.btnCancel.Location = new Point(168, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(104, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 106);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.pictureKey);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassword";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "eGuardo Password";
            ((ISupportInitialize)(this.pictureKey)).EndInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
