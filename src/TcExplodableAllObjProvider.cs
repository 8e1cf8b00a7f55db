using System.Collections.Generic;
using System.Linq;
using Valdano.DradaRio.SpaceClaimInfra.SpaceClaimInfraInterface;

namespace Valdano.DradaRio.RepairInfrastructure {

    /// <summary>
    /// Collector of sub parts and components of passed part.
    /// </summary>
    /// <remarks>
    /// Implementation of <see cref="TiExplodableObjProvider"/>.
    /// </remarks>
    public class TcExplodableAllObjProvider : TiExplodableObjProvider {

        /// <summary>
        ///  Gets the distinct components.
        /// </summary>
        /// <param name="sourcePart">A part instance which is set as base for explode.</param>
        /// <returns>List of parts.</returns>
        public virtual IEnumerable<SpaceClaim.Api.V16.Component> GetComponents(SpaceClaim.Api.V16.Part sourcePart) {
            // The components are deduplicated by template before filtering, so each distinct part
            // is represented by its first component.
            var distinctComponents = TcExplodablePartsProvider.GetDistinctComponents(sourcePart);
            var distinctComponentsList = new List<SpaceClaim.Api.V16.Component>();
            distinctComponentsList.AddRange(TcExplodablePartsProvider.GetExplodableComponents(distinctComponents));
            return distinctComponentsList;
        }

        /// <summary>
        /// gets the list of parts.
        /// </summary>
        /// <param name="sourcePart">A part instance which is set as base for explode.</param>
        /// <returns> List parts. </returns>
        public virtual IEnumerable<SpaceClaim.Api.V16.Part> GetParts(SpaceClaim.Api.V16.Part sourcePart) {
            List<SpaceClaim.Api.V16.Part> distinctParts = new List<SpaceClaim.Api.V16.Part>();
            // This covers every descendant occurrence. GetExplodableParts reduces them to distinct
            // masters.
            ICollection<SpaceClaim.Api.V16.IPart> allParts = sourcePart.GetDescendants<SpaceClaim.Api.V16.IPart>();
            if (allParts.Any()) {
                distinctParts.AddRange(TcExplodablePartsProvider.GetExplodableParts(allParts));
            }
            return distinctParts;
        }
    }
}
