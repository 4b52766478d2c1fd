/*
 * Extends the read-only view with the steps that move a resource between states.
 */
namespace Ace.ResourceLoading
{
    public interface IResource : IReadOnlyResource
    {
        void Fetch();
        void Load();
        void Execute();
        void Error();
    }
}
