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
        FacadeOut,
        GlassIn,
        LeafIn,
        SashOut,
        ParallelSashOut,
        FacadeIn,
        client_glass,
        client_sashDouble,
        client_foldSash
    }
}
