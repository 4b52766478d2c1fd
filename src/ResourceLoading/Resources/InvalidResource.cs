/*
 * A resource that cannot succeed: its constructor calls Error at once, and its fetch, load and
 * execute steps each only report failure through onError.
 */
using System;

namespace Ace.ResourceLoading.Resources
{
    public sealed class InvalidResource : BaseResource
    { 
		public InvalidResource(IResourceDefinition definition) : base(definition)
		{
            Error();
        }

        protected override void PerformExecute(Action onSuccess, Action onError)
        {
            onError();
        }

        protected override void PerformFetch(Action onSuccess, Action onError)
        {
            onError();
        }

        protected override void PerformLoad(Action onSuccess, Action onError)
        {
            onError();
        }
    }
}
