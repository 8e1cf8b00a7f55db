namespace Valdano.DradaRio.FadInterface.Bend {

    /// <summary>
    /// The bend allowance of a part design.
    /// </summary>
    public enum TePartDesignBendAllowanceType {

        /// <summary>Neutral fibre.</summary>
        Neutral
    }
}
