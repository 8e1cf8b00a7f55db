namespace Valdano.DradaRio.SystemFW {

    /// <summary>
    /// A temporary file.
    /// </summary>
    public class TcTempFile {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcTempFile"/> class.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        public TcTempFile(string path) {
            this.Path = path;
        }

        /// <summary>
        /// Gets the path of the file.
        /// </summary>
        public string Path { get; }
    }
}
