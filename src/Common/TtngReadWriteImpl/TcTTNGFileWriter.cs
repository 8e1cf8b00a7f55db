using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Valdano.DradaRio.Common.TtngReadWriteImpl.JSONDataContracts;
using Valdano.DradaRio.CoreComponents.Persistence;

namespace Valdano.DradaRio.Common.TtngReadWriteImpl {

    /// <summary>
    /// Collects the parts of a TTNG package and writes the package as a zip.
    /// </summary>
    public class TcTTNGFileWriter {
        private static readonly JsonSerializerOptions sJsonOptions = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
        private readonly string mSavedDocument;
        private readonly List<Tuple<string, TsPersistedData>> mFileData = new List<Tuple<string, TsPersistedData>>();
        private string mName;
        private IDictionary<string, string> mMetaData;
        private TcCalculationResultsDataContract mWorkResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="TcTTNGFileWriter"/> class.
        /// </summary>
        /// <param name="savedDocument">The saved TTNG document.</param>
        public TcTTNGFileWriter(string savedDocument) {
            this.mSavedDocument = savedDocument;
        }

        /// <summary>
        /// Adds the model data of parts, each under its name.
        /// </summary>
        /// <param name="fileData">The names and their data.</param>
        public void SaveTtngFileData(IEnumerable<Tuple<string, TsPersistedData>> fileData) {
            this.mFileData.AddRange(fileData);
        }

        /// <summary>
        /// Sets the name of the package and its metadata.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="metaData">The metadata, or null.</param>
        public void SaveMetaData(string name, IDictionary<string, string> metaData) {
            this.mName = name;
            this.mMetaData = metaData;
        }

        /// <summary>
        /// Sets the results section.
        /// </summary>
        /// <param name="results">The results.</param>
        public void SaveWorkResult(TcCalculationResultsDataContract results) {
            this.mWorkResult = results;
        }

        /// <summary>
        /// Writes the package: the document, each SCDOC and GEO stream, the metadata and the results as JSON.
        /// </summary>
        /// <returns>The package's name and its zip bytes.</returns>
        public Tuple<string, byte[]> GetTTNGFile() {
            using (MemoryStream package = new MemoryStream()) {
                using (ZipArchive zip = new ZipArchive(package, ZipArchiveMode.Create)) {
                    TcTTNGFileWriter.WriteEntry(zip, "Document.json", new MemoryStream(Encoding.UTF8.GetBytes(this.mSavedDocument)));
                    foreach (Tuple<string, TsPersistedData> data in this.mFileData) {
                        TcTTNGFileWriter.WriteEntry(zip, data.Item1 + ".scdoc", data.Item2.Scdoc);
                        TcTTNGFileWriter.WriteEntry(zip, data.Item1 + ".geo", data.Item2.Geo);
                    }
                    TcTTNGFileWriter.WriteEntry(zip, "MetaData.json", new MemoryStream(JsonSerializer.SerializeToUtf8Bytes(new { Name = this.mName, MetaData = this.mMetaData })));
                    TcTTNGFileWriter.WriteEntry(zip, "Results.json", new MemoryStream(JsonSerializer.SerializeToUtf8Bytes(this.mWorkResult, sJsonOptions)));
                }
                return new Tuple<string, byte[]>(this.mName, package.ToArray());
            }
        }

        private static void WriteEntry(ZipArchive zip, string name, Stream content) {
            if (content != null) {
                using (Stream entry = zip.CreateEntry(name).Open()) {
                    content.Position = 0;
                    content.CopyTo(entry);
                }
            }
        }
    }
}
