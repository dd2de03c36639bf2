namespace SSDUUtil
{
    public class FrameNodeMonthRead : FrameNodeRead
    {
    }
}
