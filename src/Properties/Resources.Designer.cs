using System.Drawing;
using System.Resources;

namespace ELLATRO.BLDConfigurator.AppMain.Properties
{
    /// <summary>
    /// The program's resources (Resources.resx): its images and the configuration file template.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("ELLATRO.BLDConfigurator.AppMain.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>The template of a saved configuration file.</summary>
        internal static string DefaultBldXml
        {
            get { return resourceManager.GetString("DefaultBldXml"); }
        }

        internal static Bitmap AMP_Logo
        {
            get { return (Bitmap)resourceManager.GetObject("AMP_Logo"); }
        }

        internal static Bitmap AboutBackground
        {
            get { return (Bitmap)resourceManager.GetObject("AboutBackground"); }
        }

        internal static Bitmap AboutBackgroundAMP
        {
            get { return (Bitmap)resourceManager.GetObject("AboutBackgroundAMP"); }
        }

        internal static Bitmap AboutIcon1
        {
            get { return (Bitmap)resourceManager.GetObject("AboutIcon1"); }
        }

        internal static Bitmap AboutIcon2
        {
            get { return (Bitmap)resourceManager.GetObject("AboutIcon2"); }
        }

        internal static Bitmap AlarmReset
        {
            get { return (Bitmap)resourceManager.GetObject("AlarmReset"); }
        }

        internal static Bitmap Bradetia_Logo
        {
            get { return (Bitmap)resourceManager.GetObject("Bradetia_Logo"); }
        }

        internal static Bitmap Disable
        {
            get { return (Bitmap)resourceManager.GetObject("Disable"); }
        }

        internal static Bitmap Download
        {
            get { return (Bitmap)resourceManager.GetObject("Download"); }
        }

        internal static Bitmap DriveStatus
        {
            get { return (Bitmap)resourceManager.GetObject("DriveStatus"); }
        }

        internal static Bitmap ELLATRO_new_logo
        {
            get { return (Bitmap)resourceManager.GetObject("ELLATRO_new_logo"); }
        }

        internal static Bitmap HeaderBackground
        {
            get { return (Bitmap)resourceManager.GetObject("HeaderBackground"); }
        }

        internal static Bitmap Import
        {
            get { return (Bitmap)resourceManager.GetObject("Import"); }
        }

        internal static Bitmap Language
        {
            get { return (Bitmap)resourceManager.GetObject("Language"); }
        }

        internal static Bitmap Learning
        {
            get { return (Bitmap)resourceManager.GetObject("Learning"); }
        }

        internal static Bitmap Logo
        {
            get { return (Bitmap)resourceManager.GetObject("Logo"); }
        }

        internal static Bitmap New
        {
            get { return (Bitmap)resourceManager.GetObject("New"); }
        }

        internal static Bitmap Open
        {
            get { return (Bitmap)resourceManager.GetObject("Open"); }
        }

        internal static Bitmap Print
        {
            get { return (Bitmap)resourceManager.GetObject("Print"); }
        }

        internal static Bitmap Red
        {
            get { return (Bitmap)resourceManager.GetObject("Red"); }
        }

        internal static Bitmap Restore
        {
            get { return (Bitmap)resourceManager.GetObject("Restore"); }
        }

        internal static Bitmap Save
        {
            get { return (Bitmap)resourceManager.GetObject("Save"); }
        }

        internal static Bitmap Script
        {
            get { return (Bitmap)resourceManager.GetObject("Script"); }
        }

        internal static Bitmap SpeedTable
        {
            get { return (Bitmap)resourceManager.GetObject("SpeedTable"); }
        }

        internal static Bitmap StatusFault
        {
            get { return (Bitmap)resourceManager.GetObject("StatusFault"); }
        }

        internal static Bitmap StatusNormal
        {
            get { return (Bitmap)resourceManager.GetObject("StatusNormal"); }
        }

        internal static Bitmap StatusWarning
        {
            get { return (Bitmap)resourceManager.GetObject("StatusWarning"); }
        }

        internal static Bitmap Upload
        {
            get { return (Bitmap)resourceManager.GetObject("Upload"); }
        }
    }
}
