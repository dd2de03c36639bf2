namespace SSDUUtil
{
	partial class FrameSovMax
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox listBoxDbg;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DateTimePicker dateTimePicker_SrezFrom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dateTimePicker_SrezTo;
		private System.Windows.Forms.ListView listViewSrezE;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxViewType;
		private System.Windows.Forms.CheckBox checkBoxViewAll;
		private System.Windows.Forms.Button buttonReloadTo;
		private System.Windows.Forms.ComboBox comboBoxReadMode;
		private System.Windows.Forms.CheckBox checkBoxSovMax_Low;
		private System.Windows.Forms.DateTimePicker dateTimePicker_LowStart;
		private System.Windows.Forms.DateTimePicker dateTimePicker_LowEnd;
		private System.Windows.Forms.DateTimePicker dateTimePicker_HighEnd;
		private System.Windows.Forms.CheckBox checkBoxSovMax_High;
		private System.Windows.Forms.DateTimePicker dateTimePicker_HighStart;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ContextMenuStrip contextMenuSave;
		private System.Windows.Forms.ToolStripMenuItem StripMenuItemSave;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBoxDbg = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dateTimePicker_HighEnd = new System.Windows.Forms.DateTimePicker();
			this.checkBoxSovMax_High = new System.Windows.Forms.CheckBox();
			this.dateTimePicker_HighStart = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_LowEnd = new System.Windows.Forms.DateTimePicker();
			this.checkBoxSovMax_Low = new System.Windows.Forms.CheckBox();
			this.dateTimePicker_LowStart = new System.Windows.Forms.DateTimePicker();
			this.comboBoxReadMode = new System.Windows.Forms.ComboBox();
			this.buttonReloadTo = new System.Windows.Forms.Button();
			this.checkBoxViewAll = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxViewType = new System.Windows.Forms.ComboBox();
			this.dateTimePicker_SrezTo = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_SrezFrom = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.listViewSrezE = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuSave = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.StripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1.SuspendLayout();
			this.contextMenuSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBoxDbg
			// 
			this.listBoxDbg.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listBoxDbg.FormattingEnabled = true;
			this.listBoxDbg.Location = new System.Drawing.Point(0, 422);
			this.listBoxDbg.Name = "listBoxDbg";
			this.listBoxDbg.Size = new System.Drawing.Size(817, 82);
			this.listBoxDbg.TabIndex = 0;
			this.listBoxDbg.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.dateTimePicker_HighEnd);
			this.panel1.Controls.Add(this.checkBoxSovMax_High);
			this.panel1.Controls.Add(this.dateTimePicker_HighStart);
			this.panel1.Controls.Add(this.dateTimePicker_LowEnd);
			this.panel1.Controls.Add(this.checkBoxSovMax_Low);
			this.panel1.Controls.Add(this.dateTimePicker_LowStart);
			this.panel1.Controls.Add(this.comboBoxReadMode);
			this.panel1.Controls.Add(this.buttonReloadTo);
			this.panel1.Controls.Add(this.checkBoxViewAll);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.comboBoxViewType);
			this.panel1.Controls.Add(this.dateTimePicker_SrezTo);
			this.panel1.Controls.Add(this.dateTimePicker_SrezFrom);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(817, 86);
			this.panel1.TabIndex = 1;
			// 
			// dateTimePicker_HighEnd
			// 
			this.dateTimePicker_HighEnd.CustomFormat = "HH:mm";
			this.dateTimePicker_HighEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_HighEnd.Location = new System.Drawing.Point(429, 57);
			this.dateTimePicker_HighEnd.Name = "dateTimePicker_HighEnd";
			this.dateTimePicker_HighEnd.ShowUpDown = true;
			this.dateTimePicker_HighEnd.Size = new System.Drawing.Size(53, 20);
			this.dateTimePicker_HighEnd.TabIndex = 15;
			this.dateTimePicker_HighEnd.Value = new System.DateTime(2025, 3, 21, 21, 0, 0, 0);
			// 
			// checkBoxSovMax_High
			// 
			this.checkBoxSovMax_High.AutoSize = true;
			this.checkBoxSovMax_High.Checked = true;
			this.checkBoxSovMax_High.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSovMax_High.Location = new System.Drawing.Point(287, 59);
			this.checkBoxSovMax_High.Name = "checkBoxSovMax_High";
			this.checkBoxSovMax_High.Size = new System.Drawing.Size(77, 17);
			this.checkBoxSovMax_High.TabIndex = 14;
			this.checkBoxSovMax_High.Text = "Вечерний:";
			this.checkBoxSovMax_High.UseVisualStyleBackColor = true;
			// 
			// dateTimePicker_HighStart
			// 
			this.dateTimePicker_HighStart.CustomFormat = "HH:mm";
			this.dateTimePicker_HighStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_HighStart.Location = new System.Drawing.Point(370, 57);
			this.dateTimePicker_HighStart.Name = "dateTimePicker_HighStart";
			this.dateTimePicker_HighStart.ShowUpDown = true;
			this.dateTimePicker_HighStart.Size = new System.Drawing.Size(53, 20);
			this.dateTimePicker_HighStart.TabIndex = 13;
			this.dateTimePicker_HighStart.Value = new System.DateTime(2025, 3, 21, 18, 0, 0, 0);
			// 
			// dateTimePicker_LowEnd
			// 
			this.dateTimePicker_LowEnd.CustomFormat = "HH:mm";
			this.dateTimePicker_LowEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_LowEnd.Location = new System.Drawing.Point(429, 31);
			this.dateTimePicker_LowEnd.Name = "dateTimePicker_LowEnd";
			this.dateTimePicker_LowEnd.ShowUpDown = true;
			this.dateTimePicker_LowEnd.Size = new System.Drawing.Size(53, 20);
			this.dateTimePicker_LowEnd.TabIndex = 12;
			this.dateTimePicker_LowEnd.Value = new System.DateTime(2025, 3, 21, 11, 0, 0, 0);
			// 
			// checkBoxSovMax_Low
			// 
			this.checkBoxSovMax_Low.AutoSize = true;
			this.checkBoxSovMax_Low.Checked = true;
			this.checkBoxSovMax_Low.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSovMax_Low.Location = new System.Drawing.Point(287, 32);
			this.checkBoxSovMax_Low.Name = "checkBoxSovMax_Low";
			this.checkBoxSovMax_Low.Size = new System.Drawing.Size(78, 17);
			this.checkBoxSovMax_Low.TabIndex = 11;
			this.checkBoxSovMax_Low.Text = "Утренний:";
			this.checkBoxSovMax_Low.UseVisualStyleBackColor = true;
			// 
			// dateTimePicker_LowStart
			// 
			this.dateTimePicker_LowStart.CustomFormat = "HH:mm";
			this.dateTimePicker_LowStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_LowStart.Location = new System.Drawing.Point(370, 30);
			this.dateTimePicker_LowStart.Name = "dateTimePicker_LowStart";
			this.dateTimePicker_LowStart.ShowUpDown = true;
			this.dateTimePicker_LowStart.Size = new System.Drawing.Size(53, 20);
			this.dateTimePicker_LowStart.TabIndex = 10;
			this.dateTimePicker_LowStart.Value = new System.DateTime(2025, 3, 21, 8, 0, 0, 0);
			// 
			// comboBoxReadMode
			// 
			this.comboBoxReadMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReadMode.FormattingEnabled = true;
			this.comboBoxReadMode.Items.AddRange(new object[] {
				"Читать диапазон",
				"Читать совмещенные максимумы из диапазона"});
			this.comboBoxReadMode.Location = new System.Drawing.Point(7, 30);
			this.comboBoxReadMode.Name = "comboBoxReadMode";
			this.comboBoxReadMode.Size = new System.Drawing.Size(274, 21);
			this.comboBoxReadMode.TabIndex = 8;
			this.comboBoxReadMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxReadMode_SelectedIndexChanged);
			// 
			// buttonReloadTo
			// 
			this.buttonReloadTo.Location = new System.Drawing.Point(364, 4);
			this.buttonReloadTo.Name = "buttonReloadTo";
			this.buttonReloadTo.Size = new System.Drawing.Size(27, 20);
			this.buttonReloadTo.TabIndex = 7;
			this.buttonReloadTo.Text = "...";
			this.buttonReloadTo.UseVisualStyleBackColor = true;
			this.buttonReloadTo.Click += new System.EventHandler(this.buttonReloadTo_Click);
			// 
			// checkBoxViewAll
			// 
			this.checkBoxViewAll.AutoSize = true;
			this.checkBoxViewAll.Location = new System.Drawing.Point(397, 5);
			this.checkBoxViewAll.Name = "checkBoxViewAll";
			this.checkBoxViewAll.Size = new System.Drawing.Size(162, 17);
			this.checkBoxViewAll.TabIndex = 6;
			this.checkBoxViewAll.Text = "Показать счетчики группы";
			this.checkBoxViewAll.UseVisualStyleBackColor = true;
			this.checkBoxViewAll.CheckedChanged += new System.EventHandler(this.checkBoxViewAll_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(126, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Интерпретировать как:";
			// 
			// comboBoxViewType
			// 
			this.comboBoxViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxViewType.FormattingEnabled = true;
			this.comboBoxViewType.Items.AddRange(new object[] {
				"Мощность [kW] / [kVar]",
				"Энергию [kW*h] / [kVar*h]"});
			this.comboBoxViewType.Location = new System.Drawing.Point(135, 57);
			this.comboBoxViewType.Name = "comboBoxViewType";
			this.comboBoxViewType.Size = new System.Drawing.Size(146, 21);
			this.comboBoxViewType.TabIndex = 4;
			this.comboBoxViewType.SelectedIndexChanged += new System.EventHandler(this.comboBoxViewType_SelectedIndexChanged);
			// 
			// dateTimePicker_SrezTo
			// 
			this.dateTimePicker_SrezTo.CustomFormat = "yyyy.MM.dd HH:mm";
			this.dateTimePicker_SrezTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_SrezTo.Location = new System.Drawing.Point(232, 3);
			this.dateTimePicker_SrezTo.Name = "dateTimePicker_SrezTo";
			this.dateTimePicker_SrezTo.Size = new System.Drawing.Size(126, 20);
			this.dateTimePicker_SrezTo.TabIndex = 3;
			// 
			// dateTimePicker_SrezFrom
			// 
			this.dateTimePicker_SrezFrom.CustomFormat = "yyyy.MM.dd HH:mm";
			this.dateTimePicker_SrezFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_SrezFrom.Location = new System.Drawing.Point(65, 4);
			this.dateTimePicker_SrezFrom.Name = "dateTimePicker_SrezFrom";
			this.dateTimePicker_SrezFrom.Size = new System.Drawing.Size(131, 20);
			this.dateTimePicker_SrezFrom.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(202, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "По:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Читать с:";
			// 
			// listViewSrezE
			// 
			this.listViewSrezE.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader7});
			this.listViewSrezE.ContextMenuStrip = this.contextMenuSave;
			this.listViewSrezE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewSrezE.Location = new System.Drawing.Point(0, 86);
			this.listViewSrezE.Name = "listViewSrezE";
			this.listViewSrezE.Size = new System.Drawing.Size(817, 336);
			this.listViewSrezE.TabIndex = 2;
			this.listViewSrezE.UseCompatibleStateImageBehavior = false;
			this.listViewSrezE.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Date";
			this.columnHeader1.Width = 80;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Time";
			this.columnHeader2.Width = 80;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Serial";
			this.columnHeader3.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "E+";
			this.columnHeader4.Width = 100;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "E-";
			this.columnHeader5.Width = 100;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "R+";
			this.columnHeader6.Width = 100;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "R-";
			this.columnHeader7.Width = 100;
			// 
			// contextMenuSave
			// 
			this.contextMenuSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.StripMenuItemSave});
			this.contextMenuSave.Name = "contextMenuSave";
			this.contextMenuSave.Size = new System.Drawing.Size(153, 48);
			// 
			// StripMenuItemSave
			// 
			this.StripMenuItemSave.Name = "StripMenuItemSave";
			this.StripMenuItemSave.Size = new System.Drawing.Size(152, 22);
			this.StripMenuItemSave.Text = "Сохранить";
			this.StripMenuItemSave.Click += new System.EventHandler(this.StripMenuItemSave_Click);
			// 
			// FrameSovMax
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listViewSrezE);
			this.Controls.Add(this.listBoxDbg);
			this.Controls.Add(this.panel1);
			this.Name = "FrameSovMax";
			this.Size = new System.Drawing.Size(817, 504);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.contextMenuSave.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
