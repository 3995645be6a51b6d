using System;
using System.Collections.Concurrent;

namespace SyreVan.Services
{
    /// <summary>
    /// Holds one service per type. The programs register theirs at start-up, before anything reads
    /// them.
    /// </summary>
    public class ServiceContainer
    {
        public static ServiceContainer GlobalInstance { get; } = new ServiceContainer();

        readonly ConcurrentDictionary<Type, object> _services = new ConcurrentDictionary<Type, object>();

        /// <summary>
        /// A later service of the same type replaces the earlier one.
        /// </summary>
        public void AddService<T>(T service) => _services[typeof(T)] = service;

        /// <summary>
        /// The default of T when no such service is registered.
        /// </summary>
        public T GetService<T>() => _services.TryGetValue(typeof(T), out var service) ? (T)service : default(T);
    }
}
