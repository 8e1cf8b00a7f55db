// Small working replacement of the tool- and material-library services: an entry of either library.
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.BendLibrary;
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.MaterialLibrary;

namespace Valdano.DradaRio.ServiceFacades {

    /// <summary>
    /// A named library entry: a bend segment list of the tool library or a material of the material library.
    /// </summary>
    public class TcLibraryEntry : TiBendSegmentList, TiMaterialInfo {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcLibraryEntry"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        public TcLibraryEntry(int id, string name) {
            this.Id = id;
            this.Name = name;
        }

        /// <inheritdoc/>
        public int Id { get; }

        /// <inheritdoc/>
        public string Name { get; }
    }
}
