namespace SSDUUtil
{
    /// <summary>
    /// Показания счетчиков на начало выбранного месяца
    /// </summary>
    public class FrameNodeMonthRead : FrameNodeRead
    {
        public FrameNodeMonthRead() : base(TypePrmSSDU.tpssMonthE, "Month")
        {
            lblDate.Text = "Месяц:";
            dtpDate.CustomFormat = "MM.yyyy";
        }
    }
}
