using System.Collections.Generic;

namespace CydeTo.Attributes
{
    /// <summary>
    /// 用户权限策略
    /// </summary>
    public enum Policy
    {
        /// <summary>
        /// None is the default value 0, so an uninitialized Policy field reads as None.
        /// </summary>
        None,
        Required,
        Ignorable
    }

    /// <summary>
    /// 权限操作控件接口
    /// </summary>
    public interface IPrivilegeActionControl
    {
        /// <summary>
        /// 初始化权限操作，包含权限策略及启禁用控件
        /// </summary>
        void InitPrivilege(List<CydeTo.DataTools.Privilege_ActionData> actions);
    }
}
