using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BMS_Unified.Tests
{
    public class StartAndMonitorTests
    {
        [Fact]
        public void StartShowsBasicTabsRestoresAndSavesSettings()
        {
            Properties_Settings_Set(0, "38400", "21");
            using (var h = new FormHarness(startDevice: false))
            {
                var tabs = h.Get<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(t => t.Name).ToArray();
                Assert.Equal(new[] { "tabPage_BmsInfo", "tabPage_BmsCfg", "tabPage_devpara", "tabPage_Capacity", "tabPage_IAP" }, tabs);
                Assert.Equal(5, h.Get<ComboBox>("comboBox_ComPortBaudRate").Items.Count);
                Assert.Equal("38400", h.Get<ComboBox>("comboBox_ComPortBaudRate").Text);
                Assert.Equal("21", h.Get<TextBox>("textBox_mainmodbusaddr").Text);
                h.Get<TextBox>("textBox_mainmodbusaddr").Text = "33";
            }
            Assert.Equal("33", BMS_Unified.Properties.Settings.Default.ModbusAddr);
        }

        internal static void Properties_Settings_Set(int port, string baud, string addr)
        {
            var s = BMS_Unified.Properties.Settings.Default;
            s.ComPort = port;
            s.BaudRate = baud;
            s.ModbusAddr = addr;
        }

        [Fact]
        public void ConnectPollsDeviceAndShowsLiveBlockAndCapacity()
        {
            using (var h = new FormHarness())
            {
                h.Connect();
                Assert.True(h.Get<CheckBox>("checkBox_Polling").Checked);
                // 设备信息 → 配置 → 实时数据块 / 电量计交替
                Assert.True(h.WaitUntil(() => h.Get<TextBox>("textBox_mincv").Text == "3300.2mV", 15000), h.Get<TextBox>("textBox_mincv").Text);
                Assert.Equal("52.83V", h.Get<TextBox>("textBox_vpack").Text);
                Assert.Equal("-1.500A", h.Get<TextBox>("textBox_bmsCrrt").Text);
                Assert.Equal("85.60%", h.Get<TextBox>("textBox_bmssoc").Text);
                Assert.StartsWith("BMS-SN-0001", h.Get<TextBox>("textBox_BMSCODE").Text);
                var cap = h.Get<DataGridView>("dataGridView_Capacity");
                Assert.True(h.WaitUntil(() => cap.Rows.Count >= 19, 8000));
                Assert.Equal("-1.50", cap.Rows[16].Cells[3].Value);
                Assert.NotEqual("0", h.Get<ToolStripStatusLabel>("toolStripStatusLabel_ReceiveBytes").Text);
            }
        }
    }
}
