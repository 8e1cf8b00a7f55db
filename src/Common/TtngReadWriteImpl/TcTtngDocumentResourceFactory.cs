using Valdano.DradaRio.Common.TtngReadWriteInterface;

namespace Valdano.DradaRio.Common.TtngReadWriteImpl {

    /// <summary>
    /// Creates TTNG documents and their resources.
    /// </summary>
    public class TcTtngDocumentResourceFactory {

        /// <summary>
        /// Creates an empty TTNG document.
        /// </summary>
        /// <returns>The document.</returns>
        public TiTtngDocument CreateTtngDocument() {
            return new TcTtngDocument();
        }

        /// <summary>
        /// Creates a tool list.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <returns>The tool list.</returns>
        public TiToolList CreateToolList(int id, string name) {
            return new TcTtngResource(id, name);
        }

        /// <summary>
        /// Creates a material.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <returns>The material.</returns>
        public TiMaterial CreateMaterial(int id, string name) {
            return new TcTtngResource(id, name);
        }

        /// <summary>
        /// Creates a raw material.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="material">The material.</param>
        /// <param name="thickness">The thickness in metres.</param>
        /// <returns>The raw material.</returns>
        public TiRawMaterial CreateRawMaterial(int id, TiMaterial material, double thickness) {
            return new TcRawMaterial(id, material, thickness);
        }
    }
}
