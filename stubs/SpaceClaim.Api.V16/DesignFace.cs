// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a planar face given by its outline.
using System;
using System.Collections.Generic;

namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A planar face.
    /// </summary>
    public class DesignFace {

        /// <summary>
        /// Creates a face.
        /// </summary>
        /// <param name="outline">The outline in the face's plane, in order.</param>
        public DesignFace(params Point[] outline) {
            this.Outline = outline;
        }

        /// <summary>Gets the outline.</summary>
        public IList<Point> Outline { get; }

        /// <summary>Gets the area enclosed by the outline.</summary>
        public double Area {
            get {
                double twiceArea = 0.0;
                for (int i = 0; i < this.Outline.Count; i++) {
                    Point next = this.Outline[(i + 1) % this.Outline.Count];
                    twiceArea += this.Outline[i].X * next.Y - next.X * this.Outline[i].Y;
                }
                return Math.Abs(twiceArea) / 2.0;
            }
        }
    }
}
