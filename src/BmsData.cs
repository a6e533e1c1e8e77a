using System;
using System.Collections.Generic;

namespace BMS_Unified
{
    /// <summary>
    /// 数据层：寄存器地址、收发缓冲、计数和状态标志，窗体各部分共用一个实例。
    /// </summary>
    public class BmsData
    {
        // ==================== Modbus 寄存器地址 ====================
        public ushort Gus_RegAddrPackVoltage = 0x0000;     // AFE 数据块起始
        public ushort Gus_RegAddrBmsInfo = 0x1000;         // 设备信息（61个寄存器）
        public ushort Gus_RegAddrBmsVpack = 0x1040;        // 实时数据块：28个头寄存器 + 32节电芯
        /// <summary>
        /// 0x1040 + 59 = 0x107B. The block holds 28 + 32 = 60 registers, so its last register is at
        /// offset 59 from the start, not 60.
        /// </summary>
        public ushort Gus_RegAddrBmsInfoEnd = 0x1040 + 59; // 实时数据块最后一个寄存器
        public ushort Gus_RegAddrBmsConfig = 0x1100;       // BMS 配置
        public ushort Gus_RegAddrBmsCfgLen = 77;           // 配置寄存器个数
        public ushort Gus_RegAddrBmsCalibration = 0x1200;  // 软件校准表
        public ushort ChipRegMapStart = 0x0A00;            // 芯片寄存器映射
        public ushort ChipRegMapTotal = 0;                 // 由寄存器表长度决定
        public ushort ChipOtpMapStart = 0x0B00;            // OTP 映射
        public ushort ChipOtpMapTotal = 11;

        public byte HostPollingFunctionCode = 0x03;        // 读保持寄存器
        public byte HostSettingFunctionCode = 0x10;        // 写多个寄存器
        /// <summary>
        /// A byte caps the stored frame length at 255, one byte less than TxBuf can hold.
        /// </summary>
        public byte HostPollingDataLength = 0;             // TxBuf 中待发送的帧长度
        /// <summary>
        /// 0x0F is 15, which is also the ModbusAddr default in Settings.
        /// </summary>
        public byte BMS_Addr = 0x0F;

        // 最近一次请求的范围，应答按它来解析
        public ushort Gus_StartRegAddr = 0;
        /// <summary>
        /// These two must be set before the request is sent. A Modbus read reply carries no start
        /// address of its own, so this range is the only key to its contents.
        /// </summary>
        public ushort Gus_InquireRegCounts = 0;

        /// <summary>
        /// PollingInfoToUI reads bytes 0 to 245 of this buffer, so a status frame must fill at
        /// least that much.
        /// </summary>
        public byte[] UI_PackInfoBuffer = new byte[256];
        public byte[] TxBuf = new byte[256];

        // ==================== 计数与状态 ====================
        public uint ComReqCnt = 0;
        public uint ComGetCnt = 0;
        public bool DeviceInfoReady = false;
        public bool BmsCfgReady = false;
        public bool TabPageChanged = false;
        public int TabPageNumber = 0;
        public int RegIndex = 0;
        public int RegTotal = 0;

        public byte CellsCount = 0;
        public byte TempsCount = 0;
        public ushort[] CellVoltage = new ushort[34];
        public double Rsense = 1.0;                        // 采样电阻 mΩ
        public float Crrt2CalGain = 1.0f;
        public short Crrt2CalOffset = 0;
        public string BMSCODE = "";
        public string PACKCODE = "";

        // ==================== 串口设备 ====================
        public string CurrentPortName = null;
        public string CurrentDeviceInstanceId = null;
        public string CurrentDeviceHardwareId = null;
        /// <summary>
        /// 最近连接过的串口，最新的排在最前，不重复。
        /// </summary>
        public List<string> RecentConnectedPorts = new List<string>();

        public void AddRecentConnectedPort(string portName)
        {
            // Removing first moves an existing name to the front instead of listing it twice.
            // Remove does nothing when the name is absent.
            RecentConnectedPorts.Remove(portName);
            RecentConnectedPorts.Insert(0, portName);
        }

        // ==================== IAP 升级 ====================
        public byte[] IapByteRcv = new byte[1024];
        public int IapByteCnt = 0;
        /// <summary>
        /// This uses the same default slave address as BMS_Addr.
        /// </summary>
        public byte IapSlaveAddr = 0x0F;
        public byte[] IapCurrentAppData = null;
        public int IapCurrentAppSize = 0;
        public int IapCurrentWriteAddr = 0;
        public int IapCurrentUpgradeStep = 0;
        public int IapOriginalAppBaudRate = 0;
        public bool IapIsUpgrading = false;
        public bool IapIsUpgradeInProgress = false;
        public bool IapIsUsingBle = false;
        public bool IapWaitingForResponse = false;
        public bool IapDebugLevel1 = false;
        public bool IapDebugLevel2 = false;
        public string[] IapStrShow = new string[10];
        public int IapShowCnt = 0;
        public int IapShowFlg = 0;

        /// <summary>
        /// 103AT NTC 阻值表 (kΩ)，下标 i 对应 -40 + i ℃，共 131 点 (-40 ~ 90 ℃)。
        /// </summary>
        public double[] Con_R_103AT4 = {
            248.277, 233.136, 219.036, 205.897, 193.648, 182.221, 171.556, 161.596, 152.290, 143.590,
            135.452, 127.837, 120.707, 114.028, 107.768, 101.898, 96.391, 91.222, 86.369, 81.809,
            77.523, 73.492, 69.701, 66.132, 62.771, 59.606, 56.623, 53.810, 51.157, 48.654,
            46.290, 44.058, 41.950, 39.957, 38.072, 36.290, 34.603, 33.006, 31.494, 30.062,
            28.704, 27.417, 26.197, 25.039, 23.940, 22.897, 21.906, 20.964, 20.070, 19.219,
            18.410, 17.641, 16.909, 16.212, 15.548, 14.916, 14.313, 13.739, 13.192, 12.669,
            12.171, 11.696, 11.242, 10.809, 10.395, 10.000, 9.622, 9.261, 8.916, 8.585,
            8.269, 7.967, 7.678, 7.400, 7.135, 6.881, 6.637, 6.403, 6.179, 5.965,
            5.759, 5.561, 5.372, 5.189, 5.015, 4.847, 4.686, 4.531, 4.382, 4.239,
            4.101, 3.969, 3.842, 3.719, 3.601, 3.488, 3.379, 3.274, 3.172, 3.075,
            2.981, 2.890, 2.803, 2.719, 2.638, 2.559, 2.484, 2.411, 2.341, 2.273,
            2.207, 2.144, 2.083, 2.024, 1.967, 1.912, 1.858, 1.807, 1.757, 1.709,
            1.662, 1.617, 1.574, 1.532, 1.491, 1.451, 1.413, 1.376, 1.340, 1.305,
            1.272
        };
    }
}
