/*
 * Tests of TcAssemblyXmlWriter that write the XML into a memory stream and load it back with
 * XDocument. They check the version, the part numbers and CAD file names, and the working plan
 * with its placement counts. A second test checks that a part whose first component is 2D-only is
 * named with a ".geo" file.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SpaceClaim.Api.V16;
using Xunit;

namespace Valdano.DradaRio.RepairInfrastructure.Tests {

    public class TcAssemblyXmlWriterTests {

        public TcAssemblyXmlWriterTests() {
            TcTestAssembly.RegisterServices();
        }

        private static XDocument Write(Part root, params Part[] parts) {
            MemoryStream stream = new MemoryStream();
            new TcAssemblyXmlWriter(stream).Write(root, parts);
            // The bytes are copied into a new stream, so loading works whatever position the
            // writer left and even if it closed the stream.
            return XDocument.Load(new MemoryStream(stream.ToArray()));
        }

        [Fact]
        public void WritesRootWithWorkingPlanCountingEveryPlacement() {
            TcTestAssembly assembly = new TcTestAssembly();
            // Parts are listed in the order the provider returns them, with the root first.
            XDocument xml = Write(assembly.Root, TcExplodablePartsProvider.GetAllExplodableParts(assembly.Root).ToArray());

            Assert.Equal("1.1", xml.Root.Attribute("Version").Value);
            XElement[] parts = xml.Root.Element("Parts").Elements("Part").ToArray();
            Assert.Equal(new[] { "Frame assembly", "Frame", "Bracket" }, parts.Select(p => p.Attribute("PartNo").Value));
            Assert.Equal(new[] { "Frame assembly.scdoc", "Frame.scdoc", "Bracket.scdoc" }, parts.Select(p => p.Element("CADFilename").Value));
            XElement step = parts[0].Element("WorkingPlan").Element("WorkingStep");
            Assert.Equal("10", step.Attribute("OperationNo").Value);
            Assert.Equal("Assembly", step.Element("Activity").Value);
            // Each resource counts every placement in the hierarchy: Frame twice and Bracket four
            // times.
            Assert.Equal(new[] { "Frame 2 Piece", "Bracket 4 Piece" }, step.Element("Resources").Elements("Resource").Select(r => string.Join(" ", r.Elements().Select(e => e.Value))));
            // Only the root part gets a working plan.
            Assert.All(parts.Skip(1), p => Assert.Null(p.Element("WorkingPlan")));
        }

        [Fact]
        public void NamesGeoFileWhenFirstComponentIsTwoDimensional() {
            TcTestAssembly assembly = new TcTestAssembly();
            Part drawing = new Part(assembly.Root.Document, "Drawing");
            new Component(drawing, assembly.Sketch);
            new Component(drawing, assembly.Bracket);

            // The sketch component comes before the Bracket, so the CAD file name is "Drawing.geo"
            // rather than a ".scdoc" file.
            Assert.Equal("Drawing.geo", Write(drawing).Descendants("CADFilename").Single().Value);
        }
    }
}
