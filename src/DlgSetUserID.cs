using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Лицевые счета абонентов
    /// </summary>
    public class DlgSetUserID : Form
    {
        public DlgSetUserID(string snSSDU, string[] snNodes)
        {
        }
    }
}
