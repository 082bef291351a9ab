namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇的开启方向；Back 为反向开启
    /// </summary>
    public enum LeafOpenWay
    {
        None = 0,
        Left,
        Right,
        Up,
        Down,
        LeftUp,
        LeftDown,
        RightUp,
        RightDown,
        LeftBack,
        RightBack,
        UpBack,
        DownBack,
        LeftUpBack,
        LeftDownBack,
        RightUpBack,
        RightDownBack,
    }
}
