/*
 * Checks how ResourceLocationsProxy builds a path from the configured location of a resource type:
 * the name goes at {0}, and a version that isn't empty follows PATH_SEPARATOR. It also checks that
 * a mapped type is looked up under another key, and that PLACEHOLDER is used when no location is
 * set.
 */
using Ace.ResourceLoading;
using Ace.ResourceLoading.Locations;
using Xunit;

namespace Ace.Tests
{
    public class ResourceLocationsProxyTests
    {
        private readonly TestLocations locations = new TestLocations();
        private readonly ResourceLocationsProxy proxy;

        public ResourceLocationsProxyTests()
        {
            proxy = new ResourceLocationsProxy(locations);
        }

        [Fact]
        public void ConfiguredPath_TakesTheName_AndAVersionAfterTheSeparator()
        {
            locations["lib"] = "lib/{0}";

            Assert.Equal("lib/core", proxy.GetResourceTypeLocation("lib", "core", ""));
            // "" adds nothing, while "1.2" is appended after PATH_SEPARATOR.
            Assert.Equal("lib/core" + StringResources.PATH_SEPARATOR + "1.2", proxy.GetResourceTypeLocation("lib", "core", "1.2"));
        }

        [Fact]
        public void MappedType_IsLookedUpUnderItsKey()
        {
            locations[StringResources.TMP_RES_PATH_KEY] = "js/{0}";

            // The SCRIPT type is looked up under TMP_RES_PATH_KEY rather than under its own name.
            Assert.Equal("js/core", proxy.GetResourceTypeLocation(StringResources.SCRIPT, "core", null));
        }

        [Fact]
        public void NoLocationSet_UsesThePlaceholderAsTheFormat()
        {
            // No location is set for "lib", so PLACEHOLDER serves as the format.
            Assert.Equal(string.Format(StringResources.PLACEHOLDER, "core"), proxy.GetResourceTypeLocation("lib", "core", null));
        }
    }
}
