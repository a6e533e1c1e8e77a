/*
 * Flashes a firmware image into a device over a serial or BLE link, one request-reply exchange per
 * step: erase the application area (command 0x22), write it in 128-byte blocks (0x23), optionally
 * send each block again for checking (0x24), have the device verify a CRC16 of the whole image
 * (0x25), then clear its upgrade flag and jump to the application (0x26). Every request shares one
 * frame layout: the main Modbus address, function 0x15, the command, a total-length byte, a
 * payload, and a Modbus checksum. Replies are read from the shared bmsData.IapByteRcv and
 * bmsData.IapByteCnt, which each method clears with Clear_BYTE_RCV before sending and then polls.
 * A reply counts only if it echoes bmsData.IapSlaveAddr, function 0x15 and the command with 0xC0
 * OR-ed in, and its length byte equals the byte count. bmsData.IapIsUsingBle picks longer timeouts
 * for BLE. The progress bar math expects the check pass to follow the write pass when the
 * all-check box is ticked.
 */
namespace BMS_Unified
{
    #region 引用

    using System;
    using System.IO.Ports;
    using System.Windows.Forms;

    #endregion

    public partial class TORTAVIA
    {
        /// <summary>
        /// Sends the erase command with the image size and waits once, with no resend. It returns
        /// true only for a well-formed reply whose two status bytes at offsets 4 and 5 read "OK".
        /// </summary>
        public Boolean SerialPort_EraseApp(Int32 AppSize)
        {
            show_add($"=== SerialPort_EraseApp 开始 ===");
            show_add($"待擦除APP大小: {AppSize} 字节 (0x{AppSize:X} Hex)");
            // Only logged. For example, AppSize 10000 gives (10000 + 4095) / 4096 = 3 sectors.
            show_add($"预计擦除扇区数: {(AppSize + 4095) / 4096} (假设每扇区4KB)");
            
            Byte BOOT_CMD = 0x22;
            // Emptying the receive buffer first means the wait below cannot match bytes left over
            // from an earlier exchange.
            Clear_BYTE_RCV();

            byte[] sendBytes = new byte[12];
            int i = 0;
            // The main Modbus address is held as a hex string and parsed here; only its low byte
            // is sent.
            sendBytes[i++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16); //485_raddr
            sendBytes[i++] = 0x15;
            sendBytes[i++] = BOOT_CMD;
            // Placeholder; the true frame length is written into this byte once the payload is in
            // place.
            sendBytes[i++] = 0x0C;

            // 添加APP大小参数 (4字节，网络字节序)
            sendBytes[i++] = (Byte)(AppSize >> 24);
            // Big-endian size. For example, 0x00012345 goes out as 00 01 23 45.
            sendBytes[i++] = (Byte)(AppSize >> 16);
            sendBytes[i++] = (Byte)(AppSize >> 8);
            sendBytes[i++] = (Byte)(AppSize >> 0);

            // 4 header bytes, 4 size bytes and 2 CRC bytes give 10, so only 10 of the 12 allocated
            // bytes are sent.
            Int32 Length = i + 2;
            sendBytes[3] = (byte)Length;

            // The checksum covers every byte before the CRC, including the corrected length byte,
            // so the length must be set first.
            Byte[] CRC = Modbus_CheckSum(sendBytes, Length - 2);
            sendBytes[Length - 2] = CRC[0];
            sendBytes[Length - 1] = CRC[1];
            
            show_add($"命令帧: Addr=0x{sendBytes[0]:X2}, Func=0x15, CMD=0x{BOOT_CMD:X2}, Len={Length}");
            show_add($"AppSize参数: [{sendBytes[4]:X2} {sendBytes[5]:X2} {sendBytes[6]:X2} {sendBytes[7]:X2}]");

            // 记录发送时间
            DateTime sendTime = DateTime.Now;
            
            SerialPort_Write(0, sendBytes, Length);
            
            // 擦除响应超时 = 基础 + 按固件大小 * 每KB 动态延长
            Boolean _isBleErase = bmsData.IapIsUsingBle;
            // The timeout grows 50 ms per whole KB. A 64 KB image waits 5000 + 3200 = 8200 ms on
            // serial and 11200 ms on BLE.
            Int32 _eraseBaseMs = _isBleErase ? 8000 : 5000;
            Int32 _eraseExtraMs = (AppSize / 1024) * 50;
            Int32 _eraseWaitMs = _eraseBaseMs + _eraseExtraMs;
            String _linkLabel = _isBleErase ? "BLE" : "串口";
            Boolean success;
            show_add($"擦除APP空间TX: {ConvertToHexString(sendBytes, Length)}");
            // The wait below ends early once at least the advertised number of bytes has arrived
            // and the header echoes the slave address, 0x15 and 0xE2 (0x22 | 0xC0).
            show_add($"[{_linkLabel}] 等待擦除完成 (超时{_eraseWaitMs}ms，固件{AppSize/1024}KB)...");
            // 擦除响应需等待较久时间
            success = WaitForResponse(_eraseWaitMs, () => (
                bmsData.IapByteCnt > 3 &&
                bmsData.IapByteCnt >= bmsData.IapByteRcv[3] &&
                bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                bmsData.IapByteRcv[1] == 0x15 &&
                bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0)
            ));
            
