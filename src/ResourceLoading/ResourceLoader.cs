/*
 * Drives each requested resource and its dependencies through fetch, load and execute, reacting to
 * each resource's OnStateChanged event. A pending load is kept as a token of callbacks under the
 * resource's id. Later requests for that id attach to the token, which is removed, and its
 * callbacks run, once the resource becomes Available or Errored. A resource loads only after its
 * dependencies have loaded and executes only after they are available. Progress on one resource
 * re-checks the pending resources that depend on it.
 */
using System;
using System.Collections.Generic;
using Ace.Core.Utils;
using Ace.Linq;
using Ace.Logging;

namespace Ace.ResourceLoading
{
    public class ResourceLoader : IResourceLoader, IResourceLoadingEventSource
    {
        private readonly IResourcesProxy resourcesProxy;
        private readonly ILogger logger;

        public event Action LoadStarted;
        public event Action LoadSucceeded;
        public event Action LoadFailed;
        public event Action<string, ResourceLoaderCancellationToken> ResourceStarted;

        /// <summary>
        /// Also serves as the set of loads in progress: an id is present from the moment its load
        /// starts until the resource reaches Available or Errored.
        /// </summary>
        private readonly Dictionary<string, ResourceLoaderToken> resourceLoaderTokens = new Dictionary<string, ResourceLoaderToken>();

        public ResourceLoader(IResourcesProxy resourcesProxy, ILogger logger)
        {
            this.resourcesProxy = resourcesProxy;
            this.logger = logger;

            // No-op handlers keep every event non-null even when nothing has subscribed.
            LoadStarted = ()=> { };
            LoadSucceeded = ()=> { };
            LoadFailed = ()=> { };
            ResourceStarted = (resourceId, cancellationToken)=> { };
        }

        public void LoadResource(string resourceId, Action onSuccess, Action onError)
        {
            // LoadStarted fires only when no load for this id is already pending, while
            // LoadSucceeded or LoadFailed fires after every request's own callback.
            if (!resourceLoaderTokens.ContainsKey(resourceId))
            {
                ActionUtils.InvokeSafely(LoadStarted);
            }

            PerformLoadResource(resourceId, () =>
            {
                ActionUtils.InvokeSafely(onSuccess);
                ActionUtils.InvokeSafely(LoadSucceeded);
            },
            () =>
            {
                ActionUtils.InvokeSafely(onError);
                ActionUtils.InvokeSafely(LoadFailed);
            });
        }


        /// <summary>
        /// Returns false when the resource is known to have failed: it was already errored, it was
        /// cancelled, or a dependency failed at once. True means the resource is done or still in
        /// progress.
        /// </summary>
        bool PerformLoadResource(string resourceId, Action successCallback, Action failedCallback)
        {
            var res = resourcesProxy.GetById(resourceId);

            if (resourceLoaderTokens.ContainsKey(res.Definition.Id))
            {
                if (successCallback != null)
                {
                    resourceLoaderTokens[res.Definition.Id].AddSuccessCallback(successCallback);
                }
                if (failedCallback != null)
                {
                    resourceLoaderTokens[res.Definition.Id].AddFailedCallback(failedCallback);
                }
                return true;
            }

            // A resource that is already finished answers at once, with no token and no
            // ResourceStarted event.
            switch (res.State)
            {
                case ResourceState.Errored:
                    ActionUtils.InvokeSafely(failedCallback);
                    return false;
                case ResourceState.Available:
                    ActionUtils.InvokeSafely(successCallback);
                    return true;
            }

            var cancellationToken = new ResourceLoaderCancellationToken();
            // A subscriber may cancel this resource. It then fails without a token, so nothing
            // waits on it, and a parent that requested it as a dependency errors.
            ActionUtils.InvokeSafely2(ResourceStarted, res.Definition.Id, cancellationToken);
            if (cancellationToken.IsCancellationRequested)
            {
                ActionUtils.InvokeSafely(failedCallback);
                return false;
            }

            // The token is added and the handler subscribed before Fetch, so a state change raised
            // while Fetch runs already finds both.
            resourceLoaderTokens.Add(res.Definition.Id, new ResourceLoaderToken(successCallback, failedCallback));

            res.OnStateChanged += PerformLoadResource;

            res.Fetch();

            // Dependencies are requested with no callbacks; their progress shows up only through
            // this resource's own state checks. One that fails at once errors this resource, whose
            // handler then removes its token and runs its failed callbacks.
            foreach (var dependency in res.Definition.Dependencies)
            {
                if (!PerformLoadResource(dependency, null, null))
                {
                    res.Error();
                    return false;
                }
            }

            return true;
        }

