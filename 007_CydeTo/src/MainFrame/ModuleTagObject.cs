using System;

namespace CydeTo.MainFrame
{
    /// <summary>
    /// Names a module to open: the key tells its instances apart (one per key), the type is
    /// created on first opening; Module is the instance once opened.
    /// </summary>
    public class ModuleTagObject
    {
        public ModuleTagObject(string key, Type moduleType)
        {
            Key = key;
            ModuleType = moduleType;
        }

        public string Key { get; private set; }

        public Type ModuleType { get; private set; }

        public object Module { get; internal set; }
    }
}
