using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Диалог регистрации программы
    /// </summary>
    public class DlgReg : Form
    {
        public DlgReg(DASRegister reg)
        {
            this.Text = "Регистрация";
        }
    }
}
