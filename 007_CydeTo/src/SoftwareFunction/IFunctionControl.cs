/*
 * Loads feature data asynchronously for a register id, then answers by function name whether a
 * feature is usable.
 */
using System.Threading.Tasks;

namespace CydeTo.SoftwareFunction
{
    /// <summary>
    /// 功能控制接口
    /// </summary>
    public interface IFunctionControl
    {
        Task LoadData(string registerId);

        bool IsUsable(string functionName);
    }
}
