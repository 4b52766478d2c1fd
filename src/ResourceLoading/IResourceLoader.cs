/*
 * Starts loading a resource by id, with callbacks for success and for error.
 */
using System;

namespace Ace.ResourceLoading
{
    public interface IResourceLoader
    {
        void LoadResource(string resourceId, Action onSuccess, Action onError);
    }
}
