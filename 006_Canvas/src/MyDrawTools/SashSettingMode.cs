namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 锁点设定画布的用途：Usage 时点中锁点可改它的五金
    /// </summary>
    public enum SashSettingMode
    {
        Display = 0,
        Usage,
    }
}
