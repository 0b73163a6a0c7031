using System.Configuration;

namespace ELLATRO.WinControl
{
    public static class WinControlSettings
    {
        /// <summary>A setting of the program's App.config; empty when it has none.</summary>
        public static string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
