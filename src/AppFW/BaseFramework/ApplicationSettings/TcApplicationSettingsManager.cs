using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Valdano.DradaRio.AppFW.BaseFramework.ApplicationSettings {

    /// <summary>
    /// Reads the settings from a file of <c>key=value</c> lines.
    /// </summary>
    public class TcApplicationSettingsManager : TiApplicationSettingsManager {
        private readonly Dictionary<string, string> mSettings = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TcApplicationSettingsManager"/> class.
        /// </summary>
        /// <param name="settingsFilePath">The settings file, such as the shipped RepairInfrastructure.settings.</param>
        public TcApplicationSettingsManager(string settingsFilePath) {
            foreach (string line in File.ReadAllLines(settingsFilePath)) {
                int separator = line.IndexOf('=');
                if (separator > 0) {
                    this.mSettings[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        /// <inheritdoc/>
        public bool TryGetValue<T>(string key, out T value) {
            string text;
            if (this.mSettings.TryGetValue(key, out text)) {
                value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
