/*
 * Progress dialog for driver exchanges. Its timer copies the driver's OpName into the label, so
 * the names the frames assign before each request appear while it runs. Break lets the user cut
 * the exchange short.
 */
using System;
using System.Windows.Forms;
using SSDUUtil.Properties;

namespace SSDUUtil
{
    /// <summary>
    /// Окно ожидания выполнения операции: показывает текущую операцию драйвера и позволяет
    /// прервать ее
    /// </summary>
    public class WaitForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblOpName;
        private PictureBox pictureBox1;
        private Button btnBreak;
        private Timer timer1;

        private SSDUDrv drv;

        /// <summary>
        /// Операция прервана пользователем
        /// </summary>
        public bool UserBreak;

        public WaitForm(SSDUDrv _drv, Form owner)
        {
            InitializeComponent();
            this.drv = _drv;
            // The owner is what CenterParent centers this dialog over.
            this.Owner = owner;
            this.pictureBox1.Image = Resources.loading_bar;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs at the timer's default 100 ms interval, since none is set.
            this.lblOpName.Text = this.drv.OpName;
        }

        private void btnBreak_Click(object sender, EventArgs e)
        {
            // закрытие драйвера завершает текущий обмен
            this.UserBreak = true;
            // UserBreak is set first, so it is already true when closing the driver ends the
            // exchange.
            this.drv.CloseDriver();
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
            this.components = new System.ComponentModel.Container();
            this.lblOpName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnBreak = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOpName
            // 
            this.lblOpName.Location = new System.Drawing.Point(12, 9);
            this.lblOpName.Name = "lblOpName";
            this.lblOpName.Size = new System.Drawing.Size(300, 20);
            this.lblOpName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // btnBreak
            // 
            this.btnBreak.Location = new System.Drawing.Point(124, 60);
            this.btnBreak.Name = "btnBreak";
            this.btnBreak.Size = new System.Drawing.Size(75, 23);
            this.btnBreak.TabIndex = 0;
            this.btnBreak.Text = "Прервать";
            this.btnBreak.Click += new System.EventHandler(this.btnBreak_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // WaitForm
            // 
            this.ClientSize = new System.Drawing.Size(324, 92);
            this.ControlBox = false;
            this.Controls.Add(this.lblOpName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnBreak);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Подождите...";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
