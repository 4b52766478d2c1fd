namespace Ace.ResourceLoading
{
    /// <summary>
    /// Handed to ResourceStarted subscribers, which may cancel the resource before it is fetched.
    /// </summary>
    public class ResourceLoaderCancellationToken
    {
        public bool IsCancellationRequested { get; private set; }

        public void Cancel()
        {
            IsCancellationRequested = true;
        }
    }
}
