/*
 * Maps each repository interface to a factory, so Resolve<T> builds a new instance on every call;
 * a type with no entry throws KeyNotFoundException from the dictionary lookup.
 */
using System;
using System.Collections.Generic;

namespace SharePointUtilitiesForDevelopers.Repository
{
    /// <summary>
    /// Hands out the program's implementations of the repository interfaces.
    /// </summary>
    public static class ServiceLocator
    {
        private static readonly Dictionary<Type, Func<object>> Factories = new Dictionary<Type, Func<object>>
        {
            { typeof(ISharePointWebRepository), () => new SharePointWebRepository() },
            { typeof(ISharePointListRepository), () => new SharePointListRepository() }
        };

        public static T Resolve<T>()
        {
            return (T)Factories[typeof(T)]();
        }
    }
}
