// Example: does the host's part (a model in the CAD stand-in, its SCDOC files, the registered
// services) and runs the library's jobs on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using SpaceClaim.Api.V16;
using Valdano.DradaRio.AppFW.BaseFramework.ApplicationSettings;
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.ToolLibrary;
using Valdano.DradaRio.ImportExport.Api.SheetMetal;
using Valdano.DradaRio.RepairInfrastructure;
using Valdano.DradaRio.ServiceFacades;
using Valdano.DradaRio.SpaceClaimInfra.SpaceClaimInfraInterface;
using Valdano.DradaRio.SystemFW;

// The program takes exactly one argument, the output folder. Any other count prints the usage and
// exits with code 1.
if (args.Length != 1) {
    Console.Error.WriteLine("usage: dotnet run --project example -- <output folder>");
    return 1;
}
// CreateDirectory also succeeds when the folder already exists. FullName makes every path built
// from it below absolute.
string folder = Directory.CreateDirectory(args[0]).FullName;

// The model: a frame placed twice holding a bracket placed twice, a cover and a 2D sketch.
Document document = new Document("Machine");
Part root = document.MainPart;
Part frame = new Part(document, "Frame");
Part bracket = new Part(document, "Bracket");
new SheetMetal(bracket, 2.0);
bracket.Bodies.Add(new DesignBody(new DesignFace(new Point(0, 0), new Point(80, 0), new Point(80, 40), new Point(0, 40)), new DesignFace(new Point(0, 0), new Point(40, 0), new Point(40, 2), new Point(0, 2))));
Part cover = new Part(document, "Cover");
new SheetMetal(cover, 1.5);
cover.Bodies.Add(new DesignBody(new DesignFace(new Point(0, 0), new Point(200, 0), new Point(200, 120), new Point(0, 120))));
Part sketch = new Part(document, "Sketch");
sketch.Curves.Add(new DesignCurve(new Point(0, 0), new Point(50, 0)));
// Each Component places a template part in a parent part. The frame holds the bracket twice, and
// the root holds the frame twice plus the cover and the sketch once each.
new Component(frame, bracket);
new Component(frame, bracket);
new Component(root, frame);
new Component(root, frame);
new Component(root, cover);
new Component(root, sketch);

// The host's services.
TcComponentRegistry.Instance.RegisterComponent<TiApplicationSettingsManager>(new TcApplicationSettingsManager(Path.Combine(AppContext.BaseDirectory, "RepairInfrastructure.settings")));
// The services go into the shared registry before the providers and the package builder run,
// because TcDataProviderFactory fetches providers from that registry.
TcComponentRegistry.Instance.RegisterComponent(new TcTempFileFactoryProvider());
// The two entry names here are the same strings that the ToolList values pick later: "Thin sheet"
// for the cover and "Standard" for every other component.
TcComponentRegistry.Instance.RegisterComponent<TiToolUtilityFacade>(new TcToolLibrary(new TcLibraryEntry(1, "Standard"), new TcLibraryEntry(2, "Thin sheet")));
TcLibraryEntry steel = new TcLibraryEntry(10, "S235");

// The explodable components and parts.
TiExplodableObjProvider provider = new TcExplodableAllObjProvider();
// Components are listed by their template's name.
Console.WriteLine("Explodable components: " + string.Join(", ", provider.GetComponents(root).Select(c => c.Template.Name)));
IEnumerable<Part> parts = provider.GetParts(root);
Console.WriteLine("Explodable parts: " + string.Join(", ", parts.Select(p => p.Name)));

// The CAD system saves each part's SCDOC.
List<Component> components = TcExplodablePartsProvider.GetAllExplodableComponents(root, true).ToList();
foreach (Component component in components) {
    // Each file is named after the template, for example Bracket.scdoc.
    string scdocPath = Path.Combine(folder, component.Template.Name + ".scdoc");
    component.Template.Save(scdocPath);
    Console.WriteLine("Saved " + scdocPath);
}

// The assembly XML.
string xmlPath = Path.Combine(folder, root.Name + ".xml");
// The file is named after the root part, so here it is Machine.xml.
new TcAssemblyXmlWriter(File.Create(xmlPath)).Write(root, parts);
Console.WriteLine("Wrote " + xmlPath);

// A package per component.
Dictionary<Component, TsExplodedComponentDataProvider> data = components.ToDictionary(c => c, c => new TsExplodedComponentDataProvider {
    RawMaterialInfo = c.Template.SheetMetal != null ? new TcRawMaterialInfo((int)(c.Template.SheetMetal.Thickness * 10), steel, c.Template.SheetMetal.Thickness) : null,
    ToolList = c.Template == cover ? "Thin sheet" : "Standard"
});
// The raw material id set above is the thickness times ten, truncated: 2.0 gives 20 and 1.5 gives
// 15. A template without SheetMetal gets null raw material info.
new TcAssemblyPackageBuilder(folder, data, 2.0, default(TsReNotchSettings)).Build();
// The package paths are sorted so the listing comes out in a steady order.
foreach (string package in Directory.GetFiles(folder, "*.ttng").OrderBy(f => f)) {
    // The using closes each archive before the next one is opened.
    using (ZipArchive zip = ZipFile.OpenRead(package)) {
        Console.WriteLine("Wrote " + package + ": " + string.Join(", ", zip.Entries.Select(e => e.FullName)));
    }
}
// Exit code 0 means every step finished.
return 0;
