/*
 * Shows the AFE protection parameters in an editable grid and decodes Modbus-style replies that
 * arrive on the serial link. A read request records its start register in bmsData.Gus_StartRegAddr
 * and its register count in bmsData.Gus_InquireRegCounts. ProcessRxdData later uses those two
 * values to check the byte count of a reply and to pick the screen it fills. So a request and its
 * reply must be matched, and a newer request changes how an older reply is read. The AFE page
 * keeps the device values in column 2 and the values to write in column 3. WriteValue holds the
 * write values per row between reads. AfePara_Write packs column 3 big-endian and passes it to
 * HostSetting for registers 0x800 onward.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        #region Utility Functions
        /// <summary>
        /// Called once for each read reply that passes the CRC check. It counts the frame and steps
        /// three status LEDs: counts 1, 2 and 3 turn LED1, LED2 and LED3 green one after another,
        /// and each multiple of 4 turns all three back to AliceBlue.
        /// </summary>
        private void Led_ComGet()
        {
            bmsData.ComGetCnt++;
            // The label shows this frame count, not a byte total.
            toolStripStatusLabel_ReceiveBytes.Text = bmsData.ComGetCnt.ToString();

            // For example, count 5 gives 5 % 4 = 1, so LED1 turns green again after the reset at
            // count 4.
            switch (bmsData.ComGetCnt % 4)
            {
                case 1:
                    toolStripStatusLabel_LED1.ForeColor = Color.ForestGreen;
                    break;

                case 2:
                    toolStripStatusLabel_LED2.ForeColor = Color.ForestGreen;
                    break;

                case 3:
                    toolStripStatusLabel_LED3.ForeColor = Color.ForestGreen;
                    break;

                default:
                    toolStripStatusLabel_LED1.ForeColor = Color.AliceBlue;
                    toolStripStatusLabel_LED2.ForeColor = Color.AliceBlue;
                    toolStripStatusLabel_LED3.ForeColor = Color.AliceBlue;
                    break;
            }

        }

        /// <summary>
        /// 读写参数比较显示激活修改的参数单元格
        /// </summary>
        /// <param name="RowIndex"></param>
        private void compare_read_write(int RowIndex)
        {
            // Returns without changing the colour while either cell is still empty. During
            // ShowAFE_Para this happens when column 2 is filled before column 3.
            if (dataGridView_AfePara.Rows[RowIndex].Cells[2].Value == null || dataGridView_AfePara.Rows[RowIndex].Cells[3].Value == null)
            {
                return;
            }
            // Compares the text, not the number, so "10" and "010" count as different and the cell
            // turns yellow.
            if (dataGridView_AfePara.Rows[RowIndex].Cells[3].Value.ToString() != dataGridView_AfePara.Rows[RowIndex].Cells[2].Value.ToString())
            {
                dataGridView_AfePara.Rows[RowIndex].Cells[3].Style.BackColor = Color.Yellow;
            }
            else
            {
                // Equal values reset the write cell to the normal window colour, so the highlight
                // marks only edits that have not been written yet.
                dataGridView_AfePara.Rows[RowIndex].Cells[3].Style.BackColor = SystemColors.Window;
            }
        }
        #endregion

        #region AFE Parameter Read/Write Page

        #region AFE Parameter View
        /// <summary>
        /// Raised for user edits and also when ShowAFE_Para fills the cells, so the highlight and
        /// the write buffer are refreshed in both cases.
        /// </summary>
        private void dataGridView_AfePara_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no cells to compare.
            if (e.RowIndex == -1) return;
            compare_read_write(e.RowIndex);
            // 更新写参数缓
            if ((dataGridView_AfePara.Rows[e.RowIndex].Cells[3].Value != null) && (dataGridView_AfePara.Rows[e.RowIndex].Cells[3].Value.ToString() != ""))
            {
                // WriteValue is indexed by grid row, which equals the register offset from 0x800.
                // Clearing a cell does not clear the buffer, so the last non-empty value is still
                // shown after the next read.
                WriteValue[e.RowIndex] = dataGridView_AfePara.Rows[e.RowIndex].Cells[3].Value;

            }
        }
        #endregion

        #region ShowAFE-Para
        private void ShowAFE_Para(byte[] buffer)
        {

            // One description per register, in register order from 0x800. Entry i labels register
            // 0x800 + i. Rows whose description contains 高温 or 低温 are treated as signed
            // temperatures further down, so the wording of these strings affects decoding.
            String[] AfeParaInfo = new string[] {"前端电芯串数[串]","前端采集周期[mS]（125mS/250mS/500mS/1000mS 四选一）","硬件过充使能[0停用，1启用]","硬件过充阈值[mV],范围为3276.8mV~4582.4mV,步长为5.12mV",
                "硬件过充判定延时[mS]，次数*采集周期，次数可选2，4，8，12","硬件过充释放阈值[mV]，差值范围为10.24mV~645.12mV,步长为10.24mV。","硬件过放使能[0停用，1启用]",
                "硬件过放阈值[mV]，范围为1024mV~3635.2mV,步长为10.24mV。","硬件过放判定延时[mS]，次数*采集周期，次数可选2，4，8，12",
                "硬件过放释放阈值[mV]，差值范围为20.48mV~1290.24mV,步长为20.48mV。","硬件充电过流使能[0停用，1启用]","硬件充电过流阈值[A]，步长为 （0.32mV/检流电阻）",
                "硬件充电过流延时[mS]，次数*采集周期，次数可选2，4，8，12","硬件充电过流释放模式(0延时32秒自动恢复，1移除充电器恢复)","放电过流1使能[0停用，1启用]",
                "放电过流1阈值[A]，步长为 （0.32mV/检流电阻）","放电过流1延时[mS]，次数*采集周期，次数可选2，4，8，12","放电过流2阈值[A]，不能停用，范围20mV~170mV, 步长 10mV/检流电阻",
                "放电过流2延时[mS]，范围2~1000mS", "短路保护阈值[A]，可配置为放电过流 2 保护阈值倍固定数：2、3、4、5",
                "短路保护延时[uS],范围 30μs~1000μs, 步长为 61μs","放电过流和短路释放模式(0延时32秒自动恢复，1移除负载恢复)","充电高温使能[0停用，1启用]",
                "充电高温阈值[℃]","充电高温释放[℃]","放电高温使能[0停用，1启用]","放电高温阈值[℃]","放电高温释放[℃]","充电和放电高温延时[mS]",
                "充电低温使能[0停用，1启用]","充电低温阈值[℃]","充电低温释放[℃]","放电低温使能[0停用，1启用]","放电低温阈值[℃]",
                "放电低温释放[℃]","充电和放电低温延时[mS]","自动均衡使能[0停用，1启用]","均衡启动电压[mV]，范围为 3287.04mV ~4577.28mV, 步长为 10.24mV",
                "均衡启动模式(0充电，1充电和静置)","均衡启动压差[mV]，自动均衡电压差选择：10.24mV,20.48mV,30.72mV,40.96mV。","预充预放能使，0 预放，1 预充",
                "预充启动电压，范围为962.56mV~ 2252.8mV, 步长为20.48mV = 0.64mV X 32.","BUCK电压设置(0配置3.6V输出， 1配置5.4V输出)，不要随意修改，如有器件电压不匹配可能会损坏",
                "BUCK增加模式（0正常，1增加）","充电管保护电流[mA]","静置电流阈值[mA]" };
            // 46 registers, the same count that Read_AfePara requests and AfePara_Write sends.
            ushort ParaNum = 46;
            ushort[] AfeParaValues = new ushort[ParaNum];

            for (int i = 0; i < ParaNum; i++)
            {
                // Register data starts at byte 3, after the address, function code and byte count,
                // with the high byte first. For example, bytes 0x01 0x2C give 300.
                AfeParaValues[i] = (ushort)((buffer[i * 2 + 3] << 8) + buffer[i * 2 + 4]);
            }

            // The rows are rebuilt on every read. After Clear, the index returned by Add equals i,
            // so WriteValue[index] lines up with register i.
            dataGridView_AfePara.Rows.Clear();
            for (int i = 0; i < ParaNum; i++)
            {
                int index = dataGridView_AfePara.Rows.Add();
                // 2048 is 0x800, so row 3 is labelled "0x0803".
                dataGridView_AfePara.Rows[index].Cells[0].Value = "0x" + (i + 2048).ToString("X4");
                dataGridView_AfePara.Rows[index].Cells[4].Value = AfeParaInfo[i];

                // Temperature registers are read as 16-bit two's complement. Raw 0xFFF6 is shown
                // as -10, and the hex column still shows "FFF6".
                if ((AfeParaInfo[i].Contains("高温") == true) || (AfeParaInfo[i].Contains("低温") == true))
                {
                    short tem_AfeParaValue = (short)AfeParaValues[i];

                    dataGridView_AfePara.Rows[index].Cells[1].Value = tem_AfeParaValue.ToString("X4");
                    dataGridView_AfePara.Rows[index].Cells[2].Value = tem_AfeParaValue.ToString();
                }
                else
                {
                    // All other registers are shown unsigned, from 0 to 65535.
                    ushort tem_AfeParaValue = AfeParaValues[i];
                    dataGridView_AfePara.Rows[index].Cells[1].Value = tem_AfeParaValue.ToString("X4");
                    dataGridView_AfePara.Rows[index].Cells[2].Value = tem_AfeParaValue.ToString();
                }
                // Only the first read seeds the write value from the device. Later reads keep an
                // edited value in column 3, so a pending change survives a refresh.
                if (WriteValue[index] == null)
                {
                    WriteValue[index] = dataGridView_AfePara.Rows[index].Cells[2].Value;
                }
                dataGridView_AfePara.Rows[index].Cells[3].Value = WriteValue[index];
                // Called again after both cells are set, because the CellValueChanged call made
                // while column 2 was set saw an empty column 3 and did nothing.
                compare_read_write(index);
            }

            dataGridView_AfePara.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Only the first four columns are centred. The description column keeps its default
            // alignment.
            for (int i = 0; i < 4; i++)
            {
                dataGridView_AfePara.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

        }
        #endregion

        private void Read_AfePara()
        {
            // Reads 46 registers starting at 0x800. ProcessRxdData sends the reply to ShowAFE_Para
            // only when Gus_StartRegAddr equals 0x800 and Gus_InquireRegCounts equals 46 at the
            // time the reply arrives.
            HostGetting(0x800, 46);   //读AFE参数
        }

        /// <summary>
        /// AFE参数读
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_afe_read_Click(object sender, EventArgs e)
        {
            Read_AfePara();
        }
        /// <summary>
        /// AFE参数读取II
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AfeInfoRead_Click(object sender, EventArgs e)
        {
            // Stops before building a request when the port is closed, so no stale time stamp is
            // written.
            if (SerialComm.IsOpen == false)
            {
                MessageBox.Show("请先连接串口", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Both fields are set before sending, because ProcessRxdData uses them to accept the
            // reply. The reply must carry (18 + 99) × 2 = 234 data bytes and is then routed to
            // PollingInfoToUI.
            bmsData.Gus_StartRegAddr = bmsData.Gus_RegAddrPackVoltage;
            bmsData.Gus_InquireRegCounts = 18 + 99;

            HostGetting(bmsData.Gus_StartRegAddr, bmsData.Gus_InquireRegCounts);
            // The time is stamped once HostGetting returns. It does not depend on ProcessRxdData
            // accepting a reply.
            label_AfeInfoReadTime.Text = DateTime.Now.ToString("HH:mm:ss") + " 成功";
        }

        /// <summary>
        /// AFE状态读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AfeStatusRead_Click(object sender, EventArgs e)
        {
            if (SerialComm.IsOpen == false)
            {
                MessageBox.Show("请先连接串口", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Sends the same request as the info button, so the reply fills the same pack-info
            // view.
            bmsData.Gus_StartRegAddr = bmsData.Gus_RegAddrPackVoltage;
            bmsData.Gus_InquireRegCounts = 18 + 99;

            HostGetting(bmsData.Gus_StartRegAddr, bmsData.Gus_InquireRegCounts);
            label_AfeStatusReadTime.Text = DateTime.Now.ToString("HH:mm:ss") + " 成功";
        }

        /// <summary>
        /// AFE 配置读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AfeCfgRead_Click(object sender, EventArgs e)
        {
            if (SerialComm.IsOpen == false)
            {
                MessageBox.Show("请先连接串口", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unlike the plain read button, this one checks that the port is open first and then
            // stamps its own label.
            Read_AfePara();
            label_AfeCfgReadTime.Text = DateTime.Now.ToString("HH:mm:ss") + " 成功";

        }

        /// <summary>
        /// AFE参数写
        /// </summary>
        private void AfePara_Write()
        {
            // Also sets the count that ProcessRxdData compares read replies against. Until another
            // request changes it, a read reply must carry 92 data bytes to be accepted.
            bmsData.Gus_InquireRegCounts = 46;    // 0x800寄存器地址长度 共计46个寄存器

            // Two bytes per register, 92 bytes for 46 registers.
            byte[] sendbuf = new byte[bmsData.Gus_InquireRegCounts * 2];

            ushort[] data = new ushort[bmsData.Gus_InquireRegCounts];
            try
            {
                for (int i = 0; i < bmsData.Gus_InquireRegCounts; i++)
                {
                    // Values with a minus sign are parsed as Int16 and sent as their two's-complement
                    // bit pattern, so -10 is sent as 0xFFF6. Text that is not a number or is out of
                    // range, an empty cell or a table not yet read is refused and nothing is sent.
                    if (dataGridView_AfePara.Rows[i].Cells[3].Value.ToString().Contains("-"))
                    {
                        data[i] = (ushort)Convert.ToInt16(dataGridView_AfePara.Rows[i].Cells[3].Value.ToString());
                    }
                    else
                    {
                        // Values without a minus sign must fit 0 to 65535.
                        data[i] = Convert.ToUInt16(dataGridView_AfePara.Rows[i].Cells[3].Value.ToString());
                    }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is NullReferenceException || ex is ArgumentOutOfRangeException)
            {
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Packs each register high byte first, the same order ShowAFE_Para decodes. For
            // example, 300 becomes 0x01 0x2C and -10 becomes 0xFF 0xF6.
            ushort j = 0;

            for (int i = 0; i < bmsData.Gus_InquireRegCounts; i++)
            {
                sendbuf[j++] = (byte)(data[i] >> 8);
                sendbuf[j++] = (byte)(data[i]);
            }
            // All 46 registers are written in one request starting at 0x800, so every row of
            // column 3 is sent, changed or not.
            HostSetting(0x800, bmsData.Gus_InquireRegCounts, sendbuf);
        }

        /// <summary>
        ///  AFE参数写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_afe_write_Click(object sender, EventArgs e)
        {
            AfePara_Write();
        }
        #endregion

        #region ProcessRxdData
        /// <summary>
        /// Called with one received frame. Byte 0 is the device address, byte 1 the function code,
        /// and for reads byte 2 is the data byte count. Read replies are routed by the start
        /// register of the last request. Write replies only confirm success.
        /// </summary>
        private void ProcessRxdData(byte[] buffer)
        {
            ushort crc_Calc = 0;
            ushort crc_Recv = 0;
            uint num_res;
            int i;
            // A frame shorter than three bytes has no byte count and is dropped.
            if (buffer.Length < 3) return;
            toolStripStatusLabel_ModbusAddress.Text = buffer[0].ToString();


            // Frames with any other function code, including exception replies, are ignored
            // without notice.
            if ((buffer[1] != bmsData.HostPollingFunctionCode) && (buffer[1] != bmsData.HostSettingFunctionCode))
            {
                return;
            }
            if (buffer[1] == bmsData.HostPollingFunctionCode)
            {
                try
                {
                    // The CRC covers address, function, byte count and data, which is buffer[2] +
                    // 3 bytes. The received CRC follows low byte first. With 92 data bytes, the
                    // CRC is computed over 95 bytes and read from bytes 95 and 96.
                    crc_Calc = bmsLogic.ModbusCRC16(buffer, buffer[2] + 3);
                    crc_Recv = (ushort)((buffer[buffer[2] + 4] << 8) + buffer[buffer[2] + 3]);
                }
                catch
                {
                    // A frame shorter than its own byte count claims makes the index run past the
                    // end. The frame is then dropped silently.
                    return;
                }

                if (crc_Calc != crc_Recv)
                {
                    return;
                }
                else
                {
                    // The activity LEDs move only for frames whose CRC matches.
                    Led_ComGet();

                    num_res = buffer[2];    //读取参数个数，按shell，大端（高字节位于内存低端），Byte4：0x02，数据长度；
                    // The byte count must be twice the requested register count. A late reply to
                    // an earlier request of a different size is dropped, and this also keeps
                    // num_res even for the two-byte loops below.
                    if (num_res != bmsData.Gus_InquireRegCounts * 2)
                    {
                        return;
                    }
                    // Each branch first copies the data bytes into bmsData.UI_PackInfoBuffer,
                    // dropping the three-byte header, then calls the matching UI routine.
                    if (bmsData.Gus_StartRegAddr == bmsData.Gus_RegAddrPackVoltage)
                    {
                        for (i = 0; i < num_res; i++)
                        {
                            bmsData.UI_PackInfoBuffer[i] = buffer[3 + i];
                        }
                        PollingInfoToUI();
                        
                    }
                    else if (bmsData.Gus_StartRegAddr == bmsData.Gus_RegAddrBmsInfo)
                    {
                        for (i = 0; i < num_res; i++)
                        {
                            bmsData.UI_PackInfoBuffer[i] = buffer[3 + i];
                        }
                        // More than 32 data bytes is treated as the device information block. A
                        // shorter reply from the same address is treated as a serial number
                        // string.
                        if (num_res > 32)
                        {
                            bmsData.DeviceInfoReady = true;
                            PollingToUIBmsDeviceInfo();
                        }
                        else
                        {
                            // Swaps the two bytes of each register. Stored bytes 0x41 0x42 become
                            // "BA", so the low byte of each register comes first in the text.
                            byte[] SN = new byte[num_res];
                            int ii = 0;
                            while (ii < num_res)
                            {
                                SN[ii] = bmsData.UI_PackInfoBuffer[ii + 1];
                                SN[ii + 1] = bmsData.UI_PackInfoBuffer[ii];
                                ii = ii + 2;
                            }
                            rtb_bmssn.Text = Encoding.UTF8.GetString(SN);
                        }
                    }
                    else if (bmsData.Gus_StartRegAddr == bmsData.Gus_RegAddrBmsVpack)
                    {
                        for (i = 0; i < num_res; i++)
                        {
                            bmsData.UI_PackInfoBuffer[i] = buffer[3 + i];
                        }
                        // The data is shown only when tab 0 or tab 2 is selected. On other tabs it
                        // is copied and nothing is shown.
                        if (bmsData.TabPageNumber == 0) PollingToUIBmsInfo();
                        else if (bmsData.TabPageNumber == 2) PollingToUIBmsCalGrid();
                    }
                    else if (bmsData.Gus_StartRegAddr == bmsData.Gus_RegAddrBmsConfig)
                    {
                        for (i = 0; i < num_res; i++)
                        {
                            bmsData.UI_PackInfoBuffer[i] = buffer[3 + i];
                        }
                        PollingToUIBmsConfig();
                        // The ready flag is set only after PollingToUIBmsConfig has filled the
                        // screen.
                        bmsData.BmsCfgReady = true;
                    }
                    else if ((bmsData.Gus_StartRegAddr >= bmsData.ChipRegMapStart) && (bmsData.Gus_StartRegAddr < bmsData.ChipOtpMapStart))
                    {
                        for (i = 0; i < num_res; i++)
                        {
                            bmsData.UI_PackInfoBuffer[i] = buffer[3 + i];
                        }
                        PollingToChipRegGrid();
                        MessageBox.Show("读取成功", "成功");
                    }
                    else if (bmsData.Gus_StartRegAddr == bmsData.ChipOtpMapStart)
                    {
                        for (i = 0; i < num_res; i++)
                        {
                            bmsData.UI_PackInfoBuffer[i] = buffer[3 + i];
                        }
                        PollingToOtpGrid();
                        MessageBox.Show("读取成功", "成功");
                    }
                    else if (bmsData.Gus_StartRegAddr == 0x800)
                    {
                        // ShowAFE_Para receives the whole frame and skips the three header bytes
                        // itself.
                        ShowAFE_Para(buffer);
                    }
                    else if (bmsData.Gus_StartRegAddr == 0x1010)//pack sn
                    {
                        for (i = 0; i < num_res; i++) bmsData.UI_PackInfoBuffer[i] = buffer[3 + i];
                        // Uses the same byte swap as the short device-info reply, but shows the
                        // text in the pack serial box.
                        byte[] SN = new byte[num_res];
                        int ii = 0;
                        while (ii < num_res)
                        {
                            SN[ii] = bmsData.UI_PackInfoBuffer[ii + 1];
                            SN[ii + 1] = bmsData.UI_PackInfoBuffer[ii];
                            ii = ii + 2;
                        }
                        rtb_devpacksn.Text = Encoding.UTF8.GetString(SN);
                    }
                    else if (bmsData.Gus_StartRegAddr == 0x1300)
                    {
                        // Builds the swapped copy straight from the frame: the high byte buffer[3
                        // + ii] goes to SN[ii + 1]. For example, 0x12 0x34 becomes 0x34 0x12
                        // before it is shown as hex.
                        byte[] SN = new byte[num_res];
                        int ii = 0;
                        while (ii < num_res)
                        {
                            SN[ii + 1] = buffer[3 + ii];
                            SN[ii] = buffer[4 + ii];
                            ii = ii + 2;
                        }
                        rtb_basicpara.Text = bmsLogic.BytesToHexString(SN);
                    }
                    else if (bmsData.Gus_StartRegAddr == 0x1380)
                    {
                        byte[] SN = new byte[num_res];
                        int ii = 0;
                        while (ii < num_res)
                        {
                            SN[ii + 1] = buffer[3 + ii];
                            SN[ii] = buffer[4 + ii];
                            ii = ii + 2;
                        }
                        rtb_ocvpara.Text = bmsLogic.BytesToHexString(SN);
                    }
                    else if (bmsData.Gus_StartRegAddr == 0x1400)
                    {
                        byte[] SN = new byte[num_res];
                        int ii = 0;
                        while (ii < num_res)
                        {
                            SN[ii + 1] = buffer[3 + ii];
                            SN[ii] = buffer[4 + ii];
                            ii = ii + 2;
                        }
                        rtb_dsgpara.Text = bmsLogic.BytesToHexString(SN);
                    }
                    else if (bmsData.Gus_StartRegAddr == 0x1480)
                    {
                        byte[] SN = new byte[num_res];
                        int ii = 0;
                        while (ii < num_res)
                        {
                            SN[ii + 1] = buffer[3 + ii];
                            SN[ii] = buffer[4 + ii];
                            ii = ii + 2;
                        }
                        rtb_chgpara.Text = bmsLogic.BytesToHexString(SN);
                    }
                    else if (bmsData.Gus_StartRegAddr == 0x1500)
                    {
                        byte[] SN = new byte[num_res];
                        int ii = 0;
                        while (ii < num_res)
                        {
                            SN[ii + 1] = buffer[3 + ii];
                            SN[ii] = buffer[4 + ii];
                            ii = ii + 2;
                        }
                        rtb_gaugeresult.Text = bmsLogic.BytesToHexString(SN);
                    }
                    else if (bmsData.Gus_StartRegAddr == bmsData.Gus_RegAddrBmsCalibration)//soft cal table
                    {
                        // Rebuilds big-endian registers from the data bytes. num is half the byte
                        // count.
                        int num = buffer[2] / 2;
                        ushort[] Data = new ushort[num];
                        for (int j = 0; j < num; j++)
                        {
                            Data[j] = (ushort)(buffer[j * 2 + 3] << 8);
                            Data[j] |= buffer[j * 2 + 4];
                        }
                        // Four registers fill one grid row, and leftover registers past a multiple
                        // of four are not shown. The rows must already exist in gridSoftCal.
                        for (int j = 0; j < num / 4; j++)
                        {
                            // Row 0 is scaled by 1/100 and later rows by 1/10. With raw 1250 and
                            // 1240 in row 0 the cells show 12.5, 12.4 and 0.1.
                            if (j == 0)
                            {
                                gridSoftCal.Rows[j].Cells[1].Value = (Data[j * 4] / 100.0f).ToString();
                                gridSoftCal.Rows[j].Cells[2].Value = (Data[j * 4 + 1] / 100.0f).ToString();
                                // The difference is computed as int before scaling, so a second
                                // value larger than the first gives a negative result rather than
                                // wrapping.
                                gridSoftCal.Rows[j].Cells[3].Value = ((Data[j * 4] - Data[j * 4 + 1]) / 100.0f).ToString();
                                gridSoftCal.Rows[j].Cells[4].Value = (Data[j * 4 + 2] / 100.0f).ToString();
                                gridSoftCal.Rows[j].Cells[5].Value = (Data[j * 4 + 3] / 100.0f).ToString();
                                gridSoftCal.Rows[j].Cells[6].Value = ((Data[j * 4 + 2] - Data[j * 4 + 3]) / 100.0f).ToString();
                            }
                            else
                            {
                                gridSoftCal.Rows[j].Cells[1].Value = (Data[j * 4] / 10.0f).ToString();
                                gridSoftCal.Rows[j].Cells[2].Value = (Data[j * 4 + 1] / 10.0f).ToString();
                                gridSoftCal.Rows[j].Cells[3].Value = ((Data[j * 4] - Data[j * 4 + 1]) / 10.0f).ToString();
                                gridSoftCal.Rows[j].Cells[4].Value = (Data[j * 4 + 2] / 10.0f).ToString();
                                gridSoftCal.Rows[j].Cells[5].Value = (Data[j * 4 + 3] / 10.0f).ToString();
                                gridSoftCal.Rows[j].Cells[6].Value = ((Data[j * 4 + 2] - Data[j * 4 + 3]) / 10.0f).ToString();
                            }
                        }
                    }
                    else if (bmsData.Gus_StartRegAddr == 0xc100)
                    {
                        // caplib.DataHandle decodes the frame into the properties read below. The
                        // grid is then cleared and rebuilt with one row per value. Each label
                        // carries the address 0xC100 + row, so row order must follow register
                        // order.
                        caplib.DataHandle(buffer);
                        dataGridView_Capacity.Rows.Clear();
                        dataGridView_Capacity.Rows.Add();
                        ushort capacityTemp;
                        int j = 0;
                        capacityTemp = caplib.CapacityNow;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "CapacityNow(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        // Column 3 holds the scaled value. Capacity-type values are divided by 10
                        // with one decimal, so 1234 shows as 123.4.
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 10.0f).ToString("F1");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.CapacityDisplay;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "CapacityDisplay(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 10.0f).ToString("F1");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.CapacityFull25;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "CapacityFull25(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 10.0f).ToString("F1");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.CapacityFull_K;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "CapacityFull_K(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 10.0f).ToString("F1");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp =caplib.Current_K;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "Current_K(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        // Current_K is divided by 100 with two decimals.
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 100.0f).ToString("F2");


                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.Capacity_CSGLearn;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "Capacity_CSGLearn(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 10.0f).ToString("F1");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.Capacity_DSGLearn;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "Capacity_DSGLearn(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 10.0f).ToString("F1");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.Time2Full;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "Time2Full(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        // The time values are shown unscaled in column 3.
                        dataGridView_Capacity.Rows[j].Cells[3].Value = capacityTemp.ToString();

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.Time2Empty;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "Time2Empty(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = capacityTemp.ToString();

                        // Here j is incremented before Add, unlike the other rows. The index still
                        // equals the new row, number 9.
                        j++;
                        dataGridView_Capacity.Rows.Add();
                        capacityTemp = caplib.ModFlg;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "ModFlg(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        // The flag words are shown in binary in column 3. For example, 5 shows as
                        // "101".
                        dataGridView_Capacity.Rows[j].Cells[3].Value = Convert.ToString((int)capacityTemp,2);


                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.Mod100;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "Mod100(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = Convert.ToString((int)capacityTemp, 2);

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.PackVolt;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "PackVolt(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 10.0f).ToString("F1");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.VoltMax;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "VoltMax(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = capacityTemp.ToString();

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.VoltMin;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "VoltMin(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = capacityTemp.ToString();

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.TempMax;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "TempMax(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        // Temperatures carry an offset of 40, so raw 65 shows as 25.
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp - 40).ToString();

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.TempMin;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "TempMin(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp - 40).ToString();

                        short signedCapacityTemp;
                        dataGridView_Capacity.Rows.Add();
                        j++;
                        // Current is read as signed, so -150 shows as -1.50 and its hex cell shows
                        // "FF6A".
                        signedCapacityTemp = caplib.current;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "Current(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = signedCapacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = signedCapacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (signedCapacityTemp / 100.0f).ToString("F2");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.RSOC;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "RSOC(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 100.0f).ToString("F2");

                        dataGridView_Capacity.Rows.Add();
                        j++;
                        capacityTemp = caplib.DSOC;
                        dataGridView_Capacity.Rows[j].Cells[0].Value = "DSOC(" + (j + 0xc100).ToString("X4") + ")";
                        dataGridView_Capacity.Rows[j].Cells[1].Value = capacityTemp.ToString("X4");
                        dataGridView_Capacity.Rows[j].Cells[2].Value = capacityTemp.ToString();
                        dataGridView_Capacity.Rows[j].Cells[3].Value = (capacityTemp / 100.0f).ToString("F2");

                        // The header lists the same values in the same order as the grid rows,
                        // after a time column.
                        string Title = "Time, CapacityNow, CapacityDisplay, CapacityFull25, CapacityFull_K, Current_K, Capacity_CSGLearn, Capacity_DSGLearn, Time2Full, Time2Empty,ModFlg,Mod100,PackVolt,VoltMax,VoltMin,TempMax,TempMin,Current, RSOC, DSOC";
                        // One CSV file per day. Each accepted reply adds one line that starts with
                        // a time stamp.
                        string FileName = DateTime.Now.ToString("yyyyMMdd") + "-Capacity.csv";
                        string CapacityInfo = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Joins column 3 of every row in row order. A null cell adds an empty
                        // field, so the column count still matches the header.
                        for (j = 0; j < dataGridView_Capacity.Rows.Count; j++)
                        {
                            CapacityInfo = CapacityInfo + "," + dataGridView_Capacity.Rows[j].Cells[3].Value?.ToString();
                        }
                        WriteMessage(FileName, CapacityInfo, Title);
                    }

                }
            }
            if (buffer[1] == bmsData.HostSettingFunctionCode)
            {
                // The overtime timer is stopped as soon as a write reply arrives, before the CRC
                // is checked. A reply with a bad CRC therefore shows no success message.
                timer_SettingOvertime.Stop();
                // A write reply has a fixed size. The CRC covers the first 6 bytes, and the
                // received CRC is read low byte first from bytes 6 and 7.
                crc_Calc = bmsLogic.ModbusCRC16(buffer, 6);
                crc_Recv = (ushort)((buffer[7] << 8) + buffer[6]);
                if (crc_Calc == crc_Recv)
                {
                    num_res = buffer[5];
                    MessageBox.Show("设置成功", "成功");
                    // Both the message and the success time depend only on the CRC. The register
                    // address and count echoed in the reply are not compared with the request.
                    UpdateSetSuccessTime();
                }
            }
        }
        #endregion

        #region DataConnect
        public void HostPolling(ushort RegAddrFirst, ushort Regcount)
        {
            // Builds a read request for Regcount registers from RegAddrFirst into bmsData.TxBuf
            // and keeps its length, cast to a byte, in HostPollingDataLength. Nothing is
            // transmitted here, and Gus_StartRegAddr and Gus_InquireRegCounts are left unchanged.
            bmsData.HostPollingDataLength = (byte)bmsLogic.BuildModbusReadRequest(bmsData.BMS_Addr, bmsData.HostPollingFunctionCode, RegAddrFirst, Regcount, bmsData.TxBuf);
        }
        #endregion
    }
}
