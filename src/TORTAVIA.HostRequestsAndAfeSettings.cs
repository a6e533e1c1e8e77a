/*
 * Builds Modbus read and write requests, sends them on the serial port and handles the form events
 * around them. HostGetting and HostSetting both fill the shared bmsData.TxBuf, send it through
 * SerialComm_Write and then start timer_DataReceived_Check; writes also start
 * timer_SettingOvertime. Each settings button packs combo-box choices into two-byte register
 * values, high byte first, and passes them to HostSetting with a fixed start register and count.
 * The polling checkbox turns passive listening on or off and also enables or disables the AFE read
 * buttons. Load restores the saved port settings and sets up the chart; closing stops the timers,
 * releases the port and background thread, and saves the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;
using System.Drawing.Drawing2D;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        //上位机监控指令
        #region ...

        public void HostGetting(ushort RegAddrFirst, ushort  Regcount)
        {
            // With the port closed the method returns before touching bmsData or any timer, so no
            // reply check is started for a request that was never sent.
            if (false == SerialComm.IsOpen)
            {
                return;
            }

            // The requested range is kept in shared bmsData state before the frame is built; only
            // reads set Gus_StartRegAddr here, while the settings handlers overwrite
            // Gus_InquireRegCounts themselves.
            bmsData.Gus_StartRegAddr = RegAddrFirst;
            bmsData.Gus_InquireRegCounts = Regcount;

            // The write below sends bmsData.TxBuf with HostPollingDataLength bytes, so HostPolling
            // must leave the finished request frame and its length there.
            HostPolling(RegAddrFirst, Regcount);
            if (SerialComm.IsOpen)
            {
                if (SerialComm_Write(bmsData.TxBuf, bmsData.HostPollingDataLength))
                {
                    // ComReqCnt goes up only for a send that succeeded; a failed write has already
                    // disconnected the port and leaves the count as it was.
                    bmsData.ComReqCnt++;
                    ChangeComReqCntAndNotify(bmsData.ComReqCnt);
                }
            }
            // The receive-check timer is started at 500 ms after every read request, whatever the
            // outcome of the write above.
            timer_DataReceived_Check.Interval = 500;
            timer_DataReceived_Check.Enabled = true;
        }
        /// <summary>
        /// Returns true only when the port is open and SafeWrite reports success; on a failed write
        /// it shows a tip and disconnects, so a caller that gets false must not assume the port is
        /// still open.
        /// </summary>
        private bool SerialComm_Write(byte[] buffer, int count)
        {
            // 1. 检查串口是否已打开
            if (false == SerialComm.IsOpen)
            {
                Console.WriteLine("[数据发送] 串口未打开");
                return false;
            }
            // The port buffers are cleared before each send, so bytes left from an earlier
            // exchange do not sit ahead of the reply to this frame.
            SerialComm.SafeDiscardBuffers();
            // 2. 先发送数据
            if (!SerialComm.SafeWrite(buffer, 0, count))
            {
                Console.WriteLine("[数据发送] 写入失败，触发断开");
                tip_show("数据发送失败，正在断开...");
                DisconnectSerialPort("数据发送失败");
                return false;
            }

            // The hex trace is written only after a successful write and covers just the first
            // count bytes of the buffer.
            Console.WriteLine("TX(" + count + "): " + ConvertToHexString(buffer, count));
            return true;
        }


        #endregion
        //上位机设置指令
        #region ...
        public void HostSetting(ushort RegAddrFirst, ushort Regcount, byte[] SettingBuffer)
        {
            if (false == SerialComm.IsOpen)
            {
                return;
            }
            // BuildModbusWriteRequest writes the frame into TxBuf and returns its length, which is
            // cast to byte and stored in the same HostPollingDataLength field that reads use; with
            // 18 registers, SettingBuffer holds 36 data bytes.
            bmsData.HostPollingDataLength = (byte)bmsLogic.BuildModbusWriteRequest(
                                    bmsData.BMS_Addr, bmsData.HostSettingFunctionCode,
                                    RegAddrFirst, Regcount, SettingBuffer,
                                    bmsData.TxBuf);
            if (SerialComm.IsOpen)
            {
                // The write result is not checked here, and unlike HostGetting, no request counter
                // is updated for settings.
                SerialComm_Write(bmsData.TxBuf, bmsData.HostPollingDataLength);
            }
            timer_DataReceived_Check.Interval = 500;
            // The overtime timer runs 100 ms longer than the receive check, 500 + 100 = 600 ms, so
            // the receive check always has its turn first.
            timer_SettingOvertime.Interval = timer_DataReceived_Check.Interval + 100;
            timer_DataReceived_Check.Enabled = true;
            timer_SettingOvertime.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Checking the box needs an open port; otherwise a message is shown and the box is
        /// unchecked again, which raises this handler a second time with Checked false and runs the
        /// stop branch.
        /// </summary>
        private void checkBox_Polling_CheckedChanged(object sender, EventArgs e)
        {
            Console.WriteLine($"[轮询] checkBox_Polling状态变化: {checkBox_Polling.Checked}");
            
            if (checkBox_Polling.Checked)
            {
                Console.WriteLine($"[轮询] 检查串口状态: SerialComm.IsOpen={SerialComm?.IsOpen}");
                
                if (!SerialComm.IsOpen)
                {
                    Console.WriteLine("[轮询] 错误：串口未打开，无法启动轮询");
                    MessageBox.Show("请先打开串口!");
                    checkBox_Polling.Checked = false;
                    return;
                }
                
                // DeviceInfoReady is reset and the panel Modbus address reloaded before listening
                // starts; no request is sent from here.
                bmsData.DeviceInfoReady = false;
                LoadPanelModbusAddr();
                
                tip_show("开始监听数据...");
                // 被动检测：只监听，不主动轮询
                Console.WriteLine("[轮询] 已启动数据监听");
            }
            else
            {
                Console.WriteLine("[轮询] 停止数据监听...");
                
                // Both timers are checked for null before they are stopped, so unchecking works
                // even if a timer was never created.
                if (timer_DataReceived_Check != null)
                {
                    timer_DataReceived_Check.Enabled = false;
                    timer_DataReceived_Check.Stop();
                }
                
                if (timer_SettingOvertime != null)
                {
                    timer_SettingOvertime.Stop();
                }
                
                tip_show("停止监听数据...");
                Console.WriteLine("[轮询] 已停止数据监听");
            }
            // This runs on both branches, so the read buttons follow the checkbox even after it
            // was unchecked automatically.
            UpdateAfeReadButtonsEnabled();
        }

        /// <summary>
        /// The manual AFE read buttons are enabled only while listening is off.
        /// </summary>
        private void UpdateAfeReadButtonsEnabled()
        {
            bool en = !checkBox_Polling.Checked;
            button_AfeInfoRead.Enabled = en;
            button_AfeStatusRead.Enabled = en;
            button_AfeCfgRead.Enabled = en;
        }

        /// <summary>
        /// Sets up a single column series that is looked up by the name "Voltage", so it has to be
        /// added before any of the indexer calls below; the tooltip adds an mV unit to each value.
        /// </summary>
        private void InitChart()
        {
            chart1.Series.Clear();
            chart1.Series.Add("Voltage");
            chart1.Series["Voltage"].IsValueShownAsLabel = true;
            chart1.Series["Voltage"].ChartType = SeriesChartType.Column;
            chart1.Series["Voltage"]["PointWidth"] = "0.8";
            chart1.Series["Voltage"].IsVisibleInLegend = false;
            chart1.Series["Voltage"].ToolTip = "#VAL mV";

            ChartArea area = chart1.ChartAreas[0];
            // In the chart library, Position is given as a percentage of the chart, and
            // InnerPlotPosition as a percentage of the chart area.
            area.Position = new System.Windows.Forms.DataVisualization.Charting.ElementPosition(
                2f, 2f,
                96f, 96f
            );
            area.InnerPlotPosition = new System.Windows.Forms.DataVisualization.Charting.ElementPosition(
                10f, 2f,
                85f, 90f
            );
            // A range of 0.5 to 33.5 with an interval of 1 gives 33 slots, one centred on each
            // whole number from 1 to 33.
            area.AxisX.Minimum = 0.5;
            area.AxisX.Maximum = 33.5;
            area.AxisX.Interval = 1;
            area.AxisX.Title = "";
            area.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            area.AxisX.LabelStyle.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9f
            );
            // The Y range is fixed at 1000 to 5000, so values outside it are cut off rather than
            // rescaling the axis.
            area.AxisY.Minimum = 1000;
            area.AxisY.Maximum = 5000;
            area.AxisY.Title = "";
            area.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            area.AxisY.LabelStyle.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9f
            );
            area.Area3DStyle.Enable3D = false;

            chart1.AntiAliasing = AntiAliasingStyles.All;

            // The series is left with no points; points are added elsewhere.
            chart1.Series["Voltage"].Points.Clear();
        }

        private void AMG8802_RefDesignWinCC_Load(object sender, EventArgs e)
        {
            RefreshComPorts(true);
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = string.Format("Battery Management System V{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            toolStripStatusLabel_DateTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The IAP part of the form is loaded before the saved port index is applied, after the
            // port list has been refreshed above.
            IAP_Form1_Load(sender, e);
            // The saved index is used only if the current list has more entries than that index; a
            // saved -1 passes this check and leaves no port selected.
            if (comboBox_ComPort.Items.Count > Properties.Settings.Default.ComPort)
            {
                comboBox_ComPort.SelectedIndex = Properties.Settings.Default.ComPort;
            }
            comboBox_ComPortBaudRate.Text = Properties.Settings.Default.BaudRate;
            textBox_mainmodbusaddr.Text = Properties.Settings.Default.ModbusAddr;
            // Sleep prevention is turned on here and switched back by RestoreSleep when the form
            // closes.
            systemManagement.PreventSleep(true);  //防止系统休眠

            // Load builds the Voltage series again with its own settings: the Y axis hidden, a
            // maximum of 5000 and no minimum, transparent X grid lines, and a tooltip without a
            // unit.
            chart1.Series.Clear();
            chart1.Series.Add("Voltage");
            chart1.Series["Voltage"].IsValueShownAsLabel = true;
            chart1.ChartAreas[0].AxisX.Interval = 1; //使横坐标显示全部标签文字
            chart1.ChartAreas[0].AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chart1.ChartAreas[0].AxisY.Maximum = 5000;   //设置纵轴最大值
            chart1.Series["Voltage"].IsVisibleInLegend = false; //隐藏图例
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Transparent; //纵向虚线 x轴 y轴
            chart1.Series["Voltage"].ToolTip = "#VAL";

            // 设置提示框
            toolTip1.SetToolTip(this.button_cfet, "远程控制充电");
            toolTip1.SetToolTip(this.button_dfet, "远程控制放电");
            toolTip1.SetToolTip(label_pack_vov, "双击设置: 总压过充=单节过充*串数");
            toolTip1.SetToolTip(label_pack_vuv, "双击设置: 总压过放=单节过放*串数");
        }

        /// <summary>
        /// The port list is refreshed each time the dropdown is pressed, so ports added after
        /// startup show up.
        /// </summary>
        private void comboBox_ComPort_MouseDown(object sender, MouseEventArgs e)
        {
            RefreshComPorts(true);
        }

        /// <summary>
        /// If the user answers No, the close is cancelled and none of the cleanup runs. Otherwise
        /// each step below has its own try block, so an error in one step still lets the later
        /// steps run.
        /// </summary>
        private void AMG8802_RefDesignWinCC_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show("关闭监控程序吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(result == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            
            Console.WriteLine("[关闭] 开始清理资源...");
            
            // 1. 停止所有定时器
            try
            {
                // Each timer is stopped only if it exists; errors in this block are logged and
                // cleanup goes on.
                if (timer_Send != null)
                {
                    timer_Send.Stop();
                    timer_Send.Enabled = false;
                    Console.WriteLine("[关闭] timer_Send 已停止");
                }
                if (timer_DataReceived_Check != null)
                {
                    timer_DataReceived_Check.Stop();
                    timer_DataReceived_Check.Enabled = false;
                    Console.WriteLine("[关闭] timer_DataReceived_Check 已停止");
                }
                if (timer_SettingOvertime != null)
                {
                    timer_SettingOvertime.Stop();
                    Console.WriteLine("[关闭] timer_SettingOvertime 已停止");
                }
                if (timer_SystemTime != null)
                {
                    timer_SystemTime.Stop();
                    Console.WriteLine("[关闭] timer_SystemTime 已停止");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[关闭] 停止定时器时出错: " + ex.Message);
            }
            
            // 2. 停止IAP相关的定时器
            try
            {
                if (iap_reconnectTimer != null)
                {
                    // The reconnect timer is disposed and its field set to null, so later code
                    // sees that it is gone.
                    iap_reconnectTimer.Dispose();
                    iap_reconnectTimer = null;
                    Console.WriteLine("[关闭] iap_reconnectTimer 已释放");
                }
                if (iap_timer1 != null)
                {
                    iap_timer1.Stop();
                    Console.WriteLine("[关闭] iap_timer1 已停止");
                }
                if (iap_responseReceivedEvent != null)
                {
                    // The event is signalled before it is disposed, because a disposed handle can
                    // no longer be set.
                    iap_responseReceivedEvent.Set(); // 让等待的线程退出
                    iap_responseReceivedEvent.Dispose();
                    iap_responseReceivedEvent = null;
                    Console.WriteLine("[关闭] iap_responseReceivedEvent 已释放");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[关闭] 停止IAP定时器时出错: " + ex.Message);
            }
            
            // 3. 重置IAP升级状态
            bmsData.IapIsUpgrading = false;
            
            // 4. 安全地关闭串口
            try
            {
                // 移除事件处理器（如果存在）
                SerialComm.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(SerialComm_DataReceived);
                // Both handlers are removed before Close, so no data or error callbacks run while
                // the port is being closed; removing with a new delegate works because delegates
                // compare equal by target and method.
                SerialComm.ErrorReceived -= new System.IO.Ports.SerialErrorReceivedEventHandler(SerialComm_ErrorReceived);
                
                // 清空缓冲区
                SerialComm.SafeDiscardBuffers();
                
                // 关闭串口
                SerialComm.Close();
                // Dispose comes after Close, and any exception from the discard, close or dispose
                // is only logged.
                Console.WriteLine("[关闭] 串口已关闭");
                
                // 释放资源
                SerialComm.Dispose();
                Console.WriteLine("[关闭] 串口资源已释放");
            }
            catch (Exception ex)
            {
                Console.WriteLine("[关闭] 关闭串口时出错: " + ex.Message);
            }
            
            // 5. 安全地等待后台线程结束（设置超时）
            if (ComPortThreadHandle != null)
            {
                try
                {
                    // The thread is aborted only while it is alive, and then given up to 1000 ms
                    // to finish; an exception from Abort or Join is logged.
                    if (ComPortThreadHandle.IsAlive)
                    {
                        // 强制中断线程，设置超时等待
                        ComPortThreadHandle.Abort();
                        bool joined = ComPortThreadHandle.Join(1000); // 最多等待1秒
                        if (!joined)
                        {
                            Console.WriteLine("[关闭] 警告：后台线程未能在1秒内结束");
                        }
                        else
                        {
                            Console.WriteLine("[关闭] 后台线程已结束");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[关闭] 停止后台线程时出错: " + ex.Message);
                }
                // The handle is cleared in every case, whether or not the thread ended in time.
                ComPortThreadHandle = null;
            }
            
            // 6. 恢复系统休眠设置
            systemManagement.RestoreSleep();
            Console.WriteLine("[关闭] 系统休眠已恢复");
            
            // 7. 保存设置
            try
            {
                // These three values are read back by the Load handler; if no port is selected,
                // SelectedIndex -1 is saved.
                Properties.Settings.Default.ComPort = comboBox_ComPort.SelectedIndex;
                Properties.Settings.Default.BaudRate = comboBox_ComPortBaudRate.Text;
                Properties.Settings.Default.ModbusAddr = textBox_mainmodbusaddr.Text;
                Properties.Settings.Default.Save();
                Console.WriteLine("[关闭] 设置已保存");
            }
            catch (Exception ex)
            {
                Console.WriteLine("[关闭] 保存设置时出错: " + ex.Message);
            }
            
            Console.WriteLine("[关闭] 资源清理完成");
        }

        /// <summary>
        /// Writes 18 registers starting at 49, in the order the lines appear, so they cover
        /// registers 49 to 66; each register is a zero high byte and the selected index as the low
        /// byte, and an empty selection (-1) is cast to 0xFF.
        /// </summary>
        private void button_AMG8802InfoSetting_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 18;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_ADC2Enable.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_ADC2ZeroRange.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_CheckPeriod.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            // The cell count is sent as index plus one, so the first entry sends 1 and index 15
            // sends 16.
            SettingCmd[HostSettingBufferIndex++] = (byte)(comboBox_CellsCount.SelectedIndex + 1);

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_NTCCount.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_Dsgon_inchg.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_Chgon_indsg.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_Co_en.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_ChgDrvCrrt.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_TsDlySel.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            // This value is also shifted by one, so index 0 is sent as 1.
            SettingCmd[HostSettingBufferIndex++] = (byte)(comboBox_ADC1AccuCrrt.SelectedIndex + 1);

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_ADC1AccuVol.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_ADC2AccuCrrt.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_LdchMd.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_indsgth.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_sleepmode.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_BuckoutputVol.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_IDLERange.SelectedIndex;

            // HostSetting does nothing when the port is closed, but Gus_InquireRegCounts has
            // already been set to 18 by that point.
            HostSetting(49, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        /// <summary>
        /// Writes 7 registers starting at 67 (registers 67 to 73), each one a zero high byte and
        /// the combo index as the low byte.
        /// </summary>
        private void button_VoltageThresholdSetting_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 7;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OVThreshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OverChargeDelay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OVThresholdRelease.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_UVThreshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OverDischargeDelay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_UVThresholdRelease.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_PreChgVol_Threshold.SelectedIndex;

            HostSetting(67, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        /// <summary>
        /// Writes 10 registers starting at 74 (registers 74 to 83). The OCC and OCD1 thresholds use
        /// the full index split into a high and a low byte; the rest send only the low byte.
        /// </summary>
        private void button_CurrentThresholdSetting_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 10;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            // The index is split high byte first; index 300 (0x012C) is sent as 0x01 and then
            // 0x2C.
            SettingCmd[HostSettingBufferIndex++] = (byte)(comboBox_OCCThreshold.SelectedIndex >> 8);
            SettingCmd[HostSettingBufferIndex++] = (byte)(comboBox_OCCThreshold.SelectedIndex);

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OCCDelay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OCCReleaseMode.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = (byte)(comboBox_OCD1Threshold.SelectedIndex >> 8);
            SettingCmd[HostSettingBufferIndex++] = (byte)(comboBox_OCD1Threshold.SelectedIndex);

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OCD1Delay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OCD2Threshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OCD2Delay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_SCThreshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_SCDelay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OCDReleaseMode.SelectedIndex;

            HostSetting(74, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        /// <summary>
        /// Writes 10 registers starting at 84 (registers 84 to 93).
        /// </summary>
        private void button_TempThresholdSetting_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 10;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            // This runs before any combo is read, so whatever it changes in the release lists is
            // already in place when their indices are packed.
            Update_otc_rls_hys_list();

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OTCThreshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OTDThreshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OTDelay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OTCThresholdRelease.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_OTDThresholdRelease.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_UTCThreshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_UTDThreshold.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_UTCDelay.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_UTCThresholdRelease.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0x00;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_UTDThresholdRelease.SelectedIndex;

            HostSetting(84, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        /// <summary>
        /// Writes 3 registers starting at 94 (registers 94 to 96).
        /// </summary>
        private void button_BalanceParaSetting_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 3;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_BalanceStartVoltage.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_BalanceDifferenceVoltage.SelectedIndex;

            SettingCmd[HostSettingBufferIndex++] = 0;
            SettingCmd[HostSettingBufferIndex++] = (byte)comboBox_BalanceMode.SelectedIndex;

            HostSetting(94, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        /// <summary>
        /// Writes 0xFFFF, with both bytes 0xff, to the single register 32; the other flag buttons
        /// do the same for registers 35, 38 and 40.
        /// </summary>
        private void button_Flag1Clear_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 1;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            SettingCmd[HostSettingBufferIndex++] = 0xff;
            SettingCmd[HostSettingBufferIndex++] = 0xff;

            // The count of 1 gives a two-byte payload, and HostSetting then starts both the
            // receive-check and overtime timers as it does for any other write.
            HostSetting(32, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        private void button_Flag2Clear_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 1;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            SettingCmd[HostSettingBufferIndex++] = 0xff;
            SettingCmd[HostSettingBufferIndex++] = 0xff;

            HostSetting(35, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        private void button_Flag3Clear_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 1;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            SettingCmd[HostSettingBufferIndex++] = 0xff;
            SettingCmd[HostSettingBufferIndex++] = 0xff;

            HostSetting(38, bmsData.Gus_InquireRegCounts, SettingCmd);
        }

        private void button_Flag4Clear_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 1;
            byte[] SettingCmd = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort HostSettingBufferIndex = 0;

            SettingCmd[HostSettingBufferIndex++] = 0xff;
            SettingCmd[HostSettingBufferIndex++] = 0xff;

            HostSetting(40, bmsData.Gus_InquireRegCounts, SettingCmd);
        }
    }
}
