/*
 * Keeps resources created from definitions and finds them by id, with one lookup that may return
 * no resource instead of failing.
 */
using System.Collections.Generic;

namespace Ace.ResourceLoading
{
    public interface IResourcesProxy
    {
        IEnumerable<IResource> Resources { get; }
        IEnumerable<IReadOnlyResource> ReadOnlyResources { get; }
        IResource GetById(string resourceId);
        IResource GetByIdOrDefault(string resourceId);
        void Add(IResourceDefinition definition);
        void AddRange(IEnumerable<IResourceDefinition> definitions);
    }
}
