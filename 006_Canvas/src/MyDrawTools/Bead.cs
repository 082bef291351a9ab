using System.ComponentModel;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 压线：压住玻璃或纱网的一圈杆件，随它所在的扇或框
    /// </summary>
    public partial class Bead
    {
        public enum InstallMode
        {
            [Description("室内")] Inner = 0,
            [Description("室外")] Outter,
        }

        public BarJoinType BarJoinType { get; set; }

        public InstallMode BeadInstallMode { get; set; }

        public Frame DockingFrame { get; set; }

        public Leaf ContainerLeaf { get; set; }
    }
}
