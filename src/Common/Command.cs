namespace ELLATRO.BLDConfigurator.Common
{
    /// <summary>
    /// Commands of the drive's protocol.
    /// </summary>
    public static class Command
    {
        /// <summary>SCL: the version query ({0} is the RS485 address); answered by 4 version characters, a 3-digit drive type and a module letter.</summary>
        public const string GET_VERSION = "RV~{0}";

        /// <summary>ACL: read the parameter block; answered by the block and its two checksum bytes.</summary>
        public const string READ_PARAMETERS = "rs pa";

        /// <summary>ACL: write the parameter block; the packet follows and the drive answers 0x06 or 0x15.</summary>
        public const string WRITE_PARAMETERS = "ws pa";
    }
}
