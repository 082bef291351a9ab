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

    // A press at a point of the drawing, the mouse moved to another and released there.
    public void Drag(double x1, double y1, double x2, double y2)
    {
        var from = ToScreen(new UnitPoint(x1, y1));
        var to = ToScreen(new UnitPoint(x2, y2));
        OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, (int)from.X, (int)from.Y, 0));
        OnMouseMove(new MouseEventArgs(MouseButtons.Left, 1, (int)to.X, (int)to.Y, 0));
        OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, (int)to.X, (int)to.Y, 0));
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
