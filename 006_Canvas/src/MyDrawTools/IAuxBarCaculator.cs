/*
 * Interfaces for draw objects that, during pricing, compute their auxiliary bars or colour their
 * profiles from order colour data.
 */
using System;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 报价时按公式算出自身辅料(勾企、假中梃、护栏杆件等)的图元
    /// </summary>
    public partial interface IAuxBarCaculator
    {
        void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar);
    }

    /// <summary>
    /// 按订单的内外色给自身型材上色的图元
    /// </summary>
    public partial interface IColorCaculator
    {
        void CalcColor(IColorInfo orderInfo);
    }
}
