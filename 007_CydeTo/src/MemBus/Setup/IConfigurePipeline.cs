/*
 * Pipeline setup for one message match: apply an ISetup type that has a parameterless constructor,
 * or list the pipeline members directly.
 */
namespace CydeTo.MemBus.Setup
{
    using Publishing;

    public interface IConfigurePipeline
    {
        void ConfigureWith<T>() where T : ISetup<IConfigurePipeline>, new();
        void PublishPipeline(params IPublishPipelineMember[] publishPipelineMembers);
    }
}
