namespace Ace.Libraries
{
    /// <summary>
    /// Context handed to a library's initialisers.
    /// </summary>
    public interface ILibraryContext
    {
    }
}
