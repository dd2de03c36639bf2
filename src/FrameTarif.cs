/*
 * Edits a year of daily tariff schedules, twelve months by two day types, in a grid showing one
 * day type at a time. The combo box selects which day type the grid shows and edits. Key presses
 * write into the array and then redraw from it, so the array is the only state.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Тарифный блок: строка на месяц, столбец на получас выбранного типа дня; в ячейке - тарифная
    /// зона получаса. Цифра 1..8 задает зону выделенных получасов, Delete снимает ее
    /// </summary>
    public class FrameTarif : BazeFrame
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbDayType;
        private DataGridView dgTarif;

        /// <summary>
        /// Тарифы по месяцам 0..11 и типам дня: 0 - рабочие, 1 - выходные
        /// </summary>
        private MDailyTarifs[,] tarifs = new MDailyTarifs[12, 2];

        public FrameTarif()
        {
            InitializeComponent();
            for (int m = 0; m < 12; m++)
            {
                for (int d = 0; d < 2; d++) tarifs[m, d] = new MDailyTarifs();
                dgTarif.Rows.Add();
                dgTarif.Rows[m].HeaderCell.Value = FrameCalendar.monthNames[m];
            }
            // Setting the index raises SelectedIndexChanged, which draws the grid, so rows and
            // tariffs must already exist.
            cbDayType.SelectedIndex = 0;
        }

        public MDailyTarifs GetTarif(int month, int dayType)
        {
            // month is 0..11 and dayType 0 or 1; other values throw.
            return tarifs[month, dayType];
        }

        /// <summary>
        /// Перерисовывает таблицу по тарифам выбранного типа дня
        /// </summary>
        public void UpdateCurrentCellView()
        {
            for (int m = 0; m < 12; m++)
            {
                for (int h = 0; h < 48; h++)
                {
                    string zone = "";
                    // Scanning down from zone 8 leaves the lowest set zone, e.g. zones 2 and 5
                    // both set display "2"; no zone shows blank.
                    for (int t = 7; t >= 0; t--)
                        if (tarifs[m, cbDayType.SelectedIndex].GetTarif(h, t)) zone = (t + 1).ToString();
                    dgTarif.Rows[m].Cells[h].Value = zone;
                }
            }
            dgTarif.Invalidate();
        }

        private void cbDayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentCellView();
        }

        private void dgTarif_KeyDown(object sender, KeyEventArgs e)
        {
            // зона 0 - получас без тарифа
            int zone;
            // Digit and keypad codes are consecutive, so D3 minus D0 gives zone 3; other keys are
            // left to the grid.
            if (e.KeyCode == Keys.Delete) zone = 0;
            else if (e.KeyCode >= Keys.D1 && e.KeyCode <= Keys.D8) zone = e.KeyCode - Keys.D0;
            else if (e.KeyCode >= Keys.NumPad1 && e.KeyCode <= Keys.NumPad8) zone = e.KeyCode - Keys.NumPad0;
            else return;
            // в получасе действует одна зона
            foreach (DataGridViewCell cell in dgTarif.SelectedCells)
                for (int t = 0; t < 8; t++) tarifs[cell.RowIndex, cbDayType.SelectedIndex].SetTarif(cell.ColumnIndex, t, t == zone - 1);
            UpdateCurrentCellView();
            // Marks the key consumed so the grid does not also act on it.
            e.Handled = true;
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
            this.cbDayType = new System.Windows.Forms.ComboBox();
            this.dgTarif = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTarif)).BeginInit();
            this.SuspendLayout();
            // 
            // cbDayType
            // 
            this.cbDayType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDayType.Items.AddRange(new object[] {
            "Рабочие дни",
            "Выходные дни"});
            this.cbDayType.Location = new System.Drawing.Point(0, 0);
            this.cbDayType.Name = "cbDayType";
            this.cbDayType.Size = new System.Drawing.Size(587, 21);
            this.cbDayType.TabIndex = 0;
            this.cbDayType.SelectedIndexChanged += new System.EventHandler(this.cbDayType_SelectedIndexChanged);
            // 
            // dgTarif
            // 
            this.dgTarif.AllowUserToAddRows = false;
            this.dgTarif.AllowUserToDeleteRows = false;
            this.dgTarif.AllowUserToResizeRows = false;
            // столбцы получасов 00:00..23:30
            for (int h = 0; h < 48; h++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = (h / 2).ToString("00") + (h % 2 == 0 ? ":00" : ":30");
                col.Name = "colHalfHour" + h.ToString();
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                col.Width = 40;
                this.dgTarif.Columns.Add(col);
            }
            this.dgTarif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTarif.Location = new System.Drawing.Point(0, 21);
            this.dgTarif.Name = "dgTarif";
            this.dgTarif.ReadOnly = true;
            this.dgTarif.RowHeadersWidth = 90;
            this.dgTarif.Size = new System.Drawing.Size(587, 375);
            this.dgTarif.TabIndex = 1;
            this.dgTarif.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTarif_KeyDown);
            // 
            // FrameTarif
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgTarif);
            this.Controls.Add(this.cbDayType);
            this.Name = "FrameTarif";
            this.Size = new System.Drawing.Size(587, 396);
            ((System.ComponentModel.ISupportInitialize)(this.dgTarif)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
