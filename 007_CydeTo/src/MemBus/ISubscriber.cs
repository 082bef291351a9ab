namespace CydeTo.MemBus
{
    using System;
    using Subscribing;

    /// <summary>
    /// 订阅服务者请求认领匹配的消息并依此响应. 订阅者可以表现为忽略,消费或继续发布一个消息,以便保证其他订阅服务者可接收它.
    /// </summary>
    public interface ISubscriber
    {
        /// <summary>
        /// 订阅作用于消息类型的 buses.
        /// </summary>
        /// <typeparam name="M">消息类型</typeparam>
        /// <param name="subscription">接收消息的 Action </param>
        /// <returns>返回用于取消订阅的  IDisposable. </returns>
        IDisposable Subscribe<M>(Action<M> subscription);

        /// <summary>
        /// 利用 instance 作为订阅者. EasyBus 深入探究  <param name="subscriber">subscriber</param>
        /// 在方法级处理 MessageSink, MessageMap类型.  
        /// 为了规避反射系统的相关类型, 专注于在公共类标注信息和在订阅时才获得真正订阅者 
        /// </summary>
        /// <param name="subscriber">包含一个或多个消息处理程序的对象</param>
        /// <returns>返回用于取消订阅的 IDisposable. 注重: 在发起该调用时, 不发起Disposable事务, 它可以关联IDisposable.</returns>
        IDisposable Subscribe(object subscriber);

        /// <summary>
        /// 订阅作用于消息类型的 buses.
        /// </summary>
        /// <typeparam name="M">消息类型. 一般 M 类型是父类, 可以兼容多种类型</typeparam>
        /// <param name="subscription">接收消息的 Action </param>
        /// <param name="customization">个性化订阅</param>
        /// <returns>返回用于取消订阅的 IDisposable.</returns>
        IDisposable Subscribe<M>(Action<M> subscription, ISubscriptionShaper customization);


        /// <summary>
        /// Gives messages of type M as an IObservable instead of registering a handler. Whatever
        /// subscribes to the observable receives them, so no Action is passed here.
        /// </summary>
        IObservable<M> Observe<M>();
    }
}
