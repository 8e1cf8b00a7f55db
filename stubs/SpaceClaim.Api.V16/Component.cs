// Plain stand-in for the SpaceClaim CAD host (not the CAD system): a placement of a template part in a parent part.
namespace SpaceClaim.Api.V16 {

    /// <summary>
    /// A master component.
    /// </summary>
    public class Component : IComponent {
        private readonly Part mParent;

        /// <summary>
        /// Places the template in the parent part.
        /// </summary>
        /// <param name="parent">The parent part.</param>
        /// <param name="template">The placed part.</param>
        public Component(Part parent, Part template) {
            this.mParent = parent;
            this.Template = template;
            parent.Components.Add(this);
        }

        /// <summary>Gets the placed part.</summary>
        public Part Template { get; }

        /// <summary>Gets the content of the placement, whose master is the template.</summary>
        public IPart Content => this.Template;

        /// <summary>Gets the component itself.</summary>
        public Component Master => this;

        /// <summary>
        /// Takes the component out of its parent part.
        /// </summary>
        public void Delete() {
            this.mParent.Components.Remove(this);
        }
    }
}
