/*
 * Node configuration frame that acts on the node picked in the list given to Init, taking the node
 * number from the text before the first colon. Read asks for all thirteen fields and spreads the
 * semicolon-separated text of MNodeCfgGS over the rows. Write joins the rows the same way, lets
 * MNodeCfgGS.FromString check them, and then sends the node, the mask and the data. After a
 * successful write it calls NeedUpdateSSDUCfg.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Конфигурация узла: все поля MNodeCfgGS выбранного в списке счетчика, строка на поле
    /// </summary>
    public class FrameNodeCFG : BazeFrame
    {
        /// <summary>
        /// The owner assigns this delegate, and it must be set before Write, which invokes it after
        /// a successful write.
        /// </summary>
        public DNeedUpdateSSDUCfg NeedUpdateSSDUCfg;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgNode;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colValue;

        /// <summary>
        /// Список узлов FrameNode
        /// </summary>
        private ListBox nodeList;

        /// <summary>
        /// Все поля узла, от типа узла до пароля
        /// </summary>
        private const ushort ALL_FIELDS = 0x1FFF;

        /// <summary>
        /// Названия полей в порядке MNodeCfgGS.ToString()
        /// </summary>
        private static readonly string[] names = {
            "Тип узла",
            "Состояние узла",
            "Номер порта",
            "Индекс тарифного расписания",
            "Сетевой адрес",
            "Маска групп",
            "ID пользователя",
            "Тип устройства",
            "Заводской номер",
            "Дата выпуска",
            "Дата поверки",
            "Версия ПО",
            "Пароль"
        };

        public FrameNodeCFG()
        {
            InitializeComponent();
            isR = isW = true;
            isC = false;
            foreach (string name in names) dgNode.Rows.Add(name, "");
        }

        public void Init(ListBox nodeList)
        {
            // Must run before Read or Write, both of which take the selection from this list.
            this.nodeList = nodeList;
        }

        /// <summary>
        /// Номер узла, выбранного в списке ("узел:адрес:тип:з/н"), или -1 с сообщением
        /// </summary>
        private int ChosenNode()
        {
            if (nodeList.SelectedIndex < 0)
            {
                MessageBox.Show("Не выбран счетчик в списке узлов");
                return -1;
            }
            // An item "3:..." gives node 3; if the first part is not an integer, int.Parse throws.
            return int.Parse(nodeList.SelectedItem.ToString().Split(':')[0]);
        }

        public override void Read(SSDUDrv rd)
        {
            int n = ChosenNode();
            if (n < 0) return;
            rd.OpName = "Чтение конфигурации узла " + n.ToString();
            // The node number is sent as a single byte.
            QSet qsNode = new QSetT0((byte)n);
            // 0x1FFF sets bits 0..12, one bit for each entry of names.
            QSet qsMask = new QSetT6(ALL_FIELDS);
            byte[] d = new byte[qsNode.SendToStream(null, 0) + qsMask.SendToStream(null, 0)];
            qsMask.SendToStream(d, qsNode.SendToStream(d, 0));
            byte[] r = rd.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actRead, d);
            if (r == null) throw new Exception();

            string[] values = new MNodeCfgGS(ALL_FIELDS, r, 0).ToString().Split(';');
            // The values come in names order, and the reply is decoded from offset 0.
            for (int i = 0; i < names.Length; i++) dgNode.Rows[i].Cells[1].Value = values[i];
        }

        public override void Write(SSDUDrv wr)
        {
            int n = ChosenNode();
            if (n < 0) return;
            // Все значения проверяются до обмена: при ошибке ничего не отправляется
            string s = "";
            // Each value is followed by ';', in names order, which is the same layout that Read
            // splits.
            for (int i = 0; i < names.Length; i++) s += Convert.ToString(dgNode.Rows[i].Cells[1].Value) + ";";
            MNodeCfgGS node = MNodeCfgGS.FromString(s);
            // A null result means some field failed to parse, and nothing is sent.
            if (node == null)
            {
                MessageBox.Show("Неверное значение параметров узла " + n.ToString());
                return;
            }

            QSet qsNode = new QSetT0((byte)n);
            QSet qsMask = new QSetT6(ALL_FIELDS);
            // The buffer holds the node, the mask and the data in that order, and j tracks the
            // running offset.
            byte[] d = new byte[qsNode.SendToStream(null, 0) + qsMask.SendToStream(null, 0) + node.ToStream(ALL_FIELDS, null, 0)];
            int j = qsNode.SendToStream(d, 0);
            j += qsMask.SendToStream(d, j);
            node.ToStream(ALL_FIELDS, d, j);

            if (WriteInConfMode(wr, "Запись конфигурации узла " + n.ToString(), TypePrmSSDU.tpssConfigNode, d)) NeedUpdateSSDUCfg();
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
            this.dgNode = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgNode)).BeginInit();
            this.SuspendLayout();
            // 
            // dgNode
            // 
            this.dgNode.AllowUserToAddRows = false;
            this.dgNode.AllowUserToDeleteRows = false;
            this.dgNode.AllowUserToResizeRows = false;
            this.dgNode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue});
            this.dgNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgNode.Location = new System.Drawing.Point(0, 0);
            this.dgNode.Name = "dgNode";
            this.dgNode.RowHeadersVisible = false;
            this.dgNode.Size = new System.Drawing.Size(644, 471);
            this.dgNode.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.HeaderText = "Параметр";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 250;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Значение";
            this.colValue.Name = "colValue";
            this.colValue.Width = 200;
            // 
            // FrameNodeCFG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgNode);
            this.Name = "FrameNodeCFG";
            this.Size = new System.Drawing.Size(644, 471);
            ((System.ComponentModel.ISupportInitialize)(this.dgNode)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
