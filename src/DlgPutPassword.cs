/*
 * A one-field password prompt. The caller sets the title through the constructor, may prefill the
 * field with SetPass, shows the dialog modally and reads GetPass after OK.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Ввод пароля
    /// </summary>
    public class DlgPutPassword : Form
    {
        private Label label1;
        private TextBox tbPass;
        private Button btnOK;
        private Button btnCancel;

        public DlgPutPassword(string caption)
        {
            InitializeComponent();
            this.Text = caption;
        }

        public void SetPass(string pass)
        {
            tbPass.Text = pass;
        }

        public string GetPass()
        {
            return tbPass.Text;
        }

        /// <summary>
        /// MaxLength stops typing past 8 characters, so this check rejects shorter input or a
        /// longer prefilled value. Only exactly 8 characters close the dialog with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // пароль ССДУ - ровно 8 символов
            if (tbPass.Text.Length != 8)
            {
                MessageBox.Show("Пароль должен состоять из 8 символов!");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbPass = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Пароль:";
            // 
            // tbPass
            // 
            this.tbPass.Location = new System.Drawing.Point(100, 12);
            this.tbPass.MaxLength = 8;
            this.tbPass.Name = "tbPass";
            this.tbPass.PasswordChar = '*';
            this.tbPass.Size = new System.Drawing.Size(120, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 45);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Отмена";
            // 
            // DlgPutPassword
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(236, 80);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPass);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPutPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
