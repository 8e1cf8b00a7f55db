using Valdano.DradaRio.SystemFW;

namespace Valdano.DradaRio.AppFW.BaseFramework {

    /// <summary>
    /// Hands out the data providers, which are registered in the <see cref="TcComponentRegistry"/>.
    /// </summary>
    public static class TcDataProviderFactory {

        /// <summary>
        /// Gets the provider registered under a type.
        /// </summary>
        /// <typeparam name="T">The provider type.</typeparam>
        /// <returns>The provider.</returns>
        public static T GetProvider<T>() {
            return TcComponentRegistry.Instance.GetRegisteredComponent<T>();
        }
    }
}
