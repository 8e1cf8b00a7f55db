using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Valdano.DradaRio.Common.Infrastructure.Logging;
using Valdano.DradaRio.ImportExport.Api.SheetMetal;
using Valdano.DradaRio.SpaceClaimInfra.GeometryFramework;
using Valdano.DradaRio.SystemFW;

namespace Valdano.DradaRio.RepairInfrastructure {

    internal static class TcComponentExtensions {

        /// <summary>
        /// Exports the SCDOC SheeMetalComponent to GEO file
        /// </summary>
        /// <param name="partThickness">Gets the part thickness.</param>
        /// <param name="renotchOptions">Gets the ReNotching settings.</param>
        /// <param name="component">The SpaceClaim component.</param>
        /// <returns>Memory stream for GEO file's data.</returns>
        /// <exception cref="System.ArgumentException">Component is an assembly.</exception>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static MemoryStream ExportTo2DGeo(this SpaceClaim.Api.V16.Component component, double partThickness, TsReNotchSettings renotchOptions) {
            SpaceClaim.Api.V16.Part part = component.Content.Master;
            // The checks run in order: non-sheet-metal parts are rejected first, then assemblies.
            // Both throw ArgumentException, which CreatePackage catches.
            if (part.SheetMetal == null) {
                throw new ArgumentException("Not a sheetmetal component", nameof(component));
            }

            if (part.IsAssembly()) {
                throw new ArgumentException("Component is an assembly", nameof(component));
            }

            // If no anchor face is found, nothing is unfolded or exported and null is returned.
            SpaceClaim.Api.V16.DesignFace anchorFace = TcAnchorFaceSelector.SelectAnchorFace(part);
            
            SpaceClaim.Api.V16.Part flatPart; SpaceClaim.Api.V16.Component flatComponent;
            // The existing flat component is noted beforehand so that only one created by Unfold
            // is removed afterwards.
            TcSpaceClaimUtils.GetFlatAspect(part, out flatPart, out flatComponent);
            bool compHasFlatPart = flatComponent != null;

            var file = TcComponentRegistry.Instance.GetRegisteredComponent<TcTempFileFactoryProvider>().TempFileFactory.CreateTempFile(".geo");

            MemoryStream returnValue = null;
            try {
                if (anchorFace != null) {
                    part.SheetMetal.Unfold(anchorFace);
                    TcSpaceClaimUtils.GeoExport(file.Path, component, partThickness, renotchOptions);

                    if (File.Exists(file.Path)) {
                        // The bytes are copied into memory because the temporary file is deleted
                        // in the finally block.
                        returnValue = new MemoryStream(File.ReadAllBytes(file.Path));
                    }
                }
            }
            catch (Exception exception) {
                TcLogger.LogMessage(exception, TeLoggingLevel.Error);
            }
            finally {
                // The flat aspect is looked up again because Unfold has just created it. Deleting it,
                // also when the export fails, leaves the model as it was before the export.
                if (!compHasFlatPart) {
                    TcSpaceClaimUtils.GetFlatAspect(part, out flatPart, out flatComponent);
                    if (flatComponent != null) {
                        flatComponent.Delete();
                    }
                }

                // The temporary file is removed on every path, including when the export fails.
                if (File.Exists(file.Path)) {
                    File.Delete(file.Path);
                }
            }

            return returnValue;
        }
    }
}
