using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Конфигурация узла
    /// </summary>
    public class FrameNodeCFG : BazeFrame
    {
        public DNeedUpdateSSDUCfg NeedUpdateSSDUCfg;

        public void Init(ListBox nodeList)
        {
        }
    }
}
