namespace BMS_Unified
{
    /// <summary>
    /// 电量计数据块 0xC100-0xC112（19个寄存器）解析，保存原始值，换算由界面完成。
    /// </summary>
    public class Capacity
    {
        public ushort CapacityNow;
        public ushort CapacityDisplay;
        public ushort CapacityFull25;
        public ushort CapacityFull_K;
        public ushort Current_K;
        public ushort Capacity_CSGLearn;
        public ushort Capacity_DSGLearn;
        public ushort Time2Full;
        public ushort Time2Empty;
        public ushort ModFlg;
        public ushort Mod100;
        public ushort PackVolt;
        public ushort VoltMax;
        public ushort VoltMin;
        public ushort TempMax;
        public ushort TempMin;
        public short current;       // 有符号：放电为负
        public ushort RSOC;
        public ushort DSOC;

        /// <summary>
        /// frame 为完整的读应答帧：addr 03 len data... crc，寄存器高字节在前。
        /// </summary>
        public void DataHandle(byte[] frame)
        {
            // n counts registers. Each field takes the next register, so the assignment order must
            // follow the register order from 0xC100 upward.
            int n = 0;
            CapacityNow = Reg(frame, n++);
            CapacityDisplay = Reg(frame, n++);
            CapacityFull25 = Reg(frame, n++);
            CapacityFull_K = Reg(frame, n++);
            Current_K = Reg(frame, n++);
            Capacity_CSGLearn = Reg(frame, n++);
            Capacity_DSGLearn = Reg(frame, n++);
            Time2Full = Reg(frame, n++);
            Time2Empty = Reg(frame, n++);
            ModFlg = Reg(frame, n++);
            Mod100 = Reg(frame, n++);
            PackVolt = Reg(frame, n++);
            VoltMax = Reg(frame, n++);
            VoltMin = Reg(frame, n++);
            TempMax = Reg(frame, n++);
            TempMin = Reg(frame, n++);
            // The cast keeps the bits, so 0xFFF6 becomes -10.
            current = (short)Reg(frame, n++);
            RSOC = Reg(frame, n++);
            DSOC = Reg(frame, n++);
        }

        private static ushort Reg(byte[] frame, int index)
        {
            // Register n follows the address, function and byte-count bytes. Its high byte is at
            // frame[3 + 2n] and its low byte at frame[4 + 2n], so all 19 registers need a frame of
            // at least 41 bytes.
            return (ushort)((frame[3 + index * 2] << 8) | frame[4 + index * 2]);
        }
    }
}
