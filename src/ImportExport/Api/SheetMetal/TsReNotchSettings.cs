namespace Valdano.DradaRio.ImportExport.Api.SheetMetal {

    /// <summary>
    /// The re-notching settings of a GEO export.
    /// </summary>
    public struct TsReNotchSettings {
    }
}
