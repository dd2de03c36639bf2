/*
 * Main device configuration frame with eight named rows. Read asks for fields 0..7, decodes them
 * into MConfigSSDU and shows each one as text. Write parses the rows back into a record and sends
 * the field set plus the data in a configuration-mode write. Row index equals field number, so
 * names, the parse loop and the field assignments must keep the same order.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Основная конфигурация ССДУ-02: восемь полей MConfigSSDU, строка на поле
    /// </summary>
    public class FrameCfgSSDU : BazeFrame
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgCfg;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colValue;

        /// <summary>
        /// Названия полей в порядке номеров полей (битов маски)
        /// </summary>
        private static readonly string[] names = {
            "Количество тарифных зон",
            "Номера месяцев для переключения тарификации",
            "Тип синхронизации",
            "Адрес эталонного счетчика",
            "Количество дней для передачи архива по модему",
            "Тип модема",
            "Минимальный интервал",
            "Максимальный интервал"
        };

        public FrameCfgSSDU()
        {
            InitializeComponent();
            isR = isW = true;
            isC = false;
            // The values stay empty until Read fills them.
            foreach (string name in names) dgCfg.Rows.Add(name, "");
        }

        public override void Read(SSDUDrv rd)
        {
            rd.OpName = "Чтение конфигурации";
            QSetT1 qs = new QSetT1(0, 7);
            // SendToStream with a null buffer returns only the needed length, so the buffer is
            // measured first and filled afterwards.
            byte[] qsbin = new byte[qs.SendToStream(null, 0)];
            qs.SendToStream(qsbin, 0);
            byte[] cf = rd.GetSSDU(TypePrmSSDU.tpssConfigSSDU, TypeActSSDU.actRead, qsbin);
            if (cf == null) throw new Exception();

            // The reply is decoded from offset 0 with mask 0xFF, which covers all eight fields.
            MConfigSSDU cfg = new MConfigSSDU(0xFF, cf, 0);
            for (int n = 0; n < names.Length; n++) dgCfg.Rows[n].Cells[1].Value = cfg.ToString(n);
        }

        public override void Write(SSDUDrv wr)
        {
            // Все значения проверяются до обмена: при ошибке ничего не отправляется
            MConfigSSDU cfg = new MConfigSSDU();
            byte[] b = new byte[7];
            ushort max;
            for (int n = 0; n < 7; n++)
            {
                // Rows 0..6 must fit a byte, 0..255; an entry such as "300", or an empty cell,
                // fails and aborts the write.
                if (!byte.TryParse(Convert.ToString(dgCfg.Rows[n].Cells[1].Value), out b[n]))
                {
                    MessageBox.Show("Неверное значение параметра \"" + names[n] + "\"");
                    return;
                }
            }
            // Only the maximum interval is wider, 0..65535.
            if (!ushort.TryParse(Convert.ToString(dgCfg.Rows[7].Cells[1].Value), out max))
            {
                MessageBox.Show("Неверное значение параметра \"" + names[7] + "\"");
                return;
            }
            cfg.num_tarif = b[0];
            cfg.num_month = b[1];
            cfg.sync_time_type = b[2];
            cfg.ref_node = b[3];
            cfg.num_days = b[4];
            cfg.type_mod = b[5];
            cfg.NTP_min_asinc = b[6];
            cfg.NTP_max_asinc = max;

            QSetT1 qs = new QSetT1(0, 7);
            byte[] c = new byte[qs.SendToStream(null, 0) + cfg.ToStream(0xFF, null, 0)];
            // The data follows the field set, at the offset that SendToStream returns.
            cfg.ToStream(0xFF, c, qs.SendToStream(c, 0));

            // The result is not used, and the grid keeps the entered values either way.
            WriteInConfMode(wr, "Запись конфигурации", TypePrmSSDU.tpssConfigSSDU, c);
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
            this.dgCfg = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgCfg)).BeginInit();
            this.SuspendLayout();
            // 
            // dgCfg
            // 
            this.dgCfg.AllowUserToAddRows = false;
            this.dgCfg.AllowUserToDeleteRows = false;
            this.dgCfg.AllowUserToResizeRows = false;
            this.dgCfg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue});
            this.dgCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCfg.Location = new System.Drawing.Point(0, 0);
            this.dgCfg.Name = "dgCfg";
            this.dgCfg.RowHeadersVisible = false;
            this.dgCfg.Size = new System.Drawing.Size(784, 468);
            this.dgCfg.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.HeaderText = "Параметр";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 350;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Значение";
            this.colValue.Name = "colValue";
            this.colValue.Width = 150;
            // 
            // FrameCfgSSDU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgCfg);
            this.Name = "FrameCfgSSDU";
            this.Size = new System.Drawing.Size(784, 468);
            ((System.ComponentModel.ISupportInitialize)(this.dgCfg)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
