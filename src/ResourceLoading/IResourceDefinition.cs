/*
 * Describes one resource: its id, name, type, version, a Resource string, and the ids of the
 * resources it depends on.
 */
namespace Ace.ResourceLoading
{
    public interface IResourceDefinition
    {
        string Id { get; }
        string Name { get; }
        string Type { get; }
        string Version { get; }
        string Resource { get; }
        string[] Dependencies { get; }
    }
}
