/*
 * Keeps two indexes keyed by section name: one of the manifests that declare a section, and one of
 * the handlers that manifests supply for it. RegisterManifest fills both from a manifest, and the
 * two lookups read them back. For a null or never-seen section name the lookups give null, not an
 * empty list.
 */
using System;
using System.Collections.Generic;
using Ace.Manifests;

namespace Ace.ResourceLoading.PackageLoading.Manifests
{
    public class LibraryManifestRegistry : ILibraryManifestRegistry
    {
        /// <summary>
        /// Maps each section name to every manifest that lists the section in Sections, in
        /// registration order.
        /// </summary>
        private readonly IDictionary<string, List<ILibraryManifest>> registeredLibraries;
        /// <summary>
        /// Maps each section name to the handlers from all manifests, in registration order. One
        /// manifest adds at most one handler per section, because its handlers come from a
        /// dictionary.
        /// </summary>
        private readonly IDictionary<string, List<Action<ILibraryManifestProperties, object>>> sectionHandlers;

        public LibraryManifestRegistry()
        {
            registeredLibraries = new Dictionary<string, List<ILibraryManifest>>();
            sectionHandlers = new Dictionary<string, List<Action<ILibraryManifestProperties, object>>>();
        }

        public virtual IReadOnlyList<Action<ILibraryManifestProperties, object>> GetHandlersForSection(string sectionName)
        {
            if(sectionName == null)
            {
                return null;
            }

            if(!sectionHandlers.ContainsKey(sectionName))
            {
                return null;
            }

            // Returns the registry's own list rather than a copy, so manifests registered later
            // also appear in a list a caller already holds.
            return sectionHandlers[sectionName];
        }

        public virtual IReadOnlyList<ILibraryManifest> GetRegisteredLibrariesWithSection(string sectionName)
        {
            if(sectionName == null)
            {
                return null;
            }

            if(!registeredLibraries.ContainsKey(sectionName))
            {
                return null;
            }

            return registeredLibraries[sectionName];
        }

        /// <summary>
        /// A null manifest is ignored. Nothing stops the same manifest being registered twice; it
        /// would then be listed twice under each section, and its handlers would be added twice.
        /// </summary>
        public void RegisterManifest(ILibraryManifest libraryManifest)
        {
            if (libraryManifest == null)
            {
                return;
            }

            RegisterMappedSections(libraryManifest);
            RegisterSectionHandlers(libraryManifest);
        }

        private void RegisterSectionHandlers(ILibraryManifest libraryManifest)
        {
            if (libraryManifest.SectionHandlers == null)
            {
                return;
            }

            foreach (var sectionHandler in libraryManifest.SectionHandlers)
            {
                string sectionName = sectionHandler.Key;
                Action<ILibraryManifestProperties, object> handler = sectionHandler.Value;

                if (!sectionHandlers.ContainsKey(sectionName))
                {
                    sectionHandlers[sectionName] = new List<Action<ILibraryManifestProperties, object>>();
                }

                sectionHandlers[sectionName].Add(handler);
            }
        }

        private void RegisterMappedSections(ILibraryManifest libraryManifest)
        {
            // Unlike SectionHandlers, Sections has no null check, so a manifest must supply a
            // collection. A section name listed twice adds the manifest twice to that section's
            // list.
            foreach(var sectionName in libraryManifest.Sections)
            {
                if(!registeredLibraries.ContainsKey(sectionName))
                {
                    registeredLibraries[sectionName] = new List<ILibraryManifest>();
                }
                registeredLibraries[sectionName].Add(libraryManifest);
            }
        }
    }
}
