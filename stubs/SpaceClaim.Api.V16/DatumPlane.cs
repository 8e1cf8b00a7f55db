// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a datum plane holding sketch curves.
using System.Collections.Generic;

namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A datum plane.
    /// </summary>
    public class DatumPlane {

        /// <summary>Gets the curves sketched on the plane.</summary>
        public IList<DesignCurve> Curves { get; } = new List<DesignCurve>();
    }
}
