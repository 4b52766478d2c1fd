/*
 * Builds a resource object from its definition.
 */
namespace Ace.ResourceLoading
{
    public interface IResourceFactory
    {
        IResource CreateResource(IResourceDefinition definition);
    }
}
