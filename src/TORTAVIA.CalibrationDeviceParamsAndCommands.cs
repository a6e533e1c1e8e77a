using System;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using BMS_Unified.Properties;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        private void ForceCreateControlHandles(Control control)
        {
            if (control == null) return;
            try
            {
                if (!control.IsDisposed && !control.IsHandleCreated)
                {
                    var _ = control.Handle;  // 强制访问句柄，创建Native窗口句柄
                }
            }
            catch { }
            // 递归子控件
            foreach (Control child in control.Controls)
            {
                ForceCreateControlHandles(child);
            }
        }

        private void button_setCalValue_Click(object sender, EventArgs e)
        {
            string item = textBox_calValue1.Text;
            ushort val;
            bool bRet = double.TryParse(item, out double result);
            if (bRet == false)
            {
                textBox_calValue1.SelectAll();
                textBox_calValue1.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            val = (ushort)result;
            textBox_calValue1.Text = val.ToString("F1");
            gridSoftCal.Rows[0].Cells[1].Value = ((result * bmsData.CellsCount) / 1000.0).ToString("F2");
            for (int i = 1; i <= 32; i++)
                gridSoftCal.Rows[i].Cells[1].Value = textBox_calValue1.Text;

            item = textBox_calValue2.Text;
            bRet = double.TryParse(item, out result);
            if (bRet == false)
            {
                textBox_calValue2.SelectAll();
                textBox_calValue2.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            val = (ushort)result;
            textBox_calValue2.Text = val.ToString("F1");
            gridSoftCal.Rows[0].Cells[4].Value = ((result * bmsData.CellsCount) / 1000.0).ToString("F2");
            for (int i = 1; i <= 32; i++)
                gridSoftCal.Rows[i].Cells[4].Value = textBox_calValue2.Text;
        }

        private bool checkCalGridData()
        {
            for (int row = 0; row <= 32; row++)
            {
                DataGridViewCell cell;
                string item;
                cell = gridSoftCal.Rows[row].Cells[1];//校准输入1
                if (string.IsNullOrEmpty(cell.Value as string))
                {
                    cell.Selected = true;
                    MessageBox.Show("有单元格为空", "发现错误");
                    return false;
                }
                item = cell.Value.ToString();
                bool bRet = double.TryParse(item, out double result);
                if (bRet == false)
                {
                    cell.Selected = true;
                    MessageBox.Show("请检查数值", "发现错误");
                    return false;
                }

                cell = gridSoftCal.Rows[row].Cells[2];
                if (string.IsNullOrEmpty(cell.Value as string))
                {
                    cell.Selected = true;
                    MessageBox.Show("有单元格为空", "发现错误");
                    return false;
                }
                item = cell.Value.ToString();
                bRet = double.TryParse(item, out result);
                if (bRet == false)
                {
                    cell.Selected = true;
                    MessageBox.Show("请检查数值", "发现错误");
                    return false;
                }

                cell = gridSoftCal.Rows[row].Cells[4];
                if (string.IsNullOrEmpty(cell.Value as string))
                {
                    cell.Selected = true;
                    MessageBox.Show("有单元格为空", "发现错误");
                    return false;
                }
                item = cell.Value.ToString();
                bRet = double.TryParse(item, out result);
                if (bRet == false)
                {
                    cell.Selected = true;
                    MessageBox.Show("请检查数值", "发现错误");
                    return false;
                }

                cell = gridSoftCal.Rows[row].Cells[5];
                if (string.IsNullOrEmpty(cell.Value as string))
                {
                    cell.Selected = true;
                    MessageBox.Show("有单元格为空", "发现错误");
                    return false;
                }
                item = cell.Value.ToString();
                bRet = double.TryParse(item, out result);
                if (bRet == false)
                {
                    cell.Selected = true;
                    MessageBox.Show("请检查数值", "发现错误");
                    return false;
                }
            }
            return true;
        }

        private void button_softCalDiff_Click(object sender, EventArgs e)
        {
            if (checkCalGridData())
                HostGetting(bmsData.Gus_RegAddrBmsVpack, (ushort)(bmsData.Gus_RegAddrBmsInfoEnd - bmsData.Gus_RegAddrBmsVpack));
        }

        private void button_calDownload_Click(object sender, EventArgs e)
        {
            if (!checkCalGridData()) return;
            ushort val;
            byte[] TxdBuff = new byte[144];
            ushort TxdCnts = 0;
            string item = gridSoftCal.Rows[0].Cells[2].Value.ToString();
            bool bRet = double.TryParse(item, out double result);
            if (bRet == true)
            {
                val = (ushort)Math.Round(result * 100, 6);
                TxdBuff[TxdCnts++] = (byte)(val >> 8);
                TxdBuff[TxdCnts++] = (byte)(val >> 0);
            }

            item = gridSoftCal.Rows[0].Cells[1].Value.ToString();
            bRet = double.TryParse(item, out result);
            if (bRet == true)
            {
                val = (ushort)Math.Round(result * 100, 6);
                TxdBuff[TxdCnts++] = (byte)(val >> 8);
                TxdBuff[TxdCnts++] = (byte)(val >> 0);
            }
            item = gridSoftCal.Rows[0].Cells[5].Value.ToString();
            bRet = double.TryParse(item, out result);
            if (bRet == true)
            {
                val = (ushort)Math.Round(result * 100, 6);
                TxdBuff[TxdCnts++] = (byte)(val >> 8);
                TxdBuff[TxdCnts++] = (byte)(val >> 0);
            }
            item = gridSoftCal.Rows[0].Cells[4].Value.ToString();
            bRet = double.TryParse(item, out result);
            if (bRet == true)
            {
                val = (ushort)Math.Round(result * 100, 6);
                TxdBuff[TxdCnts++] = (byte)(val >> 8);
                TxdBuff[TxdCnts++] = (byte)(val >> 0);
            }
            for (int i = 1; i <= 17; i++)//表头为第一行
            {
                item = gridSoftCal.Rows[i].Cells[2].Value.ToString();
                bRet = double.TryParse(item, out result);
                if (bRet == true)
                {
                    val = (ushort)Math.Round(result * 10, 6);
                    TxdBuff[TxdCnts++] = (byte)(val >> 8);
                    TxdBuff[TxdCnts++] = (byte)(val >> 0);

                }
                item = gridSoftCal.Rows[i].Cells[1].Value.ToString();
                bRet = double.TryParse(item, out result);
                if (bRet == true)
                {
                    val = (ushort)Math.Round(result * 10, 6);
                    TxdBuff[TxdCnts++] = (byte)(val >> 8);
                    TxdBuff[TxdCnts++] = (byte)(val >> 0);

                }
                item = gridSoftCal.Rows[i].Cells[5].Value.ToString();
                bRet = double.TryParse(item, out result);
                if (bRet == true)
                {
                    val = (ushort)Math.Round(result * 10, 6);
                    TxdBuff[TxdCnts++] = (byte)(val >> 8);
                    TxdBuff[TxdCnts++] = (byte)(val >> 0);

                }
                item = gridSoftCal.Rows[i].Cells[4].Value.ToString();
                bRet = double.TryParse(item, out result);
                if (bRet == true)
                {
                    val = (ushort)Math.Round(result * 10, 6);
                    TxdBuff[TxdCnts++] = (byte)(val >> 8);
                    TxdBuff[TxdCnts++] = (byte)(val >> 0);

                }
            }
            bmsData.Gus_InquireRegCounts = (ushort)(TxdCnts >> 1);
            HostSetting(bmsData.Gus_RegAddrBmsCalibration, bmsData.Gus_InquireRegCounts, TxdBuff);
            return;
        }

        private void button_calexportfile_Click(object sender, EventArgs e)
        {
            if (!checkCalGridData())
                return;

            string filename = DateTime.Now.ToString("u").Replace(":", "");//取当前时间，将冒号替换掉
            filename = "NORDEVEX_CAL_" + filename + ".CSV";//将冒号替换掉后文件名中就不会有特殊符号了
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save File";
            saveFileDialog.Filter = "CSV Files (*.CSV)|*.CSV|All Files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = filename;//只能尝试指定一个文件名，而不能指定目录和文件名
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string file_copyto_path = saveFileDialog.FileName;//使用这种方式保存的文件可以自由指定目录和名字
                exportFile = new FileStream(file_copyto_path, FileMode.Create, FileAccess.ReadWrite);        //单独创建一个统计数据文件，用来保存统计数据
                exportWriter = new StreamWriter(exportFile, System.Text.Encoding.GetEncoding("GB2312"));	//中文编码，否则文本就会产生乱码

                String readout = "条目,校准值1,读取值1,差值1,校准值2,读取2,差值2,\n";
                exportWriter.Write(readout);
                for (ushort i = 0; i < 33; i++)
                {
                    readout = string.Format("{0},", gridSoftCal.Rows[i].Cells[0].Value);
                    readout += string.Format("{0},", gridSoftCal.Rows[i].Cells[1].Value);
                    readout += string.Format("{0},", gridSoftCal.Rows[i].Cells[2].Value);
                    readout += string.Format("{0},", gridSoftCal.Rows[i].Cells[3].Value);
                    readout += string.Format("{0},", gridSoftCal.Rows[i].Cells[4].Value);
                    readout += string.Format("{0},", gridSoftCal.Rows[i].Cells[5].Value);
                    readout += string.Format("{0}\n", gridSoftCal.Rows[i].Cells[6].Value);
                    exportWriter.Write(readout);
                }

                exportWriter.Close();
            }
        }

        private void button_calimportfile_Click(object sender, EventArgs e)
        {
            //使用标准对话框
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            //设置文件类型
            openFileDialog1.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";

            //设置默认文件类型显示顺序
            openFileDialog1.FilterIndex = 1;

            //判断用户是否正确的选择了文件
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string readout;
                string file_copyto_path = openFileDialog1.FileName;

                try
                {
                    using (FileStream fileStream = new FileStream(file_copyto_path, FileMode.Open, FileAccess.Read))
                    {
                        using (StreamReader streamReader = new StreamReader(fileStream, System.Text.Encoding.GetEncoding("GB2312")))
					  {
                            readout = streamReader.ReadLine();//读一行
                            string[] cells = readout.Split(','); 
                            if (cells.Length < 7 || cells[1] != "校准值1" || cells[2] != "读取值1")
                            {
                                MessageBox.Show("文件标题栏不匹配");
                                return;
                            }
                            for(int i = 0; i < 33; i++)
                            {
                                readout = streamReader.ReadLine();//读一行
                                if(readout == null)
                                {
                                    MessageBox.Show("行数不足");
                                    return;
                                }
                                string[] cells1 = readout.Split(',');
                                gridSoftCal.Rows[i].Cells[1].Value = cells1[1];
                                gridSoftCal.Rows[i].Cells[2].Value = cells1[2];
                                gridSoftCal.Rows[i].Cells[3].Value = cells1[3];
                                gridSoftCal.Rows[i].Cells[4].Value = cells1[4];
                                gridSoftCal.Rows[i].Cells[5].Value = cells1[5];
                                gridSoftCal.Rows[i].Cells[6].Value = cells1[6];
                            }

                        }
                    }
                    MessageBox.Show("读取成功.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("读取文件错误: " + ex.Message);
                }
            }
        }

        private void bt_devbmssnread_Click(object sender, EventArgs e)
        {
            // 读取BMS序列号：0x1000-0x100F
            HostGetting(0x1000, 16);
        }

        private void bt_packsnread_Click(object sender, EventArgs e)
        {
            // 读取电池包序列号：0x1010-0x101F
            HostGetting(0x1010, 16);
        }

        private void bt_devbasicread_Click(object sender, EventArgs e)
        {
            // 读取基本配置参数：0x1300-0x1306
            HostGetting(0x1300, 7);
        }

        private void bt_devocvread_Click(object sender, EventArgs e)
        {
            // 读取OCV方法配置参数：0x1380-0x1396
            HostGetting(0x1380, 23);
        }

        private void bt_devdsgread_Click(object sender, EventArgs e)
        {
            // 读取放电方法配置参数 0x1400-0x1436
            HostGetting(0x1400, 55);
        }

        private void bt_devchgread_Click(object sender, EventArgs e)
        {
            // 读取充电方法配置参数 0x1480-0x148D
            HostGetting(0x1480, 14);
        }

        private void bt_devgaugeread_Click(object sender, EventArgs e)
        {
            // 读取Gague方法配置参数 0x1500-0x1514
            HostGetting(0x1500, 21);
        }

        private void bt_devbmssnwrite_Click(object sender, EventArgs e)
        {
            // 写入BMS序列号：0x1000-0x100F
            string str = rtb_bmssn.Text;
            //以下代码转换错误抛出异常
            try
            {
                byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(str);    //用编码GetBytes()方法直接把字符串转为字节数组

                if (byteArray.Length == 0 || byteArray.Length % 2 == 1)
                {
                    MessageBox.Show("输入错误,或非偶数", "错误");
                    return;
                }
                int i = 0;
                while (i < byteArray.Length)
                {
                    byte firstByte = byteArray[i];
                    byte secondByte = byteArray[i + 1];
                    byteArray[i] = secondByte;
                    byteArray[i + 1] = firstByte;//交换高低字节顺序
                    i += 2;
                }
                bmsData.Gus_InquireRegCounts = (ushort)(byteArray.Length / 2);
                HostSetting(0x1000, bmsData.Gus_InquireRegCounts, byteArray);

                return;
            }
            catch (EncoderFallbackException xcp)
            {
                MessageBox.Show("字符串异常: " + xcp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_devpacksnwrite_Click(object sender, EventArgs e)
        {
            // 写入电池包序列号：0x1010-0x101F
            string str = rtb_devpacksn.Text;

            //以下代码转换错误抛出异常
            try
            {
                byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(str);    //用编码GetBytes()方法直接把字符串转为字节数组

                if (byteArray.Length == 0 || byteArray.Length % 2 == 1)
                {
                    MessageBox.Show("输入错误,或非偶数", "错误");
                    return;
                }
                int i = 0;
                while (i < byteArray.Length)
                {
                    byte firstByte = byteArray[i];
                    byte secondByte = byteArray[i + 1];
                    byteArray[i] = secondByte;
                    byteArray[i + 1] = firstByte;//交换高低字节顺序
                    i += 2;
                }
                bmsData.Gus_InquireRegCounts = (ushort)(byteArray.Length / 2);
                HostSetting(0x1010, bmsData.Gus_InquireRegCounts, byteArray);

                return;
            }
            catch (EncoderFallbackException xcp)
            {
                MessageBox.Show("字符串异常: " + xcp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return;
        }

        private void bt_devbasicwrite_Click(object sender, EventArgs e)
        {
            // 写入基本配置参数 0x1300-0x1306
            string str = rtb_basicpara.Text;
            try
            {
                str = new string(str.Where(c => "0123456789ABCDEFabcdef".Contains(c)).ToArray());
                if (str.Length % 4 != 0 || str.Length == 0)
                {
                    MessageBox.Show("有效字符个数必须为4的非零倍数（每个寄存器4个）!");
                    return;
                }
                int byteLength = str.Length / 2;
                byte[] byteArray = new byte[byteLength];

                for (int i = 0; i < byteLength; i++)
                {
                    string byteString = str.Substring(i * 2, 2);
                    byteArray[i] = Convert.ToByte(byteString, 16);
                }
                int i1 = 0;
                while (i1 < byteArray.Length)
                {
                    byte h2h = byteArray[i1];
                    byte h2l = byteArray[i1 + 1];
                    byteArray[i1] = h2l;
                    byteArray[i1 + 1] = h2h;//交换高低字节顺序
                    i1 += 2;
                }
                bmsData.Gus_InquireRegCounts = (ushort)(byteArray.Length / 2);
                HostSetting(0x1300, bmsData.Gus_InquireRegCounts, byteArray);
                return;
            }
            catch (EncoderFallbackException xcp)
            {
                MessageBox.Show("字符串异常: " + xcp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_devocvwrite_Click(object sender, EventArgs e)
        {
            // 写入OCV方法配置参数0x1380-0x1396
            string str = rtb_ocvpara.Text;
            try
            {
                str = new string(str.Where(c => "0123456789ABCDEFabcdef".Contains(c)).ToArray());
                if (str.Length % 4 != 0 || str.Length == 0)
                {
                    MessageBox.Show("有效字符个数必须为4的非零倍数（每个寄存器4个）!");
                    return;
                }
                int byteLength = str.Length / 2;
                byte[] byteArray = new byte[byteLength];

                for (int i = 0; i < byteLength; i++)
                {
                    string byteString = str.Substring(i * 2, 2);
                    byteArray[i] = Convert.ToByte(byteString, 16);
                }
                int i1 = 0;
                while (i1 < byteArray.Length)
                {
                    byte h2h = byteArray[i1];
                    byte h2l = byteArray[i1 + 1];
                    byteArray[i1] = h2l;
                    byteArray[i1 + 1] = h2h;//交换高低字节顺序
                    i1 += 2;
                }
                bmsData.Gus_InquireRegCounts = (ushort)(byteArray.Length / 2);
                HostSetting(0x1380, bmsData.Gus_InquireRegCounts, byteArray);
                return;
            }
            catch (EncoderFallbackException xcp)
            {
                MessageBox.Show("字符串异常: " + xcp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_devdsgwrite_Click(object sender, EventArgs e)
        {

            // 写入放电方法配置参数 0x1400-0x1436
            string str = rtb_dsgpara.Text;
            try
            {
                str = new string(str.Where(c => "0123456789ABCDEFabcdef".Contains(c)).ToArray());
                if (str.Length % 4 != 0 || str.Length == 0)
                {
                    MessageBox.Show("有效字符个数必须为4的非零倍数（每个寄存器4个）!");
                    return;
                }
                int byteLength = str.Length / 2;
                byte[] byteArray = new byte[byteLength];

                for (int i = 0; i < byteLength; i++)
                {
                    string byteString = str.Substring(i * 2, 2);
                    byteArray[i] = Convert.ToByte(byteString, 16);
                }
                int i1 = 0;
                while (i1 < byteArray.Length)
                {
                    byte h2h = byteArray[i1];
                    byte h2l = byteArray[i1 + 1];
                    byteArray[i1] = h2l;
                    byteArray[i1 + 1] = h2h;//交换高低字节顺序
                    i1 += 2;
                }
                bmsData.Gus_InquireRegCounts = (ushort)(byteArray.Length / 2);
                HostSetting(0x1400, bmsData.Gus_InquireRegCounts, byteArray);
                return;
            }
            catch (EncoderFallbackException xcp)
            {
                MessageBox.Show("字符串异常: " + xcp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_devchgwrite_Click(object sender, EventArgs e)
        {
            // 写入充电方法配置参数 0x1480-0x148D
            string str = rtb_chgpara.Text;
            try
            {
                str = new string(str.Where(c => "0123456789ABCDEFabcdef".Contains(c)).ToArray());
                if (str.Length % 4 != 0 || str.Length == 0)
                {
                    MessageBox.Show("有效字符个数必须为4的非零倍数（每个寄存器4个）!");
                    return;
                }
                int byteLength = str.Length / 2;
                byte[] byteArray = new byte[byteLength];

                for (int i = 0; i < byteLength; i++)
                {
                    string byteString = str.Substring(i * 2, 2);
                    byteArray[i] = Convert.ToByte(byteString, 16);
                }
                int i1 = 0;
                while (i1 < byteArray.Length)
                {
                    byte h2h = byteArray[i1];
                    byte h2l = byteArray[i1 + 1];
                    byteArray[i1] = h2l;
                    byteArray[i1 + 1] = h2h;//交换高低字节顺序
                    i1 += 2;
                }
                bmsData.Gus_InquireRegCounts = (ushort)(byteArray.Length / 2);
                HostSetting(0x1480, bmsData.Gus_InquireRegCounts, byteArray);
                return;
            }
            catch (EncoderFallbackException xcp)
            {
                MessageBox.Show("字符串异常: " + xcp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_devgaugewrite_Click(object sender, EventArgs e)
        {
            // 写入Gague方法配置参数 0x1500-0x1514
            string str = rtb_gaugeresult.Text;
            try
            {
                str = new string(str.Where(c => "0123456789ABCDEFabcdef".Contains(c)).ToArray());
                if (str.Length % 4 != 0 || str.Length == 0)
                {
                    MessageBox.Show("有效字符个数必须为4的非零倍数（每个寄存器4个）!");
                    return;
                }
                int byteLength = str.Length / 2;
                byte[] byteArray = new byte[byteLength];

                for (int i = 0; i < byteLength; i++)
                {
                    string byteString = str.Substring(i * 2, 2);
                    byteArray[i] = Convert.ToByte(byteString, 16);
                }
                int i1 = 0;
                while (i1 < byteArray.Length)
                {
                    byte h2h = byteArray[i1];
                    byte h2l = byteArray[i1 + 1];
                    byteArray[i1] = h2l;
                    byteArray[i1 + 1] = h2h;//交换高低字节顺序
                    i1 += 2;
                }
                bmsData.Gus_InquireRegCounts = (ushort)(byteArray.Length / 2);
                HostSetting(0x1500, bmsData.Gus_InquireRegCounts, byteArray);
                return;
            }
            catch (EncoderFallbackException xcp)
            {
                MessageBox.Show("字符串异常: " + xcp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void clear_ComCnt()
        {
            bmsData.ComGetCnt = 0;
            bmsData.ComReqCnt = 0;
            toolStripStatusLabel_SendBytes.Text = "0";
            toolStripStatusLabel_ReceiveBytes.Text = "0";
        }

        public void ToolStripStatusLabel_Sendbytes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("清除发送接收次数记录", "提示",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                clear_ComCnt();
            }
        }

        public void ToolStripStatusLabel_Receivebytes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("清除发送接收次数记录", "提示",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                clear_ComCnt();
            }
        }

        private void button_ReadCal_Click(object sender, EventArgs e)
        {
            HostGetting(bmsData.Gus_RegAddrBmsCalibration, 72);
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = 1;

            HostSetting(0x1800, 1, data);
        }

        private void button_powerdown_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = 1;

            HostSetting(0x1801, 1, data);
        }

        private void timer_Send_Tick(object sender, EventArgs e)
        {
            if ((!checkBox_Polling.Checked) || (!SerialComm.IsOpen))
                return;
            toolStripStatusLabel_CurrentDevice.Text = SerialComm.PortName;
            if ((tabControl.SelectedTab.Name == "tabPage_BmsInfo") || (tabControl.SelectedTab.Name == "tabPage_Capacity"))
            {
                if (!bmsData.DeviceInfoReady)
                {
                    bmsData.Gus_StartRegAddr = bmsData.Gus_RegAddrBmsInfo;
                    bmsData.Gus_InquireRegCounts = 61;
                }
                else if (!bmsData.BmsCfgReady)
                {
                    bmsData.Gus_StartRegAddr = bmsData.Gus_RegAddrBmsConfig;
                    bmsData.Gus_InquireRegCounts = bmsData.Gus_RegAddrBmsCfgLen;
                }
                else
                {
                    Send_Flag++;
                    if (Send_Flag % 2 != 0)
                    {
                        bmsData.Gus_StartRegAddr = bmsData.Gus_RegAddrBmsVpack;
                        bmsData.Gus_InquireRegCounts = (ushort)(bmsData.Gus_RegAddrBmsInfoEnd + 1 - bmsData.Gus_RegAddrBmsVpack - (32 - bmsData.CellsCount));
                    }
                    else
                    {
                        bmsData.Gus_StartRegAddr = 0xC100;  //电池工作状态信息数据0x13  C100-C112
                        bmsData.Gus_InquireRegCounts = 19;
                    }
                }
                HostGetting(bmsData.Gus_StartRegAddr, bmsData.Gus_InquireRegCounts);
                return;
            }
            else if ((tabControl.SelectedTab.Name == "tabPage_AfeInfo") || (tabControl.SelectedTab.Name == "tabPage_AfeStatus"))
            {
                bmsData.Gus_StartRegAddr = bmsData.Gus_RegAddrPackVoltage;
                bmsData.Gus_InquireRegCounts = 117;
                HostGetting(bmsData.Gus_StartRegAddr, bmsData.Gus_InquireRegCounts);
                return;
            }
        }

        private void timer_DataReceived_Check_Tick(object sender, EventArgs e)
        {
            if (!SerialComm.IsOpen)
            {
                timer_DataReceived_Check.Enabled = false;
            }
            else
            {
                DataReceived_Handle();
                timer_DataReceived_Check.Enabled = false;
            }
        }

        private void timer_SystemTime_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabel_DateTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void textBox_mainmodbusaddr_TextChanged(object sender, EventArgs e)
        {
            LoadPanelModbusAddr();//校验显示面板
        }

        private void comboBox_OCCThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                decimal val1;
                string str = comboBox_OCCThreshold.Text;
                if (str.Contains("无"))
                {
                    toolTip1.SetToolTip(comboBox_OCCThreshold, "");
                    return;
                }
                str = System.Text.RegularExpressions.Regex.Replace(str, "[^\\d.\\d]", "");//通过正则表达式来替换
                bool bRet = System.Text.RegularExpressions.Regex.IsMatch(str, "^[+-]?\\d*[.]?\\d*$");
                if (bRet == true)
                {
                    val1 = decimal.Parse(str);
                    double val1_1 = Convert.ToDouble(val1);
                    double val2 = (double)val1_1 / (double)bmsData.Rsense;//计算电流
                    string str2 = val1_1.ToString("F2") + "mV / " + bmsData.Rsense.ToString() + "mΩ = " + val2.ToString("F2") + "A";
                    toolTip1.SetToolTip(comboBox_OCCThreshold, str2);
                }
            }
            catch
            {
#if DEBUG
                throw;
#endif
            }
        }

        private void comboBox_OCD1Threshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                decimal val1;
                string str = comboBox_OCD1Threshold.Text;
                if (str.Contains("无"))
                {
                    toolTip1.SetToolTip(comboBox_OCD1Threshold, "");
                    return;
                }
                str = System.Text.RegularExpressions.Regex.Replace(str, "[^\\d.\\d]", "");//通过正则表达式来替换
                bool bRet = System.Text.RegularExpressions.Regex.IsMatch(str, "^[+-]?\\d*[.]?\\d*$");
                if (bRet == true)
                {
                    val1 = decimal.Parse(str);
                    double val1_1 = Convert.ToDouble(val1);
                    double val2 = (double)val1_1 / (double)bmsData.Rsense;//计算电流
                    string str2 = val1_1.ToString("F2") + "mV / " + bmsData.Rsense.ToString() + "mΩ = " + val2.ToString("F2") + "A";
                    toolTip1.SetToolTip(comboBox_OCD1Threshold, str2);
                }
            }
            catch
            {
#if DEBUG
                throw;
#endif
            }
        }

        private void comboBox_OCD2Threshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                decimal val1;
                string str = comboBox_OCD2Threshold.Text;
                if (str.Contains("无"))
                {
                    toolTip1.SetToolTip(comboBox_OCD2Threshold, "");
                    return;
                }
                str = System.Text.RegularExpressions.Regex.Replace(str, "[^\\d.\\d]", "");//通过正则表达式来替换
                bool bRet = System.Text.RegularExpressions.Regex.IsMatch(str, "^[+-]?\\d*[.]?\\d*$");
                if (bRet == true)
                {
                    val1 = decimal.Parse(str);
                    double val1_1 = Convert.ToDouble(val1);
                    double val2 = (double)val1_1 / (double)bmsData.Rsense;//计算电流
                    string str2 = val1_1.ToString("F2") + "mV / " + bmsData.Rsense.ToString() + "mΩ = " + val2.ToString("F2") + "A";
                    toolTip1.SetToolTip(comboBox_OCD2Threshold, str2);
                }
            }
            catch
            {
#if DEBUG
                throw;
#endif
            }
        }

        private void button_CurrentOffset_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = 1;

            HostSetting(0x1803, 1, data);//写1触发设置零点校准功能
        }

        private void button_FactoryReset_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = 1;

            HostSetting(0x1802, 1, data);//写1触发恢复出厂设置功能
        }

        private void button_cfet_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = 1;
            if (cb_sysstatus_chgmos.Checked)
            {
                data[1] = 0;
            }
            HostSetting(0x1806, 1, data);//写1触发设置充电MOS使能标志 写0取消
        }

        private void button_dfet_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = 1;
            if (cb_sysstatus_dsgmos.Checked)
            {
                data[1] = 0;
            }
            HostSetting(0x1807, 1, data);//写1触发设置放电MOS使能标志 写0取消
        }

        private void listBox_Tip_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_Tip.SelectedIndex != -1)
            {
                toolTip1.SetToolTip(listBox_Tip, listBox_Tip.Items[listBox_Tip.SelectedIndex].ToString());
            }
        }

        private void label_pack_vov_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                textBox_packov.Text = (Convert.ToDouble(textBox_chgovp.Text) * Convert.ToInt16(textBox_cellssum.Text) / 1000).ToString();
                textBox_packovrelease.Text = (Convert.ToDouble(textBox_chgovprelease.Text) * Convert.ToInt16(textBox_cellssum.Text) / 1000).ToString();
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("请检查数值", "发现错误");
            }
        }
    }
}
