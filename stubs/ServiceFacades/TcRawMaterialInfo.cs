// Small working replacement of the material-library service: a raw material.
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.MaterialLibrary;

namespace Valdano.DradaRio.ServiceFacades {

    /// <summary>
    /// A raw material: a material in a thickness.
    /// </summary>
    public class TcRawMaterialInfo : TiRawMaterialInfo {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcRawMaterialInfo"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="material">The material.</param>
        /// <param name="thickness">The thickness in mm.</param>
        public TcRawMaterialInfo(int id, TiMaterialInfo material, double thickness) {
            this.Id = id;
            this.Material = material;
            this.Thickness = thickness;
        }

        /// <inheritdoc/>
        public int Id { get; }

        /// <inheritdoc/>
        public TiMaterialInfo Material { get; }

        /// <inheritdoc/>
        public double Thickness { get; }
    }
}
