/*
 * Shows and edits the eight SSDU schedule entries, one grid row of ten values each: six time
 * fields, then four parameter bytes. Read and Write share the request header from Query. Read
 * decodes eight MTaskCfg records in turn. Write parses the grid back into records and sends them
 * through WriteInConfMode.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Расписание: восемь заданий MTaskCfg, строка на задание; поля времени 255 ("*") - любое
    /// значение
    /// </summary>
    public class FrameTask : BazeFrame
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgTask;

        public FrameTask()
        {
            InitializeComponent();
            isR = isW = true;
            isC = false;
            for (int t = 0; t < 8; t++)
            {
                dgTask.Rows.Add();
                dgTask.Rows[t].HeaderCell.Value = "Задание " + (t + 1).ToString();
                // Rows start with an all-zero schedule until a Read.
                ShowTask(t, new MTaskCfg { cron = new MDateTime(0, 0, 0, 0, 0, 0) });
            }
        }

        private void ShowTask(int t, MTaskCfg task)
        {
            byte[] v = { task.cron.sec, task.cron.min, task.cron.hour, task.cron.day, task.cron.month, task.cron.year,
                task.param[0], task.param[1], task.param[2], task.param[3] };
            // Only the six time columns turn 255 into "*"; parameters always show as plain
            // numbers.
            for (int n = 0; n < 10; n++) dgTask.Rows[t].Cells[n].Value = (n < 6 && v[n] == 255) ? "*" : v[n].ToString();
        }

        private static byte[] Query(int len)
        {
            QSetT1 qs = new QSetT1(0, 7);
            // A null buffer makes SendToStream return the header size, so len bytes of payload
            // space follow the header.
            byte[] d = new byte[qs.SendToStream(null, 0) + len];
            qs.SendToStream(d, 0);
            return d;
        }

        public override void Read(SSDUDrv rd)
        {
            rd.OpName = "Чтение расписания";
            byte[] r = rd.GetSSDU(TypePrmSSDU.tpssMailFlag, TypeActSSDU.actRead, Query(0));
            if (r == null) throw new Exception();
            int j = 0;
            for (int t = 0; t < 8; t++)
            {
                MTaskCfg task = new MTaskCfg();
                // j advances by the bytes each record consumes, so records are decoded back to
                // back.
                j += task.FromStream(r, j);
                ShowTask(t, task);
            }
        }

        public override void Write(SSDUDrv wr)
        {
            // 80 is eight rows times ten grid values.
            byte[] d = Query(80);
            int j = d.Length - 80;
            for (int t = 0; t < 8; t++)
            {
                byte[] v = new byte[10];
                for (int n = 0; n < 10; n++)
                {
                    string s = Convert.ToString(dgTask.Rows[t].Cells[n].Value).Trim();
                    // "*" is accepted only in time columns; anything else must parse as 0..255, so
                    // "256", or "*" in a parameter column, fails.
                    if (n < 6 && s == "*") v[n] = 255;
                    else if (!byte.TryParse(s, out v[n]))
                    {
                        MessageBox.Show("Неверное значение: " + dgTask.Rows[t].HeaderCell.Value + ", " + dgTask.Columns[n].HeaderText);
                        // Returns before sending anything, so one bad cell cancels the whole
                        // write.
                        return;
                    }
                }
                MTaskCfg task = new MTaskCfg();
                // Arguments go in reverse column order, year first and seconds last.
                task.cron = new MDateTime(v[5], v[4], v[3], v[2], v[1], v[0]);
                Array.Copy(v, 6, task.param, 0, 4);
                j += task.ToStream(d, j);
            }

            WriteInConfMode(wr, "Запись расписания", TypePrmSSDU.tpssMailFlag, d);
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
            string[] headers = { "Сек", "Мин", "Час", "День", "Месяц", "Год", "Параметр 1", "Параметр 2", "Параметр 3", "Параметр 4" };
            this.dgTask = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTask)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTask
            // 
            this.dgTask.AllowUserToAddRows = false;
            this.dgTask.AllowUserToDeleteRows = false;
            this.dgTask.AllowUserToResizeRows = false;
            this.dgTask.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            for (int n = 0; n < 10; n++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = headers[n];
                col.Name = "col" + n.ToString();
                this.dgTask.Columns.Add(col);
            }
            this.dgTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTask.Location = new System.Drawing.Point(0, 0);
            this.dgTask.Name = "dgTask";
            this.dgTask.RowHeadersWidth = 90;
            this.dgTask.Size = new System.Drawing.Size(784, 468);
            this.dgTask.TabIndex = 0;
            // 
            // FrameTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgTask);
            this.Name = "FrameTask";
            this.Size = new System.Drawing.Size(784, 468);
            ((System.ComponentModel.ISupportInitialize)(this.dgTask)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
