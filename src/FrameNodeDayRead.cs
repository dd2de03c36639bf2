namespace SSDUUtil
{
    public class FrameNodeDayRead : FrameNodeRead
    {
    }
}
