namespace SSDUUtil
{
    public class FrameCfgPort : BazeFrame
    {
    }
}
