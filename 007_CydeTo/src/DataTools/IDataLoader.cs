using System;
using System.Threading.Tasks;

namespace CydeTo.DataTools {
    /// <summary>
    /// Type names what the loader fills; force asks for a reload even if loaded.
    /// </summary>
    public interface IDataLoader {
        Type Type { get; }

        Task Load(bool force);
    }
}
