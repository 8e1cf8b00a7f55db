using System.Collections.Generic;

namespace Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.ToolLibrary {

    /// <summary>
    /// The tool library service.
    /// </summary>
    public interface TiToolUtilityFacade {

        /// <summary>
        /// Gets the bend information of a kind, such as the bend segment lists.
        /// </summary>
        /// <typeparam name="T">The kind of bend information.</typeparam>
        /// <returns>The bend information.</returns>
        IEnumerable<T> BendInfo<T>();
    }
}
