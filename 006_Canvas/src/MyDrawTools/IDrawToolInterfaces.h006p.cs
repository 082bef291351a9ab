namespace Canvas.MyDrawTools
{
    public partial interface ICoupleObject
    {
        UnitPoint P1 { get; }
        UnitPoint P2 { get; }
    }
}
