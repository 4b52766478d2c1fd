/*
 * Checks how LibraryManifestRegistry indexes manifests by the sections they list and handlers by
 * the section they handle, and what it returns for null, unknown or unhandled names.
 */
using System;
using System.Collections.Generic;
using Ace.Libraries;
using Ace.Manifests;
using Ace.ResourceLoading.PackageLoading.Manifests;
using Xunit;

namespace Ace.Tests
{
    public class LibraryManifestRegistryTests
    {
        /// <summary>
        /// Sections and SectionHandlers are settable, so each test chooses which sections a
        /// manifest lists and handles; GetSection always gives null.
        /// </summary>
        private class TestManifest : ILibraryManifest
        {
            public ILibraryManifestProperties LibraryProperties => null;
            public Action<ILibraryContext> LibraryInitialiser => null;
            public Action<ILibraryContext> LibraryPostRegistrationInitialiser => null;
            public Dictionary<string, Action<ILibraryManifestProperties, object>> SectionHandlers { get; set; }
            public ICollection<string> Sections { get; set; }
            public object GetSection(string sectionName) => null;
        }

        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test starts with an empty
        /// registry.
        /// </summary>
        private readonly LibraryManifestRegistry registry = new LibraryManifestRegistry();

        [Fact]
        public void Manifests_AreListedUnderTheirSections_AndHandlersUnderTheSectionTheyHandle()
        {
            Action<ILibraryManifestProperties, object> handler = (properties, section) => { };
            var first = new TestManifest
            {
                Sections = new[] { "routes", "styles" },
                SectionHandlers = new Dictionary<string, Action<ILibraryManifestProperties, object>> { { "routes", handler } }
            };
            var second = new TestManifest { Sections = new[] { "routes" } };

            registry.RegisterManifest(first);
            registry.RegisterManifest(second);

            // Manifests come back in registration order, and only those that list the section.
            Assert.Equal(new[] { first, second }, registry.GetRegisteredLibrariesWithSection("routes"));
            Assert.Equal(new[] { first }, registry.GetRegisteredLibrariesWithSection("styles"));
            Assert.Equal(new[] { handler }, registry.GetHandlersForSection("routes"));
            // A section that is listed but has no handler gives null, not an empty collection.
            Assert.Null(registry.GetHandlersForSection("styles"));
        }

        [Fact]
        public void NullOrUnknownNames_GiveNull_AndANullManifestIsIgnored()
        {
            // Registering null must not throw and must leave the registry empty.
            registry.RegisterManifest(null);

            Assert.Null(registry.GetRegisteredLibrariesWithSection(null));
            Assert.Null(registry.GetRegisteredLibrariesWithSection("routes"));
            Assert.Null(registry.GetHandlersForSection(null));
            Assert.Null(registry.GetHandlersForSection("routes"));
        }
    }
}
