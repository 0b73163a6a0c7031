namespace ELLATRO.BLDConfigurator.Model
{
    /// <summary>
    /// The values of a standard motor, as the motor data file gives them.
    /// </summary>
    public class MotorData
    {
        public double PoleCounts_NR { get; set; }

        public double RatedCurrent_NR { get; set; }

        public double MaxCurrent_NR { get; set; }

        public double SpeedAtRatedCurrent_NR { get; set; }

        public double SpeedAtMaxCurrent_NR { get; set; }

        public double WeakenCurrent_NR { get; set; }

        public double WeakenGain_NR { get; set; }

        public double WeakenIntegGain_NR { get; set; }
    }
}
