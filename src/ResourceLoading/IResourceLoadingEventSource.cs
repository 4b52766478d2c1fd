/*
 * Events raised around resource loads; ResourceStarted carries the resource id and a token that a
 * subscriber can use to cancel that resource.
 */
using System;

namespace Ace.ResourceLoading
{
    public interface IResourceLoadingEventSource
    {
        event Action LoadStarted;
        event Action LoadSucceeded;
        event Action LoadFailed;
        event Action<string, ResourceLoaderCancellationToken> ResourceStarted;
    }
}
