/*
 * Asynchronous publish pipeline step that looks at a PublishToken and returns an awaitable Task.
 */
namespace CydeTo.MemBus.Publishing
{
    using System.Threading.Tasks;

    public interface IAsyncPublishPipelineMember
    {
        Task LookAtAsync(PublishToken token);
    }
}
