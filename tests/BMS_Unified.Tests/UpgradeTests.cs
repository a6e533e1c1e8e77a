/*
 * Runs the IAP firmware upgrade page against the device script using random image files.
 * RunUpgrade connects, lets the caller record state, picks the file through the file dialog
 * answer, fills in marking code, version and boot baud rate, then starts the upgrade. It then
 * waits until the status leaves the in-progress text and Start is enabled again. The tests check
 * the final pass or fail status, progress, log lines, the serial baud rate afterward and what
 * config.ini remembers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BMS_Unified.Tests
{
    public class UpgradeTests
    {
        /// <summary>在 IAP 页选文件（经文件对话框）、填方案代码/版本/BOOT 波特率，按开始，等到状态不再是“升级中”。</summary>
        private static string RunUpgrade(FormHarness h, string image, string marking, Action connected = null)
        {
            h.Connect();
            // Runs after the connection and before the upgrade, so the test can capture the APP
            // baud rate.
            connected?.Invoke();
            h.Get<TabControl>("tabControl").SelectedTab = h.Get<TabPage>("tabPage_IAP");
            h.PromptAnswer = image;
            h.Get<Button>("iap_button_file").PerformClick();
            Assert.Equal(image, h.Get<TextBox>("iap_textBox_file").Text);
            h.Get<ComboBox>("iap_comboBox_markingcode").Text = marking;
            h.Get<TextBox>("iap_textBox_version").Text = "1";
            h.Get<ComboBox>("iap_comboBox_BaudRate_boot").Text = "115200";
            h.Get<CheckBox>("iap_checkBox_allcheck").Checked = true;
            h.Get<Button>("iap_button_start").PerformClick();
            var status = h.Get<Label>("iap_labelUpgradeStatus");
            // Both conditions are required, so a status read before the run has started or
            // finished does not end the wait; the timeout is 60 s.
            Assert.True(h.WaitUntil(() => status.Text != "升级中..." && h.Get<Button>("iap_button_start").Enabled, 60000), status.Text);
            return status.Text;
        }

        private static string MakeImage(int size)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin");
            var data = new byte[size];
            // Seeding Random with the size makes each image size produce the same bytes on every
            // run.
            new Random(size).NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void UpgradeWritesVerifiesAndConfirmsImageOnDevice()
        {
            // 1000 = 7 × 128 + 104, so the eighth block holds 104 image bytes plus 24 bytes of
            // 0xFF.
            string image = MakeImage(1000);     // 8 个 128 字节块，最后一块补 0xFF
            Control.CheckForIllegalCrossThreadCalls = true;     // 升级线程只经界面线程碰控件
            using (var h = new FormHarness(deviceArgs: "--marking 8802 --version 1"))
            try
            {
                int appBaud = 0;
                Assert.Equal("通过", RunUpgrade(h, image, "8802", () => appBaud = h.Get<SafeSerialPort>("SerialComm").BaudRate));
                Assert.Equal("100%", h.Get<Label>("iap_labelProgressValue").Text);
                Assert.Equal(appBaud, h.Get<SafeSerialPort>("SerialComm").BaudRate);    // 回到 APP 波特率
                // config.ini is read from the test output directory, where the upgrade page saves
                // its settings.
                string ini = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"));
                Assert.Contains("BOOT_BAUDRATE=115200", ini);
                Assert.Contains("FILENAME=" + image, ini);
            }
            finally
            {
                // This static setting is reset in finally so it does not carry into later tests in
                // the same process.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
            File.Delete(image);
        }

        [Fact]
        public void MismatchedMarkingCodeIsRefusedAndRunFails()
        {
            string image = MakeImage(256);
            // The device reports marking code 8803 while the run asks for 8802.
            using (var h = new FormHarness(deviceArgs: "--marking 8803"))
            {
                Assert.Equal("失败", RunUpgrade(h, image, "8802"));
                Assert.Contains(h.Get<ListBox>("iap_listBox1").Items.Cast<string>(), l => l.Contains("硬件错误，停止升级！方案代码 = 8803"));
            }
            File.Delete(image);
        }

        [Fact]
        public void ResetButtonStopsRunningUpgrade()
        {
            // 64 KiB is 512 blocks of 128 bytes, which leaves time to press reset in the middle of
            // the run.
            string image = MakeImage(64 * 1024);
            using (var h = new FormHarness())
            {
                h.Connect();
                h.Get<TabControl>("tabControl").SelectedTab = h.Get<TabPage>("tabPage_IAP");
                // The filename is typed directly and the file dialog is skipped; marking code and
                // boot baud rate stay at their defaults.
                h.Get<TextBox>("iap_textBox_file").Text = image;
                h.Get<TextBox>("iap_textBox_version").Text = "1";
                h.Get<Button>("iap_button_start").PerformClick();
                var progress = h.Get<ProgressBar>("iap_progressBar1");
                Assert.True(h.WaitUntil(() => progress.Value > 0, 20000));
                h.Get<Button>("iap_button_reset").PerformClick();
                var start = h.Get<Button>("iap_button_start");
                Assert.True(h.WaitUntil(() => start.Enabled, 10000));
                Assert.Equal("失败", h.Get<Label>("iap_labelUpgradeStatus").Text);
                // Progress below its maximum shows the run stopped before the last block.
                Assert.True(progress.Value < progress.Maximum);
            }
            File.Delete(image);
        }
    }
}
