/*
 * Defines the shared depth and z offset base, plus the 3D fill DTO. The fill DTO classifies an
 * IFillable as fly screen, honeycomb board or glass and expands its two diagonal corners into four
 * rectangle vertices.
 */
using CydeTo.DataTools;
using System.Collections.Generic;

namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public class threeDBase
    {
        public double depth { get; set; }
        public double z_offset { get; set; }


    }

    public class fillable: threeDBase
    {
        public fillable( IFillable fillable)
        {
            // A null source returns early, leaving type at its default and vector2s null.
            if (fillable == null)
            {
                return;
            }
            if(fillable is FlyScreen)
            {
                type = fillableTypeEnum.FlyScreen;

            }
            else if(fillable  is HoneycombBoard)
            {
                type = fillableTypeEnum.HoneycombBoard;

            }
            else
            {
                // Any fillable that is neither a FlyScreen nor a HoneycombBoard is treated as
                // Glass.
                type = fillableTypeEnum.Glass;


            }
            // For P1A (0,0) and P2A (10,5) this yields (0,5), (10,5), (10,0), (0,0).
            vector2s = new List<UnitPoint>
            {
                new UnitPoint(fillable.P1A.X,fillable.P2A.Y),
                fillable.P2A,
                new UnitPoint(fillable.P2A.X,fillable.P1A.Y),
                fillable.P1A
            };
           
        }
        public fillableTypeEnum type { get; set; }
        public List<UnitPoint> vector2s { get; set; }
        public List<fillablefloor> fillablefloors { get; set; }

    }//内容物

    public class fillablefloor
    {
        public float depth { get; set; }
        public fillablefloorEnum fillablefloorEnum { get; set; }

    }
}
