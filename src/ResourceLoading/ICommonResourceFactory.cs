/*
 * Turns a resource definition into a resource through a single factory method.
 */
using Ace.Core;

namespace Ace.ResourceLoading
{
    public interface ICommonResourceFactory
    {
        IResource CreateResourceOrDefault(IResourceDefinition definition);
    }
}
