namespace SSDUUtil
{
    /// <summary>
    /// Осреднение на датчике и его подзамерах
    /// </summary>
    public class MGrEpSrez
    {
        /// <summary>
        /// subEpList starts null and must be filled before use; grEp starts as four -1 values.
        /// </summary>
        public MEpSrez grEp;
        public MEpSrez[] subEpList;
        public MGrEpSrez()
        {
            grEp = new MEpSrez();
        }
    }
}
