namespace Valdano.DradaRio.Common.TtngReadWriteInterface {

    /// <summary>
    /// A TTNG document.
    /// </summary>
    public interface TiTtngDocument {

        /// <summary>
        /// Saves the document.
        /// </summary>
        /// <returns>The saved document as JSON.</returns>
        string Save();
    }
}
