/*
 * Manages the serial-port side of the form: it fills the port drop-down from a SetupAPI device
 * query (falling back to bare port names), records which device a connection belongs to, and tears
 * a connection down when that device disappears or the port reports errors. Windows device-change
 * messages arrive in WndProc and are debounced by a one-shot thread-pool timer. The device list is
 * read on that timer thread and handed back to the UI thread through BeginInvoke for removal or
 * arrival handling. Removal and serial errors both end in DisconnectSerialPort, which clears the
 * bmsData connection fields that SaveCurrentDeviceInfo set; afterwards a port is reselected from
 * bmsData.RecentConnectedPorts. The rest builds the baud-rate lists and derives temperature
 * hysteresis lists for four threshold drop-downs by interpolating a resistance table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        /// <summary>
        /// 刷新窗口com口列表
        /// </summary>
        /// <param name="autoSelect">是否自动选择端口（默认：true，断开时传 false）</param>
        private void RefreshComPorts(bool autoSelect = true)
        {
            // 清空当前显示
            comboBox_ComPort.Items.Clear();

            // 使用 SetupAPI 获取详细设备信息
            List<SetupApiHelper.ComPortInfo> comPortDevices = SetupApiHelper.GetComPortInfos();

            // 如果 SetupAPI 获取失败，回退到传统方式
            if (comPortDevices.Count == 0)
            {
                // This path runs only when SetupAPI returns no devices at all. Its entries are
                // bare names such as COM3, with no description and no Bluetooth filtering.
                // ExtractPortName returns such items whole, and SelectPortInComboBox matches them
                // by equality.
                foreach (var port in SerialPort.GetPortNames())
                {
                    comboBox_ComPort.Items.Add(port);
                }
            }
            else
            {
                // 使用 SetupAPI 获取的详细信息
                foreach (var device in comPortDevices)
                {
                    string friendlyName = device.FriendlyName;

                    // 过滤掉蓝牙动态串口（这些端口无法使用，会干扰热插拔检测）
                    if (friendlyName.Contains("蓝牙"))
                    {
                        // Skipped entries are not replaced by the fallback list, so when every
                        // device found is a Bluetooth one the drop-down ends up empty.
                        continue;  // 跳过蓝牙动态串口
                    }

                    // 重新排序：将端口号放在最前面
                    // 原格式：USB串行设备(COM10)
                    // 新格式：COM10 (USB串行设备)
                    string displayText = ReorderPortName(friendlyName);

                    // Items are stored as display strings. The port name is recovered later by
                    // ExtractPortName, or by the leading COM match in HandleDeviceRemoval.
                    comboBox_ComPort.Items.Add(displayText);
                }
            }

            // 默认选择第一个端口
            if (autoSelect && comboBox_ComPort.Items.Count > 0)
            {
                // Items.Clear above already dropped the selection. With autoSelect false the box
                // is left with nothing selected, and the caller picks the item, as the hotplug
                // handlers do.
                comboBox_ComPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 重新排序端口名称：将 COM 端口号放在最前面
        /// </summary>
        private string ReorderPortName(string friendlyName)
        {
            // 查找括号位置
            int bracketStart = friendlyName.IndexOf("(");
            int bracketEnd = friendlyName.IndexOf(")");

            // Only the first '(' and the first ')' are used. The second condition also rejects a
            // ')' that appears before the '('. For example, 'Device(COM7)' becomes 'COM7
            // (Device)', while text without both brackets is returned unchanged.
            if (bracketStart > -1 && bracketEnd > bracketStart)
            {
                // 提取设备描述（括号前的部分）
                string deviceDesc = friendlyName.Substring(0, bracketStart).Trim();

                // 提取端口名
                string portName = friendlyName.Substring(bracketStart + 1, bracketEnd - bracketStart - 1).Trim();

                // 重新组合：COM口 (设备描述)
                return $"{portName} ({deviceDesc})";
            }

            // 如果格式不对，返回原字符串
            return friendlyName;
        }

        /// <summary>
        /// 与串口断开连接
        /// </summary>
        private void DisconnectSerialPort(string reason = "未知原因")
        {
            // 防止并发断开（后台线程和 UI 线程可能同时检测到拔出）
            if (Interlocked.CompareExchange(ref _isDisconnecting, 1, 0) != 0) return;

            // A second caller that finds _isDisconnecting already at 1 returns at once, without
            // waiting for this cleanup. Each step below has its own try/catch, so a failure in one
            // (timers, polling box, port close, sleep restore, UI) is logged and the rest still
            // run. The finally clears the flag so a later disconnect is not blocked.
            try
            {
                // 保存旧端口名称（用于日志）
                string oldPort = bmsData.CurrentPortName ?? "未知端口";
                if (!string.IsNullOrEmpty(bmsData.CurrentDeviceInstanceId))
                {
                    // Only the last backslash-separated segment of the instance ID is appended to
                    // the log text; an ID of the form A\B\C on COM5 gives 'COM5 (C)'. With no
                    // stored port name the literal fallback text is used.
                    oldPort += $" ({bmsData.CurrentDeviceInstanceId.Split('\\').LastOrDefault()})";
                }

                // 停止所有定时器
                try
                {
                    if (timer_DataReceived_Check != null)
                    {
                        timer_DataReceived_Check.Enabled = false;
                        timer_DataReceived_Check.Stop();
                    }
                    if (timer_SettingOvertime != null)
                    {
                        timer_SettingOvertime.Stop();
                    }
                    if (timer_Send != null && timer_Send.Enabled)
                    {
                        timer_Send.Stop();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"停止定时器时出错: {ex.Message}");
                }

                // 取消轮询
                try
                {
                    // Polling is switched off before the port is closed below.
                    if (checkBox_Polling.Checked)
                    {
                        checkBox_Polling.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"取消轮询时出错: {ex.Message}");
                }

                // 关闭串口（在后台线程执行，避免 UI 卡顿）
                // 先取消事件订阅，避免断开后串口残余数据触发回调输出脏日志
                try
                {
                    // Removing a handler that is not attached does nothing for .NET events, so a
                    // repeated disconnect does not fail here.
                    SerialComm.DataReceived -= SerialComm_DataReceived;
                    SerialComm.ErrorReceived -= SerialComm_ErrorReceived;
                    SerialComm.SafeDiscardBuffers();
                    // Reset and its log line are passed as the callback to CloseAsync rather than
                    // being called directly here.
                    SerialComm.CloseAsync(() => {
                        SerialComm.Reset();
                        Console.WriteLine("[资源清理] 串口已异步关闭并重建");
                    });
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"关闭串口时出错: {ex.Message}");
                }

                // 恢复系统休眠
                try
                {
                    if (systemManagement != null)
                    {
                        systemManagement.RestoreSleep();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"恢复系统休眠时出错: {ex.Message}");
                }

                // 清除设备信息
                bmsData.CurrentDeviceInstanceId = null;
                // Clearing these makes hasActiveConnection false in HandleDeviceRemoval, so a
                // later removal message does not disconnect again.
                bmsData.CurrentDeviceHardwareId = null;
                bmsData.CurrentPortName = null;
                
                // 清除接收缓冲区
                DataReceived_Length = 0;
                // The receive length and buffer are zeroed so nothing left from this session is
                // read by the next connection.
                Array.Clear(DataReceived_Buff, 0, DataReceived_Buff.Length);

                // 重置连接状态标志
                bmsData.DeviceInfoReady = false;
                bmsData.BmsCfgReady = false;
                // Taken under serialErrorLock, the same lock SerialComm_ErrorReceived uses. This
                // keeps a frame error on the port's event thread from reading a half-reset window.
                // DateTime.MinValue is the 'unset' marker that both methods test.
                lock (serialErrorLock)
                {
                    serialFrameErrorBurstCount = 0;
                    serialFrameErrorWindowStart = DateTime.MinValue;
                    serialLastDataReceivedAt = DateTime.MinValue;
                }
                Console.WriteLine("[资源清理] 已重置通信状态变量");

                // 更新UI
                try
                {
                    // Restores the controls to their disconnected state: port, baud and address
                    // editing enabled, polling disabled, the status LED black and the device label
                    // '--'.
                    button_OpenComPort.Text = "连接端口";
                    comboBox_ComPortBaudRate.Enabled = true;
                    comboBox_ComPort.Enabled = true;
                    textBox_mainmodbusaddr.Enabled = true;
                    checkBox_Polling.Enabled = false;
                    checkBox_Polling.Checked = false;
                    toolStripStatusLabel_LED1.ForeColor = Color.Black;
                    toolStripStatusLabel_LED1.Text = "●";
                    toolStripStatusLabel_CurrentDevice.Text = "--";
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"更新UI时出错: {ex.Message}");
                }

                tip_show($"端口 {oldPort} 已断开！原因: {reason}");
                
                Console.WriteLine($"[断开清理] 端口: {oldPort}, 原因: {reason}");
            }
            finally
            {
                Interlocked.Exchange(ref _isDisconnecting, 0);
            }
        }

        /// <summary>
        /// 保存当前连接的设备信息
        /// </summary>
        private void SaveCurrentDeviceInfo(string portName)
        {
            // CurrentPortName is set before the SetupAPI query, so it survives when the query or
            // lookup throws; the catch clears only the two ID fields.
            try
            {
                // 保存端口名称
                bmsData.CurrentPortName = portName;
                Console.WriteLine($"[调试] 正在保存设备信息，端口名: {portName}");

                // 优先使用 SetupAPI 获取完整的设备信息
                List<SetupApiHelper.ComPortInfo> comPortInfos = SetupApiHelper.GetComPortInfos();

                Console.WriteLine($"[调试] 找到 {comPortInfos.Count} 个COM口设备");
                foreach (var info in comPortInfos)
                {
                    Console.WriteLine($"[调试] - {info.PortName}: FriendlyName={info.FriendlyName}, InstanceId={info.DeviceInstanceId ?? "null"}, HardwareId={info.HardwareId ?? "null"}");
                }

                // This is an exact string compare on PortName. portName must therefore be the bare
                // name such as 'COM3', not the 'COM3 (description)' display text; a display string
                // falls into the else branch.
                var comPortInfo = comPortInfos.FirstOrDefault(d => d.PortName == portName);

                if (comPortInfo != null)
                {
                    // 保存设备实例ID（唯一标识，用于精准检测）
                    bmsData.CurrentDeviceInstanceId = comPortInfo.DeviceInstanceId;
                    
                    // 保存硬件ID（父设备标识，用于兼容性检测）
                    bmsData.CurrentDeviceHardwareId = comPortInfo.HardwareId;

                    // 优先显示端口号和VID:PID，用设备实例ID的一部分区分
                    string deviceIdDisplay = portName;
                    // The regexes are case-sensitive and need four uppercase hex digits after VID_
                    // and PID_. For a HardwareId containing 'VID_ABCD&PID_1234' on COM3 the label
                    // reads 'COM3 (ABCD:1234)'. Otherwise, or when HardwareId is empty, it shows
                    // just 'COM3'.
                    if (!string.IsNullOrEmpty(comPortInfo.HardwareId))
                    {
                        // 提取 VID 和 PID
                        var vidMatch = Regex.Match(comPortInfo.HardwareId, @"VID_([0-9A-F]{4})");
                        var pidMatch = Regex.Match(comPortInfo.HardwareId, @"PID_([0-9A-F]{4})");
                        
                        if (vidMatch.Success && pidMatch.Success)
                        {
                            deviceIdDisplay = $"{portName} ({vidMatch.Groups[1].Value}:{pidMatch.Groups[1].Value})";
                        }
                    }
                    toolStripStatusLabel_CurrentDevice.Text = deviceIdDisplay;

                    Console.WriteLine($"[设备信息] 端口: {portName}");
                    Console.WriteLine($"[设备信息] 实例ID: {bmsData.CurrentDeviceInstanceId ?? "null"}");
                    Console.WriteLine($"[设备信息] 硬件ID: {bmsData.CurrentDeviceHardwareId ?? "null"}");

                    // 将当前连接的端口添加到最近连接列表
                    bmsData.AddRecentConnectedPort(portName);
                }
                else
                {
                    // 未找到设备信息，使用端口号作为标识
                    Console.WriteLine($"[警告] 无法在设备列表中找到端口 {portName}");
                    // With both IDs null, HandleDeviceRemoval falls back to matching on the port
                    // name alone.
                    bmsData.CurrentDeviceInstanceId = null;
                    bmsData.CurrentDeviceHardwareId = null;
                    
                    // 将当前连接的端口添加到最近连接列表
                    bmsData.AddRecentConnectedPort(portName);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("保存设备信息时出错: " + ex.GetType().Name + " - " + ex.Message);
                Console.WriteLine("堆栈跟踪: " + ex.StackTrace);
                // On this path the port is not added to the recent-port list.
                bmsData.CurrentDeviceInstanceId = null;
                bmsData.CurrentDeviceHardwareId = null;
            }
        }

        /// <summary>
        /// 串口错误接收事件处理（检测物理拔出）
        /// </summary>
        private void SerialComm_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // SerialPort raises ErrorReceived on a secondary thread, not the UI thread. This
            // method therefore touches no controls itself and hands the disconnect to the UI
            // thread through BeginInvoke at the end.
            string serialCtx;
            // 处理串口错误（如物理拔出）
            Console.WriteLine($"[串口错误] 错误类型: {e.EventType}");

            // IAP内部端口切换时，边界样本可能导致瞬时帧错误；忽略该类事件，避免误断开
            if (iap_isPortSwitching)
            {
                Console.WriteLine("[串口错误] IAP内部切换波特率期间，忽略错误事件");
                // This check applies to every error type, RXOver and Overrun included.
                return;
            }

            // remainMs is used only for the context string; a negative value, meaning the window
            // has already passed, prints as 0.
            double remainMs = (iap_ignoreFrameErrorsUntil - DateTime.Now).TotalMilliseconds;
            // serialCtx is built once here and captured by the BeginInvoke closure. The disconnect
            // log therefore shows the state at the time of the error, not at the time of the
            // disconnect.
            serialCtx = $"Baud={SerialComm.BaudRate}, IsUpgrading={bmsData.IapIsUpgrading}, Step={bmsData.IapCurrentUpgradeStep}, PortSwitching={iap_isPortSwitching}, IgnoreRemainMs={(remainMs > 0 ? ((int)remainMs).ToString() : "0")}";

            if (e.EventType == SerialError.Frame)
            {
                // Step6/7 跳转确认窗口期：波特率切换导致非法帧，直接忽略，不计入统计
                if (DateTime.Now < iap_ignoreFrameErrorsUntil && bmsData.IapIsUpgrading
                    && bmsData.IapCurrentUpgradeStep >= 6)
                {
                    // Only frame errors get this time-window exemption, and only while an upgrade
                    // is running at step 6 or later. Frame errors in earlier steps are still
                    // counted.
                    double remain = (iap_ignoreFrameErrorsUntil - DateTime.Now).TotalMilliseconds;
                    Console.WriteLine($"[串口错误] Step{bmsData.IapCurrentUpgradeStep}跳转保护期内Frame错误，忽略 (剩余{Math.Max(0, (int)remain)}ms), {serialCtx}");
                    return;
                }

                bool shouldDisconnect = false;
                int burstCount;
                double msSinceLastRx = -1;
                DateTime now = DateTime.Now;

                lock (serialErrorLock)
                {
                    // The window opens on the first error and does not slide. If it is unset, or
                    // more than SerialFrameErrorWindowMs has passed since it opened, it restarts
                    // at now with the count at 0. With a threshold of 3 and a 1000 ms window,
                    // errors at 0, 400 and 900 ms reach 3 and disconnect. Errors at 0, 400 and
                    // 1100 ms leave the count at 1, because the third opens a new window.
                    if (serialFrameErrorWindowStart == DateTime.MinValue ||
                        (now - serialFrameErrorWindowStart).TotalMilliseconds > SerialFrameErrorWindowMs)
                    {
                        serialFrameErrorWindowStart = now;
                        serialFrameErrorBurstCount = 0;
                    }

                    serialFrameErrorBurstCount++;
                    burstCount = serialFrameErrorBurstCount;

                    // The time since the last receive is only logged. A value of -1 means no
                    // receive time has been recorded, and it prints as N/A.
                    if (serialLastDataReceivedAt != DateTime.MinValue)
                    {
                        msSinceLastRx = (now - serialLastDataReceivedAt).TotalMilliseconds;
                    }

                    shouldDisconnect = serialFrameErrorBurstCount >= SerialFrameErrorBurstThreshold;
                    if (shouldDisconnect)
                    {
                        // Reaching the threshold resets the counter and window inside the lock, so
                        // the next frame error counts from 1 again.
                        serialFrameErrorBurstCount = 0;
                        serialFrameErrorWindowStart = DateTime.MinValue;
                    }
                }

                Console.WriteLine($"[串口错误] Frame累计={burstCount}/{SerialFrameErrorBurstThreshold} (窗口{SerialFrameErrorWindowMs}ms), SinceLastRx={(msSinceLastRx < 0 ? "N/A" : msSinceLastRx.ToString("F0") + "ms")}, {serialCtx}");

                // Below the threshold only the log line above is written, and the connection stays
                // open.
                if (!shouldDisconnect)
                {
                    Console.WriteLine("[串口错误] 单次/低频Frame错误，暂不主动断开");
                    return;
                }

                Console.WriteLine("[串口错误] Frame错误达到阈值，执行断开");
            }
            else if (e.EventType != SerialError.RXOver && e.EventType != SerialError.Overrun)
            {
                // RXParity and TXFull end here with only the first log line. RXOver and Overrun
                // skip the counting and disconnect on their first occurrence.
                return;
            }

            // Frame/RXOver/Overrun 均表明通信不可用，统一触发断开处理
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // BeginInvoke throws when the form has no window handle, so that case is skipped
                // and the error is dropped. Concurrent disconnects from this path and the hotplug
                // path are stopped by the _isDisconnecting guard.
                this.BeginInvoke(new Action(() =>
                {
                    Console.WriteLine($"[串口错误] 执行断开处理: {e.EventType}, {serialCtx}");
                    DisconnectSerialPort($"串口错误 ({e.EventType})");
                }));
            }
        }

        /// <summary>
        /// 重写 WndProc 捕获系统菜单消息和处理设备插拔通知
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 处理标题栏右键菜单展开消息
            if (m.Msg == WM_NCRBUTTONDOWN && m.WParam.ToInt32() == HTCAPTION) // 标题栏区域
            {
                // With no custom menu, control falls through to base.WndProc and the system menu
                // appears as usual.
                if (iap_titleContextMenu != null)
                {
                    // LParam holds screen coordinates as signed 16-bit values (negative on a monitor
                    // left of or above the primary one): x in the low 16 bits and y in the high 16
                    // bits. The custom menu is shown at the click point.
                    Point pos = new Point((short)(m.LParam.ToInt32() & 0xFFFF), (short)(m.LParam.ToInt32() >> 16 & 0xFFFF));
                    iap_titleContextMenu.Show(pos);
                    // 不调用 base.WndProc，阻止系统菜单弹出，用自己的菜单替代
                    return;
                }
            }
            // 处理设备变化消息 (WM_DEVICECHANGE = 0x0219)
            else if (m.Msg == WM_DEVICECHANGE)
            {
                // Only the event code in wParam is read; LParam is not inspected. The hotplug path
                // later re-queries the full device list to find out what changed.
                int wParam = m.WParam.ToInt32();

                Console.WriteLine($"[WndProc] 收到设备变化消息: WM_DEVICECHANGE, wParam=0x{wParam:X4}");

                // 处理不同的设备事件类型
                switch (wParam)
                {
                    case DBT_DEVICEARRIVAL:
                        Console.WriteLine($"[WndProc] -> 设备插入 (DBT_DEVICEARRIVAL)");
                        // Arrival and removal both go through the same debounce, and neither does
                        // device work on this UI-thread message call.
                        ScheduleHotplugCheck(false);
                        break;

                    case DBT_DEVICEREMOVECOMPLETE:
                        Console.WriteLine($"[WndProc] -> 设备移除 (DBT_DEVICEREMOVECOMPLETE)");
                        ScheduleHotplugCheck(true);
                        break;

                    default:
                        Console.WriteLine($"[WndProc] -> 其他设备事件: 0x{wParam:X4}");
                        break;
                }
            }

            // Every device-change message, and every message not consumed by the title-bar branch,
            // reaches the base handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 调度热插拔检测（防抖处理）
        /// </summary>
        private void ScheduleHotplugCheck(bool isDeviceRemoval)
        {
            // Each call disposes the pending timer and starts a new one-shot timer (period
            // Timeout.Infinite). A burst of messages therefore produces one HandleHotplugEvent,
            // HOTPLUG_DEBOUNCE_MS after the last message. Only the last call's isDeviceRemoval
            // survives, so an arrival followed within the delay by a removal is handled as a
            // removal. _hotplugLock serialises the dispose-and-replace.
            lock (_hotplugLock)
            {
                // 重置防抖定时器
                _hotplugDebounceTimer?.Dispose();

                // 创建新的防抖定时器
                _hotplugDebounceTimer = new System.Threading.Timer(_ =>
                {
                    // System.Threading.Timer callbacks run on a thread-pool thread, so this call
                    // is not on the UI thread.
                    HandleHotplugEvent(isDeviceRemoval);
                }, null, HOTPLUG_DEBOUNCE_MS, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 处理热插拔事件（使用后台线程获取设备列表）
        /// </summary>
        private void HandleHotplugEvent(bool isDeviceRemoval)
        {
            // The SetupAPI enumeration runs here, off the UI thread. Only the resulting list is
            // passed on to the UI thread, where the removal and arrival handlers change bmsData
            // and the combo box.
            try
            {
                Console.WriteLine($"[热插拔] 开始处理事件，类型: {(isDeviceRemoval ? "设备移除" : "设备插入")}");

                // 在后台线程获取设备列表，避免阻塞 UI 线程和消息循环
                List<SetupApiHelper.ComPortInfo> availableDevices = null;
                try
                {
                    availableDevices = SetupApiHelper.GetComPortInfos();
                    Console.WriteLine($"[热插拔] 后台线程获取到 {availableDevices.Count} 个设备");
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"[热插拔] 获取设备列表失败: {ex.Message}");
                    // A failed enumeration drops this event entirely; nothing is refreshed until
                    // the next device message.
                    return;
                }

                // 使用 BeginInvoke（异步）更新 UI，避免阻塞消息循环
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    // The closure captures the snapshot taken above. RefreshComPorts then runs its
                    // own SetupAPI query, so the combo-box items and this snapshot come from two
                    // separate reads.
                    this.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            if (isDeviceRemoval)
                            {
                                HandleDeviceRemoval(availableDevices);
                            }
                            else
                            {
                                HandleDeviceArrival(availableDevices);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the handlers are caught here, so they do not escape
                            // from the BeginInvoke callback into the message loop.
                            Console.WriteLine($"[热插拔] UI 更新失败: {ex.Message}");
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[热插拔] 处理事件时出错: {ex.Message}");
            }
        }

        /// <summary>
        /// 处理设备移除事件（使用精准设备ID匹配）
        /// </summary>
        private void HandleDeviceRemoval(List<SetupApiHelper.ComPortInfo> availableDevices)
        {
            // Runs on the UI thread. The connection is judged from the bmsData fields set by
            // SaveCurrentDeviceInfo, not from SerialComm.IsOpen. The instance ID is preferred over
            // the port name because it is specific to one device instance.
            Console.WriteLine($"[热插拔-移除] 当前串口状态: IsOpen={SerialComm?.IsOpen}, DeviceInstanceId={bmsData.CurrentDeviceInstanceId ?? "null"}");

            // 检查当前连接的设备是否被拔出
            bool disconnected = false;
            bool hasActiveConnection = !string.IsNullOrEmpty(bmsData.CurrentDeviceInstanceId) || !string.IsNullOrEmpty(bmsData.CurrentPortName);
            
            if (hasActiveConnection)
            {
                // 优先使用设备实例ID进行精准匹配
                if (!string.IsNullOrEmpty(bmsData.CurrentDeviceInstanceId))
                {
                    Console.WriteLine($"[热插拔-移除] 使用精准匹配模式（设备实例ID）");
                    // Removing some other device leaves this instance ID in the list, so the
                    // connection is kept.
                    bool deviceStillExists = availableDevices.Any(d => d.DeviceInstanceId == bmsData.CurrentDeviceInstanceId);
                    Console.WriteLine($"[热插拔-移除] 设备是否仍存在: {deviceStillExists}");

                    if (!deviceStillExists)
                    {
                        // 当前连接的设备被拔出了（通过唯一的设备实例ID精准匹配）
                        Console.WriteLine($"[热插拔-移除] ✓ 检测到当前连接的设备已移除，准备断开连接");
                        disconnected = true;
                        DisconnectSerialPort("设备已被物理移除");
                    }
                    else
                    {
                        Console.WriteLine($"[热插拔-移除] 当前连接的设备仍然存在，可能是其他设备变化");
                    }
                }
                // 降级方案：使用端口名称匹配（适用于旧设备或没有设备实例ID的设备）
                else if (!string.IsNullOrEmpty(bmsData.CurrentPortName))
                {
                    Console.WriteLine($"[热插拔-移除] 使用降级匹配模式（端口名称）");
                    // Used only when no instance ID was stored, for example after
                    // SaveCurrentDeviceInfo could not find the port in the SetupAPI list.
                    bool portStillExists = availableDevices.Any(d => d.PortName == bmsData.CurrentPortName);
                    Console.WriteLine($"[热插拔-移除] 端口是否仍存在: {portStillExists}");

                    if (!portStillExists)
                    {
                        // 当前连接的端口被拔出了
                        Console.WriteLine($"[热插拔-移除] ✓ 检测到当前连接的端口已移除，准备断开连接");
                        disconnected = true;
                        DisconnectSerialPort("端口已被移除");
                    }
                    else
                    {
                        Console.WriteLine($"[热插拔-移除] 当前连接的端口仍然存在，可能是其他设备变化");
                    }
                }

                // 检测到插拔后，界面状态已由 DisconnectSerialPort 恢复到初始状态
                if (disconnected)
                {
                    Console.WriteLine($"[热插拔-移除] 设备已移除，界面已恢复到初始状态，等待用户重新选择");
                }
            }
            else
            {
                // 如果当前没有连接设备，不要调用 DisconnectSerialPort
                Console.WriteLine($"[热插拔-移除] 当前没有记录的连接设备，仅刷新端口列表并保持选择");
            }

            // 保存当前选中的端口（仅在未断开连接时需要恢复选择）
            string currentSelectedPort = null;
            // The selection is read before RefreshComPorts clears the items. The regex takes the
            // leading COMn from display text such as 'COM3 (desc)' and also from a bare 'COM3'.
            if (comboBox_ComPort.SelectedItem != null)
            {
                string selectedText = comboBox_ComPort.SelectedItem.ToString();
                Match match = Regex.Match(selectedText, @"^(COM\d+)");
                if (match.Success)
                {
                    currentSelectedPort = match.Groups[1].Value;
                }
            }

            // 刷新端口列表
            RefreshComPorts(autoSelect: false);

            // 如果刚刚断开连接（拔出），选择最近连接过的可用端口
            // 如果没有断开（插入其他设备或正常刷新），恢复之前的选择
            if (disconnected)
            {
                // 刚刚断开了连接，选择最近连接的端口
                SelectPreviousConnectedPort(availableDevices);
            }
            else if (!string.IsNullOrEmpty(currentSelectedPort))
            {
                // 尝试恢复之前选择的端口
                if (availableDevices.Any(d => d.PortName == currentSelectedPort))
                {
                    // 使用部分匹配查找（端口可能带有备註）
                    SelectPortInComboBox(currentSelectedPort);
                    Console.WriteLine($"[热插拔-移除] 已恢复之前的选择: {currentSelectedPort}");
                }
                else
                {
                    // 之前的端口不可用，选择最近连接的端口
                    SelectPreviousConnectedPort(availableDevices);
                }
            }
            else
            {
                // 之前没有选择端口，选择最近连接的端口
                SelectPreviousConnectedPort(availableDevices);
            }
        }

        /// <summary>
        /// 选择之前连接过的可用端口（用于拔出设备后的智能选择）
        /// </summary>
        private void SelectPreviousConnectedPort(List<SetupApiHelper.ComPortInfo> availableDevices)
        {
            // Walks RecentConnectedPorts in its stored order and selects the first entry present
            // in availableDevices. If none is present it selects the first item in the box, and
            // with an empty box it leaves nothing selected. Its logic matches
            // SelectMostRecentConnectedPort; only the log text differs.
            try
            {
                Console.WriteLine($"[智能选择] 最近连接列表: [{string.Join(", ", bmsData.RecentConnectedPorts)}]");

                // 查找最近连接的端口中可用的端口（第一个可用的）
                foreach (var recentPort in bmsData.RecentConnectedPorts)
                {
                    bool portExists = availableDevices.Any(d => d.PortName == recentPort);
                    if (portExists)
                    {
                        SelectPortInComboBox(recentPort);
                        Console.WriteLine($"[智能选择] 已选择最近连接的端口: {recentPort}");
                        return;
                    }
                    else
                    {
                        Console.WriteLine($"[智能选择] 最近连接的端口 {recentPort} 不可用，尝试下一个");
                    }
                }

                // 如果没有找到历史端口，选择第一个可用端口
                if (comboBox_ComPort.Items.Count > 0)
                {
                    comboBox_ComPort.SelectedIndex = 0;
                    Console.WriteLine($"[智能选择] 最近连接的端口都不可用，已选择第一个可用端口: {comboBox_ComPort.Text}");
                }
                else
                {
                    Console.WriteLine($"[智能选择] 没有可用的端口");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[智能选择] 选择端口时出错: {ex.Message}");
            }
        }

        /// <summary>
        /// 在 ComboBox 中选择指定端口（支持带备註的端口名）
        /// </summary>
        private void SelectPortInComboBox(string portName)
        {
            // Matching on portName plus a space keeps 'COM1' from selecting 'COM10 (desc)'. The
            // equality test covers bare names from the fallback list. The first match wins, and
            // with no match the current selection is left as it is.
            for (int i = 0; i < comboBox_ComPort.Items.Count; i++)
            {
                string item = comboBox_ComPort.Items[i].ToString();
                // 匹配端口名（在格式 "COM1 (描述)" 中的 "COM1"）
                if (item.StartsWith(portName + " ") || item == portName)
                {
                    comboBox_ComPort.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 处理设备插入事件
        /// </summary>
        private void HandleDeviceArrival(List<SetupApiHelper.ComPortInfo> availableDevices)
        {
            // Unlike removal, this checks SerialComm.IsOpen. Both branches rebuild the list with
            // autoSelect false, which clears the selection. Only the unconnected branch picks a
            // port again, so while connected the box has nothing selected.
            Console.WriteLine($"[热插拔-插入] 检测到新设备插入");

            // 根据当前连接状态决定是否刷新列表
            bool currentlyConnected = SerialComm.IsOpen;

            if (currentlyConnected)
            {
                // 有设备已连接：刷新列表但不自动选择新设备
                Console.WriteLine($"[热插拔-插入] 当前已连接设备，仅刷新端口列表（不自动选择）");
                RefreshComPorts(autoSelect: false);
            }
            else
            {
                // 无设备连接：刷新列表并自动选择最近连接过的端口
                Console.WriteLine($"[热插拔-插入] 当前未连接设备，刷新端口列表");
                RefreshComPorts(autoSelect: false);

                // 自动选择最近连接过的端口（如果可用）
                SelectMostRecentConnectedPort(availableDevices);
            }

            Console.WriteLine($"[热插拔-插入] 端口列表已刷新，等待用户操作");
        }

        /// <summary>
        /// 选择最近连接过的端口
        /// </summary>
        private void SelectMostRecentConnectedPort(List<SetupApiHelper.ComPortInfo> availableDevices)
        {
            // Same selection rule as SelectPreviousConnectedPort: first recent port present in the
            // snapshot, else the first item, else nothing.
            try
            {
                // 检查最近连接的端口是否仍然可用
                foreach (var recentPort in bmsData.RecentConnectedPorts)
                {
                    bool portExists = availableDevices.Any(d => d.PortName == recentPort);
                    if (portExists)
                    {
                        SelectPortInComboBox(recentPort);
                        Console.WriteLine($"[智能选择] 已选择最近连接过的端口: {recentPort}");
                        return;
                    }
                    else
                    {
                        Console.WriteLine($"[智能选择] 最近连接的端口 {recentPort} 不可用，尝试下一个");
                    }
                }

                // 如果没有找到历史端口，选择第一个可用端口
                if (comboBox_ComPort.Items.Count > 0)
                {
                    comboBox_ComPort.SelectedIndex = 0;
                    Console.WriteLine($"[智能选择] 已选择第一个可用端口: {comboBox_ComPort.Text}");
                }
                else
                {
                    Console.WriteLine($"[智能选择] 没有可用的端口");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[智能选择] 选择端口时出错: {ex.Message}");
            }
        }

        /// <summary>
        /// 窗口句柄创建时注册设备通知
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call runs first so that Handle exists when it is passed to
            // RegisterDeviceNotification. WinForms calls OnHandleCreated again whenever it
            // recreates the handle, which registers again for the new window.
            base.OnHandleCreated(e);
            RegisterDeviceNotifications();
        }

        /// <summary>
        /// 注册设备通知（监听 USB/COM 口设备插拔）
        /// </summary>
        private void RegisterDeviceNotifications()
        {
            try
            {
                // 定义 COM 口设备接口类
                Guid comPortClassGuid = new Guid("86E0D1E0-8089-11D0-9CE4-08003E301F73");

                // 创建设备广播接口结构
                DEV_BROADCAST_DEVINTERFACE devBroadcast = new DEV_BROADCAST_DEVINTERFACE();
                // dbcc_size must hold the marshalled size, because the API reads the structure
                // through a pointer rather than as a managed object.
                devBroadcast.dbcc_size = Marshal.SizeOf(devBroadcast);
                // The device-interface type together with dbcc_classguid limits this registration
                // to devices that expose that interface class.
                devBroadcast.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
                devBroadcast.dbcc_reserved = 0;
                devBroadcast.dbcc_classguid = comPortClassGuid;
                devBroadcast.dbcc_name = '\0';

                // 分配内存并复制结构
                IntPtr devBroadcastPtr = Marshal.AllocHGlobal(Marshal.SizeOf(devBroadcast));
                // The structure is copied into unmanaged memory because the API takes a pointer.
                // The block is freed right after the call returns.
                Marshal.StructureToPtr(devBroadcast, devBroadcastPtr, true);

                // 注册设备通知
                _deviceNotificationHandle = RegisterDeviceNotification(this.Handle, devBroadcastPtr, DEVICE_NOTIFY_WINDOW_HANDLE);

                // 释放内存
                Marshal.FreeHGlobal(devBroadcastPtr);

                // 检查注册结果
                if (_deviceNotificationHandle == IntPtr.Zero || _deviceNotificationHandle.ToInt32() == -1)
                {
                    // Both IntPtr.Zero and -1 are treated as failure. On success the handle stays
                    // in _deviceNotificationHandle for UnregisterDeviceNotifications.
                    int lastError = Marshal.GetLastWin32Error();
                    Console.WriteLine($"[设备通知] 注册失败，错误代码: {lastError}");
                }
                else
                {
                    Console.WriteLine($"[设备通知] 注册成功，句柄: {_deviceNotificationHandle}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[设备通知] 注册时出错: {ex.Message}");
                Console.WriteLine($"[设备通知] 堆栈跟踪: {ex.StackTrace}");
            }
        }

        /// <summary>
        /// 注销设备通知
        /// </summary>
        private void UnregisterDeviceNotifications()
        {
            try
            {
                if (_deviceNotificationHandle != IntPtr.Zero)
                {
                    UnregisterDeviceNotification(_deviceNotificationHandle);
                    // Resetting the handle to Zero makes a second call a no-op.
                    _deviceNotificationHandle = IntPtr.Zero;
                    Console.WriteLine("[设备通知] 已注销");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[设备通知] 注销时出错: {ex.Message}");
            }
        }

        /// <summary>
        /// 窗体关闭时注销设备通知和清理定时器
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Notifications are unregistered and the debounce timer is disposed before
            // base.OnFormClosing raises the FormClosing event.
            UnregisterDeviceNotifications();

            // 清理热插拔防抖定时器
            try
            {
                _hotplugDebounceTimer?.Dispose();
                Console.WriteLine("[资源清理] 热插拔定时器已释放");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[资源清理] 释放热插拔定时器时出错: {ex.Message}");
            }

            base.OnFormClosing(e);
        }

        // ==================== 波特率下拉框初始化 ====================

        /// <summary>
        /// 初始化波特率下拉框为标准的串口波特率
        /// </summary>
        private void InitializeBaudRateComboBox()
        {
            comboBox_ComPortBaudRate.Items.Clear();

            // 标准波特率列表（从低到高）
            string[] standardBaudRates = {
                "9600",
                "19200",
                "38400",
                "57600",
                "115200"
            };

            // SelectedIndex 1 is tied to the array order: it means 19200 only while that value
            // stays second.
            comboBox_ComPortBaudRate.Items.AddRange(standardBaudRates);

            // 设置默认值为 19200
            comboBox_ComPortBaudRate.SelectedIndex = 1;

            Console.WriteLine($"[初始化] 主界面波特率下拉框已初始化，共 {standardBaudRates.Length} 个选项，默认: 19200");
        }

        /// <summary>
        /// 初始化 IAP 界面的波特率下拉框（标准波特率）
        /// </summary>
        private void InitializeIapBootBaudRateComboBox()
        {
            iap_comboBox_BaudRate_boot.Items.Clear();

            // IAP界面的标准波特率列表（BOOT模式使用）
            string[] standardBaudRates = {
                "115200",
                "19200",
                "9600"
            };

            // This list runs from high to low, so index 0 is 115200.
            iap_comboBox_BaudRate_boot.Items.AddRange(standardBaudRates);

            // 设置默认值为 115200（BOOT模式默认波特率）
            iap_comboBox_BaudRate_boot.SelectedIndex = 0;

            Console.WriteLine($"[初始化] IAP BOOT 波特率下拉框已初始化，共 {standardBaudRates.Length} 个选项，默认: 115200");
        }

        /// <summary>
        /// 从端口名称中提取端口号（去掉备註）
        /// 例如："COM3 (USB-SERIAL CH340)" -> "COM3"
        /// </summary>
        private string ExtractPortName(string portDisplay)
        {
            // Reverses ReorderPortName's output by cutting at the first ' (' found at position 1
            // or later. Null or empty input gives an empty string. Text without ' (' is returned
            // whole; this covers fallback names and 'Desc(COM3)' strings that ReorderPortName left
            // unchanged.
            if (string.IsNullOrEmpty(portDisplay))
                return string.Empty;

            // 查找 " ("，其前面的部分就是端口号
            int spaceIndex = portDisplay.IndexOf(" (");
            if (spaceIndex > 0)
            {
                return portDisplay.Substring(0, spaceIndex);
            }

            // 如果没有括号，直接返回整个字符串
            return portDisplay;
        }

        /// <summary>
        /// Parses the address text box as decimal, reading it through OnUiThread, and formats it as
        /// uppercase hex of at least two digits: '15' gives '0F', '171' gives 'AB', '300' gives
        /// '12C'. Any parse failure, including empty text, returns '0F'.
        /// </summary>
        private string GetMainModbusAddrHex()
        {
            try
            {
                int addrDec = Int32.Parse(OnUiThread(() => textBox_mainmodbusaddr.Text));
                return addrDec.ToString("X2"); // 返回两位大写十六进制
            }
            catch // 如果解析失败，返回默认值
            {
                return "0F"; // 默认地址值
            }
        }
        // Rk --> Temperature
        private float CalculateTempFromRk(double Rk)
        {
            // Con_R_103AT4 is read as a falling table in which index i stands for -40 + i degrees,
            // so entries 0 to 130 cover -40 to 90. Resistance above entry 0 is clamped to -40, and
            // resistance below entry 130 to 90.
            if (Rk > bmsData.Con_R_103AT4[0])
                return -40;

            if (Rk < bmsData.Con_R_103AT4[130])
                return 90;

            int i;
            // Stops at the first i where Rk lies between entries i and i+1, inclusive at both
            // ends.
            for (i = 0; i < 130; i++)
            {
                if (Rk <= bmsData.Con_R_103AT4[i] && Rk >= bmsData.Con_R_103AT4[i + 1])
                    break;
            }
            
            if (i >= 130)
                return 90;

            double t = 0;
            // Linear interpolation gives t = -40 + i + (R[i] - Rk) / (R[i] - R[i+1]). Rk equal to
            // R[i] gives -40 + i. Rk halfway to R[i+1] gives -40 + i + 0.5, and Rk equal to R[i+1]
            // gives -40 + i + 1.
            double k = -1 / ( bmsData.Con_R_103AT4[i] - bmsData.Con_R_103AT4[i + 1]);
            double b = -40 + i;

            t = k * (Rk - bmsData.Con_R_103AT4[i]) + b;

            return (float)t;
        }

        /// <summary>
        /// Rebuilds the OTC release drop-down from the OTC threshold index. Item 0 turns protection
        /// off, and item bk (from 1) shows the temperature gap between the threshold and release
        /// step bk. The first step whose gap exceeds 11 degrees ends the list, so at most 63 steps
        /// are offered. The previous release index is kept but pulled down to the last step added.
        /// </summary>
        public void Update_otc_rls_hys_list()
        {
            int bk;
            int otc_release_index;
            otc_release_index = comboBox_OTCThresholdRelease.SelectedIndex;
            comboBox_OTCThresholdRelease.Items.Clear();
            comboBox_OTCThresholdRelease.Items.Add("关闭OTC保护");
            int otc_threshold_index = comboBox_OTCThreshold.SelectedIndex;

            // The threshold code is 509 + 6 × index, and its resistance is 3072 divided by that
            // code. For index 0 this gives code 509, Rk ≈ 6.035.
            double base_offset = 509 + 6 * otc_threshold_index;
            double base_rk = 3072d / base_offset;
            double base_temp = CalculateTempFromRk(base_rk);
            for (bk = 1; bk < 64; bk++)
            {
                // Release step bk uses code base_offset - 18 - 6 × bk; for index 0, step 1 is code
                // 485, Rk ≈ 6.334. A smaller code gives a larger Rk and, with the falling table, a
                // lower temperature, so base_temp - temp_n is a positive gap.
                double rk_n = 3072d / (base_offset - 18 - 6 * bk);
                double temp_n = CalculateTempFromRk(rk_n);
                if (base_temp - temp_n > 11)
                {

                    // The clamp keeps the restored index within the items already added. An index
                    // of -1 (nothing selected) passes through unchanged.
                    if (otc_release_index >= bk)
                        otc_release_index = bk - 1;
                    break;
                }
                else
                {
                    string item = (base_temp - temp_n).ToString("F2") + "℃";
                    comboBox_OTCThresholdRelease.Items.Add(item);
                }
            }
            // When the loop runs all 63 steps without breaking, the old index is restored without
            // any clamp.
            comboBox_OTCThresholdRelease.SelectedIndex = otc_release_index;

        }
        /// <summary>
        /// Same scheme as the OTC list, with threshold code 869 + 10 × index and release code
        /// base_offset - 60 - 10 × bk, Rk being 3072 divided by the code. For index 0 the threshold
        /// is code 869 (Rk ≈ 3.535) and step 1 is code 799 (Rk ≈ 3.845).
        /// </summary>
        public void Update_otd_rls_hys_list()
        {
            int bk;
            int otd_release_index;
            otd_release_index = comboBox_OTDThresholdRelease.SelectedIndex;
            comboBox_OTDThresholdRelease.Items.Clear();
            comboBox_OTDThresholdRelease.Items.Add("关闭OTD保护");
            int otd_threshold_index = comboBox_OTDThreshold.SelectedIndex;

            double base_offset = 869 + 10 * otd_threshold_index;
            // This recomputes the same code held in base_offset.
            double base_rk = 3072d / (869 + 10 * otd_threshold_index);
            double base_temp = CalculateTempFromRk(base_rk);
            for (bk = 1; bk < 64; bk++)
            {
                double rk_n = 3072d / (base_offset - 60 - 10 * bk);
                double temp_n = CalculateTempFromRk(rk_n);
                if (base_temp - temp_n > 11)
                {
                    if (otd_release_index >= bk)
                        otd_release_index = bk - 1;
                    break;
                }
                else
                {
                    string item = (base_temp - temp_n).ToString("F2") + "℃";
                    comboBox_OTDThresholdRelease.Items.Add(item);
                }
            }
            comboBox_OTDThresholdRelease.SelectedIndex = otd_release_index;
        }

        /// <summary>
        /// Same list structure, but here resistance rises with the code: Rk = 12 × code / 256. The
        /// threshold code is 512 + 12 × index and the release code is base_offset - 24 - 12 × bk. A
        /// smaller code gives a smaller Rk and a higher temperature, so the gap is temp_n -
        /// base_temp. For index 0, Rk is 24 at the threshold and 12 × 476 / 256 = 22.3125 at step
        /// 1.
        /// </summary>
        public void Update_utc_rls_hys_list()
        {
            int bk;
            int utc_release_index;
            utc_release_index = comboBox_UTCThresholdRelease.SelectedIndex;
            comboBox_UTCThresholdRelease.Items.Clear();
            comboBox_UTCThresholdRelease.Items.Add("关闭UTC保护");
            int utc_threshold_index = comboBox_UTCThreshold.SelectedIndex;
            double base_offset = 512 + 12 * utc_threshold_index;
            double base_rk = (double)(12 * (512 + 12 * utc_threshold_index)) / 256;
            double base_temp = CalculateTempFromRk(base_rk);
            for (bk = 1; bk < 64; bk++)
            {
                // base_offset is a double, so this division is not truncated, just as the explicit
                // cast makes base_rk a real division.
                double rk_n = 12 * (base_offset - 24 - 12 * bk) / 256;
                double temp_n = CalculateTempFromRk(rk_n);
                if (temp_n - base_temp > 11)
                {
                    if (utc_release_index >= bk)
                        utc_release_index = bk - 1;
                    break;
                }
                else
                {                   
                    string item = (temp_n - base_temp).ToString("F2") + "℃";
                    comboBox_UTCThresholdRelease.Items.Add(item);
                }
            }
            comboBox_UTCThresholdRelease.SelectedIndex = utc_release_index;

        }
        /// <summary>
        /// Same structure as the UTC list, with code 582 + 20 × index, release code base_offset -
        /// 40 - 20 × bk and Rk = 12 × code / 256. For index 0, Rk is 27.28125 at the threshold and
        /// 12 × 522 / 256 = 24.46875 at step 1.
        /// </summary>
        public void Update_utd_rls_hys_list()
        {
            int bk;
            int utd_release_index;
            utd_release_index = comboBox_UTDThresholdRelease.SelectedIndex;
            comboBox_UTDThresholdRelease.Items.Clear();
            comboBox_UTDThresholdRelease.Items.Add("关闭UTD保护");
            int utd_threshold_index = comboBox_UTDThreshold.SelectedIndex;
            double base_offset = 582 + 20 * utd_threshold_index;
            double base_rk = (double)(12 * (582 + 20 * utd_threshold_index)) / 256;
            double base_temp = CalculateTempFromRk(base_rk);
            for (bk = 1; bk < 64; bk++)
            {
                double rk_n = 12 * (base_offset - 40 - 20 * bk) / 256;
                double temp_n = CalculateTempFromRk(rk_n);
                if (temp_n - base_temp > 11)
                {
                    if (utd_release_index >= bk)
                        utd_release_index = bk - 1;

                    break;
                }
                else
                {
                    string item = (temp_n - base_temp).ToString("F2") + "℃";
                    comboBox_UTDThresholdRelease.Items.Add(item);
                }
            }
            comboBox_UTDThresholdRelease.SelectedIndex = utd_release_index;
        }
    }
}
