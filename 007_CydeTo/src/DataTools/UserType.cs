using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 用户端类型
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// 经销商端
        /// </summary>
        [Description("经销商端")]
        Default,
        /// <summary>
        /// 移动端
        /// </summary>
        [Description("移动端CC")]
        Mobile,
        /// <summary>
        /// 经销商端+移动端 
        /// </summary>
        [Description("经销商端+移动端CC")]
        MobileAndPc
    }

}
