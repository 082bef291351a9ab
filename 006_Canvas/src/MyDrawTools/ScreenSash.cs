/*
 * A sliding sash holding only screen leaves, which carry a ProtoMember; it draws each leaf that is
 * not hidden and clones its leaves one by one.
 */
using System.Collections.Generic;
using System.Drawing;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 纱窗推拉扇：只装纱扇的推拉扇，各扇落在自己的轨道上
    /// </summary>
    [ProtoContract]
    public class ScreenSash : ClosedObjectLite, IHasScreenLeafs
    {
        public static string ObjectType
        {
            get { return "screenSash"; }
        }

        [ProtoMember(1)]
        public List<ScreenLeaf> ScreenLeafs { get; set; } = new List<ScreenLeaf>();

        public List<Leaf> Leafs
        {
            // A new list on every read; the leaves themselves are shared.
            get { return ScreenLeafs.ConvertAll(l => (Leaf)l); }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override IDrawObject Clone()
        {
            var sash = new ScreenSash();
            sash.Copy(this);
            sash.m_p1 = m_p1;
            sash.m_p2 = m_p2;
            // Each leaf is cloned, so the copy's leaves are separate from the source's; the points
            // are set directly after Copy(this).
            ScreenLeafs.ForEach(l => sash.ScreenLeafs.Add((ScreenLeaf)l.Clone()));
            return sash;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            foreach (var leaf in ScreenLeafs)
                if (!leaf.IsHidden)
                    leaf.Draw(canvas, unitrect);
        }
    }
}
