namespace Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.MaterialLibrary {

    /// <summary>
    /// A raw material (a material in a thickness) of the material library.
    /// </summary>
    public interface TiRawMaterialInfo {

        /// <summary>Gets the id.</summary>
        int Id { get; }

        /// <summary>Gets the material.</summary>
        TiMaterialInfo Material { get; }

        /// <summary>Gets the thickness in mm.</summary>
        double Thickness { get; }
    }
}
