// Plain stand-in for the SpaceClaim CAD host (not the CAD system). Unfold stands in for the CAD
// system's unfolding: it lays the anchor face's outline flat and does not unbend the part.
using System.Linq;

namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// The sheet metal aspect of a part.
    /// </summary>
    public class SheetMetal {
        private readonly Part mPart;

        /// <summary>
        /// Makes the part sheet metal.
        /// </summary>
        /// <param name="part">The part.</param>
        /// <param name="thickness">The sheet thickness in mm.</param>
        public SheetMetal(Part part, double thickness) {
            this.mPart = part;
            this.Thickness = thickness;
            part.SheetMetal = this;
        }

        /// <summary>Gets the sheet thickness in mm.</summary>
        public double Thickness { get; }

        /// <summary>
        /// Gives the part a flat pattern component, or reuses the one it has, whose curves are the
        /// anchor face's outline laid flat.
        /// </summary>
        /// <param name="anchorFace">The face that stays in place.</param>
        public void Unfold(DesignFace anchorFace) {
            Component flatComponent = this.mPart.Components.FirstOrDefault(c => c.Template.FlatPattern != null)
                ?? new Component(this.mPart, new Part(this.mPart.Document, this.mPart.Name + " (flat)") { FlatPattern = new FlatPattern() });
            flatComponent.Template.Curves.Clear();
            for (int i = 0; i < anchorFace.Outline.Count; i++) {
                flatComponent.Template.Curves.Add(new DesignCurve(anchorFace.Outline[i], anchorFace.Outline[(i + 1) % anchorFace.Outline.Count]));
            }
        }
    }
}
