/*
 * Checks whether a resource is available, either by id or by type and name.
 */
namespace Ace.ResourceLoading
{
    public interface IResourceAvailabilityProvider
    {
        bool IsAvailableById(string resourceId);
        bool IsAvailable(string resourceType, string resourceName);
    }
}