            // 记录响应时间
            DateTime receiveTime = DateTime.Now;
            // Measured from just before the send, so it covers the whole wait, including a
            // timeout.
            TimeSpan elapsed = receiveTime - sendTime;
            show_add($"擦除操作耗时: {elapsed.TotalMilliseconds:F0}ms");
            
            show_add($"擦除APP空间RX: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");
            
            // 检查是否超时未收到响应
            if (!success)
            {
                // The wait ended without a matching header. Whatever partial bytes came in are
                // dumped before returning false.
                show_add($"[{_linkLabel}] 擦除响应超时！bmsData.IapByteCnt={bmsData.IapByteCnt}");
                if (bmsData.IapByteCnt > 0)
                {
                    show_add($"部分接收数据: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");
                }
                show_add($"可能原因：");
                show_add($"1. Flash擦除时间超过预期（特别是大容量Flash）");
                show_add($"2. 设备忙于擦除操作，无法及时响应");
                show_add($"3. {_linkLabel}通信延迟较大");
                show_add($"=== SerialPort_EraseApp 失败（超时） ===");
                return false;
            }
            
            // 检查帧格式是否正确
            if (bmsData.IapByteRcv[0] != bmsData.IapSlaveAddr || bmsData.IapByteRcv[1] != 0x15 || 
                bmsData.IapByteRcv[2] != (BOOT_CMD | 0xC0) || bmsData.IapByteRcv[3] != bmsData.IapByteCnt)
            {
                // The wait only needed at least as many bytes as the length byte says. This
                // stricter test fails when extra bytes follow the frame.
                show_add($"擦除APP空间帧校验失败！");
                show_add($"期望: Addr=0x{bmsData.IapSlaveAddr:X2}, Func=0x15, CMD=0x{(BOOT_CMD | 0xC0):X2}, Len={bmsData.IapByteCnt}");
                show_add($"实际: Addr=0x{bmsData.IapByteRcv[0]:X2}, Func=0x{bmsData.IapByteRcv[1]:X2}, CMD=0x{bmsData.IapByteRcv[2]:X2}, Len={bmsData.IapByteRcv[3]}");
                show_add($"=== SerialPort_EraseApp 失败（帧错误） ===");
                return false;
            }

            // 检查是否有足够的数据返回更多信息
            if (bmsData.IapByteCnt >= 6)
            {
                // The two bytes after the four-byte header carry the device's status as ASCII
                // characters.
                char result1 = (char)bmsData.IapByteRcv[4];
                char result2 = (char)bmsData.IapByteRcv[5];
                show_add($"擦除结果标志: '{result1}{result2}' (0x{bmsData.IapByteRcv[4]:X2} 0x{bmsData.IapByteRcv[5]:X2})");
                
                if (result1 == 'O' && result2 == 'K')
                {
                    show_add($"擦除APP空间成功！耗时{elapsed.TotalMilliseconds:F0}ms");
                    show_add($"=== SerialPort_EraseApp 成功 ===");
                    return true;
                }
                else
                {
                    show_add($"擦除失败！设备返回: '{result1}{result2}'");
                    show_add($"=== SerialPort_EraseApp 失败（设备拒绝） ===");
                    return false;
                }
            }
            else
            {
                // A frame shorter than 6 bytes passed the header check but carries no status, and
                // it is treated as failure.
                show_add($"响应帧过短！bmsData.IapByteCnt={bmsData.IapByteCnt}，无法解析擦除结果");
                show_add($"=== SerialPort_EraseApp 失败（响应不完整） ===");
                return false;
            }
        }

