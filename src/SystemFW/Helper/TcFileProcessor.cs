using System.IO;

namespace Valdano.DradaRio.SystemFW.Helper {

    /// <summary>
    /// File helpers.
    /// </summary>
    public static class TcFileProcessor {

        /// <summary>
        /// Reads a file into a memory stream.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <returns>The file's bytes.</returns>
        public static MemoryStream FileToStream(string path) {
            return new MemoryStream(File.ReadAllBytes(path));
        }
    }
}
