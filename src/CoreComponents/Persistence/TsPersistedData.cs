using System;
using System.IO;

namespace Valdano.DradaRio.CoreComponents.Persistence {

    /// <summary>
    /// The model data of a part that is persisted in a package.
    /// </summary>
    public struct TsPersistedData {

        /// <summary>Gets or sets the kind of data.</summary>
        public TeFileType DataType { get; set; }

        /// <summary>Gets or sets the id.</summary>
        public Guid Id { get; set; }

        /// <summary>Gets or sets the SCDOC model, or null.</summary>
        public Stream Scdoc { get; set; }

        /// <summary>Gets or sets the GEO flat export, or null.</summary>
        public Stream Geo { get; set; }
    }
}
