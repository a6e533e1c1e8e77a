/*
 * Runs two features of the main form: a passcode login that hides or restores extra tab pages
 * through a right-click menu on the status LEDs, and the serial bootloader (IAP) exchange that
 * jumps the device to boot, reads its version and writes, verifies and confirms a firmware image.
 * Login state is shared through isLoggedIn and hiddenTabPages: the hide methods move pages into
 * the list, ShowAllTabPages puts them back, and UpdateLedContextMenus rebuilds the menu to match.
 * IAP requests are frames of address, function 0x15, command, total-length byte, payload and two
 * Modbus_CheckSum bytes. Replies are read from the shared bmsData.IapByteRcv/IapByteCnt buffer
 * through WaitForResponse or direct polling, and are accepted when they echo the address, 0x15 and
 * the command ORed with 0xC0. show_add and the progress and status helpers pass themselves to the
 * UI thread, so the upgrade steps can run on worker threads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        /// <summary>
        /// 加载主板Modbus地址
        /// </summary>
        public void LoadPanelModbusAddr()
        {
            // double.TryParse also accepts decimals and exponent forms, so "1e2" is read as 100
            // and passes the range check.
            string addrStr = textBox_mainmodbusaddr.Text;
            bool flag = double.TryParse(addrStr, out double addrValue);

            // On failure BMS_Addr keeps its previous value; only the text box is marked, and the
            // red background stays until a later valid entry resets it.
            if (!flag || addrValue < 0 || addrValue > 255)
            {
                // 输入格式错误，或超出一个字节的地址范围
                textBox_mainmodbusaddr.SelectAll();
                textBox_mainmodbusaddr.BackColor = Color.Red;
            }
            else
            {
                // 输入正确
                ushort addr = (ushort)addrValue;   // 先保存，不清0
                // The value is truncated to an integer: 15.7 becomes 15. Values outside 0 to 255
                // were refused above, so the byte cast keeps it whole.
                bmsData.BMS_Addr = (byte)addr;
                // Writes the normalized integer back to the box, so an entry of "15.7" is shown as
                // "15" and matches the address actually stored.
                textBox_mainmodbusaddr.Text = addr.ToString();
                textBox_mainmodbusaddr.BackColor = Color.White;
            }
        }

        // 递归启用双缓冲
        private void EnableDoubleBuffering(Control control)
        {
            // 启用当前控件的双缓冲
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(control, true, null);

            // 遍历子控件
            foreach (Control child in control.Controls)
            {
                // The recursion reaches controls nested at any depth, but controls added after
                // this call are not affected.
                EnableDoubleBuffering(child);
            }
        }

        // 隐藏额外的标签页
        private void HideExtraTabPages()
        {
            // 假设前5个是默认标签页（IAP, soft_cal, READ, WRITE, 测试）
            if (tabControl.TabPages.Count > 5)
            {
                // 从第6个开始隐藏（这些是新增的标签页），但保留IAP页面
                for (int i = 5; i < tabControl.TabPages.Count; i++)
                {
                    // Pages from index 5 on are collected first, in display order, so
                    // ShowAllTabPages can add them back in that same order.
                    TabPage tabPage = tabControl.TabPages[i];
                    // 跳过IAP升级页面，确保它始终可见
                    if (tabPage == tabPage_IAP)
                        continue;
                    hiddenTabPages.Add(tabPage);
                }

                // 移除隐藏的标签页（保留默认标签页和IAP页面）
                for (int i = tabControl.TabPages.Count - 1; i >= 5; i--)
                {
                    // Removal runs from the end so that RemoveAt does not shift the indexes of
                    // pages still to be visited; a skipped IAP page keeps its position.
                    TabPage tabPage = tabControl.TabPages[i];
                    // 跳过IAP升级页面
                    if (tabPage == tabPage_IAP)
                        continue;
                    tabControl.TabPages.RemoveAt(i);
                }

                // 将tabPage_SoftCal添加到隐藏列表（作为第一个隐藏的标签页）
                if (tabControl.TabPages.Contains(tabPage_SoftCal))
                {
                    // A SoftCal page found here is one the loops above did not remove. It goes to
                    // the head of the list, so it is the first page added back at login.
                    hiddenTabPages.Insert(0, tabPage_SoftCal);
                    tabControl.TabPages.Remove(tabPage_SoftCal);
                }
            }
        }

        // 显示所有标签页
        private void ShowAllTabPages()
        {
            // Returning when already logged in stops a second call from adding the same pages to
            // the control twice.
            if (isLoggedIn)
                return;

            foreach (TabPage tabPage in hiddenTabPages)
            {
                // Add appends, so restored pages come after every page still shown, including the
                // IAP page, with SoftCal first among them.
                tabControl.TabPages.Add(tabPage);
            }
            // Emptying the list after restoring lets the next hide rebuild it from the tabs as
            // they stand then.
            hiddenTabPages.Clear();
            isLoggedIn = true;
        }

        /// <summary>
        /// 准备LED右键菜单
        /// </summary>
        private void PrepareContextMenu()
        {
            // 创建右键菜单
            ledContextMenu = new ContextMenuStrip();
            // The menu starts with only the login item; UpdateLedContextMenus replaces it after
            // each login or logout.
            ToolStripMenuItem loginMenuItem = new ToolStripMenuItem("登录");
            loginMenuItem.Name = "loginMenuItem";
            loginMenuItem.Click += new EventHandler(LoginItem_Click);
            ledContextMenu.Items.Add(loginMenuItem);

            // 为每个LED绑定右键事件
            toolStripStatusLabel_LED1.MouseDown += new MouseEventHandler(LED_MouseDown);
            // All three LEDs share one handler and one menu, so it makes no difference which LED
            // is clicked.
            toolStripStatusLabel_LED2.MouseDown += new MouseEventHandler(LED_MouseDown);
            toolStripStatusLabel_LED3.MouseDown += new MouseEventHandler(LED_MouseDown);
        }

        /// <summary>
        /// LED鼠标按下事件
        /// </summary>
        private void LED_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The cast only confirms the sender is a status label; the menu is opened at the
                // current cursor position, not at the label.
                ToolStripStatusLabel led = sender as ToolStripStatusLabel;
                if (led != null)
                {
                    ledContextMenu.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// 更新LED右键菜单项目
        /// </summary>
        private void UpdateLedContextMenus()
        {
            // Clearing and rebuilding leaves exactly one item, logout when logged in and login
            // otherwise. Each rebuild creates a new item with its own handler.
            ledContextMenu.Items.Clear();

            if (isLoggedIn)
            {
                ToolStripMenuItem logoutMenuItem = new ToolStripMenuItem("登出");
                logoutMenuItem.Name = "logoutMenuItem";
                logoutMenuItem.Click += new EventHandler(LogoutItem_Click);
                ledContextMenu.Items.Add(logoutMenuItem);
            }
            else
            {
                ToolStripMenuItem loginMenuItem = new ToolStripMenuItem("登录");
                loginMenuItem.Name = "loginMenuItem";
                loginMenuItem.Click += new EventHandler(LoginItem_Click);
                ledContextMenu.Items.Add(loginMenuItem);
            }
        }

        /// <summary>
        /// 登录菜单项点击
        /// </summary>
        private void LoginItem_Click(object sender, EventArgs e)
        {
            // A cancelled or empty prompt is ignored silently, with no message shown.
            string input = Prompt.ShowDialog("请输入口令", "登录");

            if (!string.IsNullOrEmpty(input))
            {
                // The entry is compared exactly, with no trimming, against a constant held in this
                // method.
                if (input == "0831")
                {
                    // ShowAllTabPages sets isLoggedIn before UpdateLedContextMenus reads it; if
                    // the two calls were swapped, the menu would still offer login.
                    ShowAllTabPages();
                    UpdateLedContextMenus();  // 更新菜单
                    MessageBox.Show("登录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("口令错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 登出菜单项点击
        /// </summary>
        private void LogoutItem_Click(object sender, EventArgs e)
        {
            // Answering No leaves both the pages and the menu unchanged.
            DialogResult result = MessageBox.Show("确定要登出吗？\n登出后将隐藏高级功能页面。",
                "确认登出",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // 隐藏所有额外的标签页
                HideAllTabPages();
                // HideAllTabPages has already cleared isLoggedIn, so the rebuilt menu offers login
                // again.
                UpdateLedContextMenus();  // 更新菜单
                MessageBox.Show("已登出", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 隐藏所有的标签页（除了默认的5个和IAP页面）
        /// </summary>
        private void HideAllTabPages()
        {
            // Only a logged-in state is undone; when the pages are already hidden, the saved list
            // is left as it is.
            if (!isLoggedIn)
                return;

            // 假设前5个是默认标签页
            int defaultTabCount = 5;
            // The count is taken once before any removal; both loops below use this value, not the
            // shrinking live count.
            int totalTabs = tabControl.TabPages.Count;

            // 清空之前保存的列表
            hiddenTabPages.Clear();

            // 从第6个开始隐藏（这些是新增的标签页），但保留IAP页面
            for (int i = defaultTabCount; i < totalTabs; i++)
            {
                // The list is rebuilt from the current tabs. For example, with four kept pages and
                // restored pages SoftCal, X and Y at indexes 4, 5 and 6, this loop collects X and
                // Y, and SoftCal is picked up by the Contains check below.
                TabPage tabPage = tabControl.TabPages[i];
                // 跳过IAP升级页面，确保它始终可见
                if (tabPage == tabPage_IAP)
                    continue;
                hiddenTabPages.Add(tabPage);
            }

            // 先选中保留的首页，移除的页不能是选中页或持有焦点（否则 Mono 的 TabControl 按旧索引取页而抛异常）
            tabControl.SelectedIndex = 0;
            // 移除隐藏的标签页（保留默认标签页和IAP页面）
            for (int i = totalTabs - 1; i >= defaultTabCount; i--)
            {
                // Runs backward from the original last index so each RemoveAt leaves the lower
                // indexes still to be visited unchanged.
                TabPage tabPage = tabControl.TabPages[i];
                // 跳过IAP升级页面，确保它始终可见
                if (tabPage == tabPage_IAP)
                    continue;
                tabControl.TabPages.RemoveAt(i);
            }

            // 将tabPage_SoftCal添加到隐藏列表（如果它仍在标签页中）
            if (tabControl.TabPages.Contains(tabPage_SoftCal))
            {
                hiddenTabPages.Insert(0, tabPage_SoftCal);
                tabControl.TabPages.Remove(tabPage_SoftCal);
            }

            // Clearing the flag last means ShowAllTabPages will act on the next successful login.
            isLoggedIn = false;
        }

        /// <summary>
        /// 检查通信是否已连接（串口）
        /// </summary>
        /// <returns>已连接返回true，否则返回false</returns>
        private bool IsConnected()
        {
            // Reports only whether the port is open, not whether a device answers on it.
            SafeSerialPort activePort = GetActiveSerialPort();
            return activePort.IsOpen;
        }

        /// <summary>
        /// 获取当前连接类型描述
        /// </summary>
        /// <returns>连接类型字符串</returns>
        private string GetConnectionType()
        {
            SafeSerialPort activePort = GetActiveSerialPort();
            return "串口 " + activePort.PortName;
        }

        /// <summary>
        /// Writes one console line with the port settings and the IAP state flags, for tracing the
        /// upgrade sequence.
        /// </summary>
        private void IapTrace(string stage, string detail = "")
        {
            string portName = "N/A";
            int baud = 0;
            bool isOpen = false;

            // Any failure while reading the port is swallowed, and the defaults N/A, 0 and false
            // are logged in its place, so tracing does not interrupt the caller.
            try
            {
                SafeSerialPort activePort = GetActiveSerialPort();
                if (activePort != null)
                {
                    portName = activePort.PortName;
                    baud = activePort.BaudRate;
                    isOpen = activePort.IsOpen;
                }
            }
            catch
            {
                // Ignore trace-only failures.
            }

            string msg = string.Format(
                "[IAP-TRACE {0:HH:mm:ss.fff}] stage={1}, step={2}, upgrading={3}, port={4}, open={5}, baud={6}, switching={7}, ignoreFrameUntil={8:HH:mm:ss.fff}, rxCnt={9}, thread={10}",
                DateTime.Now,
                stage,
                bmsData.IapCurrentUpgradeStep,
                bmsData.IapIsUpgrading,
                portName,
                isOpen,
                baud,
                iap_isPortSwitching,
                iap_ignoreFrameErrorsUntil,
                bmsData.IapByteCnt,
                Thread.CurrentThread.ManagedThreadId);

            if (!string.IsNullOrWhiteSpace(detail))
            {
                msg += ", detail=" + detail;
            }

            // Goes only to the console, not to the IAP list box that show_add fills.
            Console.WriteLine(msg);
        }

        /// <summary>
        /// 等待响应接收或超时
        /// </summary>
        /// <param name="timeoutMs">超时时间（毫秒）</param>
        /// <param name="responseValidation">响应验证函数</param>
        /// <returns>收到有效响应返回true，超时返回false</returns>
        private bool WaitForResponse(int timeoutMs, Func<bool> responseValidation)
        {
            IapTrace("WaitForResponse.Enter", "timeoutMs=" + timeoutMs);
            // With no event object the method returns false at once, without waiting.
            if (iap_responseReceivedEvent == null)
            {
                IapTrace("WaitForResponse.Exit", "event_null");
                return false;
            }

            try
            {
                // Reset drops any signal left over from an earlier frame, so only a signal raised
                // after this point can wake the wait; bytes already received are still caught by
                // the polling check below.
                iap_responseReceivedEvent.Reset();
            }
            catch (System.ObjectDisposedException)
            {
                IapTrace("WaitForResponse.Exit", "event_disposed_on_reset");
                return false;
            }
            Stopwatch sw = Stopwatch.StartNew();

            // Each pass blocks at most 10 ms on the event, so the timeout is honoured to about 10
            // ms; a 200 ms timeout gives roughly 20 passes.
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                // Callers must have IapIsUpgrading set; otherwise this returns false on the first
                // pass without waiting. Clearing the flag during an upgrade ends any pending wait.
                if (iap_responseReceivedEvent == null || !bmsData.IapIsUpgrading)
                {
                    IapTrace("WaitForResponse.Exit", "upgrade_stopped_or_event_null");
                    return false;
                }

                // Use event first, then fallback to polling result.
                try
                {
                    if (iap_responseReceivedEvent.WaitOne(10))
                    {
                        if (responseValidation())
                        {
                            IapTrace("WaitForResponse.Exit", "response_ok, elapsedMs=" + sw.ElapsedMilliseconds);
                            return true;
                        }
                        // Event fired but validation didn't pass — must Reset
                        // before continuing, otherwise the stale signal causes
                        // the next WaitOne to return immediately with no data.
                        if (iap_responseReceivedEvent != null)
                        {
                            iap_responseReceivedEvent.Reset();
                        }
                    }
                }
                catch (System.ObjectDisposedException)
                {
                    IapTrace("WaitForResponse.Exit", "event_disposed_on_wait");
                    return false;
                }

                // Polling fallback: data may already be in buffer even when event signaling is missed.
                if (bmsData.IapByteCnt > 3 && bmsData.IapByteCnt >= bmsData.IapByteRcv[3])
                {
                    // The same validator decides here, so a complete frame can still be refused if
                    // its header does not match, and the wait then continues until the timeout.
                    if (responseValidation())
                    {
                        IapTrace("WaitForResponse.Exit", "response_ok_polling, elapsedMs=" + sw.ElapsedMilliseconds);
                        return true;
                    }
                }
            }

            IapTrace("WaitForResponse.Exit", "timeout, elapsedMs=" + sw.ElapsedMilliseconds);
            return false;
        }

        // 保存调试日志选项
        private void IAP_cb_isdebug_CheckedChanged(object sender, EventArgs e)
        {
            bmsData.IapDebugLevel1 = iap_cb_isdebug.Checked;
            bmsData.IapDebugLevel2 = iap_cb_isdebug.Checked;
        }

        /// <summary>
        /// Picks a restart point from IapCurrentUpgradeStep: step 4 continues writing from the
        /// saved address, and every other listed step starts again through BootStart. An unlisted
        /// step does nothing.
        /// </summary>
        private void ResumeUpgrade()
        {
            try
            {
                this.Invoke((Action)(() =>
                {
                    show_add($"从步骤 {bmsData.IapCurrentUpgradeStep} 恢复升级流程");
                }));

                // 根据升级步骤恢复升级流程
                switch (bmsData.IapCurrentUpgradeStep)
                {
                    case 0: // 未开始
                    case 1: // 获取版本信息
                        // 从头开始
                        this.Invoke((Action)(() =>
                        {
                            // BootStart is called only when the protocol box shows the Modbus
                            // entry. A non-numeric baud text makes Convert.ToInt64 throw, and
                            // Invoke passes that exception on to the catch below.
                            if (iap_comboBox_protocol.Text == IAP_MODBUS_PROTOCOL)
                                BootStart((int)Convert.ToInt64(iap_comboBox_BaudRate_boot.Text));
                        }));
                        break;

                    case 2: // 跳转到Boot
                    case 3: // 擦除FLASH
                        // 需要重新执行跳转和擦除
                        this.Invoke((Action)(() =>
                        {
                            show_add("需要重新执行Boot跳转和擦除操作");
                            if (iap_comboBox_protocol.Text == IAP_MODBUS_PROTOCOL)
                                BootStart((int)Convert.ToInt64(iap_comboBox_BaudRate_boot.Text));
                        }));
                        break;

                    case 4: // 写入APP数据
                        // 从当前地址继续写入
                        this.Invoke((Action)(() =>
                        {
                            show_add($"尝试从地址 0x{bmsData.IapCurrentWriteAddr:X8} 继续写入数据");
                            // The block loop runs on a pool thread and its result is discarded;
                            // the loop reaches the UI through its own Invoke calls.
                            Task.Run(() => ResumeWriteAppData());
                        }));
                        break;

                    case 5: // APP校验
                    case 6: // 跳转到APP
                    case 7: // 确认升级
                        // 尝试从头开始，因为大部分工作已经完成
                        this.Invoke((Action)(() =>
                        {
                            show_add("升级已接近完成，需要重新开始以确保数据完整性");
                            if (iap_comboBox_protocol.Text == IAP_MODBUS_PROTOCOL)
                                BootStart((int)Convert.ToInt64(iap_comboBox_BaudRate_boot.Text));
                        }));
                        break;
                }
            }
            catch (Exception ex)
            {
                this.Invoke((Action)(() =>
                {
                    // The step and the upgrading flag are left untouched, so a later reconnect can
                    // call this again from the same step.
                    show_add($"恢复升级失败: {ex.Message}");
                    // 恢复升级异常时保持升级状态，以便重连后继续尝试
                    show_add("恢复升级异常，保持升级状态以便重连");
                }));
            }
        }

        // 继续写入APP数据
        private bool ResumeWriteAppData()
        {
            // With no image in memory there is nothing to resume from, so the whole upgrade starts
            // again from boot.
            if (bmsData.IapCurrentAppData == null || bmsData.IapCurrentAppSize == 0)
            {
                this.Invoke((Action)(() =>
                {
                    show_add("升级数据丢失，需要重新开始升级");
                    if (iap_comboBox_protocol.Text == IAP_MODBUS_PROTOCOL)
                        BootStart((int)Convert.ToInt64(iap_comboBox_BaudRate_boot.Text));
                }));
                return false;
            }

            // Command 0x23 writes one block; the device replies with 0x23 | 0xC0 = 0xE3.
            byte CMD = 0x23;
            // The saved address serves both as the offset into IapCurrentAppData and as the
            // address sent in the frame.
            int WriteAddr = bmsData.IapCurrentWriteAddr;

            // 在跨线程调用外部方法前先保存需要的值
            int TotalSize = bmsData.IapCurrentAppSize;
            this.Invoke((Action)(() =>
            {
                this.UpdateProgressDisplay(WriteAddr, TotalSize);
            }));

            do
            {
                Clear_BYTE_RCV();
                // 139 bytes = 4 header bytes + 4 address bytes + 1 count byte + 128 data bytes + 2
                // checksum bytes.
                byte[] BYTE_TX = new byte[139];
                int index = 0;
                BYTE_TX[index++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16);
                BYTE_TX[index++] = 0x15;
                BYTE_TX[index++] = CMD;
                BYTE_TX[index++] = 139;
                // The address is sent high byte first: 0x00000480 goes out as 00 00 04 80.
                BYTE_TX[index++] = (byte)(WriteAddr >> 24);
                BYTE_TX[index++] = (byte)(WriteAddr >> 16);
                BYTE_TX[index++] = (byte)(WriteAddr >> 8);
                BYTE_TX[index++] = (byte)(WriteAddr >> 0);
                BYTE_TX[index++] = 128;

                for (int i = 0; i < 128; i++)
                {
                    // For the last block only the remaining bytes are copied. With 100 bytes left,
                    // the other 28 payload bytes stay zero from the new array, while the count
                    // byte still says 128.
                    if (WriteAddr + i >= bmsData.IapCurrentAppSize)
                        break;
                    BYTE_TX[index++] = bmsData.IapCurrentAppData[WriteAddr + i];
                }

                BYTE_TX[3] = 139;
                // The checksum covers the first 137 bytes, and its two result bytes fill the last
                // two positions in the order returned.
                byte[] check = Modbus_CheckSum(BYTE_TX, 137);
                BYTE_TX[137] = check[0];
                BYTE_TX[138] = check[1];

                SerialPort_Write(0, BYTE_TX, 139);

                bool response_ok = false;
                // Polls on its own for up to 100 × 10 ms, about 1 s, instead of calling
                // WaitForResponse, so it does not depend on the event or on IapIsUpgrading.
                for (int tt = 0; tt < 100; tt++)
                {
                    Delay(10);
                    if (bmsData.IapByteCnt > 3 && bmsData.IapByteCnt >= bmsData.IapByteRcv[3])
                    {
                        if (bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                            bmsData.IapByteRcv[1] == 0x15 &&
                            bmsData.IapByteRcv[2] == (CMD | 0xc0))
                        {
                            response_ok = true;
                            break;
                        }
                    }
                }

                // Adds an exact length test: the length byte must equal the received count, so a
                // reply with extra trailing bytes is refused.
                if (response_ok && bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                    bmsData.IapByteRcv[1] == 0x15 &&
                    bmsData.IapByteRcv[2] == (CMD | 0xc0) &&
                    bmsData.IapByteRcv[3] == bmsData.IapByteCnt)
                {
                    if (bmsData.IapByteRcv[8] == 0x4f && bmsData.IapByteRcv[9] == 0x4b) // OK
                    {
                        // Advances by a full 128 even after a short last block. With a 1000-byte
                        // image, the block at 896 moves the address to 1024, which ends the loop.
                        WriteAddr += 128;
                        // Saved after each acknowledged block, so a later resume starts at the
                        // first block not confirmed.
                        bmsData.IapCurrentWriteAddr = WriteAddr;

                        // 保存当前写入位置
                        this.Invoke((Action)(() =>
                        {
                            this.UpdateProgressDisplay(WriteAddr, bmsData.IapCurrentAppSize);
                            // With 128-byte steps this logs every eighth block.
                            if (WriteAddr % 1024 == 0)
                            {
                                show_add($"续传进度: {WriteAddr}/{bmsData.IapCurrentAppSize} 字节");
                            }
                        }));
                    }
                    else
                    {
                        this.Invoke((Action)(() =>
                        {
                            show_add($"续传写入FLASH失败！WriteAddr=0x{WriteAddr:X8}");
                        }));
                        // The saved address still points at the failed block, so a retry rewrites
                        // that block.
                        return false;
                    }
                }
                else
                {
                    this.Invoke((Action)(() =>
                    {
                        show_add($"续传写入失败！WriteAddr=0x{WriteAddr:X8}");
                    }));
                    return false;
                }

                Delay(10);
            } while (WriteAddr < bmsData.IapCurrentAppSize);

            // 在跨线程调用外部方法前先保存需要的值
            byte[] appData = bmsData.IapCurrentAppData;
            int appSize = bmsData.IapCurrentAppSize;

            this.Invoke((Action)(() =>
            {
                show_add("APP数据续传完成！");
                // Everything inside this Invoke, including verification, jump, the 300 ms delay
                // and confirmation, runs on the UI thread.
                bmsData.IapCurrentUpgradeStep = 5; // 校验中

                // 校验
                byte[] checksum = Modbus_CheckSum(appData, appSize);
                ushort crc16 = (ushort)((checksum[1] << 8) | checksum[0]);
                if (SerialPort_AppCheckSum(appSize, crc16))
                {
                    show_add("APP校验成功！");
                    bmsData.IapCurrentUpgradeStep = 6; // 跳转中

                    if (SerialPort_Clear2Jump())
                    {
                        show_add("APP跳转成功！");
                        bmsData.IapCurrentUpgradeStep = 7; // 确认中

                        // This Delay runs inside the Invoke, so the UI thread is blocked for 300 ms
                        // before confirmation is sent.
                        Delay(300);

                        if (SerialPort_Confirm())
                        {
                            show_add("确认升级成功！");
                            show_add("PASS！");

                            // 显示进度为100%
                            UpdateProgressDisplay(iap_progressBar1.Maximum, iap_progressBar1.Maximum);

                            // 设置升级状态为成功（绿色）
                            SetUpgradeStatusSuccess();

                            // 升级完成，清理状态
                            bmsData.IapIsUpgrading = false;
                            // Upgrade state is cleared only after confirmation succeeds. A failed
                            // verify, jump or confirm leaves the step at 5, 6 or 7, which
                            // ResumeUpgrade restarts from boot.
                            bmsData.IapCurrentUpgradeStep = 0;
                            bmsData.IapCurrentAppData = null;
                            bmsData.IapCurrentAppSize = 0;
                            bmsData.IapCurrentWriteAddr = 0;
                        }
                        else
                        {
                            show_add("确认升级失败！");
                        }
                    }
                    else
                    {
                        show_add("APP跳转失败！");
                    }
                }
                else
                {
                    show_add("APP校验失败！");
                }
            }));

            // True means only that every block was acknowledged; the outcome of verification and
            // confirmation is reported solely through the log.
            return true;
        }

        private void show_add(string str)
        {
            // 升级在工作线程上运行：列表框只在界面线程上更新
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so worker threads are not
                // blocked and messages appear in the order they were queued.
                this.BeginInvoke(new Action<string>(show_add), str);
                return;
            }
            // 未登录时只显示关键信息
                if (!iap_isLoggedIn)
            {
                // 定义关键错误关键词列表
                string[] criticalKeywords = { "成功", "失败", "错误", "完成", "中止", "超时", "连接", "断开" };
                // While iap_isLoggedIn is false, a message is kept only if it contains one of the
                // keywords as a substring; iap_isLoggedIn is a separate flag from isLoggedIn.
                bool isCriticalMessage = false;

                // 检查消息是否包含关键词
                foreach (string keyword in criticalKeywords)
                {
                    if (str.Contains(keyword))
                    {
                        isCriticalMessage = true;
                        break;
                    }
                }

                // 如果不是关键信息，直接返回不显示
                if (!isCriticalMessage)
                {
                    return;
                }
            }

            // The 10 slots form a ring: the counter is wrapped before use, so after slot 9 the
            // next message overwrites slot 0.
            bmsData.IapShowCnt %= 10;
            bmsData.IapStrShow[bmsData.IapShowCnt++] = "[" + DateTime.Now.ToString("HH:mm:ss.fff") + "] " + str;
            bmsData.IapShowFlg = 1;
            listbox_show();
        }

        /// <summary>
        /// 更新进度条显示
        /// </summary>
        private void UpdateProgressDisplay(int current, int maximum)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int, int>(UpdateProgressDisplay), current, maximum);
                return;
            }

            // Maximum is set before Value so the new value falls inside the new range; Math.Min
            // absorbs the overshoot from a short last block.
            iap_progressBar1.Maximum = maximum;
            iap_progressBar1.Value = Math.Min(current, maximum);
            // The product is computed in long to avoid overflow on large images; 600 of 1000 gives
            // 60%, and a zero maximum shows 0%.
            int percent = maximum > 0 ? (int)((long)current * 100 / maximum) : 0;
            iap_labelProgressValue.Text = $"{percent}%";
        }

        /// <summary>
        /// 更新升级状态标签
        /// </summary>
        private void UpdateUpgradeStatus(string status, Color color)
        {
            // Queued to the UI thread like show_add, so callers on any thread can set the label.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string, Color>(UpdateUpgradeStatus), status, color);
                return;
            }

            iap_labelUpgradeStatus.Text = status;
            iap_labelUpgradeStatus.ForeColor = color;
        }

        /// <summary>
        /// 设置升级状态为"升级中"（橙色）
        /// </summary>
        private void SetUpgradeStatusInProgress()
        {
            UpdateUpgradeStatus("升级中...", Color.Orange);
        }

        /// <summary>
        /// 设置升级状态为"通过"（绿色）
        /// </summary>
        private void SetUpgradeStatusSuccess()
        {
            UpdateUpgradeStatus("通过", Color.Green);
        }

        /// <summary>
        /// 设置升级状态为"失败"（红色）
        /// </summary>
        private void SetUpgradeStatusFailed()
        {
            UpdateUpgradeStatus("失败", Color.Red);
        }

        /// <summary>
        /// 获取当前活跃的串口实例
        /// </summary>
        /// <returns>当前串口实例</returns>
        private SafeSerialPort GetActiveSerialPort()
        {
            return SerialComm;
        }

        /// <summary>
        /// 获取App模式下的串口波特率
        /// </summary>
        private int GetAppBaudRate()
        {
            // An external port reports its own current rate; otherwise the fixed 19200 is
            // returned.
            if (UseExternalSerialPort)
            {
                return SerialComm.BaudRate;
            }
            else
            {
                return 19200;
            }
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void IAP_Form1_Load(object sender, EventArgs e)
        {
            RefreshComPorts(true);  // 只枚举串口设备，不创建串口

            // 初始化协议类型下拉框（只保留MODBUS选项）
            iap_comboBox_protocol.Items.Clear();
            // Only the Modbus entry is offered, which is the value the BootStart guards compare
            // against.
            iap_comboBox_protocol.Items.Add(IAP_MODBUS_PROTOCOL);
            iap_comboBox_protocol.SelectedIndex = 0;

            // 初始化波特率下拉框（设置默认值19200）
            InitializeBaudRateComboBox();
            // 初始化升级波特率下拉框（设置默认值19200）
            InitializeIapBootBaudRateComboBox();

            // 设置默认值
            iap_comboBox_markingcode.Text = "8802";

            // 设置 ToolTip
            toolTip1.SetToolTip(iap_listBox1, "单击当前行复制数据到粘贴板，双击滚动显示。");

            // 加载配置
            string iniPath = AppDomain.CurrentDomain.BaseDirectory + "\\config.ini";

            // Each key is read with an empty default, and empty values leave the defaults set
            // above.
            iap_textBox_file.Text = bmsLogic.IniReadValue("IAP", "FILENAME", iniPath, "");
            // 读取波特率 - 优先加载用户选择的波特率
            string savedBaudRateBoot = bmsLogic.IniReadValue("IAP", "BOOT_BAUDRATE", iniPath, "");
            if (!string.IsNullOrEmpty(savedBaudRateBoot))
            {
                iap_comboBox_BaudRate_boot.Text = savedBaudRateBoot;
            }

            // 加载末端代码和硬件版本配置
            string MarkingCode = bmsLogic.IniReadValue("IAP", "MARKING_CODE", iniPath, "");
            if (!string.IsNullOrEmpty(MarkingCode))
            {
                iap_comboBox_markingcode.Text = MarkingCode;
            }
            else
            {
                // 如果没有保存的值，使用默认值
                iap_comboBox_markingcode.Text = "8802";
            }
            string hwVersion = bmsLogic.IniReadValue("IAP", "HW_VERSION", iniPath, "");
            if (!string.IsNullOrEmpty(hwVersion))
            {
                iap_textBox_version.Text = hwVersion;
            }

            // 加载协议类型
            string protocol = bmsLogic.IniReadValue("IAP", "PROTOCOL", iniPath, "");
            if (!string.IsNullOrEmpty(protocol))
            {
                iap_comboBox_protocol.Text = protocol;
            }

            // 加载全检状态
            string allCheck = bmsLogic.IniReadValue("IAP", "ALL_CHECK", iniPath, "");
            if (!string.IsNullOrEmpty(allCheck))
            {
                // "1" or any casing of "true" checks the box; any other non-empty value clears it.
                iap_checkBox_allcheck.Checked = allCheck == "1" || allCheck.ToLower() == "true";
            }

            // 初始化debug选项
            iap_cb_isdebug.Checked = false;
            // Debug logging always starts off at load, whatever was chosen before.
            bmsData.IapDebugLevel1 = iap_cb_isdebug.Checked;
            bmsData.IapDebugLevel2 = iap_cb_isdebug.Checked;

            // 启动Timer
            iap_timer1.Interval = 100; // 100ms
            iap_timer1.Enabled = true;
        }

        /// <summary>
        /// 转换数据为十六进制字符串
        /// </summary>
        private string ConvertToHexString(byte[] data, int len)
        {
            return bmsLogic.BytesToHexString(data, len);
        }

        /// <summary>
        /// 跳转到Boot模式
        /// </summary>
        public bool SerialPort_JumpToBoot()
        {
            // Allows up to five sends; a timeout and a bad reply each use up one attempt.
            const int MAX_TIMEOUT_RETRIES = 5;
            int timeoutRetries = 0;

            // 添加超时重试机制（最多5次）
            while (timeoutRetries < MAX_TIMEOUT_RETRIES)
            {
                Clear_BYTE_RCV();

                byte[] BYTE_TX = new byte[10];
                int n = 0;
                // The outgoing address comes from GetMainModbusAddrHex read as hex, while replies
                // are compared with IapSlaveAddr, so the two values must agree for any reply to
                // pass.
                BYTE_TX[n++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16);
                BYTE_TX[n++] = 0x15;
                BYTE_TX[n++] = 0x20;
                BYTE_TX[n++] = 0x0a;
                BYTE_TX[n++] = 0x42;
                BYTE_TX[n++] = 0x4f;
                BYTE_TX[n++] = 0x4f;
                BYTE_TX[n++] = 0x54;
                BYTE_TX[n++] = 0x00;
                BYTE_TX[n++] = 0x00;

                int len = BYTE_TX.Length;
                // The length byte is rewritten to the full frame size, 10, which includes the two
                // checksum bytes.
                BYTE_TX[3] = (byte)len;
                byte[] checkSum = Modbus_CheckSum(BYTE_TX, len - 2);
                BYTE_TX[len - 2] = checkSum[0];
                BYTE_TX[len - 1] = checkSum[1];

                SerialPort_Write(0, BYTE_TX, BYTE_TX.Length);

                // 记录发送日志
                bool response_ok = false;
                show_add($"BOOT跳转TX (第{timeoutRetries + 1}次): " + ConvertToHexString(BYTE_TX, BYTE_TX.Length));

                // 根据连接方式选择等待时间
                int waitTime = bmsData.IapIsUsingBle ? 1500 : 200;  // BLE: 1500ms, 串口: 200ms

                // The expected reply command is 0x20 | 0xC0 = 0xE0. The validator accepts a frame
                // at least as long as its length byte; the exact-length test comes later.
                response_ok = WaitForResponse(waitTime, () =>
                {
                    return bmsData.IapByteCnt > 3 && bmsData.IapByteCnt >= bmsData.IapByteRcv[3] &&
                           bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                           bmsData.IapByteRcv[1] == 0x15 &&
                           bmsData.IapByteRcv[2] == 0xe0;
                });

                // 记录接收日志
                show_add($"BOOT跳转RX (第{timeoutRetries + 1}次): " + ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt));

                // 记录接收到的数据
                show_add($"检查响应: SlaveAddr期望={bmsData.IapSlaveAddr:X2}, 收到={bmsData.IapByteRcv[0]:X2}");
                show_add($"检查响应: 功能码期望=15, 收到={bmsData.IapByteRcv[1]:X2}");
                show_add($"检查响应: 响应码期望=E0, 收到={bmsData.IapByteRcv[2]:X2}");
                show_add($"检查响应: 长度字段={bmsData.IapByteRcv[3]:X2}, bmsData.IapByteCnt={bmsData.IapByteCnt}");
                // Dumps every received byte even after a timeout, which shows any partial frame
                // that did arrive.
                if (bmsData.IapByteCnt > 0)
                {
                    StringBuilder rxData = new StringBuilder();
                    for (int tt = 0; tt < bmsData.IapByteCnt; tt++)
                    {
                        rxData.Append($"{bmsData.IapByteRcv[tt]:X2} ");
                    }
                    show_add($"完整接收数据: " + rxData.ToString());
                }

                if (!response_ok)
                {
                    show_add($"BOOT跳转等待响应超时！(第{timeoutRetries + 1}次)");
                    // BLE设备可能需要更长时间响应，给额外机会
                    if (bmsData.IapIsUsingBle && timeoutRetries < MAX_TIMEOUT_RETRIES - 1)
                    {
                        show_add("BLE设备可能需要更多时间，等待500ms后重试...");
                        Delay(500);
                    }
                }
                else
                {
                    if (bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                        bmsData.IapByteRcv[1] == 0x15 && bmsData.IapByteRcv[2] == 0xe0 &&
                        bmsData.IapByteRcv[3] == bmsData.IapByteCnt)
                    {
                        show_add($"BOOT跳转RX检验成功！(第{timeoutRetries + 1}次)");
                        return (true);
                    }
                    else
                    {
                        show_add($"BOOT跳转RX检验失败！(第{timeoutRetries + 1}次)");
                    }
                    // After a bad reply there is a fixed 500 ms pause before the next send.
                    Delay(500);
                }

                timeoutRetries++;
            }

            return (false);
        }

        /// <summary>
        /// 检查版本
        /// 设备返回格式（共12字节）:
        /// 偏移0: Addr | 偏移1: Func(0x15) | 偏移2: CMD(0xE1) | 偏移3: Len
        /// 偏移4-7: MarkingCode (4字节ASCII)
        /// 偏移8-9: Version (2字节高字节先)
        /// 偏移10-11: CRC16
        /// </summary>
        public bool SerialPort_CheckVersion(ref string MarkingCode, ref int version)
        {
            show_add("=== SerialPort_CheckVersion 开始 ===");
            // The expected values are only logged here; the caller receives the device values and
            // does the comparing.
            show_add("预期配置: MarkingCode=\"" + OnUiThread(() => iap_comboBox_markingcode.Text) + "\", Version=" + OnUiThread(() => iap_textBox_version.Text));

            byte BOOT_CMD = 0x21;
            // The first send uses a cleared buffer; each later send clears it again at the top of
            // the loop.
            Clear_BYTE_RCV();

            // 命令帧（12字节总长）
            byte[] BYTE_TX = new byte[12];
            int n = 0;
            BYTE_TX[n++] = (byte)Convert.ToInt64(GetMainModbusAddrHex(), 16);  // 从站地址
            BYTE_TX[n++] = 0x15;      // 功能码（MODBUS_FUNC_BOOT）
            BYTE_TX[n++] = BOOT_CMD;   // 命令码 0x21 = 想要获取从机的当前版本
            BYTE_TX[n++] = 0x0a;      // 长度字段（下面按实际长度改写）
            BYTE_TX[n++] = 0x52;      // 'R' - 请求标记
            BYTE_TX[n++] = 0x45;      // 'E'
            BYTE_TX[n++] = 0x56;      // 'V'
            BYTE_TX[n++] = 0x45;      // 'E'
            BYTE_TX[n++] = 0x00;      // 保留
            BYTE_TX[n++] = 0x00;      // 保留

            int len = BYTE_TX.Length;  // 应该是12
            BYTE_TX[3] = (byte)len;  // BYTE_TX[3]是长度字段，总长12
            byte[] checkSum = Modbus_CheckSum(BYTE_TX, len - 2);
            BYTE_TX[len - 2] = checkSum[0];
            BYTE_TX[len - 1] = checkSum[1];

            // 记录命令帧到日志
            show_add($"命令帧: Addr=0x{BYTE_TX[0]:X2}, Func=0x15, CMD=0x{BOOT_CMD:X2}, Len={len}");

            int retry = 0;
            const int MAX_RETRY = 5;

            // At most five sends: the counter rises before each send, and a timeout on the fifth
            // returns false.
            while (retry <= MAX_RETRY)
            {
                retry++;

                if (retry > 1)
                {
                    Clear_BYTE_RCV();
                    show_add($"第{retry}次重试检查版本...");
                }

                SerialPort_Write(0, BYTE_TX, BYTE_TX.Length);

                show_add("检查硬件版本TX: " + ConvertToHexString(BYTE_TX, BYTE_TX.Length));

                // 根据连接方式选择超时时间
                int RCV_TIMEOUT = bmsData.IapIsUsingBle ? 1000 : 200;  // BLE: 1000ms, 串口: 200ms

                show_add($"等待设备响应 (超时{RCV_TIMEOUT}ms)...");
                bool response_ok = WaitForResponse(RCV_TIMEOUT, () => {
                    return bmsData.IapByteCnt > 3 && bmsData.IapByteCnt >= bmsData.IapByteRcv[3] &&
                           bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                           bmsData.IapByteRcv[1] == 0x15 && bmsData.IapByteRcv[2] == (BOOT_CMD | 0xc0);
                });

                if (!response_ok)
                {
                    string connTypeDesc = bmsData.IapIsUsingBle ? "BLE" : "串口";
                    show_add($"[{connTypeDesc}] 等待响应超时！bmsData.IapByteCnt={bmsData.IapByteCnt}");

                    // 记录接收到的部分数据
                    if (bmsData.IapByteCnt > 0)
                    {
                        show_add("部分接收数据: " + ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt));
                    }

                    if (retry < MAX_RETRY)
                    {
                        show_add($"准备重试 ({retry}/{MAX_RETRY})...");
                        continue;
                    }
                    show_add("=== 所有重试均失败，CheckVersion失败 ===");
                    return false;
                }

                show_add("检查硬件版本RX: " + ConvertToHexString(bmsData.IapByteRcv, bmsData.IapByteCnt));

                // 验证响应帧头部
                if (!(bmsData.IapByteRcv[0] == bmsData.IapSlaveAddr &&
                    bmsData.IapByteRcv[1] == 0x15 && bmsData.IapByteRcv[2] == (BOOT_CMD | 0xc0) &&
                    bmsData.IapByteRcv[3] == bmsData.IapByteCnt))
                {
                    show_add("检查硬件版本RX帧校验失败！");
                    show_add($"期望: Addr=0x{bmsData.IapSlaveAddr:X2}, Func=0x15, CMD=0x{BOOT_CMD | 0xc0:X2}, Len={bmsData.IapByteCnt}");
                    show_add($"实际: Addr=0x{bmsData.IapByteRcv[0]:X2}, Func=0x{bmsData.IapByteRcv[1]:X2}, CMD=0x{bmsData.IapByteRcv[2]:X2}, Len={bmsData.IapByteRcv[3]}");
                    show_add("=== SerialPort_CheckVersion 失败（帧校验错误） ===");
                    return false;
                }

                // 响应帧格式: [Addr][Func][CMD][Len][ID0][ID1][ID2][ID3][VerH][VerL][CRC_L][CRC_H] (12字节)
                // 偏移4-7: 末端代码(4字节ASCII)   如 "8802"
                // 偏移8-9: 版本号(2字节,高字节在前)
                // 偏移10-11: CRC

                // 偏移4-7: 末端代码(4字节ASCII)
                byte[] mCodeBytes = new byte[4];
                for (int i = 0; i < 4; i++)
                    mCodeBytes[i] = bmsData.IapByteRcv[4 + i];
                // Encoding.Default depends on the runtime (the ANSI code page on .NET Framework,
                // UTF-8 on .NET Core); 4 ASCII bytes decode the same under both.
                MarkingCode = System.Text.Encoding.Default.GetString(mCodeBytes);

                // 偏移8-9: 版本号(高字节在前!)
                byte[] verBytes = new byte[2];
                for (int i = 0; i < 2; i++)
                    verBytes[i] = bmsData.IapByteRcv[8 + i];
                // verBytes[0]为高字节, verBytes[1]为低字节
                version = (verBytes[0] << 8) | verBytes[1];

                show_add($"设备返回: MarkingCode=\"{MarkingCode}\", Version={version}");
                show_add("MarkingCode原始字节: " + ConvertToHexString(mCodeBytes, 4));
                show_add("Version原始字节: " + ConvertToHexString(verBytes, 2));

                show_add("检查硬件版本RX校验成功");
                show_add("=== SerialPort_CheckVersion 成功 ===");
                return true;
            }

            show_add("=== 所有重试均失败，CheckVersion失败 ===");
            return false;
        }
    }
}
