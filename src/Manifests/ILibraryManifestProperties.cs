namespace Ace.Manifests
{
    /// <summary>
    /// Properties of a library, handed to the handlers of its sections.
    /// </summary>
    public interface ILibraryManifestProperties
    {
    }
}
