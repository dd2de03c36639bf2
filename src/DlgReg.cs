/*
 * Registration dialog bound to a DASRegister. It shows the machine identifier read-only next to
 * the stored code, and on OK it writes the trimmed, edited code back into that same object before
 * closing.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Диалог регистрации программы
    /// </summary>
    public class DlgReg : Form
    {
        private Label label1;
        private TextBox tbMachineID;
        private Label label2;
        private TextBox tbCode;
        private Button btnOK;
        private Button btnCancel;

        private DASRegister register;

        public DlgReg(DASRegister reg)
        {
            InitializeComponent();
            // The dialog edits the caller's object directly, and Cancel closes without touching
            // it, so the old code stays in place.
            this.register = reg;
            this.tbMachineID.Text = reg.GetMachineID();
            this.tbCode.Text = reg.Code;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // код передается в регистрацию, проверку делает вызывающий
            this.register.Code = this.tbCode.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbMachineID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Идентификатор компьютера (сообщите его поставщику):";
            // 
            // tbMachineID
            // 
            this.tbMachineID.Location = new System.Drawing.Point(12, 30);
            this.tbMachineID.Name = "tbMachineID";
            this.tbMachineID.ReadOnly = true;
            this.tbMachineID.Size = new System.Drawing.Size(400, 20);
            this.tbMachineID.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Text = "Регистрационный код:";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(12, 78);
            this.tbCode.Multiline = true;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(400, 60);
            this.tbCode.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(256, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // DlgReg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 185);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbMachineID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Регистрация программы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
