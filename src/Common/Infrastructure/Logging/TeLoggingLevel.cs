namespace Valdano.DradaRio.Common.Infrastructure.Logging {

    /// <summary>
    /// The level of a logged message.
    /// </summary>
    public enum TeLoggingLevel {

        /// <summary>An error.</summary>
        Error
    }
}
