using System;
using System.Runtime.Serialization;

namespace Valdano.DradaRio.Common.Infrastructure.Exceptions {

    /// <summary>
    /// Base class of the program's own exceptions.
    /// </summary>
    [Serializable]
    public class TcException : Exception {

        /// <summary>
        /// Initializes a new instance of the <see cref="TcException"/> class.
        /// </summary>
        public TcException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TcException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public TcException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TcException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public TcException(string message, Exception innerException)
            : base(message, innerException) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TcException"/> class from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected TcException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
