namespace Valdano.DradaRio.FadInterface.PartsLabelling {

    /// <summary>
    /// The alignment of a part label.
    /// </summary>
    public enum TePartsLabellingAlignment {

        /// <summary>No alignment is given.</summary>
        NotSpecified
    }
}
