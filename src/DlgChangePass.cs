/*
 * A modal dialog that collects old and new passwords for two accounts, each pair switched on by
 * its own checkbox. The caller passes the current passwords to the constructor, shows the dialog,
 * and after OK reads the check states and the passwords as ASCII bytes. OK closes the dialog only
 * when every checked pair has exactly 8 characters in both fields; an unchecked pair is not
 * validated.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Смена паролей администратора и коммерческого
    /// </summary>
    public class DlgChangePass : Form
    {
        private CheckBox chkAdmin;
        private Label label1;
        private TextBox tbOldAdmin;
        private Label label2;
        private TextBox tbNewAdmin;
        private CheckBox chkComerc;
        private Label label3;
        private TextBox tbOldComerc;
        private Label label4;
        private TextBox tbNewComerc;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The old fields are prefilled from the arguments and the new fields start empty.
        /// MaxLength limits only typing, so a prefilled value longer than 8 characters still fails
        /// the OK check.
        /// </summary>
        public DlgChangePass(string adminPass, string comercPass)
        {
            InitializeComponent();
            this.tbOldAdmin.Text = adminPass;
            this.tbOldComerc.Text = comercPass;
        }

        public bool isUpdateAdmin() { return chkAdmin.Checked; }

        public bool isUpdateComerc() { return chkComerc.Checked; }

        /// <summary>
        /// Encoding.ASCII turns every non-ASCII character into one '?' byte, so 8 characters always
        /// give 8 bytes, even for Cyrillic input.
        /// </summary>
        public byte[] GetOldAdminPass() { return Encoding.ASCII.GetBytes(tbOldAdmin.Text); }

        public byte[] GetNewAdminPass() { return Encoding.ASCII.GetBytes(tbNewAdmin.Text); }

        public byte[] GetOldComercPass() { return Encoding.ASCII.GetBytes(tbOldComerc.Text); }

        public byte[] GetNewComercPass() { return Encoding.ASCII.GetBytes(tbNewComerc.Text); }

        /// <summary>
        /// For example, if the admin box is checked with old "abcdefgh" and new "abc", the message
        /// is shown and the dialog stays open. Cancel needs no check because btnCancel closes the
        /// dialog through its own DialogResult.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // пароль ССДУ - ровно 8 символов
            if ((isUpdateAdmin() && (tbOldAdmin.Text.Length != 8 || tbNewAdmin.Text.Length != 8)) ||
                (isUpdateComerc() && (tbOldComerc.Text.Length != 8 || tbNewComerc.Text.Length != 8)))
            {
                MessageBox.Show("Пароль должен состоять из 8 символов!");
                return;
            }
            // btnOK has no DialogResult of its own, so the dialog closes only when this assignment
            // runs after the checks pass.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.chkAdmin = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbOldAdmin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNewAdmin = new System.Windows.Forms.TextBox();
            this.chkComerc = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbOldComerc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNewComerc = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkAdmin
            // 
            this.chkAdmin.AutoSize = true;
            this.chkAdmin.Location = new System.Drawing.Point(12, 12);
            this.chkAdmin.Name = "chkAdmin";
            this.chkAdmin.Text = "Пароль администратора";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 38);
            this.label1.Name = "label1";
            this.label1.Text = "Старый:";
            // 
            // tbOldAdmin
            // 
            this.tbOldAdmin.Location = new System.Drawing.Point(100, 35);
            this.tbOldAdmin.MaxLength = 8;
            this.tbOldAdmin.Name = "tbOldAdmin";
            this.tbOldAdmin.PasswordChar = '*';
            this.tbOldAdmin.Size = new System.Drawing.Size(120, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 64);
            this.label2.Name = "label2";
            this.label2.Text = "Новый:";
            // 
            // tbNewAdmin
            // 
            this.tbNewAdmin.Location = new System.Drawing.Point(100, 61);
            this.tbNewAdmin.MaxLength = 8;
            this.tbNewAdmin.Name = "tbNewAdmin";
            this.tbNewAdmin.PasswordChar = '*';
            this.tbNewAdmin.Size = new System.Drawing.Size(120, 20);
            // 
            // chkComerc
            // 
            this.chkComerc.AutoSize = true;
            this.chkComerc.Location = new System.Drawing.Point(12, 96);
            this.chkComerc.Name = "chkComerc";
            this.chkComerc.Text = "Коммерческий пароль";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 122);
            this.label3.Name = "label3";
            this.label3.Text = "Старый:";
            // 
            // tbOldComerc
            // 
            this.tbOldComerc.Location = new System.Drawing.Point(100, 119);
            this.tbOldComerc.MaxLength = 8;
            this.tbOldComerc.Name = "tbOldComerc";
            this.tbOldComerc.PasswordChar = '*';
            this.tbOldComerc.Size = new System.Drawing.Size(120, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 148);
            this.label4.Name = "label4";
            this.label4.Text = "Новый:";
            // 
            // tbNewComerc
            // 
            this.tbNewComerc.Location = new System.Drawing.Point(100, 145);
            this.tbNewComerc.MaxLength = 8;
            this.tbNewComerc.Name = "tbNewComerc";
            this.tbNewComerc.PasswordChar = '*';
            this.tbNewComerc.Size = new System.Drawing.Size(120, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Отмена";
            // 
            // DlgChangePass
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(236, 215);
            this.Controls.Add(this.chkAdmin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbOldAdmin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbNewAdmin);
            this.Controls.Add(this.chkComerc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbOldComerc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNewComerc);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgChangePass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Смена паролей";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
