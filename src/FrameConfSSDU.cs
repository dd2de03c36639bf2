/*
 * Hosts eight settings frames on one tab control and forwards the Read, Write and Clear commands
 * to the frame on the selected tab. The tabFrame array maps each tab index to its frame. On every
 * tab change, the availability flags and button captions inherited from BazeFrame are copied from
 * the selected frame, and then the SelectedIndexChange delegate is raised so the owner can refresh
 * its buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSDUUtil
{
    public class FrameConfSSDU : BazeFrame
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private FrameCfgSSDU frameCfgSSDU;
        private FrameCfgPort frameCfgPort;
        private FrameModM10 frameModM10;
        private System.Windows.Forms.TabPage tabPage2;
        private FrameArhCorrect frameArh;
        private System.Windows.Forms.TabPage tabPage1;
        private FrameCalendar frameCalendar;
        private System.Windows.Forms.TabPage tabPage3;
        private FrameTask frameTask;
        private System.Windows.Forms.TabPage tabPage4;
        private FrameTimeSink frameTimeSink;
        private System.Windows.Forms.TabPage tabPage5;
        private FrameTarifs frameTarifs;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.frameCfgSSDU = new SSDUUtil.FrameCfgSSDU();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.frameCfgPort = new SSDUUtil.FrameCfgPort();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.frameModM10 = new SSDUUtil.FrameModM10();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.frameArh = new SSDUUtil.FrameArhCorrect();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.frameCalendar = new SSDUUtil.FrameCalendar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.frameTask = new SSDUUtil.FrameTask();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.frameTimeSink = new SSDUUtil.FrameTimeSink();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.frameTarifs = new SSDUUtil.FrameTarifs();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(798, 500);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            //
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.frameCfgSSDU);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(790, 474);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Конфигурация ССДУ-02";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // frameCfgSSDU
            // 
            this.frameCfgSSDU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameCfgSSDU.Location = new System.Drawing.Point(3, 3);
            this.frameCfgSSDU.Name = "frameCfgSSDU";
            this.frameCfgSSDU.Size = new System.Drawing.Size(784, 468);
            this.frameCfgSSDU.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.frameCfgPort);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(790, 474);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "Конфигурация портов связи";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // frameCfgPort
            // 
            this.frameCfgPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameCfgPort.Location = new System.Drawing.Point(3, 3);
            this.frameCfgPort.Name = "frameCfgPort";
            this.frameCfgPort.Size = new System.Drawing.Size(784, 468);
            this.frameCfgPort.TabIndex = 0;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.frameModM10);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(790, 474);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "Конфигурация GSM-модуля";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // frameModM10
            // 
            this.frameModM10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameModM10.Location = new System.Drawing.Point(3, 3);
            this.frameModM10.Name = "frameModM10";
            this.frameModM10.Size = new System.Drawing.Size(784, 468);
            this.frameModM10.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.frameArh);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(790, 474);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "Архивы событий";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // frameArh
            // 
            this.frameArh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameArh.Location = new System.Drawing.Point(3, 3);
            this.frameArh.Name = "frameArh";
            this.frameArh.Size = new System.Drawing.Size(784, 468);
            this.frameArh.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.frameCalendar);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(790, 474);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = "Календарь";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // frameCalendar
            // 
            this.frameCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameCalendar.Location = new System.Drawing.Point(3, 3);
            this.frameCalendar.Name = "frameCalendar";
            this.frameCalendar.Size = new System.Drawing.Size(784, 468);
            this.frameCalendar.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.frameTask);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(790, 474);
            this.tabPage3.TabIndex = 7;
            this.tabPage3.Text = "Расписание";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // frameTask
            // 
            this.frameTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTask.Location = new System.Drawing.Point(3, 3);
            this.frameTask.Name = "frameTask";
            this.frameTask.Size = new System.Drawing.Size(784, 468);
            this.frameTask.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.frameTimeSink);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(790, 474);
            this.tabPage4.TabIndex = 8;
            this.tabPage4.Text = "Синхронизация времени";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // frameTimeSink
            // 
            this.frameTimeSink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTimeSink.Location = new System.Drawing.Point(3, 3);
            this.frameTimeSink.Name = "frameTimeSink";
            this.frameTimeSink.Size = new System.Drawing.Size(784, 468);
            this.frameTimeSink.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.frameTarifs);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(790, 474);
            this.tabPage5.TabIndex = 9;
            this.tabPage5.Text = "Тарифы";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // frameTarifs
            // 
            this.frameTarifs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTarifs.Location = new System.Drawing.Point(3, 3);
            this.frameTarifs.Name = "frameTarifs";
            this.frameTarifs.Size = new System.Drawing.Size(784, 468);
            this.frameTarifs.TabIndex = 0;
            //
            // FrameConfSSDU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "FrameConfSSDU";
            this.Size = new System.Drawing.Size(798, 500);
            this.tabControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public FrameConfSSDU()
        {
            InitializeComponent();
            // Entries must stay in the same order in which the tab pages are added to tabControl1,
            // because SelectedIndex is used directly as the index into this array.
            tabFrame = new BazeFrame[] { 
                frameCfgSSDU,
                frameCfgPort,
                frameModM10,
                frameArh,
                frameCalendar,
                frameTask,
                frameTimeSink,
                frameTarifs
            };
            // Whatever the archive frame raises through its delegate goes to the tab-change
            // handler, so it also refreshes the flags and captions.
            frameArh.SelectedIndexChange = new DSelectedIndexChange(tabControl1_SelectedIndexChanged);
            // The initial flags and captions come from the tab selected after InitializeComponent,
            // which is index 0.
            isR = tabFrame[tabControl1.SelectedIndex].isRead();
            isW = tabFrame[tabControl1.SelectedIndex].isWrite();
            isC = tabFrame[tabControl1.SelectedIndex].isClear();

            nameBtnR = tabFrame[tabControl1.SelectedIndex].GetBRName();
            nameBtnW = tabFrame[tabControl1.SelectedIndex].GetBWName();
            nameBtnC = tabFrame[tabControl1.SelectedIndex].GetBCName();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this null is replaced before any
        /// use.
        /// </summary>
        private BazeFrame[] tabFrame = null;
        public DSelectedIndexChange SelectedIndexChange;

        public void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            isR = tabFrame[tabControl1.SelectedIndex].isRead();
            isW = tabFrame[tabControl1.SelectedIndex].isWrite();
            isC = tabFrame[tabControl1.SelectedIndex].isClear();
            nameBtnR = tabFrame[tabControl1.SelectedIndex].GetBRName();
            nameBtnW = tabFrame[tabControl1.SelectedIndex].GetBWName();
            nameBtnC = tabFrame[tabControl1.SelectedIndex].GetBCName();
            // Raised without a null check, so the owner must assign SelectedIndexChange before the
            // first tab change or archive-frame callback.
            SelectedIndexChange(sender, e);
        }

        /// <summary>
        /// Read, Write and Clear act only on the frame of the currently selected tab.
        /// </summary>
        public override void Read(SSDUDrv rd)
        {
            tabFrame[tabControl1.SelectedIndex].Read(rd);
        }

        public override void Write(SSDUDrv wr)
        {
            tabFrame[tabControl1.SelectedIndex].Write(wr);
        }

        public override void Clear(SSDUDrv wr)
        {
            tabFrame[tabControl1.SelectedIndex].Clear(wr);
        }
    }
}
