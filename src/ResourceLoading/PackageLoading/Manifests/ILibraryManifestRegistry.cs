/*
 * Indexes manifests and their section handlers by section name, so a caller can find every library
 * and handler tied to a section.
 */
using System;
using System.Collections.Generic;
using Ace.Manifests;

namespace Ace.ResourceLoading.PackageLoading.Manifests
{
    public interface ILibraryManifestRegistry
    {
        void RegisterManifest(ILibraryManifest libraryManifest);
        IReadOnlyList<Action<ILibraryManifestProperties, object>> GetHandlersForSection(string sectionName);
        IReadOnlyList<ILibraryManifest> GetRegisteredLibrariesWithSection(string sectionName);        
    }
}
