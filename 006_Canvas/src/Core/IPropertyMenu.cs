using System;

namespace Canvas
{
    /// <summary>
    /// 选中图元的属性面板
    /// </summary>
    public interface IPropertyMenu
    {
        event Action PropertyChanged;

        /// <summary>
        /// 把面板指向选中的图元
        /// </summary>
        void SetMenu(IDrawObject obj, CanvasCtrl canvas);

        /// <summary>
        /// 挂上各编辑框的改动事件
        /// </summary>
        void SetCheckItemStatus();

        /// <summary>
        /// 摘下各编辑框的改动事件
        /// </summary>
        void _SetCheckItemStatus();
    }

    /// <summary>
    /// 标明属性面板编辑哪一种图元
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PropertyMenuAttribute : Attribute
    {
        public Type RelatedObject { get; set; }
    }
}
