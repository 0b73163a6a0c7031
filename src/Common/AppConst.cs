using System.Collections.Generic;

namespace ELLATRO.BLDConfigurator.Common
{
    public static class AppConst
    {
        /// <summary>
        /// The sorted sums of neighbouring hall codes around a valid hall sequence (1 3 2 6 4 5):
        /// a learned sector table is valid when its neighbour sums are these.
        /// </summary>
        public static readonly List<int> HallSelectorConst = new List<int> { 4, 5, 6, 8, 9, 10 };

        /// <summary>Typed in the terminal, it switches service mode on and off.</summary>
        public const string SupperPassword = "bldservice";
    }
}
