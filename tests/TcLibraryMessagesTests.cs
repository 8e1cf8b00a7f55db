/*
 * Checks that the library's resource strings hold the expected messages and that its exceptions
 * keep the message and inner exception they are built with.
 */
using System;
using Valdano.DradaRio.Common.Infrastructure.Exceptions;
using Xunit;

namespace Valdano.DradaRio.RepairInfrastructure.Tests {

    public class TcLibraryMessagesTests {

        [Fact]
        public void ResourcesHoldTheMessagesThatTheExceptionsCarry() {
            Assert.Equal("Could not explode assembly", RepairInfraResources.AssemblyExplodeError);
            // The {0} slot is filled by string formatting.
            Assert.Equal("Not a Sheet-Metal file. Can't explode {0}", RepairInfraResources.NonExplodableAssembly);
            // These messages are checked only for being non-empty, not for their wording.
            Assert.All(new[] { RepairInfraResources.AccessPermissions, RepairInfraResources.IncorrectPathToExplode, RepairInfraResources.NetworkError, RepairInfraResources.NoPathToExplode, RepairInfraResources.UnknownProblem }, Assert.NotEmpty);

            Exception inner = new InvalidOperationException();
            TcException verification = new TcAssemblyVerificationException(RepairInfraResources.AssemblyExplodeError, inner);
            // Both exceptions are held as TcException, so these lines also check that they derive
            // from it.
            TcException mode = new TcInvalidExplosionModeException(RepairInfraResources.UnknownProblem, inner);
            Assert.Equal(RepairInfraResources.AssemblyExplodeError, verification.Message);
            Assert.Same(inner, mode.InnerException);
        }
    }
}
