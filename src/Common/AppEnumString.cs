using ELLATRO.Globalization;

namespace ELLATRO.BLDConfigurator.Common
{
    public static class AppEnumString
    {
        public const string Language_EN = Language.Languages.en;
    }
}
