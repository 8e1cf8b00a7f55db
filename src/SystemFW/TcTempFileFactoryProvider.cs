namespace Valdano.DradaRio.SystemFW {

    /// <summary>
    /// Provides the temporary file factory; registered in the <see cref="TcComponentRegistry"/>.
    /// </summary>
    public class TcTempFileFactoryProvider {

        /// <summary>
        /// Gets the temporary file factory.
        /// </summary>
        public TcTempFileFactory TempFileFactory { get; } = new TcTempFileFactory();
    }
}
