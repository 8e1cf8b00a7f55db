// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a placement of a part.
namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A component, either a master or an occurrence.
    /// </summary>
    public interface IComponent {

        /// <summary>
        /// Gets the master component.
        /// </summary>
        Component Master { get; }
    }
}
