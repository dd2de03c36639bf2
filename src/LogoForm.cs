using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Заставка программы
    /// </summary>
    public class LogoForm : Form
    {
    }
}
