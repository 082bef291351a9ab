namespace CydeTo.DataTools
{
    /// <summary>
    /// The uses a bar can serve, stored as their numbers in a profile's usecontent.
    /// </summary>
    public enum BarUseType
    {
        glass = 0,
        GlassInner,
        GlassOut,
        SashInner,
        ParallelSashInner,
        sashDouble,
        foldSash,
        LeafOut,
        FacadeOut
    }
}
