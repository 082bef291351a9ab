using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools {
    /// <summary>
    /// Type names what the loader fills; force asks for a reload even if loaded.
    /// </summary>
    public interface IDataLoader {
        Type Type { get; }

        Task Load(bool force);
    }

    /// <summary>
    /// A loader of T: Items stays null until the first Load.
    /// </summary>
    public interface IDataLoader<T> : IDataLoader {
        List<T> Items { get; }

        new Task Load(bool force = false);
    }
}
