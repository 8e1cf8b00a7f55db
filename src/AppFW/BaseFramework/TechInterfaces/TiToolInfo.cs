namespace Valdano.DradaRio.AppFW.BaseFramework.TechInterfaces {

    /// <summary>
    /// A tool of a tool arrangement.
    /// </summary>
    public interface TiToolInfo {
    }
}
