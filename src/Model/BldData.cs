using ELLATRO.BLDConfigurator.Common;

namespace ELLATRO.BLDConfigurator.Model
{
    /// <summary>
    /// The parameter block of firmware later than F.600 (202 bytes): the operation mode, the
    /// input functions and the stop priority, then the block of firmware up to F.600 that it
    /// inherits, in the order typeof(BldData).GetProperties() gives. DataDifinition gives each
    /// one's bytes (high byte first). A new object holds the window's defaults, and being a
    /// BldDataOld it also packs as the older block.
    /// </summary>
    public class BldData : BldDataOld
    {
        public BldData()
        {
            OperationMode = 2;
            InputOption1 = 3;
            InputOption2 = 1;
            InputOption3 = 2;
            InputOption4 = 4;
            InputOption5 = 5;
            InputOption6 = 6;
            InputOption7 = 7;
            InputOption8 = 8;
            StopMovingPlority = 0;
        }

        [DataDifinition(2)]
        public int OperationMode { get; set; }

        [DataDifinition(2)]
        public int InputOption1 { get; set; }

        [DataDifinition(2)]
        public int InputOption2 { get; set; }

        [DataDifinition(2)]
        public int InputOption3 { get; set; }

        [DataDifinition(2)]
        public int InputOption4 { get; set; }

        [DataDifinition(2)]
        public int InputOption5 { get; set; }

        [DataDifinition(2)]
        public int InputOption6 { get; set; }

        [DataDifinition(2)]
        public int InputOption7 { get; set; }

        [DataDifinition(2)]
        public int InputOption8 { get; set; }

        [DataDifinition(2)]
        public int StopMovingPlority { get; set; }
    }
}
