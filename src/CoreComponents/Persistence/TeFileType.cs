namespace Valdano.DradaRio.CoreComponents.Persistence {

    /// <summary>
    /// The kind of persisted data.
    /// </summary>
    public enum TeFileType {

        /// <summary>Data of a saved file.</summary>
        SaveFile
    }
}
