namespace Valdano.DradaRio.FadInterface.PartsLabelling {

    /// <summary>
    /// A template for labelling parts.
    /// </summary>
    public interface TiPartsLabellingTemplate {
    }
}
