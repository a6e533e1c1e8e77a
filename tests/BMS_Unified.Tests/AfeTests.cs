using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BMS_Unified.Tests
{
    public class AfeTests
    {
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
                Assert.True(h.WaitUntil(() => h.Get<TextBox>("textBox_StackV").Text == "52.830V", 15000));
                Assert.Equal("-1500mA", h.Get<TextBox>("textBox_Current_ADC1").Text);
                Assert.Equal("3301.2mV", h.Get<TextBox>("textBox_Cell1V").Text);
                Assert.Equal("AFE-0001", h.Get<ToolStripStatusLabel>("toolStripStatusLabel_SNCODE").Text);
                var adc2 = h.Get<ComboBox>("comboBox_ADC2Enable");
                var ov = h.Get<ComboBox>("comboBox_OVThreshold");
                var otd = h.Get<ComboBox>("comboBox_OTDThreshold");
                var flag = h.Get<CheckBox>("checkBox_OVFlag");
                Assert.True(adc2.SelectedIndex == 1 && ov.SelectedIndex == 0 && flag.Checked);

                // 轮询关闭后用读按钮读回
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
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
                ov.SelectedIndex = otd.SelectedIndex = 0;
                h.Get<CheckBox>("checkBox_Cell2BalanceEnable").Checked = false;
                h.Request(() => h.Get<Button>("button_AfeStatusRead").PerformClick());
                Assert.Equal(6, h.Dialogs.Count(d => d == "成功"));
                Assert.False(flag.Checked);
                Assert.Equal(0, adc2.SelectedIndex);
                Assert.Equal(3, h.Get<ComboBox>("comboBox_ADC2ZeroRange").SelectedIndex);
                Assert.Equal(2, ov.SelectedIndex);
                Assert.Equal(3, otd.SelectedIndex);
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
                h.Request(() => tabs.SelectedTab = h.Get<TabPage>("tabPage_AFE"));     // 切页即读 46 个参数
                var grid = h.Get<DataGridView>("dataGridView_AfePara");
                Assert.Equal(46, grid.Rows.Count);
                Assert.Equal("0x0805", grid.Rows[5].Cells[0].Value);
                Assert.Equal("105", grid.Rows[5].Cells[2].Value);
                grid.Rows[5].Cells[3].Value = "222";
                Assert.Equal(System.Drawing.Color.Yellow, grid.Rows[5].Cells[3].Style.BackColor);
                h.Request(() => h.Get<Button>("button_afe_write").PerformClick());
                Assert.Equal("成功", h.Dialogs.Last());
                h.Request(() => h.Get<Button>("button_afe_read").PerformClick());
                Assert.Equal("222", grid.Rows[5].Cells[2].Value);
                Assert.NotEqual(System.Drawing.Color.Yellow, grid.Rows[5].Cells[3].Style.BackColor);
                Assert.Equal("106", grid.Rows[6].Cells[2].Value);
            }
        }
    }
}
