namespace SSDUUtil
{
    public class FrameCalendar : BazeFrame
    {
    }
}
