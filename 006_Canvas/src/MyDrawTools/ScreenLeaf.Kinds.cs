/*
 * Gives a screen leaf its fly screens: a single screen created on first read with the leaf's
 * frame, colour, width and layer.
 */
using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    // 纱扇里的纱网：长在纱扇自身的扇料之间
    public partial class ScreenLeaf
    {
        private List<FlyScreen> m_flyScreens;

        public List<FlyScreen> FlyScreens
        {
            get
            {
                if (m_flyScreens == null)
                {
                    // The leaf's own bars are made first if missing, so the screen has bars to sit
                    // between.
                    if (TopBar == null) ReCorrectSelfBars();
                    var screen = new FlyScreen { DockingFrame = DockingFrame, Color = Color, Width = Width, Layer = Layer };
                    m_flyScreens = new List<FlyScreen> { screen };
                }
                foreach (var screen in m_flyScreens)
                {
                    screen.ContainerLeftBar = LeftBar;
                    screen.ContainerRightBar = RightBar;
                    screen.ContainerTopBar = TopBar;
                    screen.ContainerBottomBar = BottomBar;
                }
                return m_flyScreens;
            }
        }
    }
}
