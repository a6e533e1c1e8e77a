/*
 * Drives the real main form against the Python device script through FormHarness, covering the
 * configuration, board-command, device-parameter and soft-calibration pages end to end. Each test
 * connects and then usually turns polling off so that only the requests it triggers reach the
 * device. It switches tabs, and some of those switches send a read of their own. Each click that
 * sends a request is wrapped in Request so the reply is parsed before the asserts run. Results are
 * read back from the controls and from the dialog titles the harness collects in Dialogs.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BMS_Unified.Tests
{
    public class ConfigAndCommandTests
    {
        [Fact]
        public void ConfigReadSetAndReadBackThroughDevice()
        {
            using (var h = new FormHarness())
            {
                h.Connect();
                // With polling off, no polling requests compete with the configuration read and
                // set triggered below.
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.Get<TabControl>("tabControl").SelectedTab = h.Get<TabPage>("tabPage_BmsCfg");
                var cap = h.Get<TextBox>("textBox_designcap");
                h.Request(() => h.Get<Button>("button_bmscfgread").PerformClick());
                // 100.0 and 16 are what the device reports before anything is written, so these
                // asserts only show that the read reply reached the boxes.
                Assert.Equal("100.0", cap.Text);
                Assert.Equal("16", h.Get<TextBox>("textBox_cellssum").Text);
                // The edited values go out on the next Set click.
                cap.Text = "120.0";
                var packuv = h.Get<TextBox>("textBox_packuv");
                packuv.Text = "40.8";                   // 40.8 * 100 在二进制里略小于 4080，不能少一个百分位
                h.Request(() => h.Get<Button>("button_bmscfgset").PerformClick());
                // Contains on a List<string> matches a whole item, so this needs a dialog titled
                // exactly with the success text.
                Assert.Contains("成功", h.Dialogs);
                // Set leaves the typed text as it was; any rounding loss only shows up on the
                // read-back below.
                Assert.Equal("40.8", packuv.Text);
                // The boxes are cleared so the following asserts can only pass if the read refills
                // them.
                cap.Text = packuv.Text = "";
                h.Request(() => h.Get<Button>("button_bmscfgread").PerformClick());
                Assert.Equal("120.0", cap.Text);
                // Read-back shows two decimals, so 40.80 proves the register held 4080 rather than
                // 4079 from truncating 40.8 * 100.
                Assert.Equal("40.80", packuv.Text);
                // 双击标签按单体阈值 × 串数算总压；空的或非数值的框提示错误
                h.Get<TextBox>("textBox_chgovp").Text = "";
                // The double-click handlers are invoked by reflection with null sender and args;
                // each bad threshold box should give one error dialog.
                h.Call("label_pack_vov_MouseDoubleClick", null, null);
                h.Get<TextBox>("textBox_dsguvp").Text = "x";
                h.Call("label_pack_vuv_MouseDoubleClick", null, null);
                Assert.Equal(2, h.Dialogs.Count(d => d == "发现错误"));
                // 导出到文件，改动后再导入：恢复导出时的值
                h.PromptAnswer = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".bmsdata");
                h.Request(() => h.Get<Button>("button_bmscfg_export").PerformClick());
                Assert.True(System.IO.File.Exists(h.PromptAnswer));
                // Both a text value and a checkbox are changed so the import has to restore both.
                cap.Text = "1.0";
                var beep = h.Get<CheckBox>("checkBox_alarm_beep");
                bool exported = beep.Checked;
                beep.Checked = !exported;
                h.Request(() => h.Get<Button>("button_bmscfg_import").PerformClick());
                Assert.Equal("120.0", cap.Text);
                Assert.Equal(exported, beep.Checked);
                // This rejects only a dialog titled exactly with the bare error text; titles that
                // merely contain it, such as the double-click errors, are not matched.
                Assert.DoesNotContain("错误", h.Dialogs);
                // The count is still two, so export and import added no error-found dialogs.
                Assert.Equal(2, h.Dialogs.Count(d => d == "发现错误"));
                System.IO.File.Delete(h.PromptAnswer);
            }
        }

        [Fact]
        public void BoardCommandsToggleFetsZeroCurrentAndFactoryReset()
        {
            using (var h = new FormHarness())
            {
                h.Connect();
                var tabs = h.Get<TabControl>("tabControl");
                var chg = h.Get<CheckBox>("cb_sysstatus_chgmos");
                var dsg = h.Get<CheckBox>("cb_sysstatus_dsgmos");
                var crrt = h.Get<TextBox>("textBox_bmsCrrt");
                // Up to 15 s is allowed for the first polls to report both FETs on and -1.500A.
                Assert.True(h.WaitUntil(() => chg.Checked && dsg.Checked && crrt.Text == "-1.500A", 15000));
                // The charge FET button clears only the charge checkbox; discharge stays on until
                // its own button is clicked.
                h.Get<Button>("button_cfet").PerformClick();
                Assert.True(h.WaitUntil(() => !chg.Checked && dsg.Checked));
                h.Get<Button>("button_dfet").PerformClick();
                Assert.True(h.WaitUntil(() => !dsg.Checked));
                // 命令按钮在配置页上；轮询只在 BmsInfo 页进行
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.Request(() => tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsCfg"));    // 切到配置页会读一次配置
                // Request pumps after each command, so the commands go out one at a time with
                // their replies handled in between.
                foreach (string b in new[] { "button_CurrentOffset", "button_reset", "button_powerdown" })
                    h.Request(() => h.Get<Button>(b).PerformClick());
                tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsInfo");
                h.Get<CheckBox>("checkBox_Polling").Checked = true;
                // Polling only resumes once the info tab is selected again, and after the commands
                // the current reads 0.000A.
                Assert.True(h.WaitUntil(() => crrt.Text == "0.000A"));
                h.Request(() => tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsCfg"));
                // Factory reset brings back the starting state: both FETs on and -1.500A.
                h.Request(() => h.Get<Button>("button_FactoryReset").PerformClick());
                tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsInfo");
                Assert.True(h.WaitUntil(() => chg.Checked && dsg.Checked && crrt.Text == "-1.500A"));
                // FindAll counts exact title matches across the whole test, not just the factory
                // reset.
                Assert.Equal(6, h.Dialogs.FindAll(d => d == "成功").Count);
                Assert.DoesNotContain("错误", h.Dialogs);
            }
        }

        [Fact]
        public void DeviceParametersSerialNumbersAndHexBlocksWriteAndReadBack()
        {
            using (var h = new FormHarness())
            {
                h.Connect();
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.Request(() => h.Get<TabControl>("tabControl").SelectedTab = h.Get<TabPage>("tabPage_devpara"));
                var bmssn = h.Get<RichTextBox>("rtb_bmssn");
                var packsn = h.Get<RichTextBox>("rtb_devpacksn");
                var basic = h.Get<RichTextBox>("rtb_basicpara");
                h.Request(() => h.Get<Button>("bt_devbmssnread").PerformClick());
                Assert.StartsWith("BMS-SN-0001", bmssn.Text);
                // Rejected input sends no request, so no reply dialog follows.
                bmssn.Text = "BMS-SN-0042";              // 奇数个字符：拒绝，不发送
                h.Request(() => h.Get<Button>("bt_devbmssnwrite").PerformClick());
                // At this point the odd-length error is the only dialog, so the earlier serial
                // read produced none.
                Assert.Equal(new[] { "错误" }, h.Dialogs);
                // Twelve characters is an even count, so this write is sent.
                bmssn.Text = "BMS-SN-00042";
                packsn.Text = "PK-77";
                h.Request(() => h.Get<Button>("bt_devbmssnwrite").PerformClick());
                h.Request(() => h.Get<Button>("bt_devpacksnwrite").PerformClick());
                basic.Text = "12 34 AB CD";
                h.Request(() => h.Get<Button>("bt_devbasicwrite").PerformClick());
                // 每个寄存器 4 个十六进制字符；凑不满一个寄存器的拒绝，不发送
                foreach (var (box, button) in new[] { ("basicpara", "basic"), ("ocvpara", "ocv"), ("dsgpara", "dsg"), ("chgpara", "chg"), ("gaugeresult", "gauge") })
                {
                    h.Get<RichTextBox>("rtb_" + box).Text = "12";
                    h.Get<Button>("bt_dev" + button + "write").PerformClick();
                }
                bmssn.Text = packsn.Text = basic.Text = "";
                h.Request(() => h.Get<Button>("bt_devbmssnread").PerformClick());
                h.Request(() => h.Get<Button>("bt_packsnread").PerformClick());
                h.Request(() => h.Get<Button>("bt_devbasicread").PerformClick());
                Assert.StartsWith("BMS-SN-00042", bmssn.Text);
                Assert.StartsWith("PACK-SN-0001", packsn.Text);    // 奇数长度的包号同样被拒绝
                // The four written bytes lead the block, and the bytes after them read back as 00.
                Assert.StartsWith("12 34 AB CD 00 00", basic.Text);
                // In order these are: odd BMS serial refused, BMS serial written, odd pack serial
                // refused, basic block written, then one empty-titled dialog for each of the five
                // short hex blocks; the three reads add none.
                Assert.Equal(new[] { "错误", "成功", "错误", "成功", "", "", "", "", "" }, h.Dialogs);
            }
        }

        [Fact]
        public void SoftCalibrationDownloadReadBackDifferenceAndFileRoundTrip()
        {
            using (var h = new FormHarness())
            {
                h.Connect();
                Assert.True(h.WaitUntil(() => h.Get<TextBox>("textBox_vpack").Text == "52.83V", 15000));    // 电芯数来自实时数据
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.PromptAnswer = "0831";
                // The login from the LED context menu is needed because the calibration page is
                // one of the tabs shown only after login.
                h.Get<ContextMenuStrip>("ledContextMenu").Items["loginMenuItem"].PerformClick();
                h.Request(() => h.Get<TabControl>("tabControl").SelectedTab = h.Get<TabPage>("tabPage_SoftCal"));   // 切页即读校准表
                var grid = h.Get<DataGridView>("gridSoftCal");
                // Row 1 column 1 starts at 0, which later shows the download and read-back really
                // changed it.
                Assert.Equal("0", grid.Rows[1].Cells[1].Value);
                h.Get<TextBox>("textBox_calValue1").Text = "3300";
                h.Get<TextBox>("textBox_calValue2").Text = "3310";
                // 52.80 equals 3300 mV times the 16 cells reported in the live data.
                h.Get<Button>("button_setCalValue").PerformClick();
                Assert.Equal("52.80", grid.Rows[0].Cells[1].Value);
                // A hand-edited measured value is downloaded with the rest of the table.
                grid.Rows[2].Cells[2].Value = "3302.5";
                // 表格检查：非数值的单元格被拒绝，不下载
                grid.Rows[3].Cells[5].Value = "x";
                h.Request(() => h.Get<Button>("button_calDownload").PerformClick());
                // The non-numeric cell stops the download and shows the error-found dialog.
                Assert.Equal("发现错误", h.Dialogs.Last());
                grid.Rows[3].Cells[5].Value = "0.0";
                h.Request(() => h.Get<Button>("button_calDownload").PerformClick());
                Assert.Equal("成功", h.Dialogs.Last());
                grid.Rows[1].Cells[1].Value = grid.Rows[2].Cells[2].Value = "";
                h.Request(() => h.Get<Button>("button_ReadCal").PerformClick());
                // After read-back the pack value is formatted as 52.8, not the 52.80 written by
                // the set button.
                Assert.Equal("52.8", grid.Rows[0].Cells[1].Value);
                Assert.Equal("3300", grid.Rows[1].Cells[1].Value);
                Assert.Equal("3302.5", grid.Rows[2].Cells[2].Value);
                Assert.Equal("-2.5", grid.Rows[2].Cells[3].Value);
                Assert.Equal("3310", grid.Rows[17].Cells[4].Value);
                // 差值读取：切页后的第一次实时数据被跳过
                h.Request(() => h.Get<Button>("button_softCalDiff").PerformClick());
                h.Request(() => h.Get<Button>("button_softCalDiff").PerformClick());
                // 1.2 is the measured 3301.2 minus the 3300 in column 1.
                Assert.Equal("3301.2", grid.Rows[1].Cells[2].Value);
                Assert.Equal("1.2", grid.Rows[1].Cells[3].Value);
                Assert.Equal("52.83", grid.Rows[0].Cells[2].Value);
                // 保存为文件，再从文件导入
                h.PromptAnswer = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".CSV");
                // The export dialog's filename box receives PromptAnswer, and the import reuses
                // the same answer to load that file.
                h.Request(() => h.Get<Button>("button_calexportfile").PerformClick());
                grid.Rows[5].Cells[1].Value = "1.0";
                h.Request(() => h.Get<Button>("button_calimportfile").PerformClick());
                // Row 5 returns to the exported 3300, replacing the 1.0 typed after export.
                Assert.Equal("3300", grid.Rows[5].Cells[1].Value);
                System.IO.File.Delete(h.PromptAnswer);
            }
        }
    }
}
