/*
 * Lookup contract that returns a sequence of objects for a requested runtime Type.
 */
namespace CydeTo.MemBus
{
    using System;
    using System.Collections.Generic;

    public interface IocAdapter
    {
        IEnumerable<object> GetAllInstances(Type desiredType);
    }
}
