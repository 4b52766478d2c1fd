/*
 * A read-only view of a resource: its definition, its current state and a state-change event.
 */
using System;
using Ace.Core;

namespace Ace.ResourceLoading
{
    public interface IReadOnlyResource
    {
        IResourceDefinition Definition { get; }
        ResourceState State { get; }
        event Action<IResource> OnStateChanged;
    }
}
