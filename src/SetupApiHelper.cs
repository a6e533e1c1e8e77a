using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace BMS_Unified
{
    /// <summary>
    /// 通过 SetupAPI 枚举系统中的 COM 口设备（端口名、友好名称、实例ID、硬件ID）。
    /// 没有 SetupAPI 的系统上返回空列表，调用方此时改用 SerialPort.GetPortNames()。
    /// </summary>
    public static class SetupApiHelper
    {
        public class ComPortInfo
        {
            public string PortName;
            public string FriendlyName;
            public string DeviceInstanceId;
            public string HardwareId;
        }

        /// <summary>
        /// This layout must match the native struct. Its size differs between 32-bit and 64-bit
        /// processes because Reserved is pointer-sized, so cbSize is set at run time with
        /// Marshal.SizeOf.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        /// <summary>
        /// This is the device setup class for ports, which covers both COM and LPT ports.
        /// </summary>
        private static readonly Guid GUID_DEVCLASS_PORTS = new Guid("4D36E978-E325-11CE-BFC1-08002BE10318");
        /// <summary>
        /// Only devices that are currently attached are listed.
        /// </summary>
        private const int DIGCF_PRESENT = 0x02;
        private const int SPDRP_HARDWAREID = 0x01;
        private const int SPDRP_FRIENDLYNAME = 0x0C;

        /// <summary>
        /// CharSet.Auto selects the Unicode entry points on Windows, which is why GetProperty
        /// decodes the buffer as UTF-16.
        /// </summary>
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, IntPtr enumerator, IntPtr hwndParent, int flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, int memberIndex, ref SP_DEVINFO_DATA deviceInfoData);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, int property, out int propertyRegDataType, byte[] propertyBuffer, int propertyBufferSize, out int requiredSize);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInstanceId(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, StringBuilder deviceInstanceId, int deviceInstanceIdSize, out int requiredSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        public static List<ComPortInfo> GetComPortInfos()
        {
            var result = new List<ComPortInfo>();
            try
            {
                Guid classGuid = GUID_DEVCLASS_PORTS;
                IntPtr devs = SetupDiGetClassDevs(ref classGuid, IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT);
                // Failure is returned as INVALID_HANDLE_VALUE (-1). Zero is checked too.
                if (devs == IntPtr.Zero || devs == new IntPtr(-1))
                    return result;
                try
                {
                    var data = new SP_DEVINFO_DATA();
                    // cbSize must be set before the first enumeration call, or the call fails.
                    data.cbSize = Marshal.SizeOf(data);
                    // Enumeration stops at the first index for which the call returns false.
                    for (int i = 0; SetupDiEnumDeviceInfo(devs, i, ref data); i++)
                    {
                        string friendly = GetProperty(devs, ref data, SPDRP_FRIENDLYNAME);
                        // 友好名称形如 "USB-SERIAL CH340 (COM3)"，端口名取括号中的部分
                        Match m = Regex.Match(friendly ?? "", @"\((COM\d+)\)");
                        // Entries whose name has no "(COMn)" part, such as printer ports in the
                        // same class, are skipped.
                        if (!m.Success)
                            continue;
                        // The buffer holds 256 characters. A longer instance ID makes the call
                        // fail, and DeviceInstanceId is then null.
                        var id = new StringBuilder(256);
                        result.Add(new ComPortInfo
                        {
                            PortName = m.Groups[1].Value,
                            FriendlyName = friendly,
                            DeviceInstanceId = SetupDiGetDeviceInstanceId(devs, ref data, id, id.Capacity, out _) ? id.ToString() : null,
                            HardwareId = GetProperty(devs, ref data, SPDRP_HARDWAREID),
                        });
                    }
                }
                finally
                {
                    // finally frees the list even when reading a device throws.
                    SetupDiDestroyDeviceInfoList(devs);
                }
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // 非 Windows 系统没有 SetupAPI
            }
            // Only the two missing-API exceptions are swallowed, and any other exception reaches
            // the caller. On a system without SetupAPI the list stays empty.
            return result;
        }

        private static string GetProperty(IntPtr devs, ref SP_DEVINFO_DATA data, int property)
        {
            // 1024 bytes hold 512 UTF-16 characters. A longer property makes the call fail, and
            // the property then reads as null.
            byte[] buffer = new byte[1024];
            if (!SetupDiGetDeviceRegistryProperty(devs, ref data, property, out _, buffer, buffer.Length, out int size))
                return null;
            // REG_SZ / REG_MULTI_SZ（UTF-16），取第一个字符串
            return Encoding.Unicode.GetString(buffer, 0, size).Split('\0')[0];
        }
    }
}
