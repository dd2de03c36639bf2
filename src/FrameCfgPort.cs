/*
 * Port settings frame: a 4×8 grid shows one MSSDUPort each for COM1..COM4, and Read fills it from
 * the device. Write parses the grid back into records, checks every cell before any exchange, and
 * sends all four ports in one configuration-mode write. The ports array holds the last state read
 * or written, and it supplies the interval's bit 15, which the grid cannot set.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Конфигурация портов связи COM1..COM4: строка на порт, столбец на поле MSSDUPort
    /// </summary>
    public class FrameCfgPort : BazeFrame
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgPort;

        /// <summary>
        /// Порты в том виде, в каком они прочитаны; при записи из них берется бит 15 интервала
        /// </summary>
        private MSSDUPort[] ports = { new MSSDUPort(), new MSSDUPort(), new MSSDUPort(), new MSSDUPort() };

        public FrameCfgPort()
        {
            InitializeComponent();
            isR = isW = true;
            isC = false;
            for (int p = 0; p < 4; p++)
            {
                dgPort.Rows.Add();
                dgPort.Rows[p].HeaderCell.Value = "COM" + (p + 1).ToString();
            }
            ShowPorts();
        }

        private void ShowPorts()
        {
            for (int p = 0; p < 4; p++)
                for (int n = 0; n < 8; n++) dgPort.Rows[p].Cells[n].Value = ports[p].ToString(n);
        }

        /// <summary>
        /// Запрос: порты COM1..COM4 и маска всех полей
        /// </summary>
        private static byte[] Query(int dataLen)
        {
            QSetT1 qs = new QSetT1(0, 3);
            QSetT0 qm = new QSetT0(0xFF);
            // SendToStream with a null buffer only returns the length, so the buffer is sized
            // first and then filled in order: the port set, then the mask, then dataLen free bytes
            // at the end.
            byte[] d = new byte[qs.SendToStream(null, 0) + qm.SendToStream(null, 0) + dataLen];
            qm.SendToStream(d, qs.SendToStream(d, 0));
            return d;
        }

        public override void Read(SSDUDrv rd)
        {
            rd.OpName = "Чтение конфигурации портов";
            byte[] r = rd.GetSSDU(TypePrmSSDU.tpssPortParam, TypeActSSDU.actRead, Query(0));
            if (r == null) throw new Exception();
            MSSDUPort[] read = new MSSDUPort[4];
            int j = 0;
            for (int p = 0; p < 4; p++)
            {
                read[p] = new MSSDUPort();
                // FromStream returns the number of bytes consumed, so j walks through the four
                // records in order, and ports is replaced only after all four have parsed.
                j += read[p].FromStream(0xFF, r, j);
            }
            ports = read;
            ShowPorts();
        }

        public override void Write(SSDUDrv wr)
        {
            MSSDUPort[] recs = new MSSDUPort[4];
            for (int p = 0; p < 4; p++)
            {
                int[] v = new int[8];
                for (int n = 0; n < 8; n++)
                {
                    string s = Convert.ToString(dgPort.Rows[p].Cells[n].Value);
                    // скорость, стоп-биты и интервал хранятся числом, остальные поля - номером в списке
                    if (n == 4 || n == 6 || n == 7)
                    {
                        // An empty or non-numeric cell becomes -1 and is rejected below.
                        if (!int.TryParse(s, out v[n])) v[n] = -1;
                    }
                    else
                    {
                        // IndexOf gives -1 for text that is not in the list.
                        v[n] = Array.IndexOf(MSSDUPort.ToStrings(n), s);
                    }
                    if (v[n] < 0 || (n == 7 && v[n] > 0x7FFF))
                    {
                        MessageBox.Show("Неверное значение: " + dgPort.Rows[p].HeaderCell.Value + ", " + dgPort.Columns[n].HeaderText);
                        // Returning here sends nothing, even when the earlier ports were valid.
                        return;
                    }
                }
                recs[p] = new MSSDUPort();
                recs[p].status = (byte)v[0];
                recs[p].type_interface = (byte)v[1];
                recs[p].protocol = (byte)v[2];
                recs[p].com_mode = (byte)v[3];
                recs[p].baudrate = (UInt64)v[4];
                recs[p].parity = (byte)v[5];
                recs[p].num_stop = (byte)v[6];
                // Bit 15 comes from the last value read and the lower 15 bits from the grid; for
                // example, a read value of 0x8010 and an entered 100 give 0x8064.
                recs[p].time_interval = (UInt16)((ports[p].time_interval & 0x8000) | v[7]);
            }

            // The length of the first record is used for all four. Port p starts at
            // d.Length-(4-p)*len, so with len 10, port 0 starts 40 bytes from the end.
            int len = recs[0].ToStream(0xFF, null, 0);
            byte[] d = Query(4 * len);
            for (int p = 0; p < 4; p++) recs[p].ToStream(0xFF, d, d.Length - (4 - p) * len);

            // ports takes the new records only when the write succeeds.
            if (WriteInConfMode(wr, "Запись конфигурации портов", TypePrmSSDU.tpssPortParam, d)) ports = recs;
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
            string[] headers = { "Статус", "Тип интерфейса", "Протокол", "Режим работы", "Скорость", "Четность", "Стоп-бит", "Интервал" };
            this.dgPort = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgPort)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPort
            // 
            this.dgPort.AllowUserToAddRows = false;
            this.dgPort.AllowUserToDeleteRows = false;
            this.dgPort.AllowUserToResizeRows = false;
            this.dgPort.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            // столбцы полей 0..6 - выпадающие списки MSSDUPort.ToStrings, поле 7 - число
            for (int n = 0; n < 8; n++)
            {
                DataGridViewColumn col;
                if (n < 7)
                {
                    DataGridViewComboBoxColumn cb = new DataGridViewComboBoxColumn();
                    cb.Items.AddRange(MSSDUPort.ToStrings(n));
                    col = cb;
                }
                else
                {
                    col = new DataGridViewTextBoxColumn();
                }
                col.HeaderText = headers[n];
                col.Name = "col" + n.ToString();
                this.dgPort.Columns.Add(col);
            }
            this.dgPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPort.Location = new System.Drawing.Point(0, 0);
            this.dgPort.Name = "dgPort";
            this.dgPort.RowHeadersWidth = 70;
            this.dgPort.Size = new System.Drawing.Size(784, 468);
            this.dgPort.TabIndex = 0;
            // 
            // FrameCfgPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgPort);
            this.Name = "FrameCfgPort";
            this.Size = new System.Drawing.Size(784, 468);
            ((System.ComponentModel.ISupportInitialize)(this.dgPort)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
