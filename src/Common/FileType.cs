namespace ELLATRO.BLDConfigurator.Common
{
    public static class FileType
    {
        /// <summary>A configuration file to import.</summary>
        public const string BLDPARACONFFILE = ".BLD";
    }
}
