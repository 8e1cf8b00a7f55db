namespace Valdano.DradaRio.Common.TtngReadWriteInterface {

    /// <summary>
    /// A raw material of a TTNG document.
    /// </summary>
    public interface TiRawMaterial {

        /// <summary>Gets the id.</summary>
        int Id { get; }

        /// <summary>Gets the material.</summary>
        TiMaterial Material { get; }

        /// <summary>Gets the thickness in metres.</summary>
        double Thickness { get; }
    }
}
