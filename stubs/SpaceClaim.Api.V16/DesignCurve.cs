// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a straight sketch edge.
namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A straight curve between two points.
    /// </summary>
    public class DesignCurve {

        /// <summary>
        /// Creates a curve.
        /// </summary>
        /// <param name="startPoint">The start point.</param>
        /// <param name="endPoint">The end point.</param>
        public DesignCurve(Point startPoint, Point endPoint) {
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
        }

        /// <summary>Gets the start point.</summary>
        public Point StartPoint { get; }

        /// <summary>Gets the end point.</summary>
        public Point EndPoint { get; }
    }
}
