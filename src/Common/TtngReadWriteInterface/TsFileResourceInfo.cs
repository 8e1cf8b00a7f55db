using Valdano.DradaRio.Common.CommonConstants;

namespace Valdano.DradaRio.Common.TtngReadWriteInterface {

    /// <summary>
    /// Names a file resource of a TTNG package.
    /// </summary>
    public struct TsFileResourceInfo {

        /// <summary>
        /// Initializes a new instance of the <see cref="TsFileResourceInfo"/> struct.
        /// </summary>
        /// <param name="resourceType">The type of the resource.</param>
        /// <param name="fileName">The file name.</param>
        public TsFileResourceInfo(TeResourceType resourceType, string fileName) {
            this.ResourceType = resourceType;
            this.FileName = fileName;
        }

        /// <summary>Gets the type of the resource.</summary>
        public TeResourceType ResourceType { get; }

        /// <summary>Gets the file name.</summary>
        public string FileName { get; }
    }
}
