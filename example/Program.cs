/*
 * Drives the library end to end the way its caller would. It registers five definitions, loads two
 * of them with callbacks that print the outcome, asks for a script location with and without a
 * version, and runs every handler of the routes section against each library that lists it.
 * Because the example resources finish each stage at once, every line prints in order before Main
 * returns.
 */
using System;
using Ace.ResourceLoading;
using Ace.ResourceLoading.Locations;
using Ace.ResourceLoading.PackageLoading.Manifests;

namespace Ace.Example
{
    /// <summary>
    /// Uses the library as its caller would: registers and loads resources, builds a location and
    /// looks up a manifest's section.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var resources = new ResourcesProxy(new ExampleResourceFactory());
            // "app" depends on "core" and "theme", and "legacy" depends on "applet", whose type
            // "java" makes the factory return an InvalidResource.
            resources.AddRange(new IResourceDefinition[]
            {
                new ExampleDefinition("core", "script"),
                new ExampleDefinition("theme", "style"),
                new ExampleDefinition("app", "script", "core", "theme"),
                new ExampleDefinition("applet", "java"),
                new ExampleDefinition("legacy", "script", "applet")
            });

            var loader = new ResourceLoader(resources, new ConsoleLogger());
            Load(loader, "app");
            // Going by the loader tests, an invalid dependency fails the load, so "legacy" is
            // expected to reach the failure callback.
            Load(loader, "legacy");

            // Only the "script" key is configured, and its format takes the name at {0}.
            var locations = new ResourceLocationsProxy(new DictionaryLocationsProxy { { "script", "scripts/{0}.js" } });
            Console.WriteLine("location of core: " + locations.GetResourceTypeLocation("script", "core", null));
            Console.WriteLine("location of core 1.2: " + locations.GetResourceTypeLocation("script", "core", "1.2"));

            var registry = new LibraryManifestRegistry();
            registry.RegisterManifest(new ExampleManifest());
            var section = ExampleManifest.ROUTES;
            // The section lookup gives null for a section no manifest lists, so Count is safe here
            // only because ExampleManifest lists ROUTES.
            Console.WriteLine("libraries with section " + section + ": " + registry.GetRegisteredLibrariesWithSection(section).Count);
            foreach (var library in registry.GetRegisteredLibrariesWithSection(section))
            {
                // Each handler runs once per library, with that library's properties and its own
                // section value; here that is one call printing "/home, /about".
                foreach (var handler in registry.GetHandlersForSection(section))
                {
                    handler(library.LibraryProperties, library.GetSection(section));
                }
            }
        }

        private static void Load(ResourceLoader loader, string resourceId)
        {
            Console.WriteLine("loading " + resourceId);
            loader.LoadResource(resourceId,
                () => Console.WriteLine(resourceId + " is available"),
                () => Console.WriteLine(resourceId + " failed to load"));
        }
    }
}
