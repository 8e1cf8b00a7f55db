namespace Valdano.DradaRio.Common.CommonConstants {

    /// <summary>
    /// The type of a file resource.
    /// </summary>
    public enum TeResourceType {

        /// <summary>A SCDOC model.</summary>
        Scdoc,

        /// <summary>A GEO flat export.</summary>
        Geo
    }
}
