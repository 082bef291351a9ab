/*
 * Publishing setup that can apply any ISetup type with a parameterless constructor or set the
 * default pipeline members.
 */
namespace CydeTo.MemBus.Setup
{
    using System;
    using Publishing;

    public interface IConfigurablePublishing
    {
        void ConfigureWith<T>() where T : ISetup<IConfigurablePublishing>, new();
        void DefaultPublishPipeline(params IPublishPipelineMember[] publishPipelineMembers);
        /// <summary>
        /// A predicate over MessageInfo returns an IConfigurePipeline that sets a pipeline for the
        /// messages the predicate accepts.
        /// </summary>
        IConfigurePipeline MessageMatch(Func<MessageInfo, bool> match);
    }
}
