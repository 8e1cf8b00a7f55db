using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Valdano.DradaRio.AppFW.BaseFramework.ApplicationSettings;
using Valdano.DradaRio.SpaceClaimInfra.GeometryFramework;
using Valdano.DradaRio.SpaceClaimInfra.SpaceClaimInfraInterface;
using Valdano.DradaRio.SystemFW;

namespace Valdano.DradaRio.RepairInfrastructure {

    /// <summary>
    /// Create the XmlDocument which holds the information of Assemblies and its parts
    /// as per the interface <see cref="TiAssemblyExplodeStandardFormat"/>
    /// </summary>
    /// <remarks>
    /// <code>The written XML looks like below.<br />
    /// &lt;PPSImport Version="1.1"&gt;<br />
    /// 	&lt;Parts&gt;<br />
    /// 		&lt;Part PartNo=""&gt;<br />
    /// 			&lt;CADFilename&gt;&lt;/CADFilename&gt;<br />
    /// 			&lt;WorkingPlan&gt;<br />
    /// 				&lt;WorkingStep OperationNo=""&gt;<br />
    /// 					&lt;Activity&gt;&lt;/Activity&gt;<br />
    /// 					&lt;Resources&gt;<br />
    /// 						&lt;Resource&gt;<br />
    /// 							&lt;ArticleNo&gt;&lt;/ArticleNo&gt;<br />
    /// 							&lt;Quantity&gt;&lt;/Quantity&gt;<br />
    /// 							&lt;UnitOfQuantity&gt;&lt;/UnitOfQuantity&gt;<br />
    /// 						&lt;/Resource&gt;<br />
    /// 					&lt;/Resources&gt;<br />
    /// 				&lt;/WorkingStep&gt;<br />
    /// 			&lt;/WorkingPlan&gt;<br />
    /// 		&lt;/Part&gt;<br />
    /// 	&lt;/Parts&gt;<br />
    /// &lt;/PPSImport&gt;<br />
    /// </code>
    /// </remarks>
    public class TcAssemblyXmlWriter {
        private Stream mOutStream;

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="outStream">Assembly verification result output stream</param>
        public TcAssemblyXmlWriter(Stream outStream) {
            this.mOutStream = outStream;
        }

        /// <summary>
        /// Create the specified root part and explodable parts.
        /// </summary>
        /// <param name="rootPart">The root part.</param>
        /// <param name="explodableParts">The explodable parts.</param>
        public virtual void Write(SpaceClaim.Api.V16.Part rootPart, IEnumerable<SpaceClaim.Api.V16.Part> explodableParts) {
            // CloseOutput is true, so disposing the XML writer also closes the caller's stream.
            // Write can therefore be called only once per stream.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, CloseOutput = true };
            // The lock object is static, so writes from all instances are serialized, not just
            // calls on this one.
            lock (TcAssemblyXmlWriter.sSyncObject)  //The XMLWriter should not be called from different threads...
            {
                // The root must come first, because WriteParts treats the first entry as the root.
                // Distinct drops repeated occurrences of explodable parts, and the quantities are
                // counted separately in WriteResources.
                List<SpaceClaim.Api.V16.Part> parts = new List<SpaceClaim.Api.V16.Part>() { rootPart };
                //filter out the same part dependending on count
                parts.AddRange(explodableParts.Distinct());
                using (XmlWriter xmlWriter = XmlWriter.Create(this.mOutStream, settings)) {
                    this.WriteXml(xmlWriter, parts);
                }
            }
        }

        /// <summary>
        /// Gets the activity name from registry.
        /// </summary>
        /// <returns>Activity name.</returns>
        protected static string GetActivityName() {
            string activityName;
            // When the setting is missing, the value returned is whatever TryGetValue leaves in
            // the out parameter.
            TcComponentRegistry.Instance.GetRegisteredComponent<TiApplicationSettingsManager>().TryGetValue<string>("Assembly.WorkingPlan.Activity", out activityName);
            return activityName;
        }

