using System.Windows.Forms;
using System;
using System.Management;
using System.Drawing;

namespace SSDUUtil
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.чтениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.записьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.стеретьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnCfgConnection = new System.Windows.Forms.ToolStripButton();
            this.btnGlobalMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnRead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnChangePass = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnCfgConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnRead = new System.Windows.Forms.ToolStripButton();
            this.BtnWrite = new System.Windows.Forms.ToolStripButton();
            this.BtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCloseConnection = new System.Windows.Forms.ToolStripButton();
            this.lblStatus = new System.Windows.Forms.ToolStripLabel();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.frameConfSSDU = new SSDUUtil.FrameConfSSDU();
            this.frameNode = new SSDUUtil.FrameNode();
            this.frameBazeView = new SSDUUtil.FrameBazeView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton4.Text = "toolStripButton4";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(112, 35);
            this.toolStripSplitButton1.Text = "Меню";
            this.toolStripSplitButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // чтениеToolStripMenuItem
            // 
            this.чтениеToolStripMenuItem.Name = "чтениеToolStripMenuItem";
            this.чтениеToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.чтениеToolStripMenuItem.Text = "Чтение";
            // 
            // записьToolStripMenuItem
            // 
            this.записьToolStripMenuItem.Name = "записьToolStripMenuItem";
            this.записьToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.записьToolStripMenuItem.Text = "Запись";
            // 
            // стеретьToolStripMenuItem
            // 
            this.стеретьToolStripMenuItem.Name = "стеретьToolStripMenuItem";
            this.стеретьToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.стеретьToolStripMenuItem.Text = "Стереть";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 35);
            this.toolStripButton1.Text = "Чтение";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(62, 35);
            this.toolStripButton2.Text = "Запись";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(70, 35);
            this.toolStripButton3.Text = "Стереть";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 524);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.frameConfSSDU);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(784, 462);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Конфигурирование ССДУ-02";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.frameNode);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(784, 498);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Установка и чтение данных с точек учета";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.frameBazeView);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(784, 462);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "Просмотр собранных данных";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 6);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCfgConnection,
            this.btnGlobalMenu,
            this.toolStripSeparator9,
            this.BtnRead,
            this.BtnWrite,
            this.BtnClear,
            this.toolStripSeparator4,
            this.btnCloseConnection,
            this.lblStatus,
            this.btnHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(792, 38);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnCfgConnection
            // 
            this.btnCfgConnection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCfgConnection.Image = global::SSDUUtil.Properties.Resources.scroll_grip_vertical;
            this.btnCfgConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCfgConnection.Name = "btnCfgConnection";
            this.btnCfgConnection.Size = new System.Drawing.Size(23, 35);
            this.btnCfgConnection.Text = "Редактор соединений";
            this.btnCfgConnection.Click += new System.EventHandler(this.btnCfgConnection_Click);
            // 
            // btnGlobalMenu
            // 
            this.btnGlobalMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnRead,
            this.mnuBtnWrite,
            this.mnuBtnClear,
            this.toolStripSeparator8,
            this.mnuBtnChangePass,
            this.toolStripSeparator5,
            this.mnuBtnCfgConnection,
            this.toolStripSeparator6,
            this.mnuBtnHelp,
            this.toolStripSeparator7,
            this.mnuBtnExit});
            this.btnGlobalMenu.Image = global::SSDUUtil.Properties.Resources.Menu;
            this.btnGlobalMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGlobalMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGlobalMenu.Name = "btnGlobalMenu";
            this.btnGlobalMenu.Size = new System.Drawing.Size(109, 35);
            this.btnGlobalMenu.Text = "Меню";
            this.btnGlobalMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // mnuBtnRead
            // 
            this.mnuBtnRead.Image = global::SSDUUtil.Properties.Resources.check;
            this.mnuBtnRead.Name = "mnuBtnRead";
            this.mnuBtnRead.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.mnuBtnRead.Size = new System.Drawing.Size(220, 22);
            this.mnuBtnRead.Text = "Чтение";
            this.mnuBtnRead.Click += new System.EventHandler(this.BtnRead_Click);
            // 
            // mnuBtnWrite
            // 
            this.mnuBtnWrite.Image = global::SSDUUtil.Properties.Resources.check_send;
            this.mnuBtnWrite.Name = "mnuBtnWrite";
            this.mnuBtnWrite.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.mnuBtnWrite.Size = new System.Drawing.Size(220, 22);
            this.mnuBtnWrite.Text = "Запись";
            this.mnuBtnWrite.Click += new System.EventHandler(this.BtnWrite_Click);
            // 
            // mnuBtnClear
            // 
            this.mnuBtnClear.Image = global::SSDUUtil.Properties.Resources.send;
            this.mnuBtnClear.Name = "mnuBtnClear";
            this.mnuBtnClear.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnuBtnClear.Size = new System.Drawing.Size(220, 22);
            this.mnuBtnClear.Text = "Стереть";
            this.mnuBtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(217, 6);
            // 
            // mnuBtnChangePass
            // 
            this.mnuBtnChangePass.Image = global::SSDUUtil.Properties.Resources.lock_panel;
            this.mnuBtnChangePass.Name = "mnuBtnChangePass";
            this.mnuBtnChangePass.Size = new System.Drawing.Size(220, 22);
            this.mnuBtnChangePass.Text = "Изменение паролей ССДУ";
            this.mnuBtnChangePass.Click += new System.EventHandler(this.mnuBtnChangePass_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(217, 6);
            // 
            // mnuBtnCfgConnection
            // 
            this.mnuBtnCfgConnection.Image = global::SSDUUtil.Properties.Resources.scroll_grip_vertical;
            this.mnuBtnCfgConnection.Name = "mnuBtnCfgConnection";
            this.mnuBtnCfgConnection.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuBtnCfgConnection.Size = new System.Drawing.Size(220, 22);
            this.mnuBtnCfgConnection.Text = "Редактор соединений";
            this.mnuBtnCfgConnection.Click += new System.EventHandler(this.btnCfgConnection_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(217, 6);
            // 
            // mnuBtnHelp
            // 
            this.mnuBtnHelp.Image = global::SSDUUtil.Properties.Resources.edit_properties;
            this.mnuBtnHelp.Name = "mnuBtnHelp";
            this.mnuBtnHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuBtnHelp.Size = new System.Drawing.Size(220, 22);
            this.mnuBtnHelp.Text = "Помощь";
            this.mnuBtnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(217, 6);
            // 
            // mnuBtnExit
            // 
            this.mnuBtnExit.Image = global::SSDUUtil.Properties.Resources.delNode;
            this.mnuBtnExit.Name = "mnuBtnExit";
            this.mnuBtnExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
            this.mnuBtnExit.Size = new System.Drawing.Size(220, 22);
            this.mnuBtnExit.Text = "Выход";
            this.mnuBtnExit.Click += new System.EventHandler(this.mnuBtnExit_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 38);
            // 
            // BtnRead
            // 
            this.BtnRead.Image = global::SSDUUtil.Properties.Resources.check;
            this.BtnRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRead.Name = "BtnRead";
            this.BtnRead.Size = new System.Drawing.Size(66, 35);
            this.BtnRead.Text = "Чтение";
            this.BtnRead.Click += new System.EventHandler(this.BtnRead_Click);
            // 
            // BtnWrite
            // 
            this.BtnWrite.Image = global::SSDUUtil.Properties.Resources.check_send;
            this.BtnWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnWrite.Name = "BtnWrite";
            this.BtnWrite.Size = new System.Drawing.Size(66, 35);
            this.BtnWrite.Text = "Запись";
            this.BtnWrite.Click += new System.EventHandler(this.BtnWrite_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.Image = global::SSDUUtil.Properties.Resources.send;
            this.BtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(79, 35);
            this.BtnClear.Text = "Очистить";
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // btnCloseConnection
            // 
            this.btnCloseConnection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCloseConnection.Image = global::SSDUUtil.Properties.Resources.delNode;
            this.btnCloseConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseConnection.Name = "btnCloseConnection";
            this.btnCloseConnection.Size = new System.Drawing.Size(23, 35);
            this.btnCloseConnection.Text = "Разорвать соединение";
            this.btnCloseConnection.Visible = false;
            this.btnCloseConnection.Click += new System.EventHandler(this.btnCloseConnection_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 35);
            // 
            // btnHelp
            // 
            this.btnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHelp.Image = global::SSDUUtil.Properties.Resources.edit_properties;
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 35);
            this.btnHelp.Text = "Помощь";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frameConfSSDU
            // 
            this.frameConfSSDU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameConfSSDU.Location = new System.Drawing.Point(3, 3);
            this.frameConfSSDU.Name = "frameConfSSDU";
            this.frameConfSSDU.Size = new System.Drawing.Size(778, 456);
            this.frameConfSSDU.TabIndex = 0;
            // 
            // frameNode
            // 
            this.frameNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameNode.Location = new System.Drawing.Point(3, 3);
            this.frameNode.Name = "frameNode";
            this.frameNode.Size = new System.Drawing.Size(778, 492);
            this.frameNode.TabIndex = 0;
            // 
            // frameBazeView
            // 
            this.frameBazeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameBazeView.Location = new System.Drawing.Point(3, 3);
            this.frameBazeView.Name = "frameBazeView";
            this.frameBazeView.Size = new System.Drawing.Size(778, 456);
            this.frameBazeView.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 562);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //*****************************************
        // ФОРМА 
        //*****************************************
        private TabPage tabPage1;
        private FrameConfSSDU frameConfSSDU;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripMenuItem чтениеToolStripMenuItem;
        private ToolStripMenuItem записьToolStripMenuItem;
        private ToolStripMenuItem стеретьToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton4;
        private TabPage tabPage5;
        private FrameNode frameNode;
        private ToolStripButton btnCfgConnection;
        private ToolStripButton btnCloseConnection;
        private TabPage tabPage2;
        private FrameBazeView frameBazeView;
        #region Toolbar

        private System.Windows.Forms.ToolStrip toolStrip1;
        private ToolStripButton BtnRead;
        private ToolStripButton BtnWrite;
        private ToolStripButton BtnClear;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel lblStatus;
        private ToolStripButton btnHelp;
        private ToolStripMenuItem mnuBtnRead;
        private ToolStripMenuItem mnuBtnWrite;
        private ToolStripMenuItem mnuBtnClear;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuBtnCfgConnection;
        private ToolStripMenuItem mnuBtnHelp;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuBtnExit;
        public TabControl tabControl1;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mnuBtnChangePass;
        private ToolStripDropDownButton btnGlobalMenu;
        private ToolStripSeparator toolStripSeparator9;
        #endregion // Toolbar

    }
}
