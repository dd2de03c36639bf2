/*
 * Edits the node configuration list of an SSDU device. Read fetches node records in blocks of 50
 * indexes and stops at the first record of type 0. The user then adds, changes or deletes records
 * through the form controls, or saves and loads them as a text file. Write sends the list back
 * inside configuration mode, erases every index after the last node by writing type 0, and then
 * returns the device to normal mode. ssduNodeList holds the records, and each lbNodeList row shows
 * the element with the same index.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SSDUUtil
{
    public partial class FrameManAddNode : BazeFrame
    {
        /// <summary>
        /// Element i holds node index i+1. SelectedIndex of lbNodeList is used directly as an index
        /// into this array, so the two must stay in the same order.
        /// </summary>
        private MNodeCfgGS[] ssduNodeList;
        /// <summary>
        /// Invoked after Write leaves configuration mode, on failure as well as on success.
        /// Invoking it while unassigned throws NullReferenceException.
        /// </summary>
        public DNeedUpdateSSDUCfg NeedUpdateSSDUCfg;

        public FrameManAddNode()
        {
            this.InitializeComponent();
            ssduNodeList = new MNodeCfgGS[0];
            // Index 0 is manual address entry, so udNetAdr stays enabled.
            cbNaFill.SelectedIndex = 0;
            cbNodeType.SelectedIndex = 2;
            // Stored ports are combo index + 2, so index 0 becomes port value 2.
            cbNumPort.SelectedIndex = 0;
            isR = isW = true; isC = false;
        }

        public override void Read(SSDUDrv rd)
        {
            rd.OpName = "Читаем список узлов";
            lbNodeList.Items.Clear();
            ssduNodeList = new MNodeCfgGS[0];
            QSet qsNode;
            QSet qsMask;
            Byte[] bytes;
            int pos;
            MNodeCfgGS mnd;

            // The same field mask is used by Read and Write, so records are parsed and built with
            // the same layout.
            ushort msk = (ushort)(MNodeCfgGS.NODE_STATUS + MNodeCfgGS.NODE_TYPE + MNodeCfgGS.NET_ADR + MNodeCfgGS.SERIAL_NUM + MNodeCfgGS.N_PORT + MNodeCfgGS.GROUP_MASK + MNodeCfgGS.TARIFF_IDX);

            // Blocks start at 1, 51, 101, 151, 201 and 251.
            for (int ii = 1; ii < 255; ii += 50)
            {
                // Asks for node indexes ii..ii+49 (1-50, 51-100, ... 201-250); the last block,
                // 251-255, is capped at 255.
                qsNode = new QSetT1((byte)ii, (byte)(((ii + 50) > 255) ? 255 : (ii + 50 - 1)));
                qsMask = new QSetT6(msk);
                // SendToStream with a null buffer only reports its size. The buffer is sized for
                // both parts, then filled with the node range first and the mask after it, at the
                // offset the first write returned.
                bytes = new Byte[qsNode.SendToStream(null, 0) + qsMask.SendToStream(null, 0)];
                qsMask.SendToStream(bytes, qsNode.SendToStream(bytes, 0));
                // The reply replaces the request and is parsed as consecutive records from offset
                // 0.
                bytes = rd.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actRead, bytes);
                pos = 0;
                // One record object is refilled for each entry, so the list stores copies of it.
                mnd = new MNodeCfgGS();
                for (int jj = 0; jj < 50; jj ++)
                {
                    pos += mnd.FromStream(msk, bytes, pos);
                    // Type 0 ends the list: this stops the block, and the check after the loop
                    // stops all further blocks.
                    if (mnd.node_type == 0) break;

                    String S = "Индекс узла: " + (ii + jj).ToString().PadLeft(3, '0') + "; ";
                    S += "Сетевой адрес: " + mnd.ToString(4).PadLeft(3, '0') + "; ";
                    S += "Тип узла: " + mnd.ToString(0).Trim() + "; ";
                    S += "Заводской номер: " + mnd.ToString(8).Trim() + "; ";
                    S += "Индекс COM-порта: " + mnd.ToString(2) + "; ";
                    S += "Индекс тарифного расписания: " +  mnd.ToString(3) + "";

                    lbNodeList.Items.Add(S);

                    // Nodes arrive in order, so growing the array to ii+jj puts node ii+jj at
                    // element ii+jj-1.
                    Array.Resize(ref ssduNodeList, ii + jj);
                    ssduNodeList[ii+jj -1] = new MNodeCfgGS(mnd);
                }
                if (mnd.node_type == 0) break;
            } 
        }

        public override void Write(SSDUDrv wr)
        {
            wr.OpName = "Переходим в режим конфигурации";
            // If configuration mode is refused, nothing is written and NeedUpdateSSDUCfg is not
            // called.
            if (wr.SetConfMode())
            {
                QSet qsNode;
                QSet qsMask;
                Byte[] bytes;
                int pos;
                int n_ii;
                int k_ii;

                MNodeCfgGS mnd;
                // Empty record used only to blank the indexes after the last node.
                MNodeCfgGS emp = new MNodeCfgGS();
                emp.node_type = 0;

                ushort msk = (ushort)(MNodeCfgGS.NODE_STATUS + MNodeCfgGS.NODE_TYPE + MNodeCfgGS.NET_ADR + MNodeCfgGS.SERIAL_NUM + MNodeCfgGS.N_PORT + MNodeCfgGS.GROUP_MASK + MNodeCfgGS.TARIFF_IDX);
                for (int ii = 1; ii < 255; ii += 50)
                {
                    // An empty list skips straight to erasing indexes 1 to 255.
                    if (ssduNodeList.Length == 0) break;
                    n_ii = ii;
                    // k_ii is the last 1-based node index in this block. With 120 nodes the blocks
                    // are 1..50, 51..100 and 101..120, as Read asks for them.
                    k_ii = (ii + 50 - 1) > ssduNodeList.Length ? ssduNodeList.Length : ii + 50 - 1;
                    wr.OpName = "Пишем узлы c " + n_ii.ToString() + " по " + k_ii.ToString();

                    qsNode = new QSetT1((byte)n_ii, (byte)k_ii);
                    qsMask = new QSetT6(msk);
                    mnd = new MNodeCfgGS();

                    // Size is the header plus one record per index. ToStream with a null buffer
                    // returns the size of one record.
                    bytes = new Byte[qsNode.SendToStream(null, 0) + qsMask.SendToStream(null, 0) + qsNode.GetCount() * mnd.ToStream(msk, null, 0)];

                    pos = qsNode.SendToStream(bytes, 0);
                    pos += qsMask.SendToStream(bytes, pos);

                    for (int jj = n_ii; jj <= k_ii; jj++)
                    {
                        mnd = ssduNodeList[jj - 1];
                        pos += mnd.ToStream(msk, bytes, pos);
                    }

                    // On failure the device is put back in normal mode and the owner is notified
                    // before a bare Exception reaches the caller.
                    if (wr.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actWrite, bytes) == null) // запись не была успешной
                    {
                        wr.SetNormalMode();
                        NeedUpdateSSDUCfg();
                        throw new Exception();
                    }
                    // Stops after the block that holds the last node.
                    if (k_ii == ssduNodeList.Length) break;
                }
                //удаляем остальную часть после последнего узла
                if (ssduNodeList.Length < 255) 
                { 
                    // Erasing starts just past the list, in blocks of 50 capped at 255. With 120
                    // nodes the blocks are 121..170, 171..220 and 221..255. Only the node type
                    // field is sent.
                    for (int ii = ssduNodeList.Length + 1; ii <= 255; ii += 50)
                    {
                        n_ii = (byte)ii;
                        k_ii = (byte)((ii + 50 - 1) < 255 ? ii + 50 - 1 : 255);
                        qsNode = new QSetT1((byte)n_ii, (byte)k_ii);
                        QSet qsMaskEmp = new QSetT6(MNodeCfgGS.NODE_TYPE);

                        wr.OpName = "Стираем узлы с " + n_ii.ToString() + " по " + k_ii.ToString();

                        bytes = new Byte[qsNode.SendToStream(null, 0) + qsMaskEmp.SendToStream(null, 0) + qsNode.GetCount() * emp.ToStream(MNodeCfgGS.NODE_TYPE, null, 0)];
                        pos = qsNode.SendToStream(bytes, 0);
                        pos += qsMaskEmp.SendToStream(bytes, pos);

                        for (int jj = 0; jj < qsNode.GetCount(); jj ++)
                        {
                            pos += emp.ToStream(MNodeCfgGS.NODE_TYPE, bytes, pos);
                        }

                        if (wr.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actWrite, bytes) == null) // запись не была успешной
                        {
                            wr.SetNormalMode();
                            NeedUpdateSSDUCfg();
                            throw new Exception();
                        }
                    }
                }

                wr.OpName = "Переходим в рабочий режим";
                wr.SetNormalMode();
                NeedUpdateSSDUCfg();
            }
        }

        #region Buttons
        private void btnAddNode_Click(object sender, EventArgs e)
        {
            try
            {
                int l = ssduNodeList.Length + 1;
                MNodeCfgGS mnd = new MNodeCfgGS();
                // The serial number is padded to 10 characters, the box's MaxLength, and encoded
                // with the system default code page.
                mnd.serial_num = Encoding.Default.GetBytes(tbSerNum.Text.PadRight(10, ' '));
                mnd.net_adr = (byte)udNetAdr.Value;
                mnd.node_type = (byte)cbNodeType.SelectedIndex;
                // lbNodeList_SelectedIndexChanged subtracts the same 2.
                mnd.n_port = (byte)(cbNumPort.SelectedIndex + 2);
                mnd.tariff_idx = (byte)udTarIdx.Value;
                mnd.node_status = 0;

                #region Работа со списком
                // l is both the new array length and the 1-based index shown for the new node.
                String S = "Индекс узла: " + l.ToString().PadLeft(3, '0') + "; ";
                S += "Сетевой адрес: " + mnd.ToString(4).PadLeft(3, '0') + "; ";
                S += "Тип узла: " + mnd.ToString(0).Trim() + "; ";
                S += "Заводской номер: " + mnd.ToString(8).Trim() + "; ";
                S += "Индекс COM-порта: " + mnd.ToString(2) + "; ";
                S += "Индекс тарифного расписания: " + mnd.ToString(3) + "";
                lbNodeList.Items.Add(S);
                Array.Resize(ref ssduNodeList, l);
                ssduNodeList[l - 1] = new MNodeCfgGS(mnd);
                #endregion
                // Recomputes the automatic address so the next node gets a fresh value, for
                // example row count + 1 in sequential mode.
                tbSerNum_TextChanged(null, null);
            }
            catch
            { 
            }
        }

        private void btnCangeNode_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection l is -1. The array access then throws, the catch takes it, and
                // nothing changes.
                int l = lbNodeList.SelectedIndex;
                // The record is taken from the list, not copied, so the assignments below edit the
                // list entry in place.
                MNodeCfgGS mnd = ssduNodeList[l];
                mnd.serial_num = Encoding.Default.GetBytes(tbSerNum.Text.PadRight(10, ' '));
                mnd.net_adr = (byte)udNetAdr.Value;
                mnd.node_type = (byte)cbNodeType.SelectedIndex;
                mnd.n_port = (byte)(cbNumPort.SelectedIndex + 2);
                mnd.tariff_idx = (byte)udTarIdx.Value;

                #region Работа со списком
                UpdateLbNodeList();
                // Rebuilding the rows clears the selection, so it is restored here. Restoring it
                // raises SelectedIndexChanged, which reloads the controls from the edited record.
                lbNodeList.SelectedIndex = l;
                #endregion
            }
            catch
            { 
            }
        }

        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog diag = new SaveFileDialog();
            diag.AddExtension = true;
            diag.DefaultExt = "wmlst";
            diag.Filter = "Файлы wmlst (*.wmlst)|*.wmlst";
            diag.InitialDirectory = Application.StartupPath;
            if (diag.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            String S = diag.FileName;
            StreamWriter mr = new StreamWriter(S, false, Encoding.Default);
            for (int ii = 0; ii < ssduNodeList.Length; ii++)
            {
                // One line per node. btnLoadFromFile_Click reads these lines back with
                // MNodeCfgGS.FromString.
                mr.WriteLine(ssduNodeList[ii].ToString());
            }
            mr.Close();
        }

        private void btnLoadFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog diag = new OpenFileDialog();
            diag.AddExtension = true;
            diag.DefaultExt = "wmlst";
            diag.Filter = "Файлы wmlst (*.wmlst)|*.wmlst";
            diag.InitialDirectory = Application.StartupPath;
            if (diag.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            String S = diag.FileName;
            StreamReader mr = new StreamReader(S, Encoding.Default);
            // The old list and its rows are cleared before any line is read.
            ssduNodeList = new MNodeCfgGS[0];

            UpdateLbNodeList();
            while (!mr.EndOfStream)
            {
                S = mr.ReadLine();
                MNodeCfgGS mnd = MNodeCfgGS.FromString(S);
                // Lines that FromString cannot turn into a record are skipped.
                if (mnd != null)
                {
                    // Status is reset to 0, as for a node added by hand.
                    mnd.node_status = 0;
                    Array.Resize(ref ssduNodeList, ssduNodeList.Length + 1);
                    ssduNodeList[ssduNodeList.Length - 1] = mnd;
                }
            }
            UpdateLbNodeList();

            mr.Close();
        }

        private void btnDelNode_Click(object sender, EventArgs e)
        {
            int ind = lbNodeList.SelectedIndex;
            // Returns when nothing is selected.
            if (ind < 0 || ind >= ssduNodeList.Length) return;
            MNodeCfgGS[] ssduNodeListT = new MNodeCfgGS[ssduNodeList.Length - 1];
            int indT = 0;
            for (int ii = 0; ii < ssduNodeList.Length; ii++)
            {
                if (ii == ind) continue;
                ssduNodeListT[indT++] = ssduNodeList[ii];
            }
            ssduNodeList = ssduNodeListT;
            UpdateLbNodeList();
        }

        private void cmDelAllNode_Click(object sender, EventArgs e)
        {
            ssduNodeList = new MNodeCfgGS[0];
            UpdateLbNodeList();
        }
        #endregion

        #region Controls
        private void cbNaFill_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbSerNum_TextChanged(null, null);
            // Index 1 derives the address from the serial number and index 2 from the row count,
            // so the box is locked in both modes.
            if (cbNaFill.SelectedIndex == 1 || cbNaFill.SelectedIndex == 2)
            {
                udNetAdr.Enabled = false;
            }
            else
            {
                udNetAdr.Enabled = true;
            }
        }

        private void tbSerNum_TextChanged(object sender, EventArgs e)
        {
            if (cbNaFill.SelectedIndex == 1)
            {
                // Digits from position 6 onward become the address. "12345605" gives "05", so 5.
                // "1234567842" gives 7842, which is clamped to 100. Text that does not parse, or
                // gives 0, also yields 100.
                if (tbSerNum.Text.Length >= 8)
                {
                    String S = (tbSerNum.Text.Substring(6));
                    int a = 0;
                    try { a = int.Parse(S); }
                    catch { }
                    if (a == 0) a = 100;
                    if (a > 100) a = 100;
                    udNetAdr.Value = a;
                }
            }
            else if (cbNaFill.SelectedIndex == 2)
            {
                // With 3 rows the next address is 4.
                udNetAdr.Value = lbNodeList.Items.Count + 1;
            }
        }

        private void lbNodeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ind = lbNodeList.SelectedIndex;
            if (ind >= 0 && ind < ssduNodeList.Length)
            {
                if (ssduNodeList[ind] == null) return;
                tbSerNum.Text = Encoding.Default.GetString(ssduNodeList[ind].serial_num);
                udNetAdr.Value = ssduNodeList[ind].net_adr;
                cbNodeType.SelectedIndex = ssduNodeList[ind].node_type;
                // Turns the stored port value back into a combo index.
                cbNumPort.SelectedIndex = ssduNodeList[ind].n_port - 2;
                udTarIdx.Value = ssduNodeList[ind].tariff_idx;
            }
        }

        private void UpdateLbNodeList()
        {
            if (ssduNodeList == null) return;
            lbNodeList.Items.Clear();
            for (int ii = 0; ii < ssduNodeList.Length; ii++)
            {
                MNodeCfgGS mnd = ssduNodeList[ii];
                String S;
                // Rows are numbered from 1 and padded to three digits, so element 6 shows "007".
                S = "Индекс узла: " + (1 + ii).ToString().PadLeft(3, '0') + "; ";
                S += "Сетевой адрес: " + mnd.ToString(4).PadLeft(3, '0') + "; ";
                S += "Тип узла: " + mnd.ToString(0).Trim() + "; ";
                S += "Заводской номер: " + mnd.ToString(8).Trim() + "; ";
                S += "Индекс COM-порта: " + mnd.ToString(2) + "; ";
                S += "Индекс тарифного расписания: " + mnd.ToString(3) + "";
                lbNodeList.Items.Add(S);
            }
        }

        private void tbSerNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter (character 13) in the serial number box adds the node, as the Add
            // button does.
            if (e.KeyChar == 13)
            {
                btnAddNode_Click(null, null);
            }

        }

        #endregion
    }
}
