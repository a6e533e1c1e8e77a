using System.Configuration;

namespace BMS_Unified.Properties
{
    /// <summary>
    /// 用户设置：串口号、波特率、Modbus 地址和日志目录，关闭窗体时保存。
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its members can be used from more than one thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int ComPort
        {
            get { return (int)this["ComPort"]; }
            set { this["ComPort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("19200")]
        public string BaudRate
        {
            get { return (string)this["BaudRate"]; }
            set { this["BaudRate"] = value; }
        }

        /// <summary>
        /// "15" is decimal for 0x0F, the default of BmsData.BMS_Addr. The value is stored as a
        /// string and must be parsed by whoever reads it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("15")]
        public string ModbusAddr
        {
            get { return (string)this["ModbusAddr"]; }
            set { this["ModbusAddr"] = value; }
        }

        /// <summary>
        /// An empty default leaves the choice of log folder to the code that reads it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogDirectory
        {
            get { return (string)this["LogDirectory"]; }
            set { this["LogDirectory"] = value; }
        }
    }
}
