/*
 * Checks which parts and components of the shared test model count as explodable, both through the
 * static provider methods and through the object provider interface.
 */
using System.Linq;
using SpaceClaim.Api.V16;
using Valdano.DradaRio.SpaceClaimInfra.SpaceClaimInfraInterface;
using Xunit;

namespace Valdano.DradaRio.RepairInfrastructure.Tests {

    public class TcExplodablePartsProviderTests {
        private readonly TcTestAssembly mAssembly = new TcTestAssembly();

        [Fact]
        public void GivesEachTemplateAndMasterPartOnceWithoutEmptyTwoDimensionalAndFlatPatterns() {
            // The bracket is placed four times and the sub-assembly twice, yet each appears once,
            // sub-assembly first; Assert.Equal compares order, and the placeholder, sketch and
            // flat pattern are left out.
            Assert.Equal(new[] { this.mAssembly.SubAssembly, this.mAssembly.Bracket }, TcExplodablePartsProvider.GetAllExplodableComponents(this.mAssembly.Root).Select(c => c.Template));
            Assert.Equal(new[] { this.mAssembly.SubAssembly, this.mAssembly.Bracket }, TcExplodablePartsProvider.GetAllExplodableParts(this.mAssembly.Root));
        }

        [Fact]
        public void TwoDimensionalComponentsCountOnlyWhenAskedFor() {
            // Passing true admits the sketch, whose only geometry is a curve on a datum plane.
            Assert.Contains(this.mAssembly.Sketch, TcExplodablePartsProvider.GetAllExplodableComponents(this.mAssembly.Root, true).Select(c => c.Template));
        }

        [Fact]
        public void ObjectProviderGivesTheSameThroughItsInterface() {
            TiExplodableObjProvider provider = new TcExplodableAllObjProvider();
            Assert.Equal(TcExplodablePartsProvider.GetAllExplodableComponents(this.mAssembly.Root), provider.GetComponents(this.mAssembly.Root));
            Assert.Equal(TcExplodablePartsProvider.GetAllExplodableParts(this.mAssembly.Root), provider.GetParts(this.mAssembly.Root));
        }
    }
}
