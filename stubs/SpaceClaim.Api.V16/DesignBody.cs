// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a solid body given by its faces.
using System.Collections.Generic;

namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A body.
    /// </summary>
    public class DesignBody {

        /// <summary>
        /// Creates a body.
        /// </summary>
        /// <param name="faces">The faces.</param>
        public DesignBody(params DesignFace[] faces) {
            this.Faces = faces;
        }

        /// <summary>Gets the faces.</summary>
        public IList<DesignFace> Faces { get; }
    }
}
