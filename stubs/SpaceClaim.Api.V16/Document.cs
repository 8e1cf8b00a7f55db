// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a document with its main part.
namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A CAD document.
    /// </summary>
    public class Document {

        /// <summary>
        /// Creates a document whose main part has the given name.
        /// </summary>
        /// <param name="mainPartName">The name of the main part.</param>
        public Document(string mainPartName) {
            this.MainPart = new Part(this, mainPartName);
        }

        /// <summary>
        /// Gets the main part of the document.
        /// </summary>
        public Part MainPart { get; }
    }
}
