/*
 * These tests use no form and no device: they build inputs by hand and check exact bytes or
 * decoded values. xUnit creates a new class instance for each test, so the data field is a fresh
 * BmsData every time.
 */
using System.IO;
using BMS_Unified;
using Xunit;

namespace BMS_Unified.Tests
{
    /// <summary>
    /// 协议层规则：CRC、读写帧、INI、0xC100 解析、最近端口列表。
    /// </summary>
    public class ProtocolTests
    {
        private readonly BmsData data = new BmsData();

        [Fact]
        public void ReadRequestIsModbusFrameWithCrcLowByteFirst()
        {
            var logic = new BmsLogic(data);
            byte[] tx = new byte[16];
            int len = logic.BuildModbusReadRequest(0x01, 0x03, 0x0000, 0x000A, tx);
            // 01 03 00 00 00 0A 的 CRC-16/MODBUS 为 0xCDC5，线上先低字节
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD }, tx.AsSpanPrefix(len));
        }

        [Fact]
        public void WriteRequestCarriesByteCountDataAndCrc()
        {
            var logic = new BmsLogic(data);
            byte[] tx = new byte[32];
            int len = logic.BuildModbusWriteRequest(0x0F, 0x10, 0x1806, 1, new byte[] { 0x00, 0x01 }, tx);
            // 11 bytes = address, function, two register-address bytes, two count bytes, byte
            // count 2, two data bytes and two CRC bytes.
            Assert.Equal(11, len);
            Assert.Equal(new byte[] { 0x0F, 0x10, 0x18, 0x06, 0x00, 0x01, 0x02, 0x00, 0x01 }, tx.AsSpanPrefix(9));
            // The CRC covers only the first 9 bytes and goes out low byte first.
            ushort crc = logic.ModbusCRC16(tx, 9);
            Assert.Equal((byte)crc, tx[9]);
            Assert.Equal((byte)(crc >> 8), tx[10]);
            // 帧连同 CRC 一起再算一遍结果为 0
            Assert.Equal(0, logic.ModbusCRC16(tx, 11));
        }

        [Fact]
        public void IniReadsDefaultThenWrittenValuesPerSection()
        {
            var logic = new BmsLogic(data);
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            try
            {
                // The INI file does not exist yet, so the default comes back.
                Assert.Equal("def", logic.IniReadValue("IAP", "FILENAME", path, "def"));
                logic.IniWriteValue("IAP", "FILENAME", "a.bin", path);
                logic.IniWriteValue("OTHER", "FILENAME", "b.bin", path);
                // Writing the same key again replaces its value and leaves the OTHER section
                // unchanged.
                logic.IniWriteValue("IAP", "FILENAME", "c.bin", path);
                Assert.Equal("c.bin", logic.IniReadValue("IAP", "FILENAME", path, ""));
                Assert.Equal("b.bin", logic.IniReadValue("OTHER", "FILENAME", path, ""));
                Assert.Equal("x", logic.IniReadValue("IAP", "MISSING", path, "x"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CapacityDecodesNineteenRegistersWithSignedCurrent()
        {
            // 3 header bytes, 19 registers of 2 bytes each, and 2 CRC bytes.
            byte[] frame = new byte[3 + 38 + 2];
            frame[0] = 0x0F; frame[1] = 0x03; frame[2] = 38;
            for (int i = 0; i < 19; i++)
            {
                frame[3 + i * 2] = 0;
                // Register i holds big-endian i+1, so register 0 reads 1, register 11 reads 12 and
                // register 18 reads 19, matching the asserts below.
                frame[4 + i * 2] = (byte)(i + 1);
            }
            // 0xFF9C read as a signed 16-bit value is -100, which shows the current register is
            // decoded as signed.
            frame[3 + 16 * 2] = 0xFF; frame[4 + 16 * 2] = 0x9C;    // current = -100
            var cap = new Capacity();
            cap.DataHandle(frame);
            Assert.Equal(1, cap.CapacityNow);
            Assert.Equal(12, cap.PackVolt);
            Assert.Equal(-100, cap.current);
            Assert.Equal(19, cap.DSOC);
        }

        [Fact]
        public void RecentPortsKeepMostRecentFirstWithoutDuplicates()
        {
            data.AddRecentConnectedPort("COM1");
            data.AddRecentConnectedPort("COM2");
            // Adding COM1 again moves it to the front instead of adding a second COM1.
            data.AddRecentConnectedPort("COM1");
            Assert.Equal(new[] { "COM1", "COM2" }, data.RecentConnectedPorts);
        }
    }

    internal static class ArrayExtensions
    {
        /// <summary>
        /// Copies the first len bytes so Assert.Equal can compare them with an expected array.
        /// </summary>
        public static byte[] AsSpanPrefix(this byte[] a, int len)
        {
            byte[] r = new byte[len];
            System.Array.Copy(a, r, len);
            return r;
        }
    }
}
