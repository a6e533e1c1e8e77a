/*
 * Handles the BMS configuration tab and related form behavior: reading the configuration, stamping
 * read and set times, drawing round indicator lights on status check boxes, exporting form fields
 * to a key=value text file and importing them back, and preparing tab pages on switch or at
 * startup. Export walks the form controls into fixed sections and keys, and import maps the same
 * keys back onto the same controls, so the two key lists must stay in step. The configuration
 * button and tab switching both call HostGetting with register addresses from bmsData. The set
 * _initializedTabPages is shared by the tab-switch handler and the startup preloader, so neither
 * prepares a page the other has already recorded. SetupStatusIndicators only affects controls
 * already placed inside groupBox30, and it moves some of them into new panels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        #region BMS配置读取
        /// <summary>
        /// 读取BMS配置参数
        /// </summary>
        private void button_bmscfgread_Click(object sender, EventArgs e)
        {
            // Clears the flag that tabControl_SelectedIndexChanged sets to true on each tab
            // switch, and clears it before this read request is issued.
            bmsData.TabPageChanged = false;
            // Requests the configuration block using its start register and length from bmsData;
            // selecting tabPage_BmsCfg queues the same call.
            HostGetting(bmsData.Gus_RegAddrBmsConfig, bmsData.Gus_RegAddrBmsCfgLen);
        }
        #endregion

        #region 时间显示更新函数
        /// <summary>
        /// 更新BMS配置读取时间
        /// </summary>
        private void UpdateReadSuccessTime()
        {
            // This may be called off the UI thread, in which case the update is marshalled with
            // Invoke, which blocks until the UI thread has run it; the time is 24-hour HH:mm:ss,
            // such as 14:05:09.
            if (label_bmscfg_read_time.InvokeRequired)
            {
                label_bmscfg_read_time.Invoke(new Action(() =>
                {
                    label_bmscfg_read_time.Text = $"读取: {DateTime.Now:HH:mm:ss}";
                }));
            }
            else
            {
                label_bmscfg_read_time.Text = $"读取: {DateTime.Now:HH:mm:ss}";
            }
        }

        /// <summary>
        /// 更新BMS配置设置时间
        /// </summary>
        private void UpdateSetSuccessTime()
        {
            // Same pattern as UpdateReadSuccessTime but for the set-time label, so both labels use
            // the same format and thread handling.
            if (label_bmscfg_set_time.InvokeRequired)
            {
                label_bmscfg_set_time.Invoke(new Action(() =>
                {
                    label_bmscfg_set_time.Text = $"设置: {DateTime.Now:HH:mm:ss}";
                }));
            }
            else
            {
                label_bmscfg_set_time.Text = $"设置: {DateTime.Now:HH:mm:ss}";
            }
        }
        #endregion

        #region 状态指示灯样式设置

        /// <summary>
        /// 为所有状态复选框设置指示灯图片
        /// </summary>
        private void SetupStatusIndicators()
        {
            // 遍历所有状态组框
            foreach (Control control in groupBox30.Controls)
            {
                // Only direct children of groupBox30 are searched, and only group boxes whose
                // names start with groupBox_lv or groupBox_sysstatus; check boxes must sit one
                // level deeper, inside a FlowLayoutPanel, to become lights.
                if (control is GroupBox groupBox &&
                    (groupBox.Name.StartsWith("groupBox_lv") ||
                     groupBox.Name.StartsWith("groupBox_sysstatus")))
                {
                    // 遍历组框中的所有子控件
                    foreach (Control childControl in groupBox.Controls)
                    {
                        // Controls that are not FlowLayoutPanels are ignored, so a check box
                        // placed directly in the group box keeps its default look.
                        if (childControl is FlowLayoutPanel flowPanel)
                        {
                            // 遍历FlowLayoutPanel中的所有CheckBox
                            foreach (Control checkBoxControl in flowPanel.Controls)
                            {
                                // Name prefixes decide which check boxes are styled, and
                                // SetupIndicatorLight also picks the light color from the name, so
                                // renaming a control can change or drop its styling.
                                if (checkBoxControl is CheckBox checkBox &&
                                    (checkBox.Name.StartsWith("cb_lv") ||
                                     checkBox.Name.StartsWith("cb_sysstatus")))
                                {
                                    // 设置指示灯图片
                                    SetupIndicatorLight(checkBox);


                                    // 对于system status下的cb_sysstatus_chgmos和cb_sysstatus_dsgmos 需要在面板的右侧放入对应的按钮
                                    if (checkBox.Name == "cb_sysstatus_chgmos")
                                    {


                                        // 创建容器面板
                                        Panel containerPanel = new Panel();
                                        // The panel takes the check box's slot in the flow: the
                                        // check box is 95 wide at x 0 and the button 35 wide at x
                                        // 95, so together they fill the 130-pixel width.
                                        containerPanel.Size = new Size(130, 20); // 统一尺寸
                                        containerPanel.Margin = new Padding(2, 1, 2, 1);
                                        // A transparent panel lets the group box background show
                                        // around the light and button.
                                        containerPanel.BackColor = Color.Transparent;

                                        // 获取原始复选框位置
                                        int checkBoxIndex = flowPanel.Controls.IndexOf(checkBox);

                                        // 将指示灯复选框移到容器中
                                        flowPanel.Controls.Remove(checkBox);
                                        // Unlike the FlowLayoutPanel, a plain Panel honors
                                        // Location, so the check box is pinned to the panel's
                                        // top-left corner with docking off.
                                        checkBox.Location = new Point(0, 0); // 左对齐
                                        checkBox.Dock = DockStyle.None; // 取消自动停靠
                                        containerPanel.Controls.Add(checkBox);

                                        // 将按钮添加到容器右侧
                                        if (this.button_cfet != null)
                                        {
                                            // Setting Parent moves the existing button out of its
                                            // previous container into this panel; when button_cfet
                                            // is null, the panel holds only the check box.
                                            button_cfet.Parent = containerPanel;
                                            button_cfet.Location = new Point(95, 1); // 右侧位置
                                            // A y of 1 and height of 18 keep the button inside the
                                            // 20-pixel panel with one pixel spare above and below.
                                            button_cfet.Size = new Size(35, 18); // 统一尺寸
                                            button_cfet.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; // 锚定在右侧
                                        }

                                        // 将容器添加到原位置
                                        flowPanel.Controls.Add(containerPanel);
                                        // Add appends at the end of the flow, so SetChildIndex
                                        // moves the panel back to the index the check box had,
                                        // keeping the visual order unchanged.
                                        flowPanel.Controls.SetChildIndex(containerPanel, checkBoxIndex);
                                    }
                                    else if (checkBox.Name == "cb_sysstatus_dsgmos")
                                    {
                                        // 创建容器面板
                                        Panel containerPanel = new Panel();
                                        // Same wrapping as for cb_sysstatus_chgmos, here pairing
                                        // cb_sysstatus_dsgmos with button_dfet.
                                        containerPanel.Size = new Size(130, 20); // 统一尺寸
                                        containerPanel.Margin = new Padding(2, 1, 2, 1);
                                        containerPanel.BackColor = Color.Transparent;

                                        // 获取原始复选框位置
                                        int checkBoxIndex = flowPanel.Controls.IndexOf(checkBox);

                                        // 将指示灯复选框移到容器中
                                        flowPanel.Controls.Remove(checkBox);
                                        checkBox.Location = new Point(0, 0); // 左对齐
                                        checkBox.Dock = DockStyle.None; // 取消自动停靠
                                        containerPanel.Controls.Add(checkBox);

                                        // 将按钮添加到容器右侧
                                        if (this.button_dfet != null)
                                        {
                                            // button_dfet gets the same position and size as
                                            // button_cfet, so both rows line up.
                                            button_dfet.Parent = containerPanel;
                                            button_dfet.Location = new Point(95, 1); // 右侧位置
                                            button_dfet.Size = new Size(35, 18); // 统一尺寸
                                            button_dfet.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; // 锚定在右侧
                                        }

                                        // 将容器添加到原位置
                                        flowPanel.Controls.Add(containerPanel);
                                        // Restores the original position in the flow, as for the
                                        // first container.
                                        flowPanel.Controls.SetChildIndex(containerPanel, checkBoxIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置单个状态指示灯样式
        /// </summary>
        private void SetupIndicatorLight(CheckBox checkBox)
        {
            // 设置自定义绘制样式
            checkBox.Appearance = Appearance.Button;
            // Button appearance with Flat style and no border leaves only the image and text
            // visible, and the transparent checked, pressed and hover colors stop the flat button
            // from tinting.
            checkBox.FlatStyle = FlatStyle.Flat; // 关键：设置为Flat样式
            checkBox.FlatAppearance.BorderSize = 0;
            checkBox.FlatAppearance.CheckedBackColor = Color.Transparent;
            checkBox.FlatAppearance.MouseDownBackColor = Color.Transparent;
            checkBox.FlatAppearance.MouseOverBackColor = Color.Transparent;
            checkBox.BackColor = Color.Transparent;

            // 设置尺寸和边距 - 为按钮预留空间
            checkBox.AutoSize = false;

            // These two are 95 wide instead of 100 so that, with the 35-pixel button at x 95, the
            // row fits the 130-pixel container built in SetupStatusIndicators.
            if (checkBox.Name == "cb_sysstatus_chgmos" || checkBox.Name == "cb_sysstatus_dsgmos")
            {
                checkBox.Size = new Size(95, 20); // 只缩小cbsysstatus的两个控件
            }
            else
            {
                checkBox.Size = new Size(100, 20); // 其他控件保持原大
            }

            // This margin matches the container panels, so wrapped and unwrapped rows share the
            // same spacing.
            checkBox.Margin = new Padding(2, 1, 2, 1);

            // 设置文字位置靠右和显示在图片的左侧
            checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // With the image on the left and the text aligned right, the light sits at the start
            // of the row and the label at its far end.
            checkBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 根据控件名称设置不同的颜色
            Color indicatorColor = Color.Gray;
            // Contains is tested in order and the first match wins; a name matching none of lv1,
            // lv2, lv3 or sysstatus keeps Gray as its lit color.
            if (checkBox.Name.Contains("lv1")) indicatorColor = Color.Orange;
            else if (checkBox.Name.Contains("lv2")) indicatorColor = Color.Yellow;
            else if (checkBox.Name.Contains("lv3")) indicatorColor = Color.Blue;
            else if (checkBox.Name.Contains("sysstatus")) indicatorColor = Color.LimeGreen;

            // 创建指示灯图片
            var imageOn = CreateIndicatorImage(14, 14, indicatorColor, true);
            // Both bitmaps are made once per check box and captured by the handler below, so
            // toggling swaps images without redrawing; the off color is unused, because
            // CreateIndicatorImage fills unlit lights with Gray.
            var imageOff = CreateIndicatorImage(14, 14, Color.DarkGray, false);

            // 初始化图片
            checkBox.Image = imageOff;

            // 添加状态变化事件
            checkBox.CheckedChanged += (sender, e) =>
            {
                // Runs on every change to Checked, including changes made from code, and picks the
                // prebuilt lit or unlit image.
                CheckBox cb = sender as CheckBox;
                cb.Image = cb.Checked ? imageOn : imageOff;

                // 添加按钮文本动态变化
                if (cb.Name == "cb_sysstatus_chgmos" && button_cfet != null)
                {
                    // When cb_sysstatus_chgmos is checked, button_cfet reads OFF, and otherwise
                    // ON; button_dfet follows cb_sysstatus_dsgmos the same way, and a null button
                    // is left alone.
                    button_cfet.Text = cb.Checked ? "OFF" : "ON";
                }
                else if (cb.Name == "cb_sysstatus_dsgmos" && button_dfet != null)
                {
                    button_dfet.Text = cb.Checked ? "OFF" : "ON";
                }
            };
        }

        /// <summary>
        /// 创建指示灯图片
        /// </summary>
        /// <param name="width">图片宽度</param>
        /// <param name="height">图片高度</param>
        /// <param name="color">颜色</param>
        /// <param name="isOn">是否为点亮状态</param>
        /// <returns>指示灯图片</returns>
        private Bitmap CreateIndicatorImage(int width, int height, Color color, bool isOn)
        {
            // The bitmap is returned undisposed, because the check box and its handler keep using
            // it after this method ends.
            Bitmap bitmap = new Bitmap(width, height);

            // The Graphics object is disposed at the end of the block, while the bitmap it drew on
            // is kept.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Anti-aliasing smooths the small ellipse edges, and clearing to transparent lets
                // the area outside the circle show the control behind it.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);

                // 计算椭圆区域
                Rectangle rect = new Rectangle(1, 1, width - 2, height - 2);

                // 绘制指示灯主体
                using (SolidBrush brush = new SolidBrush(isOn ? color : Color.Gray))
                {
                    // Fills the circle inset one pixel on each side, which for 14x14 is a 12x12
                    // rectangle at (1,1); unlit lights use Gray whatever color was passed.
                    g.FillEllipse(brush, rect);
                }

                // 绘制边框
                using (Pen pen = new Pen(Color.DarkGray, 1))
                {
                    // The border uses the same rectangle, so it lies on the edge of the fill.
                    g.DrawEllipse(pen, rect);
                }

                // 如果是点亮状态，添加高光效果
                if (isOn)
                {
                    // 添加高光
                    Rectangle highlightRect = new Rectangle(3, 3, width / 3, height / 3);
                    // The highlight is a white ellipse at (3,3) sized width/3 by height/3, which
                    // is 4x4 for a 14x14 image, at alpha 120 of 255 so the fill shows through.
                    using (SolidBrush highlightBrush = new SolidBrush(Color.FromArgb(120, Color.White)))
                    {
                        g.FillEllipse(highlightBrush, highlightRect);
                    }

                    // 添加外发光效果
                    using (Pen glowPen = new Pen(Color.FromArgb(60, color), 2))
                    {
                        // The glow is a 2-pixel pen at alpha 60 in the light's own color, drawn on
                        // (0,0,13,13) for a 14x14 image, just outside the border; unlit lights
                        // have none.
                        Rectangle glowRect = new Rectangle(0, 0, width - 1, height - 1);
                        g.DrawEllipse(glowPen, glowRect);
                    }
                }
            }

            return bitmap;
        }

        #endregion

        #region BMS设置状态按钮

        #region 导入导出功能

        /// <summary>
        /// 导出参数到文本文件
        /// </summary>
        private void button_bmscfg_export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                // The filter offers .bmsdata first, and the suggested name embeds the current time
                // as yyyyMMdd_HHmmss, so successive default names differ.
                saveDialog.Filter = "BMS数据文件 (*.bmsdata)|*.bmsdata|所有文件 (*.*)|*.*";
                saveDialog.DefaultExt = "bmsdata";
                saveDialog.FileName = $"BMS_Config_{DateTime.Now:yyyyMMdd_HHmmss}.bmsdata";

                // Cancelling the dialog skips the export entirely.
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        ExportBmsParameters(saveDialog.FileName);
                        MessageBox.Show($"参数导出成功！\n文件路径：{saveDialog.FileName}", "成功",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from building or writing the file is shown here and not
                        // rethrown.
                        MessageBox.Show($"导出失败：{ex.Message}", "错误",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// 从文本文件导入参数到BMS
        /// </summary>
        private void button_bmscfg_import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                openDialog.Filter = "BMS数据文件 (*.bmsdata)|*.bmsdata|所有文件 (*.*)|*.*";
                openDialog.DefaultExt = "bmsdata";

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    // Confirmation comes after a file is chosen, because the import overwrites the
                    // values currently in the form controls.
                    if (MessageBox.Show("导入参数将覆盖当前配置，是否继续？", "确认",
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            // ImportBmsParameters assigns controls line by line, so a failure part
                            // way through leaves earlier lines applied and later ones not.
                            ImportBmsParameters(openDialog.FileName);
                            MessageBox.Show("参数导入成功！", "成功",
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            // The message is the exception's own text, such as the missing-file
                            // message thrown by ImportBmsParameters.
                            MessageBox.Show($"导入失败：{ex.Message}", "错误",
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 执行参数导出
        /// </summary>
        private void ExportBmsParameters(string filename)
        {
            // The whole file is built in memory and written in one call at the end, so the file is
            // only created once every line exists.
            List<string> lines = new List<string>();

            // 文件头
            lines.Add("# BMS Configuration Data File");
            // Lines starting with # are skipped by ImportBmsParameters, so the header and
            // timestamp are for readers only.
            lines.Add($"# Generated on: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            lines.Add("# Format: ParameterName=Value");
            // Blank lines and [section] headers are also skipped on import; sections only group
            // the keys for a reader.
            lines.Add("");

            // 基本参数
            lines.Add("[Basic Parameters]");
            // Each key must match a case label in ImportBmsParameters exactly, including the
            // bmsData. prefix here and on bmsData.CellsCount; on import, a key with no matching
            // case is ignored.
            lines.Add($"bmsData.ModbusAddress={textBox_modbusaddr.Text}");
            lines.Add($"DesignCapacity={textBox_designcap.Text}");
            lines.Add($"bmsData.CellsCount={textBox_cellssum.Text}");
            lines.Add($"CurrentSenseResistor={textBox_ivresis.Text}");
            lines.Add("");

            // 报警配置
            lines.Add("[Alarm Configuration]");
            // Checked values are written by bool.ToString as True or False, which bool.Parse in
            // ImportBmsParameters reads back.
            lines.Add($"AlarmLED={checkBox_alarm_led.Checked}");
            lines.Add($"AlarmBeep={checkBox_alarm_beep.Checked}");
            lines.Add($"ExternalNode={checkBox_ex_node.Checked}");
            lines.Add("");

            // 包保护参数
            lines.Add("[Pack Overcharge Protection]");
            // Each protection section writes four keys in the same order: Enabled from a check
            // box, then Trigger, Delay and Release copied from text boxes exactly as typed.
            lines.Add($"PackOVEnabled={checkBox_vpackchgov.Checked}");
            lines.Add($"PackOVTrigger={textBox_packov.Text}");
            lines.Add($"PackOVDelay={textBox_packovdelay.Text}");
            lines.Add($"PackOVRelease={textBox_packovrelease.Text}");
            lines.Add("");

            lines.Add("[Pack Overdischarge Protection]");
            lines.Add($"PackUVEnabled={checkBox_packuv.Checked}");
            lines.Add($"PackUVTrigger={textBox_packuv.Text}");
            lines.Add($"PackUVDelay={textBox_packuvdelay.Text}");
            lines.Add($"PackUVRelease={textBox_packuvrelease.Text}");
            lines.Add("");

            // 单体保护参数
            lines.Add("[Cell Overcharge Protection]");
            lines.Add($"CellOVEnabled={checkBox_chgovp.Checked}");
            lines.Add($"CellOVTrigger={textBox_chgovp.Text}");
            lines.Add($"CellOVDelay={textBox_chgovpdelay.Text}");
            lines.Add($"CellOVRelease={textBox_chgovprelease.Text}");
            lines.Add("");

            lines.Add("[Cell Overdischarge Protection]");
            lines.Add($"CellUVEnabled={checkBox_dsguvp.Checked}");
            lines.Add($"CellUVTrigger={textBox_dsguvp.Text}");
            lines.Add($"CellUVDelay={textBox_dsguvpdelay.Text}");
            lines.Add($"CellUVRelease={textBox_dsguvprelease.Text}");
            lines.Add("");

            lines.Add("[Deep Overdischarge Protection]");
            lines.Add($"DeepUVEnabled={checkBox_deepuvp.Checked}");
            lines.Add($"DeepUVTrigger={textBox_deepuvp.Text}");
            lines.Add($"DeepUVDelay={textBox_deepuvpdelay.Text}");
            lines.Add($"DeepUVRelease={textBox_deepuvprelease.Text}");
            lines.Add("");

            lines.Add("[Voltage Difference Protection]");
            lines.Add($"VoltDiffEnabled={checkBox_voltdiff.Checked}");
            lines.Add($"VoltDiffTrigger={textBox_voltdiff.Text}");
            lines.Add($"VoltDiffDelay={textBox_voltdiffdelay.Text}");
            lines.Add($"VoltDiffRelease={textBox_voltdiffrelease.Text}");
            lines.Add("");

            // 电流保护参数
            lines.Add("[Charge Overcurrent Protection]");
            lines.Add($"ChargeOCEnabled={checkBox_chgoc.Checked}");
            lines.Add($"ChargeOCTrigger={textBox_chgoc.Text}");
            lines.Add($"ChargeOCDelay={textBox_chgocdelay.Text}");
            lines.Add($"ChargeOCRelease={textBox_chgocrelease.Text}");
            lines.Add("");

            lines.Add("[Discharge Overcurrent 1 Protection]");
            lines.Add($"DischargeOC1Enabled={checkBox_dsgoc1.Checked}");
            lines.Add($"DischargeOC1Trigger={textBox_dsgoc1.Text}");
            lines.Add($"DischargeOC1Delay={textBox_dsgoc1delay.Text}");
            lines.Add($"DischargeOC1Release={textBox_dsgoc1release.Text}");
            lines.Add("");

            lines.Add("[Discharge Overcurrent 2 Protection]");
            lines.Add($"DischargeOC2Enabled={checkBox_dsgoc2.Checked}");
            lines.Add($"DischargeOC2Trigger={textBox_dsgoc2.Text}");
            lines.Add($"DischargeOC2Delay={textBox_dsgoc2delay.Text}");
            lines.Add($"DischargeOC2Release={textBox_dsgoc2release.Text}");
            lines.Add("");

            // 温度保护参数
            lines.Add("[Power Over Temperature Protection]");
            lines.Add($"PowerOTPEnabled={checkBox_powerotp.Checked}");
            lines.Add($"PowerOTPTrigger={textBox_powerotp.Text}");
            lines.Add($"PowerOTPDelay={textBox_powerotpdelay.Text}");
            lines.Add($"PowerOTPRelease={textBox_powerotprelease.Text}");
            lines.Add("");

            lines.Add("[Environment Over Temperature Protection]");
            lines.Add($"EnvOTPEnabled={checkBox_envotp.Checked}");
            lines.Add($"EnvOTPTrigger={textBox_envotp.Text}");
            lines.Add($"EnvOTPDelay={textBox_envotpdelay.Text}");
            lines.Add($"EnvOTPRelease={textBox_envotprelease.Text}");
            lines.Add("");

            lines.Add("[Charge Over Temperature Protection]");
            lines.Add($"ChargeOTPEnabled={checkBox_chgotp.Checked}");
            lines.Add($"ChargeOTPTrigger={textBox_chgotp.Text}");
            lines.Add($"ChargeOTPDelay={textBox_chgotpdelay.Text}");
            lines.Add($"ChargeOTPRelease={textBox_chgotprelease.Text}");
            lines.Add("");

            lines.Add("[Discharge Over Temperature Protection]");
            lines.Add($"DischargeOTPEnabled={checkBox_dsgotp.Checked}");
            lines.Add($"DischargeOTPTrigger={textBox_dsgotp.Text}");
            lines.Add($"DischargeOTPDelay={textBox_dsgotpdelay.Text}");
            lines.Add($"DischargeOTPRelease={textBox_dsgotprelease.Text}");
            lines.Add("");

            lines.Add("[Charge Under Temperature Protection]");
            lines.Add($"ChargeUTPEnabled={checkBox_chgutp.Checked}");
            lines.Add($"ChargeUTPTrigger={textBox_chgutp.Text}");
            lines.Add($"ChargeUTPDelay={textBox_chgutpdelay.Text}");
            lines.Add($"ChargeUTPRelease={textBox_chgutprelease.Text}");
            lines.Add("");

            lines.Add("[Discharge Under Temperature Protection]");
            lines.Add($"DischargeUTPEnabled={checkBox_dsgutp.Checked}");
            lines.Add($"DischargeUTPTrigger={textBox_dsgutp.Text}");
            lines.Add($"DischargeUTPDelay={textBox_dsgutpdelay.Text}");
            lines.Add($"DischargeUTPRelease={textBox_dsgutprelease.Text}");
            lines.Add("");

            lines.Add("[Temperature Difference Protection]");
            lines.Add($"TempDiffEnabled={checkBox_tdiff.Checked}");
            lines.Add($"TempDiffTrigger={textBox_tdiff.Text}");
            lines.Add($"TempDiffDelay={textBox_tdiffdelay.Text}");
            lines.Add($"TempDiffRelease={textBox_tdiffrelease.Text}");
            lines.Add("");

            // 加热参数
            lines.Add("[Heating Configuration]");
            // Heating swaps the Trigger, Delay and Release pattern for three temperature text
            // boxes alongside its check box.
            lines.Add($"HeatingEnabled={checkBox_heat.Checked}");
            lines.Add($"HeatingChargeTemp={textBox_heatchg.Text}");
            lines.Add($"HeatingStartTemp={textBox_heatstarttemp.Text}");
            lines.Add($"HeatingStopTemp={textBox_heatstoptemp.Text}");
            lines.Add("");

            // SOC参数
            lines.Add("[SOC Alarm Configuration]");
            // This is the last section, and no blank line follows it.
            lines.Add($"SOCAlarmEnabled={checkBox_socalarm.Checked}");
            lines.Add($"SOCAlarmSystem={textBox_socalarmsystem.Text}");
            lines.Add($"SOCAlarmLevel3={textBox_socalarmlevel3.Text}");
            lines.Add($"SOCAlarmRelease={textBox_socalarmrelease.Text}");

            // An existing file is overwritten; the UTF-8 encoding matches the one
            // ImportBmsParameters reads with, so non-ASCII text round-trips.
            File.WriteAllLines(filename, lines, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 执行参数导入
        /// </summary>
        private void ImportBmsParameters(string filename)
        {
            // The message thrown here is what button_bmscfg_import_Click shows in its error box.
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("文件不存在");
            }

            // All lines are read first and then applied in file order, so when a key appears
            // twice, the later line wins.
            string[] lines = File.ReadAllLines(filename, System.Text.Encoding.UTF8);

            foreach (string line in lines)
            {
                // The checks use the untrimmed line, so a line indented before # or [ falls
                // through to key=value parsing, where its key normally matches no case.
                if (string.IsNullOrWhiteSpace(line) || line.StartsWith("#") || line.StartsWith("["))
                    continue;

                // A line needs exactly one '=': PackOVDelay=2 gives two parts and is applied,
                // while PackOVDelay alone gives one part and a=b=c gives three, and both are
                // skipped.
                string[] parts = line.Split('=');
                if (parts.Length != 2) continue;

                // Key and value are trimmed, so spaces around '=' are allowed, but key matching
                // stays case-sensitive.
                string key = parts[0].Trim();
                // PackOVDelay= yields an empty value, which clears a text box or makes bool.Parse
                // throw.
                string value = parts[1].Trim();

                // There is no default case, so unknown keys are ignored without error.
                switch (key)
                {
                    case "bmsData.ModbusAddress":
                        // Text values are copied as-is, with no range or number check here.
                        textBox_modbusaddr.Text = value;
                        break;
                    case "DesignCapacity":
                        textBox_designcap.Text = value;
                        break;
                    case "bmsData.CellsCount":
                        textBox_cellssum.Text = value;
                        break;
                    case "CurrentSenseResistor":
                        textBox_ivresis.Text = value;
                        break;
                    case "AlarmLED":
                        // bool.Parse accepts True or False in any letter case; any other value
                        // throws FormatException, which stops the loop and reaches the catch in
                        // button_bmscfg_import_Click.
                        checkBox_alarm_led.Checked = bool.Parse(value);
                        break;
                    case "AlarmBeep":
                        checkBox_alarm_beep.Checked = bool.Parse(value);
                        break;
                    case "ExternalNode":
                        checkBox_ex_node.Checked = bool.Parse(value);
                        break;
                    case "PackOVEnabled":
                        checkBox_vpackchgov.Checked = bool.Parse(value);
                        break;
                    case "PackOVTrigger":
                        textBox_packov.Text = value;
                        break;
                    case "PackOVDelay":
                        textBox_packovdelay.Text = value;
                        break;
                    case "PackOVRelease":
                        textBox_packovrelease.Text = value;
                        break;
                    case "PackUVEnabled":
                        checkBox_packuv.Checked = bool.Parse(value);
                        break;
                    case "PackUVTrigger":
                        textBox_packuv.Text = value;
                        break;
                    case "PackUVDelay":
                        textBox_packuvdelay.Text = value;
                        break;
                    case "PackUVRelease":
                        textBox_packuvrelease.Text = value;
                        break;
                    case "CellOVEnabled":
                        checkBox_chgovp.Checked = bool.Parse(value);
                        break;
                    case "CellOVTrigger":
                        textBox_chgovp.Text = value;
                        break;
                    case "CellOVDelay":
                        textBox_chgovpdelay.Text = value;
                        break;
                    case "CellOVRelease":
                        textBox_chgovprelease.Text = value;
                        break;
                    case "CellUVEnabled":
                        checkBox_dsguvp.Checked = bool.Parse(value);
                        break;
                    case "CellUVTrigger":
                        textBox_dsguvp.Text = value;
                        break;
                    case "CellUVDelay":
                        textBox_dsguvpdelay.Text = value;
                        break;
                    case "CellUVRelease":
                        textBox_dsguvprelease.Text = value;
                        break;
                    case "DeepUVEnabled":
                        checkBox_deepuvp.Checked = bool.Parse(value);
                        break;
                    case "DeepUVTrigger":
                        textBox_deepuvp.Text = value;
                        break;
                    case "DeepUVDelay":
                        textBox_deepuvpdelay.Text = value;
                        break;
                    case "DeepUVRelease":
                        textBox_deepuvprelease.Text = value;
                        break;
                    case "VoltDiffEnabled":
                        checkBox_voltdiff.Checked = bool.Parse(value);
                        break;
                    case "VoltDiffTrigger":
                        textBox_voltdiff.Text = value;
                        break;
                    case "VoltDiffDelay":
                        textBox_voltdiffdelay.Text = value;
                        break;
                    case "VoltDiffRelease":
                        textBox_voltdiffrelease.Text = value;
                        break;
                    case "ChargeOCEnabled":
                        checkBox_chgoc.Checked = bool.Parse(value);
                        break;
                    case "ChargeOCTrigger":
                        textBox_chgoc.Text = value;
                        break;
                    case "ChargeOCDelay":
                        textBox_chgocdelay.Text = value;
                        break;
                    case "ChargeOCRelease":
                        textBox_chgocrelease.Text = value;
                        break;
                    case "DischargeOC1Enabled":
                        checkBox_dsgoc1.Checked = bool.Parse(value);
                        break;
                    case "DischargeOC1Trigger":
                        textBox_dsgoc1.Text = value;
                        break;
                    case "DischargeOC1Delay":
                        textBox_dsgoc1delay.Text = value;
                        break;
                    case "DischargeOC1Release":
                        textBox_dsgoc1release.Text = value;
                        break;
                    case "DischargeOC2Enabled":
                        checkBox_dsgoc2.Checked = bool.Parse(value);
                        break;
                    case "DischargeOC2Trigger":
                        textBox_dsgoc2.Text = value;
                        break;
                    case "DischargeOC2Delay":
                        textBox_dsgoc2delay.Text = value;
                        break;
                    case "DischargeOC2Release":
                        textBox_dsgoc2release.Text = value;
                        break;
                    case "PowerOTPEnabled":
                        checkBox_powerotp.Checked = bool.Parse(value);
                        break;
                    case "PowerOTPTrigger":
                        textBox_powerotp.Text = value;
                        break;
                    case "PowerOTPDelay":
                        textBox_powerotpdelay.Text = value;
                        break;
                    case "PowerOTPRelease":
                        textBox_powerotprelease.Text = value;
                        break;
                    case "EnvOTPEnabled":
                        checkBox_envotp.Checked = bool.Parse(value);
                        break;
                    case "EnvOTPTrigger":
                        textBox_envotp.Text = value;
                        break;
                    case "EnvOTPDelay":
                        textBox_envotpdelay.Text = value;
                        break;
                    case "EnvOTPRelease":
                        textBox_envotprelease.Text = value;
                        break;
                    case "ChargeOTPEnabled":
                        checkBox_chgotp.Checked = bool.Parse(value);
                        break;
                    case "ChargeOTPTrigger":
                        textBox_chgotp.Text = value;
                        break;
                    case "ChargeOTPDelay":
                        textBox_chgotpdelay.Text = value;
                        break;
                    case "ChargeOTPRelease":
                        textBox_chgotprelease.Text = value;
                        break;
                    case "DischargeOTPEnabled":
                        checkBox_dsgotp.Checked = bool.Parse(value);
                        break;
                    case "DischargeOTPTrigger":
                        textBox_dsgotp.Text = value;
                        break;
                    case "DischargeOTPDelay":
                        textBox_dsgotpdelay.Text = value;
                        break;
                    case "DischargeOTPRelease":
                        textBox_dsgotprelease.Text = value;
                        break;
                    case "ChargeUTPEnabled":
                        checkBox_chgutp.Checked = bool.Parse(value);
                        break;
                    case "ChargeUTPTrigger":
                        textBox_chgutp.Text = value;
                        break;
                    case "ChargeUTPDelay":
                        textBox_chgutpdelay.Text = value;
                        break;
                    case "ChargeUTPRelease":
                        textBox_chgutprelease.Text = value;
                        break;
                    case "DischargeUTPEnabled":
                        checkBox_dsgutp.Checked = bool.Parse(value);
                        break;
                    case "DischargeUTPTrigger":
                        textBox_dsgutp.Text = value;
                        break;
                    case "DischargeUTPDelay":
                        textBox_dsgutpdelay.Text = value;
                        break;
                    case "DischargeUTPRelease":
                        textBox_dsgutprelease.Text = value;
                        break;
                    case "TempDiffEnabled":
                        checkBox_tdiff.Checked = bool.Parse(value);
                        break;
                    case "TempDiffTrigger":
                        textBox_tdiff.Text = value;
                        break;
                    case "TempDiffDelay":
                        textBox_tdiffdelay.Text = value;
                        break;
                    case "TempDiffRelease":
                        textBox_tdiffrelease.Text = value;
                        break;
                    case "HeatingEnabled":
                        checkBox_heat.Checked = bool.Parse(value);
                        break;
                    case "HeatingChargeTemp":
                        textBox_heatchg.Text = value;
                        break;
                    case "HeatingStartTemp":
                        textBox_heatstarttemp.Text = value;
                        break;
                    case "HeatingStopTemp":
                        textBox_heatstoptemp.Text = value;
                        break;
                    case "SOCAlarmEnabled":
                        checkBox_socalarm.Checked = bool.Parse(value);
                        break;
                    case "SOCAlarmSystem":
                        textBox_socalarmsystem.Text = value;
                        break;
                    case "SOCAlarmLevel3":
                        textBox_socalarmlevel3.Text = value;
                        break;
                    case "SOCAlarmRelease":
                        textBox_socalarmrelease.Text = value;
                        break;
                }
            }
        }

        #endregion

        #endregion

        #region 标签页管理函数
        /// <summary>
        /// tabControl切换事件处理
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On each tab change this records the switch, prepares the page the first time it is
            // seen and sets bmsData.TabPageNumber, then queues with BeginInvoke a read for the
            // configuration, calibration (fixed length 72) or AFE tab, so the read starts after
            // this handler returns.
            if (tabControl != null)
            {
                // The page's Name, not its caption, drives every branch below.
                string tabName = tabControl.SelectedTab.Name;

                // 标记页面已切换
                bmsData.TabPageChanged = true;

                // 检查该页面是否已经初始化过，如果没有则进行初始化
                if (!_initializedTabPages.Contains(tabName))
                {
                    // Pages already recorded by PreloadSlowTabPages are skipped because both
                    // methods share _initializedTabPages.
                    InitializeTabPageOnFirstAccess(tabName);
                    // The name is recorded even when InitializeTabPageOnFirstAccess finds no page
                    // and returns early, so it is never retried.
                    _initializedTabPages.Add(tabName);
                }

                // 设置标签页编号
                if (tabName == "tabPage_BmsInfo")       // Status
                {
                    // Only tabPage_BmsInfo maps to 0 and tabPage_AfeInfo to 1; every other page,
                    // the configuration tabs included, shares 2.
                    bmsData.TabPageNumber = 0;
                }
                else if (tabName == "tabPage_AfeInfo")  // AFE INFORMATION
                {
                    bmsData.TabPageNumber = 1;
                }
                else // 其他设置项
                {
                    bmsData.TabPageNumber = 2;
                }

                // 根据当前标签页加载对应数据
                if (tabName == "tabPage_BmsCfg")
                {
                    // BMS配置参数界面，立即加载配置数据
                    this.BeginInvoke(new Action(() => HostGetting(bmsData.Gus_RegAddrBmsConfig, bmsData.Gus_RegAddrBmsCfgLen)));
                }
                else if (tabName == "tabPage_SoftCal")
                {
                    // 校准界面，立即加载电压和电流的校准系数
                    this.BeginInvoke(new Action(() => HostGetting(bmsData.Gus_RegAddrBmsCalibration, 72)));
                }
                else if (tabName == "tabPage_AFE")
                {
                    // AFE配置参数界面，立即加载AFE配置参数
                    this.BeginInvoke(new Action(() => Read_AfePara()));
                }
            }
        }

        /// <summary>
        /// 标签页首次访问时的初始化
        /// </summary>
        private void InitializeTabPageOnFirstAccess(string tabPageName)
        {
            // Looks the page up by its key in tabControl only; a page not currently in tabControl
            // gives null.
            var tabPage = tabControl.TabPages[tabPageName];
            // A missing page is left untouched without error.
            if (tabPage == null) return;

            // 在首次访问时暂停布局，防止残影
            tabPage.SuspendLayout();
            // SuspendLayout and ResumeLayout(true) bracket the work so the forced layout and the
            // double-buffering change settle in one pass; finally resumes layout even if
            // EnableDoubleBuffering throws.
            try
            {
                // 执行布局
                tabPage.PerformLayout();

                // 启用双缓冲防止绘制残影
                EnableDoubleBuffering(tabPage);
            }
            finally
            {
                // 恢复布局
                tabPage.ResumeLayout(true);
            }
        }

        #endregion

        #region ========== 慢页面预加载 ==========

        /// <summary>
        /// 窗体首次显示后的预加载
        /// 在窗体显示后预加载慢页面
        /// </summary>
        private void TORTAVIA_Shown(object sender, EventArgs e)
        {
            // 异步执行慢页面预加载，不影响窗体主界面显示
            this.BeginInvoke(new Action(() =>
            {
                // BeginInvoke posts the preload to run after the Shown handler returns, so the
                // form is painted first, but the work itself still runs on the UI thread.
                PreloadSlowTabPages();
            }));
        }

        /// <summary>
        /// 预加载慢页面（AFE信息、AFE配置、AFE状态）
        /// </summary>
        private void PreloadSlowTabPages()
        {
            // 慢页面列表
            string[] slowPageNames = { "tabPage_AfeInfo", "tabPage_AfeCfg", "tabPage_AfeStatus" };

            // Only these three names are preloaded, and each is skipped if the tab handler or an
            // earlier pass already recorded it.
            foreach (string pageName in slowPageNames)
            {
                if (_initializedTabPages.Contains(pageName))
                {
                    continue; // 已加载，跳过
                }

                // Each page has its own try, so one failure is logged and the remaining pages are
                // still attempted.
                try
                {
                    // 从 tabControl 或 hiddenTabPages 获取标签页
                    TabPage tabPage = null;

                    // 先在 tabControl 中查找
                    foreach (TabPage tp in tabControl.TabPages)
                    {
                        // A page can be absent from tabControl.TabPages, so it is searched there
                        // first and then in hiddenTabPages.
                        if (tp.Name == pageName)
                        {
                            tabPage = tp;
                            break;
                        }
                    }

                    // 如果没找到，在隐藏列表中查找
                    if (tabPage == null)
                    {
                        foreach (TabPage tp in hiddenTabPages)
                        {
                            if (tp.Name == pageName)
                            {
                                tabPage = tp;
                                break;
                            }
                        }
                    }

                    // A name found in neither collection is skipped and not recorded; unlike
                    // InitializeTabPageOnFirstAccess, layout is resumed with false, so no layout
                    // pass is forced.
                    if (tabPage != null)
                    {
                        // 暂停布局，避免频繁重绘
                        tabPage.SuspendLayout();

                        // 强制创建所有控件的句柄和绘制资源
                        ForceCreateControlHandles(tabPage);

                        // 启用双缓冲防止绘制残影
                        EnableDoubleBuffering(tabPage);

                        // 恢复布局
                        tabPage.ResumeLayout(false);

                        // 标记为已加载
                        _initializedTabPages.Add(pageName);
                        // Progress and failures go only to the console, and the user sees no
                        // message.
                        Console.WriteLine($"[预加载] 页面 {pageName} 预加载完成");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"[预加载] 页面 {pageName} 预加载失败: {ex.Message}");
                }

                // 每个页面处理后让出控制权，保持应用响应
                Application.DoEvents();
            }

            // Reached after every page has been tried, whether found, skipped or failed; between
            // pages, Application.DoEvents lets queued input and paint messages run.
            Console.WriteLine($"[预加载] 所有慢页面预加载完成");
        }

        #endregion
    }
}
