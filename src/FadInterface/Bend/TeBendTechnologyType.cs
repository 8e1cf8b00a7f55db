namespace Valdano.DradaRio.FadInterface.Bend {

    /// <summary>
    /// The bend technology of the machine.
    /// </summary>
    public enum TeBendTechnologyType {

        /// <summary>Wide angle bending.</summary>
        WideAngleBending
    }
}