        void PerformLoadResource(IResource res)
        {
            PerformLoadResource(res, false);
        }

        void PerformLoadResource(IResource res, bool force)
        {
            // The state is captured before any step runs, because Load, Execute or Error may
            // change it before the propagation check below.
            var initialState = res.State;

            switch (res.State)
            {
                case ResourceState.Errored:

                    // Unsubscribing ends the handling of this resource. The token is removed
                    // before its callbacks run, so a callback that requests the same id gets the
                    // immediate answer for the finished state.
                    res.OnStateChanged -= PerformLoadResource;
                    if (resourceLoaderTokens.ContainsKey(res.Definition.Id))
                    {
                        var resourceLoaderToken = resourceLoaderTokens[res.Definition.Id];
                        resourceLoaderTokens.Remove(res.Definition.Id);
                        logger.Error(StringResources.RESOURCE_FAILED_LOAD, StringResources.RESOURCE_LOAD_TAG, res.Definition.Id);
                        resourceLoaderToken.InvokeFailedCallback();
                    }

                    break;

                case ResourceState.Fetched:

                    // This relies on the enum order: Loaded, Executing and Available pass, while
                    // Errored (-1) and earlier stages fail. An empty dependency list passes, so a
                    // resource without dependencies loads straight after fetching.
                    if (res.Definition.Dependencies.Select(resourcesProxy.GetById).All(r => r.State >= ResourceState.Loaded))
                    {
                        res.Load();
                    }
                    else
                    {
                        // waiting for loading of dependencies
                    }

                    break;

                case ResourceState.Loaded:

                    // Dependencies must be Available, not just Loaded, so their code has run
                    // before this resource executes.
                    if (res.Definition.Dependencies.Select(resourcesProxy.GetById).All(r => r.State >= ResourceState.Available))
                    {
                        res.Execute();
                    }
                    else
                    {
                        // waiting for loading of dependencies
                    }

                    break;

                case ResourceState.Available:

                    res.OnStateChanged -= PerformLoadResource;
                    if (resourceLoaderTokens.ContainsKey(res.Definition.Id))
                    {
                        var resourceLoaderToken = resourceLoaderTokens[res.Definition.Id];
                        resourceLoaderTokens.Remove(res.Definition.Id);
                        logger.Info(StringResources.RESOURCE_SUCCESS_LOAD, StringResources.RESOURCE_LOAD_TAG, res.Definition.Id);
                        resourceLoaderToken.InvokeSuccessCallback();
                    }

                    break;
            }

            if (force)
            {
                // Only forced re-checks, made on behalf of a dependency, look for errored
                // dependencies. Error then raises the state change whose handler runs the failed
                // callbacks.
                if (res.Definition.Dependencies.Select(resourcesProxy.GetById).Any(r => r.State == ResourceState.Errored))
                {
                    res.Error();
                }
            }

            // A normal run propagates only when the state did not move during it, and a forced run
            // propagates only when it did. Example: A depends on B and waits in Fetched. B reaches
            // Loaded and its handler calls Execute. If Execute returns before B's state moves, A
            // is re-checked as a forced run, finds B Loaded and calls Load.
            if ((force && res.State != initialState) || (!force && res.State == initialState))
            {
                // Collects the pending resources, other than this one, whose dependencies include
                // its id. ToList is needed because forced re-checks may remove tokens, and a
                // dictionary cannot change while it is being enumerated.
                var dependants = resourceLoaderTokens
                        .Select(i => i.Key)
                        .Where(i => i != res.Definition.Id)
                        .Select(resourcesProxy.GetById)
                        .Where(r => r.Definition.Dependencies.Any(d => d == res.Definition.Id))
                        .ToList();

                dependants.ForEach(r => PerformLoadResource(r, true));
            }
        }
    }
}
