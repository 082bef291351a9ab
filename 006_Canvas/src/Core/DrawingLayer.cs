/*
 * Holds one layer's drawing objects in the order they were added, draws them in that order, and
 * raises ContentChanged after each add, delete or copy. Protobuf stores the id, the width, the
 * visibility, the colour as an ARGB integer and the objects through their DrawObjectBase base
 * type. On load, each object's Layer is pointed back at this layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using Canvas.MyDrawTools;
using ProtoBuf;
using CydeTo.DataTools;

namespace Canvas
{
    /// <summary>
    /// 图层：按加入顺序保存图元
    /// </summary>
    [ProtoContract]
    public partial class DrawingLayer : ICanvasLayer
    {
        /// <summary>
        /// Insertion order is draw order. AddObject and CopyFrom keep the same instance from
        /// appearing twice.
        /// </summary>
        private List<IDrawObject> m_objects = new List<IDrawObject>();

        public event Action<DrawingLayer> ContentChanged;

        public DrawingLayer()
        {
            Id = "0";
            Color = Color.Black;
            Width = 0;
            Visible = true;
        }

        public DrawingLayer(string id, Color color, float width) : this()
        {
            Id = id;
            Color = color;
            Width = width;
        }

        [ProtoMember(1)]
        public string Id { get; set; }

        [ProtoMember(2)]
        public float Width { get; set; }

        [ProtoMember(3)]
        public bool Visible { get; set; }

        public Color Color { get; set; }

        /// <summary>
        /// Color itself is not a protobuf member. It travels as this ARGB integer, and the setter
        /// rebuilds it on load.
        /// </summary>
        [ProtoMember(4)]
        private int ColorArgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }

        /// <summary>
        /// 序列化用：图元以其基类保存，类型由 DataModel 注册的子类型区分
        /// </summary>
        [ProtoMember(5, OverwriteList = true)]
        private List<DrawObjectBase> SerializedObjects
        {
            // Only objects derived from DrawObjectBase are written; any other IDrawObject in the
            // list is left out of the saved data.
            get { return m_objects.OfType<DrawObjectBase>().ToList(); }
            set
            {
                // Replaces the list rather than appending to it, so a load never mixes with
                // earlier content. A null value leaves the layer empty.
                m_objects = new List<IDrawObject>();
                if (value == null) return;
                foreach (var obj in value)
                {
                    obj.Layer = this;
                    m_objects.Add((IDrawObject)obj);
                }
            }
        }

        /// <summary>
        /// 图层所在的模型
        /// </summary>
        public IModel Model { get; set; }

        public IEnumerable<IDrawObject> Objects
        {
            get { return m_objects; }
        }

        /// <summary>
        /// Returns the layer's own list, so changes made through it skip the duplicate check and
        /// raise no ContentChanged.
        /// </summary>
        public List<IDrawObject> GetDrawObjects()
        {
            return m_objects;
        }

        public List<Frame> WindowFrames
        {
            get { return m_objects.OfType<Frame>().ToList(); }
        }

        public void AddObject(IDrawObject drawobject)
        {
            if (drawobject == null || m_objects.Contains(drawobject)) return;
            if (drawobject is DrawObjectBase)
                ((DrawObjectBase)drawobject).Layer = this;
            m_objects.Add(drawobject);
            TriggerContentChanged();
        }

        public void DeleteObjects(IEnumerable<IDrawObject> objects)
        {
            // Snapshots the input first, so a query over this same list can be passed without
            // breaking RemoveAll. The event fires even when nothing was removed.
            var removed = objects.ToList();
            m_objects.RemoveAll(removed.Contains);
            TriggerContentChanged();
        }

        /// <summary>
        /// 把另一图层的图元加到本图层的图元之后
        /// </summary>
        public void CopyFrom(DrawingLayer layer)
        {
            foreach (var obj in layer.Objects)
            {
                // The objects are shared, not cloned: the source layer still lists them, but their
                // Layer now points here.
                if (m_objects.Contains(obj)) continue;
                if (obj is DrawObjectBase)
                    ((DrawObjectBase)obj).Layer = this;
                m_objects.Add(obj);
            }
            TriggerContentChanged();
        }

        public void TriggerContentChanged()
        {
            ContentChanged?.Invoke(this);
        }

        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Draws from a copy of the list, so an object's Draw can change the layer's contents
            // without invalidating the loop.
            foreach (var obj in m_objects.ToList())
                obj.Draw(canvas, unitrect);
        }
    }
}

namespace Canvas
{
    public partial class DrawingLayer
    {
        /// <summary>The wall the layer's frames stand in, when it has one.</summary>
        public ReferenceWall ReferenceWall
        {
            // Null when the layer holds no ReferenceWall; if there are several, the earliest added
            // is returned.
            get { return m_objects.OfType<ReferenceWall>().FirstOrDefault(); }
        }
    }
}

namespace Canvas
{
    public partial class DrawingLayer
    {
        /// <summary>The order attributes of a design with no frame, kept with its layer.</summary>
        public List<OrderAttrData> OrderAttrs { get; set; } = new List<OrderAttrData>();
    }
}
