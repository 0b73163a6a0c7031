using ELLATRO.BLDConfigurator.Common;

namespace ELLATRO.BLDConfigurator.Model
{
    /// <summary>
    /// The parameter block of firmware up to F.600 (182 bytes); BldData adds what the later
    /// block has beyond it: the operation mode, the input functions and the stop priority.
    /// Its properties stand in the order of the block; DataDifinition gives
    /// each one's bytes (high byte first). A new object holds the window's defaults.
    /// </summary>
    public class BldDataOld
    {
        /// <summary>
        /// Every property gets a value here. MotorName starts as an empty string, not null, so a
        /// new object has no unset field.
        /// </summary>
        public BldDataOld()
        {
            CurrentGain = 2000;
            CurrentIntegGain = 100;
            VelocityModeGain = 3000;
            VelocityModeIntegGain = 100;
            VelocityFeedfwd = 0;
            CurrentClipingGain = 0;
            CurrentFliterFrequency = 8000;
            CurrentFilterGain = 2000;
            JogVelocity = 2400;
            JogAccel = 600;
            JogDecel = 600;
            MaxAccel = 9000;
            AnalogVelocityScale = 800;
            AnalogFilterFrequency = 500;
            VelocityErrorRange = 24000;
            AnalogVelocityOffset = 5;
            AnalogVelocityDeadband = 5;
            VelocitySetting1 = 0;
            VelocitySetting2 = 24000;
            VelocitySetting3 = 24000;
            VelocitySetting4 = 24000;
            VelocitySetting5 = 24000;
            VelocitySetting6 = 24000;
            VelocitySetting7 = 24000;
            VelocitySetting8 = 24000;
            MaxCurrent = 200;
            PeakCurrent = 400;
            ControlMode = 11;
            Protocol = 1;
            WaveSpeed = 960;
            OutputPolarity = 1;
            CurrentSetFlag = 0;
            Group = 48;
            OutputOption1 = 1;
            OutputOption2 = 2;
            TarchOutCount = 0;
            PoleCount = 3;
            MotorFlag = 1;
            MotorName = string.Empty;
            MotorRatedCurrent = 625;
            MotorMaxCurrent = 625;
            MotorRatedSpeed = 18000;
            MotorMaxSpeed = 18000;
            MotorWeakenCurrent = 0;
            MotorWeakenGain = 0;
            MotorWeakenIntegGain = 0;
            WindWiring = 0;
            HallSector1 = 1;
            HallSector2 = 1;
            HallSector3 = 1;
            HallSector4 = 1;
            HallSector5 = 1;
            HallSector6 = 1;
            HallAngleCW1 = 0;
            HallAngleCW2 = 0;
            HallAngleCW3 = 0;
            HallAngleCW4 = 0;
            HallAngleCW5 = 0;
            HallAngleCW6 = 0;
            HallAngleCCW1 = 0;
            HallAngleCCW2 = 0;
            HallAngleCCW3 = 0;
            HallAngleCCW4 = 0;
            HallAngleCCW5 = 0;
            HallAngleCCW6 = 0;
        }

        /// <summary>
        /// Read in declaration order, the eight two-byte gains fill offsets 0 to 15, so JogVelocity
        /// starts at offset 16.
        /// </summary>
        [DataDifinition(2)]
        public double CurrentGain { get; set; }

        [DataDifinition(2)]
        public double CurrentIntegGain { get; set; }

        [DataDifinition(2)]
        public double VelocityModeGain { get; set; }

        [DataDifinition(2)]
        public double VelocityModeIntegGain { get; set; }

        [DataDifinition(2)]
        public double VelocityFeedfwd { get; set; }

        [DataDifinition(2)]
        public double CurrentClipingGain { get; set; }

        [DataDifinition(2)]
        public double CurrentFliterFrequency { get; set; }

        [DataDifinition(2)]
        public double CurrentFilterGain { get; set; }

        /// <summary>
        /// Widths change to four bytes from here. Changing any DataDifinition size moves the offset
        /// of every field after it and changes the 182-byte total that BldData builds on.
        /// </summary>
        [DataDifinition(4)]
        public double JogVelocity { get; set; }

        [DataDifinition(4)]
        public double JogAccel { get; set; }

        [DataDifinition(4)]
        public double JogDecel { get; set; }

        [DataDifinition(4)]
        public double MaxAccel { get; set; }

        [DataDifinition(4)]
        public double AnalogVelocityScale { get; set; }

        [DataDifinition(2)]
        public double AnalogFilterFrequency { get; set; }

