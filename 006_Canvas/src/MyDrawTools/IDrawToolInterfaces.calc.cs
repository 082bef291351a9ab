/*
 * Pricing view of a coupling piece: its length and its profile.
 */
namespace Canvas.MyDrawTools
{
    // 报价时连接件(拼料、转角料)的长度与型材
    public partial interface ICoupleObject
    {
        double ActualLength { get; }
        CydeTo.DataTools.ProfileData ProfileData { get; }
    }
}
