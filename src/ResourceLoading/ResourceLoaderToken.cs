/*
 * Keeps the success and failure callbacks of every request for one pending resource in two lists,
 * in the order they were added. Each invoke method runs one whole list through InvokeSafely, so
 * null entries are skipped.
 */
using System;
using System.Collections.Generic;
using Ace.Core.Utils;

namespace Ace.ResourceLoading
{
    /// <summary>
    /// Pools the callbacks of every request for one pending resource. Null callbacks are kept and
    /// skipped when invoked.
    /// </summary>
    public class ResourceLoaderToken
    {
        private readonly List<Action> successCallbacks = new List<Action>();
        private readonly List<Action> failedCallbacks = new List<Action>();

        public ResourceLoaderToken(Action successCallback, Action failedCallback)
        {
            AddSuccessCallback(successCallback);
            AddFailedCallback(failedCallback);
        }

        public void AddSuccessCallback(Action callback)
        {
            successCallbacks.Add(callback);
        }

        public void AddFailedCallback(Action callback)
        {
            failedCallbacks.Add(callback);
        }

        public void InvokeSuccessCallback()
        {
            // The lists are never cleared, so invoking again reruns every callback.
            successCallbacks.ForEach(ActionUtils.InvokeSafely);
        }

        public void InvokeFailedCallback()
        {
            failedCallbacks.ForEach(ActionUtils.InvokeSafely);
        }
    }
}
