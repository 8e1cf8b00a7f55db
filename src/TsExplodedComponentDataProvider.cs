namespace Valdano.DradaRio.RepairInfrastructure
{
    using System.Diagnostics.CodeAnalysis;
    using Common.ServiceFacadeUtilityInterface.MaterialLibrary;

    /// <summary>
    /// Represents data that can be passed for each component to create a .dradario model
    /// using the TC API.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "Currently not needed")]
    public struct TsExplodedComponentDataProvider
    {
        /// <summary>
        /// Gets or sets the raw material info.
        /// </summary>
        /// <value>
        /// The raw material info.
        /// </value>
        public TiRawMaterialInfo RawMaterialInfo
        {
            // As this is a struct, a default instance has a null raw material info and a null tool
            // list, so readers must handle both.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the tool list to be used for this component.
        /// </summary>
        /// <value>
        /// The tool list to be used for this component.
        /// </value>
        public string ToolList
        {
            // Copies of the struct share the same string and reference values, but setting a
            // property on one copy does not change the others.
            get;
            set;
        }
    }
}
