namespace Valdano.DradaRio.RepairInfrastructure
{
    using System;

    /// <summary>
    /// Node names used for the assembly xml.
    /// </summary>
    /// <remarks>
    /// This class has no own unit test. It's constants are used for the assembly author and assembly importer
    /// tests and therefore implicitly tested.
    /// </remarks>
    internal static class TcAssemblyXmlNodeNames
    {
        /// <summary>
        /// The root node of the Assembly xml file.
        /// </summary>
        internal const string ASSEMBLY_ROOT = "PPSImport";

        /// <summary>
        /// The version attribute of the assembly root.
        /// </summary>
        /// <remarks>
        /// Do not forget to change the export/import version when the xml schema
        /// changes!
        /// </remarks>
        internal const string VERSION = "Version";

        /// <summary>
        /// The version number of the Assembly export/import file xml schema.
        /// </summary>
        internal const string VERSION_NUMBER = "1.1";

        /// <summary>
        /// The file extension for cad files.
        /// </summary>
        /// <remarks>This extension may be used when storing CAD data of a part.</remarks>
        internal const string CAD_FILE_EXT = ".scdoc";

        /// <summary>
        /// The parts node.
        /// </summary>
        internal const string PARTS = "Parts";

        /// <summary>
        /// The part node.
        /// </summary>
        internal const string PART = "Part";

        /// <summary>
        /// The part number.
        /// </summary>
        internal const string PART_NUMBER = "PartNo";

        /// <summary>
        /// The part number extension.
        /// </summary>
        internal const string PART_NO_EXT = "PartNoExt";

        /// <summary>
        /// The part description.
        /// </summary>
        internal const string DESCRIPTION = "Description";

        /// <summary>
        /// The part CAD file name.
        /// </summary>
        internal const string CAD_FILE_NAME = "CADFilename";

        /// <summary>
        /// The part material.
        /// </summary>
        internal const string MATERIAL = "Material";

        /// <summary>
        /// The part stock unit.
        /// </summary>
        internal const string STOCK_UNIT = "StockUnit";

        /// <summary>
        /// The working plan.
        /// </summary>
        internal const string WORKING_PLAN = "WorkingPlan";

        /// <summary>
        /// The working step.
        /// </summary>
        internal const string WORKING_STEP = "WorkingStep";

        /// <summary>
        /// The operation number.
        /// </summary>
        internal const string OPERATION_NUMBER = "OperationNo";

        /// <summary>
        /// The activity.
        /// </summary>
        internal const string ACTIVITY = "Activity";

        /// <summary>
        /// The workplace.
        /// </summary>
        internal const string WORKPLACE = "WorkPlace";

        /// <summary>
        /// The resources node.
        /// </summary>
        internal const string RESOURCES = "Resources";

        /// <summary>
        /// The resource node.
        /// </summary>
        internal const string RESOURCE = "Resource";

        /// <summary>
        /// The article number.
        /// </summary>
        internal const string ARTICLE_NUMBER = "ArticleNo";

        /// <summary>
        /// The Quantity.
        /// </summary>
        internal const string QUANTITY = "Quantity";

        /// <summary>
        /// The unit of quantity.
        /// </summary>
        internal const string QUANTITY_UNIT = "UnitOfQuantity";
    }
}
