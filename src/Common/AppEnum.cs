using System.ComponentModel;

namespace ELLATRO.BLDConfigurator.Common
{
    /// <summary>
    /// The configurator's enumerations. A member's Description is its English text; the language data
    /// may give "Type.Member" another text.
    /// </summary>
    public static class AppEnum
    {
        public enum CompanyFlag
        {
            ELLATRO,
            Bradetia,
            AMP
        }

        /// <summary>The drive type number the drive reports (characters 4..6 of its version reply).</summary>
        public enum DriveModel
        {
            [Description("BLD4-340ZC")]
            BLD4_340ZC = 139,
            [Description("BLDC-023ZC")]
            BLDC_023ZC = 140
        }

        /// <summary>RS485 addresses; the number is the address character's code.</summary>
        public enum RS485Address
        {
            [Description("0")] Address0 = 48,
            [Description("1")] Address1,
            [Description("2")] Address2,
            [Description("3")] Address3,
            [Description("4")] Address4,
            [Description("5")] Address5,
            [Description("6")] Address6,
            [Description("7")] Address7,
            [Description("8")] Address8,
            [Description("9")] Address9
        }

        /// <summary>The group address stored in the parameter block; the number is the address character's code.</summary>
        public enum RS485Group
        {
            [Description("0")] Group0 = 48,
            [Description("1")] Group1,
            [Description("2")] Group2,
            [Description("3")] Group3,
            [Description("4")] Group4,
            [Description("5")] Group5,
            [Description("6")] Group6,
            [Description("7")] Group7,
            [Description("8")] Group8,
            [Description("9")] Group9
        }

        public enum ControlMode
        {
            [Description("SCL velocity")]
            SCLVelocity = 1,
            [Description("Modbus velocity")]
            ModbusVelocity = 2,
            [Description("SCL I/O")]
            SCLIOMode = 3,
            [Description("Modbus I/O")]
            ModbusIOMode = 4
        }

        // The input functions share one numbering, so a function has the same code on every input.

        public enum InputoptionX1
        {
            [Description("Not used")] NotUsed = 0,
            [Description("Direction")] Direction = 1,
            [Description("Enable/disable")] EnableOrDisable = 3
        }

        public enum InputoptionX2
        {
            [Description("Not used")] NotUsed = 0,
            [Description("Direction")] Direction = 1,
            [Description("Stop mode")] StopMode = 2
        }

        public enum InputoptionX3
        {
            [Description("Stop mode")] StopMode = 2,
            [Description("Enable/disable")] EnableOrDisable = 3
        }

        public enum InputoptionX4
        {
            [Description("Not used")] NotUsed = 0,
            [Description("Speed set")] SpeedSet = 4
        }

        public enum InputoptionX5
        {
            [Description("Not used")] NotUsed = 0,
            [Description("Stop moving")] StopMoving = 5
        }

        /// <summary>X5 on firmware later than H: the stop input acts when open or when closed.</summary>
        public enum InputoptionX5_ThanHFirmware
        {
            [Description("Stop moving when open")] StopMovingWhenOpen = 0,
            [Description("Stop moving when closed")] StopMovingWhenClosed = 1
        }

        public enum InputoptionX6
        {
            [Description("Not used")] NotUsed = 0,
            [Description("Speed select M0")] M0 = 6
        }

        public enum InputoptionX7
        {
            [Description("Not used")] NotUsed = 0,
            [Description("Speed select M1")] M1 = 7
        }

        public enum InputoptionX8
        {
            [Description("Not used")] NotUsed = 0,
            [Description("Speed select M2")] M2 = 8
        }

        public enum OutputOption
        {
            [Description("Brake")] BrakeOut = 0,
            [Description("Fault")] Fault = 1,
            [Description("Tach out")] TachOut = 2
        }

        // Tach-out pulses per revolution for each pole-pair count: one pulse per hall edge (6 per
        // pole pair), every second edge, or one per pole pair. The number is stored as TarchOutCount.