        /// <summary>
        /// Gets the quantity unit from registry.
        /// </summary>
        /// <returns>Quantity unit.</returns>
        protected static string GetQuantityUnit() {
            string quantityunit;
            TcComponentRegistry.Instance.GetRegisteredComponent<TiApplicationSettingsManager>().TryGetValue<string>("Assembly.Units.UnitQuantity", out quantityunit);
            return quantityunit;
        }

        /// <summary>
        /// A lock object for syncroinization.
        /// </summary>
        protected static readonly object sSyncObject = new object();

        /// <summary>
        /// Writes the xml.
        /// </summary>
        /// <param name="writer">The XMLWriter.</param>
        /// <param name="explodableParts">The explodable parts</param>
        protected virtual void WriteXml(XmlWriter writer, IEnumerable<SpaceClaim.Api.V16.Part> explodableParts) {
            writer.WriteStartDocument();
            writer.WriteStartElement(TcAssemblyXmlNodeNames.ASSEMBLY_ROOT);
            writer.WriteAttributeString(TcAssemblyXmlNodeNames.VERSION, TcAssemblyXmlNodeNames.VERSION_NUMBER);

            this.WriteParts(writer, explodableParts);
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }

        /// <summary>
        /// gets the xml.
        /// </summary>
        /// <param name="writer">The XMLWriter.</param>
        /// <param name="part">The root node.</param>
        /// <param name="nameToDisplay">Name of the component part to display in the Xml.</param>
        /// <param name="explodableParts">The explodable parts</param>
        protected virtual void WritePart(XmlWriter writer, SpaceClaim.Api.V16.Part part, string nameToDisplay, IEnumerable<SpaceClaim.Api.V16.Part> explodableParts) {
            writer.WriteStartElement(TcAssemblyXmlNodeNames.PART);
            writer.WriteAttributeString(TcAssemblyXmlNodeNames.PART_NUMBER, nameToDisplay);

            string fileExtension = TcAssemblyXmlNodeNames.CAD_FILE_EXT;
            // The file extension follows only the part's first component. If that component has
            // only 2D geometry, the file is referenced as a GEO.
            bool isOnly2DGeometry = TcSpaceClaimUtils.HasOnly2DGeometry(part.Components.FirstOrDefault());
            if (isOnly2DGeometry) {
                fileExtension = ".geo";
            }

            writer.WriteElementString(TcAssemblyXmlNodeNames.CAD_FILE_NAME, new StringBuilder(part.DisplayName).Append(fileExtension).ToString());
            this.WriteWorkingPlan(writer, part, explodableParts);
            writer.WriteEndElement();
        }

