namespace Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.MaterialLibrary {

    /// <summary>
    /// A material of the material library.
    /// </summary>
    public interface TiMaterialInfo {

        /// <summary>Gets the id.</summary>
        int Id { get; }

        /// <summary>Gets the name.</summary>
        string Name { get; }
    }
}
