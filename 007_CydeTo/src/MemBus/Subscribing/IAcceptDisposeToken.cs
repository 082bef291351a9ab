/*
 * Lets an object be handed an IDisposable token through a single Accept method.
 */
namespace CydeTo.MemBus.Subscribing
{
    using System;

    public interface IAcceptDisposeToken
    {
        void Accept(IDisposable disposeToken);
    }
}
