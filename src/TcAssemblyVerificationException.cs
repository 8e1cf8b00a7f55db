using System;
using System.Runtime.Serialization;

using Valdano.DradaRio.Common.Infrastructure.Exceptions;

namespace Valdano.DradaRio.RepairInfrastructure
{
    /// <summary>
    /// AssemblyVerification Exception.
    /// </summary>
    [Serializable]
    public class TcAssemblyVerificationException : TcException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="innerException">Inner Exception</param>
        public TcAssemblyVerificationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// The constructor is created for xml serialization.
        /// Make sure the fields are only marked as public.
        /// </summary>
        /// <param name="message">Exception message</param>
        public TcAssemblyVerificationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The constructor is created for xml serialization.
        /// </summary>
        public TcAssemblyVerificationException()
        {
        }

        /// <summary>
        ///Used when serialize object filed that are not part of the response object
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected TcAssemblyVerificationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