        /// <summary>
        /// writes the Working step node.
        /// </summary>
        /// <param name="writer">The XMLWriter.</param>
        /// <param name="sourcePart">The source part.</param>
        /// <param name="explodableParts">The explodable parts</param>
        protected virtual void WriteWorkingStep(XmlWriter writer, SpaceClaim.Api.V16.Part sourcePart, IEnumerable<SpaceClaim.Api.V16.Part> explodableParts) {
            writer.WriteStartElement(TcAssemblyXmlNodeNames.WORKING_STEP);
            // Each call advances the shared counter, so the numbers run 10, 20, 30 and so on
            // across the instance's lifetime and are never reset between writes.
            writer.WriteAttributeString(TcAssemblyXmlNodeNames.OPERATION_NUMBER, this.GetWorkingStepNumber().ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString(TcAssemblyXmlNodeNames.ACTIVITY, GetActivityName());
            this.WriteResources(writer, sourcePart, explodableParts);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the resource.
        /// </summary>
        /// <param name="material">The material.</param>
        /// <param name="quantity">The quantity.</param>
        /// <param name="quantityUnit">The quantity unit.</param>
        protected virtual void WriteResource(XmlWriter writer, string articleNumber, string material, int quantity, string quantityUnit) {
            writer.WriteStartElement(TcAssemblyXmlNodeNames.RESOURCE);
            writer.WriteElementString(TcAssemblyXmlNodeNames.ARTICLE_NUMBER, articleNumber);
            // Invariant culture keeps the quantity as plain digits regardless of the machine's
            // locale.
            writer.WriteElementString(TcAssemblyXmlNodeNames.QUANTITY, quantity.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString(TcAssemblyXmlNodeNames.QUANTITY_UNIT, quantityUnit);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Gets or sets the working step operation number.
        /// </summary>
        /// <value>
        /// The working step operation number.
        /// </value>
        protected int WorkingStepOperationNumber { get; set; }

        /// <summary>
        /// Gets the working step number.
        /// </summary>
        protected virtual int GetWorkingStepNumber() {
            // The counter steps by 10, so the first working step is 10.
            this.WorkingStepOperationNumber += 10;
            return this.WorkingStepOperationNumber;
        }

        /// <summary>
        /// Writes the Child parts nodes
        /// </summary>
        /// <param name="explodableParts">The explodable parts</param>
        protected virtual void WriteParts(XmlWriter writer, IEnumerable<SpaceClaim.Api.V16.Part> explodableParts) {
            writer.WriteStartElement(TcAssemblyXmlNodeNames.PARTS);
            SpaceClaim.Api.V16.Part rootPart = explodableParts.First();
            // Except also removes duplicates, and it excludes the root even if the root appears
            // again later in the list.
            IEnumerable<SpaceClaim.Api.V16.Part> parts = explodableParts.Except(new System.Collections.ObjectModel.Collection<SpaceClaim.Api.V16.Part>() { rootPart });
            // Only the root is written with the document's main part name and with a working plan
            // listing every other part.
            this.WritePart(writer, rootPart, rootPart.Document.MainPart.DisplayName, parts);
            foreach (SpaceClaim.Api.V16.Part part in parts) {
                // Child parts get an empty list, so WriteWorkingPlan writes no WorkingPlan element
                // for them.
                this.WritePart(writer, part, part.DisplayName, Enumerable.Empty<SpaceClaim.Api.V16.Part>());
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the working plan node.
        /// </summary>
        /// <param name="writer">The XMLWriter</param>
        /// <param name="sourcePart">The source part.</param>
        /// <param name="explodableParts">The explodable parts</param>
        protected virtual void WriteWorkingPlan(XmlWriter writer, SpaceClaim.Api.V16.Part sourcePart, IEnumerable<SpaceClaim.Api.V16.Part> explodableParts) {
            // A part with no explodable parts gets no WorkingPlan element at all, not an empty
            // one.
            if (explodableParts.Any()) {
                writer.WriteStartElement(TcAssemblyXmlNodeNames.WORKING_PLAN);
                this.WriteWorkingStep(writer, sourcePart, explodableParts);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// writes the resurces node.
        /// </summary>
        /// <param name="writer">The XMLWriter</param>
        /// <param name="sourcePart">The source part.</param>
        /// <param name="explodableParts">The explodable parts</param>
        protected virtual void WriteResources(XmlWriter writer, SpaceClaim.Api.V16.Part sourcePart, IEnumerable<SpaceClaim.Api.V16.Part> explodableParts) {
            writer.WriteStartElement(TcAssemblyXmlNodeNames.RESOURCES);
            foreach (SpaceClaim.Api.V16.Part child in explodableParts) {
                // The quantity is the number of occurrences anywhere below the source part whose
                // master matches by moniker. For example, a bracket placed four times in nested
                // subassemblies yields 4. A part that is never found yields 0.
                int partOccurenceCount = sourcePart.GetDescendants<SpaceClaim.Api.V16.IPart>().Count(ip => ip.Master.Moniker == child.Moniker);
                this.WriteResource(writer, child.DisplayName, string.Empty, partOccurenceCount, GetQuantityUnit());
            }
            writer.WriteEndElement();
        }
    }
}
