using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Ввод заводского номера ССДУ
    /// </summary>
    public class DlgPutSN : Form
    {
        public TextBox textBox1 = new TextBox();
    }
}
