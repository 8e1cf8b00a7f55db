using System.Linq;

namespace Valdano.DradaRio.SpaceClaimInfra.GeometryFramework {

    /// <summary>
    /// Selects the face that stays in place when a part is unfolded.
    /// </summary>
    public static class TcAnchorFaceSelector {

        /// <summary>
        /// Selects the largest face of the part's bodies.
        /// </summary>
        /// <param name="part">The part.</param>
        /// <returns>The face, or null when the part has none.</returns>
        public static SpaceClaim.Api.V16.DesignFace SelectAnchorFace(SpaceClaim.Api.V16.Part part) {
            return part.Bodies.SelectMany(body => body.Faces).OrderByDescending(face => face.Area).FirstOrDefault();
        }
    }
}
