// Plain stand-in for the SpaceClaim CAD host (not the CAD system): marks a part as a flat pattern.
namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// The flat pattern aspect of a part.
    /// </summary>
    public class FlatPattern {
    }
}
