/*
 * Days-off calendar frame: a 12×31 grid mirrors the daysOff bitmasks, and each click toggles one
 * bit. Read, Write and Clear exchange the same twelve 32-bit masks with the device through
 * SSDUDrv. ShowDays must run after every change to daysOff, because the cell colours are the only
 * view of that state.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Календарь выходных дней: строка на месяц, столбец на день; щелчок по дню делает его
    /// выходным или снова рабочим
    /// </summary>
    public class FrameCalendar : BazeFrame
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgCalendar;

        /// <summary>
        /// Выходные дни по месяцам: бит d-1 - день d
        /// </summary>
        private uint[] daysOff = new uint[12];
        /// <summary>
        /// February has 29 days so that a leap-year day can be marked. Columns past a month's
        /// length are painted gray and ignore clicks.
        /// </summary>
        private static readonly int[] monthDays = { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        internal static readonly string[] monthNames = { "Январь", "Февраль", "Март", "Апрель", "Май", "Июнь",
            "Июль", "Август", "Сентябрь", "Октябрь", "Ноябрь", "Декабрь" };

        public FrameCalendar()
        {
            InitializeComponent();
            isR = isW = isC = true;
            for (int m = 0; m < 12; m++)
            {
                dgCalendar.Rows.Add();
                dgCalendar.Rows[m].HeaderCell.Value = monthNames[m];
            }
            ShowDays();
        }

        private void ShowDays()
        {
            for (int m = 0; m < 12; m++)
            {
                for (int d = 0; d < 31; d++)
                {
                    DataGridViewCell cell = dgCalendar.Rows[m].Cells[d];
                    if (d >= monthDays[m]) cell.Style.BackColor = System.Drawing.Color.Gray;
                    else if ((daysOff[m] & (1u << d)) != 0) cell.Style.BackColor = System.Drawing.Color.Red;
                    else cell.Style.BackColor = System.Drawing.Color.White;
                    // Matching the selection colour keeps the selected cell from hiding its
                    // day-off colour.
                    cell.Style.SelectionBackColor = cell.Style.BackColor;
                }
            }
            dgCalendar.Invalidate();
        }

        private void dgCalendar_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on headers arrive with index -1 and are ignored, as are the gray cells past
            // the month's end.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= monthDays[e.RowIndex]) return;
            // For example, a click on 5 March gives row 2 and column 4, and flips bit 4 (0x10) of
            // daysOff[2].
            daysOff[e.RowIndex] ^= 1u << e.ColumnIndex;
            ShowDays();
        }

        /// <summary>
        /// Коммерческий пароль, затем месяцы 1..12 и len байт данных
        /// </summary>
        private static byte[] Query(SSDUDrv wr, int len)
        {
            // The first 8 ASCII bytes of the commercial password head the buffer, so the password
            // must give at least 8 bytes or Array.Copy throws. The month set follows at offset 8,
            // and the caller fills the last len bytes.
            QSetT1 qs = new QSetT1(1, 12);
            byte[] d = new byte[8 + qs.SendToStream(null, 0) + len];
            Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
            qs.SendToStream(d, 8);
            return d;
        }

        public override void Read(SSDUDrv rd)
        {
            rd.OpName = "Чтение календаря";
            QSetT1 qs = new QSetT1(1, 12);
            byte[] q = new byte[qs.SendToStream(null, 0)];
            qs.SendToStream(q, 0);
            byte[] r = rd.GetSSDU(TypePrmSSDU.tpssWeekDay, TypeActSSDU.actRead, q);
            if (r == null) throw new Exception();
            uint[] read = new uint[12];
            // The reply holds one 4-byte mask per month at offset 4*m. A reply shorter than 48
            // bytes makes BitConverter throw, and because daysOff is only replaced afterwards, the
            // old state is kept.
            for (int m = 0; m < 12; m++) read[m] = BitConverter.ToUInt32(r, 4 * m);
            daysOff = read;
            ShowDays();
        }

        public override void Write(SSDUDrv wr)
        {
            wr.OpName = "Запись календаря";
            byte[] d = Query(wr, 48);
            // Month m goes at d.Length-48+4m, just after the password and the month set.
            for (int m = 0; m < 12; m++) BitConverter.GetBytes(daysOff[m]).CopyTo(d, d.Length - 48 + 4 * m);
            if (wr.GetSSDU(TypePrmSSDU.tpssWeekDay, TypeActSSDU.actWrite, d) == null) throw new Exception();
        }

        public override void Clear(SSDUDrv wr)
        {
            wr.OpName = "Стирание календаря";
            if (wr.GetSSDU(TypePrmSSDU.tpssWeekDay, TypeActSSDU.actClear, Query(wr, 0)) == null) throw new Exception();
            // The local masks are cleared only after the device has accepted the clear.
            daysOff = new uint[12];
            ShowDays();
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
            this.dgCalendar = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // dgCalendar
            // 
            this.dgCalendar.AllowUserToAddRows = false;
            this.dgCalendar.AllowUserToDeleteRows = false;
            this.dgCalendar.AllowUserToResizeColumns = false;
            this.dgCalendar.AllowUserToResizeRows = false;
            // столбцы дней 1..31
            for (int d = 1; d <= 31; d++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = d.ToString();
                col.Name = "colDay" + d.ToString();
                col.Width = 22;
                this.dgCalendar.Columns.Add(col);
            }
            this.dgCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCalendar.Location = new System.Drawing.Point(0, 0);
            this.dgCalendar.MultiSelect = false;
            this.dgCalendar.Name = "dgCalendar";
            this.dgCalendar.ReadOnly = true;
            this.dgCalendar.RowHeadersWidth = 90;
            this.dgCalendar.Size = new System.Drawing.Size(784, 468);
            this.dgCalendar.TabIndex = 0;
            this.dgCalendar.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCalendar_CellMouseDown);
            // 
            // FrameCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgCalendar);
            this.Name = "FrameCalendar";
            this.Size = new System.Drawing.Size(784, 468);
            ((System.ComponentModel.ISupportInitialize)(this.dgCalendar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
