/*
 * Reads energy values for a set of meter nodes from the SSDU, shows them and archives them. Read
 * builds one request from the node numbers in the shared list box. For daily or monthly data it
 * adds a start time from the date picker. It then decodes one MEpSrez block per node in the same
 * order, fills the grid, writes the grid to a semicolon CSV in the temp folder and passes that
 * file to SaveFileToBaze. Init and both delegates must be set before the first Read.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Общая часть вкладок чтения данных с точек учета: показания выбранных в списке узлов
    /// счетчиков (или всех, если ни один не выбран), строка на счетчик, и отчет в базу
    /// </summary>
    public class FrameNodeRead : BazeFrame
    {
        /// <summary>
        /// Receives the CSV path, the section name and the reading time once the report is written.
        /// </summary>
        public DSaveFileToBaze SaveFileToBaze;
        /// <summary>
        /// Supplies the SSDU serial for the first CSV line.
        /// </summary>
        public DGetSnSSDU GetSnSSDU;

        private System.ComponentModel.IContainer components = null;
        protected Panel panelDate;
        protected Label lblDate;
        protected DateTimePicker dtpDate;
        private DataGridView dgData;

        /// <summary>
        /// Список узлов FrameNode
        /// </summary>
        private ListBox nodeList;

        /// <summary>
        /// Запрашиваемый параметр: tpssFullE, tpssDayE или tpssMonthE
        /// </summary>
        private TypePrmSSDU prm;

        /// <summary>
        /// Раздел базы для отчетов: Current, Day или Month
        /// </summary>
        private string section;

        public FrameNodeRead(TypePrmSSDU prm, string section)
        {
            InitializeComponent();
            isR = true;
            isW = isC = false;
            this.prm = prm;
            this.section = section;
        }

        /// <summary>
        /// Stores the list box of nodes; Read dereferences it, so this call must come first.
        /// </summary>
        public void Init(ListBox nodeList)
        {
            this.nodeList = nodeList;
        }

        public override void Read(SSDUDrv rd)
        {
            // Выбранные счетчики, а если ни один не выбран - все
            IList items = nodeList.SelectedItems.Count > 0 ? (IList)nodeList.SelectedItems : nodeList.Items;
            byte[] nodes = new byte[items.Count];
            // Each entry is colon-separated text whose first field must parse as a byte, e.g.
            // "5:..." gives node 5; the request and the reply follow this order.
            for (int i = 0; i < items.Count; i++) nodes[i] = byte.Parse(items[i].ToString().Split(':')[0]);

            // Текущие - на сейчас, суточные - на начало дня, месячные - на начало месяца
            DateTime time = DateTime.Now;
            if (prm == TypePrmSSDU.tpssDayE) time = dtpDate.Value.Date;
            // For 17.03 the month query is 01.03 00:00; day queries drop the time of day.
            if (prm == TypePrmSSDU.tpssMonthE) time = new DateTime(dtpDate.Value.Year, dtpDate.Value.Month, 1);
            MDateTime mdt = new MDateTime();
            mdt.FromDateTime(time);

            QSet qsNode = new QSetT5(nodes);
            // Called with a null buffer, the stream methods only return the byte count, which
            // sizes the request: the node set, then the time only for day or month data.
            int len = qsNode.SendToStream(null, 0);
            byte[] d = new byte[len + (prm == TypePrmSSDU.tpssFullE ? 0 : mdt.ToStream(null, 0))];
            qsNode.SendToStream(d, 0);
            if (prm != TypePrmSSDU.tpssFullE) mdt.ToStream(d, len);

            rd.OpName = "Чтение показаний счетчиков";
            byte[] r = rd.GetSSDU(prm, TypeActSSDU.actRead, d);
            // A failed exchange aborts before the grid is cleared, so earlier results stay
            // visible.
            if (r == null) throw new Exception();

            dgData.Rows.Clear();
            int pos = 0;
            for (int i = 0; i < items.Count; i++)
            {
                string[] s = items[i].ToString().Split(':');
                MEpSrez ep = new MEpSrez();
                // FromStream returns the bytes consumed, so pos walks the reply block by block,
                // matched to list entries purely by position.
                pos += ep.FromStream(r, pos);
                // Пустой блок (длина 0) - у счетчика нет данных на это время
                if (ep.srezE[0] < 0)
                {
                    // The fourth field of the list entry goes to the serial-number column; the
                    // value cells stay empty.
                    dgData.Rows.Add(s[0], s[3], "нет данных");
                    continue;
                }
                dgData.Rows.Add(s[0], s[3], ep.srezE[0].ToString("0.000"), ep.srezE[1].ToString("0.000"), ep.srezE[2].ToString("0.000"), ep.srezE[3].ToString("0.000"));
            }
            dgData.Invalidate();

            // Отчет: те же поля через ";", в кодировке ANSI, как экспорт совмещенных максимумов
            string fn = Path.Combine(Path.GetTempPath(), section + ".csv");
            StreamWriter sw = new StreamWriter(fn, false, Encoding.Default);
            sw.WriteLine("ССДУ " + GetSnSSDU() + ";" + time.ToString("yyyy.MM.dd HH:mm:ss"));
            string line = "";
            for (int j = 0; j < dgData.Columns.Count; j++) line += dgData.Columns[j].HeaderText + ";";
            sw.WriteLine(line);
            foreach (DataGridViewRow row in dgData.Rows)
            {
                line = Convert.ToString(row.Cells[0].Value);
                // Empty cells of "нет данных" rows convert to "", so every line still has six
                // fields.
                for (int j = 1; j < row.Cells.Count; j++) line += ";" + Convert.ToString(row.Cells[j].Value);
                sw.WriteLine(line);
            }
            sw.Close();

            SaveFileToBaze(fn, section, time);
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
            this.panelDate = new System.Windows.Forms.Panel();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.panelDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDate
            // 
            this.panelDate.Controls.Add(this.lblDate);
            this.panelDate.Controls.Add(this.dtpDate);
            this.panelDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDate.Location = new System.Drawing.Point(0, 0);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(644, 32);
            this.panelDate.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(6, 9);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Дата:";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd.MM.yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(60, 6);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 20);
            this.dtpDate.TabIndex = 1;
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            this.dgData.ColumnCount = 6;
            this.dgData.Columns[0].HeaderText = "Узел";
            this.dgData.Columns[1].HeaderText = "Заводской номер";
            this.dgData.Columns[2].HeaderText = "E+";
            this.dgData.Columns[3].HeaderText = "E-";
            this.dgData.Columns[4].HeaderText = "R+";
            this.dgData.Columns[5].HeaderText = "R-";
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Location = new System.Drawing.Point(0, 32);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.Size = new System.Drawing.Size(644, 439);
            this.dgData.TabIndex = 2;
            // 
            // FrameNodeRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.panelDate);
            this.Name = "FrameNodeRead";
            this.Size = new System.Drawing.Size(644, 471);
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