        [DataDifinition(4)]
        public double VelocityErrorRange { get; set; }

        [DataDifinition(2)]
        public double AnalogVelocityOffset { get; set; }

        [DataDifinition(2)]
        public double AnalogVelocityDeadband { get; set; }

        /// <summary>
        /// The eight velocity settings take 32 bytes, offsets 46 to 77. They follow 16 + 20 + 2 + 4
        /// + 2 + 2 bytes of earlier fields.
        /// </summary>
        [DataDifinition(4)]
        public double VelocitySetting1 { get; set; }

        [DataDifinition(4)]
        public double VelocitySetting2 { get; set; }

        [DataDifinition(4)]
        public double VelocitySetting3 { get; set; }

        [DataDifinition(4)]
        public double VelocitySetting4 { get; set; }

        [DataDifinition(4)]
        public double VelocitySetting5 { get; set; }

        [DataDifinition(4)]
        public double VelocitySetting6 { get; set; }

        [DataDifinition(4)]
        public double VelocitySetting7 { get; set; }

        [DataDifinition(4)]
        public double VelocitySetting8 { get; set; }

        [DataDifinition(2)]
        public double MaxCurrent { get; set; }

        [DataDifinition(2)]
        public double PeakCurrent { get; set; }

        /// <summary>
        /// From ControlMode to MotorFlag, eleven two-byte fields fill offsets 82 to 103.
        /// </summary>
        [DataDifinition(2)]
        public int ControlMode { get; set; }

        /// <summary>
        /// Declared uint, yet its field is two bytes wide, so only values up to 65535 fit. The same
        /// holds for WindWiring and the hall fields.
        /// </summary>
        [DataDifinition(2)]
        public uint Protocol { get; set; }

        /// <summary>
        /// This is the only field in the block that sets a Ratio, so keep the attribute argument
        /// when this property is moved or renamed.
        /// </summary>
        [DataDifinition(2, Ratio = 240)]
        public int WaveSpeed { get; set; }

        [DataDifinition(2)]
        public int OutputPolarity { get; set; }

        [DataDifinition(2)]
        public int CurrentSetFlag { get; set; }

        /// <summary>
        /// A byte property, so it holds only 0 to 255 even though its field in the block is two
        /// bytes wide.
        /// </summary>
        [DataDifinition(2)]
        public byte Group { get; set; }

        [DataDifinition(2)]
        public int OutputOption1 { get; set; }

        [DataDifinition(2)]
        public int OutputOption2 { get; set; }

        [DataDifinition(2)]
        public int TarchOutCount { get; set; }

        [DataDifinition(2)]
        public int PoleCount { get; set; }

        [DataDifinition(2)]
        public int MotorFlag { get; set; }

        /// <summary>
        /// This field is fixed at 22 bytes, offsets 104 to 125, whatever the name's length. The
        /// motor current fields after it start at 126.
        /// </summary>
        [DataDifinition(22)]
        public string MotorName { get; set; }

        [DataDifinition(2)]
        public double MotorRatedCurrent { get; set; }

        [DataDifinition(2)]
        public double MotorMaxCurrent { get; set; }

        [DataDifinition(4)]
        public double MotorRatedSpeed { get; set; }

        [DataDifinition(4)]
        public double MotorMaxSpeed { get; set; }

        [DataDifinition(2)]
        public int MotorWeakenCurrent { get; set; }

        [DataDifinition(2)]
        public int MotorWeakenGain { get; set; }

        [DataDifinition(2)]
        public int MotorWeakenIntegGain { get; set; }

        [DataDifinition(2)]
        public uint WindWiring { get; set; }

        /// <summary>
        /// The six sectors and the CW and CCW angle tables take 36 bytes, offsets 146 to 181, which
        /// closes the 182-byte block.
        /// </summary>
        [DataDifinition(2)]
        public uint HallSector1 { get; set; }

        [DataDifinition(2)]
        public uint HallSector2 { get; set; }

        [DataDifinition(2)]
        public uint HallSector3 { get; set; }

        [DataDifinition(2)]
        public uint HallSector4 { get; set; }

        [DataDifinition(2)]
        public uint HallSector5 { get; set; }

        [DataDifinition(2)]
        public uint HallSector6 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCW1 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCW2 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCW3 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCW4 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCW5 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCW6 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCCW1 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCCW2 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCCW3 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCCW4 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCCW5 { get; set; }

        [DataDifinition(2)]
        public uint HallAngleCCW6 { get; set; }
    }
}
