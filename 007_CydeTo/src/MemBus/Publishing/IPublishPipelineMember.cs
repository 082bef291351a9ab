/*
 * Synchronous publish pipeline step; it looks at a PublishToken and returns nothing.
 */
namespace CydeTo.MemBus.Publishing
{
    public interface IPublishPipelineMember
    {
        void LookAt(PublishToken token);
    }
}
