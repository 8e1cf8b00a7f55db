namespace Valdano.DradaRio.Common.TtngReadWriteInterface {

    /// <summary>
    /// A tool list of a TTNG document.
    /// </summary>
    public interface TiToolList {

        /// <summary>Gets the id.</summary>
        int Id { get; }

        /// <summary>Gets the name.</summary>
        string Name { get; }
    }
}
