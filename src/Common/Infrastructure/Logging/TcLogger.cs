using System;

namespace Valdano.DradaRio.Common.Infrastructure.Logging {

    /// <summary>
    /// Writes log messages to standard error.
    /// </summary>
    public static class TcLogger {

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="level">The logging level.</param>
        public static void LogMessage(Exception exception, TeLoggingLevel level) {
            Console.Error.WriteLine("{0}: {1}", level, exception.Message);
        }
    }
}
