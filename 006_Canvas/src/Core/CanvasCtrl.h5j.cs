using System.Drawing;

namespace Canvas
{
    public partial class CanvasCtrl
    {
        public RectangleF ToScreen(RectangleF unitrect)
        {
            return ScreenUtils.ToScreen(m_canvaswrapper, unitrect);
        }
    }
}
