/*
 * Answers whether a package, named by a string, is available.
 */
using Ace.Core;

namespace Ace.ResourceLoading
{
    public interface IPackageAvailabilityProvider
    {
        bool IsPackageAvailable(string packageName);
    }
}
