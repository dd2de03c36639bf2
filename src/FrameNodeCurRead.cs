/*
 * Reads full energy totals as of now into the Current section, with the date panel hidden.
 */
namespace SSDUUtil
{
    /// <summary>
    /// Текущие показания счетчиков
    /// </summary>
    public class FrameNodeCurRead : FrameNodeRead
    {
        public FrameNodeCurRead() : base(TypePrmSSDU.tpssFullE, "Current")
        {
            panelDate.Visible = false;
        }
    }
}
