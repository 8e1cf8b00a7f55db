using System;
using System.Text.Json;
using Valdano.DradaRio.Common.TtngReadWriteInterface;

namespace Valdano.DradaRio.Common.TtngReadWriteImpl {

    /// <summary>
    /// A TTNG document.
    /// </summary>
    public class TcTtngDocument : TiTtngDocument {

        /// <summary>Gets the id of the document.</summary>
        public Guid Id { get; } = Guid.NewGuid();

        /// <inheritdoc/>
        public string Save() {
            return JsonSerializer.Serialize(this);
        }
    }
}
