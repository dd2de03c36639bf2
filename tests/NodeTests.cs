/*
 * Drives the meter-node tab of the inherited form against a stub controller. It calls button
 * handlers by name through Ui, then checks list boxes, grid cells, written files and the captured
 * message-box texts. Each test first selects the needed sub-tab with Tab and reads with the form's
 * read button, so the node list is filled before anything depends on it. Every write is followed
 * by a fresh read, because a write empties the node list and values are only checked as read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SSDUUtil.Tests
{
    /// <summary>
    /// Вкладка "Установка и чтение данных с точек учета" (FrameNode) против контроллера-заглушки.
    /// </summary>
    public partial class NodeTests : FormTests
    {
        /// <summary>
        /// Node list entries as read from the stub. Each holds node index, network address, node
        /// type and serial number separated by colons, the same fields the manual tab's list spells
        /// out with labels.
        /// </summary>
        private static readonly string[] stubMeters = { "001:011:CC101:1010000011", "002:012:CC301:3010000012", "003:013:CC101P:1040000013" };

        /// <summary>
        /// Looked up anew on every use, so the getters always see the form's current control tree.
        /// </summary>
        private Control Node => Ui.Find(form, "frameNode");

        private ListBox NodeList => (ListBox)Ui.Find(Node, "NodeList");

        /// <summary>Выбирает вкладку FrameNode и возвращает ее кадр.</summary>
        private Control Tab(int index, string frame)
        {
            ((TabControl)Ui.Find(form, "tabControl1")).SelectedIndex = 1;
            ((TabControl)Ui.Find(Node, "tabControl")).SelectedIndex = index;
            return Ui.Find(Node, frame);
        }

        private static string[] Items(ListBox lb)
        {
            // Uses each item's text, so lists can be compared with plain string arrays.
            return lb.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void NodeListReadTemplateWrittenAndControllerForgotten()
        {
            Tab(0, "frameNodeCFG");
            // A read with no meter selected fills the list and the header, then reports the
            // missing selection once instead of reading a meter.
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(stubMeters, Items(NodeList));
            Assert.Equal("ССДУ - 0201000001", Ui.Find(Node, "lblHeader").Text);
            Assert.Equal(new[] { "Не выбран счетчик в списке узлов" }, ui.Messages);

            // Only the unique temporary name is wanted; the file is deleted so that the export
            // button has to create it.
            file = Path.GetTempFileName();
            try
            {
                File.Delete(file);
                Ui.Call(Node, "btnCreateImpFile_Click");
                string[] lines = File.ReadAllLines(file, Encoding.Default);
                // The third line from the end is the row of the second stub meter, with its serial
                // and the address 12 from entry 002:012.
                Assert.Equal("|   2  | 3010000012|  12  |  12  | 000000002 |   -  |   1  |   +  |   1  |", lines[lines.Length - 3]);
                // The last line must equal the fifth line from the end.
                Assert.Equal(lines[lines.Length - 5], lines[lines.Length - 1]);
            }
            finally
            {
                File.Delete(file);
            }

            // Forgetting the controller empties the node list and drops the suffix from the
            // header.
            Ui.Call(Node, "btnLossSSDU_Click");
            Assert.Empty(NodeList.Items);
            Assert.Equal("ССДУ", Ui.Find(Node, "lblHeader").Text);
        }

        [Fact]
        public void MeterConfigChangedReadBackAndBadValueRefused()
        {
            DataGridView dg = (DataGridView)Ui.Find(Tab(0, "frameNodeCFG"), "dgNode");
            Ui.Call(form, "BtnRead_Click");
            // With meter index 1 selected, the second read fills grid column 1 with that meter's
            // settings instead of warning.
            NodeList.SelectedIndex = 1;
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(new[] { "3", "0", "2", "0", "12" }, Values(dg, 1).Take(5));
            // Row 8 holds the serial number. Row 4 holds the network address: 12 here, as in entry
            // 002:012, and 044 in the list after the write below.
            Assert.Equal("3010000012", Values(dg, 1)[8]);

            dg.Rows[3].Cells[1].Value = "2";
            dg.Rows[4].Cells[1].Value = "44";
            dg.Rows[10].Cells[1].Value = "01.02.2021 10:00:00";
            Ui.Call(form, "BtnWrite_Click");
            Assert.Empty(NodeList.Items); // список узлов перечитывается

            Ui.Call(form, "BtnRead_Click");
            Assert.Equal("002:044:CC301:3010000012", NodeList.Items[1]);
            // The list was repopulated, so the meter must be selected again before the grid is
            // written or reread.
            NodeList.SelectedIndex = 1;
            // A non-numeric address must be refused. The write reports node 2, and the next read
            // still shows 2 and 44 from the earlier write.
            dg.Rows[4].Cells[1].Value = "x";
            Ui.Call(form, "BtnWrite_Click");
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(new[] { "2", "44" }, Values(dg, 1).Skip(3).Take(2));
            Assert.Equal("01.02.2021 10:00:00", Values(dg, 1)[10]);
            // The two missing-selection messages come from the reads at the start and after the
            // first write, both made with no meter selected.
            Assert.Equal(new[] { "Не выбран счетчик в списке узлов", "Не выбран счетчик в списке узлов", "Неверное значение параметров узла 2" }, ui.Messages);
        }

        /// <summary>Добавляет счетчик кнопкой "Добавить" с адресом, введенным вручную.</summary>
        private static void Add(Control man, string serial, int netAdr, int type)
        {
            // The type is a combo index: 3 reads back as CC301 and 4 as CC101P.
            Ui.Find(man, "tbSerNum").Text = serial;
            ((NumericUpDown)Ui.Find(man, "udNetAdr")).Value = netAdr;
            ((ComboBox)Ui.Find(man, "cbNodeType")).SelectedIndex = type;
            Ui.Call(man, "btnAddNode_Click");
        }

        [Fact]
        public void MetersAddedWrittenThenOneDeletedAndLaterSlotsEmptied()
        {
            Control man = Tab(1, "frameManAddNode");
            ListBox lb = (ListBox)Ui.Find(man, "lbNodeList");
            Ui.Call(form, "BtnRead_Click");
            // After a read, the manual tab lists the same three stub meters.
            Assert.Equal(3, lb.Items.Count);
            Add(man, "3010000021", 21, 3);
            Add(man, "3010000022", 22, 3);
            Add(man, "1040000023", 23, 4);
            // One write stores all three added meters, which take node indexes 004 to 006.
            Ui.Call(form, "BtnWrite_Click");

            Tab(0, "frameNodeCFG");
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(stubMeters.Concat(new[] { "004:021:CC301:3010000021", "005:022:CC301:3010000022", "006:023:CC101P:1040000023" }), Items(NodeList));

            Tab(1, "frameManAddNode");
            // Index 3 is the first added meter, serial 3010000021.
            lb.SelectedIndex = 3;
            Ui.Call(man, "btnDelNode_Click");
            Ui.Call(form, "BtnWrite_Click");
            Ui.Call(form, "BtnRead_Click");
            // After the deletion the later meters move down one slot: 022 now has index 004, 023
            // has index 005, and the list holds five entries.
            Assert.Equal(5, lb.Items.Count);
            Assert.StartsWith("Индекс узла: 004; Сетевой адрес: 022; Тип узла: CC301; Заводской номер: 3010000022; Индекс COM-порта: 2;", lb.Items[3].ToString());
            Assert.Equal(stubMeters.Concat(new[] { "004:022:CC301:3010000022", "005:023:CC101P:1040000023" }), Items(NodeList));
            // Reads on the manual tab add no message; only the read on the configuration tab did.
            Assert.Equal(new[] { "Не выбран счетчик в списке узлов" }, ui.Messages); // чтение на вкладке FrameNodeCFG
        }

        [Fact]
        public void MeterListSavedToFileAndLoaded()
        {
            Control man = Tab(1, "frameManAddNode");
            ListBox lb = (ListBox)Ui.Find(man, "lbNodeList");
            Ui.Call(form, "BtnRead_Click");
            string[] read = Items(lb);
            file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmlst");
            try
            {
                Ui.Call(man, "btnSaveToFile_Click");
                // The save writes one line per meter, three for the stub list.
                Assert.Equal(3, File.ReadAllLines(file, Encoding.Default).Length);
                // Deleting all nodes clears the list box, so loading must reproduce exactly the
                // items read before.
                Ui.Call(man, "cmDelAllNode_Click");
                Assert.Empty(lb.Items);
                Ui.Call(man, "btnLoadFromFile_Click");
                Assert.Equal(read, Items(lb));
            }
            finally
            {
                File.Delete(file);
            }
            // No step in this test may raise a message box.
            Assert.Empty(ui.Messages);
        }
    }
}
