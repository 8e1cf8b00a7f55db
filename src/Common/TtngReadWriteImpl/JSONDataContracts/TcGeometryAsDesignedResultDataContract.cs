using System.Collections.Generic;
using Valdano.DradaRio.AppFW.BaseFramework.TechInterfaces;
using Valdano.DradaRio.Common.TtngReadWriteInterface;
using Valdano.DradaRio.FadInterface.Bend;
using Valdano.DradaRio.FadInterface.Design;
using Valdano.DradaRio.FadInterface.PartsLabelling;

namespace Valdano.DradaRio.Common.TtngReadWriteImpl.JSONDataContracts {

    /// <summary>
    /// The result of a part's geometry as designed.
    /// </summary>
    public class TcGeometryAsDesignedResultDataContract {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcGeometryAsDesignedResultDataContract"/> class; each argument is kept as the property of its name.
        /// </summary>
        public TcGeometryAsDesignedResultDataContract(TiRawMaterial materialInfo, IList<TiProcessingProblem> processingProblems, TeProcessingState processingProblemStatus,
                                                      TsFileResourceInfo partGeometryResource, TsFileResourceInfo sheetBlankGeometryResource, double partBoundingBoxArea,
                                                      string headManufacturingDeviceModel, TsFileResourceInfo resolvingInformation, string designBendAngleNaN,
                                                      string designProcessingtime, string designAutohedgingError, string processPlanningtime,
                                                      decimal sheetMetalPunchingCenterDistance, TiToolList designToolList, IEnumerable<TiToolInfo> designToolArrangement,
                                                      TiPartsLabellingTemplate designPartsLabelling, TePartsLabellingAlignment designPartsLabellingPosition,
                                                      decimal designWorkingVelocity, decimal designAngleLimit, decimal designMinimumBendToHoleDistance,
                                                      double designMinimumPeripheralLength, TePartDesignBendAllowanceType bendAllowance,
                                                      TeBendProgrammingType bendProgrammingType, int sheetHolderStr, string unitPrefix) {
            this.MaterialInfo = materialInfo;
            this.ProcessingProblems = processingProblems;
            this.ProcessingProblemStatus = processingProblemStatus;
            this.PartGeometryResource = partGeometryResource;
            this.SheetBlankGeometryResource = sheetBlankGeometryResource;
            this.PartBoundingBoxArea = partBoundingBoxArea;
            this.HeadManufacturingDeviceModel = headManufacturingDeviceModel;
            this.ResolvingInformation = resolvingInformation;
            this.DesignBendAngleNaN = designBendAngleNaN;
            this.DesignProcessingtime = designProcessingtime;
            this.DesignAutohedgingError = designAutohedgingError;
            this.ProcessPlanningtime = processPlanningtime;
            this.SheetMetalPunchingCenterDistance = sheetMetalPunchingCenterDistance;
            this.DesignToolList = designToolList;
            this.DesignToolArrangement = designToolArrangement;
            this.DesignPartsLabelling = designPartsLabelling;
            this.DesignPartsLabellingPosition = designPartsLabellingPosition;
            this.DesignWorkingVelocity = designWorkingVelocity;
            this.DesignAngleLimit = designAngleLimit;
            this.DesignMinimumBendToHoleDistance = designMinimumBendToHoleDistance;
            this.DesignMinimumPeripheralLength = designMinimumPeripheralLength;
            this.BendAllowance = bendAllowance;
            this.BendProgrammingType = bendProgrammingType;
            this.SheetHolderStr = sheetHolderStr;
            this.UnitPrefix = unitPrefix;
        }

        /// <summary>Gets the raw material, or null.</summary>
        public TiRawMaterial MaterialInfo { get; }

        /// <summary>Gets the processing problems.</summary>
        public IList<TiProcessingProblem> ProcessingProblems { get; }

        /// <summary>Gets the processing state.</summary>
        public TeProcessingState ProcessingProblemStatus { get; }

        /// <summary>Gets the part's model file.</summary>
        public TsFileResourceInfo PartGeometryResource { get; }

        /// <summary>Gets the sheet blank's model file.</summary>
        public TsFileResourceInfo SheetBlankGeometryResource { get; }

        /// <summary>Gets the area of the part's bounding box.</summary>
        public double PartBoundingBoxArea { get; }

        /// <summary>Gets the model of the head manufacturing device.</summary>
        public string HeadManufacturingDeviceModel { get; }

        /// <summary>Gets the file resolving the part, its GEO export.</summary>
        public TsFileResourceInfo ResolvingInformation { get; }

        /// <summary>Gets the bend angles that are not a number.</summary>
        public string DesignBendAngleNaN { get; }

        /// <summary>Gets the design processing time.</summary>
        public string DesignProcessingtime { get; }

        /// <summary>Gets the autohedging error.</summary>
        public string DesignAutohedgingError { get; }

        /// <summary>Gets the process planning time.</summary>
        public string ProcessPlanningtime { get; }

        /// <summary>Gets the punching centre distance.</summary>
        public decimal SheetMetalPunchingCenterDistance { get; }

        /// <summary>Gets the design tool list, or null.</summary>
        public TiToolList DesignToolList { get; }

        /// <summary>Gets the design tool arrangement.</summary>
        public IEnumerable<TiToolInfo> DesignToolArrangement { get; }

        /// <summary>Gets the parts labelling template, or null.</summary>
        public TiPartsLabellingTemplate DesignPartsLabelling { get; }

        /// <summary>Gets the position of the part label.</summary>
        public TePartsLabellingAlignment DesignPartsLabellingPosition { get; }

        /// <summary>Gets the working velocity.</summary>
        public decimal DesignWorkingVelocity { get; }

        /// <summary>Gets the angle limit.</summary>
        public decimal DesignAngleLimit { get; }

        /// <summary>Gets the minimum distance of a bend to a hole.</summary>
        public decimal DesignMinimumBendToHoleDistance { get; }

        /// <summary>Gets the minimum peripheral length.</summary>
        public double DesignMinimumPeripheralLength { get; }

        /// <summary>Gets the bend allowance.</summary>
        public TePartDesignBendAllowanceType BendAllowance { get; }

        /// <summary>Gets the bend programming type.</summary>
        public TeBendProgrammingType BendProgrammingType { get; }

        /// <summary>Gets the sheet holder.</summary>
        public int SheetHolderStr { get; }

        /// <summary>Gets the unit prefix.</summary>
        public string UnitPrefix { get; }
    }
}
