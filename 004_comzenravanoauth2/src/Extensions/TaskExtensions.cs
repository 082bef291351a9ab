using System;
using System.Threading;
using System.Threading.Tasks;

namespace com.zenravan.oauth2.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Runs the continuation on the result of a task that ran to completion; a faulted or
        /// cancelled task passes its outcome on without calling it.
        /// </summary>
        public static Task<TOuter> Then<TInner, TOuter>(this Task<TInner> task, Func<TInner, TOuter> continuation, TaskScheduler scheduler = null)
        {
            return task.Then(result => Task.FromResult(continuation(result)), scheduler);
        }

        /// <summary>
        /// As above, for a continuation that starts a task of its own; the returned task ends with it.
        /// </summary>
        public static Task<TOuter> Then<TInner, TOuter>(this Task<TInner> task, Func<TInner, Task<TOuter>> continuation, TaskScheduler scheduler = null)
        {
            var completionSource = new TaskCompletionSource<TOuter>();
            task.ContinueWith(t =>
            {
                if (t.Status != TaskStatus.RanToCompletion)
                {
                    completionSource.TrySetFromTask(t);
                    return;
                }
                try
                {
                    continuation(t.Result).ContinueWith(inner => completionSource.TrySetFromTask(inner), TaskContinuationOptions.ExecuteSynchronously);
                }
                catch (Exception ex)
                {
                    completionSource.TrySetException(ex);
                }
            }, CancellationToken.None, TaskContinuationOptions.None, scheduler ?? TaskScheduler.Current);
            return completionSource.Task;
        }
    }
}
