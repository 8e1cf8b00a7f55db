namespace Valdano.DradaRio.FadInterface.Design {

    /// <summary>
    /// The state of processing a design.
    /// </summary>
    public enum TeProcessingState {

        /// <summary>Processed without problems.</summary>
        Ok
    }
}
