using System.Collections.Generic;

namespace Valdano.DradaRio.SpaceClaimInfra.SpaceClaimInfraInterface {

    /// <summary>
    /// Collects the explodable components and parts of a part.
    /// </summary>
    public interface TiExplodableObjProvider {

        /// <summary>
        /// Gets the explodable components, one per template.
        /// </summary>
        /// <param name="sourcePart">The part to explode.</param>
        /// <returns>The components.</returns>
        IEnumerable<SpaceClaim.Api.V16.Component> GetComponents(SpaceClaim.Api.V16.Part sourcePart);

        /// <summary>
        /// Gets the explodable master parts.
        /// </summary>
        /// <param name="sourcePart">The part to explode.</param>
        /// <returns>The parts.</returns>
        IEnumerable<SpaceClaim.Api.V16.Part> GetParts(SpaceClaim.Api.V16.Part sourcePart);
    }
}
