// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a point in a face's or sketch's plane.
namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A point in a plane.
    /// </summary>
    public struct Point {

        /// <summary>
        /// Creates a point.
        /// </summary>
        /// <param name="x">The x coordinate in mm.</param>
        /// <param name="y">The y coordinate in mm.</param>
        public Point(double x, double y) {
            this.X = x;
            this.Y = y;
        }

        /// <summary>Gets the x coordinate.</summary>
        public double X { get; }

        /// <summary>Gets the y coordinate.</summary>
        public double Y { get; }
    }
}
