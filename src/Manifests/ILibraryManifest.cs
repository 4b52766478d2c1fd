/*
 * Describes a library's manifest: its properties, two initialiser callbacks that take a library
 * context, section handlers keyed by section name, and the section names that GetSection reads.
 */
using System;
using System.Collections.Generic;
using Ace.Libraries;

namespace Ace.Manifests
{
    public interface ILibraryManifest
    {
        ILibraryManifestProperties LibraryProperties { get; }
        Action<ILibraryContext> LibraryInitialiser { get; }
        Action<ILibraryContext> LibraryPostRegistrationInitialiser { get; }
        Dictionary<string, Action<ILibraryManifestProperties, object>> SectionHandlers { get; }
        ICollection<string> Sections { get; }
        object GetSection(string sectionName);
    }
}
