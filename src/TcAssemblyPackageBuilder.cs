/*
 * Turns each exploded assembly component into a TTNG package written next to its already exported
 * SCDOC file. Build walks the component dictionary, and CreatePackage handles each component that
 * has 3D geometry. For such a component it reads the SCDOC bytes, exports a GEO stream when the
 * component is sheet metal, and stores both as one persisted-data entry of a new TTNG writer.
 * CreateResultsSection then adds a calculation result that names the SCDOC and GEO files and
 * carries the component's raw material, design tool list and bend programming type. The writer's
 * bytes are finally written to a .ttng file in the same folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Valdano.DradaRio.AppFW.BaseFramework;
using Valdano.DradaRio.AppFW.BaseFramework.TechInterfaces;
using Valdano.DradaRio.Common.CommonConstants;
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.BendLibrary;
using Valdano.DradaRio.Common.TtngReadWriteImpl;
using Valdano.DradaRio.Common.TtngReadWriteImpl.JSONDataContracts;
using Valdano.DradaRio.Common.TtngReadWriteInterface;
using Valdano.DradaRio.CoreComponents.Persistence;
using Valdano.DradaRio.FadInterface.Bend;
using Valdano.DradaRio.FadInterface.Design;
using Valdano.DradaRio.FadInterface.PartsLabelling;
using Valdano.DradaRio.ImportExport.Api.SheetMetal;
using Valdano.DradaRio.SpaceClaimInfra.GeometryFramework;
using Valdano.DradaRio.SystemFW;
using Valdano.DradaRio.SystemFW.Helper;
using MaterialInfo = Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.MaterialLibrary.TiRawMaterialInfo;

namespace Valdano.DradaRio.RepairInfrastructure {
    /// <summary>
    /// TcAssemblyPackageBuilder to build result of Exploding Assembly which creates TTNG File and GEO File for each component.
    /// </summary>
    public class TcAssemblyPackageBuilder {
        /// <summary>
        /// Folder that must already hold the exported SCDOC files; the TTNG files are written into
        /// the same folder.
        /// </summary>
        private readonly string mPath;
        /// <summary>
        /// Maps each exploded component to the data captured for it; Build makes one package per
        /// entry, in the dictionary's enumeration order.
        /// </summary>
        private readonly IDictionary<SpaceClaim.Api.V16.Component, TsExplodedComponentDataProvider> mAssemblyComponentsData;
        private readonly double mPartThickness;
        /// <summary>
        /// Passed unchanged to the GEO export of each sheet metal component.
        /// </summary>
        private readonly TsReNotchSettings mRenotchOptions;

        /// <summary>
        /// Constructs the TcAssemblyPackageBuilder.
        /// </summary>
        /// <param name="path">path w.r.t which execution result of explosion has to be added.</param>
        /// <param name="componentsDataProvider">Gets the Components data.</param>
        /// <param name="partThickness">Gets the part thickness.</param>
        /// <param name="renotchOptions">Gets the ReNotching settings.</param>
        public TcAssemblyPackageBuilder(string path, IDictionary<SpaceClaim.Api.V16.Component, TsExplodedComponentDataProvider> componentsDataProvider, double partThickness, TsReNotchSettings renotchOptions) {
            this.mPath = path;
            this.mAssemblyComponentsData = componentsDataProvider;
            this.mPartThickness = partThickness;
            this.mRenotchOptions = renotchOptions;
        }

        /// <summary>
        /// Builds the TTNG document.
        /// </summary>
        public void Build() {
            foreach (var entry in mAssemblyComponentsData) {
                // An exception from one component, such as a missing SCDOC file, leaves the loop,
                // so later entries get no package while earlier ones stay written.
                this.CreatePackage(entry.Key, entry.Value);
            }
        }

        /// <summary>
        /// Gets the design toolList object
        /// </summary>
        /// <param name="designToolList">design toolList name</param>
        /// <param name="documentResourceFactory">factory to create two dimensional features</param>
        private static TiToolList GetDesignToolListObj(string designToolList, TcTtngDocumentResourceFactory documentResourceFactory) {
            // Takes the first bend segment list in the tool library whose name equals the given
            // one; with no match the method returns null and the result carries no design tool
            // list.
            TiBendSegmentList bendSegmentList = TcDataProviderFactory.GetProvider<Common.ServiceFacadeUtilityInterface.ToolLibrary.TiToolUtilityFacade>().BendInfo<TiBendSegmentList>().FirstOrDefault(o => o.Name == designToolList);
            return bendSegmentList != null ? documentResourceFactory.CreateToolList(bendSegmentList.Id, bendSegmentList.Name) : null;
        }

        /// <summary>
        /// Gets the bend programming type according to bend technology type.
        /// </summary>
        /// <returns>bend programming type</returns>
        private static TeBendProgrammingType GetBendTechnologyType() {
            TeBendProgrammingType bendProgrammingType = TeBendProgrammingType.AutomaticDeduction;
            string bendTechnologyType = String.Empty;
            TeBendTechnologyType type;
            // Example: a setting of WideAngleBending parses to that enum member and switches to
            // progressive bending; a missing or empty setting, text that does not parse, or any
            // other member keeps automatic deduction.
            if (TcComponentRegistry.Instance.GetRegisteredComponent<AppFW.BaseFramework.ApplicationSettings.TiApplicationSettingsManager>().TryGetValue<string>("BendTechnologyType", out bendTechnologyType)
                && !String.IsNullOrEmpty(bendTechnologyType) && Enum.TryParse(bendTechnologyType, out type) && type == TeBendTechnologyType.WideAngleBending) {
                bendProgrammingType = TeBendProgrammingType.ProgressiveBending;
            }

            return bendProgrammingType;
        }

        /// <summary>
        /// Constructs the TTNG file and GEO file.
        /// </summary>
        /// <param name="component">Gets the exploded component.</param>
        /// <param name="componentDataProvider">Gets the component data provider.</param>
        private void CreatePackage(SpaceClaim.Api.V16.Component component, TsExplodedComponentDataProvider componentDataProvider) {
            // Components with only 2D geometry get no package, and the method returns without
            // writing anything.
            bool scdocOnly2DModel = TcSpaceClaimUtils.HasOnly2DGeometry(component); //the exported SCDOC file should not be written if scdoc has only2D geometry.
            if (!scdocOnly2DModel) {
                SpaceClaim.Api.V16.Part part = component.Content.Master;
                // File names are built from part.Name, while the entry key and the metadata below
                // use part.DisplayName.
                string scdocPath = Path.Combine(this.mPath, part.Name + ".scdoc");
                // The SCDOC must already have been exported into mPath; without it the whole Build
                // call stops here.
                if (!File.Exists(scdocPath)) {
                    throw new FileNotFoundException("File was not found", scdocPath);
                }

                // Only the file name of this path is used, as the resolving resource in the
                // results section; the GEO data itself travels inside the TTNG package.
                string geoFilePath = Path.Combine(this.mPath, part.Name + ".geo");
                string ttngFilePath = Path.Combine(this.mPath, part.Name + ".ttng");

                // Each package gets a new Guid, so two runs on the same component give different
                // ids.
                TsPersistedData persistedData = new TsPersistedData {
                    DataType = TeFileType.SaveFile,
                    Id = Guid.NewGuid()
                };

                try {
                    persistedData.Scdoc = TcFileProcessor.FileToStream(scdocPath);

                    // Components that are not sheet metal keep Geo unset. ExportTo2DGeo returns
                    // null when no anchor face is found or the export throws, because it logs
                    // those errors itself.
                    if (component.Template.SheetMetal != null) {
                        persistedData.Geo = component.ExportTo2DGeo(component.Template.SheetMetal.Thickness, this.mRenotchOptions);
                    }
                }
                catch (ArgumentException ex) {
                    // ExportTo2DGeo throws ArgumentException for an assembly part. The error is
                    // reported here and the package is still written without GEO data; an
                    // ArgumentException from reading the SCDOC likewise leaves Scdoc unset.
                    TcMessageUtility.ReportStatus(ex);
                }

                var persistedDataEntries = new Dictionary<string, TsPersistedData>();
                // The package holds exactly one entry, keyed by the display name.
                persistedDataEntries[part.DisplayName] = persistedData;

                // The writer starts from a freshly created, empty TTNG document.
                TcTTNGFileWriter writer = new TcTTNGFileWriter(new TcTtngDocumentResourceFactory().CreateTtngDocument().Save());
                writer.SaveTtngFileData(persistedDataEntries.Select(pair => new Tuple<string, TsPersistedData>(pair.Key, pair.Value)));

                writer.SaveMetaData(part.DisplayName, null);

                this.CreateResultsSection(writer, scdocPath, geoFilePath, componentDataProvider);
                // The bytes are taken only after the data, metadata and results have been saved to
                // the writer. Item2 holds the package bytes, and WriteAllBytes replaces any TTNG
                // file already at that path.
                var ttngZipper = writer.GetTTNGFile();
                File.WriteAllBytes(ttngFilePath, ttngZipper.Item2);
            }
        }

        /// <summary>
        /// Saves the calculation result to xml document.
        /// </summary>
        /// <param name="context">Gets the current TTNG resource context.</param>
        /// <param name="scdocPath">Get SCDOC (source) file path.</param>
        /// <param name="geoPath">Get the GEO (destination) file path.</param>
        /// <param name="componentData">Gets the captured components data.</param>
        private void CreateResultsSection(TcTTNGFileWriter context, string scdocPath, string geoPath, TsExplodedComponentDataProvider componentData) {
            TcTtngDocumentResourceFactory documentResourceFactory = new TcTtngDocumentResourceFactory();
            
            TiRawMaterial rawMaterial = null;
            // Without raw material info the result carries no raw material.
            MaterialInfo materialInfo = componentData.RawMaterialInfo;
            if (materialInfo != null) {
                TiMaterial material = documentResourceFactory.CreateMaterial(materialInfo.Material.Id, materialInfo.Material.Name);
                // The thickness is stored after conversion with ToMeter.
                rawMaterial = documentResourceFactory.CreateRawMaterial(materialInfo.Id, material, materialInfo.Thickness.ToMeter());
            }

            TiToolList designToolList = GetDesignToolListObj(componentData.ToolList, documentResourceFactory);            
            
            // Only the material, the SCDOC and GEO file names, the tool list and the bend
            // programming type come from the component. Every other field is a fixed default such
            // as zero, empty text, the Ok state or an empty list. The resource entries hold file
            // names without the folder.
            TcCalculationResultsDataContract results = new TcCalculationResultsDataContract(
                geometryResult: new TcGeometryAsDesignedResultDataContract(materialInfo: rawMaterial,
                                                                           processingProblems: new List<TiProcessingProblem>(),
                                                                           processingProblemStatus: TeProcessingState.Ok,
                                                                           partGeometryResource: new TsFileResourceInfo(TeResourceType.Scdoc, Path.GetFileName(scdocPath)),
                                                                           sheetBlankGeometryResource: default(TsFileResourceInfo),
                                                                           partBoundingBoxArea: 0.0d,
                                                                           headManufacturingDeviceModel: String.Empty,
                                                                           resolvingInformation: new TsFileResourceInfo(TeResourceType.Geo, Path.GetFileName(geoPath)),
                                                                           designBendAngleNaN: String.Empty,
                                                                           designProcessingtime: String.Empty,
                                                                           designAutohedgingError: String.Empty,
                                                                           processPlanningtime: String.Empty,
                                                                           sheetMetalPunchingCenterDistance: 0.0m,
                                                                           designToolList: designToolList,
                                                                           designToolArrangement: Enumerable.Empty<TiToolInfo>(),
                                                                           designPartsLabelling: default(TiPartsLabellingTemplate),
                                                                           designPartsLabellingPosition: TePartsLabellingAlignment.NotSpecified,
                                                                           designWorkingVelocity: 0.0m,
                                                                           designAngleLimit: 0.0m,
                                                                           designMinimumBendToHoleDistance: 0.0m,
                                                                           designMinimumPeripheralLength: 0.0d,
                                                                           bendAllowance: TePartDesignBendAllowanceType.Neutral,
                                                                           bendProgrammingType: GetBendTechnologyType(),
                                                                           sheetHolderStr: 0,
                                                                           unitPrefix: "mm"),
                manufacturingAlternativesResult: new List<TcManufacturingAlternativeResultDataContract>());

            // The results are saved here, before CreatePackage asks the writer for its bytes, so
            // they are part of the written file.
            context.SaveWorkResult(results);
        }
    }
}
