using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BMS_Unified.Tests
{
    public class AfeTests
    {
        /// <summary>
        /// Connects first, then logs in through the LED menu. PromptAnswer must be set before the
        /// click, because the dialog closer types it into the login prompt. The advanced AFE tabs
        /// exist only after a successful login.
        /// </summary>
        private static TabControl LoginAndConnect(FormHarness h)
        {
            h.Connect();
            h.PromptAnswer = "0831";
            h.Get<ContextMenuStrip>("ledContextMenu").Items["loginMenuItem"].PerformClick();
            return h.Get<TabControl>("tabControl");
        }

        [Fact]
        public void AfeBlockPollsAndSettingsFlagClearBalanceReadBack()
        {
            using (var h = new FormHarness())
            {
                var tabs = LoginAndConnect(h);
                tabs.SelectedTab = h.Get<TabPage>("tabPage_AfeInfo");
                // The first AFE block arrives only once polling reaches this tab, hence the 15 s
                // wait. The other fields come from the same block, so they are asserted without
                // waiting.
                Assert.True(h.WaitUntil(() => h.Get<TextBox>("textBox_StackV").Text == "52.830V", 15000));
                Assert.Equal("-1500mA", h.Get<TextBox>("textBox_Current_ADC1").Text);
                Assert.Equal("3301.2mV", h.Get<TextBox>("textBox_Cell1V").Text);
                Assert.Equal("AFE-0001", h.Get<ToolStripStatusLabel>("toolStripStatusLabel_SNCODE").Text);
                var adc2 = h.Get<ComboBox>("comboBox_ADC2Enable");
                var ov = h.Get<ComboBox>("comboBox_OVThreshold");
                var otd = h.Get<ComboBox>("comboBox_OTDThreshold");
                var flag = h.Get<CheckBox>("checkBox_OVFlag");
                // These are the stub's starting values, recorded before anything is written.
                Assert.True(adc2.SelectedIndex == 1 && ov.SelectedIndex == 0 && flag.Checked);

                // 轮询关闭后用读按钮读回
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                // Polling stays off from here on, so the edits survive until the setting buttons
                // send them. Each Request pumps long enough for the reply to be parsed.
                adc2.SelectedIndex = 0;
                h.Get<ComboBox>("comboBox_ADC2ZeroRange").SelectedIndex = 3;
                h.Request(() => h.Get<Button>("button_AMG8802InfoSetting").PerformClick());
                h.Request(() => h.Get<Button>("button_crrt_cal").PerformClick());
                tabs.SelectedTab = h.Get<TabPage>("tabPage_AfeCfg");
                ov.SelectedIndex = 2;
                otd.SelectedIndex = 3;
                h.Get<CheckBox>("checkBox_Cell2BalanceEnable").Checked = true;
                h.Request(() => h.Get<Button>("button_VoltageThresholdSetting").PerformClick());
                h.Request(() => h.Get<Button>("button_TempThresholdSetting").PerformClick());
                h.Request(() => h.Get<Button>("button_BalanceSetting").PerformClick());
                tabs.SelectedTab = h.Get<TabPage>("tabPage_AfeStatus");
                h.Request(() => h.Get<Button>("button_Flag1Clear").PerformClick());
                // The controls are moved away from the written values, so the final read-back must
                // restore 2, 3 and the balance bit from the device rather than from the screen.
                ov.SelectedIndex = otd.SelectedIndex = 0;
                h.Get<CheckBox>("checkBox_Cell2BalanceEnable").Checked = false;
                h.Request(() => h.Get<Button>("button_AfeStatusRead").PerformClick());
                // There is one "成功" per setting, calibration or clear button clicked above, which
                // makes six. The status read adds none.
                Assert.Equal(6, h.Dialogs.Count(d => d == "成功"));
                // The OV flag was set at the start, so it must now be clear on the device.
                Assert.False(flag.Checked);
                Assert.Equal(0, adc2.SelectedIndex);
                Assert.Equal(3, h.Get<ComboBox>("comboBox_ADC2ZeroRange").SelectedIndex);
                Assert.Equal(2, ov.SelectedIndex);
                Assert.Equal(3, otd.SelectedIndex);
                // The balance bit written through checkBox_Cell2BalanceEnable comes back in the
                // status-read box checkBox_Balance02.
                Assert.True(h.Get<CheckBox>("checkBox_Balance02").Checked);
                Assert.Equal("52.830V", h.Get<TextBox>("textBox_StackV").Text);
            }
        }

        [Fact]
        public void AfeParameterTableReadsWritesAndMarksDifferences()
        {
            using (var h = new FormHarness())
            {
                var tabs = LoginAndConnect(h);
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                // Switching tabs triggers the read, so the switch itself goes through Request to
                // wait for the reply.
                h.Request(() => tabs.SelectedTab = h.Get<TabPage>("tabPage_AFE"));     // 切页即读 46 个参数
                var grid = h.Get<DataGridView>("dataGridView_AfePara");
                Assert.Equal(46, grid.Rows.Count);
                // Column 0 holds the address, column 2 the value read, and column 3 the value to
                // write.
                Assert.Equal("0x0805", grid.Rows[5].Cells[0].Value);
                Assert.Equal("105", grid.Rows[5].Cells[2].Value);
                // 非数值或空的单元格：拒绝，不发送
                foreach (string bad in new[] { "x", null })
                {
                    // The refusal happens before anything is sent, so the dialog title is the only
                    // outcome to check.
                    grid.Rows[7].Cells[3].Value = bad;
                    h.Request(() => h.Get<Button>("button_afe_write").PerformClick());
                    Assert.Equal("发现错误", h.Dialogs.Last());
                }
                // Row 7 gets a valid value again so the next write is not refused.
                grid.Rows[7].Cells[3].Value = "107";
                grid.Rows[5].Cells[3].Value = "222";
                // A write cell that differs from the read column is marked yellow.
                Assert.Equal(System.Drawing.Color.Yellow, grid.Rows[5].Cells[3].Style.BackColor);
                h.Request(() => h.Get<Button>("button_afe_write").PerformClick());
                Assert.Equal("成功", h.Dialogs.Last());
                h.Request(() => h.Get<Button>("button_afe_read").PerformClick());
                // After writing and reading back, both columns agree, so the yellow mark clears.
                Assert.Equal("222", grid.Rows[5].Cells[2].Value);
                Assert.NotEqual(System.Drawing.Color.Yellow, grid.Rows[5].Cells[3].Style.BackColor);
                // Row 6 was never edited and still reads 106 from the device.
                Assert.Equal("106", grid.Rows[6].Cells[2].Value);
            }
        }

        [Fact]
        public void ChipRegistersAndOtpReadWriteCopyCompareAndFileRoundTrip()
        {
            using (var h = new FormHarness())
            {
                var tabs = LoginAndConnect(h);
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.Request(() => tabs.SelectedTab = h.Get<TabPage>("tabPage_AfeRegCtrl"));
                var reg = h.Get<DataGridView>("regGrid");
                var otp = h.Get<DataGridView>("otpGrid");
                h.Request(() => h.Get<Button>("btnReadAllReg").PerformClick());
                // Register values are shown as four hex digits.
                Assert.Equal("0333", reg.Rows[3].Cells[2].Value);
                // 未选行：拒绝
                reg.ClearSelection();
                // With no rows selected, the write is refused with "失败".
                h.Request(() => h.Get<Button>("btnWrite").PerformClick());
                Assert.Equal("失败", h.Dialogs.Last());
                // 写选中的两行，清空后只读这两行
                reg.Rows[4].Cells[2].Value = "ABCD";
                // "12" is written as 0x0012 and reads back padded to "0012".
                reg.Rows[5].Cells[2].Value = "12";
                reg.Rows[4].Selected = reg.Rows[5].Selected = true;
                h.Request(() => h.Get<Button>("btnWrite").PerformClick());
                Assert.Equal("成功", h.Dialogs.Last());
                reg.Rows[4].Cells[2].Value = reg.Rows[5].Cells[2].Value = "";
                // Row 6 is changed on screen but not selected, so reading the selection must leave
                // it at FFFF.
                reg.Rows[6].Cells[2].Value = "FFFF";
                h.Request(() => h.Get<Button>("btnReadSelect").PerformClick());
                Assert.Equal(new object[] { "ABCD", "0012", "FFFF" }, new[] { reg.Rows[4].Cells[2].Value, reg.Rows[5].Cells[2].Value, reg.Rows[6].Cells[2].Value });
                h.Get<Button>("btnRegCopy").PerformClick();
                // The copy format puts the value first, then the register address in a trailing
                // comment.
                Assert.StartsWith("0xABCD, // 0x" + reg.Rows[4].Cells[0].Value, Clipboard.GetText());

                // OTP：读、从寄存器复制、比较（不同则选中该行）、烧写、读回再比较
                h.Request(() => h.Get<Button>("btn_otpRead").PerformClick());
                Assert.Equal("0100", otp.Rows[0].Cells[3].Value);
                // Copy-left fills OTP column 2 from the register grid, so the ABCD written to the
                // register appears in OTP row 2.
                h.Get<Button>("btn_otpCopyLeft").PerformClick();
                Assert.Equal("ABCD", otp.Rows[2].Cells[2].Value);
                otp.ClearSelection();
                h.Get<Button>("btn_otpCmp").PerformClick();
                // Compare selects the rows whose column 2 and column 3 differ.
                Assert.True(otp.Rows[0].Selected);
                h.Request(() => h.Get<Button>("btn_otpWrite").PerformClick());     // 确认烧写
                Assert.Equal("成功", h.Dialogs.Last());
                h.Request(() => h.Get<Button>("btn_otpRead").PerformClick());
                Assert.Equal("ABCD", otp.Rows[2].Cells[3].Value);
                otp.ClearSelection();
                h.Get<Button>("btn_otpCmp").PerformClick();
                // After burning and reading back, no row differs, so nothing is selected.
                Assert.Empty(otp.SelectedRows);

                // 导出到文件再导入；标题栏不符的文件不改表格
                h.PromptAnswer = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".CSV");
                h.Get<Button>("btn_otpFileOutput").PerformClick();
                // The cell is changed so that a successful import has something to restore.
                otp.Rows[2].Cells[2].Value = "0";
                h.Get<Button>("btn_otpFileInput").PerformClick();
                Assert.Equal("ABCD", otp.Rows[2].Cells[2].Value);
                // This overwrites the export with a different header line. The import must then
                // leave rows 2 and 0 unchanged.
                System.IO.File.WriteAllText(h.PromptAnswer, "addr,name,value,remark\n25,OVCFG,1111,\n");
                h.Get<Button>("btn_otpFileInput").PerformClick();
                Assert.Equal("ABCD", otp.Rows[2].Cells[2].Value);
                Assert.NotEqual("1111", otp.Rows[0].Cells[2].Value);
                System.IO.File.Delete(h.PromptAnswer);
            }
        }
    }
}
