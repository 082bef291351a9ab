using System.Threading.Tasks;
namespace CydeTo.DataTools {
    /// <summary>
    /// Wait tells whether startup must wait for LoadAsync to finish before going on.
    /// </summary>
    interface IDataInitLoader {
        /// <summary>
        /// 是否需要等待
        /// </summary>
        bool Wait { get; }

        /// <summary>
        /// 加载数据集
        /// </summary>
        /// <returns></returns>
        Task LoadAsync();
    }
}
