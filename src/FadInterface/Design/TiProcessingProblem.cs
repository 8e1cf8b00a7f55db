namespace Valdano.DradaRio.FadInterface.Design {

    /// <summary>
    /// A problem found while processing a design.
    /// </summary>
    public interface TiProcessingProblem {
    }
}
