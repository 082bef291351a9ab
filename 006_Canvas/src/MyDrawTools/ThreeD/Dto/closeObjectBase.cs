/*
 * Converts a closed frame's four side bars into bar DTOs and stores them in bars in the order
 * left, top, right, bottom. Each side is built with an object initializer, not bar(Bar), so
 * arcHeight is always 0 and z_offset is 15. Depth and profileData come from that side's own
 * profile. Left and top list their vertices starting at LB, and right and bottom start at RT. All
 * four follow the same cyclic corner order, shifted by two corners between opposite sides.
 */
using CydeTo.DataTools;
using System.Collections.Generic;

namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public class closeObjectBase
    {
        public closeObjectBase(ClosedObjectBase c)
        {
            // LeftBar, its ProfileData and its BarVertexs must be non-null, and the same holds for
            // the other three sides.
            bar left = new bar()
            {
                arcHeight = 0,
                depth = c.LeftBar.ProfileData.profile_spec,
                profileData = new profileData(c.LeftBar.ProfileData),
                z_offset = 15,
                vector2s = new List<UnitPoint>
                {
                    c.LeftBar.BarVertexs.LBVertex,
                    c.LeftBar.BarVertexs.LTVertex,
                    c.LeftBar.BarVertexs.RTVertex,
                    c.LeftBar.BarVertexs.RBVertex
                }
            };

            bar right = new bar()
            {
                arcHeight = 0,
                depth = c.RightBar.ProfileData.profile_spec,
                profileData = new profileData(c.RightBar.ProfileData),
                z_offset = 15,
                vector2s = new List<UnitPoint>
                {
                    c.RightBar.BarVertexs.RTVertex,
                    c.RightBar.BarVertexs.RBVertex,
                    c.RightBar.BarVertexs.LBVertex,
                    c.RightBar.BarVertexs.LTVertex
                }
            };


            bar top = new bar()
            {
                arcHeight = 0,
                depth = c.TopBar.ProfileData.profile_spec,
                profileData = new profileData(c.TopBar.ProfileData),
                z_offset = 15,
                vector2s = new List<UnitPoint>
                {
                    c.TopBar.BarVertexs.LBVertex,
                    c.TopBar.BarVertexs.LTVertex,
                    c.TopBar.BarVertexs.RTVertex,
                    c.TopBar.BarVertexs.RBVertex
                }
            };


            bar buttom = new bar()
            {
                arcHeight = 0,
                depth = c.BottomBar.ProfileData.profile_spec,
                profileData = new profileData(c.BottomBar.ProfileData),
                z_offset = 15,
                vector2s = new List<UnitPoint>
                {
                    c.BottomBar.BarVertexs.RTVertex,
                    c.BottomBar.BarVertexs.RBVertex,
                    c.BottomBar.BarVertexs.LBVertex,
                    c.BottomBar.BarVertexs.LTVertex
                }
            };


            // Code that reads bars by index gets 0 left, 1 top, 2 right, 3 bottom.
            bars = new List<bar>
            {
                left,top,right,buttom
            };

        }




        public List<bar> bars { get; set; }
    }//框类
}
