/*
 * Supplies the pieces that a caller of the library hands in for the example run: resource
 * definitions, a resource whose fetch, load and execute stages print a line and succeed before
 * returning, a factory that picks a resource by definition type, a console logger, a
 * dictionary-backed locations store and a manifest with one section. Program builds the proxies,
 * the loader and the registry from these pieces. Nothing here keeps shared state apart from what
 * each instance holds.
 */
using System;
using System.Collections.Generic;
using Ace.Libraries;
using Ace.Locations.Model;
using Ace.Logging;
using Ace.Manifests;
using Ace.ResourceLoading;
using Ace.ResourceLoading.Resources;

namespace Ace.Example
{
    /// <summary>
    /// The parts that the library's caller hands in.
    /// </summary>
    public class ExampleDefinition : IResourceDefinition
    {
        /// <summary>
        /// Dependencies are ids of other definitions; with none given, params yields an empty array
        /// rather than null.
        /// </summary>
        public ExampleDefinition(string id, string type, params string[] dependencies)
        {
            Id = id;
            Type = type;
            Dependencies = dependencies;
        }

        public string Id { get; }
        public string Name => Id;
        public string Type { get; }
        /// <summary>
        /// Version and Resource are null for every example definition.
        /// </summary>
        public string Version => null;
        public string Resource => null;
        public string[] Dependencies { get; }
    }

    /// <summary>
    /// Every stage succeeds at once and prints itself.
    /// </summary>
    public class ExampleResource : BaseResource
    {
        public ExampleResource(IResourceDefinition definition) : base(definition)
        {
        }

        /// <summary>
        /// onError is never called, so every stage reports success before PerformFetch, PerformLoad
        /// or PerformExecute returns.
        /// </summary>
        protected override void PerformFetch(Action onSuccess, Action onError)
        {
            Run("fetch", onSuccess);
        }

        protected override void PerformLoad(Action onSuccess, Action onError)
        {
            Run("load", onSuccess);
        }

        protected override void PerformExecute(Action onSuccess, Action onError)
        {
            Run("execute", onSuccess);
        }

        /// <summary>
        /// The line is printed first, then onSuccess lets BaseResource move to the stage's finished
        /// state.
        /// </summary>
        private void Run(string stage, Action onSuccess)
        {
            Console.WriteLine("  " + stage + " " + Definition.Id);
            onSuccess();
        }
    }

    /// <summary>
    /// Knows scripts and styles; a resource of any other type is invalid.
    /// </summary>
    public class ExampleResourceFactory : IResourceFactory
    {
        public IResource CreateResource(IResourceDefinition definition)
        {
            // The comparison is exact and case-sensitive, so a type such as "java" or "Script"
            // falls through to InvalidResource.
            if (definition.Type == "script" || definition.Type == "style")
            {
                return new ExampleResource(definition);
            }
            return new InvalidResource(definition);
        }
    }

    public class ConsoleLogger : ILogger
    {
        public void Info(string message, string tag, params object[] args)
        {
            // Only args are printed; message and tag are dropped, and empty args leave nothing
            // after the prefix.
            Console.WriteLine("  log info: " + string.Join(", ", args));
        }

        public void Error(string message, string tag, params object[] args)
        {
            Console.WriteLine("  log error: " + string.Join(", ", args));
        }
    }

    public class DictionaryLocationsProxy : Dictionary<string, string>, ILocationsProxy
    {
        public string GetLocation(string key)
        {
            // A key that was never added gives null instead of throwing KeyNotFoundException.
            return TryGetValue(key, out var location) ? location : null;
        }
    }

    /// <summary>
    /// A library that provides a routes section and handles it.
    /// </summary>
    public class ExampleManifest : ILibraryManifest
    {
        public const string ROUTES = "routes";

        public ILibraryManifestProperties LibraryProperties => null;
        public Action<ILibraryContext> LibraryInitialiser => null;
        public Action<ILibraryContext> LibraryPostRegistrationInitialiser => null;
        /// <summary>
        /// A new one-element array is built on each read.
        /// </summary>
        public ICollection<string> Sections => new[] { ROUTES };

        /// <summary>
        /// A new dictionary is built on each read. The handler casts the section to string[], so a
        /// section value of any other type throws InvalidCastException.
        /// </summary>
        public Dictionary<string, Action<ILibraryManifestProperties, object>> SectionHandlers =>
            new Dictionary<string, Action<ILibraryManifestProperties, object>>
            {
                { ROUTES, (properties, section) => Console.WriteLine("routes handler: " + string.Join(", ", (string[])section)) }
            };

        public object GetSection(string sectionName)
        {
            // Any name other than ROUTES, including null, gives null.
            return sectionName == ROUTES ? new[] { "/home", "/about" } : null;
        }
    }
}
