namespace SSDUUtil
{
    partial class FrameNode
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.frameNodeCFG = new SSDUUtil.FrameNodeCFG();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.frameManAddNode = new SSDUUtil.FrameManAddNode();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.frameNodeCurRead = new SSDUUtil.FrameNodeCurRead();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.frameNodeDayRead = new SSDUUtil.FrameNodeDayRead();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.frameNodeMonthRead = new SSDUUtil.FrameNodeMonthRead();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.frameSovMax = new SSDUUtil.FrameSovMax();
            this.NodeList = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLossSSDU = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUserID = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCreateImpFile = new System.Windows.Forms.ToolStripButton();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(218, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(658, 503);
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.frameNodeCFG);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(650, 477);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Узлы";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // frameNodeCFG
            // 
            this.frameNodeCFG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameNodeCFG.Location = new System.Drawing.Point(3, 3);
            this.frameNodeCFG.Name = "frameNodeCFG";
            this.frameNodeCFG.Size = new System.Drawing.Size(644, 471);
            this.frameNodeCFG.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.frameManAddNode);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(650, 477);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Ручное добавление узлов";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // frameManAddNode
            // 
            this.frameManAddNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameManAddNode.Location = new System.Drawing.Point(3, 3);
            this.frameManAddNode.Name = "frameManAddNode";
            this.frameManAddNode.Size = new System.Drawing.Size(644, 471);
            this.frameManAddNode.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.frameNodeCurRead);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(650, 477);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Чтение текущих показаний";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // frameNodeCurRead
            // 
            this.frameNodeCurRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameNodeCurRead.Location = new System.Drawing.Point(3, 3);
            this.frameNodeCurRead.Name = "frameNodeCurRead";
            this.frameNodeCurRead.Size = new System.Drawing.Size(644, 471);
            this.frameNodeCurRead.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.frameNodeDayRead);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(650, 477);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Чтение суточных показаний";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // frameNodeDayRead
            // 
            this.frameNodeDayRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameNodeDayRead.Location = new System.Drawing.Point(3, 3);
            this.frameNodeDayRead.Name = "frameNodeDayRead";
            this.frameNodeDayRead.Size = new System.Drawing.Size(644, 471);
            this.frameNodeDayRead.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.frameNodeMonthRead);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(650, 477);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Чтение месячных показаний";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // frameNodeMonthRead
            // 
            this.frameNodeMonthRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameNodeMonthRead.Location = new System.Drawing.Point(3, 3);
            this.frameNodeMonthRead.Name = "frameNodeMonthRead";
            this.frameNodeMonthRead.Size = new System.Drawing.Size(644, 471);
            this.frameNodeMonthRead.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.frameSovMax);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(650, 477);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "Совмещенные максимумы";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // frameSovMax
            // 
            this.frameSovMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameSovMax.Location = new System.Drawing.Point(3, 3);
            this.frameSovMax.Name = "frameSovMax";
            this.frameSovMax.Size = new System.Drawing.Size(644, 471);
            this.frameSovMax.TabIndex = 0;
            // 
            // NodeList
            // 
            this.NodeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NodeList.FormattingEnabled = true;
            this.NodeList.HorizontalScrollbar = true;
            this.NodeList.IntegralHeight = false;
            this.NodeList.Location = new System.Drawing.Point(0, 45);
            this.NodeList.Name = "NodeList";
            this.NodeList.ScrollAlwaysVisible = true;
            this.NodeList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.NodeList.Size = new System.Drawing.Size(216, 456);
            this.NodeList.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.NodeList);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(218, 503);
            this.panel1.TabIndex = 3;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 25);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(216, 20);
            this.lblHeader.TabIndex = 4;
            this.lblHeader.Text = "ССДУ";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeader.Click += new System.EventHandler(this.lblHeader_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnLossSSDU,
            this.toolStripSeparator2,
            this.btnUserID,
            this.toolStripSeparator3,
            this.btnCreateImpFile});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(216, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnLossSSDU
            // 
            this.btnLossSSDU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLossSSDU.Image = global::SSDUUtil.Properties.Resources.blocked;
            this.btnLossSSDU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLossSSDU.Name = "btnLossSSDU";
            this.btnLossSSDU.Size = new System.Drawing.Size(23, 22);
            this.btnLossSSDU.Text = "toolStripButton1";
            this.btnLossSSDU.ToolTipText = "Забыть текущую ССДУ";
            this.btnLossSSDU.Click += new System.EventHandler(this.btnLossSSDU_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnUserID
            // 
            this.btnUserID.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUserID.Image = global::SSDUUtil.Properties.Resources.contacts;
            this.btnUserID.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUserID.Name = "btnUserID";
            this.btnUserID.Size = new System.Drawing.Size(23, 22);
            this.btnUserID.Text = "Задать ID пользователя";
            this.btnUserID.Click += new System.EventHandler(this.btnUserID_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCreateImpFile
            // 
            this.btnCreateImpFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCreateImpFile.Image = global::SSDUUtil.Properties.Resources.scroll_grip_vertical;
            this.btnCreateImpFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateImpFile.Name = "btnCreateImpFile";
            this.btnCreateImpFile.Size = new System.Drawing.Size(23, 22);
            this.btnCreateImpFile.Text = "Сформировать файл импорта";
            this.btnCreateImpFile.Click += new System.EventHandler(this.btnCreateImpFile_Click);
            // 
            // FrameNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.Name = "FrameNode";
            this.Size = new System.Drawing.Size(876, 503);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListBox NodeList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label lblHeader;
        private FrameNodeCFG frameNodeCFG;
        private System.Windows.Forms.ToolStripButton btnLossSSDU;
        private System.Windows.Forms.TabPage tabPage3;
        private FrameNodeCurRead frameNodeCurRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnUserID;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private FrameNodeMonthRead frameNodeMonthRead;
        private FrameNodeDayRead frameNodeDayRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnCreateImpFile;
        private System.Windows.Forms.TabPage tabPage5;
        private FrameManAddNode frameManAddNode;
        private System.Windows.Forms.TabPage tabPage6;
        private FrameSovMax frameSovMax;
    }
}
