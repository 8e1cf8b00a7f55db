namespace Valdano.DradaRio.RepairInfrastructure
{
    using SpaceClaim.Api.V16;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Implemented extensions for the <see cref="IPart"/> class.
    /// </summary>
    internal static class TcPartExtensions
    {
        /// <summary>
        /// Gets the explodeable parts of a list.
        /// </summary>
        /// <param name="parts">
        /// Parts to check.
        /// </param>
        /// <returns>
        /// Explodeable parts.
        /// </returns>
        public static IEnumerable<IPart> Explodeable(
            this IEnumerable<IPart> parts)
        {
            // Lazily filtered, so each part is tested only when the result is enumerated, and the
            // filter runs again on every enumeration. Order is kept and an empty input yields an
            // empty result.
            return parts.Where(part => part.IsExplodeable());
        }

        /// <summary>
        /// Determines whether a part is an assembly or not.
        /// </summary>
        /// <param name="part">
        /// The part.
        /// </param>
        /// <returns>
        /// <c>true</c> if the part is an assembly, otherwise <c>false</c>.
        /// </returns>
        public static bool IsAssembly(
            this Part part)
        {
            // If a part has more than one body most likely it is an assembly.
            // Otherwise the part is an assembly if at least one of its components
            // has no flat pattern.
            return part.Bodies.Count > 1 ||
                   (part.Components.Any() &&
                    part.Components.Any(c =>
                        c.Template.FlatPattern == null));
        }

        /// <summary>
        /// Determines whether a part can be exploded.
        /// </summary>
        /// <param name="part">
        /// The part to check.
        /// </param>
        /// <returns>
        /// <c>true</c> if the part can be exploded, otherwise <c>false</c>.
        /// </returns>
        public static bool IsExplodeable(
            this IPart part)
        {
            // A part counts as explodeable only when its master has no flat pattern, meaning it is
            // not a finished sheet-metal part. This differs from IsAssembly, which also looks at
            // body count and components.
            return part.Master.FlatPattern == null;
        }
    }
}
