/*
 * Turns a resource's type, name and version into a location string. The type is mapped to a
 * location key, and the injected locations proxy supplies that key's template. The name is then
 * formatted into the template, and a non-empty version is appended after a separator.
 */
using Ace.Locations.Model;

namespace Ace.ResourceLoading.Locations
{
    public class ResourceLocationsProxy : IResourceLocationsProvider
    {
        const string PLACEHOLDER = "{0}";

        private readonly ILocationsProxy locationsProxy;

        public ResourceLocationsProxy(ILocationsProxy locationsProxy)
        {
            this.locationsProxy = locationsProxy;
        }

        /// <summary>
        /// Example: if the key's template is "libs/{0}", the name is "grid" and the version is "2",
        /// Format gives "libs/grid", and then the separator and "2" are appended. A null or empty
        /// version leaves the formatted template unchanged.
        /// </summary>
        public string GetResourceTypeLocation(string resourceType, string resourceName, string version)
        {
            var resourceTypeKey = GetStandardResourceTypeKey(resourceType);
            var resourceTypeLocation = GetTypeLocation(resourceTypeKey);
            // string.Format replaces {0} in the template with the name; a template with unmatched
            // braces makes Format throw a FormatException.
            var location = string.Format(resourceTypeLocation, resourceName);

            if (!string.IsNullOrEmpty(version))
            {
                location = location + StringResources.PATH_SEPARATOR + version;
            }

            return location;
        }

        private string GetTypeLocation(string resourceType)
        {
            var result = locationsProxy.GetLocation(resourceType);
            if (string.IsNullOrEmpty(result))
            {
                // An empty or missing location falls back to this string, which is then used as
                // the format template, so it decides the location of every unconfigured type.
                return StringResources.PLACEHOLDER;
            }
            return result;
        }

        private string GetStandardResourceTypeKey(string resourceType)
        {
            // The checks run in this order and use case-sensitive string equality.
            // STATIC_RESOURCE, ASSEMBLY, LOCATION_TYPE and any unmatched type come back unchanged,
            // while the other three are swapped for different keys.
            if (resourceType == StringResources.STATIC_RESOURCE)
            {
                return StringResources.STATIC_RESOURCE;
            }
            if (resourceType == StringResources.SCRIPT)
            {
                return StringResources.TMP_RES_PATH_KEY;
            }
            if (resourceType == StringResources.STYLE)
            {
                return StringResources.POST;
            }
            if (resourceType == StringResources.ASSEMBLY)
            {
                return StringResources.ASSEMBLY;
            }
            if (resourceType == StringResources.LOCALISATION)
            {
                return StringResources.TEXT_ASP_NET;
            }
            if (resourceType == StringResources.LOCATION_TYPE)
            {
                return StringResources.LOCATION_TYPE;
            }
            return resourceType;
        }
    }
}