        public enum TarchOutPulseForPoleCounts1
        {
            [Description("6 pulses/rev")] PulsesPR6 = 0,
            [Description("3 pulses/rev")] PulsesPR3 = 1,
            [Description("1 pulse/rev")] PulsesPR1 = 2
        }

        public enum TarchOutPulseForPoleCounts2
        {
            [Description("12 pulses/rev")] PulsesPR12 = 0,
            [Description("6 pulses/rev")] PulsesPR6 = 1,
            [Description("2 pulses/rev")] PulsesPR2 = 2
        }

        public enum TarchOutPulseForPoleCounts3
        {
            [Description("18 pulses/rev")] PulsesPR18 = 0,
            [Description("9 pulses/rev")] PulsesPR9 = 1,
            [Description("3 pulses/rev")] PulsesPR3 = 2
        }

        public enum TarchOutPulseForPoleCounts4
        {
            [Description("24 pulses/rev")] PulsesPR24 = 0,
            [Description("12 pulses/rev")] PulsesPR12 = 1,
            [Description("4 pulses/rev")] PulsesPR4 = 2
        }

        public enum TarchOutPulseForPoleCounts5
        {
            [Description("30 pulses/rev")] PulsesPR30 = 0,
            [Description("15 pulses/rev")] PulsesPR15 = 1,
            [Description("5 pulses/rev")] PulsesPR5 = 2
        }

        public enum TarchOutPulseForPoleCounts6
        {
            [Description("36 pulses/rev")] PulsesPR36 = 0,
            [Description("18 pulses/rev")] PulsesPR18 = 1,
            [Description("6 pulses/rev")] PulsesPR6 = 2
        }

        public enum TarchOutPulseForPoleCounts7
        {
            [Description("42 pulses/rev")] PulsesPR42 = 0,
            [Description("21 pulses/rev")] PulsesPR21 = 1,
            [Description("7 pulses/rev")] PulsesPR7 = 2
        }

        /// <summary>The baud-rate code stored as Protocol (1..5).</summary>
        public enum BaudRate
        {
            [Description("9600")] Baud9600 = 1,
            [Description("19200")] Baud19200 = 2,
            [Description("38400")] Baud38400 = 3,
            [Description("57600")] Baud57600 = 4,
            [Description("115200")] Baud115200 = 5
        }

        public enum WaveSpeed
        {
            [Description("4")] Points4 = 4,
            [Description("200")] Points200 = 200
        }

        public enum OutputPolarity
        {
            [Description("Closed when active")] Closed = 0,
            [Description("Open when active")] Open = 1
        }

        public enum CurrentControlLoop
        {
            [Description("10 bit")] Bit10 = 0,
            [Description("12 bit")] Bit12 = 1
        }

        /// <summary>The lamps of the status word (bits 0, 2, 5, 6 and 9).</summary>
        public enum DriveStatus
        {
            [Description("Logic power")] LogicPower,
            [Description("Hardware over-current")] HardwareOverCurrent,
            [Description("Out of position")] OutOfPosition,
            [Description("Overload")] Overload,
            [Description("Over-voltage limit")] OverVoltageLimit
        }

        /// <summary>The alarms of bits 3..14 of the alarm word; the number is the bit, which is also the stored alarm code.</summary>
        public enum AlarmCode
        {
            [Description("S-ON signal error")] ServoOnError = 3,
            [Description("Hall signal error")] HallError = 4,
            [Description("Over-speed")] OverSpeed = 5,
            [Description("PG phase error")] PGPhaseError = 6,
            [Description("Under-voltage")] UnderVoltage = 7,
            [Description("UVW phase order")] UVWPhaseOrder = 8,
            [Description("Over-temperature")] OverTemperature = 9,
            [Description("Over-current")] OverCurrent = 10,
            [Description("Over-voltage")] OverVoltage = 11,
            [Description("Overload")] Overload = 12,
            [Description("Motor stalled")] MotorStalled = 13,
            [Description("Communication error")] CommunicationError = 14
        }

        public enum InputStatus
        {
            X1, X2, X3, X4, X5, X6, X7, X8
        }

        public enum OutStatus
        {
            Y1, Y2
        }
    }
}
