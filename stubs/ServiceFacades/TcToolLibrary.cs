// Small working replacement of the tool-library service: it holds bend segment lists and answers from them.
using System.Collections.Generic;
using System.Linq;
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.BendLibrary;
using Valdano.DradaRio.Common.ServiceFacadeUtilityInterface.ToolLibrary;

namespace Valdano.DradaRio.ServiceFacades {

    /// <summary>
    /// A tool library holding bend segment lists.
    /// </summary>
    public class TcToolLibrary : TiToolUtilityFacade {
        private readonly List<TiBendSegmentList> mBendSegmentLists;

        /// <summary>
        /// Initializes a new instance of the <see cref="TcToolLibrary"/> class.
        /// </summary>
        /// <param name="bendSegmentLists">The bend segment lists of the library.</param>
        public TcToolLibrary(params TiBendSegmentList[] bendSegmentLists) {
            this.mBendSegmentLists = bendSegmentLists.ToList();
        }

        /// <inheritdoc/>
        public IEnumerable<T> BendInfo<T>() {
            return this.mBendSegmentLists.OfType<T>();
        }
    }
}
