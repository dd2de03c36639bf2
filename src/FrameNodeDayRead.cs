namespace SSDUUtil
{
    /// <summary>
    /// Показания счетчиков на начало выбранных суток
    /// </summary>
    public class FrameNodeDayRead : FrameNodeRead
    {
        public FrameNodeDayRead() : base(TypePrmSSDU.tpssDayE, "Day")
        {
        }
    }
}
