namespace CydeTo.MemBus
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    ///  智能传递同步和可观察消息给各种匹配的订阅服务.
    /// </summary>
    public interface IPublisher
    {
        /// <summary>
        /// 发布消息给与之匹配的订阅者. 当所有的订阅程序都处理完毕,发布流程方法即返回.
        /// </summary>
        /// <param name="message">发布给匹配订阅者的消息.</param>
        void Publish(object message);

        /// <summary>
        /// 标识一个可观察类, 其消息被传播给匹配的订阅者. 当所有的订阅程序都处理完毕, 发布流程方法即返回.
        /// </summary>
        /// <param name="observable">标识这个可观察类, 其消息被传播给匹配的订阅者</param>
        /// <typeparam name="M">可观察类的类型</typeparam>
        /// <returns></returns>
        IDisposable Publish<M>(IObservable<M> observable);

        /// <summary>
        /// Initiates an asynchronous publish operation and immediately returns a Task. 
        /// </summary>
        /// <param name="message">The message to publish to matching subscribers.</param>
        /// <returns>A Task that will complete when ALL handlers of the asynchronous publish operation have completed.</returns>
        Task PublishAsync(object message);

    }
}