        /// <summary>
        /// Writes the image in 128-byte blocks, one 139-byte frame per block, resending each frame
        /// until it is acknowledged. It returns false as soon as any block gets a malformed reply
        /// or a status other than "OK".
        /// </summary>
        public Boolean SerialPort_WriteAppData(Byte[] AppData, Int32 AppSize)
        {
            Byte BOOT_CMD = 0x23; // 写入命令，区别于校验命令0x24
            
            show_add($"=== SerialPort_WriteAppData 开始, BOOT_CMD=0x{BOOT_CMD:X2} ===");
            
            Int32 WriteAddr = 0;
            
            // With the all-check box ticked, the bar spans twice the size. The check pass fills
            // the second half, starting at AppSize.
            OnUiThread(() => iap_progressBar1.Maximum = AppSize);
            if (OnUiThread(() => iap_checkBox_allcheck.Checked))
                OnUiThread(() => iap_progressBar1.Maximum = AppSize * 2);
            
            Int32 packetCount = 0;
            // 计算总共需要写入的包数
            Int32 totalPackets = (AppSize + 127) / 128;

            // do-while, so at least one frame goes out. With AppSize 0, one block of all 0xFF is
            // written at address 0.
            do
            {
                // Cleared once per block; resends clear again inside the retry loop.
                Clear_BYTE_RCV();

                // 139 bytes: 4 header bytes, a 4-byte big-endian address, a 1-byte data length,
                // 128 data bytes and 2 CRC bytes.
                byte[] sendBytes = new byte[139];
                int i = 0;
                sendBytes[i++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16); //485_raddr
                sendBytes[i++] = 0x15; // 固定用写入功能码
                sendBytes[i++] = BOOT_CMD;
                // 0x8B is 139, the same value written into this byte again before the checksum.
                sendBytes[i++] = 0x8B;

                // 添加地址
                sendBytes[i++] = (Byte)(WriteAddr >> 24);
                sendBytes[i++] = (Byte)(WriteAddr >> 16);
                sendBytes[i++] = (Byte)(WriteAddr >> 8);
                sendBytes[i++] = (Byte)(WriteAddr >> 0);
                // 0x80 is the 128-byte data length of every block, even a padded last one.
                sendBytes[i++] = 0x80;
                
                // 关键调试：检查命令码
                if (WriteAddr == 0 || (WriteAddr + 128 >= AppSize))
                {
                    show_add($"正在写入地址: 0x{WriteAddr:X8}, 长度: 128字节");
                    show_add($"调试: 准备发送命令 CMD=0x{BOOT_CMD:X2}(应为0x23), SendBytes[2]=0x{sendBytes[2]:X2}");
                    if (WriteAddr + 128 > AppSize)
                    {
                        // For example, AppSize 1000 puts the last block at 896, giving 104 real
                        // bytes and 24 bytes of padding.
                        int realDataSize = AppSize - WriteAddr;
                        int paddingSize = 128 - realDataSize;
                        show_add($"最后一个数据包: 实际数据{realDataSize}字节, 填充{paddingSize}字节(0xFF)");
                    }
                }

                // Bytes past the end of the image are filled with 0xFF, so each frame always
                // carries exactly 128 data bytes.
                for (Int32 j = 0; j < 128; j++)
                {
                    if (WriteAddr + j < AppSize)
                    {
                        sendBytes[i++] = AppData[WriteAddr + j];
                    }
                    else
                    {
                        sendBytes[i++] = 0xFF; // 填充真实实际数据包剩余不足128字节长度的数据
                    }
                }

                // The fixed frame size. The length byte and the checksum must both be set from it.
                Int32 Length = 139;
                sendBytes[3] = (byte)Length;

                Byte[] CRC = Modbus_CheckSum(sendBytes, Length - 2);
                sendBytes[Length - 2] = CRC[0];
                sendBytes[Length - 1] = CRC[1];

                // Each pass sends the same prebuilt frame. The loop exits on a matching reply or
                // when the retry limit is reached.
                Int32 _retryTimes = 0;
                Boolean success;
                while (true)
                {
                    _retryTimes++;
                    if (_retryTimes > 1)
                    {
                        // On a resend, any partial or late reply to the previous attempt is
                        // discarded first. Waiting 500 ms then lets the line go
                        // idle before the frame goes out again.
                        Clear_BYTE_RCV();
                        // The waiting flag is cleared along with the buffer, so the next
                        // WaitForResponse starts a fresh wait.
                        bmsData.IapWaitingForResponse = false;
                        Delay(500);
                    }
                    
                    SerialPort_Write(0, sendBytes, Length);
                    
                    // 关键调试：仅重试或第一个数据包时打印
                    if (_retryTimes > 1 || WriteAddr == 0)
                    {
                        show_add($"第{_retryTimes}次尝试写入...");
                        // 关键调试：打印发送的前20字节（包含MODBUS头部）
                        if (bmsData.IapDebugLevel1)
                            show_add($"循环写入TX: {ConvertToHexString(sendBytes, 20)}...");
                    }

                    // 单次等待 正常 500ms / BLE 2000ms
                    Boolean _isBleLink = bmsData.IapIsUsingBle;
                    // Serial waits 500 ms per attempt and BLE waits 2000 ms.
                    Int32 _singleWaitMs = _isBleLink ? 2000 : 500;

                    // 对于第一个数据包，使用更长的超时时间
                    Int32 actualTimeout = (WriteAddr == 0) ? (_singleWaitMs * 2) : _singleWaitMs;
                    
                    // 第一个数据包BLE模式下提示延长超时
                    if (WriteAddr == 0 && _isBleLink)
                    {
                        show_add($"[BLE] 第一个数据包，使用延长超时: {actualTimeout}ms");
                    }

                    // The first block gets double time: 1000 ms on serial, 4000 ms on BLE. Later
                    // blocks get 500 ms or 2000 ms.
                    success = WaitForResponse(actualTimeout, () => (
                        bmsData.IapByteCnt > 3 &&
                        bmsData.IapByteCnt >= bmsData.IapByteRcv[3] &&
                        bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                        bmsData.IapByteRcv[1] == 0x15 &&
                        bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0)
                    ));
                    
                    // 检查是否超时未收到响应
                    if (!success)
                    {
                        // A timeout only logs here. Whether to try again is decided below, against
                        // the retry limit.
                        String _linkLabel = _isBleLink ? "BLE" : "串口";
                        show_add($"[{_linkLabel}] 等待响应超时！bmsData.IapByteCnt={bmsData.IapByteCnt}, 超时时间={actualTimeout}ms");
                        if (bmsData.IapByteCnt > 0)
                        {
                            show_add($"[{_linkLabel}] 部分接收数据: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");
                        }
                        
                        // 诊断建议
                        if (_isBleLink)
                        {
                            if (WriteAddr == 0)
                            {
                                show_add($"[BLE诊断] 第一个数据包超时，可能原因：");
                                show_add($"1. 设备FLASH写入初始化时间过长");
                                show_add($"2. BLE透传延迟较大，需要更长响应时间");
                                show_add($"3. 设备可能需要更多时间处理139字节大数据包");
                                show_add($"4. MODBUS协议在BLE环境下的时序问题");
                            }
                        }
                    }
                    else
                    {
                        String _linkLabel = _isBleLink ? "BLE" : "串口";
                        // For example, WriteAddr 256 is packet 3. The total is taken from
                        // bmsData.IapCurrentAppSize, not from the AppSize argument.
                        Int32 _curPacketNum = (WriteAddr / 128) + 1;
                        Int32 _totalPacketsLocal = (bmsData.IapCurrentAppSize + 127) / 128;
                        show_add($"[{_linkLabel}] ({_curPacketNum}/{_totalPacketsLocal}) 响应验证成功");
                    }

                    // 设置最大重试次数（BLE模式第一个包增加重试次数）
                    // BLE模式：第一个数据包可能需要更多重试次数来处理无线传输延迟
                    Int32 _dynamicMaxRetry = 5;
                    // Five attempts per block. The first BLE block gets eight.
                    if (bmsData.IapIsUsingBle && WriteAddr == 0)
                    {
                        _dynamicMaxRetry = 8; // BLE第一个数据包增加重试次数到8次
                    }
                    
                    // 如果成功则退出，或者重试次数达到限制则退出
                    if (success || _retryTimes >= _dynamicMaxRetry)
                    {
                        // After the last allowed attempt, success may still be false. The frame
                        // check below then rejects whatever is in the buffer.
                        break;
                    }

                    if (bmsData.IapIsUsingBle && WriteAddr == 0)
                    {
                        // On BLE, only the first block prints this per-attempt message.
                        show_add($"[BLE] 第一个数据包第{_retryTimes}次超时，继续重试 (最多{_dynamicMaxRetry}次)");
                        // BLE模式下从第3次起每次重试之间增加更长的延迟，给设备更多准备时间
                        if (_retryTimes >= 3)
                        {
                            show_add($"[BLE] 增加重试间隔，等待设备准备就绪...");
                            // From the third failed attempt on the first BLE packet, another
                            // second is added before the next resend. This comes on top of the
                            // 500 ms delay.
                            Delay(1000); // 1秒间隔
                        }
                    }
                    else
                    {
                        // Every other block logs a plain retry notice before the loop resends.
                        show_add($"等待响应超时，准备第{_retryTimes + 1}次重试");
                    }
                }
                // BLE模式第一个数据包重试全部失败时给出诊断建议
                if (bmsData.IapIsUsingBle && WriteAddr == 0 && !success)
                {
                    show_add($"=== BLE第一个数据包重试全部失败 ===");
                    show_add($"可能的解决方案:");
                    show_add($"1. 检查设备是否真的支持139字节大数据包");
                    show_add($"2. 尝试减小数据包大小或增加发送间隔");
                    show_add($"3. 检查BLE MTU设置是否足够");
                    show_add($"4. 验证MODBUS协议在该BLE设备上的兼容性");
                }

                // Logged whether or not a matching reply came, so an empty or partial buffer is
                // shown too.
                show_add($"循环写入RX: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");

                if (bmsData.IapByteRcv[0] != bmsData.IapSlaveAddr || bmsData.IapByteRcv[1] != 0x15 || 
                    bmsData.IapByteRcv[2] != (BOOT_CMD | 0xC0) || bmsData.IapByteRcv[3] != bmsData.IapByteCnt)
                {
                    // Also reached when every retry timed out, which ends the whole write with
                    // false.
                    show_add($"循环写入帧校验失败！WriteAddr=0x{WriteAddr:X8}");
                    show_add($"期望: bmsData.IapSlaveAddr={bmsData.IapSlaveAddr:X2}, Func=15, CMD={BOOT_CMD | 0xC0:X2}, Len={bmsData.IapByteCnt}");
                    show_add($"实际: bmsData.IapSlaveAddr={bmsData.IapByteRcv[0]:X2}, Func={bmsData.IapByteRcv[1]:X2}, CMD={bmsData.IapByteRcv[2]:X2}, Len={bmsData.IapByteRcv[3]:X2}");
                    
                    // 打印接收到的所有数据用于调试
                    show_add($"完整接收数据: {ConvertToHexString(bmsData.IapByteRcv, Math.Min(bmsData.IapByteCnt, 20))}...");
                    return false;
                }

                // In write replies the status sits at offsets 8 and 9; 0x4F 0x4B is ASCII "OK".
                if (bmsData.IapByteRcv[8] == 0x4F && bmsData.IapByteRcv[9] == 0x4B)
                {
                    // Counts only acknowledged blocks, so the logged progress never includes a
                    // failed one.
                    packetCount++;
                    // 每10个包、第一个包或最后一个包时打印一次，避免刷屏
                    if (packetCount % 10 == 0 || packetCount == 1 || (WriteAddr + 128 >= AppSize))
                    {
                        show_add($"写入进度: {packetCount}/{totalPackets} (地址: 0x{WriteAddr:X8})");
                    }
                }
                else
                {
                    show_add($"循环写入FLASH失败！WriteAddr=0x{WriteAddr:X8}");
                    show_add($"接收到的响应: {(char)bmsData.IapByteRcv[8]}{(char)bmsData.IapByteRcv[9]}");
                    return false;
                }
                
                // Progress uses the start address of the block just acknowledged, against the
                // bar's current maximum.
                UpdateProgressDisplay(WriteAddr, OnUiThread(() => iap_progressBar1.Maximum));

                WriteAddr += 128;
                // Keeps the next address to write in shared state; after the last block it is the
                // first multiple of 128 at or past AppSize.
                bmsData.IapCurrentWriteAddr = WriteAddr; // 记录当前写入地址
                
                // A short pause between blocks.
                Delay(10);

            } while (WriteAddr < AppSize);

