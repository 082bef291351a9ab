namespace CydeTo.MemBus
{
    using System;

    /// <summary>
    /// 数据有效载荷完成一个特定消息的传播.
    /// </summary>
    public interface ISubscription
    {
        /// <summary>
        /// 推送一个消息到订阅后.
        /// </summary>
        /// <param name="message">贯穿到订阅的消息. 必须不为NULL.</param>
        void Push(object message);
        /// <summary>
        /// Answers whether messages of the given type are meant for this subscription.
        /// </summary>
        bool Handles(Type messageType);
    }
}
