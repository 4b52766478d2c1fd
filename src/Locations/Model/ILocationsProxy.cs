namespace Ace.Locations.Model
{
    /// <summary>
    /// Returns the configured location for a key. The library's caller hands it in.
    /// </summary>
    public interface ILocationsProxy
    {
        string GetLocation(string key);
    }
}
