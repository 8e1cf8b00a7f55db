namespace Valdano.DradaRio.AppFW.BaseFramework.ApplicationSettings {

    /// <summary>
    /// Gives the application's settings.
    /// </summary>
    public interface TiApplicationSettingsManager {

        /// <summary>
        /// Gets a setting.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="key">The key.</param>
        /// <param name="value">The value, or the default when the key is missing.</param>
        /// <returns><c>true</c> when the key is set.</returns>
        bool TryGetValue<T>(string key, out T value);
    }
}
