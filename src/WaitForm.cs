using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Окно ожидания выполнения операции
    /// </summary>
    public class WaitForm : Form
    {
        public bool UserBreak;

        public WaitForm(SSDUDrv drv, Form owner)
        {
        }
    }
}
