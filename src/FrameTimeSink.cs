/*
 * Reads the SSDU clock and shows it beside the computer clock; writing sets the SSDU clock from
 * the computer.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Синхронизация времени: часы ССДУ рядом с часами компьютера; запись ставит часы ССДУ по
    /// компьютеру
    /// </summary>
    public class FrameTimeSink : BazeFrame
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lblSSDUTime;
        private Label lblPCTime;

        public FrameTimeSink()
        {
            InitializeComponent();
            isR = isW = true;
            isC = false;
            nameBtnW = "Синхронизировать";
        }

        public override void Read(SSDUDrv rd)
        {
            rd.OpName = "Чтение времени";
            byte[] r = rd.GetSSDU(TypePrmSSDU.tpssDateTime, TypeActSSDU.actRead, new byte[0]);
            if (r == null) throw new Exception();
            // The PC time is taken after the reply arrives, so the gap between the labels also
            // includes the exchange time.
            lblSSDUTime.Text = new MDateTime(r, 0).ToString();
            lblPCTime.Text = MDateTime.Now().ToString();
        }

        public override void Write(SSDUDrv wr)
        {
            wr.OpName = "Установка времени";
            MDateTime now = MDateTime.Now();
            // коммерческий пароль, затем время компьютера
            byte[] d = new byte[8 + now.ToStream(null, 0)];
            // Exactly eight bytes are copied, so the password must encode to at least eight ASCII
            // bytes or Array.Copy throws.
            Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
            now.ToStream(d, 8);
            if (wr.GetSSDU(TypePrmSSDU.tpssDateTime, TypeActSSDU.actWrite, d) == null) throw new Exception();
            // Both labels show the time that was sent; the SSDU clock is not read back.
            lblSSDUTime.Text = lblPCTime.Text = now.ToString();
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSSDUTime = new System.Windows.Forms.Label();
            this.lblPCTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "Время ССДУ-02:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 60);
            this.label2.Name = "label2";
            this.label2.Text = "Время компьютера:";
            // 
            // lblSSDUTime
            // 
            this.lblSSDUTime.AutoSize = true;
            this.lblSSDUTime.Location = new System.Drawing.Point(180, 30);
            this.lblSSDUTime.Name = "lblSSDUTime";
            this.lblSSDUTime.Text = "--.--.---- --:--:--";
            // 
            // lblPCTime
            // 
            this.lblPCTime.AutoSize = true;
            this.lblPCTime.Location = new System.Drawing.Point(180, 60);
            this.lblPCTime.Name = "lblPCTime";
            this.lblPCTime.Text = "--.--.---- --:--:--";
            // 
            // FrameTimeSink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSSDUTime);
            this.Controls.Add(this.lblPCTime);
            this.Name = "FrameTimeSink";
            this.Size = new System.Drawing.Size(784, 468);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
