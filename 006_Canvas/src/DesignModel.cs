/*
 * Extends the shared drawing model with the window-design shape kinds and adds saving to and
 * loading from a byte array. InitDrawToolsType fills the tool table the base model uses, keyed by
 * each shape's ObjectType, and passes extra part types to RegisterProtoType with DrawObjectBase as
 * their base. SerializeModel writes the whole model with protobuf-net. DeserializeModel reads such
 * bytes into a separate model and moves the objects of its active layer onto this model's active
 * layer.
 */
using ProtoBuf;
using System;
using System.Linq;
using System.Collections.Generic;
using Canvas;
using System.IO;
using Canvas.DrawTools;
using Canvas.MyDrawTools;
using System.Windows.Forms;

namespace Canvas
{
    /// <summary>
    /// 设计文件
    /// </summary>
    public partial class DesignModel : DataModel
    { 
        /// <summary>
        /// 注册图形工具
        /// </summary>
        protected override void InitDrawToolsType()
        {
            // The base registrations run first, so the design shapes below are added to the table
            // the base model has already filled.
            base.InitDrawToolsType();
            // Each shape is stored under its own ObjectType key, which maps that key to the class
            // that implements the shape.
            m_toolTypes[MyDrawTools.Frame.ObjectType] = typeof(Frame);
            m_toolTypes[MyDrawTools.Bar.ObjectType] = typeof(Bar);
            m_toolTypes[MyDrawTools.Mullion.ObjectType] = typeof(Mullion);
            m_toolTypes[MyDrawTools.Glass.ObjectType] = typeof(Glass);
            m_toolTypes[MyDrawTools.LeafWindow.ObjectType] = typeof(LeafWindow);
            m_toolTypes[MyDrawTools.Sash.ObjectType] = typeof(Sash);
            m_toolTypes[MyDrawTools.DoubleLeaf.ObjectType] = typeof(DoubleLeaf);
            m_toolTypes[MyDrawTools.DoubleScreenLeaf.ObjectType] = typeof(DoubleScreenLeaf);
            m_toolTypes[MyDrawTools.FoldLeaf.ObjectType] = typeof(FoldLeaf);
            m_toolTypes[MyDrawTools.Corner.ObjectType] = typeof(Corner);
            m_toolTypes[MyDrawTools.Couple.ObjectType] = typeof(Couple);
            m_toolTypes[MyDrawTools.ScreenLeaf.ObjectType] = typeof(ScreenLeaf);
            m_toolTypes[MyDrawTools.FrameArc.ObjectType] = typeof(FrameArc);
            m_toolTypes[MyDrawTools.FrameJoinedArc.ObjectType] = typeof(FrameJoinedArc);
            m_toolTypes[MyDrawTools.FrameJoinedArc2.ObjectType] = typeof(FrameJoinedArc2);
            m_toolTypes[MyDrawTools.FrameCorner.ObjectType] = typeof(FrameCorner);
            m_toolTypes[MyDrawTools.FrameQuadrangle.ObjectType] = typeof(FrameQuadrangle);
            m_toolTypes[MyDrawTools.FlyScreen.ObjectType] = typeof(FlyScreen);
            m_toolTypes[MyDrawTools.LouverWindow.ObjectType] = typeof(LouverWindow);
            m_toolTypes[MyDrawTools.LouverSash.ObjectType] = typeof(LouverSash);
            m_toolTypes[MyDrawTools.DoubleLouverLeaf.ObjectType] = typeof(DoubleLouverLeaf);
            m_toolTypes[MyDrawTools.FoldLouverLeaf.ObjectType] = typeof(FoldLouverLeaf);
            m_toolTypes[MyDrawTools.FoldScreenLeaf.ObjectType] = typeof(FoldScreenLeaf);
            m_toolTypes[MyDrawTools.ScreenSash.ObjectType] = typeof(ScreenSash);
            m_toolTypes[MyDrawTools.VScreenSash.ObjectType] = typeof(VScreenSash);
            m_toolTypes[MyDrawTools.TopView.ObjectType] = typeof(TopView);
            // Parts that are saved inside the leaf kinds without being tools of their own.
            RegisterProtoType(typeof(Shutter), typeof(DrawObjectBase));
            RegisterProtoType(typeof(Flip), typeof(DrawObjectBase));
            // The grille designed over a sash is saved with its frame.
            RegisterProtoType(typeof(GridCanvas.GridFrame), typeof(DrawObjectBase));
            RegisterProtoType(typeof(GridCanvas.GridBar), typeof(DrawObjectBase));
            m_toolTypes[MyDrawTools.FrameDoorWindow.ObjectType] = typeof(FrameDoorWindow);
            m_toolTypes[MyDrawTools.Fence.ObjectType] = typeof(Fence);
            m_toolTypes[MyDrawTools.ReferenceWall.ObjectType] = typeof(ReferenceWall);
        }
 
        /// <summary>
        /// 当前图层上的框
        /// </summary>
        public List<Frame> WindowFrames
        {
            // Returns whatever the active layer returns at each call and caches nothing here, so
            // the result follows any change of active layer.
            get { return ActiveLayer.WindowFrames; }
        }

        /// <summary>
        /// 序列化model
        /// </summary>
        /// <exception cref="InvalidOperationException"/>
        public byte[] SerializeModel()
        {
            // The stream lives only inside the using block, so the bytes must be copied out with
            // ToArray before it is disposed.
            using (MemoryStream stream = new MemoryStream())
            { 
                // Writes this model's object graph with protobuf-net, and failures surface as the
                // exceptions declared above.
                ProtoBuf.Serializer.Serialize(stream, this);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 反序列化model
        /// </summary>
        /// <exception cref="InvalidOperationException" />
        /// <exception cref="ProtoBuf.ProtoException" />
        public void DeserializeModel(byte[] content)
        {
            // A null input returns at once and leaves the current objects in place, while any
            // non-null content clears the model first.
            if (content == null) return;
            // Clearing happens before parsing, so if the bytes fail to parse, the model is left
            // empty.
            this.ClearAllObject();
            using (MemoryStream stream = new MemoryStream(content))
            { 
                // protobuf-net builds a separate DesignModel instance, and its objects are then
                // taken over one by one instead of this instance being replaced.
                DesignModel target = ProtoBuf.Serializer.Deserialize<DesignModel>(stream);
                // Only the loaded model's active layer is read, so objects on its other layers are
                // not copied.
                foreach (IDrawObject obj in target.ActiveLayer.Objects)
                { 
                    // Objects are pointed at this model's layer before being added, so they no
                    // longer refer to the temporary model, while objects that are not
                    // DrawObjectBase are added without that change.
                    if (obj is DrawObjectBase)
                        (obj as DrawObjectBase).Layer = this.ActiveLayer as DrawingLayer; 
                    (this.ActiveLayer as DrawingLayer).AddObject(obj);
                }
            }
        }
    }
}
