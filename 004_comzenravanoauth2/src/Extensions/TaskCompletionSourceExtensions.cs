/*
 * Copies the outcome of a finished task, or of an event-based asynchronous completion, into a
 * TaskCompletionSource: success, failure or cancellation. Every path uses the Try setters, so a
 * source that is already complete keeps its first outcome instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace com.zenravan.oauth2.Extensions
{
    public static class TaskCompletionSourceExtensions
    {
        /// <summary>
        /// The task must already be finished; any other status throws. A non-generic or differently
        /// typed task completes the source with default(TResult).
        /// </summary>
        public static void TrySetFromTask<TResult>(this TaskCompletionSource<TResult> completionSource, Task task) {
            switch (task.Status) {
                case TaskStatus.RanToCompletion:
                    var typedTask = task as Task<TResult>;
                    completionSource.TrySetResult(typedTask != null ? typedTask.Result : default(TResult));
                    break;
                case TaskStatus.Faulted:
                    if (task.Exception != null) {
                        // Passes the inner exceptions rather than the AggregateException itself,
                        // so they are not nested one level deeper.
                        completionSource.TrySetException(task.Exception.InnerExceptions);
                    }
                    break;
                case TaskStatus.Canceled:
                    completionSource.TrySetCanceled();
                    break;
                default:
                    throw new InvalidOperationException("The task was not completed.");
            }
        }

        public static void TrySetFromEventArgs<TAsyncArgs>(this TaskCompletionSource<Object> completionSource, TAsyncArgs asyncArgs)
            where TAsyncArgs : AsyncCompletedEventArgs
        {
            // Form with no result: a successful completion sets null.
            TrySetFromEventArgs(completionSource, asyncArgs, _ => null);
        }

        public static void TrySetFromEventArgs<TResult, TAsyncArgs>(
            this TaskCompletionSource<TResult> completionSource, TAsyncArgs asyncArgs,
            Func<TAsyncArgs, TResult> resultSelector)
            where TAsyncArgs : AsyncCompletedEventArgs
        {
            // Cancellation is tested before Error, so args that are both cancelled and failed end
            // as cancelled. resultSelector runs only when the operation neither was cancelled nor
            // failed.
            if (asyncArgs.Cancelled) {
                completionSource.TrySetCanceled();
            } else if (asyncArgs.Error != null) {
                completionSource.TrySetException(asyncArgs.Error);
            } else {
                completionSource.TrySetResult(resultSelector(asyncArgs));
            }
        }
    }
}
