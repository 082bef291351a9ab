using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    // 框的实际高、铝木框，以及框里部件(扇组的扇数、开向)变了的通知
    public partial class Frame
    {
        public double ActualHeight
        {
            get { return TotalHeight; }
        }

        /// <summary>
        /// 铝木框：边框型材的隔热类型是铝木
        /// </summary>
        public bool IsAlumWood
        {
            get { return Bars.Any(b => b.ProfileData != null && b.ProfileData.bridge_cut_type == (int)BridgeCutType.AlumWood); }
        }

        public List<FoldLouverLeaf> FoldLouverList
        {
            get { return m_openings.OfType<FoldLouverLeaf>().ToList(); }
        }

        public List<FoldScreenLeaf> FoldScreenLeafList
        {
            get { return m_openings.OfType<FoldScreenLeaf>().ToList(); }
        }

        public List<ScreenSash> ScreenSashList
        {
            get { return m_openings.OfType<ScreenSash>().ToList(); }
        }

        /// <summary>
        /// 已经长进格子的开启部分挂到框上：那一格的玻璃去掉
        /// </summary>
        public void AttachOpening(ClosedObjectLite opening)
        {
            if (m_openings.Contains(opening)) return;
            var glass = GlassList.FirstOrDefault(g => g.PointInObject(null, opening.GrowPoint));
            if (glass != null)
            {
                GlassList.Remove(glass);
                Layer?.DeleteObjects(new[] { glass });
            }
            m_openings.Add(opening);
        }

        public List<FoldLeaf> FoldLeafList
        {
            get { return m_openings.OfType<FoldLeaf>().ToList(); }
        }

        public bool IsDoor
        {
            get { return ComponentType == ComponentType.Door; }
        }

        /// <summary>
        /// 框的编号：在图层里的先后，从 1 起
        /// </summary>
        public int Num
        {
            get { return Layer == null ? 0 : Layer.WindowFrames.IndexOf(this) + 1; }
        }

        public event Action<Frame> ComponentChanged;

        public void OnComponentChanged()
        {
            ComponentChanged?.Invoke(this);
        }
    }
}
