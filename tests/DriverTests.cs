using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SSDUQueryDrv;
using SSDUUtil.Stubs;
using Xunit;

namespace SSDUUtil.Tests
{
    public class DriverTests : IDisposable
    {
        private readonly ControllerStub stub = new ControllerStub();
        private readonly int port;

        public DriverTests()
        {
            port = stub.Start(0);
        }

        public void Dispose()
        {
            stub.Stop();
        }

        private static SSDUDrv Connect(int port, int errCnt)
        {
            SSDUDrv drv = new SSDUDrv(0, 0);
            Assert.True(drv.Connect(new QTCP("127.0.0.1", (ushort)port, 50, 1000, errCnt, 1)));
            return drv;
        }

        private static byte[] Sets(params QSet[] sets)
        {
            int len = 0;
            foreach (QSet s in sets) len += s.SendToStream(null, 0);
            byte[] data = new byte[len];
            len = 0;
            foreach (QSet s in sets) len += s.SendToStream(data, len);
            return data;
        }

        [Fact]
        public void ReadIsDoneRefusalGivesNullAndModeNeedsAdminPassword()
        {
            SSDUDrv drv = Connect(port, 3);

            byte[] ans = drv.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actRead, Sets(new QSetT0(0), new QSetT6(MNodeCfgGS.SERIAL_NUM)));
            Assert.Equal(ControllerStub.ControllerSerial, new MNodeCfgGS(MNodeCfgGS.SERIAL_NUM, ans, 0).ToString(8).Trim());
            Assert.Equal(3.03F, drv.GetSoftVerFlt(), 3);

            // запись узлов вне режима конфигурирования
            byte[] write = Sets(new QSetT0(1), new QSetT6(MNodeCfgGS.NODE_TYPE));
            Array.Resize(ref write, write.Length + 1);
            Assert.Null(drv.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actWrite, write));

