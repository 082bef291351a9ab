using System;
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

        public event Action<Frame> ComponentChanged;

        public void OnComponentChanged()
        {
            ComponentChanged?.Invoke(this);
        }
    }
}
