using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Общая часть вкладок чтения данных с точек учета
    /// </summary>
    public class FrameNodeRead : BazeFrame
    {
        public DSaveFileToBaze SaveFileToBaze;
        public DGetSnSSDU GetSnSSDU;

        public void Init(ListBox nodeList)
        {
        }
    }
}
