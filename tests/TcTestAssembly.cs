using System;
using System.IO;
using SpaceClaim.Api.V16;
using Valdano.DradaRio.AppFW.BaseFramework.ApplicationSettings;
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.ToolLibrary;
using Valdano.DradaRio.ServiceFacades;
using Valdano.DradaRio.SystemFW;
using Xunit;

// The tests register the program's services in one shared registry.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valdano.DradaRio.RepairInfrastructure.Tests {

    /// <summary>
    /// The test model: a bracket placed twice in a sub-assembly that is placed twice, an empty
    /// placeholder, a 2D-only sketch and a flat pattern, and the services the host registers.
    /// </summary>
    internal sealed class TcTestAssembly {

        public TcTestAssembly() {
            Document document = new Document("Frame assembly");
            this.Root = document.MainPart;
            this.SubAssembly = new Part(document, "Frame");
            this.Bracket = TcTestAssembly.CreateSheetMetalPart(document, "Bracket", 2.0);
            this.Sketch = new Part(document, "Sketch");
            DatumPlane plane = new DatumPlane();
            plane.Curves.Add(new DesignCurve(new Point(0, 0), new Point(10, 0)));
            this.Sketch.DatumPlanes.Add(plane);
            Part flat = new Part(document, "Unfolded") { FlatPattern = new FlatPattern() };
            flat.Bodies.Add(new DesignBody(TcTestAssembly.Rectangle(10, 10)));

            new Component(this.SubAssembly, this.Bracket);
            new Component(this.SubAssembly, this.Bracket);
            new Component(this.Root, this.SubAssembly);
            new Component(this.Root, this.SubAssembly);
            new Component(this.Root, new Part(document, "Placeholder"));
            new Component(this.Root, this.Sketch);
            new Component(this.Root, flat);
        }

        public Part Root { get; }

        public Part SubAssembly { get; }

        public Part Bracket { get; }

        public Part Sketch { get; }

        public static Part CreateSheetMetalPart(Document document, string name, double thickness) {
            Part part = new Part(document, name);
            new SheetMetal(part, thickness);
            part.Bodies.Add(new DesignBody(TcTestAssembly.Rectangle(100, 50), TcTestAssembly.Rectangle(50, 2)));
            return part;
        }

        public static DesignFace Rectangle(double width, double height) {
            return new DesignFace(new Point(0, 0), new Point(width, 0), new Point(width, height), new Point(0, height));
        }

        /// <summary>
        /// Registers the settings (the shipped file unless another is given), temp files and a tool library.
        /// </summary>
        public static void RegisterServices(string settingsFile = null) {
            TcComponentRegistry registry = TcComponentRegistry.Instance;
            registry.RegisterComponent<TiApplicationSettingsManager>(new TcApplicationSettingsManager(settingsFile ?? Path.Combine(AppContext.BaseDirectory, "RepairInfrastructure.settings")));
            registry.RegisterComponent(new TcTempFileFactoryProvider());
            registry.RegisterComponent<TiToolUtilityFacade>(new TcToolLibrary(new TcLibraryEntry(1, "Standard"), new TcLibraryEntry(2, "Wide")));
        }
    }
}
