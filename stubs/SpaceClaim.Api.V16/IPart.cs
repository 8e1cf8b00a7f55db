// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a part as seen through a placement.
using System.Collections.Generic;

namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A part, either a master or the content of a placement.
    /// </summary>
    public interface IPart {

        /// <summary>
        /// Gets the master part.
        /// </summary>
        Part Master { get; }

        /// <summary>
        /// Gets the bodies of the part.
        /// </summary>
        IList<DesignBody> Bodies { get; }

        /// <summary>
        /// Gets the components placed in the part.
        /// </summary>
        IList<Component> Components { get; }
    }
}
