/*
 * Loads or executes a library by name, and reports the outcome through success and failure
 * callbacks.
 */
using System;

namespace Ace.PackageLoading.Execution
{
    public interface ILibraryExecutor
    {
        void LoadLibrary(string libraryName, Action successCallback, Action failedCallback);
        void ExecuteLibrary(string libraryName, Action successCallback, Action failedCallback);
    }
}
