/*
 * Drives in-application firmware upgrades of a battery management board over the main form's
 * serial or BLE link, and also carries two small query commands. Each exchange builds a frame and
 * sends it. The frame is 0x68 0x31 0xCE 0x68, a command byte, a length byte, the payload, an 8-bit
 * additive checksum and 0x16. The code then polls the shared receive buffer
 * bmsData.IapByteRcv/IapByteCnt in 100 ms waits. The start button checks inputs, saves settings
 * and opens the port; BootStart then hands the work to BootStartAsync on a worker thread, which
 * steps through file check, boot jump, version check, erase, write, optional verify, CRC check,
 * jump to the app and confirmation. Progress lives in bmsData flags and the step number, fun_reset
 * clears them and restores the port and controls on the UI thread, and OnUiThread lets the worker
 * read controls.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using System.Drawing;
using System.Collections.Concurrent;
using System.Text;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    // 主程序类
    public partial class TORTAVIA : System.Windows.Forms.Form
    {
        /// <summary>
        /// Asks the board for its product serial number and returns it as a string built from 16
        /// bytes. The loop exits only on a valid reply, so a silent or wrong device keeps it
        /// resending.
        /// </summary>
        string ReadSN_MP()
        {
            int Num;
            int i;

            // Each pass builds a fresh frame, clears the receive buffer and resends, so a timeout
            // or a mismatched reply simply starts over.
            while (true)
            {
                byte[] TxBuf = new byte[50];
                Num = 0;
                TxBuf[Num++] = 0x68;   //STARTCODE
                TxBuf[Num++] = 0x31;
                TxBuf[Num++] = 0xCE;
                TxBuf[Num++] = 0x68;
                TxBuf[Num++] = 0xF8;   // 命令字节
                // The length byte counts only the payload: 5 for the five ASCII letters that
                // follow.
                TxBuf[Num++] = 0x05;   // 数据长度
                TxBuf[Num++] = (byte)'b';  //B0F107：8~23 MP产品条码
                TxBuf[Num++] = (byte)'m';
                TxBuf[Num++] = (byte)'s';
                TxBuf[Num++] = (byte)'s';
                TxBuf[Num++] = (byte)'n';
                // The checksum is the low 8 bits of the sum of every byte sent so far, including
                // start codes, command and length. It is masked after each add so it stays within
                // 0..255, and the 0x16 end byte follows it.
                int Checksum = 0;
                for (i = 0; i < Num; i++)
                {
                    Checksum += TxBuf[i];
                    Checksum = Checksum & 0xFF;
                }
                TxBuf[Num++] = (byte)Checksum;
                TxBuf[Num++] = 0x16;

                // Cleared before writing so that the count and bytes checked below belong to this
                // request's reply only.
                Clear_BYTE_RCV();
                SerialPort_Write(0, TxBuf, Num);

                bool timedOut = false;
                // Waits until 24 bytes have arrived. k runs from 0 through 11 with a 100 ms delay
                // each, so the wait ends as a timeout after about 1.2 s.
                for (int k = 0; (bmsData.IapByteCnt < 24); ++k)
                {
                    Delay(100);
                    if (k > 10)
                    {
                        timedOut = true;
                        break;
                    }
                }
                if (timedOut) continue;

                // Reply layout: the same four start bytes, command 0xF8 echoed, length 0x10 (16),
                // sixteen serial-number bytes at indexes 6..21, then 0x16 at index 23, making 24
                // bytes in all.
                if ((bmsData.IapByteRcv[0] == 0x68) && (bmsData.IapByteRcv[1] == 0x31)
                    && (bmsData.IapByteRcv[2] == 0xCE) && (bmsData.IapByteRcv[3] == 0x68)
                    && (bmsData.IapByteRcv[4] == 0xF8) && (bmsData.IapByteRcv[5] == 0x10) && bmsData.IapByteRcv[23] == 0x16)
                {
                    byte[] tempArray = new byte[16];
                    for (i = 0; i < 16; i++)
                        tempArray[i] = bmsData.IapByteRcv[i + 6];
                    // The bytes decode with the system default code page, and any padding bytes
                    // stay in the returned string.
                    string snStr = System.Text.Encoding.Default.GetString(tempArray);
                    show_add("读取成功：BMS_SN=" + snStr);
                    return snStr;
                }
            }
        }

        // 事件处理
        private void IAP_Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // The file path box shows light green while it has focus and white otherwise. The
            // three handlers here share this same check, so whichever event fires last sets the
            // colour.
            if (this.iap_textBox_file.Focused)
                iap_textBox_file.BackColor = Color.LightGreen;
            else
                iap_textBox_file.BackColor = Color.White;
        }
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.iap_textBox_file.Focused)
                iap_textBox_file.BackColor = Color.LightGreen;
            else
                iap_textBox_file.BackColor = Color.White;
        }
        private void IAP_textBox2_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.iap_textBox_file.Focused)
                iap_textBox_file.BackColor = Color.LightGreen;
            else
                iap_textBox_file.BackColor = Color.White;
        }
        /// <summary>
        /// Switches the board into its test mode by sending command 0xFA with payload "test". It
        /// resends until the exact expected 8-byte reply comes back.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Returns before any frame is built when no link is connected. The message names
            // whichever link bmsData.IapIsUsingBle selects.
            if (!IsConnected())
            {
                show_add("请先连接" + (bmsData.IapIsUsingBle ? "BLE设备！" : "串口！"));
                return;
            }
            while (true)
            {
                byte[] TxBuf = new byte[50];

                int Num = 0;
                TxBuf[Num++] = 0x68;   //STARTCODE
                TxBuf[Num++] = 0x31;
                TxBuf[Num++] = 0xCE;
                TxBuf[Num++] = 0x68;
                TxBuf[Num++] = 0xFA;   // 命令字节
                // The length of 4 covers the four ASCII letters of "test". The checksum and end
                // byte are added the same way as in ReadSN_MP.
                TxBuf[Num++] = 0x04;   // 数据长度
                TxBuf[Num++] = (byte)'t';
                TxBuf[Num++] = (byte)'e';
                TxBuf[Num++] = (byte)'s';
                TxBuf[Num++] = (byte)'t';
                int Checksum = 0;

                for (int k1 = 0; k1 < Num; ++k1)
                {
                    Checksum += TxBuf[k1];
                    Checksum = Checksum & 0xFF;
                }
                TxBuf[Num++] = (byte)Checksum;
                TxBuf[Num++] = 0x16;

                Clear_BYTE_RCV();
                SerialPort_Write(0, TxBuf, Num);

                bool timedOut = false;
                // Same polling pattern as the serial-number read, but only 8 bytes are awaited: 12
                // delays of 100 ms, then the frame is sent again.
                for (int j = 0; (bmsData.IapByteCnt < 0x08); ++j)
                {
                    Delay(100);
                    if (j > 0x0a)
                    {
                        timedOut = true;
                        break;
                    }
                }
                if (timedOut) continue;

                // The whole reply, checksum and end byte included, must match this fixed sequence
                // byte for byte. Any difference sends the frame again.
                byte[] expected = new byte[8] { 0x68, 0x31, 0xce, 0x68, 0x8a, 0xfa, 0x53, 0x16 };

                bool matched = true;
                for (int k = 0; k < expected.Length; ++k)
                {
                    if (expected[k] != bmsData.IapByteRcv[k])
                    {
                        matched = false;
                        break;
                    }
                }
                if (!matched) continue;

                show_add("配置成功！进入测试模式，有效时间10分钟！");
                return;
            }
        }
        /// <summary>
        /// Lets the user pick a .bin file, opening in the folder remembered under [IAP] FILEPATH in
        /// config.ini beside the executable.
        /// </summary>
        private void IAP_button_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            string configPath = AppDomain.CurrentDomain.BaseDirectory + "\\config.ini";
            string lastPath = bmsLogic.IniReadValue("IAP", "FILEPATH", configPath, "");
            string initialPath;
            // Falls back to the process's current directory when nothing is stored or the stored
            // folder no longer exists.
            if (!string.IsNullOrEmpty(lastPath) && System.IO.Directory.Exists(lastPath))
                initialPath = lastPath;
            else
                initialPath = System.Environment.CurrentDirectory;
            dlg.InitialDirectory = initialPath;
            dlg.Filter = "升级文件|*.bin";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                iap_textBox_file.Text = dlg.FileName;
                // Both the folder and the full path are saved: FILEPATH seeds the next dialog, and
                // FILENAME records the chosen file.
                bmsLogic.IniWriteValue("IAP", "FILEPATH", System.IO.Path.GetDirectoryName(dlg.FileName), configPath);
                bmsLogic.IniWriteValue("IAP", "FILENAME", dlg.FileName, configPath);
                show_add("选择文件：\"" + iap_textBox_file.Text + "\"");
            }
        }

        private void IAP_com_Port_MouseDown(object sender, MouseEventArgs e)
        {
            // Refreshes the port list as the port control is pressed, so ports attached since
            // startup appear in the drop-down.
            RefreshComPorts(true);
        }

        private void IAP_button_reset_Click(object sender, EventArgs e)
        {
            // 如果正在升级中，先取消升级操作
            if (bmsData.IapIsUpgrading)
            {
                show_add("=== 用户终止升级操作 ===");
                show_add(string.Format("当前升级步骤: {0}", bmsData.IapCurrentUpgradeStep));
                
                // 设置取消标志
                bmsData.IapIsUpgrading = false;
                // Both flags are cleared before fun_reset runs. fun_reset reports a failure only
                // while IapIsUpgrading is true, so the failed status for a user cancel is set once
                // here rather than twice. The cleared flag is also what the step-4 check in
                // BootStartAsync reads.
                bmsData.IapIsUpgradeInProgress = false;
                
                show_add("正在强制终止升级流程...");
                
                // 设置升级状态为失败（因为是用户主动取消）
                SetUpgradeStatusFailed();
            }
            
            // 执行统一的重置
            fun_reset();
            
            show_add("=== 系统已重置到初始状态 ===");
        }

        /// <summary>
        /// Entry point from the start button. It refuses a second run while a step number above 0
        /// is set, marks the upgrade as running and starts BootStartAsync on a thread-pool thread,
        /// so the serial waits do not freeze the form.
        /// </summary>
        private void BootStart(int BaudRate)
        {
            // 添加防重复进入检查
            if (bmsData.IapCurrentUpgradeStep > 0)
            {
                show_add(string.Format("警告：升级已在进行中，当前步骤: {0}", bmsData.IapCurrentUpgradeStep));
                return;
            }
            
            // 初始化升级状态
            bmsData.IapIsUpgrading = true;
            // The step stays 0 here. BootStartAsync raises it to 1 at the boot jump, and from then
            // on the guard above refuses a new start until fun_reset sets it back to 0.
            bmsData.IapCurrentUpgradeStep = 0;
            
            // 防止重复点击开始按钮
            this.iap_button_start.Enabled = false;
            
            // The task is not awaited. BootStartAsync reports its own errors and re-enables the
            // start button in its finally block.
            Task.Run(async () => await BootStartAsync(BaudRate));
        }

        /// <summary>
        /// Runs the whole upgrade on a worker thread. A failing step logs its reason, calls
        /// fun_reset and returns. Control values are read through OnUiThread because the controls
        /// belong to the UI thread.
        /// </summary>
        private async Task BootStartAsync(int BaudRate)
        {
            try
            {
                show_add("=== IAP升级流程开始 ===");
                show_add(string.Format("BOOT波特率: {0}", BaudRate));
                
                bmsData.IapCurrentUpgradeStep = 0; // 初始化阶段
                
                // ==================== 步骤0: 文件打开和验证 ====================
                show_add("=== 步骤0: 检查升级文件 ===");
                
                // 验证文件路径
                string filePath = OnUiThread(() => iap_textBox_file.Text)?.Trim();
                if (string.IsNullOrEmpty(filePath))
                {
                    show_add("错误：未选择升级文件！");
                    show_add("请点击\"选择文件\"按钮选择.bin固件文件");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                
                show_add("升级文件路径: " + filePath);
                
                // 检查文件是否存在
                if (!System.IO.File.Exists(filePath))
                {
                    show_add("=== 错误：升级文件不存在！===");
                    show_add("指定的文件路径: \"" + filePath + "\"");
                    show_add("可能的原因：");
                    show_add("1. 文件路径输入错误");
                    show_add("2. 文件已被移动或删除");
                    show_add("3. 磁盘或网络路径不可访问");
                    show_add("4. 配置文件中保存的路径已失效");
                    show_add("");
                    show_add("解决方法：");
                    show_add("1. 点击\"选择文件\"按钮重新选择固件文件");
                    show_add("2. 检查文件是否在正确的位置");
                    show_add("3. 确认文件扩展名为 .bin");
                    
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                
                show_add("✓ 文件存在性检查通过");
                
                // 检查文件扩展名
                var fileExt = System.IO.Path.GetExtension(filePath).ToLower();
                if (fileExt != ".bin")
                {
                    show_add("警告：文件扩展名为 \"" + fileExt + "\"，预期为 .bin");
                    show_add("继续尝试升级，但如果失败请确认文件格式...");
                }
                
                // 获取文件信息
                var fileInfo = new System.IO.FileInfo(filePath);
                long fileSizeBytes = fileInfo.Length;
                
                // 检查文件大小
                if (fileSizeBytes == 0)
                {
                    show_add("=== 错误：升级文件大小为0字节！===");
                    show_add("文件可能损坏或为空文件");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                
                // Size limits: above 512 KB (524,288 bytes) only warns, while above 2 MB
                // (2,097,152 bytes) stops the upgrade. That keeps num below within int range for
                // Convert.ToInt32.
                if (fileSizeBytes > 512 * 1024) // 512KB警告阈值
                {
                    show_add("警告：文件较大 (" + (fileSizeBytes / 1024) + "KB)，升级可能需要较长时间");
                }
                
                // 检查是否超过最大Flash容量
                if (fileSizeBytes > 2 * 1024 * 1024)
                {
                    show_add("错误：文件过大 (" + (fileSizeBytes / 1024 / 1024) + "MB)，超出典型MCU Flash容量");
                    show_add("请确认文件是否正确");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                
                show_add("✓ 文件大小检查通过: " + fileSizeBytes + " 字节 (" + (fileSizeBytes / 1024.0).ToString("F2") + " KB)");
                
                // 开始读取文件
                show_add("正在读取升级文件...");
                System.IO.FileStream fileStream = null;
                byte[] buff = null;
                int num = 0;
                try
                {
                    fileStream = fileInfo.OpenRead();
                    // The whole file is read in one call. A bytesRead that differs from the length
                    // is only logged, and num keeps the file length.
                    num = Convert.ToInt32(fileStream.Length);
                    buff = new byte[num];
                    int bytesRead = fileStream.Read(buff, 0, num);
                    fileStream.Close();
                    
                    if (bytesRead != num)
                    {
                        show_add("警告：读取字节数(" + bytesRead + ")与文件大小(" + num + ")不一致");
                    }
                    
                    show_add("✓ 文件读取成功: " + bytesRead + " 字节");
                }
                catch (UnauthorizedAccessException)
                {
                    show_add("=== 错误：没有权限读取文件！===");
                    show_add("文件可能被其他程序占用或需要管理员权限");
                    if (fileStream != null) fileStream.Close();
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                catch (System.IO.IOException ioEx)
                {
                    show_add("=== 错误：文件读取失败！===");
                    show_add("IO错误: " + ioEx.Message);
                    if (fileStream != null) fileStream.Close();
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }

                show_add("=== 步骤0完成: 升级文件准备就绪 ===");
                
                // 保存原始APP波特率，用于BOOT跳转后恢复
                bmsData.IapOriginalAppBaudRate = GetAppBaudRate();
                show_add(string.Format("保存原始APP波特率: {0}", bmsData.IapOriginalAppBaudRate));
                
                // ==================== 升级数据准备 ====================
                // 将文件数据保存到升级数据中
                bmsData.IapCurrentAppData = buff;
                bmsData.IapCurrentAppSize = num;
                bmsData.IapCurrentWriteAddr = 0;
                
                // 计算整个BIN文件的CRC16校验值
                byte[] crc = Modbus_CheckSum(buff, num);
                ushort crc16 = (ushort)((crc[1] << 8) | crc[0]);
                string appCheckSum = ConvertToHexString(crc, 2);
                
                show_add("文件CRC16校验: " + appCheckSum + " (0x" + crc16.ToString("X4") + ")");
                show_add("升级文件准备完成: " + System.IO.Path.GetFileName(filePath));

                // ==================== 步骤1: Boot跳转 ====================
                bmsData.IapCurrentUpgradeStep = 1;
                show_add("");
                show_add("=== 步骤1: 跳转到BOOTLOADER ===");
                // Over serial, the first jump goes out at the app baud rate, the port is then
                // reopened at the chosen BOOT rate, and a second jump must succeed there. A failed
                // first jump is tolerated because the board may already be running its bootloader.
                if (bmsData.IapIsUsingBle)
                {
                    show_add("=== BLE升级流程开始 ===");
                    show_add(string.Format("当前升级步骤: {0}", bmsData.IapCurrentUpgradeStep));
                }
                else
                {
                    int currentAppBaudRate = GetAppBaudRate();
                    show_add(string.Format("使用主界面串口进行Boot跳转，当前波特率: {0}", currentAppBaudRate));
                }

                bool firstBootJumpSucceeded = false;
                if (SerialPort_JumpToBoot())
                {
                    show_add("Boot跳转成功！");
                    firstBootJumpSucceeded = true;
                    
                    // After a successful jump, BLE waits 1500 ms and serial waits 500 ms before
                    // the link is used again.
                    if (bmsData.IapIsUsingBle)
                    {
                        show_add("BLE设备等待进入BOOT模式...");
                        Delay(1500);
                    }
                    else
                    {
                        Delay(500);
                    }
                }
                else
                {
                    show_add("Boot跳转失败，设备可能已在BOOT模式。");
                    if (bmsData.IapIsUsingBle)
                    {
                        show_add("BLE设备可能已在BOOT模式，继续尝试...");
                        firstBootJumpSucceeded = true;
                    }
                    else
                    {
                        show_add("串口设备可能已在BOOT模式，切换波特率后重试...");
                    }
                }

                if (!bmsData.IapIsUsingBle)
                {
                    // Reopens the main port at the BOOT baud rate passed to BootStart, so the
                    // second jump below goes out at that rate.
                    serialPort_Open("", BaudRate, autoStartUpgrade: false);
                }
                else
                {
                    show_add("=== BLE设备已进入BOOT模式，准备第二次跳转 ===");
                }

                if (bmsData.IapIsUsingBle)
                {
                    show_add("=== 跳过第二次BOOT跳转（BLE设备） ===");
                    if (!firstBootJumpSucceeded)
                    {
                        show_add("尝试第二次BOOT跳转...");
                        if (!SerialPort_JumpToBoot())
                        {
                            show_add("第二次Boot跳转失败！");
                            SetUpgradeStatusFailed();
                            fun_reset();
                            return;
                        }
                        show_add("第二次Boot跳转成功！");
                    }
                    // BLE sends no further jump here when the first one counted as done, and waits
                    // 1000 ms for the bootloader.
                    Delay(1000);
                }
                else
                {
                    // The serial second jump has no fallback: a failure here ends the run.
                    if (SerialPort_JumpToBoot())
                    {
                        show_add("Boot跳转成功！");
                    }
                    else
                    {
                        show_add("Boot跳转失败！");
                        SetUpgradeStatusFailed();
                        fun_reset();
                        return;
                    }
                    Delay(500);
                }

                // ==================== 步骤2: 检查硬件版本 ====================
                bmsData.IapCurrentUpgradeStep = 2;
                show_add("");
                show_add("=== 步骤2: 检查硬件版本 ===");
                
                if (bmsData.IapIsUsingBle)
                {
                    show_add("BLE设备准备检查版本...");
                    show_add(string.Format("当前升级步骤: {0}", bmsData.IapCurrentUpgradeStep));
                    show_add(string.Format("_isUpgrading标志: {0}", bmsData.IapIsUpgrading));
                    Delay(500);
                }
                
                string typeCode = "";
                int version = 0;
                
                show_add(string.Format("=== 开始检查硬件版本 (步骤{0}) ===", bmsData.IapCurrentUpgradeStep));
                // The bootloader's type code and hardware version must equal the marking-code
                // combo text and the version box. A non-numeric version box makes Convert.ToInt16
                // throw, which lands in the outer catch.
                if (SerialPort_CheckVersion(ref typeCode, ref version))
                {
                    // 验证方案代码和硬件版本是否匹配
                    if (typeCode.Equals(OnUiThread(() => iap_comboBox_markingcode.Text)) && 
                        Convert.ToInt16(OnUiThread(() => iap_textBox_version.Text)) == version)
                    {
                        show_add("检查硬件版本成功！方案代码 = " + typeCode + "，硬件版本 = " + version);
                    }
                    else
                    {
                        // There is no status call here because fun_reset sees IapIsUpgrading still
                        // true. It then marks the run failed itself and logs step 2.
                        show_add("硬件错误，停止升级！方案代码 = " + typeCode + "，硬件版本 = " + version);
                        fun_reset();
                        return;
                    }
                }
                else
                {
                    show_add("检查硬件版本失败！");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                Delay(100);

                // ==================== 步骤3: 擦除APP空间 ====================
                bmsData.IapCurrentUpgradeStep = 3;
                show_add("");
                show_add("=== 步骤3: 擦除APP空间 ===");
                
                if (bmsData.IapIsUsingBle)
                {
                    show_add("BLE设备准备擦除APP空间...");
                    Delay(500);
                }
                
                // The erase is given the image length in bytes, num.
                if (SerialPort_EraseApp(num))
                {
                    show_add("擦除APP成功！");
                }
                else
                {
                    show_add("擦除APP失败！");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                Delay(100);

                // ==================== 步骤4: 写入APP数据 ====================
                bmsData.IapCurrentUpgradeStep = 4;
                show_add("");
                show_add("=== 步骤4: 写入APP数据 ===");
                show_add("正在进行APP数据更新...");
                show_add(string.Format("当前升级步骤: {0}", bmsData.IapCurrentUpgradeStep));
                
                if (bmsData.IapIsUsingBle)
                {
                    show_add("BLE设备开始写入APP数据...");
                    // The packet estimate rounds up in 128-byte units: 1000 bytes gives (1000 +
                    // 127) / 128 = 8 packets.
                    show_add(string.Format("数据大小: {0} 字节, 预计发送 {1} 个包", num, (num + 127) / 128));
                    
                    // 检查升级流程是否仍然有效
                    if (!bmsData.IapIsUpgrading || bmsData.IapCurrentUpgradeStep != 4)
                    {
                        show_add(string.Format("错误：升级流程被中断! bmsData.IapIsUpgrading={0}, bmsData.IapCurrentUpgradeStep={1}", bmsData.IapIsUpgrading, bmsData.IapCurrentUpgradeStep));
                        fun_reset();
                        return;
                    }
                }
                
                if (SerialPort_WriteAppData(buff, num))
                {
                    show_add("APP数据写入成功！");
                }
                else
                {
                    show_add("APP数据写入失败！");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                Delay(100);

                // 数据校验阶段（如果启用）
                if (OnUiThread(() => iap_checkBox_allcheck.Checked))
                {
                    show_add("正在进行APP全数据校验...");
                    if (SerialPort_CheckAppData(buff, num))
                    {
                        show_add("全数据校验成功！");
                    }
                    else
                    {
                        show_add("全数据校验失败！");
                        SetUpgradeStatusFailed();
                        fun_reset();
                        return;
                    }
                }
                else
                {
                    show_add("取消全数据校验！");
                }
                Delay(100);

                // ==================== 步骤5: CRC校验 ====================
                bmsData.IapCurrentUpgradeStep = 5;
                show_add("");
                show_add("=== 步骤5: CRC校验 ===");
                IapTrace("BootStart.Step5.Begin", string.Format("appSize={0}, appCrc=0x{1:X4}", num, crc16));
                // The board is given the image length and the CRC16 computed over the local file
                // in step 0.
                if (SerialPort_AppCheckSum(num, crc16))
                {
                    show_add("APP校验成功！");
                    IapTrace("BootStart.Step5.End", "ok");
                }
                else
                {
                    show_add("APP校验失败！");
                    IapTrace("BootStart.Step5.End", "fail");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }
                Delay(100);

                // ==================== 步骤6: 清除升级标志并跳转APP ====================
                bmsData.IapCurrentUpgradeStep = 6;
                show_add("");
                show_add("=== 步骤6: 清除升级标志并跳转APP ===");
                // Frame errors are ignored for IapFrameIgnoreAfterJumpMs (12 s) while the board
                // restarts into its app at a different baud rate.
                iap_ignoreFrameErrorsUntil = DateTime.Now.AddMilliseconds(IapFrameIgnoreAfterJumpMs);
                Console.WriteLine($"[IAP-TRACE {DateTime.Now:HH:mm:ss.fff}] Step6开始启用Frame保护窗口: {IapFrameIgnoreAfterJumpMs}ms, until={iap_ignoreFrameErrorsUntil:HH:mm:ss.fff}");
                IapTrace("BootStart.Step6.Begin", "");
                bool jumpCommandSucceeded = SerialPort_Clear2Jump();
                // A missing acknowledgement is not fatal: the run still moves on to step 7. For
                // BLE, a successful jump leads to the manual confirmation below.
                if (jumpCommandSucceeded)
                {
                    show_add("APP跳转成功！");
                    IapTrace("BootStart.Step6.End", $"ok, ignoreFrameUntil={iap_ignoreFrameErrorsUntil:HH:mm:ss.fff}");
                    
                    // BLE设备特殊处理：跳转后设备会断电重启
                    if (bmsData.IapIsUsingBle)
                    {
                        show_add("=== BLE设备将断电重启，准备重连 ===");
                        
                        // 更新升级步骤到重启阶段
                        bmsData.IapCurrentUpgradeStep = 7;
                        
                        // 等待设备重启
                        show_add("等待BLE设备重启并进入APP模式...");
                        Delay(5000);
                        
                        show_add("BLE功能已移除，无法自动重连");
                        // reconnectSuccess stays false, so the user's answer to the dialog decides
                        // success or failure.
                        bool reconnectSuccess = false;
                        
                        if (!reconnectSuccess)
                        {
                            show_add("=== BLE设备重连失败，可能的原因：===");
                            show_add("1. 设备重启时间较长，需要手动重试");
                            show_add("2. APP模式下的BLE服务配置与BOOT模式不同");
                            show_add("3. 设备可能需要手动重新配对");
                            show_add("4. 升级可能已完成，但无法自动确认状态");
                            
                            // 询问用户是否手动确认升级成功
                            var result = MessageBox.Show(
                                "BLE设备重连失败，但升级过程可能已完成。\n\n" +
                                "请检查设备是否正常运行:\n" +
                                "- 设备指示灯状态\n" +
                                "- 设备功能是否正常\n\n" +
                                "如果设备运行正常，点击\"是\"确认升级成功\n" +
                                "如果设备异常，点击\"否\"标记升级失败",
                                "升级状态确认",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question
                            );
                            
                            if (result == DialogResult.Yes)
                            {
                                show_add("用户手动确认升级成功！");
                                show_add("PASS！");
                                SetUpgradeStatusSuccess();
                            }
                            else
                            {
                                show_add("用户确认升级失败！");
                                SetUpgradeStatusFailed();
                            }
                            
                            // 清理升级状态
                            bmsData.IapIsUpgrading = false;
                            bmsData.IapCurrentUpgradeStep = 0;
                            bmsData.IapCurrentAppData = null;
                            bmsData.IapCurrentAppSize = 0;
                            bmsData.IapCurrentWriteAddr = 0;
                            return;
                        }
                    }
                }
                else
                {
                    show_add("APP跳转命令未收到确认响应，继续进入APP运行确认阶段判定最终结果...");
                    IapTrace("BootStart.Step6.End", "soft_fail_continue_step7");
                }
                
                // 增加等待时间确保设备完全进入APP模式
                Delay(300);

                IapTrace("BootStart.AfterJumpDelay", "delayMs=300");

                // 切换回APP默认波特率
                if (!bmsData.IapIsUsingBle)
                {
                    // Prefers the rate saved in step 0. A value of 0 means none was saved, so the
                    // current app rate is read instead.
                    int appBaudRate = (bmsData.IapOriginalAppBaudRate > 0) ? bmsData.IapOriginalAppBaudRate : GetAppBaudRate();
                    show_add(string.Format("切换回APP波特率进行确认: {0}", appBaudRate));
                    IapTrace("BootStart.BeforeConfirmSwitchBaud", $"appBaudRate={appBaudRate}");
                    serialPort_Open("", appBaudRate, autoStartUpgrade: false);
                    IapTrace("BootStart.AfterConfirmSwitchBaud", $"currentBaud={SerialComm.BaudRate}, isOpen={SerialComm.IsOpen}");
                }

                // ==================== 步骤7: 确认升级状态 ====================
                bmsData.IapCurrentUpgradeStep = 7;
                show_add("");
                show_add("=== 步骤7: 确认升级状态 ===");
                IapTrace("BootStart.Step7.Begin", "");
                // Step 7 decides the result even when the step 6 jump got no acknowledgement.
                if (SerialPort_Confirm())
                {
                    show_add("确认升级成功！");
                    show_add("PASS！");
                    IapTrace("BootStart.Step7.End", "ok");
                    SetUpgradeStatusSuccess();
                }
                else
                {
                    show_add("确认升级失败！");
                    IapTrace("BootStart.Step7.End", "fail");
                    SetUpgradeStatusFailed();
                    fun_reset();
                    return;
                }

                // 升级成功完成
                UpdateProgressDisplay(OnUiThread(() => this.iap_progressBar1.Maximum), OnUiThread(() => this.iap_progressBar1.Maximum));
                
                // 重置升级状态
                bmsData.IapIsUpgrading = false;
                bmsData.IapCurrentUpgradeStep = 0;
                bmsData.IapCurrentAppData = null;
                bmsData.IapCurrentAppSize = 0;
                bmsData.IapCurrentWriteAddr = 0;
                fun_reset();

            }
            catch (Exception ex)
            {
                // fun_reset runs while IapIsUpgrading is still true, so it logs a failure with the
                // current step before the flags are zeroed.
                this.Invoke(new Action(() =>
                {
                    show_add("升级过程发生异常: " + ex.Message);
                    fun_reset();
                    bmsData.IapIsUpgrading = false;
                    bmsData.IapCurrentUpgradeStep = 0;
                }));
            }
            finally
            {
                this.Invoke(new Action(() =>
                {
                    // Runs on every exit from the try, early returns included, using a synchronous
                    // Invoke onto the UI thread.
                    this.iap_button_start.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// Validates the inputs, saves settings, makes sure the main serial port is open and then
        /// calls BootStart. IapIsUpgradeInProgress guards against a second click while a run is
        /// active.
        /// </summary>
        private void IAP_button_start_Click(object sender, EventArgs e)
        {
            // 防止重复进入升级流程
            if (bmsData.IapIsUpgradeInProgress)
            {
                show_add("升级已在进行中，请勿重复操作");
                return;
            }
            
            if (this.iap_textBox_file.Text == "")
            {
                MessageBox.Show("请先选择升级文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                show_add("错误：未选择升级文件，请先选择 .bin 固件文件");
                return;
            }

            // 开始新的升级流程 - 完全重置所有状态
            show_add("=== 开始新的升级流程，重置所有状态 ===");
            
            // 设置升级进行状态
            bmsData.IapIsUpgradeInProgress = true;
            
            // 重置升级状态显示为"升级中"
            SetUpgradeStatusInProgress();
            
            // 重置进度条为0
            UpdateProgressDisplay(0, 100);
            
            // 禁用UI控件
            this.iap_button_start.Enabled = false;
            this.iap_textBox_file.Enabled = false;
            this.iap_button_file.Enabled = false;
            this.iap_comboBox_BaudRate_boot.Enabled = false;
            this.iap_checkBox_allcheck.Enabled = false;

            // 保存配置
            string configPath = AppDomain.CurrentDomain.BaseDirectory + "\\config.ini";
            bmsLogic.IniWriteValue("IAP", "BOOT_BAUDRATE", this.iap_comboBox_BaudRate_boot.Text, configPath);
            bmsLogic.IniWriteValue("IAP", "FILENAME", this.iap_textBox_file.Text, configPath);
            bmsLogic.IniWriteValue("IAP", "MARKING_CODE", this.iap_comboBox_markingcode.Text, configPath);
            bmsLogic.IniWriteValue("IAP", "HW_VERSION", this.iap_textBox_version.Text, configPath);
            bmsLogic.IniWriteValue("IAP", "PROTOCOL", this.iap_comboBox_protocol.Text, configPath);
            bmsLogic.IniWriteValue("IAP", "ALL_CHECK", this.iap_checkBox_allcheck.Checked ? "1" : "0", configPath);

            // 配置SerialPort为主界面连接方式（串口或BLE）
            if (UseExternalSerialPort)
            {
                // 检查串口是否已打开
                var serialPort = this.SerialComm;
                if (!serialPort.IsOpen)
                {
                    show_add("检测到串口未打开，正在调用主界面连接逻辑...");
                    
                    // 检查是否选择了串口
                    if (string.IsNullOrEmpty(comboBox_ComPort.Text))
                    {
                        show_add("请先在主界面选择串口");
                        SetUpgradeStatusFailed();
                        fun_reset();
                        return;
                    }
                    
                    // 调用主界面的串口连接逻辑
                    try
                    {
                        show_add("正在连接串口: " + comboBox_ComPort.Text);
                        
                        // 调用主界面的串口连接方法
                        uart_connect();
                        
                        // 检查连接是否成功
                        if (!SerialComm.IsOpen)
                        {
                            show_add("串口打开失败，请检查端口是否被占用或权限问题");
                            SetUpgradeStatusFailed();
                            fun_reset();
                            return;
                        }
                        else
                        {
                            show_add("串口连接成功！");
                        }
                    }
                    catch (Exception ex)
                    {
                        show_add("自动连接串口失败: " + ex.Message);
                        show_add("请手动在主界面连接串口后重试");
                        SetUpgradeStatusFailed();
                        fun_reset();
                        return;
                    }
                }
                
                // 使用主界面串口
                var usedPort = GetActiveSerialPort();
                show_add(string.Format("使用主界面串口连接, 端口: {0}, 波特率: {1}", 
                    usedPort.PortName, 
                    usedPort.BaudRate));
                    
                // 获取主界面Modbus地址并更新到IAP
                bmsData.IapSlaveAddr = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16);
                
                // 开始升级流程
                if (iap_comboBox_protocol.Text == IAP_MODBUS_PROTOCOL)
                    BootStart((int)Convert.ToInt64(this.iap_comboBox_BaudRate_boot.Text));
            }
            else
            {
                show_add("串口未配置或未连接");
                fun_reset();
            }
        }

        /// <summary>
        /// 升级在工作线程上运行：控件的读写经此转到界面线程
        /// </summary>
        private T OnUiThread<T>(Func<T> access)
        {
            // Invoke blocks the worker until the UI thread has run the delegate, and returns its
            // result cast back to T. On the UI thread itself the delegate is called directly.
            return this.InvokeRequired ? (T)this.Invoke(access) : access();
        }

        /// <summary>
        /// Returns the upgrade to idle. It reports a failure if a run was active, stops the
        /// reconnect timer, clears all upgrade fields, restores the app baud rate or closes BLE,
        /// and re-enables the controls.
        /// </summary>
        private void fun_reset()
        {
            // 升级线程结束时调用：控件和串口在界面线程上复位
            if (this.InvokeRequired)
            {
                // Calls itself again through a synchronous Invoke, so a caller on the worker
                // thread waits until the reset has finished.
                this.Invoke(new Action(fun_reset));
                return;
            }
            // 如果在升级过程中调用fun_reset，说明升级失败了
            if (bmsData.IapIsUpgrading)
            {
                show_add("=== 升级失败 ===");
                show_add(string.Format("失败步骤: {0}", bmsData.IapCurrentUpgradeStep));
                
                // 检查调用栈以了解是从哪里调用的
                StackTrace st = new StackTrace();
                // Frame 1 names the method one level above fun_reset on the current stack.
                show_add("调用位置: " + st.GetFrame(1)?.GetMethod()?.Name);
                
                // 设置升级状态为失败
                SetUpgradeStatusFailed();
            }
            
            // 停止重连定时器
            if (iap_reconnectTimer != null)
            {
                iap_reconnectTimer.Dispose();
                iap_reconnectTimer = null;
            }
            
            // 重置升级状态
            bmsData.IapIsUpgrading = false;
            bmsData.IapIsUpgradeInProgress = false;
            bmsData.IapCurrentUpgradeStep = 0;
            bmsData.IapCurrentAppData = null;
            bmsData.IapCurrentAppSize = 0;
            bmsData.IapCurrentWriteAddr = 0;
            
            // 恢复原始APP波特率（BOOT可能已经修改了波特率）
            if (UseExternalSerialPort && bmsData.IapOriginalAppBaudRate > 0)
            {
                var serialPort = SerialComm;
                if (serialPort.BaudRate != bmsData.IapOriginalAppBaudRate)
                {
                    try
                    {
                        show_add(string.Format("恢复原始APP波特率: {0}", bmsData.IapOriginalAppBaudRate));
                        // The flag is raised for the close and reopen, and cleared in finally even
                        // if Open throws.
                        iap_isPortSwitching = true;
                        SerialComm.Close();
                        System.Threading.Thread.Sleep(100);
                        SerialComm.BaudRate = bmsData.IapOriginalAppBaudRate;
                        SerialComm.Open();
                        show_add(string.Format("波特率已恢复到: {0}", SerialComm.BaudRate));
                    }
                    catch (Exception ex)
                    {
                        show_add("恢复波特率失败: " + ex.Message);
                    }
                    finally
                    {
                        iap_isPortSwitching = false;
                    }
                }
                // Zeroed so that the next run saves a fresh app rate in step 0.
                bmsData.IapOriginalAppBaudRate = 0;
            }
            else if (bmsData.IapIsUsingBle)
            {
                // BLE设备需要关闭连接
                serialPort_Close();
            }
            
            // 恢复UI
            this.iap_button_start.Enabled = true;
            // Re-enables the controls that the start button disabled, apart from the start button
            // set just above.
            this.iap_textBox_file.Enabled = true;
            this.iap_button_file.Enabled = true;
            this.iap_comboBox_BaudRate_boot.Enabled = true;
            this.iap_checkBox_allcheck.Enabled = true;
            
            show_add("=== 升级状态已重置，准备下次升级 ===");
        }



        // 初始化标题栏右键菜单
        private void InitializeTitleBarContextMenu()
        {
            // This menu is built with one item, at index 0. LoginMenuItem_Click enables an item at
            // index 1 only where the menu has one.
            iap_titleContextMenu = new ContextMenuStrip();
            // The login item's click handler is the only action wired to this menu here.
            ToolStripMenuItem loginMenuItem = new ToolStripMenuItem("登录");
            loginMenuItem.Click += LoginMenuItem_Click;
            iap_titleContextMenu.Items.Add(loginMenuItem);
        }

        // 处理登录菜单项点击
        private void LoginMenuItem_Click(object sender, EventArgs e)
        {
            // 设置登录状态为已登录
            iap_isLoggedIn = true;
            
            // 提示登录成功
            MessageBox.Show("登录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            // 更新菜单项文本为"已登录"并禁用
            if (iap_titleContextMenu.Items[0] is ToolStripMenuItem loginItem)
            {
                // The item is renamed and disabled so that the login cannot be clicked a second
                // time.
                loginItem.Text = "已登录";
                loginItem.Enabled = false;
            }
            
            // 启用"开启第二串口"菜单项
            if (iap_titleContextMenu.Items.Count > 1 && iap_titleContextMenu.Items[1] is ToolStripMenuItem secondPortItem)
            {
                // Any second menu item becomes usable only after login.
                secondPortItem.Enabled = true;
            }
            
            // 显示第二个串口选择框
            RefreshComPorts(true);
        }
    }

}
