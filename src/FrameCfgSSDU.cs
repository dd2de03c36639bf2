namespace SSDUUtil
{
    public class FrameCfgSSDU : BazeFrame
    {
    }
}
