/*
 * Gives the location string for a resource of a given type, name and version.
 */
namespace Ace.ResourceLoading.Locations
{
    public interface IResourceLocationsProvider
    {
        string GetResourceTypeLocation(string resourceType, string resourceName, string version);
    }
}
