namespace SSDUUtil
{
    partial class FrameManAddNode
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelNode = new System.Windows.Forms.Button();
            this.btnLoadFromFile = new System.Windows.Forms.Button();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.cbNaFill = new System.Windows.Forms.ComboBox();
            this.btnCangeNode = new System.Windows.Forms.Button();
            this.btnAddNode = new System.Windows.Forms.Button();
            this.udTarIdx = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cbNumPort = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbNodeType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.udNetAdr = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSerNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbNodeList = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmDelNode = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSaveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLoadFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmDelAllNode = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTarIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNetAdr)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelNode);
            this.groupBox1.Controls.Add(this.btnLoadFromFile);
            this.groupBox1.Controls.Add(this.btnSaveToFile);
            this.groupBox1.Controls.Add(this.cbNaFill);
            this.groupBox1.Controls.Add(this.btnCangeNode);
            this.groupBox1.Controls.Add(this.btnAddNode);
            this.groupBox1.Controls.Add(this.udTarIdx);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbNumPort);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbNodeType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.udNetAdr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbSerNum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 259);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(650, 163);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Действия с узлами";
            // 
            // btnDelNode
            // 
            this.btnDelNode.Location = new System.Drawing.Point(307, 68);
            this.btnDelNode.Name = "btnDelNode";
            this.btnDelNode.Size = new System.Drawing.Size(125, 23);
            this.btnDelNode.TabIndex = 15;
            this.btnDelNode.Text = "Удалить выбранный";
            this.btnDelNode.UseVisualStyleBackColor = true;
            this.btnDelNode.Click += new System.EventHandler(this.btnDelNode_Click);
            // 
            // btnLoadFromFile
            // 
            this.btnLoadFromFile.Location = new System.Drawing.Point(307, 121);
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            this.btnLoadFromFile.Size = new System.Drawing.Size(125, 23);
            this.btnLoadFromFile.TabIndex = 14;
            this.btnLoadFromFile.Text = "Загрузить из файла";
            this.btnLoadFromFile.UseVisualStyleBackColor = true;
            this.btnLoadFromFile.Click += new System.EventHandler(this.btnLoadFromFile_Click);
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Location = new System.Drawing.Point(307, 95);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(125, 23);
            this.btnSaveToFile.TabIndex = 13;
            this.btnSaveToFile.Text = "Сохранить в файл";
            this.btnSaveToFile.UseVisualStyleBackColor = true;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // cbNaFill
            // 
            this.cbNaFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNaFill.FormattingEnabled = true;
            this.cbNaFill.Items.AddRange(new object[] {
            "Вручную",
            "По з/н",
            "По порядку"});
            this.cbNaFill.Location = new System.Drawing.Point(6, 43);
            this.cbNaFill.Name = "cbNaFill";
            this.cbNaFill.Size = new System.Drawing.Size(85, 21);
            this.cbNaFill.TabIndex = 12;
            this.cbNaFill.SelectedIndexChanged += new System.EventHandler(this.cbNaFill_SelectedIndexChanged);
            // 
            // btnCangeNode
            // 
            this.btnCangeNode.Location = new System.Drawing.Point(307, 41);
            this.btnCangeNode.Name = "btnCangeNode";
            this.btnCangeNode.Size = new System.Drawing.Size(125, 23);
            this.btnCangeNode.TabIndex = 11;
            this.btnCangeNode.Text = "Изменить";
            this.btnCangeNode.UseVisualStyleBackColor = true;
            this.btnCangeNode.Click += new System.EventHandler(this.btnCangeNode_Click);
            // 
            // btnAddNode
            // 
            this.btnAddNode.Location = new System.Drawing.Point(307, 16);
            this.btnAddNode.Name = "btnAddNode";
            this.btnAddNode.Size = new System.Drawing.Size(125, 23);
            this.btnAddNode.TabIndex = 10;
            this.btnAddNode.Text = "Добавить";
            this.btnAddNode.UseVisualStyleBackColor = true;
            this.btnAddNode.Click += new System.EventHandler(this.btnAddNode_Click);
            // 
            // udTarIdx
            // 
            this.udTarIdx.Location = new System.Drawing.Point(188, 124);
            this.udTarIdx.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.udTarIdx.Name = "udTarIdx";
            this.udTarIdx.Size = new System.Drawing.Size(100, 20);
            this.udTarIdx.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Индекс тарифного расписания:";
            // 
            // cbNumPort
            // 
            this.cbNumPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumPort.FormattingEnabled = true;
            this.cbNumPort.Items.AddRange(new object[] {
            "COM3",
            "COM4"});
            this.cbNumPort.Location = new System.Drawing.Point(188, 97);
            this.cbNumPort.Name = "cbNumPort";
            this.cbNumPort.Size = new System.Drawing.Size(100, 21);
            this.cbNumPort.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "COM-порт:";
            // 
            // cbNodeType
            // 
            this.cbNodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNodeType.FormattingEnabled = true;
            this.cbNodeType.Items.AddRange(new object[] {
            "Пустой",
            "ССДУ",
            "CC101",
            "CC301",
            "CC101P"});
            this.cbNodeType.Location = new System.Drawing.Point(188, 70);
            this.cbNodeType.Name = "cbNodeType";
            this.cbNodeType.Size = new System.Drawing.Size(100, 21);
            this.cbNodeType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Тип узла:";
            // 
            // udNetAdr
            // 
            this.udNetAdr.Location = new System.Drawing.Point(188, 44);
            this.udNetAdr.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.udNetAdr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNetAdr.Name = "udNetAdr";
            this.udNetAdr.Size = new System.Drawing.Size(100, 20);
            this.udNetAdr.TabIndex = 3;
            this.udNetAdr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(97, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Сетевой адрес:";
            // 
            // tbSerNum
            // 
            this.tbSerNum.Location = new System.Drawing.Point(188, 18);
            this.tbSerNum.MaxLength = 10;
            this.tbSerNum.Name = "tbSerNum";
            this.tbSerNum.Size = new System.Drawing.Size(100, 20);
            this.tbSerNum.TabIndex = 1;
            this.tbSerNum.TextChanged += new System.EventHandler(this.tbSerNum_TextChanged);
            this.tbSerNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSerNum_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(82, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Заводской номер:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbNodeList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(650, 259);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Список узлов";
            // 
            // lbNodeList
            // 
            this.lbNodeList.ContextMenuStrip = this.contextMenuStrip1;
            this.lbNodeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNodeList.FormattingEnabled = true;
            this.lbNodeList.HorizontalScrollbar = true;
            this.lbNodeList.IntegralHeight = false;
            this.lbNodeList.Location = new System.Drawing.Point(3, 16);
            this.lbNodeList.Name = "lbNodeList";
            this.lbNodeList.Size = new System.Drawing.Size(644, 240);
            this.lbNodeList.TabIndex = 0;
            this.lbNodeList.SelectedIndexChanged += new System.EventHandler(this.lbNodeList_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmDelNode,
            this.cmSaveToFile,
            this.cmLoadFromFile,
            this.cmDelAllNode});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(222, 114);
            // 
            // cmDelNode
            // 
            this.cmDelNode.Name = "cmDelNode";
            this.cmDelNode.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.cmDelNode.Size = new System.Drawing.Size(221, 22);
            this.cmDelNode.Text = "Удалить выбранный";
            this.cmDelNode.Click += new System.EventHandler(this.btnDelNode_Click);
            // 
            // cmSaveToFile
            // 
            this.cmSaveToFile.Name = "cmSaveToFile";
            this.cmSaveToFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.cmSaveToFile.Size = new System.Drawing.Size(221, 22);
            this.cmSaveToFile.Text = "Сохранить в файл";
            this.cmSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // cmLoadFromFile
            // 
            this.cmLoadFromFile.Name = "cmLoadFromFile";
            this.cmLoadFromFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.cmLoadFromFile.Size = new System.Drawing.Size(221, 22);
            this.cmLoadFromFile.Text = "Загрузить из файла";
            this.cmLoadFromFile.Click += new System.EventHandler(this.btnLoadFromFile_Click);
            // 
            // cmDelAllNode
            // 
            this.cmDelAllNode.Name = "cmDelAllNode";
            this.cmDelAllNode.Size = new System.Drawing.Size(221, 22);
            this.cmDelAllNode.Text = "Удалить все";
            this.cmDelAllNode.Click += new System.EventHandler(this.cmDelAllNode_Click);
            // 
            // FrameManAddNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrameManAddNode";
            this.Size = new System.Drawing.Size(650, 422);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTarIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNetAdr)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lbNodeList;
        private System.Windows.Forms.TextBox tbSerNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown udNetAdr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbNodeType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbNumPort;
        private System.Windows.Forms.Button btnCangeNode;
        private System.Windows.Forms.Button btnAddNode;
        private System.Windows.Forms.NumericUpDown udTarIdx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbNaFill;
        private System.Windows.Forms.Button btnLoadFromFile;
        private System.Windows.Forms.Button btnSaveToFile;
        private System.Windows.Forms.Button btnDelNode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmDelNode;
        private System.Windows.Forms.ToolStripMenuItem cmSaveToFile;
        private System.Windows.Forms.ToolStripMenuItem cmLoadFromFile;
        private System.Windows.Forms.ToolStripMenuItem cmDelAllNode;
    }
}
