using System;

namespace Canvas
{
    public partial class CanvasWrapper : IDisposable
    {
        /// <summary>
        /// 放开这次绘制的 Graphics
        /// </summary>
        public void Dispose()
        {
            m_graphics?.Dispose();
            m_graphics = null;
        }
    }
}
