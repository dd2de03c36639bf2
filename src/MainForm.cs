/*
 * Hosts three tab frames that share one SSDUDrv driver and sends the toolbar and menu Read, Write
 * and Clear commands to whichever frame's tab is selected. Each command runs Connect, then the
 * frame operation, then Disconnect. The waitForm field being non-null marks an operation in
 * progress. Serial link parameters come from DlgConnectCfg, and the maximized window state is kept
 * in an ini file next to the executable. The password change command builds its own packet and
 * sends it through the same driver.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Drawing.Drawing2D;

using SSDUQueryDrv;
using SSDUUtil.Properties;

namespace SSDUUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The one driver used by every frame operation, created in the constructor from the
        /// registration keys.
        /// </summary>
        private SSDUDrv ssduDrv;
        private QSerialParam serialParam;
        /// <summary>
        /// Non-null while an operation is in progress; Connect sets it and Disconnect clears it.
        /// </summary>
        private WaitForm waitForm;

        /// <summary>
        /// Indexed by tabControl1.SelectedIndex, so its order must match the tab order:
        /// configuration, node, data view.
        /// </summary>
        BazeFrame[]    tabFrame;
        
        private DASRegister reg;

        public MainForm(DASRegister _reg)
        {
            // InitializeComponent must run first, because LoadConf may set WindowState and the
            // frame fields used below are created there.
            this.InitializeComponent();
            // загрузка конфига
            this.LoadConf();

            LogoForm logoForm = new LogoForm();
            logoForm.ShowDialog();

            this.Text = "Утилиты для ССДУ-02 V" + Resources.SOFT_VER;

            // The registration object must be stored before the driver is created, because the
            // driver constructor takes its write and clear keys.
            this.reg = _reg;

            // инициация драйвера
            this.ssduDrv = new SSDUDrv(this.reg.GetWriteKey(), this.reg.GetClearKey());

            // выбор вкладки
            this.frameConfSSDU.SelectedIndexChange = new DSelectedIndexChange(this.tabControl1_SelectedIndexChanged);
            // Both frames can ask the form to recompute the button states, for example after their
            // own contents change.
            this.frameNode.SelectedIndexChange = new DSelectedIndexChange(this.tabControl1_SelectedIndexChanged);
            
            // управление базой
            this.frameNode.UpdateBaze       = new DUpdateBaze(this.frameBazeView.UpdateBazeView);
            // Filled only after the delegates are wired; the handler called next reads this array
            // and would fail on null.
            this.tabFrame = new BazeFrame[3]{this.frameConfSSDU, this.frameNode, this.frameBazeView};

            // Runs the same handler as a tab change, to set the initial button enabled states and
            // captions for the first tab.
            this.frameConfSSDU.SelectedIndexChange(null, null);
        }

        public void LoadConf()
        {
            DlgConnectCfg dlg = new DlgConnectCfg();
            // Loads the saved link parameters without showing the dialog.
            this.serialParam = dlg.GetConfig();

            // загрузка положения запщика из интерфейса
            string filename = Application.ExecutablePath;
                // The ini file has the executable's path and name with an "ini" extension.
                filename = Path.ChangeExtension(filename, "ini");

            if (IniFiles.GetBool(filename, "Config", "Maximized", false) == true)
                this.WindowState = FormWindowState.Maximized;

        }

        public void SaveConf()
        {
            // сохранение конфига
            string filename = Application.ExecutablePath;
                // Uses the same ini path as LoadConf, so the maximized flag written here is read
                // back on the next start.
                filename = Path.ChangeExtension(filename, "ini");
         
            IniFiles.SetBool(filename, "Config", "Maximized", this.WindowState == FormWindowState.Maximized);
        }

        /// <summary>
        /// Driver callback for the countdown shown before the link drops; it only acts when the
        /// parameters are of type QGSM.
        /// </summary>
        private void oneSecondEvent(int tick)
        {
            if (this.serialParam.GetType() != typeof(QGSM))
                return;

            // A negative tick means no countdown is running, so the label is cleared and the
            // close-link button is hidden.
            if (tick < 0)
            {
                lblStatus.Text = "";
                btnCloseConnection.Visible = false;
            }
            else
            {
                lblStatus.Text = "До разрыва связи - " + tick.ToString();
                btnCloseConnection.Visible = true;
            }
        }

        private bool Connect()
        {
            // Guard against starting a second operation while one is still running.
            if (this.waitForm != null) return false;

            this.waitForm = new WaitForm(ssduDrv, this);


            //========================================
            //  ЕСЛИ НУЖНА КОМАНДА
            //========================================
            ssduDrv.OpName = "Устанавливаем соединение";
            // Lets the form repaint before the blocking connect begins.
            Application.DoEvents();
            //========================================

            this.BtnRead.Enabled = false;
            this.BtnWrite.Enabled = false;
            this.BtnClear.Enabled = false;
            // The whole toolbar stays disabled until Disconnect enables it again.
            toolStrip1.Enabled = false;
            this.waitForm.Show();

            try
            {
                // An open link is reused, so the connect step is skipped while the driver reports
                // it is still open.
                if (!this.ssduDrv.isOpen())
                {
                    // A false result is turned into an exception so that both kinds of failure
                    // take the same cleanup path below.
                    if (!this.ssduDrv.Connect(this.serialParam)) throw new Exception();
                }

                this.ssduDrv.OneSecondEvent = new DOneSecondEvent(this.oneSecondEvent);
            }
            catch
            {
                // On failure the driver is closed and the button states are rebuilt for the
                // current tab before returning false.
                ssduDrv.CloseDriver();
                MessageBox.Show("Не могу установить соединение");
                waitForm.Close();
                if (waitForm != null) waitForm.Close();
                lblStatus.Text = null;
                tabControl1_SelectedIndexChanged(null, null);

                return false;
            }


            
            return true;
        }

        private void Disconnect()
        {
            try
            {
                // Errors from disconnecting are ignored, so the UI is always restored below.
                if (ssduDrv.isOpen()) ssduDrv.Disconnect();
            }
            catch
            {

            }

            toolStrip1.Enabled = true;
            if (this.waitForm != null) this.waitForm.Close();

            this.waitForm = null;

            this.lblStatus.Text = "";
            // Restores the enabled states that Connect turned off, based on the selected frame.
            this.tabControl1_SelectedIndexChanged(null, null);
        }


        /// <summary>
        /// Each button and its menu item share both the enabled state and the caption, so the
        /// toolbar and the menu always match the selected frame.
        /// </summary>
        public void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // управление кнопкой чтения
            BtnRead.Enabled = mnuBtnRead.Enabled = 
                tabFrame[tabControl1.SelectedIndex].isRead();
            
            // управление кнопкой записи
            BtnWrite.Enabled = mnuBtnWrite.Enabled = 
                tabFrame[tabControl1.SelectedIndex].isWrite();

            // управление кнопкой стирания
            BtnClear.Enabled = mnuBtnClear.Enabled = 
                tabFrame[tabControl1.SelectedIndex].isClear();

            // заменим наименоания кнопок на текущие для этой вкладки
            BtnRead.Text = mnuBtnRead.Text =tabFrame[tabControl1.SelectedIndex].GetBRName();
            BtnWrite.Text = mnuBtnWrite.Text = tabFrame[tabControl1.SelectedIndex].GetBWName();
            BtnClear.Text = mnuBtnClear.Text = tabFrame[tabControl1.SelectedIndex].GetBCName();

        }

        private void BtnRead_Click(object sender, EventArgs e)
        {
            // Disconnect runs even when Connect fails, which clears waitForm and enables the
            // toolbar again.
            if (Connect())
            {
                try
                {
                    ssduDrv.OpName = tabFrame[tabControl1.SelectedIndex].GetBRName();
                    // Any exception from the frame ends up in the catch below; UserBreak on the
                    // wait form decides whether it is reported as a user cancel or an error.
                    tabFrame[tabControl1.SelectedIndex].Read(ssduDrv);
                }
                catch
                {
                    if (waitForm != null) 
                        if (waitForm.UserBreak == true)
                            MessageBox.Show("Прервано пользователем");
                        else
                            MessageBox.Show("Ошибка чтения данных");
                }
            }
            // выходим из режима чтения
            Disconnect();
        }

        private void BtnWrite_Click(object sender, EventArgs e)
        {
            if (Connect())
            {
                try
                {
                    ssduDrv.OpName = tabFrame[tabControl1.SelectedIndex].GetBWName();
                    // Follows the same pattern as reading: the selected frame does the writing and
                    // the caption is shown as the operation name.
                    tabFrame[tabControl1.SelectedIndex].Write(ssduDrv);
                }
                catch
                {
                    if (waitForm != null) 
                        if (waitForm.UserBreak == true)
                            MessageBox.Show("Прервано пользователем");
                        else
                            MessageBox.Show("Ошибка записи данных");
                }
            }
            // выходим из режима чтения
            Disconnect();
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            if (Connect())
            {
                try
                {
                    ssduDrv.OpName = tabFrame[tabControl1.SelectedIndex].GetBCName();
                    // The selected frame does the clearing with the shared driver; its failures
                    // are reported with the same message as writing.
                    tabFrame[tabControl1.SelectedIndex].Clear(ssduDrv);
                }
                catch
                {
                    if (waitForm != null) 
                        if (waitForm.UserBreak == true)
                            MessageBox.Show("Прервано пользователем");
                        else
                            MessageBox.Show("Ошибка записи данных");
                }
            }
            // выходим из режима чтения
            Disconnect();
        }

        private void btnCfgConnection_Click(object sender, EventArgs e)
        {
            // сброс кешированных паролей
            this.ssduDrv.CloseDriver();
            
            DlgConnectCfg dlg = new DlgConnectCfg();
            // The saved parameters are replaced only when the dialog returns OK and the new
            // settings differ from the current ones.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (!dlg.GetConfig().Compare(serialParam))
                    serialParam = dlg.GetConfig();

                // Both cached passwords are reset to the same fixed string after the link settings
                // change.
                this.ssduDrv.AdminPass = "00000000";
                this.ssduDrv.ComercPass = "00000000";
            }          
        }

        private void mnuBtnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }


        private void mnuBtnChangePass_Click(object sender, EventArgs e)
        {
            DlgChangePass dlg = new DlgChangePass(this.ssduDrv.AdminPass, this.ssduDrv.ComercPass);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Nothing is sent when neither password is marked for update.
                if ((!dlg.isUpdateAdmin()) && (!dlg.isUpdateComerc()))
                    return;

                if (this.Connect())
                {
                    try
                    {
                        // составляем пакет с командой на смену пароля
                        QSet set = new QSetT6((ushort)((dlg.isUpdateAdmin() ? 1 : 0) + ((dlg.isUpdateComerc() ? 2 : 0))));

                        // The mask is 1 for admin, 2 for commercial and 3 for both. The size is
                        // the header length, taken from SendToStream with a null buffer, plus 16
                        // bytes per section. For example, with both selected it is the header plus
                        // 32 bytes.
                        Byte[] data = new Byte[set.SendToStream(null, 0) + (dlg.isUpdateAdmin() ? 16 : 0) + (dlg.isUpdateComerc() ? 16 : 0)];

                        // заполняем стандартные поля
                        int ti = set.SendToStream(data, 0);

                        // при необходимости добавляем секцию администратора
                        if (dlg.isUpdateAdmin())
                        {
                            // Each section holds the old 8-byte password followed by the new one;
                            // the admin section always comes before the commercial one.
                            Array.Copy(dlg.GetOldAdminPass(), 0, data, ti, 8); ti += 8;
                            Array.Copy(dlg.GetNewAdminPass(), 0, data, ti, 8); ti += 8;
                        }

                        // при необходимости добавляем коммерческую секцию
                        if (dlg.isUpdateComerc())
                        {
                            Array.Copy(dlg.GetOldComercPass(), 0, data, ti, 8); ti += 8;
                            Array.Copy(dlg.GetNewComercPass(), 0, data, ti, 8); ti += 8;
                        }

                        // пробуем сменить пароль
                        if (ssduDrv.GetSSDU(TypePrmSSDU.tpssChangePassword, TypeActSSDU.actWrite, data) == null)
                        {
                            // A null reply from the device counts as failure, and the cached
                            // passwords are left unchanged.
                            throw new Exception();
                        }

                        // меняем закешированный пароль
                        if (dlg.isUpdateAdmin()) this.ssduDrv.AdminPass = System.Text.Encoding.Default.GetString(dlg.GetNewAdminPass());
                        // The cached passwords are updated only after the device accepts the
                        // change, by turning the new bytes into text with the system default
                        // encoding.
                        if (dlg.isUpdateComerc()) this.ssduDrv.ComercPass = System.Text.Encoding.Default.GetString(dlg.GetNewComercPass());

                    }
                    catch
                    {
                        MessageBox.Show("Не удалось изменить пароли!");
                    }
                }
                this.Disconnect();
            }
        }

        private void btnCloseConnection_Click(object sender, EventArgs e)
        {
            // Closes the driver link at once.
            this.ssduDrv.CloseDriver();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // сброс кешированных паролей
            this.ssduDrv.CloseDriver();

            // сохранение конфига
            this.SaveConf();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process help = new Process();
            // The manual is expected in a MAN folder next to the executable; if the file is
            // missing, the click does nothing.
            help.StartInfo.FileName = Application.StartupPath + @"\MAN\man.htm";

            if (System.IO.File.Exists(help.StartInfo.FileName))
                    help.Start();
        }
    }
}
