using System;
using System.Collections.Generic;
using System.Linq;
using Valdano.DradaRio.SpaceClaimInfra.SpaceClaimInfraInterface;

namespace Valdano.DradaRio.RepairInfrastructure {

    /// <summary>
    /// Collector of sub parts and components of the passed part instance that are explodable.
    /// </summary>
    public static class TcExplodablePartsProvider {

        /// <summary>
        /// Get the all explodable parts.
        /// </summary>
        /// <param name="sourcePart">A part instance which is set as base for explode.</param>
        /// <returns>All explodable parts for the given part like components, sub-components and bodies.</returns>
        public static IEnumerable<SpaceClaim.Api.V16.Part> GetAllExplodableParts(SpaceClaim.Api.V16.Part sourcePart) {
            List<SpaceClaim.Api.V16.Part> distinctParts = new List<SpaceClaim.Api.V16.Part>();
            ICollection<SpaceClaim.Api.V16.IPart> allParts = sourcePart.GetDescendants<SpaceClaim.Api.V16.IPart>();
            if (allParts.Any()) {
                distinctParts.AddRange(TcExplodablePartsProvider.GetExplodableParts(allParts));
            }
            return distinctParts;
        }

        /// <summary>
        /// Get the all explodable components.
        /// </summary>
        /// <param name="sourcePart">A part instance which is set as base for explode.</param>
        /// <param name="isToConsider2DContent">Flag to indicate whether to consider 2D geometry.</param>
        /// <returns>All explodable sub and components.</returns>
        public static IEnumerable<SpaceClaim.Api.V16.Component> GetAllExplodableComponents(SpaceClaim.Api.V16.Part sourcePart, bool isToConsider2DContent = false) {
            IEnumerable<SpaceClaim.Api.V16.Component> distinctComponents = TcExplodablePartsProvider.GetDistinctComponents(sourcePart);
            var distinctComponentsList = new List<SpaceClaim.Api.V16.Component>();
            distinctComponentsList.AddRange(TcExplodablePartsProvider.GetExplodableComponents(distinctComponents, isToConsider2DContent));
            return distinctComponentsList;
        }

        /// <summary>
        /// Gets the distinct components.
        /// </summary>
        /// <param name="sourcePart">The source part.</param>
        /// <returns>The distinct components.</returns>
        internal static IEnumerable<SpaceClaim.Api.V16.Component> GetDistinctComponents(SpaceClaim.Api.V16.Part sourcePart) {
            List<SpaceClaim.Api.V16.Component> distinctComponents = new List<SpaceClaim.Api.V16.Component>();
            HashSet<SpaceClaim.Api.V16.Part> distinctParts = new HashSet<SpaceClaim.Api.V16.Part>();

            foreach (SpaceClaim.Api.V16.IComponent component in sourcePart.GetDescendants<SpaceClaim.Api.V16.IComponent>()) {
                // HashSet.Add returns false for a template already seen, so only the first
                // component of each template is kept, in traversal order.
                if (distinctParts.Add(component.Master.Template)) {
                    distinctComponents.Add(component.Master);
                }
            }

            return distinctComponents;
        }

        /// <summary>
        /// Gets the explodable parts.
        /// </summary>
        /// <param name="descendentParts"> The descendent parts from a source part.</param>
        /// <returns>The explodable parts.</returns>
        internal static IEnumerable<SpaceClaim.Api.V16.Part> GetExplodableParts(IEnumerable<SpaceClaim.Api.V16.IPart> descendentParts) {
            Func<SpaceClaim.Api.V16.IPart, bool> basicFilterCondition = p => p != null;
            // A part qualifies only if it has bodies or subcomponents. Empty placeholders and null
            // entries are dropped.
            Func<SpaceClaim.Api.V16.IPart, bool> condition = p => basicFilterCondition(p) && (p.Bodies.Count > 0 || p.Components.Count > 0);
            // Flat pattern parts are excluded, so unfolded copies are not exploded alongside their
            // source.
            return descendentParts.Where(condition).Select(p => p.Master).Distinct().Where(m => m.FlatPattern == null);
        }

        /// <summary>
        /// Gets the explodable components.
        /// </summary>
        /// <param name="components"> The components.</param>
        /// <param name="isToConsider2D">indicate whether to consider 2D geometry.</param>
        /// <returns>Explodable components.</returns>
        internal static IEnumerable<SpaceClaim.Api.V16.Component> GetExplodableComponents(IEnumerable<SpaceClaim.Api.V16.Component> components, bool isToConsider2D = false) {
            Func<SpaceClaim.Api.V16.Component, bool> basicFilterCondition = c => c != null && c.Content != null;
            // Curves and datum plane curves count only when isToConsider2D is set. Otherwise
            // purely 2D components are skipped.
            Func<SpaceClaim.Api.V16.Component, bool> condition = c => basicFilterCondition(c) && (c.Content.Master.Bodies.Count > 0 || c.Content.Master.Components.Count > 0 || isToConsider2D && (c.Content.Master.Curves.Any() || c.Content.Master.DatumPlanes.Any(dp => dp.Curves.Any())));

            // Flat pattern components are removed last, so this check runs only on components that
            // already passed the content filter.
            return components.Where(condition).Distinct().Where(c => c.Content.Master.FlatPattern == null);
        }
    }
}
