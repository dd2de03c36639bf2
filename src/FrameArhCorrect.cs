/*
 * Shows a device archive of 101 events as a grid with one row per event and 13 flag columns. Read
 * builds a request from QSetT0 and QSetT4, sends it through rd.GetSSDU as an archive read, then
 * parses MEvent records one after another from the reply. Each event's time goes into its row
 * header, and each bit of its Reason goes into one cell. SetCell stores a flag in the cell's Tag
 * and colours the cell; GetCell reads that Tag back. The constructor must create the rows before
 * Read indexes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SSDUUtil
{
	public class FrameArhCorrect : BazeFrame
    {
		System.ComponentModel.IContainer components = null;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column6;
		private DataGridViewTextBoxColumn Column7;
		private DataGridViewTextBoxColumn Column8;
		private DataGridViewTextBoxColumn Column9;
		private DataGridViewTextBoxColumn Column10;
		private DataGridViewTextBoxColumn Column11;
		private DataGridViewTextBoxColumn Column12;
		private DataGridViewTextBoxColumn Column13;
		private DataGridView lvArh;
		public DSelectedIndexChange SelectedIndexChange;

		public FrameArhCorrect()
		{
			InitializeComponent();
			isR = true; isW = isC = false;
			// Read writes rows 0 to 100 by index, so exactly 101 rows must exist before it runs.
			lvArh.Rows.Add(101);
		}
		//==============================================================
		private void SetCell(Int32 col, Int32 row, bool value)
		{
			// GetCell unboxes this Tag, so it may only be called on cells that SetCell has already
			// written.
			lvArh.Rows[row].Cells[col].Tag = value;
			if (value)
			{
				lvArh.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Red;
				lvArh.Rows[row].Cells[col].Style.SelectionBackColor = System.Drawing.Color.Purple;
			}
			else
			{
				lvArh.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.White;
				lvArh.Rows[row].Cells[col].Style.SelectionBackColor = System.Drawing.Color.Silver;
			}
		}
		//--------------------------------------------------------------
		private bool GetCell(Int32 col, Int32 row)
		{
			return (bool)lvArh.Rows[row].Cells[col].Tag;
		}
		//==============================================================
		public override void Read(SSDUDrv rd)
		{
			byte[] buf;
			QSetT0 qs = new QSetT0(1);
			QSetT4 qs1 = new QSetT4(0, 101);
            // Calling SendToStream with a null buffer is used here only to get lengths, and their
            // sum sizes the request.
            buf = new byte[qs.SendToStream(null, 0) + qs1.SendToStream(null, 0)];
			// The first call's return value becomes the write offset of the second, so qs1 follows
			// qs with no gap.
			qs1.SendToStream(buf, qs.SendToStream(buf, 0));
            buf = rd.GetSSDU(TypePrmSSDU.tpssArhiv, TypeActSSDU.actRead, buf);
			int rc = 0;
			try
			{
				for (int n = 0; n < 101; n++)
				{
					MEvent ev = new MEvent();
					// FromStream returns the bytes it consumed, so rc advances to the start of the
					// next record.
					rc += ev.FromStream(buf, rc);
					// Column i tests bit i. For example, Reason 5 (binary 101) flags columns 0 and
					// 2.
					UInt16[] b = { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096 };
					lvArh.Rows[n].HeaderCell.Value = ev.Time.ToString();
					for (int i = 0; i < b.Length; i++)
					{
						SetCell(i, n, (ev.Reason & b[i]) == b[i]);
					}
				}
			}
			catch
			{
				throw new Exception();
			}
			// The row headers are resized after all time strings are set, so the widest header
			// fits.
			lvArh.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
			lvArh.Invalidate();
		}
		//==============================================================
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//--------------------------------------------------------------
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			tableLayoutPanel1 = new TableLayoutPanel();
			panel1 = new Panel();
			lvArh = new DataGridView();
			Column1 = new DataGridViewTextBoxColumn();
			Column2 = new DataGridViewTextBoxColumn();
			Column3 = new DataGridViewTextBoxColumn();
			Column4 = new DataGridViewTextBoxColumn();
			Column5 = new DataGridViewTextBoxColumn();
			Column6 = new DataGridViewTextBoxColumn();
			Column7 = new DataGridViewTextBoxColumn();
			Column8 = new DataGridViewTextBoxColumn();
			Column9 = new DataGridViewTextBoxColumn();
			Column10 = new DataGridViewTextBoxColumn();
			Column11 = new DataGridViewTextBoxColumn();
			Column12 = new DataGridViewTextBoxColumn();
			Column13 = new DataGridViewTextBoxColumn();
			tableLayoutPanel1.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(lvArh)).BeginInit();
			SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
			tableLayoutPanel1.Controls.Add(panel1, 1, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 90F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
			tableLayoutPanel1.Size = new System.Drawing.Size(965, 531);
			tableLayoutPanel1.TabIndex = 1;
			// 
			// panel1
			// 
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(lvArh);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(51, 29);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(862, 471);
			panel1.TabIndex = 0;
			// 
			// lvArh
			// 
			lvArh.AllowUserToAddRows = false;
			lvArh.AllowUserToDeleteRows = false;
			lvArh.AllowUserToResizeColumns = false;
			lvArh.AllowUserToResizeRows = false;
			lvArh.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			lvArh.ColumnHeadersHeight = 46;
			lvArh.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			lvArh.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5, Column6, Column7, Column8, Column9, Column10, Column11, Column12, Column13 });
			lvArh.Dock = DockStyle.Fill;
			lvArh.EditMode = DataGridViewEditMode.EditProgrammatically;
			lvArh.EnableHeadersVisualStyles = false;
			lvArh.Location = new System.Drawing.Point(0, 0);
			lvArh.MultiSelect = false;
			lvArh.Name = "lvArh";
			lvArh.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            lvArh.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			lvArh.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			lvArh.RowTemplate.ReadOnly = true;
			lvArh.RowTemplate.Resizable = DataGridViewTriState.False;
			lvArh.SelectionMode = DataGridViewSelectionMode.CellSelect;
			lvArh.ShowCellErrors = false;
			lvArh.ShowEditingIcon = false;
			lvArh.ShowRowErrors = false;
			lvArh.Size = new System.Drawing.Size(860, 469);
			lvArh.TabIndex = 2;
			// 
			// Column1
			// 
			Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			Column1.DefaultCellStyle = dataGridViewCellStyle2;
			Column1.HeaderText = "Питание вкл";
			Column1.Name = "Column1";
			Column1.ReadOnly = true;
			Column1.Resizable = DataGridViewTriState.False;
			Column1.ToolTipText = "Питание вкл";
			Column1.Width = 87;
			// 
			// Column2
			// 
			Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			Column2.HeaderText = "Питание выкл";
			Column2.Name = "Column2";
			Column2.ReadOnly = true;
			Column2.Resizable = DataGridViewTriState.False;
			Column2.ToolTipText = "Питание выкл";
			Column2.Width = 95;
			// 
			// Column3
			// 
			Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			Column3.HeaderText = "Время";
			Column3.Name = "Column3";
			Column3.ReadOnly = true;
			Column3.Resizable = DataGridViewTriState.False;
			Column3.ToolTipText = "Проведена установка времени с паролем ";
			Column3.Width = 64;
			// 
			// Column4
			// 
			Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			Column4.HeaderText = "ССДУ";
			Column4.Name = "Column4";
			Column4.ReadOnly = true;
			Column4.Resizable = DataGridViewTriState.False;
			Column4.ToolTipText = "Изменена основная конфигурация";
			Column4.Width = 62;
			// 
			// Column5
			// 
			Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			Column5.HeaderText = "Порты";
			Column5.Name = "Column5";
			Column5.ReadOnly = true;
			Column5.ToolTipText = "Изменена конфигурация портов";
			Column5.Width = 64;
			// 
			// Column6
			// 
			Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			Column6.HeaderText = "Узлы";
			Column6.Name = "Column6";
			Column6.ReadOnly = true;
			Column6.ToolTipText = "Изменена конфигурация узлов";
			Column6.Width = 59;
			// 
			// Column7
			// 
			Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			Column7.HeaderText = "Тарифы";
			Column7.Name = "Column7";
			Column7.ReadOnly = true;
			Column7.ToolTipText = "Изменено тарифное расписание";
			Column7.Width = 72;
			// 
			// Column8
			// 
			Column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			Column8.HeaderText = "Календарь";
			Column8.Name = "Column8";
			Column8.ReadOnly = true;
			Column8.ToolTipText = "Изменен календарь выходных дней";
			Column8.Width = 86;
			// 
			// Column9
			// 
			Column9.HeaderText = "Сезоны";
			Column9.Name = "Column9";
			Column9.ReadOnly = true;
			Column9.ToolTipText = "Изменена дата и время начала сезона";
			// 
			// Column10
			// 
			Column10.HeaderText = "Пароль";
			Column10.Name = "Column10";
			Column10.ReadOnly = true;
			Column10.ToolTipText = "Изменен пароль";
			// 
			// Column11
			// 
			Column11.HeaderText = "Хакер";
			Column11.Name = "Column11";
			Column11.ReadOnly = true;
			Column11.ToolTipText = "Зафиксирована попытка сканирования пароля";
			// 
			// Column12
			// 
			Column12.HeaderText = "GSM модуль";
			Column12.Name = "Column12";
			Column12.ReadOnly = true;
			// 
			// Column13
			// 
			Column13.HeaderText = "Расписание";
			Column13.Name = "Column13";
			Column13.ReadOnly = true;
			// 
			// FrameArhCorrect
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			Name = "FrameArhCorrect";
			Size = new System.Drawing.Size(965, 531);
			tableLayoutPanel1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(lvArh)).EndInit();
			ResumeLayout(false);
		}
	}
}
