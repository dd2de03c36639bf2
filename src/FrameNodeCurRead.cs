namespace SSDUUtil
{
    public class FrameNodeCurRead : FrameNodeRead
    {
    }
}
