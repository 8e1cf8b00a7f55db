using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Valdano.DradaRio.ImportExport.Api.SheetMetal;

namespace Valdano.DradaRio.SpaceClaimInfra.GeometryFramework {

    /// <summary>
    /// Helpers on the CAD model.
    /// </summary>
    public static class TcSpaceClaimUtils {

        /// <summary>
        /// Determines whether a component's part holds 2D geometry only.
        /// </summary>
        /// <param name="component">The component, or null.</param>
        /// <returns><c>true</c> when the part has no bodies and no components but has curves, its own or on datum planes.</returns>
        public static bool HasOnly2DGeometry(SpaceClaim.Api.V16.Component component) {
            if (component == null) {
                return false;
            }
            SpaceClaim.Api.V16.Part part = component.Template;
            return part.Bodies.Count == 0 && part.Components.Count == 0 && (part.Curves.Any() || part.DatumPlanes.Any(plane => plane.Curves.Any()));
        }

        /// <summary>
        /// Gets the flat pattern aspect of a part.
        /// </summary>
        /// <param name="part">The part.</param>
        /// <param name="flatPart">The flat pattern part, or null.</param>
        /// <param name="flatComponent">The part's component whose template is a flat pattern, or null.</param>
        public static void GetFlatAspect(SpaceClaim.Api.V16.Part part, out SpaceClaim.Api.V16.Part flatPart, out SpaceClaim.Api.V16.Component flatComponent) {
            flatComponent = part.Components.FirstOrDefault(c => c.Template.FlatPattern != null);
            flatPart = flatComponent != null ? flatComponent.Template : null;
        }

        /// <summary>
        /// Writes the flat pattern of the component's part as GEO text: the thickness, then each curve's end points.
        /// </summary>
        /// <param name="path">The GEO file path.</param>
        /// <param name="component">The unfolded component.</param>
        /// <param name="thickness">The sheet thickness in mm.</param>
        /// <param name="renotchOptions">The re-notching settings.</param>
        public static void GeoExport(string path, SpaceClaim.Api.V16.Component component, double thickness, TsReNotchSettings renotchOptions) {
            SpaceClaim.Api.V16.Part flatPart; SpaceClaim.Api.V16.Component flatComponent;
            TcSpaceClaimUtils.GetFlatAspect(component.Content.Master, out flatPart, out flatComponent);
            List<string> lines = new List<string> { thickness.ToString(CultureInfo.InvariantCulture) };
            lines.AddRange(flatPart.Curves.Select(c => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", c.StartPoint.X, c.StartPoint.Y, c.EndPoint.X, c.EndPoint.Y)));
            File.WriteAllLines(path, lines);
        }
    }
}
