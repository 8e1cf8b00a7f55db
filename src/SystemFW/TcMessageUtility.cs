using System;
using Valdano.DradaRio.Common.Infrastructure.Logging;

namespace Valdano.DradaRio.SystemFW {

    /// <summary>
    /// Reports problems to the user.
    /// </summary>
    public static class TcMessageUtility {

        /// <summary>
        /// Reports a problem through the <see cref="TcLogger"/>.
        /// </summary>
        /// <param name="exception">The problem.</param>
        public static void ReportStatus(Exception exception) {
            TcLogger.LogMessage(exception, TeLoggingLevel.Error);
        }
    }
}
