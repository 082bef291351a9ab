namespace CydeTo
{
    /// <summary>
    /// The surface treatments of aluminium that a part's colour name carries (its code in the name); a part of a
    /// treated profile takes the treatment alone as its colour.
    /// </summary>
    public static class Consts
    {
        public const string AluinumSurfaceNORMAL = "NORMAL";
        public const string AluinumSurfaceYM = "YM";
        public const string AluinumSurfaceXQ = "XQ";
    }
}
