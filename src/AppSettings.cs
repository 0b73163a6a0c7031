using ELLATRO.BLDConfigurator.BLL;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.Communication;
using ELLATRO.Utility;

namespace ELLATRO.BLDConfigurator.AppMain
{
    /// <summary>
    /// 软件全局设置
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// 当前语种
        /// </summary>
        public static string CurrentLanguage = AppEnumString.Language_EN;

        /// <summary>
        /// 连接伺服驱动器的版本
        /// </summary>
        public static string ConnectedDriveVersion = string.Empty;

        /// <summary>
        /// 配置文件中驱动器的版本
        /// </summary>
        public static string FileDriveVersion = string.Empty;

        /// <summary>
        /// 是否处于ACL模式
        /// </summary>
        public static bool IsACLMode = true;

        /// <summary>
        /// 默认相位偏移地址（v1.15）
        /// </summary>
        public static int PhaseOffsetRegAddress = 39;

        /// <summary>
        /// 固件是否比G版本更高
        /// </summary>
        public static bool FirmwareIsLaterThanG = false;

        /// <summary>
        /// 固件是否比H版本更高
        /// </summary>
        public static bool FirmwareIsLaterThanH = false;

        /// <summary>
        /// 固件是否支持ModBus
        /// </summary>
        public static bool FirmwareIsSupportModbus = false;

        /// <summary>
        /// 当前设备的公司类型
        /// </summary>
        public static AppEnum.CompanyFlag CurrentCompanyFlag = AppEnum.CompanyFlag.Bradetia;

        /// <summary>
        /// 特权模式,允许访问寄存器，隐藏一些功能。  
        /// </summary>
        public static bool SupperMode = false;
    }
}
