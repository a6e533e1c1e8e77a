#!/usr/bin/env python3
"""Stand-in for the BMS board (a device that can't be had here).

It opens a pseudo-terminal in raw mode, links the slave side at the path given on the
command line (default /dev/ttyUSB0) and answers Modbus RTU frames for one address
(default 15): read holding registers (0x03), write multiple registers (0x10) and the
firmware-upgrade function (0x15).  Registers are 16-bit, kept in one store; the live
block is derived from a seeded pack.  It is a plain stand-in, not the board's firmware.

    python3 stubs/bms_device.py [--link PATH] [--addr N] [--marking 8802] [--version 1]
                                [--cells 16] [--temps 4]
"""
import argparse
import os
import select
import sys
import termios
import tty

# 与 BmsData 中选定的地址一致
REG_AFE = 0x0000            # AFE 数据块 117 个寄存器
REG_AFE_PARA = 0x0800       # AFE 参数 46 个
REG_CHIP = 0x0A00           # 芯片寄存器映射
REG_OTP = 0x0B00            # OTP 映射 11 个
REG_INFO = 0x1000           # 设备信息：BMS SN 0x1000，PACK SN 0x1010
REG_VPACK = 0x1040          # 实时数据块：28 个头寄存器 + 32 节电芯
REG_CONFIG = 0x1100         # 配置 77 个
REG_CAL = 0x1200            # 校准表 72 个
REG_CMD = 0x1800            # 命令：复位、关机、恢复出厂、电流清零；0x1806/0x1807 充放电 MOS
REG_CAPACITY = 0xC100       # 电量计 19 个


def crc16(data):
    """CRC-16/MODBUS."""
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def with_crc(frame):
    crc = crc16(frame)
    return bytes(frame) + bytes([crc & 0xFF, crc >> 8])


def ascii_regs(text, count):
    """两个字符一个寄存器，第一个字符在低字节。"""
    raw = text.encode('ascii').ljust(count * 2, b'\0')
    return [raw[i] | (raw[i + 1] << 8) for i in range(0, count * 2, 2)]


