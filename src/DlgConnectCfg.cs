/*
 * A dialog that edits one connection of type RS-232, GSM modem or TCP, chosen by cbType index 0, 1
 * or 2. The constructor loads every field from the "Connect" section of an ini file beside the
 * executable, and btnOK_Click validates the baud rate and writes every field back. GetConfig
 * builds a QRS232, QGSM or QTCP object from the current control values, so the caller reads it
 * after ShowDialog. The fields of every type are saved whatever type is chosen, so switching types
 * keeps the settings of the others.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Редактор соединений: RS-232, GSM-модем или TCP/IP. Настройки хранятся в ini-файле программы.
    /// </summary>
    public class DlgConnectCfg : Form
    {
        private Label label1;
        private ComboBox cbType;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cbPort;
        private ComboBox cbBaud;
        private ComboBox cbParity;
        private ComboBox cbStopBits;
        private CheckBox chkRTS;
        private CheckBox chkDTR;
        private Label label6;
        private TextBox tbPhone;
        private CheckBox chkTone;
        private Label label7;
        private NumericUpDown udCloseTimeout;
        private CheckBox chkHandshake;
        private Label label8;
        private TextBox tbIpAdr;
        private Label label9;
        private NumericUpDown udTcpPort;
        private Label label10;
        private NumericUpDown udSubByteTimeout;
        private Label label11;
        private NumericUpDown udTimeout;
        private Label label12;
        private NumericUpDown udNetAdr;
        private Label label13;
        private NumericUpDown udErrCnt;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbSerial;
        private GroupBox gbModem;
        private GroupBox gbTcp;

        /// <summary>
        /// This is the executable path with its extension replaced, for example Tool.exe becomes
        /// Tool.ini.
        /// </summary>
        private string fileName;

        public DlgConnectCfg()
        {
            InitializeComponent();
            // cbPort is an editable combo, so a saved port that is not in the detected list is
            // still shown as text.
            this.cbPort.Items.AddRange(SerialPort.GetPortNames());

            // загрузка сохраненного соединения
            fileName = Path.ChangeExtension(Application.ExecutablePath, "ini");
            // Setting the index raises cbType_SelectedIndexChanged, which hides the modem or TCP
            // group that does not apply; both groups share one location. The default of 2 selects
            // TCP.
            this.cbType.SelectedIndex = IniFiles.GetInt(fileName, "Connect", "Type", 2);
            this.cbPort.Text = IniFiles.GetString(fileName, "Connect", "Port", "COM1");
            // The baud rate is set as text, not as an index, so a saved rate that is not in the
            // list is kept.
            this.cbBaud.Text = IniFiles.GetInt(fileName, "Connect", "Baud", 9600).ToString();
            // The Parity values None=0, Odd=1, Even=2, Mark=3 and Space=4 match the order of the
            // cbParity items, so the stored integer is used directly as the index.
            this.cbParity.SelectedIndex = IniFiles.GetInt(fileName, "Connect", "Parity", (int)Parity.None);
            // StopBits: One = 1, Two = 2, OnePointFive = 3
            this.cbStopBits.SelectedIndex = IniFiles.GetInt(fileName, "Connect", "StopBits", (int)StopBits.One) - 1;
            this.chkRTS.Checked = IniFiles.GetBool(fileName, "Connect", "RTS", false);
            this.chkDTR.Checked = IniFiles.GetBool(fileName, "Connect", "DTR", false);
            this.tbPhone.Text = IniFiles.GetString(fileName, "Connect", "Phone", "");
            this.chkTone.Checked = IniFiles.GetBool(fileName, "Connect", "Tone", true);
            // A NumericUpDown throws when Value is set outside Minimum..Maximum, so every saved
            // number must fall within the range set in InitializeComponent (here 0..3600).
            this.udCloseTimeout.Value = IniFiles.GetInt(fileName, "Connect", "CloseTimeout", 60);
            this.chkHandshake.Checked = IniFiles.GetBool(fileName, "Connect", "Handshake", false);
            this.tbIpAdr.Text = IniFiles.GetString(fileName, "Connect", "IpAdr", "127.0.0.1");
            // The upper limit of 65535 keeps the ushort cast in GetConfig in range.
            this.udTcpPort.Value = IniFiles.GetInt(fileName, "Connect", "TcpPort", 10001);
            this.udSubByteTimeout.Value = IniFiles.GetInt(fileName, "Connect", "SubByteTimeout", 100);
            this.udTimeout.Value = IniFiles.GetInt(fileName, "Connect", "Timeout", 3000);
            this.udNetAdr.Value = IniFiles.GetInt(fileName, "Connect", "NetAdr", 1);
            this.udErrCnt.Value = IniFiles.GetInt(fileName, "Connect", "ErrCnt", 3);
        }

        /// <summary>
        /// Соединение: сохраненное, а после OK - отредактированное
        /// </summary>
        public QSerialParam GetConfig()
        {
            Parity parity = (Parity)cbParity.SelectedIndex;
            // Adding 1 reverses the -1 used when loading, for example item "1.5" at index 2 gives
            // 3, which is StopBits.OnePointFive.
            StopBits stopBits = (StopBits)(cbStopBits.SelectedIndex + 1);
            // int.Parse throws on non-numeric text. btnOK_Click checks the text before saving, and
            // the loaded value always comes from an int.
            int baud = int.Parse(cbBaud.Text);
            int timeout = (int)udTimeout.Value;
            int errCnt = (int)udErrCnt.Value;
            int netAdr = (int)udNetAdr.Value;

            // Timeout, error count and network address are used by all three types. The default
            // branch handles index 2 and ignores the serial-port fields.
            switch (cbType.SelectedIndex)
            {
                case 0:
                    return new QRS232(cbPort.Text, baud, parity, stopBits, timeout, chkRTS.Checked, chkDTR.Checked, errCnt, netAdr);
                case 1:
                    return new QGSM(cbPort.Text, baud, parity, stopBits, timeout, tbPhone.Text, chkTone.Checked,
                                    (int)udCloseTimeout.Value, chkHandshake.Checked, errCnt, netAdr);
                default:
                    return new QTCP(tbIpAdr.Text, (ushort)udTcpPort.Value, (int)udSubByteTimeout.Value, timeout, errCnt, netAdr);
            }
        }

        /// <summary>
        /// The serial group is disabled, not hidden, for TCP. RTS and DTR appear only for RS-232,
        /// and for RS-232 neither the modem group nor the TCP group is shown.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gbSerial.Enabled = cbType.SelectedIndex != 2;
            this.chkRTS.Visible = this.chkDTR.Visible = cbType.SelectedIndex == 0;
            this.gbModem.Visible = cbType.SelectedIndex == 1;
            this.gbTcp.Visible = cbType.SelectedIndex == 2;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int baud;
            // The baud rate is checked before anything is written, so a bad value leaves the ini
            // file unchanged.
            if (!int.TryParse(cbBaud.Text, out baud) || baud <= 0)
            {
                MessageBox.Show("Неверная скорость обмена!");
                return;
            }

            // сохранение соединения
            IniFiles.SetInt(fileName, "Connect", "Type", cbType.SelectedIndex);
            IniFiles.SetString(fileName, "Connect", "Port", cbPort.Text);
            IniFiles.SetInt(fileName, "Connect", "Baud", baud);
            IniFiles.SetInt(fileName, "Connect", "Parity", cbParity.SelectedIndex);
            // This stores the StopBits enum value, matching the -1 applied when loading.
            IniFiles.SetInt(fileName, "Connect", "StopBits", cbStopBits.SelectedIndex + 1);
            IniFiles.SetBool(fileName, "Connect", "RTS", chkRTS.Checked);
            IniFiles.SetBool(fileName, "Connect", "DTR", chkDTR.Checked);
            IniFiles.SetString(fileName, "Connect", "Phone", tbPhone.Text);
            IniFiles.SetBool(fileName, "Connect", "Tone", chkTone.Checked);
            IniFiles.SetInt(fileName, "Connect", "CloseTimeout", (int)udCloseTimeout.Value);
            IniFiles.SetBool(fileName, "Connect", "Handshake", chkHandshake.Checked);
            IniFiles.SetString(fileName, "Connect", "IpAdr", tbIpAdr.Text);
            IniFiles.SetInt(fileName, "Connect", "TcpPort", (int)udTcpPort.Value);
            IniFiles.SetInt(fileName, "Connect", "SubByteTimeout", (int)udSubByteTimeout.Value);
            IniFiles.SetInt(fileName, "Connect", "Timeout", (int)udTimeout.Value);
            IniFiles.SetInt(fileName, "Connect", "NetAdr", (int)udNetAdr.Value);
            IniFiles.SetInt(fileName, "Connect", "ErrCnt", (int)udErrCnt.Value);
            // DialogResult is set last, so the dialog closes only after every key has been
            // written.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// cbType, cbParity and cbStopBits use DropDownList, so only their listed items can be
        /// chosen, while cbPort and cbBaud accept free text. The Maximum values set here bound what
        /// the constructor may load.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.cbStopBits = new System.Windows.Forms.ComboBox();
            this.chkRTS = new System.Windows.Forms.CheckBox();
            this.chkDTR = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.chkTone = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.udCloseTimeout = new System.Windows.Forms.NumericUpDown();
            this.chkHandshake = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbIpAdr = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.udTcpPort = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.udSubByteTimeout = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.udTimeout = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.udNetAdr = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.udErrCnt = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.gbModem = new System.Windows.Forms.GroupBox();
            this.gbTcp = new System.Windows.Forms.GroupBox();
            this.gbSerial.SuspendLayout();
            this.gbModem.SuspendLayout();
            this.gbTcp.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Тип соединения:";
            // 
            // cbType
            // 
            this.cbType.Location = new System.Drawing.Point(130, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(150, 20);
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] { "RS-232", "GSM-модем", "TCP/IP" });
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 23);
            this.label2.Name = "label2";
            this.label2.Text = "Порт:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 49);
            this.label3.Name = "label3";
            this.label3.Text = "Скорость:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 75);
            this.label4.Name = "label4";
            this.label4.Text = "Четность:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 101);
            this.label5.Name = "label5";
            this.label5.Text = "Стоп-биты:";
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(120, 20);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(130, 20);
            // 
            // cbBaud
            // 
            this.cbBaud.Location = new System.Drawing.Point(120, 46);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(130, 20);
            this.cbBaud.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            // 
            // cbParity
            // 
            this.cbParity.Location = new System.Drawing.Point(120, 72);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(130, 20);
            this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParity.Items.AddRange(new object[] { "Нет", "Нечетность", "Четность", "Маркер", "Пробел" });
            // 
            // cbStopBits
            // 
            this.cbStopBits.Location = new System.Drawing.Point(120, 98);
            this.cbStopBits.Name = "cbStopBits";
            this.cbStopBits.Size = new System.Drawing.Size(130, 20);
            this.cbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopBits.Items.AddRange(new object[] { "1", "2", "1.5" });
            // 
            // chkRTS
            // 
            this.chkRTS.Location = new System.Drawing.Point(10, 124);
            this.chkRTS.Name = "chkRTS";
            this.chkRTS.Size = new System.Drawing.Size(60, 20);
            this.chkRTS.Text = "RTS";
            // 
            // chkDTR
            // 
            this.chkDTR.Location = new System.Drawing.Point(120, 124);
            this.chkDTR.Name = "chkDTR";
            this.chkDTR.Size = new System.Drawing.Size(60, 20);
            this.chkDTR.Text = "DTR";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 23);
            this.label6.Name = "label6";
            this.label6.Text = "Телефон:";
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(120, 20);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(130, 20);
            // 
            // chkTone
            // 
            this.chkTone.Location = new System.Drawing.Point(10, 46);
            this.chkTone.Name = "chkTone";
            this.chkTone.Size = new System.Drawing.Size(240, 20);
            this.chkTone.Text = "Тоновый набор";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 75);
            this.label7.Name = "label7";
            this.label7.Text = "Разрыв связи, с:";
            // 
            // udCloseTimeout
            // 
            this.udCloseTimeout.Location = new System.Drawing.Point(120, 72);
            this.udCloseTimeout.Name = "udCloseTimeout";
            this.udCloseTimeout.Size = new System.Drawing.Size(130, 20);
            this.udCloseTimeout.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            // 
            // chkHandshake
            // 
            this.chkHandshake.Location = new System.Drawing.Point(10, 98);
            this.chkHandshake.Name = "chkHandshake";
            this.chkHandshake.Size = new System.Drawing.Size(240, 20);
            this.chkHandshake.Text = "Управление потоком";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 23);
            this.label8.Name = "label8";
            this.label8.Text = "IP адрес:";
            // 
            // tbIpAdr
            // 
            this.tbIpAdr.Location = new System.Drawing.Point(120, 20);
            this.tbIpAdr.Name = "tbIpAdr";
            this.tbIpAdr.Size = new System.Drawing.Size(130, 20);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 49);
            this.label9.Name = "label9";
            this.label9.Text = "Порт TCP:";
            // 
            // udTcpPort
            // 
            this.udTcpPort.Location = new System.Drawing.Point(120, 46);
            this.udTcpPort.Name = "udTcpPort";
            this.udTcpPort.Size = new System.Drawing.Size(130, 20);
            this.udTcpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 75);
            this.label10.Name = "label10";
            this.label10.Text = "Межбайтовый, мс:";
            // 
            // udSubByteTimeout
            // 
            this.udSubByteTimeout.Location = new System.Drawing.Point(120, 72);
            this.udSubByteTimeout.Name = "udSubByteTimeout";
            this.udSubByteTimeout.Size = new System.Drawing.Size(130, 20);
            this.udSubByteTimeout.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 343);
            this.label11.Name = "label11";
            this.label11.Text = "Таймаут ответа, мс:";
            // 
            // udTimeout
            // 
            this.udTimeout.Location = new System.Drawing.Point(150, 340);
            this.udTimeout.Name = "udTimeout";
            this.udTimeout.Size = new System.Drawing.Size(130, 20);
            this.udTimeout.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 369);
            this.label12.Name = "label12";
            this.label12.Text = "Сетевой адрес:";
            // 
            // udNetAdr
            // 
            this.udNetAdr.Location = new System.Drawing.Point(150, 366);
            this.udNetAdr.Name = "udNetAdr";
            this.udNetAdr.Size = new System.Drawing.Size(130, 20);
            this.udNetAdr.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 395);
            this.label13.Name = "label13";
            this.label13.Text = "Число повторов:";
            // 
            // udErrCnt
            // 
            this.udErrCnt.Location = new System.Drawing.Point(150, 392);
            this.udErrCnt.Name = "udErrCnt";
            this.udErrCnt.Size = new System.Drawing.Size(130, 20);
            this.udErrCnt.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 424);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Text = "Отмена";
            // 
            // gbSerial
            // 
            this.gbSerial.Controls.Add(this.label2);
            this.gbSerial.Controls.Add(this.label3);
            this.gbSerial.Controls.Add(this.label4);
            this.gbSerial.Controls.Add(this.label5);
            this.gbSerial.Controls.Add(this.cbPort);
            this.gbSerial.Controls.Add(this.cbBaud);
            this.gbSerial.Controls.Add(this.cbParity);
            this.gbSerial.Controls.Add(this.cbStopBits);
            this.gbSerial.Controls.Add(this.chkRTS);
            this.gbSerial.Controls.Add(this.chkDTR);
            this.gbSerial.Location = new System.Drawing.Point(12, 40);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new System.Drawing.Size(268, 152);
            this.gbSerial.Text = "Последовательный порт";
            // 
            // gbModem
            // 
            this.gbModem.Controls.Add(this.label6);
            this.gbModem.Controls.Add(this.tbPhone);
            this.gbModem.Controls.Add(this.chkTone);
            this.gbModem.Controls.Add(this.label7);
            this.gbModem.Controls.Add(this.udCloseTimeout);
            this.gbModem.Controls.Add(this.chkHandshake);
            this.gbModem.Location = new System.Drawing.Point(12, 196);
            this.gbModem.Name = "gbModem";
            this.gbModem.Size = new System.Drawing.Size(268, 136);
            this.gbModem.Text = "GSM-модем";
            // 
            // gbTcp
            // 
            this.gbTcp.Controls.Add(this.label8);
            this.gbTcp.Controls.Add(this.tbIpAdr);
            this.gbTcp.Controls.Add(this.label9);
            this.gbTcp.Controls.Add(this.udTcpPort);
            this.gbTcp.Controls.Add(this.label10);
            this.gbTcp.Controls.Add(this.udSubByteTimeout);
            this.gbTcp.Location = new System.Drawing.Point(12, 196);
            this.gbTcp.Name = "gbTcp";
            this.gbTcp.Size = new System.Drawing.Size(268, 136);
            this.gbTcp.Text = "TCP/IP";
            // 
            // DlgConnectCfg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 459);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.udTimeout);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.udNetAdr);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.udErrCnt);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbSerial);
            this.Controls.Add(this.gbModem);
            this.Controls.Add(this.gbTcp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgConnectCfg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Редактор соединений";
            this.gbSerial.ResumeLayout(false);
            this.gbModem.ResumeLayout(false);
            this.gbTcp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
