using System;
using System.Text;
using SSDUUtil;

namespace SSDUQueryDrv
{
    /// <summary>
    /// Драйвер протокола обмена с ССДУ-02: запрос - заголовок из 8 байт (сетевой адрес, функция,
    /// длина, ключ, параметр, действие) и данные; ответ - заголовок из 6 байт (сетевой адрес,
    /// функция, длина, параметр, результат) и данные.
    /// </summary>
    public class SSDUDrv
    {
        /// <summary>
        /// Наименование текущей операции, его показывает окно ожидания
        /// </summary>
        public string OpName;
        /// <summary>
        /// Закешированные пароли администратора и коммерческий
        /// </summary>
        public string AdminPass = "00000000";
        public string ComercPass = "00000000";

        private ushort writeKey;
        private ushort clearKey;
        private SerialDriver driver;
        private QSerialParam serialParam;
        private DOneSecondEvent oneSecondEvent;

        public SSDUDrv(ushort writeKey, ushort clearKey)
        {
            this.writeKey = writeKey;
            this.clearKey = clearKey;
        }

        /// <summary>
        /// Обратный отсчет до разрыва связи, передается транспорту
        /// </summary>
        public DOneSecondEvent OneSecondEvent
        {
            get { return oneSecondEvent; }
            set
            {
                oneSecondEvent = value;
                if (driver != null) driver.OneSecondEvent = value;
            }
        }

        public bool Connect(QSerialParam prm)
        {
            serialParam = prm;
            driver = SerialDriver.GetDriver(driver, prm);
            driver.OneSecondEvent = oneSecondEvent;
            return driver.Connect(prm);
        }

        public bool isOpen()
        {
            return driver != null && driver.isOpen();
        }

        public void Disconnect()
        {
            driver.Disconnect();
        }

        /// <summary>
        /// Закрывает транспорт и сбрасывает закешированные пароли
        /// </summary>
        public void CloseDriver()
        {
            AdminPass = "00000000";
            ComercPass = "00000000";
            if (driver != null) driver.CloseDriver();
        }

        /// <summary>
        /// Обмен с ССДУ: возвращает данные ответа или null, если ответа нет, он не соответствует
        /// запросу или ССДУ отказала. Обмен повторяется до ErrCnt раз.
        /// </summary>
        public byte[] GetSSDU(TypePrmSSDU prm, TypeActSSDU act, byte[] data)
        {
            byte[] req = new byte[8 + data.Length];
            ushort key = act == TypeActSSDU.actWrite ? writeKey : act == TypeActSSDU.actClear ? clearKey : (ushort)0;
            req[0] = (byte)serialParam.NetAdr;
            req[1] = (byte)TypeFunc.fSSDUPrmEX;
            req[2] = (byte)(req.Length & 0xFF);
            req[3] = (byte)(req.Length >> 8);
            req[4] = (byte)(key & 0xFF);
            req[5] = (byte)(key >> 8);
            req[6] = (byte)prm;
            req[7] = (byte)act;
            Array.Copy(data, 0, req, 8, data.Length);

            for (int i = 0; i < Math.Max(1, serialParam.ErrCnt); i++)
            {
                byte[] ans = driver.Exchange(req);
                if (ans == null || ans.Length < 6 || ans.Length != ans[2] + 256 * ans[3]
                    || ans[0] != req[0] || ans[1] != req[1] || ans[4] != req[6])
                    continue;

                // ССДУ отказала: пароль, режим или запрос неверны
                if (ans[5] != 0) return null;

                byte[] res = new byte[ans.Length - 6];
                Array.Copy(ans, 6, res, 0, res.Length);
                return res;
            }
            return null;
        }

        /// <summary>
        /// Переключение режима ССДУ (1 - конфигурирование, 0 - опрос) с проверкой
        /// </summary>
        private bool SetMode(byte rej)
        {
            byte[] data = new byte[9];
            Encoding.ASCII.GetBytes(AdminPass, 0, 8, data, 0);
            data[8] = rej;
            if (GetSSDU(TypePrmSSDU.tpssRejControl, TypeActSSDU.actWrite, data) == null) return false;

            byte[] ans = GetSSDU(TypePrmSSDU.tpssRejControl, TypeActSSDU.actRead, new byte[0]);
            return ans != null && ans.Length >= 4 && new MCurRej(ans, 0).rej == rej;
        }

        public bool SetConfMode()
        {
            return SetMode(1);
        }

        public bool SetNormalMode()
        {
            return SetMode(0);
        }

        /// <summary>
        /// Версия ПО ССДУ (SOFT_VER узла 0), например 0x0303 - 3.03
        /// </summary>
        public float GetSoftVerFlt()
        {
            QSet node = new QSetT0(0);
            QSet mask = new QSetT6(MNodeCfgGS.SOFT_VER);
            byte[] data = new byte[node.SendToStream(null, 0) + mask.SendToStream(null, 0)];
            mask.SendToStream(data, node.SendToStream(data, 0));

            byte[] ans = GetSSDU(TypePrmSSDU.tpssConfigNode, TypeActSSDU.actRead, data);
            if (ans == null) throw new Exception();

            ushort ver = new MNodeCfgGS(MNodeCfgGS.SOFT_VER, ans, 0).soft_ver;
            return (ver >> 8) + (ver & 0xFF) / 100.0F;
        }
    }
}
