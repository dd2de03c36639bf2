namespace SSDUUtil
{
    /// <summary>
    /// Регистрация программы
    /// </summary>
    public class DASRegister
    {
        public bool isValid()
        {
            return false;
        }

        public void SaveToIni()
        {
        }

        public ushort GetWriteKey()
        {
            return 0;
        }

        public ushort GetClearKey()
        {
            return 0;
        }
    }
}
