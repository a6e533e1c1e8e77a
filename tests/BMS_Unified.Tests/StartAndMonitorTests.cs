/*
 * Form-level tests of startup, live polling, CSV logging, login tabs and address validation, each
 * run through FormHarness. Tests that need no device pass startDevice: false, so only the form
 * runs. The startup test writes the application's Settings before the form is created and reads
 * them back after the form is disposed.
 */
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
            // Written before the harness exists so the form finds these values when it loads.
            Properties_Settings_Set(0, "38400", "21");
            using (var h = new FormHarness(startDevice: false))
            {
                var tabs = h.Get<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(t => t.Name).ToArray();
                // Without login only these five tabs are present.
                Assert.Equal(new[] { "tabPage_BmsInfo", "tabPage_BmsCfg", "tabPage_devpara", "tabPage_Capacity", "tabPage_IAP" }, tabs);
                Assert.Equal(5, h.Get<ComboBox>("comboBox_ComPortBaudRate").Items.Count);
                Assert.Equal("38400", h.Get<ComboBox>("comboBox_ComPortBaudRate").Text);
                Assert.Equal("21", h.Get<TextBox>("textBox_mainmodbusaddr").Text);
                h.Get<TextBox>("textBox_mainmodbusaddr").Text = "33";
            }
            // Checked after the harness is disposed: the typed address has reached Settings by the
            // time the form has closed.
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
                // Connecting turns polling on without any other action.
                Assert.True(h.Get<CheckBox>("checkBox_Polling").Checked);
                // 设备信息 → 配置 → 实时数据块 / 电量计交替
                Assert.True(h.WaitUntil(() => h.Get<TextBox>("textBox_mincv").Text == "3300.2mV", 15000), h.Get<TextBox>("textBox_mincv").Text);
                Assert.Equal("52.83V", h.Get<TextBox>("textBox_vpack").Text);
                Assert.Equal("-1.500A", h.Get<TextBox>("textBox_bmsCrrt").Text);
                Assert.Equal("85.60%", h.Get<TextBox>("textBox_bmssoc").Text);
                Assert.StartsWith("BMS-SN-0001", h.Get<TextBox>("textBox_BMSCODE").Text);
                var cap = h.Get<DataGridView>("dataGridView_Capacity");
                Assert.True(h.WaitUntil(() => cap.Rows.Count >= 19, 8000));
                // Row 16 is the signed current register from the capacity decoding in
                // ProtocolTests, shown here as -1.50.
                Assert.Equal("-1.50", cap.Rows[16].Cells[3].Value);
                Assert.NotEqual("0", h.Get<ToolStripStatusLabel>("toolStripStatusLabel_ReceiveBytes").Text);
            }
        }

        [Fact]
        public void LargePackShowsAllCellsAndEighthTemperatureChannelJoinsMaxMin()
        {
            // The device script is told to report 33 cells and 8 temperature sensors.
            using (var h = new FormHarness(deviceArgs: "--cells 33 --temps 8"))
            {
                h.Connect();
                var points = h.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chart1").Series["Voltage"].Points;
                Assert.True(h.WaitUntil(() => points.Count == 33, 15000), points.Count.ToString());
                Assert.Equal("26.2℃", h.Get<TextBox>("textBox_tvmax").Text);     // T7 最热
                // The maximum comes from channel 7, so the extra sensor channels take part in the
                // max/min search.
                Assert.Equal("7", h.Get<TextBox>("textBox_tnmax").Text);
                Assert.Equal("24.3℃", h.Get<TextBox>("textBox_tvmin").Text);
            }
        }

        [Fact]
        public void LogCheckBoxWritesPolledDataAsCsvLines()
        {
            using (var h = new FormHarness())
            {
                string logDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bmslog-" + System.Guid.NewGuid().ToString("N"));
                // The private logDirectory field is set by reflection so the log goes to a temp
                // folder that is deleted afterward.
                typeof(TORTAVIA).GetField("logDirectory", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(h.Form, logDir);
                h.Get<CheckBox>("checkBox_Log").Checked = true;     // 目录对话框里确认该目录
                h.Connect();
                // The log file is named after the current date.
                string file = System.IO.Path.Combine(logDir, System.DateTime.Now.ToString("yyyyMMdd") + ".csv");
                // The line must contain the same pack voltage, current and SOC that the live
                // display shows.
                Assert.True(h.WaitUntil(() => System.IO.File.Exists(file) && System.IO.File.ReadAllText(file).Contains(",52.83,-1.500,85.60"), 15000));
                Assert.StartsWith("Time, VPACK", System.IO.File.ReadAllLines(file)[0]);
                System.IO.Directory.Delete(logDir, true);
            }
        }

        [Fact]
        public void LoginShowsAdvancedTabsWrongPasswordDoesNotAndLogoutHides()
        {
            using (var h = new FormHarness(startDevice: false))
            {
                var tabs = h.Get<TabControl>("tabControl");
                var menu = h.Get<ContextMenuStrip>("ledContextMenu");
                // A wrong answer leaves the five basic tabs and shows a notice dialog.
                h.PromptAnswer = "1234";
                menu.Items["loginMenuItem"].PerformClick();
                Assert.Equal(5, tabs.TabPages.Count);
                Assert.Contains("提示", h.Dialogs);
                h.PromptAnswer = "0831";
                menu.Items["loginMenuItem"].PerformClick();
                // After a correct login there are 11 tabs, six more than before.
                Assert.Equal(11, tabs.TabPages.Count);
                // 焦点在高级页的控件上时登出
                tabs.SelectedTab = h.Get<TabPage>("tabPage_AfeRegCtrl");
                h.Pump(200);
                // Focus returns true only when the grid can take focus, so the logout happens
                // while an advanced page control has focus.
                Assert.True(h.Get<DataGridView>("regGrid").Focus());
                menu.Items["logoutMenuItem"].PerformClick();
                h.Pump(300);
                Assert.Equal(5, tabs.TabPages.Count);
            }
        }

        [Fact]
        public void InvalidModbusAddressTurnsBoxRed()
        {
            using (var h = new FormHarness(startDevice: false))
            {
                var box = h.Get<TextBox>("textBox_mainmodbusaddr");
                box.Text = "x1";
                // No pump is needed between the two lines, so the color changes on the text change
                // itself.
                Assert.Equal(System.Drawing.Color.Red, box.BackColor);
                box.Text = "16";
                Assert.Equal(System.Drawing.Color.White, box.BackColor);
            }
        }
    }
}