class Board:
    def __init__(self, marking, version, cells=16, temps=4):
        self.marking = marking
        self.version = version
        self.cell_count, self.temp_count = cells, temps
        self.boot = False               # 升级：在 APP 还是 bootloader
        self.image = bytearray()        # 写入的应用镜像
        self.seed()

    # ---------------- 寄存器状态 ----------------
    def seed(self):
        self.regs = {}
        self.cells = ([33012, 33025, 33008, 33040, 33018, 33031, 33002, 33036,
                       33021, 33015, 33029, 33011, 33033, 33006, 33024, 33019] * 3)[:self.cell_count]  # 0.1 mV
        self.temps = [251, 248, 255, 246, 243, 249, 262, 250][:self.temp_count]   # 0.1 ℃
        self.current = -1500                                                      # mA，放电为负
        self.soc = 8560                                                           # 0.01 %
        self.sys_status = 0x0023                                                  # 充放电 MOS 开，放电中
        self.put(REG_INFO, ascii_regs('BMS-SN-0001', 16))
        self.put(REG_INFO + 0x10, ascii_regs('PACK-SN-0001', 16))
        # 配置：地址、设计容量(0.1AH)、串数、内阻、Rsense……其余为 0
        self.put(REG_CONFIG, [15, 1000, len(self.cells), 20, 1000])
        for i in range(46):
            self.regs[REG_AFE_PARA + i] = 100 + i
        for i in range(80):
            self.regs[REG_CHIP + i] = (i * 0x111) & 0xFFFF
        for i in range(11):
            self.regs[REG_OTP + i] = 0x0100 + i
        self.seed_afe()

    def seed_afe(self):
        """AFE 数据块 0x0000：布局见 TORTAVIA.AfeInfoDisplay.cs PollingInfoToUI。"""
        cur = self.current & 0xFFFFFFFF
        lo, hi = min(self.cells), max(self.cells)
        afe = [0] * 118
        afe[0] = sum(self.cells) // 100                          # 总压 0.01V
        afe[1:5] = [cur >> 16, cur & 0xFFFF] * 2                 # 电流 1、电流 2 (mA)
        afe[5] = 251                                             # 芯片温度 0.1℃
        afe[12:21] = [lo, self.cells.index(lo), hi, self.cells.index(hi), hi - lo,
                      max(self.temps), self.temps.index(max(self.temps)),
                      min(self.temps), self.temps.index(min(self.temps))]
        afe[23:25] = [1, 2]                                      # 硬件、软件版本
        afe[25:33] = ascii_regs('AFE-0001', 8)                   # 产品 ID
        afe[33], afe[36], afe[39], afe[41] = 0x0001, 0x0001, 0x0001, 0x0001   # 标志 1–4
        afe[43] = 0x0003                                         # 充放电 MOS
        afe[46] = 1                                              # ADC2 使能
        afe[53] = len(self.cells) - 2                            # 串数编码 = 串数 - 2
        afe[98:98 + len(self.cells)] = self.cells                # 电芯 0.1mV
        afe[115:118] = self.temps[:3]                            # 温度 0.1℃
        self.put(REG_AFE, afe)

    def put(self, start, values):
        for i, v in enumerate(values):
            self.regs[start + i] = v & 0xFFFF

    def derive(self):
        """实时数据块和电量计块由电芯、温度、电流推出。"""
        n = len(self.cells)
        vpack = sum(self.cells) // 100                                   # 0.01 V
        cur = self.current & 0xFFFFFFFF
        live = [vpack, cur >> 16, cur & 0xFFFF, self.soc, 9800, 1000, 12, 30,
                0, 12345, 0, 12000, 0, 1 << 2, 0, 0, 0, self.sys_status, len(self.temps), 250]
        live += (self.temps + [0] * 7)[:7]
        live += [n] + self.cells + [0] * (32 - n)
        self.put(REG_VPACK, live)
        cap_now = 1000 * self.soc // 10000
        self.put(REG_CAPACITY, [cap_now, cap_now, 1000, 1000, 100, 0, 0, 0, 342, 0, 0,
                                vpack // 10, max(self.cells) // 10, min(self.cells) // 10,
                                max(self.temps) // 10 + 40, min(self.temps) // 10 + 40,
                                self.current // 10, self.soc, self.soc])

    def read(self, start, count):
        self.derive()
        return [self.regs.get(start + i, 0) for i in range(count)]

    def write(self, start, values):
        if start < REG_AFE_PARA:
            # AFE 设置：写在 W 的值在 AFE 块的 W+1 读回（ADC2 使能、零点 49、50 → 46、47）；
            # 32/35/38/40 写 0xFFFF 清除其后的标志字；电流 2 校准（97 起）只应答
            for addr, v in enumerate(values, start):
                if addr in (32, 35, 38, 40):
                    if v == 0xFFFF:
                        self.regs[addr + 1] = 0
                elif 43 <= addr <= 96:
                    self.regs[{49: 46, 50: 47}.get(addr, addr + 1)] = v
            return
        if start == REG_CAL:
            # 表按 [读数, 校准值] 成对写入，按 [校准值, 读数] 读回
            for i in range(0, len(values) - 1, 2):
                values[i], values[i + 1] = values[i + 1], values[i]
        self.put(start, values)
        for addr in range(start, start + len(values)):
            v = self.regs[addr]
            if addr == REG_CMD + 2:
                self.seed()                           # 恢复出厂
            elif addr == REG_CMD + 3:
                self.current = 0                      # 电流清零
            elif addr == REG_CMD + 6:
                self.sys_status = (self.sys_status & ~1) | (1 if v else 0)
            elif addr == REG_CMD + 7:
                self.sys_status = (self.sys_status & ~2) | (2 if v else 0)

    # ---------------- 帧处理 ----------------
    def handle(self, frame):
        func = frame[1]
        if func == 0x03:
            start, count = (frame[2] << 8) | frame[3], (frame[4] << 8) | frame[5]
            data = bytearray()
            for v in self.read(start, count):
                data += bytes([v >> 8, v & 0xFF])
            return with_crc(bytes([frame[0], 0x03, len(data)]) + data)
        if func == 0x10:
            start, count = (frame[2] << 8) | frame[3], (frame[4] << 8) | frame[5]
            values = [(frame[7 + 2 * i] << 8) | frame[8 + 2 * i] for i in range(count)]
            self.write(start, values)
            return with_crc(frame[:6])
        if func == 0x15:
            return self.boot_command(frame)
        return None

    # ---------------- 升级（功能码 0x15）----------------
    def boot_command(self, frame):
        """应答 A 15 CMD|0xC0 LEN ... crcLo crcHi，LEN 为整帧长度。"""
        cmd, body = frame[2], frame[4:-2]
        if cmd == 0x20:                                   # "BOOT"：跳到 bootloader
            self.boot = True
            data = body
        elif cmd == 0x27:                                 # "CHECK"：当前在 APP 还是 BOOT
            data = b'BOOT' if self.boot else b'APP\0'
        elif not self.boot:
            return None                                   # 以下命令只有 bootloader 应答
        elif cmd == 0x21:                                 # "REVE"：方案代码 + 版本（高字节在前）
            data = self.marking.encode('ascii')[:4].ljust(4, b'\0') + bytes([self.version >> 8 & 0xFF, self.version & 0xFF])
        elif cmd == 0x22:                                 # 擦除：按大小清空镜像
            self.image = bytearray(b'\xff' * int.from_bytes(body[0:4], 'big'))
            data = b'OK'
        elif cmd in (0x23, 0x24):                         # 写入 / 校验 128 字节块
            off, block = int.from_bytes(body[0:4], 'big'), body[5:5 + body[4]]
            end = min(off + len(block), len(self.image))
            if cmd == 0x23:
                self.image[off:end] = block[:end - off]
                ok = True
            else:
                ok = self.image[off:end] == block[:end - off]
            data = body[0:4] + (b'OK' if ok else b'ER')
        elif cmd == 0x25:                                 # 校验和：大小 + CRC16（高字节在前）
            size, crc = int.from_bytes(body[0:4], 'big'), int.from_bytes(body[4:6], 'big')
            ok = size == len(self.image) and crc16(self.image) == crc
            data = b'OK' if ok else b'ER'
        elif cmd == 0x26:                                 # "CE"：清标志并跳回 APP
            self.boot = False
            data = b'OK'
        else:
            return None
        head = bytes([frame[0], 0x15, cmd | 0xC0, 4 + len(data) + 2])
        return with_crc(head + bytes(data))


def frame_length(buf):
    """按功能码算出完整帧长度；数据不够时返回 None。"""
    if len(buf) < 2:
        return None
    func = buf[1]
    if func == 0x03:
        return 8
    if func == 0x10:
        return 9 + buf[6] if len(buf) >= 7 else None
    if func == 0x15:
        return buf[3] if len(buf) >= 4 and buf[3] >= 6 else None
    return 1        # 未知功能码：丢弃一个字节重新同步


def serve(link, addr, board):
    master, slave = os.openpty()
    tty.setraw(slave)
    attrs = termios.tcgetattr(slave)
    attrs[3] &= ~termios.ECHO
    termios.tcsetattr(slave, termios.TCSANOW, attrs)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print('BMS stand-in on %s (%s), address %d' % (link, os.ttyname(slave), addr), flush=True)
    buf = bytearray()
    try:
        while True:
            # 自己保持 slave 打开，程序关闭再打开串口（换波特率）时 master 不会读到 EIO
            select.select([master], [], [])
            buf += os.read(master, 4096)
            while True:
                n = frame_length(buf)
                if n is None or len(buf) < n:
                    break
                frame, buf = bytes(buf[:n]), buf[n:]
                if n < 4 or crc16(frame[:-2]) != (frame[-2] | (frame[-1] << 8)):
                    buf = bytearray(frame[1:]) + buf if n > 1 else buf
                    continue
                if frame[0] != addr:
                    continue
                reply = board.handle(frame)
                if reply:
                    os.write(master, reply)
    finally:
        if os.path.islink(link):
            os.remove(link)


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument('--link', default='/dev/ttyUSB0')
    p.add_argument('--addr', type=int, default=15)
    p.add_argument('--marking', default='8802')
    p.add_argument('--version', type=int, default=1)
    p.add_argument('--cells', type=int, default=16)
    p.add_argument('--temps', type=int, default=4)
    a = p.parse_args()
    try:
        serve(a.link, a.addr, Board(a.marking, a.version, a.cells, a.temps))
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    sys.exit(main())
