using System.Collections.Generic;

namespace Valdano.DradaRio.Common.TtngReadWriteImpl.JSONDataContracts {

    /// <summary>
    /// The results section of a TTNG package.
    /// </summary>
    public class TcCalculationResultsDataContract {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcCalculationResultsDataContract"/> class.
        /// </summary>
        /// <param name="geometryResult">The result of the geometry as designed.</param>
        /// <param name="manufacturingAlternativesResult">The results of the manufacturing alternatives.</param>
        public TcCalculationResultsDataContract(TcGeometryAsDesignedResultDataContract geometryResult, IList<TcManufacturingAlternativeResultDataContract> manufacturingAlternativesResult) {
            this.GeometryResult = geometryResult;
            this.ManufacturingAlternativesResult = manufacturingAlternativesResult;
        }

        /// <summary>Gets the result of the geometry as designed.</summary>
        public TcGeometryAsDesignedResultDataContract GeometryResult { get; }

        /// <summary>Gets the results of the manufacturing alternatives.</summary>
        public IList<TcManufacturingAlternativeResultDataContract> ManufacturingAlternativesResult { get; }
    }
}
