namespace Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.BendLibrary {

    /// <summary>
    /// A bend segment list of the tool library.
    /// </summary>
    public interface TiBendSegmentList {

        /// <summary>Gets the id.</summary>
        int Id { get; }

        /// <summary>Gets the name.</summary>
        string Name { get; }
    }
}
