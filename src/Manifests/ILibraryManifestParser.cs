/*
 * Looks up the manifest for a library by the library's name.
 */
namespace Ace.Manifests
{
    public interface ILibraryManifestParser
    {
        ILibraryManifest GetManifest(string libraryName);
    }
}
