using Valdano.DradaRio.Common.TtngReadWriteInterface;

namespace Valdano.DradaRio.Common.TtngReadWriteImpl {

    /// <summary>
    /// A named resource of a TTNG document: a tool list or a material.
    /// </summary>
    public class TcTtngResource : TiToolList, TiMaterial {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcTtngResource"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        public TcTtngResource(int id, string name) {
            this.Id = id;
            this.Name = name;
        }

        /// <inheritdoc/>
        public int Id { get; }

        /// <inheritdoc/>
        public string Name { get; }
    }
}
