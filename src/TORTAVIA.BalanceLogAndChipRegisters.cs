/*
 * Event handlers for the form's calibration, balancing, logging, register and OTP controls. Writes
 * go through HostSetting, which takes a register address, a register count and a byte buffer
 * holding two bytes per register with the high byte first. Reads go through HostGetting with a
 * start address and a count. bmsData.Gus_InquireRegCounts is set to the register count before most
 * of these calls. Grid handlers act on the first unbroken run of selected rows, and the OTP grid
 * can be filled, checked, burned and saved to or loaded from a GB2312 CSV file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using BMS_Unified.Properties;
using System.Text;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {

        /// <summary>
        /// Packs the current-2 gain (a float) and offset (an Int16) into three registers and writes
        /// them to address 97.
        /// </summary>
        private void button_crrt_cal_Click(object sender, EventArgs e)
        {
            // Three registers make six bytes: four for the float gain and two for the offset.
            bmsData.Gus_InquireRegCounts = 3;
            var buf= new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort tx_i = 0;
            string strCrrt2Cur;

            strCrrt2Cur = textBox_crrt2_cal_gain.Text;

            // Text that does not parse leaves the previous Crrt2CalGain in place, and that old
            // value is still sent.
            if (double.TryParse(strCrrt2Cur, out double _))
            {
                bmsData.Crrt2CalGain = (float)double.Parse(strCrrt2Cur);
            }
            strCrrt2Cur = textBox_crrt2_cal_offset.Text;

            if (double.TryParse(strCrrt2Cur, out double _))
            {
                // Text such as "1.5" passes the double check but fails the int parse, so the
                // offset keeps its previous value. The range test is exclusive, so only -9999
                // through 9999 are accepted.
                if (int.TryParse(strCrrt2Cur, out int iTemp))
                {
                    if(iTemp < 10000 && iTemp > -10000)
                        bmsData.Crrt2CalOffset = (Int16)iTemp;
                }
            }

            // BitConverter returns bytes in host order, so on a little-endian host index 0 holds
            // the lowest byte. Copying the indices in reverse gives big-endian order: gain 1.0f
            // (0x3F800000) becomes 3F 80 00 00, and offset -1 becomes FF FF.
            byte[] buf_crrt2_gain = BitConverter.GetBytes(bmsData.Crrt2CalGain);
            byte[] buf_crrt2_offset = BitConverter.GetBytes(bmsData.Crrt2CalOffset);
            buf[tx_i++] = buf_crrt2_gain[3];
            buf[tx_i++] = buf_crrt2_gain[2];
            buf[tx_i++] = buf_crrt2_gain[1];
            buf[tx_i++] = buf_crrt2_gain[0];
            buf[tx_i++] = buf_crrt2_offset[1];
            buf[tx_i++] = buf_crrt2_offset[0];

            HostSetting(97, bmsData.Gus_InquireRegCounts, buf);
        }

        /// <summary>
        /// Builds a per-cell enable mask across two registers and writes it to address 43. In the
        /// first register, Cell17 down to Cell2 occupy bits 15 down to 0; the second register
        /// carries only Cell1, in bit 0.
        /// </summary>
        private void button_BalanceSetting_Click(object sender, EventArgs e)
        {
            bmsData.Gus_InquireRegCounts = 2;
            var buf = new byte[bmsData.Gus_InquireRegCounts * 2];
            ushort tx_i = 0;
            ushort balance_val = 0;



            if (checkBox_Cell17BalanceEnable.Checked)
            {
                balance_val |= 0x8000;
            }

            if (checkBox_Cell16BalanceEnable.Checked)
            {
                balance_val |= 0x4000;
            }

            if (checkBox_Cell15BalanceEnable.Checked)
            {
                balance_val |= 0x2000;
            }

            if (checkBox_Cell14BalanceEnable.Checked)
            {
                balance_val |= 0x1000;
            }

            if (checkBox_Cell13BalanceEnable.Checked)
            {
                balance_val |= 0x0800;
            }

            if (checkBox_Cell12BalanceEnable.Checked)
            {
                balance_val |= 0x0400;
            }

            if (checkBox_Cell11BalanceEnable.Checked)
            {
                balance_val |= 0x0200;
            }

            if (checkBox_Cell10BalanceEnable.Checked)
            {
                balance_val |= 0x0100;
            }

            if (checkBox_Cell9BalanceEnable.Checked)
            {
                balance_val |= 0x0080;
            }

            if (checkBox_Cell8BalanceEnable.Checked)
            {
                balance_val |= 0x0040;
            }

            if (checkBox_Cell7BalanceEnable.Checked)
            {
                balance_val |= 0x0020;
            }

            if (checkBox_Cell6BalanceEnable.Checked)
            {
                balance_val |= 0x0010;
            }


            if (checkBox_Cell5BalanceEnable.Checked)
            {
                balance_val |= 0x0008;
            }

            if (checkBox_Cell4BalanceEnable.Checked)
            {
                balance_val |= 0x0004;
            }

            if (checkBox_Cell3BalanceEnable.Checked)
            {
                balance_val |= 0x0002;
            }

            if (checkBox_Cell2BalanceEnable.Checked)
            {
                balance_val |= 0x0001;
            }

            // High byte first. For example, with only Cell17 and Cell2 checked the first register
            // is 0x8001, giving bytes 80 01.
            buf[tx_i++] = (byte)((balance_val & 0xFF00) >> 8); ;
            buf[tx_i++] = (byte)(balance_val & 0x00FF);

            // The mask is cleared so the second register holds nothing but the Cell1 bit.
            balance_val = 0;
            if (checkBox_Cell1BalanceEnable.Checked)
            {
                balance_val |= 0x0001;
            }

            buf[tx_i++] = (byte)((balance_val & 0xFF00) >> 8); ;
            buf[tx_i++] = (byte)(balance_val & 0x00FF);
   

            HostSetting(43, bmsData.Gus_InquireRegCounts, buf);
        }

        /// <summary>
        /// Checking the box asks for a folder, saves it to settings and sets isLogEnabled;
        /// unchecking it only clears the flag.
        /// </summary>
        private void checkBox_Log_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Log.Checked)
            {
                using (var fbd = new FolderBrowserDialog())
                {
                    fbd.Description = "请选择日志文件保存目录";
                    fbd.SelectedPath = logDirectory;

                    // 显示新建文件夹按钮
                    fbd.ShowNewFolderButton = true;

                    DialogResult result = fbd.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        // The path is saved and logging is switched on before the folder is
                        // created. If creation then fails, the flag is cleared again but the saved
                        // setting keeps the new path.
                        logDirectory = fbd.SelectedPath;

                        // 保存到设置
                        Settings.Default.LogDirectory = logDirectory;
                        Settings.Default.Save();

                        // 启用日志
                        isLogEnabled = true;

                        tip_show("日志记录已启用，路径：" + logDirectory);

                        // 尝试创建目录（防止目录不存在）
                        if (!Directory.Exists(logDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(logDirectory);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("创建日志目录失败: " + ex.Message, "错误");
                                // Setting Checked to false raises CheckedChanged again, so this
                                // handler runs its else branch a second time and shows the stopped
                                // tip.
                                checkBox_Log.Checked = false;
                                isLogEnabled = false;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Cancelling the dialog unchecks the box, which re-enters this handler
                        // through its else branch.
                        checkBox_Log.Checked = false;
                        isLogEnabled = false;
                    }
                }
            }
            else
            {
                isLogEnabled = false;
                tip_show("日志记录已停止");
            }
        }

        private void textBox_Current_ADC2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each threshold combo box calls its matching Update_..._rls_hys_list method so the
        /// dependent list follows the new selection.
        /// </summary>
        private void comboBox_OTCThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_otc_rls_hys_list();
        }

        private void comboBox_OTDThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_otd_rls_hys_list();
        }

        private void comboBox_UTCThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_utc_rls_hys_list();
        }

        private void comboBox_UTDThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_utd_rls_hys_list();
        }

        private void checkBox_chipMain_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the whole register map, ChipRegMapTotal registers starting at ChipRegMapStart.
        /// </summary>
        private void btnReadAllReg_Click(object sender, EventArgs e)
        {
            HostGetting(bmsData.ChipRegMapStart, bmsData.ChipRegMapTotal);
        }

        private void btnReadSelect_Click(object sender, EventArgs e)
        {
            // Grid row index is the register offset from ChipRegMapStart. The loop sets start to
            // the first selected row and stops num at the first unselected row after it, or at the
            // end. For example, with rows 3, 4, 5 and 8 selected, start is 3 and num is 6, so
            // three registers are read from ChipRegMapStart + 3. Row 8 is ignored.
            short start = -1;
            short num;
            

            for (num = 0; num < bmsData.ChipRegMapTotal; num++)
            {
                if (regGrid.Rows[num].Selected)
                {
                    if (start == -1)
                        start = num;
                }
                else if (start >= 0)
                {
                    break;
                }
            }

            if (start >= 0)
            {
                bmsData.Gus_InquireRegCounts = (ushort)(num - start);
                HostGetting((ushort)(bmsData.ChipRegMapStart + start), bmsData.Gus_InquireRegCounts);
            }
            else
            {
                MessageBox.Show("未选择任何行", "失败");
            }
        }

        /// <summary>
        /// Uses the same contiguous-block scan as the read handler, parsing column 2 of each
        /// selected row as hex. Any empty or unparsable value cancels the whole write before
        /// anything is sent.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            string s;
            ushort ret = 0;
            // Sized for the full map, but only the first tx_i bytes hold data.
            var buf = new byte[bmsData.ChipRegMapTotal * 2];
            ushort tx_i = 0;
            short start = -1;


            for (short i = 0; i < bmsData.ChipRegMapTotal; i++)
            {
                if (regGrid.Rows[i].Selected)
                {
                    if (start == -1)
                        start = i;
                    s = (string)regGrid.Rows[i].Cells[2].Value;
                    if (s == "")
                    {
                        MessageBox.Show("请输入十六进制数值");
                        return;
                    }
                    try
                    {
                        // HexNumber accepts plain digits such as "1A2B" but not a "0x" prefix. A
                        // null cell and values above FFFF both throw, which lands in the catch
                        // below.
                        ret = ushort.Parse(s, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入十六进制数值");
                        return;
                    }
                    buf[tx_i++] = (byte)(ret >> 8);
                    buf[tx_i++] = (byte)ret;
                }
                else if (start >= 0)
                {
                    break;
                }
            }

            if (start >= 0)
            {
                // Two bytes per row, so tx_i / 2 equals the number of selected rows written.
                bmsData.Gus_InquireRegCounts = (ushort)(tx_i / 2);
                HostSetting((ushort)(bmsData.ChipRegMapStart + start), bmsData.Gus_InquireRegCounts, buf);
            }
            else
            {
                MessageBox.Show("未选择任何行", "失败");
            }


        }

        /// <summary>
        /// Copies the first selected block to the clipboard, one line per row in the form
        /// "0x&lt;value&gt;, // 0x&lt;col0&gt; &lt;col1&gt;". For example, values 1234, 05 and X
        /// give "0x1234, // 0x05 X".
        /// </summary>
        private void btnRegCopy_Click(object sender, EventArgs e)
        {
            short start = -1;
            short end;
            
            for (end = 0; end < bmsData.ChipRegMapTotal; end++)
            {
                if (regGrid.Rows[end].Selected)
                {
                    if (start == -1)
                        start = end;
                }
                else if (start >= 0)
                {
                    break;
                }
            }

            if (start >= 0)
            {
                // temp keeps the exclusive end row found by the scan, because end is reused as the
                // loop variable.
                var temp = end;
                var sb = new StringBuilder();

                // The null-conditional calls turn empty cells into empty text rather than an
                // exception.
                for (end = start; end < temp; end++)
                {
                    sb.AppendLine("0x" + regGrid.Rows[end].Cells[2].Value?.ToString() + ", // " + "0x" + regGrid.Rows[end].Cells[0].Value?.ToString() + " " + regGrid.Rows[end].Cells[1].Value?.ToString());
                }
                Clipboard.SetText(sb.ToString());
                MessageBox.Show("复制完成");
            }
            else
            {
                MessageBox.Show("未选择任何行", "失败");
            }
        }

        /// <summary>
        /// Reads ChipOtpMapTotal registers starting at ChipOtpMapStart into the OTP view.
        /// </summary>
        private void btn_otpRead_Click(object sender, EventArgs e)
        {
            HostGetting(bmsData.ChipOtpMapStart, bmsData.ChipOtpMapTotal);
        }

        private void btn_otpCopyLeft_Click(object sender, EventArgs e)
        {
            // OTP row i takes its value from register grid row i + 2, so the OTP map lines up with
            // the register grid starting at its third row.
            for (ushort i = 0; i < bmsData.ChipOtpMapTotal; i++)
            {
                var tmp = (string)regGrid.Rows[i + 2].Cells[2].Value;  /* 在reg的位置 */
                otpGrid.Rows[i].Cells[2].Value = tmp;
            }
        }

        /// <summary>
        /// Compares the write column (2) with the read-back column (3) as plain strings, so "0A"
        /// and "A", or different letter case, count as different. It stops at the first mismatch
        /// and selects that row.
        /// </summary>
        private void btn_otpCmp_Click(object sender, EventArgs e)
        {
            for (ushort i = 0; i < bmsData.ChipOtpMapTotal; i++)
            {
                string wrTemp = (string)otpGrid.Rows[i].Cells[2].Value;
                string rdTemp = (string)otpGrid.Rows[i].Cells[3].Value;

                if(wrTemp != rdTemp)
                {
                    otpGrid.Rows[i].Selected = true;
                    MessageBox.Show("不相同");
                   
                    return;
                }
            }
            MessageBox.Show("写入和读取数据相同");
        }

        /// <summary>
        /// Burns every OTP row at once, not just the selected ones, after a Yes/No confirmation.
        /// </summary>
        private void btn_otpWrite_Click(object sender, EventArgs e)
        {
            string s;
            ushort ret = 0;
            var buf = new byte[bmsData.ChipOtpMapTotal * 2];
            ushort tx_i = 0;

            DialogResult dr = MessageBox.Show("确定烧写OTP?!", "烧写OTP确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.No)
                return;

            // All rows are checked before sending, so one empty or non-hex value means nothing is
            // written.
            for (short i = 0; i < bmsData.ChipOtpMapTotal; i++)
            {
                s = (string)otpGrid.Rows[i].Cells[2].Value;
                if (s == "")
                {
                    MessageBox.Show("写入值为空,操作取消");
                    return;
                }
                try
                {
                    ret = ushort.Parse(s, System.Globalization.NumberStyles.HexNumber);
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入十六进制数值");
                    return;
                }
                buf[tx_i++] = (byte)(ret >> 8);
                buf[tx_i++] = (byte)ret;
            }

            bmsData.Gus_InquireRegCounts = (ushort)(tx_i / 2);
            HostSetting(bmsData.ChipOtpMapStart, bmsData.Gus_InquireRegCounts, buf);
        }

        /// <summary>
        /// The "u" format gives a sortable universal time; dropping colons keeps the name usable on
        /// Windows, e.g. NORDEVEX_CONFIG_2024-01-02 030405Z.CSV.
        /// </summary>
        private void btn_otpFileOutput_Click(object sender, EventArgs e)
        {
            string fileName = DateTime.UtcNow.ToString("u");
            fileName = fileName.Replace(":", "");
            fileName = "NORDEVEX_CONFIG_" + fileName + ".CSV";

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Save File";
            saveFileDialog1.Filter = "CSV Files (*.CSV)|*.CSV|All Files (*.*)|*.*"; // 筛选类型为CSV文件
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = fileName;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = saveFileDialog1.FileName;
                // exportFile and exportWriter are form fields. FileMode.Create overwrites an
                // existing file, and closing the writer also closes the stream under it.
                exportFile = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                exportWriter = new StreamWriter(exportFile, Encoding.GetEncoding("GB2312")); //创建编码的StreamWriter

                string tempString;
                // The header matches exactly what btn_otpFileInput_Click checks for, so exported
                // files can be loaded back in.
                tempString = "地址,名称,数值,备注\n";
                exportWriter.Write(tempString);
                for (ushort i = 0; i < bmsData.ChipOtpMapTotal; i++)
                {
                    tempString = string.Format("{0},", otpGrid.Rows[i].Cells[0].Value); ;
                    tempString += string.Format("{0},", otpGrid.Rows[i].Cells[1].Value); ;
                    tempString += string.Format("{0},", otpGrid.Rows[i].Cells[2].Value);
                    // Lines end with a bare "\n". The fourth column comes from cell 4, so the
                    // read-back value in cell 3 is not exported.
                    tempString += string.Format("{0}\n", otpGrid.Rows[i].Cells[4].Value);
                    exportWriter.Write(tempString);
                }
                exportWriter.Close(); //关闭StreamWriter
            }

        }

        /// <summary>
        /// Loads the value column of the OTP grid from a CSV with the same four-title header the
        /// export writes.
        /// </summary>
        private void btn_otpFileInput_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog1.FileName;
                try
                {
                    using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    using (StreamReader reader = new StreamReader(fs, Encoding.GetEncoding("GB2312")))
                    {

                        // An empty file gives a null line here, and the Split throws into the
                        // catch below.
                        string ReadLineStr = reader.ReadLine();
                        string[] Values = ReadLineStr.Split(',');
                        if ((Values.Length != 4) || (Values[0] != "地址") || (Values[1] != "名称") || (Values[2] != "数值") || (Values[3] != "备注"))
                        {
                            MessageBox.Show("文件标题栏不匹配");
                            // Returning inside the using blocks still disposes the reader and the
                            // stream.
                            return;
                        }


                        for (ushort i = 0; i < bmsData.ChipOtpMapTotal; i++)
                        {

                            // Lines past ChipOtpMapTotal are ignored. If the file runs short, rows
                            // already filled keep their new values.
                            if ((ReadLineStr = reader.ReadLine()) == null)  //读一行
                            {
                                MessageBox.Show("行数不足");
                                return;
                            }
                            // A line with fewer than three fields throws on Values2[2], which the
                            // outer catch reports.
                            string[] Values2 = ReadLineStr.Split(',');
                            otpGrid.Rows[i].Cells[2].Value = Values2[2];//写2，数值，不会影响名称

                        }
                    }
                    // Reached only after every OTP row has been filled.
                    MessageBox.Show("读取成功.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("读取文件错误: " + ex.Message);
                }
            }
        }

    }
}
