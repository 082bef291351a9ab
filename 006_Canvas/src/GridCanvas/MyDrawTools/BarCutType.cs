namespace GridCanvas.MyDrawTools
{
    /// <summary>
    /// 竖料安装类型
    /// </summary>
    public enum BarCutType
    {
        /// <summary>
        /// Auto leaves the choice of cut to the program; the others fix the end cut angles.
        /// </summary>
        Auto,
        Cut135Single,
        Cut135BothSameDir,
        Cut135BothDiffrentDir,
        /// <summary>
        ///  135度和45度组合
        /// </summary>
        Cut135And45,
        Cut45Both,
    }
}
