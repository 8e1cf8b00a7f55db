// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a part holding bodies, components and curves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A master part.
    /// </summary>
    public class Part : IPart {

        /// <summary>
        /// Creates a part in a document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="name">The name of the part.</param>
        public Part(Document document, string name) {
            this.Document = document;
            this.Name = name;
        }

        /// <summary>Gets the name.</summary>
        public string Name { get; }

        /// <summary>Gets the name shown to the user.</summary>
        public string DisplayName => this.Name;

        /// <summary>Gets the document.</summary>
        public Document Document { get; }

        /// <summary>Gets an identity that is equal for the same part only.</summary>
        public Guid Moniker { get; } = Guid.NewGuid();

        /// <summary>Gets the part itself.</summary>
        public Part Master => this;

        /// <summary>Gets the bodies.</summary>
        public IList<DesignBody> Bodies { get; } = new List<DesignBody>();

        /// <summary>Gets the components placed in this part.</summary>
        public IList<Component> Components { get; } = new List<Component>();

        /// <summary>Gets the sketch curves.</summary>
        public IList<DesignCurve> Curves { get; } = new List<DesignCurve>();

        /// <summary>Gets the datum planes.</summary>
        public IList<DatumPlane> DatumPlanes { get; } = new List<DatumPlane>();

        /// <summary>Gets the sheet metal aspect, null unless the part is sheet metal.</summary>
        public SheetMetal SheetMetal { get; internal set; }

        /// <summary>Gets or sets the flat pattern, null unless the part is a flat pattern.</summary>
        public FlatPattern FlatPattern { get; set; }

        /// <summary>
        /// Gets everything of the given type below this part, through the templates, one entry per placement.
        /// </summary>
        /// <typeparam name="T"><see cref="IPart"/> or <see cref="IComponent"/>.</typeparam>
        /// <returns>The descendants.</returns>
        public ICollection<T> GetDescendants<T>() {
            List<T> descendants = new List<T>();
            foreach (Component component in this.Components) {
                if (component is T placement) {
                    descendants.Add(placement);
                }
                if (component.Content is T content) {
                    descendants.Add(content);
                }
                descendants.AddRange(component.Template.GetDescendants<T>());
            }
            return descendants;
        }

        /// <summary>
        /// Saves the part as the CAD system's file: here its name and its faces' outlines as text.
        /// </summary>
        /// <param name="path">The file path.</param>
        public void Save(string path) {
            IEnumerable<string> faces = this.Bodies.SelectMany(b => b.Faces).Select(f => string.Join(" ", f.Outline.Select(p => p.X + "," + p.Y)));
            File.WriteAllLines(path, new[] { this.Name }.Concat(faces));
        }
    }
}
