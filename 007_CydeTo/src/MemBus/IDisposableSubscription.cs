namespace CydeTo.MemBus
{
    using System;

    /// <summary>
    /// 证实订阅可以被处理
    /// </summary>
    public interface IDisposableSubscription : ISubscription
    {
        /// <summary>
        /// 事实上返回的 the IDisposable 是不是一个独立的发布服务, 但可以通过具体实现对订阅起连接作用, e.g. IDisposableSubscription.GetDisposer.
        /// </summary>
        IDisposable GetDisposer();
        /// <summary>
        /// Lets a holder check whether the subscription has ended, or be notified when it does.
        /// </summary>
        bool IsDisposed { get; }
        event EventHandler Disposed;
    }
}
