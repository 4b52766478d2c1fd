/*
 * Loads a package by name and reports the outcome through callbacks.
 */
using System;

namespace Ace.PackageLoading
{
    public interface IPackageLoader
    {
        void LoadPackage(string packageName, Action onSuccesfulLoad, Action onFailedLoad);
    }
}
