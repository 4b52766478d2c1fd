using System;

namespace Ace.ResourceLoading.Resources
{
    /// <summary>
    /// Moves a resource through its stages. Each stage sets its running state, then calls the
    /// subclass, whose onSuccess sets the finished state and whose onError sets Errored. Every
    /// change of state raises OnStateChanged.
    /// </summary>
    public abstract class BaseResource : IResource
    {
        public IResourceDefinition Definition { get; }

        public ResourceState State { get; private set; }

        public event Action<IResource> OnStateChanged;

        protected BaseResource(IResourceDefinition definition)
        {
            Definition = definition;
            State = ResourceState.None;
        }

        public void Fetch()
        {
            SetState(ResourceState.Fetching);
            PerformFetch(() => SetState(ResourceState.Fetched), Error);
        }

        public void Load()
        {
            SetState(ResourceState.Loading);
            PerformLoad(() => SetState(ResourceState.Loaded), Error);
        }

        public void Execute()
        {
            SetState(ResourceState.Executing);
            PerformExecute(() => SetState(ResourceState.Available), Error);
        }

        public void Error()
        {
            SetState(ResourceState.Errored);
        }

        protected abstract void PerformFetch(Action onSuccess, Action onError);

        protected abstract void PerformLoad(Action onSuccess, Action onError);

        protected abstract void PerformExecute(Action onSuccess, Action onError);

        private void SetState(ResourceState state)
        {
            State = state;
            OnStateChanged?.Invoke(this);
        }
    }
}
