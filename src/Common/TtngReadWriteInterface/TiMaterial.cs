namespace Valdano.DradaRio.Common.TtngReadWriteInterface {

    /// <summary>
    /// A material of a TTNG document.
    /// </summary>
    public interface TiMaterial {

        /// <summary>Gets the id.</summary>
        int Id { get; }

        /// <summary>Gets the name.</summary>
        string Name { get; }
    }
}
