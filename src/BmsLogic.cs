using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BMS_Unified
{
    /// <summary>
    /// 协议层：Modbus RTU 帧组包、CRC 校验、十六进制显示和 INI 配置读写。
    /// </summary>
    public class BmsLogic
    {
        private readonly BmsData bmsData;

        public BmsLogic(BmsData data)
        {
            bmsData = data;
        }

        #region INI 配置文件
        /// <summary>
        /// 读取 INI 中 [section] 下 key 的值；文件、节或键不存在时返回 def。
        /// </summary>
        public string IniReadValue(string section, string key, string path, string def)
        {
            // A missing file returns def and creates nothing.
            if (!File.Exists(path))
                return def;
            // Keys that come before the first section header have current null, so they never
            // match a named section.
            string current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                // The name is trimmed inside the brackets, so "[ Main ]" is read as section Main.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                // eq > 0 skips lines with no '=' and lines that start with it, so an empty key
                // never matches. The first matching key in file order wins.
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The value is everything after the first '=', trimmed, so the value itself
                    // may contain '='.
                    return line.Substring(eq + 1).Trim();
                }
            }
            return def;
        }

        /// <summary>
        /// 写入 INI：已有的键就地替换，否则加到该节末尾（没有该节则新建）。
        /// </summary>
        public void IniWriteValue(string section, string key, string value, string path)
        {
            // Every call reads the whole file, changes it in memory and writes it back as UTF-8.
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    continue;
                // This tracks the line after the last line seen inside a matching section, blank
                // lines included, so a new key is placed after any trailing blanks. If the section
                // name appears twice, this ends in the last occurrence.
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The line is rewritten as key=value using the caller's spelling of the key,
                    // so the old spacing and case are lost.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines, Encoding.UTF8);
                    return;
                }
            }
            if (sectionEnd < 0)
            {
                // This is reached when the section has no lines or does not exist. A header with
                // no lines under it gets the key directly below.
                int header = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
                if (header < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                else
                {
                    sectionEnd = header + 1;
                }
            }
            // For a newly created section, the key goes right after the header that was appended
            // at the end of the file.
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }
        #endregion

        #region CRC16 / 十六进制
        /// <summary>
        /// CRC-16/MODBUS（多项式 0xA001 反射，初值 0xFFFF），发送时低字节在前。
        /// </summary>
        public ushort ModbusCRC16(byte[] data, int len)
        {
            // With initial value 0xFFFF and the reflected polynomial 0xA001, the ASCII bytes
            // "123456789" give the standard check value 0x4B37.
            ushort crc = 0xFFFF;
            // Only the first len bytes are covered. A frame is checked by passing the length
            // before its two CRC bytes.
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        public string BytesToHexString(byte[] data)
        {
            // A null array throws here.
            return BytesToHexString(data, data.Length);
        }

        /// <summary>
        /// 前 len 个字节转成 "34 12" 形式，字节间以空格分隔。
        /// </summary>
        public string BytesToHexString(byte[] data, int len)
        {
            StringBuilder sb = new StringBuilder();
            // A len larger than the array is clamped to the array length, and a len of zero or
            // less gives "".
            for (int i = 0; i < len && i < data.Length; i++)
            {
                if (i > 0) sb.Append(' ');
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public string HexString(int hex)
        {
            // X2 pads to at least two digits but never truncates. For example, 5 gives "05" and
            // 0x1234 gives "1234".
            return hex.ToString("X2");
        }

        public void FillBuffer(byte[] buffer, byte value)
        {
            for (int i = 0; i < buffer.Length; i++)
                buffer[i] = value;
        }
        #endregion

        #region Modbus 帧
        /// <summary>
        /// 读请求：addr func startHi startLo cntHi cntLo crcLo crcHi，返回帧长度 8。
        /// </summary>
        public int BuildModbusReadRequest(byte addr, byte func, ushort start, ushort count, byte[] txBuf)
        {
            // For example, address 0x0F, function 0x03, start 0x1040 and count 60 give 0F 03 10 40
            // 00 3C followed by the two CRC bytes.
            PutHeader(addr, func, start, count, txBuf);
            return AppendCrc(txBuf, 6);
        }

        /// <summary>
        /// 写多个寄存器：addr func start count 字节数 数据 crc，返回帧长度。
        /// </summary>
        public int BuildModbusWriteRequest(byte addr, byte func, ushort start, ushort count, byte[] data, byte[] txBuf)
        {
            PutHeader(addr, func, start, count, txBuf);
            // The byte count wraps for more than 127 registers. A 256-byte TxBuf fits at most
            // count 123, because 7 + 246 + 2 = 255 bytes.
            txBuf[6] = (byte)(count * 2);
            // data must already hold count * 2 bytes in wire order, or Array.Copy throws.
            Array.Copy(data, 0, txBuf, 7, count * 2);
            return AppendCrc(txBuf, 7 + count * 2);
        }

        private static void PutHeader(byte addr, byte func, ushort start, ushort count, byte[] txBuf)
        {
            txBuf[0] = addr;
            txBuf[1] = func;
            // The start address and count go high byte first, while the CRC appended after them
            // goes low byte first.
            txBuf[2] = (byte)(start >> 8);
            txBuf[3] = (byte)start;
            txBuf[4] = (byte)(count >> 8);
            txBuf[5] = (byte)count;
        }

        private int AppendCrc(byte[] txBuf, int len)
        {
            ushort crc = ModbusCRC16(txBuf, len);
            // txBuf must have room for len + 2 bytes.
            txBuf[len] = (byte)crc;
            txBuf[len + 1] = (byte)(crc >> 8);
            return len + 2;
        }
        #endregion
    }
}
