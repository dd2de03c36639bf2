namespace SSDUUtil
{
    public class FrameTask : BazeFrame
    {
    }
}
