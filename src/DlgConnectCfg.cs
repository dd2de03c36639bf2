using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Редактор соединений
    /// </summary>
    public class DlgConnectCfg : Form
    {
        public QSerialParam GetConfig()
        {
            return new QTCP("127.0.0.1", 10001, 100, 3000, 3, 1);
        }
    }
}
