using System.Windows.Forms;
using Canvas;

// A canvas at one pixel per millimetre whose clicks go through the control's own mouse handling.
internal class ClickCanvas : CanvasCtrl
{
    public ClickCanvas(DesignModel model) : base(null, model)
    {
        Size = new System.Drawing.Size(1800, 1500);
        m_screenResolution = 1;
    }

    public void Click(double x, double y)
    {
        var p = ToScreen(new UnitPoint(x, y));
        var e = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
        OnMouseDown(e);
        OnMouseUp(e);
    }

    // The tool drawn with a click at each point given (x, y, x, y ...).
    public void Draw(string tool, params double[] xy)
    {
        CommandSelectDrawTool(tool);
        for (int i = 0; i < xy.Length; i += 2)
            Click(xy[i], xy[i + 1]);
        CommandEscape();
    }
}
