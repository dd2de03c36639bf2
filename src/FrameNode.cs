/*
 * Hosts the node tabs for one device. On Read it fetches the device's configuration record; if the
 * serial number from that record is not in lblHeader, it rebuilds NodeList by querying nodes in
 * batches of up to 65, then hands the call to the frame behind the selected tab. NodeList is
 * shared with four child frames through Init. The read frames call back through GetSnSSDU and
 * SaveFileToBaze, so the SSDU_SN set by Read is what they see and what their files are stored
 * under. The header text serves as the reload key, and btnLossSSDU_Click resets it. The toolbar
 * buttons split the colon-separated list entries to open the user ID dialog or to write an import
 * text file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Обработка информации об узлах ССДУ
    /// </summary>
    public partial class FrameNode : SSDUUtil.BazeFrame
    {

        /// <summary>
        /// Invoked at the end of tabControl3_SelectedIndexChanged, after isR, isW, isC and the
        /// button names have been refreshed. The owner must assign it before the first tab switch,
        /// because it is invoked without a null check.
        /// </summary>
        public DSelectedIndexChange SelectedIndexChange;
        /// <summary>
        /// Invoked by SaveToBaze after each stored file, so it must be assigned before any read
        /// frame saves a file.
        /// </summary>
        public DUpdateBaze UpdateBaze;

        /// <summary>
        /// Indexed by tabControl.SelectedIndex, so its order must match the order in which
        /// InitializeComponent adds the tab pages: frameNodeCFG, frameManAddNode, frameNodeCurRead,
        /// frameNodeDayRead, frameNodeMonthRead, frameSovMax. If either order changes without the
        /// other, Read, Write, Clear and the capability flags reach the wrong frame.
        /// </summary>
        private BazeFrame[] tabFrame;
        
        /// <summary>
        /// Серийный номер ССДУ, узлы которого будут считываться
        /// </summary>
        private string SSDU_SN;

        /// <summary>
        /// Given to frameNodeCFG and frameManAddNode. When either calls it, the header and NodeList
        /// are reset, so the next Read rescans the nodes.
        /// </summary>
        private void NeedUpdateSSDUCfg()
        {
            btnLossSSDU_Click(null, null);
        }

        /// <summary>
        /// Инициилизация формы
        /// </summary>
        public FrameNode()
        {
            InitializeComponent();

            // These four frames receive the same ListBox, which Read fills with one
            // colon-separated entry per node.
            frameNodeCFG.Init(NodeList);
            frameNodeMonthRead.Init(NodeList);
            frameNodeDayRead.Init(NodeList);
            frameNodeCurRead.Init(NodeList);

            tabFrame = new BazeFrame[] {frameNodeCFG, 
                                        frameManAddNode, 
                                        frameNodeCurRead, 
                                        frameNodeDayRead, 
                                        frameNodeMonthRead, 
                                        frameSovMax};

            // Flags and button names start from the frame on the initially selected tab;
            // tabControl3_SelectedIndexChanged repeats this on every switch.
            isR = tabFrame[tabControl.SelectedIndex].isRead();
            isW = tabFrame[tabControl.SelectedIndex].isWrite();
            isC = tabFrame[tabControl.SelectedIndex].isClear();

            nameBtnR = tabFrame[tabControl.SelectedIndex].GetBRName();
            nameBtnW = tabFrame[tabControl.SelectedIndex].GetBWName();
            nameBtnC = tabFrame[tabControl.SelectedIndex].GetBCName();
            
            // Each read frame gets SaveToBaze and getSnSSDU, so its files go to the database under
            // the serial number of the device last scanned.
            frameNodeMonthRead.SaveFileToBaze = new DSaveFileToBaze(SaveToBaze);
            frameNodeMonthRead.GetSnSSDU = new DGetSnSSDU(getSnSSDU);
            
            frameNodeDayRead.SaveFileToBaze = new DSaveFileToBaze(SaveToBaze);
            frameNodeDayRead.GetSnSSDU = new DGetSnSSDU(getSnSSDU);

            frameNodeCurRead.SaveFileToBaze = new DSaveFileToBaze(SaveToBaze);
            frameNodeCurRead.GetSnSSDU = new DGetSnSSDU(getSnSSDU);

            frameNodeCFG.NeedUpdateSSDUCfg = new DNeedUpdateSSDUCfg(NeedUpdateSSDUCfg);
            frameManAddNode.NeedUpdateSSDUCfg = new DNeedUpdateSSDUCfg(NeedUpdateSSDUCfg);
        }

        /// <summary>
        /// Феткич получения серийного номера текущей ССДУ
        /// </summary>
        /// <returns></returns>
        public string getSnSSDU()
        {
            // Null until the first Read that rescans nodes. btnLossSSDU_Click does not clear it,
            // so it keeps the previous device's number until the next rescan.
            return SSDU_SN;
        }

        /// <summary>
        /// Сохранения накопленого файла в базу данных
        /// </summary>
        /// <param name="f_name">Имя файла</param>
        /// <param name="section">В какой раздел сохранять файл</param>
        /// <param name="dt">Метка времени файла</param>
        public void SaveToBaze(string f_name, string section, DateTime dt)
        {
            QBazeManager qBazeManager = new QBazeManager();

            // A new QBazeManager is made on every call. The file is filed under SSDU_SN, so a Read
            // must have set that value first.
            qBazeManager.AddFileToSSDU(SSDU_SN, section, f_name, dt);
            UpdateBaze();
        }

        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            isR = tabFrame[tabControl.SelectedIndex].isRead();
            isW = tabFrame[tabControl.SelectedIndex].isWrite();
            isC = tabFrame[tabControl.SelectedIndex].isClear();

            nameBtnR = tabFrame[tabControl.SelectedIndex].GetBRName();
            nameBtnW = tabFrame[tabControl.SelectedIndex].GetBWName();
            nameBtnC = tabFrame[tabControl.SelectedIndex].GetBCName();

            // Called after the fields are updated, so the owner reads the new tab's flags and
            // names.
            SelectedIndexChange(sender, e);
        }

        private void btnLossSSDU_Click(object sender, EventArgs e)
        {
            // Removing the serial number from the header means the next Read's IndexOf check
            // fails, so the device is treated as new and NodeList is rebuilt.
            lblHeader.Text = "ССДУ";
            NodeList.Items.Clear();
        }

        private void lblHeader_Click(object sender, EventArgs e)
        {
            // Setting -1 clears the whole selection, including a multi-selection.
            NodeList.SelectedIndex = -1;
        }

        public override void Read(SSDUDrv rd)
        {
            QSet qsNode, qsMask;
            byte[] sendBuf, recvBuf;
            int len, i, j;
            string str;

            rd.OpName = "Сверяем з/н ССДУ";

            // The first request reads the device's own configuration record, node 0, with the field
            // mask 4095. This supplies the serial number that decides whether the node list must be
            // reloaded.
            qsNode = new QSetT0(0);
            qsMask = new QSetT6(4095);
            // SendToStream with a null buffer is used only to get each part's length, so the
            // buffer is sized exactly for selector plus mask.
            sendBuf = new byte[qsNode.SendToStream(null, 0) + qsMask.SendToStream(null, 0)];

            // The mask is written directly after the selector, at the offset returned by the first
            // write.
            len = qsNode.SendToStream(sendBuf, 0);
            qsMask.SendToStream(sendBuf, len);

            //Читаем текущий серийный номер ССДУ
            recvBuf = rd.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actRead, sendBuf);

            //Разбираем ответ
            MNodeCfgGS node = new MNodeCfgGS(4095, recvBuf, 0);

            // The header holds the serial number only after a rescan of this same device (see the
            // end of this block), so a match skips the scan. An unknown device, or a header reset
            // by btnLossSSDU_Click, starts it.
            if (lblHeader.Text.IndexOf(node.ToString(8)) < 0)
            {
                rd.OpName = "Обновляем список узлов";
                //ССДУ, узлы которого мы собираемся считать
                SSDU_SN = node.ToString(8);
                NodeList.Items.Clear();


                //Читаем текущие сетевые адреса узлов
                for (i = 1; i < 255; i += 65)
                {
                    // Batches start at 1, 66, 131 and 196. Each end is i + 64, capped at 255,
                    // giving the ranges 1–65, 66–130, 131–195 and 196–255.
                    qsNode = new QSetT1((byte)i, (byte)(i + 65 > 255
                                                            ? 255
                                                            : i + 65 - 1));

                    // Only three fields are requested per node: node type, network address and
                    // serial number.
                    qsMask = new QSetT6((ushort)(MNodeCfgGS.NODE_TYPE + MNodeCfgGS.NET_ADR + MNodeCfgGS.SERIAL_NUM));
                    sendBuf = new byte[qsNode.SendToStream(null, 0) + qsMask.SendToStream(null, 0)];

                    // Same two-part layout as the first request, with the mask written at the
                    // offset returned by the selector's write.
                    qsMask.SendToStream(sendBuf, qsNode.SendToStream(sendBuf, 0));
                    recvBuf = rd.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actRead, sendBuf);

                    //Разбираем ответ
                    len = 0;

                    for (j = 0; j < 65; j++)
                    {
                        // len grows by the bytes each record consumed, so the records of one
                        // response are parsed back to back, at most 65 per batch.
                        len += node.FromStream((ushort)(MNodeCfgGS.NODE_TYPE + MNodeCfgGS.NET_ADR + MNodeCfgGS.SERIAL_NUM), recvBuf, len);

                        // A zero node type ends the node list. This break ends the batch, and the
                        // matching check after the loop ends the outer scan.
                        if (node.node_type == 0)
                        {
                            //Достигли конца узлов
                            break;
                        }

                        // Each entry is number:ToString(4):ToString(0):ToString(8), for example
                        // node 7 gives "007:…". btnUserID_Click and btnCreateImpFile_Click split
                        // on ':' and depend on these positions.
                        str = (i + j).ToString().PadLeft(3, '0') + ":";
                        str += node.ToString(4).PadLeft(3, '0') + ":";
                        str += node.ToString(0).Trim() + ":";
                        str += node.ToString(8).Trim();
                        NodeList.Items.Add(str);
                    }

                    // If all 65 records in a batch had a nonzero type, node_type still holds the
                    // last one's value, so the scan moves on to the next batch.
                    if (node.node_type == 0)
                    {
                        //Достигли конца узлов
                        break;
                    }
                }

                // Putting the serial number into the header is what lets the next Read of the same
                // device skip the scan.
                lblHeader.Text = "ССДУ - " + SSDU_SN;
            }

            // Runs whether or not the list was rebuilt.
            tabFrame[tabControl.SelectedIndex].Read(rd);
        }

        public override void Write(SSDUDrv wr)
        {
            // Write and Clear go straight to the selected tab's frame, without checking or
            // refreshing the node list.
            tabFrame[tabControl.SelectedIndex].Write(wr);
        }

        public override void Clear(SSDUDrv wr)
        {
            tabFrame[tabControl.SelectedIndex].Clear(wr);
        }

        private void btnUserID_Click(object sender, EventArgs e)
        {
            // Entries exist only after a Read, so there is nothing to pass to the dialog without
            // one.
            if (NodeList.Items.Count == 0) { return; }

            string[] nodeLst = new string[NodeList.Items.Count];

            for (int i = 0; i < nodeLst.Length; i++)
            {
                string[] s = NodeList.Items[i].ToString().Split(new char[] {':'});

                // Field 3 is the ToString(8) value that Read stored for each node.
                nodeLst[i] = s[3];
            }

            DlgSetUserID dlg = new DlgSetUserID(SSDU_SN, nodeLst);

            dlg.ShowDialog();
        }

        private void btnCreateImpFile_Click(object sender, EventArgs e)
        {
            // The last element is the table border. It is written again after the rows as the
            // end-of-data line, so it must stay last.
            string[] headComment = new string[] { "; Строка начинающаяся со знака \";\" (точка с запятой) является комментарием",
                                                  "; и игнорируется при разборе. Строки комментариев могут быть в любом месте",
                                                  "; файла.",
                                                  "; Пустые строки игнорируются и могут располагаться в любом месте файла.",
                                                  ";",
                                                  "; Расположение информационных полей позиционно-зависимое и не должно",
                                                  "; изменятся.",
                                                  "; № узла          : с 2  по 7  - номер узла в ССДУ, обязательное, допустимые",
                                                  ";                                значения от 1 до 254",
                                                  "; Заводской номер : с 9  по 19 - заводской номер устройства, обязательное, не",
                                                  ";                                может быть пустым",
                                                  "; № в сети        : с 21 по 26 - сетевой адрес устройства, обязательное,",
                                                  ";                                допустимые значения от 1 до 254",
                                                  "; № кв.           : с 28 по 33 - номер квартиры абонента, не обязательное,",
                                                  ";                                может быть пустым",
                                                  "; Лицевой счёт    : с 35 по 45 - лицевой счёт абонента, не обязательное, если",
                                                  ";                                пустое, то формируется автоматически",
                                                  "; Ввод            : с 47 по 52 - номер группы силового ввода, обязательное,",
                                                  ";                                допустимые значения от 1 до 10 или \"-\", наличие",
                                                  ";                                цифрового значения в данном поле означает",
                                                  ";                                обязательное наличие символа \"-\" в поле \"№ потр.\"",
                                                  "; № потр.         : с 54 по 59 - номер группы потребителя (указывает какому вводу",
                                                  ";                                принадлежит счётчик), обязательное, допустимые",
                                                  ";                                значения от 1 до 10, \"-\", наличие цифрового",
                                                  ";                                значения в данном поле означает обязательное",
                                                  ";                                наличие символа \"-\" в поле \"Ввод\"",
                                                  "; знак            : с 61 по 66 - знак учёта счётчика в балансе, обязательное,",
                                                  ";                                допустимые значения \"+\", \"-\" (т.е. \"плюс\" или \"минус\")",
                                                  "; Ктр             : с 68 по 73 - коеффициент трансформации счётчика, обязательное,",
                                                  ";                                целое число",
                                                  ";",
                                                  "; Информационные данные начинаются после второй строки:",
                                                  "; \"+------+-----------+------+------+-----------+------+------+------+------+\"",
                                                  "; Признаком окончания данных является конец файла или строка:",
                                                  "; \"+------+-----------+------+------+-----------+------+------+------+------+\"",
                                                  ";",
                                                  "; Файл игнорируется полностью в следующих случаях:",
                                                  ";  - ошибки чтения;",
                                                  ";  - ошибки синтаксического разбора строк;",
                                                  ";  - несоответствие данных файла данным, считанным из ССДУ;",
                                                  ";  - нарушение ограничений для любого из полей.",
                                                  "", 
                                                  "+------+-----------+------+------+-----------+------+------+------+------+",
                                                  "| №    | Заводской | № в  | №    | Лицевой   | ввод | №    | знак | Ктр  |",
                                                  "| узла |   номер   | сети | кв.  | счёт      |      | потр.|      |      |",
                                                  "+------+-----------+------+------+-----------+------+------+------+------+"
                                                };

            //Сохраняем форматированное дерево в файл
            SaveFileDialog svDialog = new SaveFileDialog();

            svDialog.AddExtension = true;
            svDialog.DefaultExt = "txt";
            svDialog.Filter = "Файлы txt (*.txt)|*.txt";
            svDialog.InitialDirectory = Application.StartupPath;

            // Cancelling writes nothing.
            if (svDialog.ShowDialog() != DialogResult.OK) { return; }

            string fn = svDialog.FileName;

            StreamWriter sw;

            // With append set to false, an existing file is overwritten. Encoding.Default is the
            // platform's default encoding, not a fixed one.
            sw = new StreamWriter(fn, false, Encoding.Default);

            for (int i = 0; i < headComment.Length; i++)
            {
                sw.WriteLine(headComment[i]);
            }

            for (int j = 0; j < NodeList.Items.Count; j++)
            {
                string[] s = NodeList.Items[j].ToString().Split(new char[]{':'});

                // Cells follow the border widths: "| " plus 5 characters fills a 7-wide column,
                // and "| " plus 10 fills a 12-wide one. Entry "007:012:…:123" becomes "|   7  |
                // 123       |  12  |  12  | 000000007 |   -  |   1  |   +  |   1  |".
                string tText = "| " + s[0].TrimStart(new char[] { '0' }).PadLeft(3, ' ').PadRight(5, ' ');
                tText += "| " + s[3].PadRight(10, ' ');
                // The network-address field fills both the network number and flat number columns.
                // A field of all zeros trims to an empty string and leaves the cell blank.
                tText += "| " + s[1].TrimStart(new char[] { '0' }).PadLeft(3, ' ').PadRight(5, ' ');
                tText += "| " + s[1].TrimStart(new char[] { '0' }).PadLeft(3, ' ').PadRight(5, ' ');
                // The account column is the node number zero-padded to nine digits, so 7 gives
                // 000000007.
                tText += "| " + s[0].PadLeft(9, '0').PadRight(10, ' ');
                // Input group, consumer group, sign and ratio are written as fixed values (-, 1, +
                // and 1). This pairs "-" in the input column with a digit in the consumer column,
                // as the header's rules require.
                tText += "|   -  ";
                tText += "|   1  ";
                tText += "|   +  ";
                tText += "|   1  |";

                sw.WriteLine(tText);
            }

            sw.WriteLine(headComment[headComment.Length - 1]);
            
            // Close flushes any buffered rows into the file.
            sw.Close();
        }
    }
}
