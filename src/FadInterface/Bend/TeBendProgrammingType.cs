namespace Valdano.DradaRio.FadInterface.Bend {

    /// <summary>
    /// How the bending is programmed.
    /// </summary>
    public enum TeBendProgrammingType {

        /// <summary>The bend program is deduced automatically.</summary>
        AutomaticDeduction,

        /// <summary>Progressive bending.</summary>
        ProgressiveBending
    }
}
