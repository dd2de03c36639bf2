using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SSDUUtil.Tests
{
    /// <summary>
    /// Показания счетчиков, база собранных данных (QBazeManager, FrameBazeView), лицевые счета и
    /// совмещенные максимумы.
    /// </summary>
    public partial class NodeTests
    {
        private static readonly string baze = Path.Combine(Application.StartupPath, "BAZE");

        private FrameBazeView BazeView => (FrameBazeView)Ui.Find(form, "frameBazeView");

        private TreeView Tree => (TreeView)Ui.Find(BazeView, "tvBaze");

        public NodeTests()
        {
            if (Directory.Exists(baze)) Directory.Delete(baze, true);
            BazeView.UpdateBazeView();
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>Счетчик узла n стенда (E+ = 0.5*n кВт*ч в час с даты выпуска).</summary>
        private static double EPlus(int n, DateTime start, DateTime at)
        {
            return 0.5 * n * (at - start).TotalHours;
        }

        [Fact]
        public void CurrentReadingOfChosenMetersReportedToBaze()
        {
            Tab(1, "frameManAddNode");
            Ui.Call(form, "BtnRead_Click"); // список узлов
            DataGridView dg = (DataGridView)Ui.Find(Tab(2, "frameNodeCurRead"), "dgData");
            NodeList.SetSelected(0, true);
            NodeList.SetSelected(2, true);
            Ui.Call(form, "BtnRead_Click");
            DateTime now = DateTime.Now;

            Assert.Equal(new[] { "001", "003" }, Values(dg, 0));
            Assert.Equal(new[] { "1010000011", "1040000013" }, Values(dg, 1));
            Assert.Equal(EPlus(1, new DateTime(2025, 1, 1), now), double.Parse(Values(dg, 2)[0]), 0.01);
            Assert.Equal(EPlus(3, new DateTime(2026, 1, 1), now), double.Parse(Values(dg, 2)[1]), 0.01);
            Assert.Equal(double.Parse(Values(dg, 2)[0]) / 10, double.Parse(Values(dg, 3)[0]), 0.01);

            TreeNode ssdu = Tree.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("ССДУ: 0201000001", ssdu.Text);
            TreeNode report = ssdu.Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Empty(ssdu.Nodes[1].Nodes);
            string[] lines = File.ReadAllLines((string)report.Tag, Encoding.Default);
            Assert.Equal("ССДУ 0201000001;" + report.Text.Substring(13), lines[0]);
            Assert.Equal("Узел;Заводской номер;E+;E-;R+;R-;", lines[1]);
            Assert.Equal(string.Join(";", Enumerable.Range(0, 6).Select(c => Values(dg, c)[1])), lines[3]);
            Assert.Empty(ui.Messages);
        }

        [Fact]
        public void DayAndMonthReadingsOfAllMetersWithEmptyBlocks()
        {
            Control day = Tab(3, "frameNodeDayRead");
            DataGridView dg = (DataGridView)Ui.Find(day, "dgData");
            ((DateTimePicker)Ui.Find(day, "dtpDate")).Value = new DateTime(2025, 3, 1, 15, 20, 0);
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(new[] { "001", "002", "003" }, Values(dg, 0));
            Assert.Equal(EPlus(1, new DateTime(2025, 1, 1), new DateTime(2025, 3, 1)).ToString("0.000"), Values(dg, 2)[0]);
            Assert.Equal(new[] { "нет данных", "нет данных" }, Values(dg, 2).Skip(1)); // до начала данных счетчиков 2 и 3
            Assert.Equal("", Values(dg, 5)[1]);

            Control month = Tab(4, "frameNodeMonthRead");
            dg = (DataGridView)Ui.Find(month, "dgData");
            ((DateTimePicker)Ui.Find(month, "dtpDate")).Value = new DateTime(2026, 2, 17);
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(EPlus(2, new DateTime(2025, 6, 1), new DateTime(2026, 2, 1)).ToString("0.000"), Values(dg, 2)[1]);
            Assert.Equal(EPlus(3, new DateTime(2026, 1, 1), new DateTime(2026, 2, 1)).ToString("0.000"), Values(dg, 2)[2]);

            TreeNode ssdu = Tree.Nodes[0];
            Assert.Equal(new[] { "Current", "Day", "Month" }, Texts(ssdu.Nodes));
            Assert.Equal(new[] { "Data report: 2025.03.01 00:00:00" }, Texts(ssdu.Nodes[1].Nodes));
            Assert.Equal(new[] { "Data report: 2026.02.01 00:00:00" }, Texts(ssdu.Nodes[2].Nodes));
            Assert.EndsWith("20260201_000000.csv", (string)ssdu.Nodes[2].Nodes[0].Tag);
            Assert.Equal("002;3010000012;нет данных;;;", File.ReadAllLines((string)ssdu.Nodes[1].Nodes[0].Tag, Encoding.Default)[3]);

            // блок другой длины пропускается целиком, показания -1
            MEpSrez srez = new MEpSrez();
            Assert.Equal(9, srez.FromStream(new byte[] { 8, 1, 2, 3, 4, 5, 6, 7, 8 }, 0));
            Assert.Equal(new float[] { -1, -1, -1, -1 }, srez.srezE);
        }

        [Fact]
        public void BazeNamesReadBackControllerAddedAndDeleted()
        {
            QBazeManager bz = new QBazeManager();
            string src = Path.GetTempFileName();
            bz.AddFileToSSDU("0201000007", "Day", src, new DateTime(2026, 3, 2, 0, 0, 0));
            bz.AddFileToSSDU("0201000007", "Day", src, new DateTime(2026, 3, 1, 23, 59, 58));
            bz.AddFileToSSDU("0201000007", "Month", src, new DateTime(2026, 3, 1));
            File.Delete(src);

            dialog = f =>
            {
                if (!(f is DlgPutSN)) return;
                f.Tag = f;
                ((DlgPutSN)f).textBox1.Text = "0201000003";
                ((Button)Ui.Find(f, "btnOK")).PerformClick();
            };
            Ui.Call(BazeView, "mnuAddSSDU_Click");
            Assert.Equal(new[] { "ССДУ: 0201000003", "ССДУ: 0201000007" }, Texts(Tree.Nodes));
            TreeNode ssdu = Tree.Nodes[1];
            // новые отчеты сверху
            Assert.Equal(new[] { "Data report: 2026.03.02 00:00:00", "Data report: 2026.03.01 23:59:58" }, Texts(ssdu.Nodes[1].Nodes));

            Tree.SelectedNode = ssdu.Nodes[1].Nodes[0];
            Ui.Call(BazeView, "delOneArhiv_Click");
            Tree.SelectedNode = ssdu.Nodes[2];
            Ui.Call(BazeView, "mnuDelArhiv_Click");
            BazeView.UpdateBazeView();
            ssdu = Tree.Nodes[1];
            Assert.Equal(new[] { "Data report: 2026.03.01 23:59:58" }, Texts(ssdu.Nodes[1].Nodes));
            Assert.Empty(ssdu.Nodes[2].Nodes);

            Tree.SelectedNode = Tree.Nodes[0];
            Ui.Call(BazeView, "mnuDelSSDU_Click");
            BazeView.UpdateBazeView();
            Assert.Equal(new[] { "ССДУ: 0201000007" }, Texts(Tree.Nodes));
            Assert.Equal(new[] { "0201000007" }, Directory.GetDirectories(baze).Select(Path.GetFileName));
        }

        [Fact]
        public void UserAccountsKeptPerMeterAndShownAgain()
        {
            Tab(1, "frameManAddNode");
            Ui.Call(form, "BtnRead_Click");
            string[] shown = null;
            dialog = f =>
            {
                if (!(f is DlgSetUserID)) return;
                f.Tag = f;
                DataGridView dg = (DataGridView)Ui.Find(f, "dgUserID");
                shown = Values(dg, 1);
                dg.Rows[0].Cells[1].Value = "000000101";
                dg.Rows[2].Cells[1].Value = "000000103";
                ((Button)Ui.Find(f, "btnOK")).PerformClick();
            };
            Ui.Call(Node, "btnUserID_Click");
            Assert.Equal(new[] { "", "", "" }, shown);

            Ui.Call(Node, "btnUserID_Click");
            Assert.Equal(new[] { "000000101", "", "000000103" }, shown);
            Assert.Contains("1040000013=000000103", File.ReadAllLines(Path.Combine(baze, "0201000001", "UserID.ini")));
        }

        [Fact]
        public void HalfHourMaximaReadInBothModesAndExported()
        {
            Control sov = Tab(5, "frameSovMax");
            ListView lv = (ListView)Ui.Find(sov, "listViewSrezE");
            DateTime yesterday = DateTime.Today.AddDays(-1);
            DateTimePicker from = (DateTimePicker)Ui.Find(sov, "dateTimePicker_SrezFrom");
            from.Value = yesterday;
            DateTimePicker to = (DateTimePicker)Ui.Find(sov, "dateTimePicker_SrezTo");
            to.Value = yesterday.AddHours(13);
            string[][] Rows() => lv.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();

            // совмещенные максимумы (по умолчанию): 08:00-11:00 и 18:00-21:00, мощность (удвоенная энергия получаса)
            Ui.Call(form, "BtnRead_Click");
            string[][] group = Rows().Where(r => r.Length == 7 && r[2] == "9000000001[2]").ToArray();
            Assert.Equal(12, group.Length);
            Assert.Equal(new[] { "2.000000", "0.200000", "0.800000", "0.080000" }, group[0].Skip(3)); // 08:00: 2 * 0.25 * (1 + 2) * (1 + 16/48)
            Assert.Equal("2.781250", group[11][3]); // 20:30
            Assert.Equal(6, Rows().Count(r => r.Length > 2 && r[2] == "[Веч.Макс.]"));

            // диапазон 12:00..13:00, энергия, со счетчиками групп
            ((ComboBox)Ui.Find(sov, "comboBoxReadMode")).SelectedIndex = 0;
            from.Value = yesterday.AddHours(12);
            ((ComboBox)Ui.Find(sov, "comboBoxViewType")).SelectedIndex = 1;
            ((CheckBox)Ui.Find(sov, "checkBoxViewAll")).Checked = true;
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(new[] { "12:00", "12:30", "13:00" }, Rows().Where(r => r.Length == 3).Select(r => r[1]));
            string[][] rows = Rows();
            Assert.Equal(new[] { "9000000001[2]", "1.125000" }, rows[1].Skip(2).Take(2));
            Assert.Equal(new[] { "1010000011", "0.375000" }, rows[2].Skip(2).Take(2));
            Assert.Equal(new[] { "9000000002[1]", "1.125000" }, rows[4].Skip(2).Take(2));

            file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                Ui.Call(sov, "StripMenuItemSave_Click");
                string[] lines = File.ReadAllLines(file, Encoding.Default);
                Assert.Equal(rows.Length + 1, lines.Length);
                Assert.EndsWith(";E+;E-;R+;R-;", lines[0]);
                Assert.Equal(string.Join(";", rows[2]), lines[3]);
            }
            finally
            {
                File.Delete(file);
            }

            // начало не на получасе (12:20 читается с 12:00), затем конец раньше начала
            from.Value = yesterday.AddHours(12).AddMinutes(20);
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(new[] { "12:00", "12:30", "13:00" }, Rows().Where(r => r.Length == 3).Select(r => r[1]));
            to.Value = yesterday.AddHours(10);
            Ui.Call(form, "BtnRead_Click");
            Assert.Empty(lv.Items);

            // утреннее окно короче получаса (08:00-08:20) дает один срез 08:00
            ((ComboBox)Ui.Find(sov, "comboBoxReadMode")).SelectedIndex = 1;
            ((CheckBox)Ui.Find(sov, "checkBoxSovMax_High")).Checked = false;
            DateTimePicker lowEnd = (DateTimePicker)Ui.Find(sov, "dateTimePicker_LowEnd");
            lowEnd.Value = lowEnd.Value.Date.AddHours(8).AddMinutes(20);
            from.Value = yesterday;
            Ui.Call(form, "BtnRead_Click");
            Assert.Equal(new[] { "08:00" }, Rows().Where(r => r.Length == 3).Select(r => r[1]));
            Assert.Empty(ui.Messages);
        }
    }
}
