/*
 * Holds the layers, the selection and a shared name-to-type table of drawing tools, and makes
 * protobuf-net able to write the model. Constructing a model lets a subclass fill the tool table,
 * then adds every tool type, and the model's own type, to protobuf-net's default type model as
 * subtypes, base classes before derived ones. Only the layer list is serialized; after loading,
 * each layer's back-reference and the active layer are restored. Hit tests and snapping look only
 * at the active layer, while deletion reaches every layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Canvas.DrawTools;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Canvas
{
    /// <summary>
    /// 画布的数据：图层、选中的图元和按名字注册的图形工具
    /// </summary>
    [ProtoContract]
    public partial class DataModel : IModel
    {
        // Tools are selected by MenuName and registered by ObjectType, which differ only in the
        // case of the first letter ("Sash" and "sash").
        protected static Dictionary<string, Type> m_toolTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Types already added to the runtime model, shared by every DataModel, so each type is
        /// registered once per process.
        /// </summary>
        private static readonly HashSet<Type> s_protoTypes = new HashSet<Type>();

        /// <summary>
        /// The selection in the order objects were added; SelectedObjects hands out this list
        /// itself.
        /// </summary>
        private readonly List<IDrawObject> m_selection = new List<IDrawObject>();

        public DataModel()
        {
            // Called from the constructor, so an override runs before the subclass's own
            // constructor body.
            InitDrawToolsType();
            foreach (var type in m_toolTypes.Values.ToList())
                RegisterProtoType(type, typeof(DrawObjectBase));
            RegisterProtoType(GetType(), typeof(DataModel));
            // Starts with one layer named 0, which is also the active layer.
            m_layers = new List<DrawingLayer> { new DrawingLayer("0", Color.Black, 0) { Model = this } };
            m_activeLayer = m_layers[0];
        }

        /// <summary>
        /// OverwriteList makes the loaded layers replace the default layer rather than be added to
        /// it.
        /// </summary>
        [ProtoMember(1, OverwriteList = true)]
        private List<DrawingLayer> m_layers;

        /// <summary>
        /// Not serialized; after loading it is always the first layer.
        /// </summary>
        private DrawingLayer m_activeLayer;

        [ProtoAfterDeserialization]
        private void AfterDeserialization()
        {
            // A missing or empty list becomes a single default layer, so ActiveLayer is never
            // null.
            if (m_layers == null || m_layers.Count == 0)
                m_layers = new List<DrawingLayer> { new DrawingLayer("0", Color.Black, 0) };
            // Each layer's back-reference to the model isn't serialized, so it is set again here.
            m_layers.ForEach(l => l.Model = this);
            m_activeLayer = m_layers[0];
        }

        /// <summary>
        /// 注册图形工具；构造时每个工具也登记为序列化时 DrawObjectBase 的子类型，模型自身登记为 DataModel 的子类型
        /// </summary>
        protected virtual void InitDrawToolsType()
        {
        }

        internal static void RegisterProtoType(Type type, Type root)
        {
            lock (s_protoTypes)
            {
                // Stops at the root, at types outside its hierarchy, at types holding interfaces
                // and at types already added; HashSet.Add returns false for the last of these.
                if (type == root || !root.IsAssignableFrom(type) || HoldsInterfaces(type) || !s_protoTypes.Add(type))
                    return;
                // Registers the base class first, so it is known below the root before this type
                // is hung on it; when the base is the root the call returns at once.
                RegisterProtoType(type.BaseType, root);
                try
                {
                    // Each type becomes a subtype of its direct base class rather than of the
                    // root, which keeps the class chain.
                    RuntimeTypeModel.Default[type.BaseType].AddSubType(StableFieldNumber(type.FullName), type);
                }
                catch (InvalidOperationException)
                {
                    // A tool registered after a design was saved or loaded (the grille designer's)
                    // stays out of the binary format.
                }
            }
        }

        /// <summary>
        /// 有成员是接口(或接口的列表)的图元写不进二进制格式(花件的内容另存为 XML)
        /// </summary>
        private static bool HoldsInterfaces(Type type)
        {
            // Looks only at members declared on the type itself that carry ProtoMember; a field or
            // property typed as an interface, or as a generic such as a list with an interface
            // argument, counts.
            return type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(m => m.IsDefined(typeof(ProtoMemberAttribute), false))
                .Select(m => m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType)
                .Any(t => t.IsInterface || (t.IsGenericType && t.GetGenericArguments().Any(a => a.IsInterface)));
        }

        // Subtype tags above the members' own numbers and past the range protobuf reserves
        // (19000-19999), the same for a type on every run.
        private static int StableFieldNumber(string name)
        {
            // Hashes the name's characters with xor and multiply in unsigned 32-bit arithmetic,
            // which wraps on overflow by default.
            uint hash = 2166136261;
            foreach (char c in name)
                hash = (hash ^ c) * 16777619;
            // The result lies between 20000 and 519999.
            return 20000 + (int)(hash % 500000);
        }

        public static IDrawObject NewDrawObject(string objecttype)
        {
            Type type;
            // A null or unknown name gives null; the lookup ignores case.
            if (objecttype == null || !m_toolTypes.TryGetValue(objecttype, out type))
                return null;
            // The tool type needs a parameterless constructor; a type that isn't an IDrawObject
            // yields null.
            return Activator.CreateInstance(type) as IDrawObject;
        }

        public DrawingLayer ActiveLayer
        {
            get { return m_activeLayer; }
            set { m_activeLayer = value; }
        }

        ICanvasLayer IModel.ActiveLayer
        {
            get { return m_activeLayer; }
            // Throws InvalidCastException when given a layer that isn't a DrawingLayer.
            set { m_activeLayer = (DrawingLayer)value; }
        }

        public ICanvasLayer[] Layers
        {
            // A copy, so callers can't add or remove layers through it.
            get { return m_layers.ToArray(); }
        }

        public IEnumerable<IDrawObject> SelectedObjects
        {
            get { return m_selection; }
        }

        public int SelectedCount
        {
            get { return m_selection.Count; }
        }

        public IDrawObject CreateObject(string type, UnitPoint point, ISnapPoint snappoint)
        {
            var obj = NewDrawObject(type);
            // Only DrawObjectBase objects are initialised, and with no canvas.
            if (obj is DrawObjectBase)
                ((DrawObjectBase)obj).InitializeFromModel(null, point, m_activeLayer, snappoint);
            return obj;
        }

        /// <summary>
        /// A null layer means the active layer.
        /// </summary>
        public void AddObject(ICanvasLayer layer, IDrawObject drawobject)
        {
            ((DrawingLayer)(layer ?? m_activeLayer)).AddObject(drawobject);
        }

        public void DeleteObjects(IEnumerable<IDrawObject> objects)
        {
            var list = objects.ToList();
            foreach (var layer in m_layers)
                layer.DeleteObjects(list);
            // Deleted objects also leave the selection.
            m_selection.RemoveAll(list.Contains);
        }

        public void MoveObjects(UnitPoint offset, IEnumerable<IDrawObject> objects)
        {
            foreach (var obj in objects)
                obj.Move(offset);
        }

        public void ClearAllObject()
        {
            foreach (var layer in m_layers)
                layer.GetDrawObjects().Clear();
            m_selection.Clear();
        }

        public void AddSelectedObject(IDrawObject drawobject)
        {
            if (drawobject is DrawObjectBase)
                ((DrawObjectBase)drawobject).Selected = true;
            // The flag is set each time, but the list holds an object only once.
            if (!m_selection.Contains(drawobject))
                m_selection.Add(drawobject);
        }

        public void RemoveSelectedObject(IDrawObject drawobject)
        {
            if (drawobject is DrawObjectBase)
                ((DrawObjectBase)drawobject).Selected = false;
            m_selection.Remove(drawobject);
        }

        public void ClearSelectedObjects()
        {
            foreach (var obj in m_selection.OfType<DrawObjectBase>())
                obj.Selected = false;
            m_selection.Clear();
        }

        public bool IsSelected(IDrawObject drawobject)
        {
            return m_selection.Contains(drawobject);
        }

        public List<IDrawObject> GetHitObjects(ICanvas canvas, UnitPoint point)
        {
            // Keeps layer order, so the last hit is the one drawn last.
            return m_activeLayer.Objects.Where(o => o.PointInObject(canvas, point)).ToList();
        }

        public List<IDrawObject> GetHitObjects(ICanvas canvas, RectangleF selection, bool anyPoint)
        {
            return m_activeLayer.Objects.Where(o => o.ObjectInRectangle(canvas, selection, anyPoint)).ToList();
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, Type[] runningsnaptypes, Type usersnaptype)
        {
            // Only objects under the point are asked, in layer order, and the first that offers a
            // snap wins.
            var objects = GetHitObjects(canvas, point);
            foreach (var obj in objects)
            {
                var snap = obj.SnapPoint(canvas, point, objects, runningsnaptypes, usersnaptype);
                if (snap != null) return snap;
            }
            return null;
        }
    }
}

namespace Canvas
{
    public partial class DataModel
    {
        /// <summary>
        /// The pictures attached to the drawing (an order's annex photos), by their url.
        /// </summary>
        public List<GlassPatternInfo> GlassPattern { get; set; }

        /// <summary>
        /// Neither this nor the GlassPattern list carries a ProtoMember, so the binary format
        /// leaves them out.
        /// </summary>
        public class GlassPatternInfo
        {
            public string url { get; set; }
        }
    }
}
