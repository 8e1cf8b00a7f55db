namespace Valdano.DradaRio.Common.TtngReadWriteImpl.JSONDataContracts {

    /// <summary>
    /// The result of one manufacturing alternative.
    /// </summary>
    public class TcManufacturingAlternativeResultDataContract {
    }
}