            drv.AdminPass = "11111111";
            Assert.False(drv.SetConfMode());
            drv.AdminPass = "00000000";
            Assert.True(drv.SetConfMode());
            Assert.NotNull(drv.GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actWrite, write));
            Assert.True(drv.SetNormalMode());
            drv.Disconnect();
        }

        [Fact]
        public void OtherLinkKindClosesOldDriverAndNewDriverIsNotOpen()
        {
            SSDUDrv drv = Connect(port, 1);
            SerialDriver tcp = (SerialDriver)typeof(SSDUDrv).GetField("driver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drv);
            Assert.True(tcp.isOpen());
            Assert.False(drv.Connect(new QGSM("/tmp/noSSDUport", 9600, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, 1000, "1", true, 30, false, 1, 1)));
            Assert.False(tcp.isOpen());
            Assert.False(SerialDriver.GetDriver(null, new QTCP("127.0.0.1", (ushort)port, 50, 1000, 1, 1)).isOpen());
        }

        [Fact]
        public void DeadPeerIsTriedErrCntTimes()
        {
            TcpListener dead = new TcpListener(IPAddress.Loopback, 0);
            dead.Start();
            int frames = 0;
            new Thread(() =>
            {
                // принимает запросы и молчит
                BinaryReader r = new BinaryReader(dead.AcceptTcpClient().GetStream());
                while (r.ReadBytes(8).Length == 8) Interlocked.Increment(ref frames);
            }) { IsBackground = true }.Start();

            SSDUDrv drv = Connect(((IPEndPoint)dead.LocalEndpoint).Port, 3);
            Assert.Null(drv.GetSSDU(TypePrmSSDU.tpssRejControl, TypeActSSDU.actRead, new byte[0]));
            Assert.Equal(3, frames);
            dead.Stop();
        }

        [Fact]
        public void PasswordChangeFromMainWindow()
        {
            using (MainForm form = new MainForm(new DASRegister()))
            {
                SetConnection(form, port, 1000);
                SSDUDrv drv = (SSDUDrv)typeof(MainForm).GetField("ssduDrv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                string oldPass = null;
                using (Ui ui = new Ui(f =>
                {
                    if (!(f is DlgChangePass)) return;
                    f.Tag = f;
                    ((CheckBox)Ui.Find(f, "chkAdmin")).Checked = true;
                    Ui.Find(f, "tbOldAdmin").Text = oldPass;
                    Ui.Find(f, "tbNewAdmin").Text = "12345678";
                    ((Button)Ui.Find(f, "btnOK")).PerformClick();
                }))
                {
                    oldPass = "11111111";
                    Ui.Call(form, "mnuBtnChangePass_Click");
                    Assert.Equal(new[] { "Не удалось изменить пароли!" }, ui.Messages);
                    Assert.Equal("00000000", drv.AdminPass);

                    oldPass = "00000000";
                    Ui.Call(form, "mnuBtnChangePass_Click");
                    Assert.Equal("12345678", drv.AdminPass);
                    Assert.Single(ui.Messages);

                    // следующая смена требует нового пароля
                    Ui.Call(form, "mnuBtnChangePass_Click");
                    Assert.Equal(2, ui.Messages.Count);

                    // связь сброшена контроллером: исключение драйвера тоже сообщается
                    TcpListener reset = new TcpListener(IPAddress.Loopback, 0);
                    reset.Start();
                    new Thread(() =>
                    {
                        Socket s = reset.AcceptSocket();
                        s.LingerState = new LingerOption(true, 0);
                        s.Close();
                    }) { IsBackground = true }.Start();
                    SetConnection(form, ((IPEndPoint)reset.LocalEndpoint).Port, 1000);
                    Ui.Call(form, "mnuBtnChangePass_Click");
                    Assert.Equal(3, ui.Messages.Count);
                    Assert.Equal("12345678", drv.AdminPass);
                    reset.Stop();
                }
            }
        }
        private static void SetConnection(MainForm form, int port, int timeout)
        {
            typeof(MainForm).GetField("serialParam", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, new QTCP("127.0.0.1", (ushort)port, 50, timeout, 1, 1));
        }

        [Fact]
        public void ConnectionSettingsSurviveRestart()
        {
            string ini = Path.ChangeExtension(Application.ExecutablePath, "ini");
            try
            {
                DlgConnectCfg dlg = new DlgConnectCfg();
                ((ComboBox)Ui.Find(dlg, "cbType")).SelectedIndex = 0;
                Ui.Find(dlg, "cbPort").Text = "/tmp/ttySSDU";
                ((NumericUpDown)Ui.Find(dlg, "udNetAdr")).Value = 7;
                Ui.Call(dlg, "btnOK_Click");

                QRS232 cfg = (QRS232)new DlgConnectCfg().GetConfig();
                Assert.Equal("/tmp/ttySSDU", cfg.Port);
                Assert.Equal(7, cfg.NetAdr);
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void FailedConnectionAndUserBreakAreReported()
        {
            TcpListener dead = new TcpListener(IPAddress.Loopback, 0);
            dead.Start();
            int deadPort = ((IPEndPoint)dead.LocalEndpoint).Port;
            using (MainForm form = new MainForm(new DASRegister()))
            using (Ui ui = new Ui(f =>
            {
                // "Прервать" во время чтения списка узлов
                if (f is WaitForm && Ui.Find(f, "lblOpName").Text == "Сверяем з/н ССДУ")
                {
                    f.Tag = f;
                    ((Button)Ui.Find(f, "btnBreak")).PerformClick();
                }
            }))
            {
                ((TabControl)Ui.Find(form, "tabControl1")).SelectedIndex = 1;

                SetConnection(form, deadPort, 300);
                dead.Stop();
                Ui.Call(form, "BtnRead_Click");
                Assert.Equal(new[] { "Не могу установить соединение" }, ui.Messages);

                dead = new TcpListener(IPAddress.Loopback, deadPort);
                dead.Start();
                SetConnection(form, deadPort, 3000);
                Ui.Call(form, "BtnRead_Click");
                Assert.Equal("Прервано пользователем", ui.Messages[1]);
                dead.Stop();
            }
        }
    }
}
