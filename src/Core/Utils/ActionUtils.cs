using System;

namespace Ace.Core.Utils
{
    /// <summary>
    /// Calls a delegate only when it is set, as the loader passes null callbacks for dependencies.
    /// </summary>
    public static class ActionUtils
    {
        public static void InvokeSafely(Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        public static void InvokeSafely2<T1, T2>(Action<T1, T2> action, T1 arg1, T2 arg2)
        {
            if (action != null)
            {
                action(arg1, arg2);
            }
        }
    }
}
