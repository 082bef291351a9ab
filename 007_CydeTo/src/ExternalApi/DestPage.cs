namespace CydeTo.ExternalApi
{
    /// <summary>
    /// 跳转的目标页面
    /// </summary>
  public  enum DestPage
    {
        #region 4个入口可以进去
        /// <summary>
        /// 创建户型的模块
        /// </summary>
        HomeTypeCreatePage = 0,
        /// <summary>
        /// 方案设计
        /// </summary>
        SolutionDesignEditPage = 1,
        /// <summary>
        /// 图纸编辑界面
        /// </summary>
        PlanEditPage = 2,
        /// <summary>
        /// 整体展示界面
        /// </summary>
        ShowHallPage = 3,

        #endregion

        #region 不可以跳转
        /// <summary>
        /// 户型的工具箱
        /// </summary>
        HomeTypeToolPage = 4,
        /// <summary>
        /// 管理界面
        /// </summary>
        ManagePage = 5,
        #endregion
    }
}
