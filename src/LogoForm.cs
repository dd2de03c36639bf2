/*
 * Splash screen with a logo and version line. It closes on the first timer tick, about 2000 ms
 * after construction, or on a click on the form, picture or label, all routed to LogoForm_Close.
 */
using System;
using System.Windows.Forms;
using SSDUUtil.Properties;

namespace SSDUUtil
{
    /// <summary>
    /// Заставка программы, закрывается сама через две секунды или по щелчку
    /// </summary>
    public class LogoForm : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Label lblVersion;
        private Timer timer1;

        public LogoForm()
        {
            InitializeComponent();
            this.pictureBox1.Image = Resources.Logo1;
            this.lblVersion.Text = "Утилиты для ССДУ-02 V" + Resources.SOFT_VER;
        }

        private void LogoForm_Close(object sender, EventArgs e)
        {
            // Stopping the timer keeps a later tick from calling Close again after a click.
            this.timer1.Stop();
            this.Close();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Click += new System.EventHandler(this.LogoForm_Close);
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(360, 24);
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVersion.Click += new System.EventHandler(this.LogoForm_Close);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.LogoForm_Close);
            // 
            // LogoForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LogoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Click += new System.EventHandler(this.LogoForm_Close);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
