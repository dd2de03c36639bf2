using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Смена паролей
    /// </summary>
    public class DlgChangePass : Form
    {
        public DlgChangePass(string adminPass, string comercPass)
        {
        }

        public bool isUpdateAdmin() { return false; }

        public bool isUpdateComerc() { return false; }

        public byte[] GetOldAdminPass() { return new byte[8]; }

        public byte[] GetNewAdminPass() { return new byte[8]; }

        public byte[] GetOldComercPass() { return new byte[8]; }

        public byte[] GetNewComercPass() { return new byte[8]; }
    }
}
