namespace Valdano.DradaRio.SystemFW.Helper {

    /// <summary>
    /// Unit conversions.
    /// </summary>
    public static class TcUnitExtensions {

        /// <summary>
        /// Converts millimetres to metres.
        /// </summary>
        /// <param name="millimeters">The length in millimetres.</param>
        /// <returns>The length in metres.</returns>
        public static double ToMeter(this double millimeters) {
            return millimeters / 1000.0;
        }
    }
}
