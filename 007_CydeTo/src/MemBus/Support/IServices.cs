/*
 * Service store keyed by type: add, remove and fetch by T, and WhatDoIHave describes the contents
 * as text.
 */
namespace CydeTo.MemBus.Support
{
    public interface IServices
    {
        void Add<T>(T @object);
        void Remove<T>();
        T Get<T>();
        string WhatDoIHave { get; }
    }
}
