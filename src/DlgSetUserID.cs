/*
 * Grid editor for subscriber account numbers. The constructor loads one row per meter serial
 * number from the UserID section of UserID.ini in the device's folder, and OK writes every row
 * back to that file keyed by serial number.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Лицевые счета абонентов: по одному на заводской номер счетчика, хранятся в UserID.ini
    /// в папке ССДУ базы собранных данных
    /// </summary>
    public class DlgSetUserID : Form
    {
        private DataGridView dgUserID;
        private DataGridViewTextBoxColumn colSN;
        private DataGridViewTextBoxColumn colUserID;
        private Button btnOK;
        private Button btnCancel;

        private string iniFile;

        public DlgSetUserID(string snSSDU, string[] snNodes)
        {
            InitializeComponent();
            this.Text = "Лицевые счета абонентов ССДУ " + snSSDU;
            iniFile = Path.Combine(new QBazeManager().GetSSDUDir(snSSDU), "UserID.ini");
            foreach (string sn in snNodes)
            {
                // A serial number with no entry in the file shows an empty account.
                dgUserID.Rows.Add(sn, IniFiles.GetString(iniFile, "UserID", sn, ""));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell that is still being edited; without this its last typed value would
            // not reach the loop below.
            dgUserID.EndEdit();
            foreach (DataGridViewRow row in dgUserID.Rows)
            {
                // Rows with an empty account are written too, as empty strings.
                IniFiles.SetString(iniFile, "UserID", Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value));
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgUserID = new System.Windows.Forms.DataGridView();
            this.colSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgUserID)).BeginInit();
            this.SuspendLayout();
            // 
            // dgUserID
            // 
            this.dgUserID.AllowUserToAddRows = false;
            this.dgUserID.AllowUserToDeleteRows = false;
            this.dgUserID.AllowUserToResizeRows = false;
            this.dgUserID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSN,
            this.colUserID});
            this.dgUserID.Location = new System.Drawing.Point(12, 12);
            this.dgUserID.Name = "dgUserID";
            this.dgUserID.RowHeadersVisible = false;
            this.dgUserID.Size = new System.Drawing.Size(310, 220);
            this.dgUserID.TabIndex = 0;
            // 
            // colSN
            // 
            this.colSN.HeaderText = "Заводской номер";
            this.colSN.Name = "colSN";
            this.colSN.ReadOnly = true;
            this.colSN.Width = 140;
            // 
            // colUserID
            // 
            this.colUserID.HeaderText = "Лицевой счет";
            this.colUserID.Name = "colUserID";
            this.colUserID.Width = 140;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(166, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(247, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Отмена";
            // 
            // DlgSetUserID
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 275);
            this.Controls.Add(this.dgUserID);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSetUserID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgUserID)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
