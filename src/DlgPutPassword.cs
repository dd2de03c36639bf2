using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Ввод пароля
    /// </summary>
    public class DlgPutPassword : Form
    {
        public DlgPutPassword(string caption)
        {
            this.Text = caption;
        }

        public void SetPass(string pass)
        {
        }
    }
}