            // Reached only when every block was acknowledged with "OK".
            return true;
        }

        /// <summary>
        /// Sends the image again in the same 139-byte block frames, but with command 0x24. Each
        /// block must come back with "OK" at offsets 8 and 9. It returns false on the first
        /// mismatch.
        /// </summary>
        public Boolean SerialPort_CheckAppData(Byte[] AppData, Int32 AppSize)
        {
            Byte BOOT_CMD = 0x24;
            Int32 WriteAddr = 0;
            // Sets the doubled maximum itself, so the bar is correct even when the write pass set
            // it to AppSize alone.
            OnUiThread(() => iap_progressBar1.Maximum = AppSize*2);
            do
            {
                // The whole buffer is reset, so "OK" left from the previous reply cannot pass a
                // shorter one.
                Clear_BYTE_RCV();

                // 0x8B = 139, the same layout as the write frame, and already the final length.
                Int32 len = 0x8B;
                byte[] sendBytes = new byte[len];
                int i = 0;
                sendBytes[i++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16); //485_raddr
                sendBytes[i++] = 0x15;
                sendBytes[i++] = BOOT_CMD;
                sendBytes[i++] = (Byte)len;

                sendBytes[i++] = (Byte)(WriteAddr >> 24);
                sendBytes[i++] = (Byte)(WriteAddr >> 16);
                sendBytes[i++] = (Byte)(WriteAddr >> 8);
                sendBytes[i++] = (Byte)(WriteAddr >> 0);
                sendBytes[i++] = 0x80;

                // Padding matches the write pass, so a short last block carries the same 0xFF
                // bytes the device wrote.
                for (Int32 j = 0; j < 128; j++)
                {
                    if ((WriteAddr + j) < AppSize)
                    {
                        sendBytes[i++] = AppData[WriteAddr + j];
                    }
                    else
                    {
                        sendBytes[i++] = 0xFF;
                    }
                }

                sendBytes[3] = (byte)len;

                Byte[] CRC = Modbus_CheckSum(sendBytes, len - 2);
                sendBytes[len - 2] = CRC[0];
                sendBytes[len - 1] = CRC[1];

                // Up to 5 sends of the same frame. Unlike the write pass, there is no extra delay
                // between them.
                byte retry_t = 0;
                Boolean received;
                do
                {
                    retry_t++;
                    if (retry_t > 1)
                    {
                        // A partial or late reply to the previous attempt is discarded before the
                        // resend.
                        Clear_BYTE_RCV();
                    }
                    // Every attempt logs the full 139-byte frame.
                    SerialPort_Write(0, sendBytes, len);

                    show_add($"循环检验TX: {ConvertToHexString(sendBytes, len)}");

                    received = false;
                    // Polls 20 times at 10 ms, so each attempt waits about 200 ms on either link.
                    for (Int32 j = 0; j < 20; j++)
                    {
                        Delay(10);

                        // This poll checks only the length. Address, function and command are
                        // checked after the loop.
                        if ((bmsData.IapByteCnt > 3) && (bmsData.IapByteCnt >= bmsData.IapByteRcv[3]))
                        {
                            received = true;
                            break;
                        }
                    }
                } while (!received && retry_t < 5);

                // Logged after the last attempt whether a reply came or not.
                show_add($"循环检验RX: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");

                // A reply with the wrong header or a length byte that differs from the byte count
                // fails the block.
                if (bmsData.IapByteRcv[0] != bmsData.IapSlaveAddr || bmsData.IapByteRcv[1] != 0x15 || bmsData.IapByteRcv[2] != (BOOT_CMD | 0xC0) || bmsData.IapByteRcv[3] != bmsData.IapByteCnt)
                {
                    show_add($"循环检验失败！WriteAddr={WriteAddr}");

                    return false;
                }

                // Same status offsets as the write replies.
                if (bmsData.IapByteRcv[8] == 0x4F && bmsData.IapByteRcv[9] == 0x4B)
                {
                    show_add($"循环检验成功！WriteAddr={WriteAddr}");
                }
                else
                {
                    show_add($"循环检验FLASH失败！WriteAddr={WriteAddr}");

                    return false;
                }

                // Continues the bar from AppSize. With AppSize 1000 and a maximum of 2000, block
                // 896 shows at 1896.
                UpdateProgressDisplay(AppSize + WriteAddr, OnUiThread(() => iap_progressBar1.Maximum));
                WriteAddr += 128;

                // Same inter-block pause as the write pass.
                Delay(10);

            } while (WriteAddr < AppSize);

            // All blocks matched.
            return true;
        }
        /// <summary>
        /// 发送APP数据中CRC16校验的数据并校验结果
        /// </summary>
        /// <param name="AppSize">APP大小</param>
        /// <param name="AppCheckSum">CRC16校验值</param>
        /// <returns>true=校验成功，false=校验失败</returns>
        public Boolean SerialPort_AppCheckSum(Int32 AppSize, UInt16 AppCheckSum)
        {
            // Sends the image size and its CRC16 in one frame and waits once. It returns true only
            // when the device replies "OK" at offsets 4 and 5.
            show_add($"=== SerialPort_AppCheckSum 开始 ===");
            IapTrace("AppCheckSum.Enter", $"appSize={AppSize}, appCrc=0x{AppCheckSum:X4}");
            // 命令码0x25 - 校验APP CRC16
            Byte BOOT_CMD = 0x25;
            // Cleared before the frame is built. The send follows with no further clear.
            Clear_BYTE_RCV();
            
            show_add($"开始校验APP数据: 大小={AppSize}字节 (0x{AppSize:X}), 校验值=0x{AppCheckSum:X4}");
            // The CRC16 goes out high byte first, as logged here.
            show_add($"CRC16校验值高字节=0x{AppCheckSum >> 8:X2}, 低字节=0x{AppCheckSum & 0xFF:X2}");
            
            byte[] sendBytes = new byte[12];
            int i = 0;
            sendBytes[i++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16); //485_raddr
            sendBytes[i++] = 0x15;
            sendBytes[i++] = BOOT_CMD;
            // 0x0C is 12, the final length of this frame, so this byte is not rewritten.
            sendBytes[i++] = 0x0C;
            sendBytes[i++] = (Byte)(AppSize >> 24);
            sendBytes[i++] = (Byte)(AppSize >> 16);
            sendBytes[i++] = (Byte)(AppSize >> 8);
            sendBytes[i++] = (Byte)(AppSize >> 0);
            // The CRC16 is big-endian, after the big-endian size.
            sendBytes[i++] = (Byte)(AppCheckSum >> 8);
            sendBytes[i++] = (Byte)(AppCheckSum >> 0);

            // i is 10 here, so the checksum covers the whole payload and the two CRC bytes bring
            // the frame to 12.
            Byte[] CRC = Modbus_CheckSum(sendBytes, i);
            sendBytes[i++] = CRC[0];
            sendBytes[i++] = CRC[1];
            
            show_add($"命令帧: Addr=0x{sendBytes[0]:X2}, Func=0x15, CMD=0x{BOOT_CMD:X2}, Len={i}");

            // 记录发送时间
            DateTime sendTime = DateTime.Now;
            
            // i now equals the full frame length.
            SerialPort_Write(0, sendBytes, i);
            IapTrace("AppCheckSum.TX", $"len={i}");
            show_add($"APP校验TX: {ConvertToHexString(sendBytes, i)}");
            
            // 计算超时时间：固件大小越大，超时越长
            Boolean _isBleLink = bmsData.IapIsUsingBle;
            // On BLE, a 200 KB image (204800 bytes) waits 3000 + 200 × 10 = 5000 ms.
            Int32 _baseTimeout = _isBleLink ? 3000 : 500;  // BLE模式增加基础超时到3秒
            // Adds 10 ms per whole KB. A 64 KB image on serial waits 500 ms plus
            // 640 ms. BLE starts from 3000 ms.
            Int32 _timeoutExtension = (AppSize / 1024) * 10;  // 每KB额外10ms
            // Math.Max keeps the timeout at no less than the base when the size term is negative.
            Int32 _finalTimeout = Math.Max(_baseTimeout, _baseTimeout + _timeoutExtension);
            
            String _linkLabel = _isBleLink ? "BLE" : "串口";
            show_add($"[{_linkLabel}] 等待校验完成 (超时{_finalTimeout}ms，固件{AppSize/1024}KB)...");
            
            // CRC16校验需要较长时间（设备需要重新计算CRC16），使用计算出的超时
            Boolean success = WaitForResponse(_finalTimeout, () => (
                bmsData.IapByteCnt > 3 &&
                bmsData.IapByteCnt >= bmsData.IapByteRcv[3] &&
                bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                bmsData.IapByteRcv[1] == 0x15 &&
                bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0)
            ));
            // The trace records only whether the wait matched; the header and status checks come
            // next.
            IapTrace("AppCheckSum.RXWaitDone", $"responseReceived={success}, timeoutMs={_finalTimeout}");
            
            // 记录响应时间
            DateTime receiveTime = DateTime.Now;
            TimeSpan elapsed = receiveTime - sendTime;
            show_add($"校验操作耗时: {elapsed.TotalMilliseconds:F0}ms");

            // 检查是否超时未收到响应
            if (!success)
            {
                // A timeout returns false without inspecting the buffer further.
                show_add($"[{_linkLabel}] 等待校验响应超时！bmsData.IapByteCnt={bmsData.IapByteCnt}");
                if (bmsData.IapByteCnt > 0)
                {
                    show_add($"部分接收数据: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");
                }
                show_add($"可能原因：");
                show_add($"1. 设备计算CRC耗时过长");
                show_add($"2. APP区域过大，计算时间超出预期");
                show_add($"3. {_linkLabel}通信延迟");
                show_add($"=== SerialPort_AppCheckSum 失败（超时） ===");
                IapTrace("AppCheckSum.Exit", "fail_timeout");
                return false;
            }
            
            // 接收响应，保留原始响应数据用于诊断
            show_add($"APP校验RX: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");
            
            // 检查帧头部是否正确
            if (bmsData.IapByteRcv[0] != bmsData.IapSlaveAddr || bmsData.IapByteRcv[1] != 0x15 || 
                bmsData.IapByteRcv[2] != (BOOT_CMD | 0xC0) || bmsData.IapByteRcv[3] != bmsData.IapByteCnt)
            {
                // Same exact-length test as the other commands. Trailing bytes beyond the
                // advertised length fail here.
                show_add($"APP校验帧格式错误");
                show_add($"期望: Addr=0x{bmsData.IapSlaveAddr:X2}, Func=0x15, CMD=0x{(BOOT_CMD | 0xC0):X2}, Len={bmsData.IapByteCnt}");
                show_add($"实际: Addr=0x{bmsData.IapByteRcv[0]:X2}, Func=0x{bmsData.IapByteRcv[1]:X2}, CMD=0x{bmsData.IapByteRcv[2]:X2}, Len={bmsData.IapByteRcv[3]}");
                show_add($"=== SerialPort_AppCheckSum 失败（帧错误） ===");
                IapTrace("AppCheckSum.Exit", "fail_frame");
                return false;
            }

            // 检查是否有足够的数据返回校验结果
            if (bmsData.IapByteCnt >= 6)
            {
                // 获取返回结果标志，应该是 "OK" 或错误标志
                char result1 = (char)bmsData.IapByteRcv[4];
                // Any status other than "OK" counts as a CRC mismatch.
                char result2 = (char)bmsData.IapByteRcv[5];
                show_add($"校验结果标志: '{result1}{result2}' (0x{bmsData.IapByteRcv[4]:X2} 0x{bmsData.IapByteRcv[5]:X2})");
                
                if (result1 == 'O' && result2 == 'K')
                {
                    show_add($"APP CRC16校验成功！设备计算的CRC与上传的CRC匹配 (0x{AppCheckSum:X4})");
                    show_add($"校验耗时: {elapsed.TotalMilliseconds:F0}ms");
                    show_add($"=== SerialPort_AppCheckSum 成功 ===");
                    IapTrace("AppCheckSum.Exit", "ok");
                    return true;
                }
                else
                {
                    // The device's two status characters are logged so other codes can be told
                    // apart.
                    show_add($"APP CRC16校验失败！设备计算的CRC与上传的CRC不匹配");
                    show_add($"期望CRC: 0x{AppCheckSum:X4}");
                    show_add($"设备返回: '{result1}{result2}'");
                    show_add($"可能原因：");
                    show_add($"1. 数据写入过程中有错误");
                    show_add($"2. Flash写入验证失败");
                    show_add($"3. 设备CRC计算算法与上位机不一致");
                    show_add($"=== SerialPort_AppCheckSum 失败（CRC不匹配） ===");
                    IapTrace("AppCheckSum.Exit", "fail_crc_mismatch");
                    return false;
                }
            }
            else
            {
                // A frame of 4 or 5 bytes has a valid header but no status.
                show_add($"响应帧过短！bmsData.IapByteCnt={bmsData.IapByteCnt}，无法解析校验结果");
                show_add($"=== SerialPort_AppCheckSum 失败（响应不完整） ===");
                IapTrace("AppCheckSum.Exit", "fail_short_response");
                return false;
            }
        }


        /// <summary>
        /// Sends the clear-flag-and-jump command once, with a single longer wait and no resend. It
        /// returns true only for a well-formed reply with "OK" at offsets 4 and 5.
        /// </summary>
        public Boolean SerialPort_Clear2Jump()
        {
            show_add($"=== SerialPort_Clear2Jump 开始 ===");
            IapTrace("Clear2Jump.Enter", "");
            show_add("发送清除升级标志并跳转到APP模式命令...");
            Byte BOOT_CMD = 0x26;
            // This first clear is repeated just before the send, below.
            Clear_BYTE_RCV();

            byte[] sendBytes = new byte[12];
            int i = 0;
            sendBytes[i++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16); //485_raddr
            sendBytes[i++] = 0x15;
            sendBytes[i++] = BOOT_CMD;
            // Placeholder; replaced by the computed length of 9.
            sendBytes[i++] = 0x0C;
            // The payload is the two ASCII letters C and E followed by a zero byte.
            sendBytes[i++] = 0x43; // C
            sendBytes[i++] = 0x45; // E
            sendBytes[i++] = 0x00; // 0

            // 4 header bytes, 3 payload bytes and 2 CRC bytes give 9, so only 9 of the 12
            // allocated bytes are sent.
            Int32 Length = i + 2;

            sendBytes[3] = (byte)Length;

            Byte[] CRC = Modbus_CheckSum(sendBytes, Length - 2);
            sendBytes[Length - 2] = CRC[0];
            sendBytes[Length - 1] = CRC[1];
            
            show_add($"命令帧: Addr=0x{sendBytes[0]:X2}, Func=0x15, CMD=0x{BOOT_CMD:X2}, Len={Length}");
            show_add($"跳转参数: 'C' 'E' (0x{sendBytes[4]:X2} 0x{sendBytes[5]:X2})");

            // 跳转响应采用单次较长超时，不在帧级循环里多次重发
            Boolean _isBleJump = bmsData.IapIsUsingBle;
            // One attempt of 1200 ms on serial or 2500 ms on BLE.
            Int32 _jumpSingleMs = _isBleJump ? 2500 : 1200;
            Boolean success = false;
            String _linkLabel = _isBleJump ? "BLE" : "串口";
            show_add($"[{_linkLabel}] 等待跳转响应 (单次超时{_jumpSingleMs}ms)...");
            show_add($"注意: 设备将清除升级标志并重启到APP模式");
            
            // Cleared again right before the send, so nothing that arrived while the frame was
            // built can satisfy the wait.
            Clear_BYTE_RCV();
            
            // 记录发送时间
            DateTime sendTime = DateTime.Now;
            
            SerialPort_Write(0, sendBytes, Length);
            IapTrace("Clear2Jump.TX", $"len={Length}, retry=1/1");
            show_add($"APP跳转TX: {ConvertToHexString(sendBytes, Length)}");
            
            // Same header predicate as the other commands, with 0xE6 (0x26 | 0xC0) as the expected
            // command byte.
            success = WaitForResponse(_jumpSingleMs, () => (
                bmsData.IapByteCnt > 3 &&
                bmsData.IapByteCnt >= bmsData.IapByteRcv[3] &&
                bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                bmsData.IapByteRcv[1] == 0x15 &&
                bmsData.IapByteRcv[2] == (BOOT_CMD | 0xC0)
            ));
            IapTrace("Clear2Jump.RXWaitDone", $"responseReceived={success}, timeoutMs={_jumpSingleMs}, retry=1/1");
            
            // 记录响应时间
            DateTime receiveTime = DateTime.Now;
            TimeSpan elapsed = receiveTime - sendTime;
            show_add($"跳转命令耗时: {elapsed.TotalMilliseconds:F0}ms");

            // Logged before the timeout check, so a partial reply is visible even when the method
            // fails.
            show_add($"APP跳转RX: {ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt)}");
            
            // 超时分支必须退出方法，不能落到下方的校验分支会误判成功
            if (!success)
            {
                // A timeout is still reported as failure; the log line only notes that the device
                // may already be restarting.
                show_add($"注意: 设备可能已经开始重启，这在某些情况下是正常的");
                show_add($"=== SerialPort_Clear2Jump 失败（超时）===");
                IapTrace("Clear2Jump.Exit", "fail_timeout");
                return false;
            }
            
            // 本次响应帧格式二次校验
            if (bmsData.IapByteRcv[0] != bmsData.IapSlaveAddr || bmsData.IapByteRcv[1] != 0x15 || 
                bmsData.IapByteRcv[2] != (BOOT_CMD | 0xC0) || bmsData.IapByteRcv[3] != bmsData.IapByteCnt)
            {
                // The header or length did not match the jump command's reply.
                show_add($"APP跳转帧校验失败！");
                show_add($"期望: Addr=0x{bmsData.IapSlaveAddr:X2}, Func=0x15, CMD=0x{(BOOT_CMD | 0xC0):X2}, Len={bmsData.IapByteCnt}");
                show_add($"实际: Addr=0x{bmsData.IapByteRcv[0]:X2}, Func=0x{bmsData.IapByteRcv[1]:X2}, CMD=0x{bmsData.IapByteRcv[2]:X2}, Len={bmsData.IapByteRcv[3]}");
                show_add($"=== SerialPort_Clear2Jump 失败（帧错误） ===");
                IapTrace("Clear2Jump.Exit", "fail_frame");
                return false;
            }
            
            // 检查是否有足够的数据返回跳转结果
            if (bmsData.IapByteCnt >= 6)
            {
                // 获取返回结果标志，应该是 "OK" 或错误标志
                char result1 = (char)bmsData.IapByteRcv[4];
                // Status bytes follow the four-byte header, as in the erase and CRC replies.
                char result2 = (char)bmsData.IapByteRcv[5];
                show_add($"跳转结果标志: '{result1}{result2}' (0x{bmsData.IapByteRcv[4]:X2} 0x{bmsData.IapByteRcv[5]:X2})");
                
                if (result1 == 'O' && result2 == 'K')
                {
                    // The device has acknowledged, and a restart into the application is expected
                    // to follow.
                    show_add($"设备确认清除升级标志成功，准备跳转到APP模式");
                    show_add($"设备将在短时间内重启到APP模式...");
                    show_add($"=== SerialPort_Clear2Jump 成功 ===");
                    IapTrace("Clear2Jump.Exit", "ok");
                    return true;
                }
                else
                {
                    show_add($"跳转失败！设备返回: '{result1}{result2}'");
                    show_add($"可能原因：");
                    show_add($"1. APP区域校验失败，无法跳转");
                    show_add($"2. 设备内部状态异常");
                    show_add($"=== SerialPort_Clear2Jump 失败（设备拒绝） ===");
                    IapTrace("Clear2Jump.Exit", "fail_device_reject");
                    return false;
                }
            }
            else
            {
                // The header matched, but the frame is too short to hold the two status bytes.
                show_add($"响应帧过短！bmsData.IapByteCnt={bmsData.IapByteCnt}，无法解析跳转结果");
                show_add($"=== SerialPort_Clear2Jump 失败（响应不完整） ===");
                IapTrace("Clear2Jump.Exit", "fail_short_response");
                return false;
            }
        }
    }
}
