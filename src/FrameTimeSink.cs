namespace SSDUUtil
{
    public class FrameTimeSink : BazeFrame
    {
    }
}
