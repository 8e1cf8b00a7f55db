using System;
using System.Collections.Generic;

namespace Valdano.DradaRio.SystemFW {

    /// <summary>
    /// Registry of the components that the program starts, one per type.
    /// </summary>
    public sealed class TcComponentRegistry {
        private readonly Dictionary<Type, object> mComponents = new Dictionary<Type, object>();

        /// <summary>
        /// Gets the registry.
        /// </summary>
        public static TcComponentRegistry Instance { get; } = new TcComponentRegistry();

        /// <summary>
        /// Registers a component under its type, replacing one registered before.
        /// </summary>
        /// <typeparam name="T">The type the component is asked for by.</typeparam>
        /// <param name="component">The component.</param>
        public void RegisterComponent<T>(T component) {
            this.mComponents[typeof(T)] = component;
        }

        /// <summary>
        /// Gets the component registered under a type.
        /// </summary>
        /// <typeparam name="T">The type.</typeparam>
        /// <returns>The component.</returns>
        /// <exception cref="KeyNotFoundException">No component is registered under the type.</exception>
        public T GetRegisteredComponent<T>() {
            return (T)this.mComponents[typeof(T)];
        }
    }
}
