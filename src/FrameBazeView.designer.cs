namespace SSDUUtil
{
	partial class FrameBazeView
	{
		private System.ComponentModel.IContainer components;
		
		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node2");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node3");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] {
									treeNode1,
									treeNode2});
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Node4");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Node5");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Node1", new System.Windows.Forms.TreeNode[] {
									treeNode4,
									treeNode5});
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameBazeView));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tvBaze = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnReloadBaze = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnXLSView = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuGlobal = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuAddSSDU = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuDelAllSSDU = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSSDU = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuDelSSDU = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDelArhiv = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNode = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.delOneArhiv = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuArh = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuDelCurArh = new System.Windows.Forms.ToolStripMenuItem();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.mnuGlobal.SuspendLayout();
			this.mnuSSDU.SuspendLayout();
			this.mnuNode.SuspendLayout();
			this.mnuArh.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(659, 472);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.tvBaze);
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(35, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(587, 418);
			this.panel1.TabIndex = 0;
			// 
			// tvBaze
			// 
			this.tvBaze.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvBaze.ImageIndex = 0;
			this.tvBaze.ImageList = this.imageList1;
			this.tvBaze.Location = new System.Drawing.Point(0, 25);
			this.tvBaze.Name = "tvBaze";
			treeNode1.ImageIndex = 1;
			treeNode1.Name = "Node2";
			treeNode1.Text = "Node2";
			treeNode2.ImageIndex = 1;
			treeNode2.Name = "Node3";
			treeNode2.Text = "Node3";
			treeNode3.Name = "Node0";
			treeNode3.Text = "Node0";
			treeNode4.ImageIndex = 1;
			treeNode4.Name = "Node4";
			treeNode4.Text = "Node4";
			treeNode5.ImageIndex = 1;
			treeNode5.Name = "Node5";
			treeNode5.Text = "Node5";
			treeNode6.Name = "Node1";
			treeNode6.Text = "Node1";
			this.tvBaze.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
									treeNode3,
									treeNode6});
			this.tvBaze.SelectedImageIndex = 0;
			this.tvBaze.ShowLines = false;
			this.tvBaze.Size = new System.Drawing.Size(585, 391);
			this.tvBaze.TabIndex = 0;
			this.tvBaze.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvBaze_NodeMouseDoubleClick);
			this.tvBaze.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvBaze_MouseDown);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "homeTP.png");
			this.imageList1.Images.SetKeyName(1, "viewData.png");
			this.imageList1.Images.SetKeyName(2, "scroll_grip_vertical.png");
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripSeparator1,
									this.btnReloadBaze,
									this.toolStripSeparator2,
									this.btnXLSView,
									this.toolStripSeparator3});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(585, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnReloadBaze
			// 
			this.btnReloadBaze.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnReloadBaze.Image = global::SSDUUtil.Properties.Resources.reload;
			this.btnReloadBaze.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnReloadBaze.Name = "btnReloadBaze";
			this.btnReloadBaze.Size = new System.Drawing.Size(23, 22);
			this.btnReloadBaze.Text = "toolStripButton1";
			this.btnReloadBaze.ToolTipText = "Обновить базу";
			this.btnReloadBaze.Click += new System.EventHandler(this.btnReloadBaze_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnXLSView
			// 
			this.btnXLSView.Image = global::SSDUUtil.Properties.Resources.scroll_grip_vertical;
			this.btnXLSView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnXLSView.Name = "btnXLSView";
			this.btnXLSView.Size = new System.Drawing.Size(108, 22);
			this.btnXLSView.Text = "Показать отчет";
			this.btnXLSView.Click += new System.EventHandler(this.btnXLSView_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// mnuGlobal
			// 
			this.mnuGlobal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnuAddSSDU,
									this.toolStripSeparator5,
									this.mnuDelAllSSDU});
			this.mnuGlobal.Name = "mnuGlobal";
			this.mnuGlobal.Size = new System.Drawing.Size(182, 54);
			// 
			// mnuAddSSDU
			// 
			this.mnuAddSSDU.Image = global::SSDUUtil.Properties.Resources.get_more;
			this.mnuAddSSDU.Name = "mnuAddSSDU";
			this.mnuAddSSDU.Size = new System.Drawing.Size(181, 22);
			this.mnuAddSSDU.Text = "Добавить ССДУ";
			this.mnuAddSSDU.Click += new System.EventHandler(this.mnuAddSSDU_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(178, 6);
			// 
			// mnuDelAllSSDU
			// 
			this.mnuDelAllSSDU.Image = global::SSDUUtil.Properties.Resources.delNode;
			this.mnuDelAllSSDU.Name = "mnuDelAllSSDU";
			this.mnuDelAllSSDU.Size = new System.Drawing.Size(181, 22);
			this.mnuDelAllSSDU.Text = "Удалить все ССДУ";
			this.mnuDelAllSSDU.Click += new System.EventHandler(this.mnuDelAllSSDU_Click);
			// 
			// mnuSSDU
			// 
			this.mnuSSDU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnuDelSSDU,
									this.mnuDelArhiv});
			this.mnuSSDU.Name = "mnuSSDU";
			this.mnuSSDU.Size = new System.Drawing.Size(195, 48);
			// 
			// mnuDelSSDU
			// 
			this.mnuDelSSDU.Image = global::SSDUUtil.Properties.Resources.delNode;
			this.mnuDelSSDU.Name = "mnuDelSSDU";
			this.mnuDelSSDU.Size = new System.Drawing.Size(194, 22);
			this.mnuDelSSDU.Text = "Удалить ССДУ";
			this.mnuDelSSDU.Click += new System.EventHandler(this.mnuDelSSDU_Click);
			// 
			// mnuDelArhiv
			// 
			this.mnuDelArhiv.Image = global::SSDUUtil.Properties.Resources.delNode;
			this.mnuDelArhiv.Name = "mnuDelArhiv";
			this.mnuDelArhiv.Size = new System.Drawing.Size(194, 22);
			this.mnuDelArhiv.Text = "Удалить архив ССДУ";
			this.mnuDelArhiv.Click += new System.EventHandler(this.mnuDelArhiv_Click);
			// 
			// mnuNode
			// 
			this.mnuNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.delOneArhiv});
			this.mnuNode.Name = "mnuNode";
			this.mnuNode.Size = new System.Drawing.Size(189, 26);
			// 
			// delOneArhiv
			// 
			this.delOneArhiv.Image = global::SSDUUtil.Properties.Resources.delNode;
			this.delOneArhiv.Name = "delOneArhiv";
			this.delOneArhiv.Size = new System.Drawing.Size(188, 22);
			this.delOneArhiv.Text = "Удалить этот архив";
			this.delOneArhiv.Click += new System.EventHandler(this.delOneArhiv_Click);
			// 
			// mnuArh
			// 
			this.mnuArh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnuDelCurArh});
			this.mnuArh.Name = "mnuSSDU";
			this.mnuArh.Size = new System.Drawing.Size(195, 26);
			// 
			// mnuDelCurArh
			// 
			this.mnuDelCurArh.Image = global::SSDUUtil.Properties.Resources.delNode;
			this.mnuDelCurArh.Name = "mnuDelCurArh";
			this.mnuDelCurArh.Size = new System.Drawing.Size(194, 22);
			this.mnuDelCurArh.Text = "Удалить архив ССДУ";
			this.mnuDelCurArh.Click += new System.EventHandler(this.mnuDelArhiv_Click);
			// 
			// FrameBazeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "FrameBazeView";
			this.Size = new System.Drawing.Size(659, 472);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.mnuGlobal.ResumeLayout(false);
			this.mnuSSDU.ResumeLayout(false);
			this.mnuNode.ResumeLayout(false);
			this.mnuArh.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.ToolStripMenuItem mnuDelCurArh;
		private System.Windows.Forms.ContextMenuStrip mnuArh;
		private System.Windows.Forms.ToolStripMenuItem delOneArhiv;
		private System.Windows.Forms.ContextMenuStrip mnuNode;
		private System.Windows.Forms.ToolStripMenuItem mnuDelArhiv;
		private System.Windows.Forms.ToolStripMenuItem mnuDelSSDU;
		private System.Windows.Forms.ToolStripMenuItem mnuDelAllSSDU;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ContextMenuStrip mnuSSDU;
		private System.Windows.Forms.ToolStripMenuItem mnuAddSSDU;
		private System.Windows.Forms.ContextMenuStrip mnuGlobal;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btnXLSView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnReloadBaze;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TreeView tvBaze;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		#endregion
	}
}
