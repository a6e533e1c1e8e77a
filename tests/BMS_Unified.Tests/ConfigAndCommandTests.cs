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
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.Get<TabControl>("tabControl").SelectedTab = h.Get<TabPage>("tabPage_BmsCfg");
                var cap = h.Get<TextBox>("textBox_designcap");
                h.Request(() => h.Get<Button>("button_bmscfgread").PerformClick());
                Assert.Equal("100.0", cap.Text);
                Assert.Equal("16", h.Get<TextBox>("textBox_cellssum").Text);
                cap.Text = "120.0";
                h.Request(() => h.Get<Button>("button_bmscfgset").PerformClick());
                Assert.Contains("成功", h.Dialogs);
                cap.Text = "";
                h.Request(() => h.Get<Button>("button_bmscfgread").PerformClick());
                Assert.Equal("120.0", cap.Text);
                // 导出到文件，改动后再导入：恢复导出时的值
                h.PromptAnswer = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".bmsdata");
                h.Request(() => h.Get<Button>("button_bmscfg_export").PerformClick());
                Assert.True(System.IO.File.Exists(h.PromptAnswer));
                cap.Text = "1.0";
                var beep = h.Get<CheckBox>("checkBox_alarm_beep");
                bool exported = beep.Checked;
                beep.Checked = !exported;
                h.Request(() => h.Get<Button>("button_bmscfg_import").PerformClick());
                Assert.Equal("120.0", cap.Text);
                Assert.Equal(exported, beep.Checked);
                Assert.DoesNotContain("错误", h.Dialogs);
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
                Assert.True(h.WaitUntil(() => chg.Checked && dsg.Checked && crrt.Text == "-1.500A", 15000));
                h.Get<Button>("button_cfet").PerformClick();
                Assert.True(h.WaitUntil(() => !chg.Checked && dsg.Checked));
                h.Get<Button>("button_dfet").PerformClick();
                Assert.True(h.WaitUntil(() => !dsg.Checked));
                // 命令按钮在配置页上；轮询只在 BmsInfo 页进行
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.Request(() => tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsCfg"));    // 切到配置页会读一次配置
                foreach (string b in new[] { "button_CurrentOffset", "button_reset", "button_powerdown" })
                    h.Request(() => h.Get<Button>(b).PerformClick());
                tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsInfo");
                h.Get<CheckBox>("checkBox_Polling").Checked = true;
                Assert.True(h.WaitUntil(() => crrt.Text == "0.000A"));
                h.Request(() => tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsCfg"));
                h.Request(() => h.Get<Button>("button_FactoryReset").PerformClick());
                tabs.SelectedTab = h.Get<TabPage>("tabPage_BmsInfo");
                Assert.True(h.WaitUntil(() => chg.Checked && dsg.Checked && crrt.Text == "-1.500A"));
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
                bmssn.Text = "BMS-SN-0042";              // 奇数个字符：拒绝，不发送
                h.Request(() => h.Get<Button>("bt_devbmssnwrite").PerformClick());
                Assert.Equal(new[] { "错误" }, h.Dialogs);
                bmssn.Text = "BMS-SN-00042";
                packsn.Text = "PK-77";
                h.Request(() => h.Get<Button>("bt_devbmssnwrite").PerformClick());
                h.Request(() => h.Get<Button>("bt_devpacksnwrite").PerformClick());
                basic.Text = "12 34 AB CD";
                h.Request(() => h.Get<Button>("bt_devbasicwrite").PerformClick());
                bmssn.Text = packsn.Text = basic.Text = "";
                h.Request(() => h.Get<Button>("bt_devbmssnread").PerformClick());
                h.Request(() => h.Get<Button>("bt_packsnread").PerformClick());
                h.Request(() => h.Get<Button>("bt_devbasicread").PerformClick());
                Assert.StartsWith("BMS-SN-00042", bmssn.Text);
                Assert.StartsWith("PACK-SN-0001", packsn.Text);    // 奇数长度的包号同样被拒绝
                Assert.StartsWith("12 34 AB CD 00 00", basic.Text);
                Assert.Equal(new[] { "错误", "成功", "错误", "成功" }, h.Dialogs);
            }
        }
    }
}
