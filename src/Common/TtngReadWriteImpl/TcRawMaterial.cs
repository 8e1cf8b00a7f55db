using Valdano.DradaRio.Common.TtngReadWriteInterface;

namespace Valdano.DradaRio.Common.TtngReadWriteImpl {

    /// <summary>
    /// A raw material of a TTNG document.
    /// </summary>
    public class TcRawMaterial : TiRawMaterial {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcRawMaterial"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="material">The material.</param>
        /// <param name="thickness">The thickness in metres.</param>
        public TcRawMaterial(int id, TiMaterial material, double thickness) {
            this.Id = id;
            this.Material = material;
            this.Thickness = thickness;
        }

        /// <inheritdoc/>
        public int Id { get; }

        /// <inheritdoc/>
        public TiMaterial Material { get; }

        /// <inheritdoc/>
        public double Thickness { get; }
    }
}
