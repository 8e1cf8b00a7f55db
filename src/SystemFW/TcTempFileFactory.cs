using System;
using System.IO;

namespace Valdano.DradaRio.SystemFW {

    /// <summary>
    /// Creates temporary files.
    /// </summary>
    public class TcTempFileFactory {

        /// <summary>
        /// Creates a temporary file with a new unique path in the temp folder.
        /// </summary>
        /// <param name="extension">The file extension, with its dot.</param>
        /// <returns>The temporary file.</returns>
        public TcTempFile CreateTempFile(string extension) {
            return new TcTempFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension));
        }
    }
}
