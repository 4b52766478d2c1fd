/*
 * Lists the stages in order, so code can compare states with >=; Errored sits below all of them.
 */
using Ace.Core;

namespace Ace.ResourceLoading
{
    public enum ResourceState
    {
        Errored = -1,
        None,
        Fetching,
        Fetched,
        Loading,
        Loaded,
        Executing,
        Available
    }
}
