/*
 * Confirms, after a firmware update, that the device answers in application mode.
 * SerialPort_Confirm builds a 12-byte check frame with a CRC, sends it through SerialPort_Write,
 * waits until DataReceived has gathered a matching reply, then reads four flag bytes. Received
 * bytes accumulate in the shared bmsData.IapByteRcv buffer and IapByteCnt counter, and each
 * arrival sets iap_responseReceivedEvent, so Clear_BYTE_RCV has to run before each request to drop
 * stale bytes and reset that event. Over serial the check cycles through a list of baud rates,
 * each given a timed window, while over BLE it makes ten fixed attempts. Around this sit port
 * opening and baud switching guarded by iap_isPortSwitching, a timer that moves queued log text
 * into the list box, and a button that reads a table of 21 voltages using its own frame format.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Globalization;
using System.IO.Ports;
using System.Diagnostics;
using System.Threading;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        /// <summary>
        /// 主升级流程：确认设备进入APP模式
        /// 支持自动波特率检测和重试（主要用于串口连接）
        /// </summary>
        public bool SerialPort_Confirm()
        {
            // Returns true as soon as a reply carries 'APP' or unrecognised flag bytes, and false
            // once every baud window (serial) or all ten attempts (BLE) run out; over BLE a 'BOOT'
            // reply also ends it with false, while over serial it only causes another try.
            show_add("=== SerialPort_Confirm 开始 ===");
            IapTrace("Confirm.Enter", "");

            // 对于BLE连接，使用固定的重试逻辑（不需要波特率切换）
            if (bmsData.IapIsUsingBle)
            {
                show_add("BLE设备已进入APP模式，等待设备完全初始化...");
                // Delay is Thread.Sleep, so this settle time blocks the calling thread: 3000 ms
                // for BLE against 1000 ms for serial.
                Delay(3000);
            }
            else
            {
                // 串口连接，使用原有的波特率自动检测和重试逻辑
                show_add("串口设备已进入APP模式，等待设备初始化...");
                Delay(1000);
            }

            // BLE连接时不需要尝试波特率切换（BLE不支持也不需要）
            if (!bmsData.IapIsUsingBle)
            {
                // ========== 波特率自动检测 ==========
                show_add("--- 开始波特率自动检测 ---");
                
                // 获取配置的波特率
                int configuredBaudRate = bmsData.IapOriginalAppBaudRate > 0 ? bmsData.IapOriginalAppBaudRate : GetAppBaudRate();
                // The configured rate is IapOriginalAppBaudRate when it is positive, otherwise
                // GetAppBaudRate().
                show_add(string.Format("当前配置的APP波特率: {0}", configuredBaudRate));
                
                // 构建要尝试的波特率列表
                // 优先尝试原始配置的波特率，然后尝试其他常用波特率
                List<int> baudRatesToTry = new List<int>();
                // Order example: configured 115200 and a BOOT combo showing 9600 give 115200,
                // 9600, 19200, because Contains already finds 115200 and 9600 when the common list
                // is merged.
                int[] commonBaudRates = { 115200, 19200, 9600 };
                
                int originalSelectedBaud = 0;
                // The combo text is read via OnUiThread; non-numeric or empty text leaves the
                // value at 0, which the > 0 test below drops.
                int.TryParse(OnUiThread(() => iap_comboBox_BaudRate_boot.Text), out originalSelectedBaud);
                
                // 1) 首先尝试配置的波特率
                baudRatesToTry.Add(configuredBaudRate);
                // 2) 然后尝试BOOT界面当前选择（若与配置不同）
                if (originalSelectedBaud > 0 && originalSelectedBaud != configuredBaudRate && !baudRatesToTry.Contains(originalSelectedBaud))
                {
                    baudRatesToTry.Add(originalSelectedBaud);
                }
                // 3) 最后尝试其它常用波特率
                foreach (int baud in commonBaudRates)
                {
                    if (!baudRatesToTry.Contains(baud))
                    {
                        baudRatesToTry.Add(baud);
                    }
                }

                // Each baud rate gets up to 9000 ms, and each silent attempt waits 1200 ms for a
                // reply, so a rate that never answers gets roughly seven or eight sends before the
                // loop moves on.
                const int maxConfirmWindowMs = 9000;
                const int confirmPollIntervalMs = 1200;

                show_add("波特率尝试顺序(APP->BOOT->其余): " + string.Join(" → ", baudRatesToTry));
                show_add(string.Format("每个波特率最大确认时间: {0}ms，按{1}ms周期发送确认", maxConfirmWindowMs, confirmPollIntervalMs));
                show_add("");

                // 尝试不同的波特率
                for (int baudRateIndex = 0; baudRateIndex < baudRatesToTry.Count; baudRateIndex++)
                {
                    int testingBaudRate = baudRatesToTry[baudRateIndex];
                    // The attempt count is effectively unlimited; only the elapsed-time check at
                    // the top of the inner loop ends the window.
                    int perBaudAttempts = int.MaxValue;
                    // The stopwatch starts before any baud switch, so the 100 ms and 200 ms sleeps
                    // of the switch count against this rate's 9000 ms.
                    Stopwatch baudWindowTimer = Stopwatch.StartNew();
                    
                    show_add(string.Format("=== 尝试波特率 {0}/{1}: {2} (9秒确认窗口) ===", 
                        baudRateIndex + 1, baudRatesToTry.Count, testingBaudRate));
                    
                    // 切换波特率到测试值
                    if (SerialComm.BaudRate != testingBaudRate)
                    {
                        // Close, set BaudRate, then reopen, with iap_isPortSwitching held true
                        // throughout; the finally block clears it even when the catch takes the
                        // continue.
                        try
                        {
                            show_add(string.Format("切换波特率: {0} → {1}", SerialComm.BaudRate, testingBaudRate));
                            iap_isPortSwitching = true;  // 标记开始切换
                            SerialComm.Close();
                            Thread.Sleep(100);
                            SerialComm.BaudRate = testingBaudRate;
                            SerialComm.Open();
                            show_add(string.Format("波特率切换成功，当前波特率: {0}", SerialComm.BaudRate));
                            Thread.Sleep(200);  // 等待串口稳定
                        }
                        catch (Exception ex)
                        {
                            // A failed switch skips this rate and its whole window; the port may
                            // be left closed, and the next rate's switch reopens it.
                            show_add("波特率切换失败: " + ex.Message);
                            continue;  // 继续尝试下一个波特率
                        }
                        finally
                        {
                            iap_isPortSwitching = false;  // 清除切换标记
                        }
                    }
                    else
                    {
                        show_add(string.Format("当前波特率已经是 {0}，无需切换", testingBaudRate));
                    }
                    
                    // 在9秒窗口内反复尝试，提前成功可立即返回
                    for (int attempt = 0; attempt < perBaudAttempts; attempt++)
                    {
                        // Checked before each send, so an attempt starting just under 9000 ms
                        // still runs its full wait and the window can overrun by about one
                        // attempt.
                        if (baudWindowTimer.ElapsedMilliseconds >= maxConfirmWindowMs)
                        {
                            break;
                        }

                        show_add(string.Format("--- [{0}] 第{1}次尝试 (已用时{2}ms/{3}ms) ---", 
                            testingBaudRate, attempt + 1, baudWindowTimer.ElapsedMilliseconds, maxConfirmWindowMs));
                        // Replies echo the command with the top two bits set: 0x27 | 0xC0 = 0xE7,
                        // which the wait predicate and the header check compare against byte 2.
                        const byte BOOT_CMD = 0x27;
                        // 清除接收缓冲
                        Clear_BYTE_RCV();

                        // 发送确认升级命令
                        byte[] tx_byte = new byte[12] { 0x0F, 0x15, 0x27, 0x0A, 0x52, 0x45, 0x56, 0x45, 0x00, 0x00, 0x00, 0x00 };
                        // Clear_BYTE_RCV above empties the buffer and resets the event first, so
                        // bytes left from a previous attempt cannot satisfy this attempt's wait.
                        // Every initial value in the array is then overwritten: indexes 0–9 by the
                        // writes below and 10–11 by the CRC.
                        int txIndex = 0;
                        // The address string is parsed as hexadecimal and truncated to a byte, for
                        // example "0F" becomes 0x0F; text that is not valid hex makes
                        // Convert.ToInt64 throw, and nothing in this method catches it.
                        tx_byte[txIndex++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16);
                        tx_byte[txIndex++] = 0x15;
                        tx_byte[txIndex++] = BOOT_CMD;
                        tx_byte[txIndex++] = 0x0C;
                        tx_byte[txIndex++] = 0x43;  // 'C'
                        tx_byte[txIndex++] = 0x48;  // 'H'
                        tx_byte[txIndex++] = 0x45;  // 'E'
                        tx_byte[txIndex++] = 0x43;  // 'C'
                        tx_byte[txIndex++] = 0x4B;  // 'K'
                        tx_byte[txIndex++] = 0x00;  // 保留

                        // 计算校验 - 长度必须在计算之前设置好
                        int frameLength = txIndex + 2;  // 附加2字节校验
                        // With ten header and payload bytes written, txIndex is 10 and frameLength
                        // is 12, so byte 3 holds the whole frame length including the CRC; it must
                        // be set before the CRC is computed because the CRC covers byte 3.
                        tx_byte[3] = (byte)frameLength;  // 设置帧长度字段

                        // The CRC covers bytes 0–9 and goes into bytes 10 and 11, low byte first,
                        // as Modbus_CheckSum returns it.
                        byte[] crc_chunk = Modbus_CheckSum(tx_byte, frameLength - 2);
                        tx_byte[frameLength - 2] = crc_chunk[0];
                        tx_byte[frameLength - 1] = crc_chunk[1];

                        show_add(string.Format("发送确认命令: Addr=0x{0:X2}, Func=0x15, CMD=0x{1:X2}", tx_byte[0], BOOT_CMD));
                        SerialPort_Write(0, tx_byte, frameLength);
                        IapTrace("Confirm.TX", "baud=" + testingBaudRate + ", try=" + (attempt + 1) + ", len=" + frameLength);
                        show_add("确认升级结果TX: " + ConvertToHexString(tx_byte, frameLength));

                        // 使用ManualResetEvent等待设备响应（比轮询更高效且线程安全）
                        int responseTimeoutMs = confirmPollIntervalMs;  // 串口/波特率确认按发送周期超时

                        show_add(string.Format("[串口] 等待响应 (超时{0}ms)...", responseTimeoutMs));
                        // The wait ends early only when more than 3 bytes are in, the count has
                        // reached the length declared in byte 3, and the address, function 0x15
                        // and command 0xE7 all match; a reply declaring 10 in byte 3 completes
                        // once IapByteCnt reaches 10.
                        bool responseReceived = WaitForResponse(responseTimeoutMs, () =>
                            bmsData.IapByteCnt > 3 && 
                            bmsData.IapByteCnt >= bmsData.IapByteRcv[3] && 
                            bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr && 
                            bmsData.IapByteRcv[1] == 0x15 &&
                            bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0));
                        
                        IapTrace("Confirm.RXWaitDone", "baud=" + testingBaudRate + ", try=" + (attempt + 1) + ", responseReceived=" + responseReceived + ", timeoutMs=" + responseTimeoutMs);
                        show_add(string.Format("收到响应: {0}, 接收字节数={1}", responseReceived, bmsData.IapByteCnt));
                        show_add("确认升级结果RX: " + ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt));

                        // A timeout adds no extra delay, since the 1200 ms wait already spaced the
                        // sends, so the next attempt goes out at once.
                        if (!responseReceived)
                        {
                            // 超时 - 根据连接方式调整处理
                            show_add(string.Format("[波特率{0}] 第{1}次确认无响应", testingBaudRate, attempt + 1));
                            show_add(string.Format("接收字节数: {0}", bmsData.IapByteCnt));
                            if (bmsData.IapByteCnt > 0)
                            {
                                // Logs at most the first 20 bytes of a partial reply.
                                show_add("部分数据: " + ConvertToHexString(bmsData.IapByteRcv, Math.Min(bmsData.IapByteCnt, 20)));
                            }
                        }
                        else
                        {
                            // 验证响应格式
                            show_add("开始校验响应帧...");
                            show_add(string.Format("从站地址: 期望=0x{0:X2}, 实际=0x{1:X2}, {2}",
                                bmsData.IapSlaveAddr, bmsData.IapByteRcv[0],
                                bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr ? "✓" : "✗"));
                            show_add(string.Format("功能码: 期望=0x15, 实际=0x{0:X2}, {1}",
                                bmsData.IapByteRcv[1],
                                bmsData.IapByteRcv[1] == 0x15 ? "✓" : "✗"));
                            show_add(string.Format("命令码: 期望=0x{0:X2}, 实际=0x{1:X2}, {2}",
                                BOOT_CMD | 0xC0, bmsData.IapByteRcv[2],
                                bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0) ? "✓" : "✗"));
                            show_add(string.Format("帧长度: 声明={0}, 实际接收={1}, {2}",
                                bmsData.IapByteRcv[3], bmsData.IapByteCnt,
                                bmsData.IapByteRcv[3] <= bmsData.IapByteCnt ? "✓" : "✗"));

                            // The header is read again from the buffer after the wait returns; a
                            // mismatch, or a declared length larger than the bytes received,
                            // counts as a failed attempt and waits 1200 ms before the next one.
                            if (bmsData.IapByteRcv[0] != bmsData.IapSlaveAddr ||
                                bmsData.IapByteRcv[1] != 0x15 ||
                                bmsData.IapByteRcv[2] != (BOOT_CMD | 0xC0) ||
                                bmsData.IapByteRcv[3] > bmsData.IapByteCnt)
                            {
                                // 帧校验失败
                                show_add(string.Format("帧校验失败！(波特率{0}, 第{1}次)", testingBaudRate, attempt + 1));
                                show_add("原因：帧头信息不匹配或数据不完整");
                                Delay(confirmPollIntervalMs);
                                continue;
                            }

                            // 帧校验通过，检查响应数据中的APP/BOOT标志
                            show_add("帧校验通过，检查响应内容...");

                            // 检查响应数据部分
                            if (bmsData.IapByteCnt < 8)
                            {
                                // The flags sit in bytes 4–7, so a reply shorter than 8 bytes
                                // cannot be judged and is retried after 1200 ms.
                                show_add(string.Format("警告：响应数据过短 (只有{0}字节)，无法判断状态", bmsData.IapByteCnt));
                                show_add("继续重试...");
                                Delay(confirmPollIntervalMs);
                                continue;
                            }

                            // The four bytes after the header are read as characters; 'BOOT' needs
                            // all four to match, while 'APP' checks only the first three, so byte
                            // 7 can hold anything in an APP reply.
                            char flag_byte1 = (char)bmsData.IapByteRcv[4];
                            char flag_byte2 = (char)bmsData.IapByteRcv[5];
                            char flag_byte3 = (char)bmsData.IapByteRcv[6];
                            char flag_byte4 = (char)bmsData.IapByteRcv[7];

                            show_add(string.Format("响应内容字节[4-7]: '{0}'{1}'{2}'{3}' (0x{4:X2} 0x{5:X2} 0x{6:X2} 0x{7:X2})",
                                flag_byte1, flag_byte2, flag_byte3, flag_byte4,
                                bmsData.IapByteRcv[4], bmsData.IapByteRcv[5], bmsData.IapByteRcv[6], bmsData.IapByteRcv[7]));

                            // 检查BOOT标志
                            if (flag_byte1 == 'B' && flag_byte2 == 'O' && flag_byte3 == 'O' && flag_byte4 == 'T')
                            {
                                // Over serial a BOOT reply is treated as the device not yet
                                // running its application, so the same rate keeps being polled
                                // until its window closes.
                                show_add("=== 设备返回 'BOOT' 标志 ===");
                                show_add("设备尚未进入APP，继续在当前波特率窗口内重试...");
                                
                                Delay(confirmPollIntervalMs);
                                continue;
                            }

                            // 检查APP标志
                            if (flag_byte1 == 'A' && flag_byte2 == 'P' && flag_byte3 == 'P')
                            {
                                show_add("=== 设备返回 'APP' 标志 ===");
                                show_add(string.Format("APP运行成功！设备已在APP模式正常运行 (波特率: {0})", testingBaudRate));
                                show_add("=== SerialPort_Confirm 成功 ===");
                                
                                // 如果使用了不同波特率，显示警告
                                if (testingBaudRate != configuredBaudRate)
                                {
                                    // Writing the working rate into IapOriginalAppBaudRate makes
                                    // it the configured rate, and so the first one tried, on later
                                    // confirms.
                                    show_add(string.Format("注意：成功的波特率 ({0}) 与配置的APP波特率 ({1}) 不同", testingBaudRate, configuredBaudRate));
                                    // 记录实际使用的波特率
                                    bmsData.IapOriginalAppBaudRate = testingBaudRate;
                                }

                                IapTrace("Confirm.Exit", "ok_app, baud=" + testingBaudRate);
                                return true;
                            }

                            // 响应中没有明确的BOOT或APP标志
                            // 可能是其他情况
                            show_add(string.Format("设备响应内容: '{0}{1}{2}{3}'", flag_byte1, flag_byte2, flag_byte3, flag_byte4));
                            // Any well-formed reply whose flags are neither 'BOOT' nor 'APP' is
                            // accepted as success, with the same baud write-back as the APP case.
                            show_add("响应格式正确但内容未识别，假定APP运行成功");
                            show_add(string.Format("=== SerialPort_Confirm 成功（假定） (波特率: {0}) ===", testingBaudRate));
                            
                            if (testingBaudRate != configuredBaudRate)
                            {
                                show_add(string.Format("注意：成功的波特率 ({0}) 与配置的APP波特率 ({1}) 不同", testingBaudRate, configuredBaudRate));
                                bmsData.IapOriginalAppBaudRate = testingBaudRate;
                            }

                            IapTrace("Confirm.Exit", "ok_assumed, baud=" + testingBaudRate + ", content=" + flag_byte1 + flag_byte2 + flag_byte3 + flag_byte4);
                            return true;
                        }
                    }

                    // Reached when the stopwatch passes 9000 ms; the port stays at this rate until
                    // the next iteration switches it.
                    show_add(string.Format("波特率 {0} 在{1}ms确认窗口内未确认成功", testingBaudRate, maxConfirmWindowMs));
                    
                    // 如果还有下一个波特率，继续
                    if (baudRateIndex < baudRatesToTry.Count - 1)
                    {
                        show_add("尝试下一个波特率...");
                        show_add("");
                    }
                }

                // After the last rate fails, the port remains at the last rate tried rather than
                // the configured one.
                show_add("=== 所有波特率尝试均失败 ===");
                show_add("已尝试的波特率: " + string.Join(", ", baudRatesToTry));
                show_add(string.Format("每个波特率均已执行最多{0}ms确认窗口", maxConfirmWindowMs));
            }
            else if (bmsData.IapIsUsingBle)
            {
                // BLE连接 - 使用固定重试逻辑
                show_add("BLE设备不需要波特率切换，使用固定重试逻辑");
                
                // BLE makes ten attempts with a 3000 ms reply wait each; a silent attempt then
                // sleeps 1000 ms for the first three tries and 2000 ms after that, so ten silent
                // tries take about 3 × 4000 + 7 × 5000 = 47000 ms plus send time.
                for (int attempt = 0; attempt < 10; attempt++)  // BLE使用较少的重试次数
                {
                    show_add(string.Format("--- 第{0}/10次尝试确认升级状态 ---", attempt + 1));

                    const byte BOOT_CMD = 0x27;
                    
                    // 清除接收缓冲
                    Clear_BYTE_RCV();

                    // 发送确认升级命令
                    byte[] tx_byte = new byte[12] { 0x0F, 0x15, 0x27, 0x0A, 0x52, 0x45, 0x56, 0x45, 0x00, 0x00, 0x00, 0x00 };
                    // Same frame as the serial path: address, 0x15, 0x27, length, the five payload
                    // letters, a zero, then the CRC, 12 bytes in all.
                    int txIndex = 0;
                    tx_byte[txIndex++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16);
                    tx_byte[txIndex++] = 0x15;  // 功能码
                    tx_byte[txIndex++] = BOOT_CMD;  // 命令字节
                    tx_byte[txIndex++] = 0x0C;  // 长度
                    tx_byte[txIndex++] = 0x43;  // 'C'
                    tx_byte[txIndex++] = 0x48;  // 'H'
                    tx_byte[txIndex++] = 0x45;  // 'E'
                    tx_byte[txIndex++] = 0x43;  // 'C'
                    tx_byte[txIndex++] = 0x4B;  // 'K'
                    tx_byte[txIndex++] = 0x00;  // 保留

                    // 计算校验
                    int frameLength = txIndex + 2;  // 附加2字节校验
                    tx_byte[3] = (byte)frameLength;  // 设置帧长度字段
                    
                    byte[] crc_chunk = Modbus_CheckSum(tx_byte, frameLength - 2);
                    tx_byte[frameLength - 2] = crc_chunk[0];
                    tx_byte[frameLength - 1] = crc_chunk[1];

                    show_add(string.Format("发送确认命令: Addr=0x{0:X2}, Func=0x15, CMD=0x{1:X2}", tx_byte[0], BOOT_CMD));
                    SerialPort_Write(0, tx_byte, frameLength);
                    show_add("确认升级结果TX: " + ConvertToHexString(tx_byte, frameLength));

                    // BLE连接使用固定3秒超时（BLE延迟较大，需要更长时间）
                    int responseTimeoutMs = 3000;  // 3秒
                    
                    show_add(string.Format("[BLE] 等待响应 (超时{0}ms)...", responseTimeoutMs));
                    // Same completion test as the serial path, but with a fixed 3000 ms limit
                    // instead of the 1200 ms poll interval.
                    bool responseReceived = WaitForResponse(responseTimeoutMs, () =>
                        bmsData.IapByteCnt > 3 && 
                        bmsData.IapByteCnt >= bmsData.IapByteRcv[3] && 
                        bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr && 
                        bmsData.IapByteRcv[1] == 0x15 &&
                        bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0));
                    
                    show_add(string.Format("收到响应: {0}, 接收字节数={1}", responseReceived, bmsData.IapByteCnt));
                    show_add("确认升级结果RX: " + ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt));

                    if (!responseReceived)
                    {
                        // 超时
                        show_add(string.Format("[BLE] 第{0}次确认无响应", attempt + 1));
                        show_add(string.Format("接收字节数: {0}", bmsData.IapByteCnt));
                        if (bmsData.IapByteCnt > 0)
                        {
                            show_add("部分数据: " + ConvertToHexString(bmsData.IapByteRcv, Math.Min(bmsData.IapByteCnt, 20)));
                        }
                        int delayTime = attempt < 3 ? 1000 : 2000;
                        show_add(string.Format("等待{0}秒后重试...", delayTime / 1000));
                        Delay(delayTime);
                        continue;
                    }

                    // 验证响应格式
                    show_add("开始校验响应帧...");
                    show_add(string.Format("从站地址: 期望=0x{0:X2}, 实际=0x{1:X2}, {2}", 
                        bmsData.IapSlaveAddr, bmsData.IapByteRcv[0],
                        bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr ? "✓" : "✗"));
                    show_add(string.Format("功能码: 期望=0x15, 实际=0x{0:X2}, {1}", 
                        bmsData.IapByteRcv[1],
                        bmsData.IapByteRcv[1] == 0x15 ? "✓" : "✗"));
                    show_add(string.Format("命令码: 期望=0x{0:X2}, 实际=0x{1:X2}, {2}", 
                        BOOT_CMD | 0xC0, bmsData.IapByteRcv[2],
                        bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0) ? "✓" : "✗"));
                    show_add(string.Format("帧长度: 声明={0}, 实际接收={1}, {2}", 
                        bmsData.IapByteRcv[3], bmsData.IapByteCnt,
                        bmsData.IapByteRcv[3] <= bmsData.IapByteCnt ? "✓" : "✗"));

                    // A header mismatch waits a fixed 2000 ms before retrying, and so does a reply
                    // too short to hold the flag bytes.
                    if (bmsData.IapByteRcv[0] != bmsData.IapSlaveAddr ||
                        bmsData.IapByteRcv[1] != 0x15 ||
                        bmsData.IapByteRcv[2] != (BOOT_CMD | 0xC0) ||
                        bmsData.IapByteRcv[3] > bmsData.IapByteCnt)
                    {
                        // 帧校验失败
                        show_add(string.Format("帧校验失败！(第{0}次)", attempt + 1));
                        show_add("原因：帧头信息不匹配或数据不完整");
                        int delayTime = 2000;  // BLE固定等待2秒
                        show_add(string.Format("本次尝试失败，等待{0}ms后重试...", delayTime));
                        Delay(delayTime);
                        continue;
                    }

                    // 帧校验通过，检查响应数据中的APP/BOOT标志
                    show_add("帧校验通过，检查响应内容...");

                    // 检查响应数据部分
                    if (bmsData.IapByteCnt < 8)
                    {
                        show_add(string.Format("警告：响应数据过短 (只有{0}字节)，无法判断状态", bmsData.IapByteCnt));
                        show_add("继续重试...");
                        Delay(2000);
                        continue;
                    }

                    char flag_byte1 = (char)bmsData.IapByteRcv[4];
                    char flag_byte2 = (char)bmsData.IapByteRcv[5];
                    char flag_byte3 = (char)bmsData.IapByteRcv[6];
                    char flag_byte4 = (char)bmsData.IapByteRcv[7];

                    show_add(string.Format("响应内容字节[4-7]: '{0}'{1}'{2}'{3}' (0x{4:X2} 0x{5:X2} 0x{6:X2} 0x{7:X2})",
                        flag_byte1, flag_byte2, flag_byte3, flag_byte4,
                        bmsData.IapByteRcv[4], bmsData.IapByteRcv[5], bmsData.IapByteRcv[6], bmsData.IapByteRcv[7]));

                    // 检查BOOT标志
                    if (flag_byte1 == 'B' && flag_byte2 == 'O' && flag_byte3 == 'O' && flag_byte4 == 'T')
                    {
                        // Unlike the serial path, a BOOT reply over BLE ends the confirm at once
                        // with false, without using the remaining attempts.
                        show_add("=== 设备返回 'BOOT' 标志 ===");
                        show_add("APP运行失败，程序返回BOOT状态");
                        show_add("升级失败！");
                        show_add("可能原因：");
                        show_add("1. 固件文件损坏或不兼容");
                        show_add("2. Flash写入验证失败");
                        show_add("3. APP启动初始化失败");
                        show_add("=== SerialPort_Confirm 失败（APP无法运行） ===");

                        IapTrace("Confirm.Exit", "fail_boot_response_ble");
                        return false;
                    }

                    // 检查APP标志
                    if (flag_byte1 == 'A' && flag_byte2 == 'P' && flag_byte3 == 'P')
                    {
                        show_add("=== 设备返回 'APP' 标志 ===");
                        show_add("APP运行成功！设备已在APP模式正常运行");
                        show_add("=== SerialPort_Confirm 成功 ===");

                        IapTrace("Confirm.Exit", "ok_app_ble");
                        return true;
                    }

                    // 响应中没有明确的BOOT或APP标志
                    // 可能是其他情况
                    show_add(string.Format("设备响应内容: '{0}{1}{2}{3}'", flag_byte1, flag_byte2, flag_byte3, flag_byte4));
                    // As on the serial path, an unrecognised but well-formed reply counts as
                    // success.
                    show_add("响应格式正确但内容未识别，假定APP运行成功");
                    show_add("=== SerialPort_Confirm 成功（假定） ===");

                    IapTrace("Confirm.Exit", "ok_assumed_ble, content=" + flag_byte1 + flag_byte2 + flag_byte3 + flag_byte4);
                    return true;
                }

                show_add("=== 所有确认尝试均失败 ===");
                show_add("[BLE] 10次尝试全部失败");
            }

            // 所有尝试都失败
            string deviceType = bmsData.IapIsUsingBle ? "BLE" : "串口";
            // Shared failure report for both paths; the fifth cause and the fourth suggestion are
            // added only for serial.
            show_add("可能的原因：");
            show_add("1. 设备APP模式启动时间过长（超过预期时间）");
            show_add("2. APP模式下MODBUS地址或协议配置与BOOT模式不同");
            show_add("3. " + deviceType + "连接在APP模式下不稳定或断开");
            show_add("4. 设备固件存在严重问题，无法启动");
            if (!bmsData.IapIsUsingBle)
            {
                show_add("5. 所有波特率均无法通信（可能设备使用了其他波特率）");
            }
            show_add("");
            show_add("建议操作：");
            show_add("1. 检查设备指示灯状态");
            show_add("2. 尝试手动重启设备");
            show_add("3. 使用其他工具验证设备通信");
            if (!bmsData.IapIsUsingBle)
            {
                show_add("4. 确认设备APP模式实际使用的波特率");
            }
            show_add("=== SerialPort_Confirm 失败（超时） ===");

            // Serial and BLE failures both end with this same trace tag.
            IapTrace("Confirm.Exit", "fail_timeout_all_baud");
            return false;
        }

        private void IAP_Form1_SizeChanged(object sender, EventArgs e)
        {

        }


        // Modbus 校验函数
        private byte[] Modbus_CheckSum(byte[] data, int len)
        {
            // Splits the 16-bit CRC from bmsLogic into two bytes, low byte first as Modbus RTU
            // sends it; a CRC of 0x1234 returns { 0x34, 0x12 }. len sets how many leading bytes of
            // data are covered.
            ushort crc = this.bmsLogic.ModbusCRC16(data, len);
            byte crcLow = (byte)(crc & 0xFF);
            byte crcHigh = (byte)((crc & 0xFF00) >> 8);
            return new byte[] { crcLow, crcHigh };
        }


        // hexstring工具函数
        private string hexstring(int hex)
        {
            // Thin wrapper; the output format is decided by bmsLogic.HexString.
            return bmsLogic.HexString(hex);
        }

        // 字节转换为16进制字符串
        private string array_hexstring(byte[] bytes, int len)
        {
            // Thin wrapper; only the first len bytes are passed on to bmsLogic.BytesToHexString.
            return bmsLogic.BytesToHexString(bytes, len);
        }

        // 串口数据接收回调函数
        private void DataReceived(SafeSerialPort port)
        {
            // Handles one batch on the receive path: it reads what the port reports, appends it to
            // the shared IAP buffer and signals waiting code. A null or closed port returns
            // without reading.
            if (port == null || !port.IsOpen)
            {
                return;
            }

            try
            {
                int bytesToRead = port.BytesToRead;
                if (bytesToRead <= 0)
                {
                    return;
                }

                byte[] rdbuff = new byte[bytesToRead];
                // SafeRead may deliver fewer bytes than BytesToRead reported; zero or a negative
                // count ends the call with nothing stored.
                int numread = port.SafeRead(rdbuff, 0, bytesToRead);
                if (numread <= 0)
                {
                    return;
                }

                // Trimming keeps the appended bytes and the logged hex limited to what was
                // actually read.
                if (numread < bytesToRead)
                {
                    byte[] actualData = new byte[numread];
                    Array.Copy(rdbuff, actualData, numread);
                    rdbuff = actualData;
                }

                for (int i = 0; i < rdbuff.Length; i++)
                {
                    // Each byte goes in at the current count, then the count wraps modulo 1024:
                    // after index 1023 the next byte lands at index 0, overwriting older data.
                    bmsData.IapByteRcv[bmsData.IapByteCnt++] = rdbuff[i];
                    bmsData.IapByteCnt %= 1024;
                }

                show_add("SerialPort_Read: " + array_hexstring(rdbuff, rdbuff.Length));

                // 线程安全地触发等待线程（处理ObjectDisposedException）
                if (iap_responseReceivedEvent != null)
                {
                    // Setting the event lets a thread blocked on it resume and re-check its
                    // condition; Clear_BYTE_RCV resets it before each request. The catch covers an
                    // event disposed while data is still arriving.
                    try
                    {
                        iap_responseReceivedEvent.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                        // 事件已被释放，忽略
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // 端口已关闭，忽略（正常情况）
            }
            catch (Exception ex)
            {
                // Other errors only go to the console, and bytes stored before the error stay in
                // the buffer.
                Console.WriteLine($"[IAP数据接收] 错误: {ex.Message}");
            }
        }

        private void IAP_serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // System.IO.Ports raises DataReceived on a secondary thread, so the shared buffer and
            // event are updated off the UI thread.
            DataReceived(GetActiveSerialPort());
        }

        /// <summary>
        /// 外部调用接口：当主界面的 SerialComm 收到数据时，调用此方法将数据处理传递给 IAP 窗口
        /// 用于与主界面共用串口的场景
        /// </summary>
        public void OnExternalSerialPortDataReceived()
        {
            // Forwards only when UseExternalSerialPort is set; otherwise the call does nothing.
            if (UseExternalSerialPort)
            {
                DataReceived(SerialComm);
            }
        }

        // 显示listbox
        private void listbox_show()
        {
            // Runs on each timer tick and does nothing unless IapShowFlg is nonzero. It moves up
            // to ten queued lines from IapStrShow into the list box, emptying each slot, then
            // resets IapShowCnt.
            if (bmsData.IapShowFlg != 0)
            {
                bmsData.IapShowFlg = 0;
                for (int i = 0; i < 10; i++)
                {
                    if (!string.IsNullOrEmpty(bmsData.IapStrShow[i]))
                    {
                        iap_listBox1.Items.Add(bmsData.IapStrShow[i]);
                        bmsData.IapStrShow[i] = "";
                    }
                }
                bmsData.IapShowCnt = 0;
                // While iap_click_timeout is zero the view follows the newest line. A click sets
                // it to 3000, and it counts down by one only on ticks that flush new text, so the
                // view stays put for 3000 such ticks or until a double click sets it back to 0.
                if (iap_click_timeout == 0)
                {
                    iap_listBox1.SelectedIndex = iap_listBox1.Items.Count - 1;
                    iap_listBox1.TopIndex = iap_listBox1.Items.Count - 1;
                }
                else
                {
                    iap_click_timeout--;
                }
            }
        }

        // 定时器1
        private void IAP_timer1_Tick(object sender, EventArgs e)
        {
            listbox_show();
        }

        // 鼠标单击
        private void IAP_listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // A click both pauses auto-scroll and copies the selected line to the clipboard; with
            // no selection, only the pause applies.
            iap_click_timeout = 3000;
            if (iap_listBox1.SelectedIndex >= 0)
            {
                Clipboard.Clear();
                Clipboard.SetText(iap_listBox1.Items[iap_listBox1.SelectedIndex].ToString());
            }
        }

        // 鼠标双击
        private void IAP_listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Auto-scroll resumes on the next tick that flushes text.
            iap_click_timeout = 0;
        }

        // 清屏按钮点击
        private void IAP_button_clear_Click(object sender, EventArgs e)
        {
            iap_listBox1.Items.Clear();
        }


        // 串口发送
        private void SerialPort_Write(int channel, byte[] bytes, int len)
        {
            // The lock serialises all sends. When a previous successful write is still awaiting a
            // reply and is under 200 ms old, the call sleeps for the remainder while holding the
            // lock: a send 50 ms after the last sleeps 150 ms. Clear_BYTE_RCV clears
            // IapWaitingForResponse, so callers that clear first skip the pause.
            lock (iap_sendLock)
            {
                // 在发送前增加等待时间，确保设备有足够时间准备新的响应
                if (bmsData.IapWaitingForResponse && (DateTime.Now - iap_lastSendTime).TotalMilliseconds < 200)
                {
                    int waitMs = 200 - (int)(DateTime.Now - iap_lastSendTime).TotalMilliseconds;
                    if (waitMs > 0)
                    {
                        Thread.Sleep(waitMs);
                    }
                }

                // With the BLE flag set, the method logs and returns without writing, leaving the
                // waiting flag and send time unchanged.
                if (bmsData.IapIsUsingBle)
                {
                    show_add("[BLE错误] BLE功能已移除，无法使用BLE发送");
                    return;
                }

                SafeSerialPort activePort = GetActiveSerialPort();

                // 对比主监控的发送方式 - 确保串口已打开
                if (!activePort.IsOpen)
                {
                    // A closed port is logged and skipped without throwing.
                    show_add("串口未打开，无法发送数据");
                    return;
                }

                // SafeDiscardBuffers runs on every send, right before the write and after the port
                // is known to be open.
                activePort.SafeDiscardBuffers();

                // 使用SafeWrite方法（与主监控界面一致）
                if (activePort.SafeWrite(bytes, 0, len))
                {
                    // Only a successful write sets the waiting flag and the timestamp that drive
                    // the 200 ms pacing on the next call.
                    bmsData.IapWaitingForResponse = true;
                    iap_lastSendTime = DateTime.Now;
                    show_add("SerialPort_Write:" + array_hexstring(bytes, len));
                    
                    // 调试信息：显示完整的串口状态
                    show_add(string.Format("串口状态: {0}, 波特率={1}, 数据位={2}, 停止位={3}",
                        activePort.PortName, activePort.BaudRate, activePort.DataBits, activePort.StopBits));
                }
                else
                {
                    show_add("串口发送失败");
                }
            }
        }

        // 测试函数：发送16进制字符串
        private void send_hexstring(string hexstr)
        {
            // Parses space-separated hex tokens into a 500-byte buffer and sends exactly as many
            // bytes as there are tokens: "01 03 00 00" sends 4 bytes. Fewer than three tokens
            // sends nothing; a token that is not hex, or an empty token from a double space, makes
            // int.Parse throw.
            byte[] buff = new byte[500];
            string[] str = hexstr.Split(' ');
            if (str.Length < 3)
            {
                return;
            }
            for (int i = 0; i < str.Length; i++)
                buff[i] = (byte)int.Parse(str[i], System.Globalization.NumberStyles.HexNumber);
            // Only the count is reset here, not the buffer contents or the response event as
            // Clear_BYTE_RCV does.
            bmsData.IapByteCnt = 0;
            SerialPort_Write(0, buff, str.Length);
        }
        
        // 延时函数（使用Thread.Sleep，支持跨线程调用）
        private static void Delay(int milliSecond)
        {
            // 使用Thread.Sleep代替Application.DoEvents
            // 这样可以安全地从工作线程调用，而不会触发"Form that does not implement IMessageFilter"错误
            System.Threading.Thread.Sleep(milliSecond);
        }
        // 读取固件文件
        private void readFile()
        {
            // Loads all of UPDATE.BIN from the application directory into a local array;
            // FileMode.Open throws FileNotFoundException when the file is absent.
            string fileName = AppDomain.CurrentDomain.BaseDirectory + "\\UPDATE.BIN";//文件绝对路径AppDomain 表示应用程序域，它是一个应用程序在其中执行的独立环境，AppDomain.CurrentDomain.BaseDirectory获取的是包含该应用程序的目录的名称。
            FileStream Readf = new FileStream(fileName, FileMode.Open);//打开文件,并创建FileStream类型的实例Fs，把文件信息交给Fs。
            long nFileLen = Readf.Length;//获取求文件长度
            byte[] by = new byte[nFileLen];//声明文件字节的数组
            Readf.Read(by, 0, by.Length);//把Fs写入到，声明的数组中，相当于把整个文件都写入到数组中了
            Readf.Close();//关闭实例Fs，非常重要的一步
        }

        /// <summary>
        /// Returns every line of cmds.txt from the application directory in file order, read with
        /// Encoding.Default; an empty file gives an empty list, and a missing file throws.
        /// </summary>
        private List<string> CmdsReturn()
        {
            List<string> str = new List<string>();//创建泛型类字符串str
            string StrFileName = AppDomain.CurrentDomain.BaseDirectory + "\\cmds.txt";//文件绝对路径AppDomain 表示应用程序域，它是一个应用程序在其中执行的独立环境，AppDomain.CurrentDomain.BaseDirectory获取的是包含该应用程序的目录的名称。
            StreamReader Sr = new StreamReader(StrFileName, Encoding.Default);//StreamReader用于创建对象实例，来保存获取到的文件信息
            string line;//声明保存文件的行数据
            while ((line = Sr.ReadLine()) != null)//ReadLine一行行的读取文件，并赋值给line变量，最终为null，结束循环
                str.Add(line);//line添加到之前声明的泛类型中
            Sr.Close();
            return str;//返回列表
        }


        // 关闭窗体
        private void IAP_Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 释放重新连接定时器
            if (iap_reconnectTimer != null)
            {
                // Disposing and nulling the reconnect timer stops it from firing after close; the
                // frame-error ignore window is reset to MinValue, and iap_timer1 is stopped so
                // listbox_show no longer runs.
                iap_reconnectTimer.Dispose();
                iap_reconnectTimer = null;
            }

            iap_ignoreFrameErrorsUntil = DateTime.MinValue;
            iap_timer1.Stop();
        }


        // 字符串流转换
        public static MemoryStream StringToStream(string s)
        {
            // Encodes with Encoding.Unicode, which is UTF-16 little-endian with no byte-order
            // mark, and returns a stream positioned at 0 over those bytes.
            byte[] bs = Encoding.Unicode.GetBytes(s);
            MemoryStream stream = new MemoryStream(bs);
            return stream;
        }

        // 流转换为字符串
        public static string StreamToString(Stream stream)
        {
            // Reads from the stream's current position to its end; a stream already at its end
            // gives an empty string.
            StreamReader reader = new StreamReader(stream);
            string text = reader.ReadToEnd();
            return text;
        }

        // 清空串口接收缓存并重置同步事件
        private void Clear_BYTE_RCV()
        {
            // Must run before each request. It zeroes the count and the buffer, clears
            // IapWaitingForResponse and resets the event, so neither old bytes nor an earlier Set
            // can make the next wait succeed at once. A disposed event is ignored.
            bmsData.IapByteCnt = 0;
            bmsLogic.FillBuffer(bmsData.IapByteRcv, 0);
            bmsData.IapWaitingForResponse = false;
            
            // 重置等待事件
            if (iap_responseReceivedEvent != null)
            {
                try
                {
                    iap_responseReceivedEvent.Reset();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        // 打开串口
        // @param portDisplay 显示名，如 "COM3-USB Serial Port (CH340)"
        // @param BaudRate 波特率
        // @param autoStartUpgrade 是否自动开始升级（默认false）
        // @return 成功返回true
        private bool serialPort_Open(string portDisplay, int BaudRate, bool autoStartUpgrade = false)
        {
            // Two modes. With UseExternalSerialPort, the shared SerialComm must already be open:
            // the call switches its baud only when the requested rate is positive and different,
            // and returns false if the port is closed or the switch throws. Otherwise it opens
            // SerialComm itself on the named port at 8 data bits, no parity and one stop bit. The
            // external mode clears the BLE flag at once; the internal mode clears it only after a
            // successful open.
            IapTrace("serialPort_Open.Enter", "reqPort='" + portDisplay + "', reqBaud=" + BaudRate + ", useExternal=" + UseExternalSerialPort);
            try
            {
                // 使用外部串口（主监控界面的串口）
                if (UseExternalSerialPort)
                {
                    bmsData.IapIsUsingBle = false;
                    if (SerialComm.IsOpen && SerialComm.BaudRate != BaudRate && BaudRate > 0)
                    {
                        try
                        {
                            show_add(string.Format("切换波特率: {0} -> {1}", SerialComm.BaudRate, BaudRate));
                            iap_isPortSwitching = true;  // 标记开始切换
                            SerialComm.Close();
                            Thread.Sleep(100);
                            SerialComm.BaudRate = BaudRate;
                            SerialComm.Open();
                            show_add(string.Format("波特率已切换到: {0}", BaudRate));
                            IapTrace("serialPort_Open.SwitchDone", "newBaud=" + BaudRate);
                        }
                        catch (Exception ex)
                        {
                            show_add("波特率切换失败: " + ex.Message);
                            IapTrace("serialPort_Open.Exit", "fail_switch:" + ex.Message);
                            return false;
                        }
                        finally
                        {
                            iap_isPortSwitching = false;  // 清除切换标记
                        }
                    }
                    else if (!SerialComm.IsOpen)
                    {
                        show_add("外部串口未打开");
                        IapTrace("serialPort_Open.Exit", "fail_not_open");
                        return false;
                    }
                    else
                    {
                        show_add(string.Format("使用主界面串口连接，当前波特率: {0}", SerialComm.BaudRate));
                    }
                    IapTrace("serialPort_Open.Exit", "ok_external");
                    return true;
                }

                // 内部串口（独立测试时使用）
                string portName = ExtractPortName(portDisplay);
                // An empty or null name from ExtractPortName fails before the port is touched.
                if (string.IsNullOrEmpty(portName))
                {
                    show_add("无效的串口名称");
                    IapTrace("serialPort_Open.Exit", "fail_invalid_port");
                    return false;
                }

                // 标记开始切换
                iap_isPortSwitching = true;
                
                // iap_isPortSwitching stays true from before Close until after Open; if any step
                // throws, the catch clears it.
                SerialComm.Close();  // 先关闭以允许更改波特率
                SerialComm.PortName = portName;
                SerialComm.BaudRate = BaudRate;
                SerialComm.DataBits = 8;
                SerialComm.Parity = Parity.None;
                SerialComm.StopBits = System.IO.Ports.StopBits.One;
                SerialComm.Open();
                
                iap_isPortSwitching = false;  // 清除切换标记
                bmsData.IapIsUsingBle = false;
                // The trace is reached only after Open returns; an exception from Close, the
                // property setters or Open goes to the catch.
                IapTrace("serialPort_Open.Exit", "ok_internal");
                return true;
            }
            catch (Exception ex)
            {
                show_add("打开串口失败：" + ex.Message);
                iap_isPortSwitching = false;  // 确保出错时也清除标记
                IapTrace("serialPort_Open.Exit", "fail_exception:" + ex.Message);
                return false;
            }
        }

        // 关闭串口
        private void serialPort_Close()
        {
            // With BLE active only the flag is cleared; otherwise SerialComm is closed.
            if (bmsData.IapIsUsingBle)
            {
                bmsData.IapIsUsingBle = false;
            }
            else
            {
                SerialComm.Close();
            }
        }

        // 读取电压确认
        private void buttonReadVoltage_Click(object sender, EventArgs e)
        {
            // Refuses to run without a connection, then requests the voltage table with a frame of
            // its own format rather than the Modbus frame used for confirm.
            if (!IsConnected())
            {
                show_add("请先连接" + (bmsData.IapIsUsingBle ? "BLE设备" : "串口") + "！");
                return;
            }
            byte[] buff0 = new byte[50];
            // The outer loop ends with a 50-byte reply that passes the header and end-byte checks;
            // timeouts and bad frames resend the request, at most 5 times in all.
            int attempts = 0;
            while (true)
            {
                if (attempts++ >= 5)
                {
                    show_add("读取失败！设备无应答或应答错误");
                    return;
                }
                int index = 0;
                // The request is ten fixed bytes, a checksum and the end byte 0x16, twelve bytes
                // in all.
                buff0[index++] = 0x68;
                buff0[index++] = 0x31;
                buff0[index++] = 0xCE;
                buff0[index++] = 0x68;
                buff0[index++] = 0xF6;
                buff0[index++] = 0x04;
                buff0[index++] = 0x76;
                buff0[index++] = 0x6F;
                buff0[index++] = 0x6C;
                buff0[index++] = 0x74;
                // The checksum is the byte sum of the ten bytes modulo 256; bytes summing to 0x2A5
                // give 0xA5.
                int sum = 0;
                for (int i = 0; i < index; i++)
                {
                    sum += buff0[i];
                    sum %= 256;
                }
                buff0[index++] = (byte)sum;
                buff0[index++] = 0x16;
                // Stale bytes are cleared before each send, so the 50-byte count below measures
                // only this reply.
                Clear_BYTE_RCV();
                SerialPort_Write(0, buff0, index);
                int timeout = 0;
                bool timedOut = false;
                // Polls every 100 ms; the counter is tested after each sleep and trips when it
                // exceeds 10, which happens on the twelfth check, about 1200 ms after sending. A
                // timeout resends the request.
                while (bmsData.IapByteCnt < 50)
                {
                    Delay(100);
                    if (timeout++ > 10)
                    {
                        timedOut = true;
                        break;
                    }
                }
                if (timedOut)
                {
                    continue;
                }

                // A valid reply starts with the same five bytes as the request, carries 42 in byte
                // 5, matching the 21 two-byte values read below, and ends with 0x16 at index 49.
                if (bmsData.IapByteRcv[0] != 0x68 ||
                    bmsData.IapByteRcv[1] != 0x31 ||
                    bmsData.IapByteRcv[2] != 0xCE ||
                    bmsData.IapByteRcv[3] != 0x68 ||
                    bmsData.IapByteRcv[4] != 0xF6 ||
                    bmsData.IapByteRcv[5] != 42 ||
                    bmsData.IapByteRcv[49] != 0x16)
                {
                    continue;
                }
                break;
            }
            int[] volt = new int[21];
            for (int i = 0; i < 21; i++)
            {
                // Each voltage is big-endian: value i uses bytes 2i+6 and 2i+7, so bytes 0x0C and
                // 0xE4 give 3300, and the last value uses bytes 46 and 47.
                volt[i] = (bmsData.IapByteRcv[i * 2 + 6] << 8) + bmsData.IapByteRcv[i * 2 + 7];
            }
            // The values are joined with a trailing space and reported in one log line.
            string str = "";
            for (int i = 0; i < 21; i++)
            {
                str += volt[i].ToString() + " ";
            }
            show_add("读取成功！电压表：" + str);
        }
    }
}
