/*
 * Tests of TcAssemblyPackageBuilder that build components of TcTestAssembly into a per-test temp
 * folder, then open each part's ".ttng" zip and check its entries. The Build helper writes a model
 * file for each component before building, and ReadPackage returns every entry as text keyed by
 * its name. The tests cover which entries a package holds, the geometry result in Results.json,
 * the error message for an assembly, and whether flat pattern components are left on the parts
 * after export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using SpaceClaim.Api.V16;
using Valdano.DradaRio.ImportExport.Api.SheetMetal;
using Valdano.DradaRio.ServiceFacades;
using Xunit;

namespace Valdano.DradaRio.RepairInfrastructure.Tests {

    public sealed class TcAssemblyPackageBuilderTests : IDisposable {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own empty folder, and
        /// Dispose deletes it recursively afterwards.
        /// </summary>
        private readonly string mFolder = Directory.CreateTempSubdirectory().FullName;

        public TcAssemblyPackageBuilderTests() {
            TcTestAssembly.RegisterServices();
        }

        public void Dispose() {
            Directory.Delete(this.mFolder, true);
        }

        /// <summary>
        /// Every component gets the same data (default when none is given), a thickness of 0.0 and
        /// default re-notch settings. The "&lt;name&gt;.scdoc" text is written first because the
        /// builder reads the model from this folder, as the missing-file test shows. ToDictionary
        /// throws if a component is listed twice.
        /// </summary>
        private void Build(IEnumerable<Component> components, TsExplodedComponentDataProvider data = default(TsExplodedComponentDataProvider)) {
            foreach (Component component in components) {
                File.WriteAllText(Path.Combine(this.mFolder, component.Template.Name + ".scdoc"), "model of " + component.Template.Name);
            }
            new TcAssemblyPackageBuilder(this.mFolder, components.ToDictionary(c => c, c => data), 0.0, default(TsReNotchSettings)).Build();
        }

        private Dictionary<string, string> ReadPackage(string partName) {
            // One package per part, named "<part name>.ttng".
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(this.mFolder, partName + ".ttng"))) {
                return zip.Entries.ToDictionary(e => e.FullName, e => new StreamReader(e.Open()).ReadToEnd());
            }
        }

        [Fact]
        public void BuildWritesPackageWithModelFlatGeoAndResults() {
            TcTestAssembly assembly = new TcTestAssembly();
            // The raw material has id 7, material id 3 "S235" and a thickness of 2.0 mm.
            // Results.json is expected to hold 0.002, which is 2.0 mm in metres. The "Wide" tool
            // list is expected to come back as design tool list id 2.
            TsExplodedComponentDataProvider data = new TsExplodedComponentDataProvider { RawMaterialInfo = new TcRawMaterialInfo(7, new TcLibraryEntry(3, "S235"), 2.0), ToolList = "Wide" };
            this.Build(assembly.SubAssembly.Components.Take(1), data);

            Dictionary<string, string> package = this.ReadPackage("Bracket");
            Assert.Equal("model of Bracket", package["Bracket.scdoc"]);
            // The first line is the thickness, formatted invariantly ("2"). Each following line is
            // one edge of the anchor face's outline laid flat: here a 100 by 50 rectangle traced
            // back to the origin.
            Assert.Equal("2\n0 0 100 0\n100 0 100 50\n100 50 0 50\n0 50 0 0\n", package["Bracket.geo"]);
            Assert.Equal("Bracket", JsonDocument.Parse(package["MetaData.json"]).RootElement.GetProperty("Name").GetString());
            Assert.Contains("Document.json", package.Keys);
            JsonElement result = JsonDocument.Parse(package["Results.json"]).RootElement.GetProperty("GeometryResult");
            JsonElement material = result.GetProperty("MaterialInfo");
            Assert.Equal(7, material.GetProperty("Id").GetInt32());
            Assert.Equal("3 S235", material.GetProperty("Material").GetProperty("Id").GetInt32() + " " + material.GetProperty("Material").GetProperty("Name").GetString());
            Assert.Equal(0.002, material.GetProperty("Thickness").GetDouble());
            Assert.Equal("Bracket.scdoc", result.GetProperty("PartGeometryResource").GetProperty("FileName").GetString());
            Assert.Equal("Bracket.geo", result.GetProperty("ResolvingInformation").GetProperty("FileName").GetString());
            Assert.Equal(2, result.GetProperty("DesignToolList").GetProperty("Id").GetInt32());
            Assert.Equal("ProgressiveBending", result.GetProperty("BendProgrammingType").GetString());
            // The flat pattern component created for the export does not stay on the Bracket part.
            Assert.Empty(assembly.Bracket.Components);
        }

        [Fact]
        public void BuildLeavesOutGeoAndPackagesByGeometry() {
            TcTestAssembly assembly = new TcTestAssembly();
            Document document = assembly.Root.Document;
            Part sheetMetalAssembly = TcTestAssembly.CreateSheetMetalPart(document, "Welded", 1.0);
            new Component(sheetMetalAssembly, assembly.Bracket);
            Part faceless = new Part(document, "Faceless");
            new SheetMetal(faceless, 1.0);
            faceless.Bodies.Add(new DesignBody());
            Part unfolded = TcTestAssembly.CreateSheetMetalPart(document, "Unfolded", 1.0);
            Part flat = new Part(document, "Kept") { FlatPattern = new FlatPattern() };
            new Component(unfolded, flat);
            // The parts are an assembly, a 2D-only sketch, a sheet metal part holding a component,
            // a sheet metal body with no faces, and a part that already has a flat pattern
            // component.
            List<Component> components = new[] { assembly.SubAssembly, assembly.Sketch, sheetMetalAssembly, faceless, unfolded }.Select(p => new Component(assembly.Root, p)).ToList();
            StringWriter errors = new StringWriter();
            TextWriter standardError = Console.Error;
            // Standard error is captured to check the assembly message. It is restored in the
            // finally block so later tests write to the real stream again.
            Console.SetError(errors);
            try {
                this.Build(components);
            }
            finally {
                Console.SetError(standardError);
            }

            // The 2D-only sketch gets no package at all. The other parts get a package but, apart
            // from Unfolded, no GEO entry.
            Assert.False(File.Exists(Path.Combine(this.mFolder, "Sketch.ttng")));
            Assert.Equal(new[] { "Frame.scdoc" }, this.ReadPackage("Frame").Keys.Where(k => k.StartsWith("Frame")));
            Assert.DoesNotContain("Welded.geo", this.ReadPackage("Welded").Keys);
            Assert.Contains("Component is an assembly", errors.ToString());
            Assert.DoesNotContain("Faceless.geo", this.ReadPackage("Faceless").Keys);
            Assert.StartsWith("1\n0 0 100 0", this.ReadPackage("Unfolded")["Unfolded.geo"]);
            // The flat pattern component that existed before the build is reused and kept.
            Assert.Equal(new[] { flat }, unfolded.Components.Select(c => c.Template));
        }

        [Fact]
        public void BuildRemovesTheNewFlatPatternWhenTheGeoExportFails() {
            TcTestAssembly assembly = new TcTestAssembly();
            string temp = Environment.GetEnvironmentVariable("TMPDIR");
            // Path.GetTempPath reads TMPDIR on Unix, so temp files point into a folder that does
            // not exist and the GEO export fails. The old value is restored even when Build
            // throws.
            Environment.SetEnvironmentVariable("TMPDIR", Path.Combine(this.mFolder, "missing"));
            try {
                this.Build(assembly.SubAssembly.Components.Take(1));
            }
            finally {
                Environment.SetEnvironmentVariable("TMPDIR", temp);
            }

            Assert.DoesNotContain("Bracket.geo", this.ReadPackage("Bracket").Keys);
            // Even on that failure, the flat pattern component added for the export is gone
            // afterwards.
            Assert.Empty(assembly.Bracket.Components);
        }

        [Fact]
        public void BuildDeducesBendingAndSkipsUnknownToolListWithoutSettings() {
            string settings = Path.Combine(this.mFolder, "empty.settings");
            File.WriteAllText(settings, string.Empty);
            // With an empty settings file and a tool list name that cannot be resolved, the result
            // falls back to AutomaticDeduction and has a null DesignToolList.
            TcTestAssembly.RegisterServices(settings);
            this.Build(new TcTestAssembly().Root.Components.Take(1), new TsExplodedComponentDataProvider { ToolList = "Unknown" });

            JsonElement result = JsonDocument.Parse(this.ReadPackage("Frame")["Results.json"]).RootElement.GetProperty("GeometryResult");
            Assert.Equal("AutomaticDeduction", result.GetProperty("BendProgrammingType").GetString());
            Assert.Equal(JsonValueKind.Null, result.GetProperty("DesignToolList").ValueKind);
        }

        [Fact]
        public void BuildStopsWhenTheModelFileIsMissing() {
            Component component = new TcTestAssembly().Root.Components.First();
            // The builder is called directly, without the Build helper, so no model file exists
            // and Build must throw FileNotFoundException.
            TcAssemblyPackageBuilder builder = new TcAssemblyPackageBuilder(this.mFolder, new Dictionary<Component, TsExplodedComponentDataProvider> { { component, default(TsExplodedComponentDataProvider) } }, 0.0, default(TsReNotchSettings));
            Assert.Throws<FileNotFoundException>(() => builder.Build());
        }
    }
}
