namespace Valdano.DradaRio.RepairInfrastructure
{
    using Common.Infrastructure.Exceptions;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Invalid explosion mode exception.
    /// </summary>
    [Serializable]
    public sealed class TcInvalidExplosionModeException : TcException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TcInvalidExplosionModeException"/> class.
        /// </summary>
        public TcInvalidExplosionModeException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TcInvalidExplosionModeException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        public TcInvalidExplosionModeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TcInvalidExplosionModeException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="innerException">
        /// The inner exception.
        /// </param>
        public TcInvalidExplosionModeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TcInvalidExplosionModeException"/> class.
        /// </summary>
        /// <param name="info">
        /// The info.
        /// </param>
        /// <param name="context">
        /// The context.
        /// </param>
        private TcInvalidExplosionModeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
