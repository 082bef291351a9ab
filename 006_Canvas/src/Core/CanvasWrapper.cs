/*
 * Gives drawing code one object that carries both the drawing surface and the coordinate
 * conversions of a CanvasCtrl. Every conversion defers to the control, so it follows the current
 * scale and pan at once; only the Graphics and the client rectangle belong to the wrapper. Saved
 * transforms form a stack, and calls to SaveTransform and RestoreTransform must come in pairs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;

namespace Canvas
{
    /// <summary>
    /// 一次绘制时的画布：CanvasCtrl 的坐标换算加上这次绘制的 Graphics
    /// </summary>
    public partial class CanvasWrapper : ICanvas
    {
        private readonly CanvasCtrl m_canvas;
        private Graphics m_graphics;
        private Rectangle m_rect;
        /// <summary>
        /// Graphics states saved by SaveTransform, restored last first.
        /// </summary>
        private readonly Stack<GraphicsState> m_states = new Stack<GraphicsState>();

        public CanvasWrapper(CanvasCtrl canvas)
            : this(canvas, null, Rectangle.Empty)
        {
        }

        public CanvasWrapper(CanvasCtrl canvas, Graphics graphics, Rectangle clientrect)
        {
            m_canvas = canvas;
            m_graphics = graphics;
            m_rect = clientrect;
        }

        public CanvasCtrl CanvasCtrl
        {
            get { return m_canvas; }
        }

        public IModel DataModel
        {
            get { return m_canvas.Model; }
        }

        public Graphics Graphics
        {
            get { return m_graphics; }
            set { m_graphics = value; }
        }

        public Rectangle ClientRectangle
        {
            get { return m_rect; }
            set { m_rect = value; }
        }

        public int Height
        {
            // An empty rectangle, as left by the one-argument constructor, falls back to the
            // control's height.
            get { return m_rect.IsEmpty ? m_canvas.ClientRectangle.Height : m_rect.Height; }
        }

        public float ToScreen(double unitvalue)
        {
            return m_canvas.ToScreen(unitvalue);
        }

        public PointF ToScreen(UnitPoint unitpoint)
        {
            return m_canvas.ToScreen(unitpoint);
        }

        public RectangleF ToScreen(RectangleF unitrect)
        {
            return ScreenUtils.ToScreen(this, unitrect);
        }

        public double ToUnit(float screenvalue)
        {
            return m_canvas.ToUnit(screenvalue);
        }

        public UnitPoint ToUnit(PointF screenpoint)
        {
            return m_canvas.ToUnit(screenpoint);
        }

        /// <summary>
        /// 线宽以设计单位给出，屏幕上至少一个像素
        /// </summary>
        public Pen CreatePen(Color color, float unitWidth = 1)
        {
            // Example: a width of 1 unit at scale 0.3 is 0.3 pixels, so the pen is 1 pixel wide;
            // at scale 5 it is 5 pixels.
            return new Pen(color, System.Math.Max(1f, ToScreen(unitWidth)));
        }

        public void DrawLine(ICanvas canvas, Pen pen, UnitPoint p1, UnitPoint p2)
        {
            // Draws on the canvas passed in, not on this wrapper, so it works with any ICanvas.
            canvas.Graphics.DrawLine(pen, canvas.ToScreen(p1), canvas.ToScreen(p2));
        }

        public void Invalidate()
        {
            // Always marks the cached layers dirty, so the next paint redraws them.
            m_canvas.DoInvalidate(true);
        }

        public void SaveTransform()
        {
            m_states.Push(m_graphics.Save());
        }

        public void RestoreTransform()
        {
            // A restore with nothing saved does nothing.
            if (m_states.Count > 0)
                m_graphics.Restore(m_states.Pop());
        }
    }
}

namespace Canvas
{
    public partial class CanvasWrapper : IDisposable
    {
        /// <summary>
        /// 放开这次绘制的 Graphics
        /// </summary>
        public void Dispose()
        {
            // The field is null afterwards, so a second call does nothing.
            m_graphics?.Dispose();
            m_graphics = null;
        }
    }
}
