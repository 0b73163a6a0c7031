using System;

namespace ELLATRO.BLDConfigurator.Common
{
    /// <summary>
    /// Where a property stands in the drive's parameter block: it takes ByteCount bytes, and is
    /// divided by Ratio when packed and multiplied by it when unpacked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataDifinitionAttribute : Attribute
    {
        public DataDifinitionAttribute(int byteCount)
        {
            ByteCount = byteCount;
            Ratio = 1;
        }

        public int ByteCount { get; private set; }

        public double Ratio { get; set; }
    }
}
